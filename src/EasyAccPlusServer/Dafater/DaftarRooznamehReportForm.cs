/*
 * Builds a two-sided listing of detail-account postings for a chosen date range and shows it as
 * HTML in an embedded browser, from which it can be printed, exported to Excel or saved as PDF.
 * CreateReport opens the shared connection and queries joined detail rows, filtered by the date
 * range and by the clauses from GetCondition. It turns each database record into two display rows
 * that carry the amount on opposite sides. It fills headers, rows and excelRows as shared state
 * that the Excel export reads later, so a report must be built before exporting. Toolbar buttons
 * and Ctrl-key shortcuts route to the same handlers.
 */
using ValdaLor.Classes;
using ValdaLor.Code;
using EasyAccPlusServer.Properties;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using PersianDateUtilities;
using Database.Maintenance;
using App.Ledger;
using ValdaLor.Controls;

namespace EasyAccPlusServer.Dafater
{
	public class DaftarRooznamehReportForm : ValdaLor.Forms.LocalForm
	{
		/// <summary>
		/// Column titles of the last built report; null until CreateReport first runs.
		/// </summary>
		private List<string> headers;

		/// <summary>
		/// One seven-cell array per display row, two per database record, handed to the HTML
		/// builder.
		/// </summary>
		private List<string[]> rows;

		/// <summary>
		/// Parallel to rows, with the same order and count, except that the detail column is cut
		/// off at a marker string before export.
		/// </summary>
		private List<string[]> excelRows = null;

		private System.ComponentModel.IContainer components = null;

		private ToolStripButton miPageSettings;

		private ToolStripButton miPrintPreview;

		private ToolStripButton miPrint;

		private ToolStrip tbMain;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton miReport;

		private ToolStripComboBox cmbVH;

		private ToolStripButton miExcel;

		private SaveFileDialog saveFileDialog;

		private ToolStrip tbDate;

		private ToolStripLabel lbFromDate;

		private ToolStripLabel lbToDate;

		private WebBrowser wbReport = null;

		private ToolStripButton miPdf;

		private ToolStripLabel lbDateMode;

		private ToolStripComboBox cmbDateMode;

		private ValdaLor.ToolStripEasyDateTime tdpFrom;

		private ValdaLor.ToolStripEasyDateTime tdpTo;

		/// <summary>
		/// Toggles the visibility of the date toolbar tbDate.
		/// </summary>
		private ToolStripButton miExpand;

		private ToolStripLabel lbDetailTreatment;

		private ToolStripComboBox cmbDetailTreatment;

		public DaftarRooznamehReportForm()
		{
			// InitializeComponent must come first because SetFormFont and the visibility changes
			// below touch controls it creates. For Finance and Loan the detail selector is hidden
			// and disabled, so it keeps index 0 from Load and no extra detail text is appended.
			this.InitializeComponent();
			ValdaLor.Classes.ControlTools.SetFormFont(this);
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan)
			{
				this.lbDetailTreatment.Visible = (this.lbDetailTreatment.Enabled = false);
				this.cmbDetailTreatment.Visible = (this.cmbDetailTreatment.Enabled = false);
			}
		}

		private void DaftarRooznamehReportForm_Load(object sender, EventArgs e)
		{
			// Setting index 0 fires cmbDateMode_SelectedIndexChanged, which ignores index 0, so
			// the default range set below survives. Paper sizes other than A5 and A4 leave cmbVH
			// unselected, which CreateReport treats as vertical.
			this.cmbDateMode.SelectedIndex = 0;
			if (ValdaLor.Code.Utils.DisplayData.PaperSize == PaperSizeType.A5)
			{
				this.cmbVH.SelectedIndex = 1;
			}
			else if (ValdaLor.Code.Utils.DisplayData.PaperSize == PaperSizeType.A4)
			{
				this.cmbVH.SelectedIndex = 0;
			}
			this.tdpFrom.Value = new DateTime?(DateTime.Today.AddMonths(-1));
			this.tdpTo.Value = new DateTime?(DateTime.Today);
			if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
			{
				this.tdpFrom.UsePersianFormat = false;
				this.tdpTo.UsePersianFormat = false;
			}
			this.cmbDetailTreatment.SelectedIndex = 0;
		}

		/// <summary>
		/// The print, preview and page-setup handlers act on whatever HTML the browser currently
		/// holds.
		/// </summary>
		private void miPrint_Click(object sender, EventArgs e)
		{
			this.wbReport.ShowPrintDialog();
		}

		private void miPrintPreview_Click(object sender, EventArgs e)
		{
			this.wbReport.ShowPrintPreviewDialog();
		}

		private void miPageSettings_Click(object sender, EventArgs e)
		{
			this.wbReport.ShowPageSetupDialog();
		}

		private void miReport_Click(object sender, EventArgs e)
		{
			this.CreateReport();
		}

		private void CreateReport()
		{
			// Fresh lists on every run replace the previous report, so later exports match the
			// latest displayed report.
			this.headers = new List<string>();
			this.rows = new List<string[]>();
			this.excelRows = new List<string[]>();
			DateTime? fromDate = this.tdpFrom.Value;
			DateTime? toDate = this.tdpTo.Value;
			// Each bound is appended to the title with its label and Persian digits only when that
			// picker has a value.
			string display_Report_Title = "گزارش تفصیلی";
			if (fromDate.HasValue)
			{
				display_Report_Title += ValdaLor.Classes.FormattedStrings.FromDate;
				display_Report_Title += PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(fromDate.Value));
			}
			if (toDate.HasValue)
			{
				display_Report_Title += ValdaLor.Classes.FormattedStrings.ToDate;
				display_Report_Title += PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(toDate.Value));
			}
			// The first cell is a label; the two amount cells are filled with the total after the
			// loop.
			string[] display_Footer = new string[]
			{
				"جمع صفحات",
				"",
				""
			};
			// Only index 1 gives a horizontal layout; index 0 or no selection stays vertical.
			bool isVertical = true;
			if (this.cmbVH.SelectedIndex == 1)
			{
				isVertical = false;
			}
			ValdaLor.Code.Utils.OpenConnection();
			// GetDateCmd receives the query text with the $CONST$ token, the DOCDATE column and
			// both bounds. GetCondition's clauses each begin with "and", so they follow the token
			// directly. Ordering by date and then document label keeps rows of one document
			// together.
			OleDbDataReader reader = ValdaLor.Code.Utils.GetDateCmd("SELECT HESABID, DETAILNO, MOIN, descr, SANADLabel, CHECKLabel, DOCDATE, MASHKEKHARID, BEDEHKAR, BSTANKAR, TITLE, DETAILTITLE, MOINTITLE FROM DFCOMAINDETAIL INNER JOIN DFCODETAIL ON DFCODETAIL.ID=DFCOMAINDETAIL.CODETAILID WHERE $CONST$" + GetCondition() + " ORDER BY DOCDATE, SANADLabel", "DOCDATE", fromDate, toDate).ExecuteReader();
			double total = 0.0;
			// Seven headers, matching the seven cells built per row.
			this.headers.Add("ردیف");
			this.headers.Add("تاریخ");
			this.headers.Add("سند");
			this.headers.Add("حساب");
			this.headers.Add("تفضیل");
			this.headers.Add(ValdaLor.Classes.FormattedStrings.Growth + " (" + ValdaLor.Controls.CurrencyLabel.Currency + ")");
			this.headers.Add(ValdaLor.Classes.FormattedStrings.Decrease + " (" + ValdaLor.Controls.CurrencyLabel.Currency + ")");
			int rowNumber = 0;
			while (reader.Read())
			{
				// The flag picks which side each row shows. Example: flag true and BEDEHKAR 500
				// gives a first row of 0 | 500, a second row of 500 | 0, and adds 500 to total.
				// With the flag false, BSTANKAR is used with the sides mirrored.
				bool hesabFlag = LedgerService.IsFlagEnabled(int.Parse(reader["HESABID"].ToString()));
				string detailText = "";
				// Index 1 adds QueryReportText, keyed by DETAILNO, for HESABID 108 to 111. Index 2
				// adds BuildFactorReport, keyed by MOIN, for 102 to 105. Any other case leaves it
				// empty. The same text ends both rows' detail cell.
				if (this.cmbDetailTreatment.SelectedIndex == 1)
				{
					if (reader["HESABID"].ToString() == "108" || reader["HESABID"].ToString() == "109" || reader["HESABID"].ToString() == "110" || reader["HESABID"].ToString() == "111")
					{
						detailText = App.Invoicing.ReceiptBuilder.QueryReportText(int.Parse(reader["DETAILNO"].ToString()), int.Parse(reader["HESABID"].ToString()));
					}
				}
				else if (this.cmbDetailTreatment.SelectedIndex == 2)
				{
					if (reader["HESABID"].ToString() == "102" || reader["HESABID"].ToString() == "103" || reader["HESABID"].ToString() == "104" || reader["HESABID"].ToString() == "105")
					{
						detailText = App.Invoicing.ReceiptBuilder.BuildFactorReport(int.Parse(reader["MOIN"].ToString()), int.Parse(reader["HESABID"].ToString()));
					}
				}
				// Each optional piece gets its separators only when its field is non-empty, so a
				// blank field adds nothing to the detail text.
				string description = "";
				if (reader["descr"].ToString() != "")
				{
					description = "‌ " + reader["descr"].ToString();
				}
				string documentLabel = "";
				if (reader["SANADLabel"].ToString() != "")
				{
					documentLabel = "ش " + reader["SANADLabel"].ToString() + " ‌";
				}
				string checkLabel = "";
				if (reader["CHECKLabel"].ToString() != "")
				{
					checkLabel = "‌ √ "+ reader["CHECKLabel"].ToString() + " √‌";
				}
				rowNumber++;
				string[] cells = new string[7];
				cells[0] = rowNumber.ToString();
				// First row: the code is built from HESABID and MOIN, and the detail text also
				// carries the document and check labels.
				cells[1] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(reader["DOCDATE"].ToString()));
				cells[2] = LedgerService.BuildCode(int.Parse(reader["HESABID"].ToString()), int.Parse(reader["MOIN"].ToString()));
				cells[3] = reader["TITLE"].ToString();
				// Digit localisation covers the composed text only; detailText is appended
				// afterwards unchanged.
				cells[4] = PersianDateHelper.LocalizeDigitsForDisplay(reader["MASHKEKHARID"].ToString() + "‌" + reader["DETAILTITLE"].ToString() + description + "‌" + reader["MOINTITLE"].ToString() + documentLabel + checkLabel) + detailText;
				if (hesabFlag)
				{
					cells[5] = ValdaLor.Code.Utils.ToNumberString(0.0, true);
					cells[6] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader["BEDEHKAR"].ToString()), true);
				}
				else
				{
					cells[5] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader["BSTANKAR"].ToString()), true);
					cells[6] = ValdaLor.Code.Utils.ToNumberString(0.0, true);
				}
				int column = 0;
				string[] rowCells = new string[7];
				string[] excelCells = new string[7];
				// Column always equals the loop index, so cells are copied position by position.
				// Only the detail cell's Excel copy is cut at the marker: "abcb5N7Xx0Ip1xyz"
				// becomes "abc".
				for (int i = 0; i < 7; i++)
				{
					rowCells[column] = cells[i];
					if (i == 4)
					{
						int markerIndex = cells[i].IndexOf("b5N7Xx0Ip1");
						if (markerIndex != -1)
						{
							excelCells[column] = cells[i].Remove(markerIndex);
						}
						else
						{
							excelCells[column] = cells[i];
						}
					}
					else
					{
						excelCells[column] = cells[i];
					}
					column++;
				}
				this.rows.Add(rowCells);
				this.excelRows.Add(excelCells);
				rowNumber++;
				// Second row: the code is built from DETAILNO and MOIN, the detail text omits the
				// document and check labels, and the amounts take the opposite sides.
				cells = new string[7];
				cells[0] = rowNumber.ToString();
				cells[1] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(reader["DOCDATE"].ToString()));
				cells[2] = LedgerService.BuildCode(int.Parse(reader["DETAILNO"].ToString()), int.Parse(reader["MOIN"].ToString()));
				cells[3] = reader["TITLE"].ToString();
				cells[4] = PersianDateHelper.LocalizeDigitsForDisplay(reader["MASHKEKHARID"].ToString() + "‌" + reader["DETAILTITLE"].ToString() + description + "‌" + reader["MOINTITLE"].ToString()) + detailText;
				if (hesabFlag)
				{
					cells[5] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader["BEDEHKAR"].ToString()), true);
					cells[6] = ValdaLor.Code.Utils.ToNumberString(0.0, true);
				}
				else
				{
					cells[5] = ValdaLor.Code.Utils.ToNumberString(0.0, true);
					cells[6] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader["BSTANKAR"].ToString()), true);
				}
				column = 0;
				rowCells = new string[7];
				excelCells = new string[7];
				for (int j = 0; j < 7; j++)
				{
					rowCells[column] = cells[j];
					if (j == 4)
					{
						int markerIndex2 = cells[j].IndexOf("b5N7Xx0Ip1");
						if (markerIndex2 != -1)
						{
							excelCells[column] = cells[j].Remove(markerIndex2);
						}
						else
						{
							excelCells[column] = cells[j];
						}
					}
					else
					{
						excelCells[column] = cells[j];
					}
					column++;
				}
				this.rows.Add(rowCells);
				this.excelRows.Add(excelCells);
				// One amount is added per record, not per display row.
				total += double.Parse(hesabFlag ? reader["BEDEHKAR"].ToString() : reader["BSTANKAR"].ToString());
			}
			reader.Close();
			DatabaseHelper.MainConnection.Close();
			// Both footer cells can show the same total because each record puts the same amount
			// once in each amount column across its two rows.
			display_Footer[1] = (display_Footer[2] = ValdaLor.Code.Utils.ToNumberString(total, true));
			this.wbReport.Refresh();
			// The report HTML replaces the browser content, and the print and PDF actions use that
			// content.
			this.wbReport.DocumentText = ReceiptPrinting.ReceiptBuilder.BuildReportWithHeader(display_Report_Title, this.headers, this.rows, display_Footer, isVertical, null);
		}

		/// <summary>
		/// Returns a SQL fragment starting with "and" that is appended after the $CONST$ token. The
		/// USR and docdate ranges use CompanyType at both ends. Software-specific clauses are added
		/// cumulatively, and AS matches every branch, so it gets all of them. The TAFSILITYPE
		/// filter is appended in every case.
		/// </summary>
		private static string GetCondition()
		{
			string condition = string.Concat(new object[]
			{
				" and DFCOMAINDETAIL.OPT <> 400 AND ACTIVE=3 and USR between '",
				ValdaLor.Code.Utils.DisplayData.CompanyType,
				"' and '",
				ValdaLor.Code.Utils.DisplayData.CompanyType,
				"'"
			});
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				condition += " AnD  bscheck";
			}
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				condition += " AND DFCODETAIL.TYPE=0";
			}
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				condition = string.Concat(new object[]
				{
					condition,
					" AND BSTANKAR>0 AND ACCKIND='",
					ValdaLor.Code.Utils.DisplayData.CompanyType,
					"'"
				});
			}
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				condition = string.Concat(new object[]
				{
					condition,
					" AND ACTIVE in (4,9) and docdate between '",
					ValdaLor.Code.Utils.DisplayData.CompanyType,
					"' and '",
					ValdaLor.Code.Utils.DisplayData.CompanyType,
					"'"
				});
			}
			return condition + " AND TAFSILITYPE IN (101,102,104,105)";
		}

		private void miExcel_Click(object sender, EventArgs e)
		{
			// Refuses when no report HTML or headers exist. Otherwise it writes the headers and
			// the marker-trimmed excelRows to the chosen .xlsx file.
			if (this.wbReport.DocumentText == "" || this.headers.Count == 0)
			{
				ValdaLor.Controls.MessageBoxFa.Show("داده ای براي انتقال به اکسل وجود ندارد", "", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
				return;
			}
			if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				ValdaLor.Code.Utils.ExportExcel(this.saveFileDialog.FileName, this.headers, this.excelRows);
			}
		}

		private void miPdf_Click(object sender, EventArgs e)
		{
			// Only the browser content is checked, since the PDF is produced from the browser
			// itself.
			if (this.wbReport.DocumentText == "")
			{
				ValdaLor.Controls.MessageBoxFa.Show("داده ای براي انتقال به فایل PDF وجود ندارد", "", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
				return;
			}
			ValdaLor.Code.Utils.ExportPdf(this.wbReport);
		}

		private void cmbDateMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 means manual entry and leaves the pickers untouched. Other indices let
			// SetDates compute both bounds starting from today.
			if (this.cmbDateMode.SelectedIndex > 0)
			{
				DateTime? dateFrom = new DateTime?(DateTime.Today);
				DateTime? dateTo = new DateTime?(DateTime.Today);
				ValdaLor.Code.Utils.SetDates(this.cmbDateMode.SelectedIndex, ref dateFrom, ref dateTo);
				this.tdpFrom.Value = dateFrom;
				this.tdpTo.Value = dateTo;
			}
		}

		/// <summary>
		/// This fires before child controls see the key because KeyPreview is set in
		/// InitializeComponent. Ctrl+X and Ctrl+T reuse the click handlers, so they keep the same
		/// empty-report checks.
		/// </summary>
		private void DaftarRooznamehReportForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.R)
			{
				this.CreateReport();
				return;
			}
			if (e.Control && e.KeyCode == Keys.P)
			{
				this.wbReport.ShowPrintDialog();
				return;
			}
			if (e.Control && e.KeyCode == Keys.Q)
			{
				this.wbReport.ShowPrintPreviewDialog();
				return;
			}
			if (e.Control && e.KeyCode == Keys.X)
			{
				this.miExcel_Click(sender, e);
				return;
			}
			if (e.Control && e.KeyCode == Keys.T)
			{
				this.miPdf_Click(sender, e);
			}
		}

		private void miExpand_Click(object sender, EventArgs e)
		{
			// The arrow icon is swapped to match the new visibility state.
			if (this.tbDate.Visible)
			{
				this.tbDate.Visible = false;
				this.miExpand.Image = Resources.down_1_16;
				return;
			}
			this.tbDate.Visible = true;
			this.miExpand.Image = Resources.up_1_16;
		}

		protected override void Dispose(bool disposing)
		{
			// Releases designer-created components before the base form is disposed.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// wbReport is added first and docked Fill, so the two toolbars added after it take the top
		/// edge above it. The cmbDateMode item order sets the indices passed to SetDates.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DaftarRooznamehReportForm));
			this.miPageSettings = new System.Windows.Forms.ToolStripButton();
			this.miPrintPreview = new System.Windows.Forms.ToolStripButton();
			this.miPrint = new System.Windows.Forms.ToolStripButton();
			this.tbMain = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cmbVH = new System.Windows.Forms.ToolStripComboBox();
			this.miReport = new System.Windows.Forms.ToolStripButton();
			this.miExcel = new System.Windows.Forms.ToolStripButton();
			this.miPdf = new System.Windows.Forms.ToolStripButton();
			this.miExpand = new System.Windows.Forms.ToolStripButton();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.tbDate = new System.Windows.Forms.ToolStrip();
			this.lbFromDate = new System.Windows.Forms.ToolStripLabel();
			this.tdpFrom = new ValdaLor.ToolStripEasyDateTime();
			this.lbToDate = new System.Windows.Forms.ToolStripLabel();
			this.tdpTo = new ValdaLor.ToolStripEasyDateTime();
			this.lbDateMode = new System.Windows.Forms.ToolStripLabel();
			this.cmbDateMode = new System.Windows.Forms.ToolStripComboBox();
			this.wbReport = new System.Windows.Forms.WebBrowser();
			this.lbDetailTreatment = new System.Windows.Forms.ToolStripLabel();
			this.cmbDetailTreatment = new System.Windows.Forms.ToolStripComboBox();
			this.tbMain.SuspendLayout();
			this.tbDate.SuspendLayout();
			base.SuspendLayout();
			this.miPageSettings.Image = Resources.PrintSetup_16;
			this.miPageSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miPageSettings.Name = "miPageSettings";
			this.miPageSettings.Size = new System.Drawing.Size(101, 22);
			this.miPageSettings.Text = "تنظیمات صفحه";
			this.miPageSettings.Click += new System.EventHandler(this.miPageSettings_Click);
			this.miPrintPreview.Image = Resources.PrintPreview_16;
			this.miPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miPrintPreview.Name = "miPrintPreview";
			this.miPrintPreview.Size = new System.Drawing.Size(87, 22);
			this.miPrintPreview.Text = "پیش نمایش";
			this.miPrintPreview.ToolTipText = "پیش نمایش چاپ";
			this.miPrintPreview.Click += new System.EventHandler(this.miPrintPreview_Click);
			this.miPrint.Image = Resources.Print_16;
			this.miPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miPrint.Name = "miPrint";
			this.miPrint.Size = new System.Drawing.Size(49, 22);
			this.miPrint.Text = "چاپ";
			this.miPrint.ToolTipText = "چاپ گزارش";
			this.miPrint.Click += new System.EventHandler(this.miPrint_Click);
			this.tbMain.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.miPrint,
				this.miPrintPreview,
				this.miPageSettings,
				this.toolStripSeparator1,
				this.cmbVH,
				this.miReport,
				this.miExcel,
				this.miPdf,
				this.miExpand
			});
			this.tbMain.Location = new System.Drawing.Point(0, 0);
			this.tbMain.Name = "tbMain";
			this.tbMain.Size = new System.Drawing.Size(928, 25);
			this.tbMain.TabIndex = 7;
			this.tbMain.Text = "toolStrip1";
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			this.cmbVH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVH.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.cmbVH.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmbVH.Items.AddRange(new object[]
			{
				"عمودی",
				"افقی"
			});
			this.cmbVH.Name = "cmbVH";
			this.cmbVH.Size = new System.Drawing.Size(75, 25);
			this.miReport.Image = Resources.Report_16;
			this.miReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miReport.Name = "miReport";
			this.miReport.Size = new System.Drawing.Size(60, 22);
			this.miReport.Text = "گزارش";
			this.miReport.ToolTipText = "تهیه گزارش";
			this.miReport.Click += new System.EventHandler(this.miReport_Click);
			this.miExcel.Image = Resources.Excel_16;
			this.miExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miExcel.Name = "miExcel";
			this.miExcel.Size = new System.Drawing.Size(102, 22);
			this.miExcel.Text = "انتقال به اکسل";
			this.miExcel.ToolTipText = "انتقال گزارش به فایل اکسل";
			this.miExcel.Click += new System.EventHandler(this.miExcel_Click);
			this.miPdf.Image = Resources.Pdf_16;
			this.miPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miPdf.Name = "miPdf";
			this.miPdf.Size = new System.Drawing.Size(92, 22);
			this.miPdf.Text = "انتقال به PDF";
			this.miPdf.ToolTipText = "انتقال گزارش به فایل PDF";
			this.miPdf.Click += new System.EventHandler(this.miPdf_Click);
			this.miExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.miExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.miExpand.Image = Resources.up_1_16;
			this.miExpand.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.miExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miExpand.Name = "miExpand";
			this.miExpand.Size = new System.Drawing.Size(23, 22);
			this.miExpand.Click += new System.EventHandler(this.miExpand_Click);
			this.saveFileDialog.FileName = "Report";
			this.saveFileDialog.Filter = "Excel|*.xlsx";
			this.tbDate.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tbDate.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.lbDetailTreatment,
				this.cmbDetailTreatment,
				this.lbFromDate,
				this.tdpFrom,
				this.lbToDate,
				this.tdpTo,
				this.lbDateMode,
				this.cmbDateMode
			});
			this.tbDate.Location = new System.Drawing.Point(0, 25);
			this.tbDate.Name = "tbDate";
			this.tbDate.Size = new System.Drawing.Size(928, 25);
			this.tbDate.TabIndex = 10;
			this.tbDate.Text = "toolStrip2";
			this.lbFromDate.Name = "lbFromDate";
			this.lbFromDate.Size = new System.Drawing.Size(44, 22);
			this.lbFromDate.Text = "از تاريخ";
			this.tdpFrom.BackColor = System.Drawing.SystemColors.Window;
			this.tdpFrom.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tdpFrom.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.tdpFrom.Font = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tdpFrom.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tdpFrom.Name = "tdpFrom";
			this.tdpFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tdpFrom.Size = new System.Drawing.Size(100, 22);
			this.tdpFrom.UsePersianFormat = true;
			this.lbToDate.Name = "lbToDate";
			this.lbToDate.Size = new System.Drawing.Size(44, 22);
			this.lbToDate.Text = "تا تاريخ";
			this.tdpTo.BackColor = System.Drawing.SystemColors.Window;
			this.tdpTo.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tdpTo.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.tdpTo.Font = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tdpTo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tdpTo.Name = "tdpTo";
			this.tdpTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tdpTo.Size = new System.Drawing.Size(100, 22);
			this.tdpTo.UsePersianFormat = true;
			this.lbDateMode.Name = "lbDateMode";
			this.lbDateMode.Size = new System.Drawing.Size(61, 22);
			this.lbDateMode.Text = "حالت تاریخ";
			this.cmbDateMode.AutoSize = false;
			this.cmbDateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDateMode.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.cmbDateMode.Font = new System.Drawing.Font("Segoe UI", 9f);
			this.cmbDateMode.Items.AddRange(new object[]
			{
				"   دستی   ",
				"   امروز   ",
				"   این هفته   ",
				"   هفته اخیر   ",
				"   این ماه   ",
				"   ماه اخیر   ",
				"   سه ماه اخیر   ",
				"   سال جاری   "
			});
			this.cmbDateMode.Name = "cmbDateMode";
			this.cmbDateMode.Size = new System.Drawing.Size(80, 22);
			this.cmbDateMode.SelectedIndexChanged += new System.EventHandler(this.cmbDateMode_SelectedIndexChanged);
			this.wbReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbReport.Location = new System.Drawing.Point(0, 50);
			this.wbReport.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbReport.Name = "wbReport";
			this.wbReport.Size = new System.Drawing.Size(928, 361);
			this.wbReport.TabIndex = 11;
			this.lbDetailTreatment.Name = "lbDetailTreatment";
			this.lbDetailTreatment.Size = new System.Drawing.Size(82, 22);
			this.lbDetailTreatment.Text = "نمایش تفضیلی";
			this.cmbDetailTreatment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDetailTreatment.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.cmbDetailTreatment.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmbDetailTreatment.Items.AddRange(new object[]
			{
				"بدون نمایش تفضیلی",
				"کد و نام تفضیلی معین",
				"کد و نام تفضیلی تفصیل"
			});
			this.cmbDetailTreatment.Name = "cmbDetailTreatment";
			this.cmbDetailTreatment.Size = new System.Drawing.Size(125, 25);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(928, 411);
			base.Controls.Add(this.wbReport);
			base.Controls.Add(this.tbDate);
			base.Controls.Add(this.tbMain);
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.Name = "DaftarRooznamehReportForm";
			this.Text = "گزارش تفصیلی";
			base.Load += new System.EventHandler(this.DaftarRooznamehReportForm_Load);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DaftarRooznamehReportForm_KeyDown);
			this.tbMain.ResumeLayout(false);
			this.tbMain.PerformLayout();
			this.tbDate.ResumeLayout(false);
			this.tbDate.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
