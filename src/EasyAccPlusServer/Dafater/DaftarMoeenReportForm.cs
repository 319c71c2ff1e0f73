/*
 * Builds a ledger report for one account or for all accounts over a date range and shows it as
 * HTML in an embedded browser, with print, PDF and Excel output. Load fills the voucher-filter
 * list from the Moein table; selecting an entry there reloads the account list and m_VouchersInfo
 * through its change handler. ShowReport reads all the filters, optionally sums an opening balance
 * before the from-date, then walks the matching Haml/Detail rows in date order, keeping a running
 * balance. Each row goes into two parallel lists: m_list keeps HTML for the browser, and m_footer
 * keeps plain text for the Excel export. Those lists and m_months are created only by ShowReport,
 * so the export handlers depend on a report having been built first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using AppState;
using Database.Maintenance;
using PersianDateUtilities;
using App.Ledger;
using CheckReports;
namespace EasyAccPlusServer.Dafater {
	public class DaftarMoeenReportForm : LocalForm {
		private ToolStripButton m_btnPageSetup;
		private ToolStripButton m_btnPreview;
		private ToolStripButton m_btnPrint;
		private ToolStrip m_toolStrip;
		private ToolStripSeparator m_toolStripSeparator1;
		private ToolStripButton m_btnShow;
		private ToolStripComboBox m_cmbPaperSize;
		private ToolStripButton m_btnExcel;
		private SaveFileDialog m_saveExcelDialog;
		private ToolStrip m_toolStrip1;
		private ToolStripLabel m_lblDaftarOf;
		private ToolStripLabel m_lblFrom;
		private ToolStripLabel m_lblTo;
		private EasyCompletionToolStripComboBox m_cmbPersons;
		private System.Windows.Forms.WebBrowser m_webBrowser;
		private ToolStripButton m_btnPdf;
		private ToolStripLabel m_lblCurrentPeriod;
		private ToolStripComboBox m_cmbPeriods;
		private ToolStripEasyDateTime m_txtDateFr;
		private ToolStripEasyDateTime m_txtDateTo;
		private ToolStripLabel m_lblSanad;
		private EasyCompletionToolStripComboBox m_cmbVouchers;
		private ToolStrip m_toolStrip2;
		private ToolStripCheckBox m_chkZero;
		private ToolStripCheckBox m_chkNBed;
		private ToolStripButton m_btnHide;
		private ToolStripCheckBox m_chkNoZero;
		private ToolStripLabel m_lblType;
		private ToolStripComboBox m_cmbType;

		/// <summary>
		/// A nonzero pID makes Load preselect the account with that id and build the report at
		/// once; zero leaves the "all accounts" entry selected.
		/// </summary>
		public DaftarMoeenReportForm(int pID) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_PersonID = pID;
			ControlTools.SetFormFont(this);
			// In these two modes the detail-type selector is hidden, but ShowReport still reads
			// its index; Load sets that index to 0, so no extra voucher detail is added to
			// descriptions.
			if (ProgramSettings.SelectedSoftware == Constants.Softwares.Finance ||
					ProgramSettings.SelectedSoftware == Constants.Softwares.Loan) {
				m_lblType.Visible = m_lblType.Enabled = false;
				m_cmbType.Visible = m_cmbType.Enabled = false;
			}
		}

		private void Form1_Load(object sender, EventArgs e) {
			// Index 0 makes the period handler do nothing, so the explicit one-month range set
			// below takes effect.
			m_cmbPeriods.SelectedIndex = 0;
			if (Utils.DisplayData.PaperSize == PaperSizeType.A5)
				m_cmbPaperSize.SelectedIndex = 1;
			else if (Utils.DisplayData.PaperSize == PaperSizeType.A4)
				m_cmbPaperSize.SelectedIndex = 0;
			m_txtDateFr.Value = DateTime.Today.AddMonths(-1);
			m_txtDateTo.Value = DateTime.Today;
			if (Utils.DisplayData.DateLanguage == 1) {
				m_txtDateFr.UsePersianFormat = false;
				m_txtDateTo.UsePersianFormat = false;
			}
			m_cmbType.SelectedIndex = 0;
			// The first entry is the "all" placeholder, which is why every consumer of this list
			// treats only SelectedIndex > 0 as a real choice.
			m_cmbVouchers.Items.Add(Strings.AllGaneralVoucher);
			Utils.OpenConnection();
			OleDbCommand cmd = new OleDbCommand("SELECT MoeenID, MoeenName FROM Moein WHERE OtherPrice = 1 ORDER BY MoeenID", DatabaseHelper.MainConnection);
			OleDbDataReader rd = cmd.ExecuteReader();
			while (rd.Read()) {
				AccountItem info = new AccountItem();
				info.Id = (int)rd["MoeenID"];
				info.Name = rd["MoeenName"].ToString();
				m_cmbVouchers.Items.Add(info);
			}
			rd.Close();
			DatabaseHelper.MainConnection.Close();
			// Setting the index raises m_cmbVouchers_SelectedIndexChanged, which fills the account
			// list and m_VouchersInfo; the lookup below depends on that having happened.
			m_cmbVouchers.SelectedIndex = 0;
			if (m_PersonID != 0) {
				// Index 7 is the last period entry, so SetDates replaces the one-month default
				// range before the report runs.
				m_cmbPeriods.SelectedIndex = 7;
				// Find returns the first entry whose Id matches the constructor's id; if none
				// matches, it returns a default AccountItem.
				m_cmbPersons.SelectedItem = m_VouchersInfo.Find(delegate(AccountItem x) { return x.Id == m_PersonID; });
				ShowReport();
				return;
			}
			m_cmbPersons.SelectedIndex = 0;
		}

		private void m_btnPageSetup_Click(object sender, EventArgs e) {
			m_webBrowser.ShowPageSetupDialog();
		}

		private void m_btnPrint_Click(object sender, EventArgs e) {
			m_webBrowser.ShowPrintDialog();
		}

		private void m_btnPreview_Click(object sender, EventArgs e) {
			m_webBrowser.ShowPrintPreviewDialog();
		}

		private void m_btnShow_Click(object sender, EventArgs e) {
			ShowReport();
		}

		/// <summary>
		/// Rebuilds all report state on every call, so repeated runs never mix rows from earlier
		/// filters.
		/// </summary>
		private void ShowReport() {
			m_months = new List<string>();
			m_list = new List<string[]>();
			m_footer = new List<string[]>();
			DateTime? dtFr = m_txtDateFr.Value;
			DateTime? dtTo = m_txtDateTo.Value;
			string wStep2 = "";
			// A chosen voucher-filter entry limits the query to Haml2.VoucherType equal to its Id;
			// if the cast fails, the filter stays empty and all types are included.
			if (m_cmbVouchers.SelectedIndex > 0) {
				try {
					AccountItem vi = (AccountItem)m_cmbVouchers.SelectedItem;
					wStep2 = " AND Haml2.VoucherType = " + vi.Id + " ";
				}
				catch { }
			}
			string wStep = "";
			string wItem = "";
			// A chosen account limits rows to Detail.MoeenCode equal to its Id and adds its name
			// to the title.
			if (m_cmbPersons.SelectedIndex > 0) {
				try {
					AccountItem vi = (AccountItem)m_cmbPersons.SelectedItem;
					wStep = " AND Detail.MoeenCode = " + vi.Id + " ";
					wItem = " () = " + vi.Name;
				}
				catch { }
			}
			string strReportTitle = "دفتر معین" + wItem;
			if (dtFr != null)
				strReportTitle += " از تاریخ " + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(dtFr.Value));
			if (dtTo != null)
				strReportTitle += " تا تاریخ " + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(dtTo.Value));
			// Summary row cells: cell 0 is the label, then the credit-side total, debit-side
			// total, balance marker and absolute balance, filled after the row loop.
			string[] strTitle = new string[] { "تاریخ", "", "", "", "" };
			// Opening-balance row; it is set to null when no from-date is given or m_chkZero is
			// off, and BuildReportWithHeader receives it either way.
			string[] strHeader = new string[] { Strings.GeneralVoucherForm, "", "" };
			// Paper index 1 (A5) gives portrait; A4 gives landscape.
			bool b_Landscape = true;
			if (m_cmbPaperSize.SelectedIndex == 1)
				b_Landscape = false;
			double dTotalMablaghCheck = 0;
			Utils.OpenConnection();
			// The opening balance sums every matching detail amount dated before the from-date,
			// adding odd voucher types and negating even ones. Example: a type 1 row of 500 and a
			// type 2 row of 200 give Mande 300.
			if (dtFr != null && m_chkZero.Checked) {
				string wBalance = "SELECT SUM(Mande) AS Mande FROM (SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 1" + wStep2 + wStep +
					") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 2" + wStep2 + wStep +
					") UNION ALL SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 3" + wStep2 + wStep +
					") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 4" + wStep2 + wStep + ")";
				// These type pairs mirror the IN list built at 203–214 under the same conditions;
				// keep both in step, or the opening balance and the body rows will cover different
				// voucher types.
				if (ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || ProgramSettings.SelectedSoftware == Constants.Softwares.Accounting ||
						ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
					wBalance = wBalance + " UNION ALL SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 5" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 6" + wStep2 + wStep + ")";
				if (m_chkNBed.Checked)
					wBalance = wBalance + " UNION ALL SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 7" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 8" + wStep2 + wStep + ")";
				if (ProgramSettings.SelectedSoftware == Constants.Softwares.Accounting || ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus ||
						ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
					wBalance = wBalance + " UNION ALL SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 9" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 10" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 11" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 12" + wStep2 + wStep + ")";
				if (ProgramSettings.SelectedSoftware == Constants.Softwares.Loan || ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
					wBalance = wBalance + " UNION ALL SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 13" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 14" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 15" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 16" + wStep2 + wStep + ")";
				if (ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
					wBalance = wBalance + " UNION ALL SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 17" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 18" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 19" + wStep2 + wStep +
						") UNION ALL SELECT Haml2.VDate, -Detail.Mablagh AS Mande FROM Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID WHERE (Haml2.VoucherType = 20" + wStep2 + wStep + ")";
				// Closes derived table T; the strict "<" keeps the from-date's own rows out of the
				// opening balance.
				wBalance += ") AS T WHERE T.VDate < @Date";
				OleDbCommand cmdBalance = new OleDbCommand(wBalance, DatabaseHelper.MainConnection);
				cmdBalance.Parameters.AddWithValue("@Date", dtFr);
				OleDbDataReader rdBalance = cmdBalance.ExecuteReader();
				if (rdBalance.HasRows) {
					rdBalance.Read();
					// SUM over no rows returns NULL, which reads as an empty string, so the
					// opening balance stays 0.
					if (rdBalance["Mande"].ToString() != "")
						dTotalMablaghCheck = double.Parse(rdBalance["Mande"].ToString());
				}
				rdBalance.Close();
				string strMande = " ";
				double dMande = dTotalMablaghCheck;
				// A negative sum is shown as its absolute value with the "بس" marker, a positive
				// sum with "بد", and zero with a blank marker.
				if (dMande < 0) {
					strMande = "بس";
					dMande *= -1;
				}
				else if (dMande > 0)
					strMande = "بد";
				strHeader[1] = strMande;
				strHeader[2] = Utils.ToNumberString(dMande, true);
			}
			else
				strHeader = null;
			string wCmd = "SELECT Haml2.VoucherID, Haml2.VoucherNo, Haml2.VoucherType, Haml2.VDate, Haml2.Sharh, Detail.MoeenCode AS MoeenID, Moein.MoeenName, Detail.PersonID, Detail.Remark, Detail.Mablagh, Detail.Kind FROM (Haml AS Haml2 INNER JOIN Detail ON Haml2.VoucherID = Detail.VoucherID) INNER JOIN Moein ON Detail.MoeenCode = Moein.MoeenID WHERE Haml2.VoucherType IN (1, 2, 3, 4";
			if (ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || ProgramSettings.SelectedSoftware == Constants.Softwares.Accounting ||
					ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
				wCmd += ", 5, 6";
			if (m_chkNBed.Checked)
				wCmd += ", 7, 8";
			if (ProgramSettings.SelectedSoftware == Constants.Softwares.Accounting || ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus ||
					ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
				wCmd += ", 9, 10, 11, 12";
			if (ProgramSettings.SelectedSoftware == Constants.Softwares.Loan || ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
				wCmd += ", 13, 14, 15, 16";
			if (ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
				wCmd += ", 17, 18, 19, 20";
			// The $CONST$ token is handed to Utils.GetDateCmd together with the VDate column and
			// both dates. Ordering by date and then voucher number fixes the sequence the running
			// balance accumulates in.
			wCmd = wCmd + ") AND $CONST$" + wStep2 + wStep + " ORDER BY Haml2.VDate, Haml2.VoucherNo";
			var reader = Utils.GetDateCmd(wCmd, "VDate", dtFr, dtTo).ExecuteReader();

			double total = 0;
			double totalBed = 0;
			double totalBes = 0;
			// Eight headers, one for each index of the items array built per row.
			m_months.Add("ردیف");
			m_months.Add("تاریخ");
			m_months.Add("کد");
			m_months.Add("شرح");
			m_months.Add("بستانکار (" + CurrencyLabel.Currency + ")");
			m_months.Add("بدهکار (" + CurrencyLabel.Currency + ")");
			m_months.Add("تشخیص");
			m_months.Add("مانده (" + CurrencyLabel.Currency + ")");
			// The running total starts from the opening balance, and its absolute value is
			// credited to one side's total by sign. Example: an opening balance of -300 gives
			// total -300 and totalBes 300.
			total += dTotalMablaghCheck;
			if (dTotalMablaghCheck < 0)
				totalBes += dTotalMablaghCheck * -1;
			else
				totalBed += dTotalMablaghCheck;
			int nRow = 0;
			while (reader.Read()) {
				// This flag decides the row's side: true puts the amount in column 5 and adds it
				// to the total, false puts it in column 4 and subtracts it.
				bool bExist = LedgerService.IsFlagEnabled(int.Parse(reader["VoucherType"].ToString()));
				string str3 = "";
				// Index 1 adds a summary and index 2 adds a table for certain voucher types; the
				// check builders run only for detail lines whose Kind is "1".
				if (m_cmbType.SelectedIndex == 1) {
					if (reader["VoucherType"].ToString() == "3" || reader["VoucherType"].ToString() == "4" ||
						reader["VoucherType"].ToString() == "9" || reader["VoucherType"].ToString() == "10")
						str3 = App.Invoicing.ReceiptBuilder.QueryReportText(int.Parse(reader["VoucherID"].ToString()), int.Parse(reader["VoucherType"].ToString()));
					if ((reader["VoucherType"].ToString() == "5" || reader["VoucherType"].ToString() == "6" ||
						reader["VoucherType"].ToString() == "11" || reader["VoucherType"].ToString() == "12") &&
						reader["Kind"].ToString() == "1")
						str3 = CheckReportBuilder.BuildCheckSummary(int.Parse(reader["VoucherID"].ToString()), int.Parse(reader["VoucherType"].ToString()));
				}
				else if (m_cmbType.SelectedIndex == 2) {
					if (reader["VoucherType"].ToString() == "3" || reader["VoucherType"].ToString() == "4" ||
						reader["VoucherType"].ToString() == "9" || reader["VoucherType"].ToString() == "10")
						str3 = App.Invoicing.ReceiptBuilder.BuildFactorReport(int.Parse(reader["VoucherID"].ToString()), int.Parse(reader["VoucherType"].ToString()));
					if (reader["VoucherType"].ToString() == "5" || reader["VoucherType"].ToString() == "6" ||
						reader["VoucherType"].ToString() == "11" || reader["VoucherType"].ToString() == "12") {
						if (reader["Kind"].ToString() == "1")
							str3 = CheckReportBuilder.BuildCheckTable(int.Parse(reader["VoucherID"].ToString()), int.Parse(reader["VoucherType"].ToString()));
					}
				}
				string str4 = "";
				// The account name is added only when no single account is selected, including
				// index -1.
				if (m_cmbPersons.SelectedIndex <= 0)
					str4 = " عنوان آدرس: " + reader["MoeenName"].ToString();
				string str5 = "";
				if (reader["PersonID"].ToString() != "")
					str5 = " کد حساب تفضیلی: " + reader["PersonID"].ToString();
				string str6 = "";
				// The remark is included only while m_chkNoZero is checked.
				if (reader["Remark"].ToString() != "" && m_chkNoZero.Checked)
					str6 = " متن آدرس: " + reader["Remark"].ToString() + ", ";
				string str7 = "";
				if (reader["VoucherNo"].ToString() != "")
					str7 = " شماره سند: " + reader["VoucherNo"].ToString() + ", ";

				nRow++;
				string[] items = new string[8];
				items[0] = nRow.ToString();
				items[1] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(reader["VDate"].ToString()));
				items[2] = LedgerService.BuildCode(int.Parse(reader["VoucherType"].ToString()), int.Parse(reader["MoeenID"].ToString()));
				// Digit localization covers the base description only; str3 is appended afterwards
				// unchanged.
				items[3] = PersianDateHelper.LocalizeDigitsForDisplay(reader["Sharh"].ToString() + " - " + reader["VoucherID"].ToString() + str5 + str4 + str6 + str7) + str3;
				if (bExist) {
					items[4] = Utils.ToNumberString(0, true);
					items[5] = Utils.ToNumberString(double.Parse(reader["Mablagh"].ToString()), true);
					total += double.Parse(reader["Mablagh"].ToString());
					totalBed += double.Parse(reader["Mablagh"].ToString());
				}
				else {
					items[4] = Utils.ToNumberString(double.Parse(reader["Mablagh"].ToString()), true);
					items[5] = Utils.ToNumberString(0, true);
					total -= double.Parse(reader["Mablagh"].ToString());
					totalBes += double.Parse(reader["Mablagh"].ToString());
				}
				// Per-row balance after this row. Example: from 0, a flagged row of 1000 gives
				// total 1000 shown as "بد" 1000; a following unflagged row of 1500 gives -500
				// shown as "بس" 500.
				if (total < 0) {
					items[6] = "بس";
					items[7] = Utils.ToNumberString(total * -1, true);
				}
				else if (total > 0) {
					items[6] = "بد";
					items[7] = Utils.ToNumberString(total, true);
				}
				else {
					items[6] = " ";
					items[7] = Utils.ToNumberString(0, true);
				}
				// num always equals i, so str is a copy of items. For the description column, str2
				// keeps only the text before the first "<". This drops markup appended from str3,
				// along with anything after a "<" already present in the text.
				int num = 0;
				string[] str = new string[8];
				string[] str2 = new string[8];
				for (int i = 0; i < 8; i++) {
					str[num] = items[i];
					if (i == 3) {
						int index = items[i].IndexOf("<");
						if (index != -1)
							str2[num] = items[i].Remove(index);
						else
							str2[num] = items[i];
					}
					else
						str2[num] = items[i];
					num++;
				}
				// m_list feeds the HTML report and m_footer feeds the Excel export; both gain
				// exactly one entry per row.
				m_list.Add(str);
				m_footer.Add(str2);
			}
			reader.Close();
			DatabaseHelper.MainConnection.Close();
			// The closing balance gets the same sign-to-marker treatment as the opening balance,
			// and total becomes its absolute value.
			string strTotalMian = " ";
			if (total < 0) {
				strTotalMian = "بس";
				total *= -1;
			}
			else if (total > 0)
				strTotalMian = "بد";
			strTitle[1] = Utils.ToNumberString(totalBes, true);
			strTitle[2] = Utils.ToNumberString(totalBed, true);
			strTitle[3] = strTotalMian;
			strTitle[4] = Utils.ToNumberString(total, true);
			// Assigning DocumentText replaces the whole page with the newly built report.
			m_webBrowser.Refresh();
			m_webBrowser.DocumentText = ReceiptPrinting.ReceiptBuilder.BuildReportWithHeader(strReportTitle, m_months, m_list, strTitle, b_Landscape, strHeader);
		}

		private void m_btnExcel_Click(object sender, EventArgs e) {
			// The DocumentText test runs first; m_months is null until ShowReport has run once.
			if (m_webBrowser.DocumentText == "" || m_months.Count == 0) {
				MessageBoxFa.Show(Strings.NoRowForExport, Strings.AccSpeaker, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			}
			// Exports m_footer, the markup-free rows, under the same headers as the report.
			if (m_saveExcelDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				Utils.ExportExcel(m_saveExcelDialog.FileName, m_months, m_footer);
		}

		private void m_btnPdf_Click(object sender, EventArgs e) {
			if (m_webBrowser.DocumentText == "") {
				MessageBoxFa.Show(Strings.NoRowForPrint, Strings.AccSpeaker, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			}
			Utils.ExportPdf(m_webBrowser);
		}

		/// <summary>
		/// Index 0 leaves the date boxes as they are; any other index asks Utils.SetDates for a
		/// range, starting from today for both ends.
		/// </summary>
		private void m_cmbPeriods_SelectedIndexChanged(object sender, EventArgs e) {
			if (m_cmbPeriods.SelectedIndex > 0) {
				DateTime? dtFr = DateTime.Today;
				DateTime? dtTo = DateTime.Today;
				Utils.SetDates(m_cmbPeriods.SelectedIndex, ref dtFr, ref dtTo);
				m_txtDateFr.Value = dtFr;
				m_txtDateTo.Value = dtTo;
			}
		}

		/// <summary>
		/// Rebuilds the account list from Moein ids above 999. A chosen filter entry adds a prefix
		/// match on its Id; for example, Id 12 matches 1200 and 12345.
		/// </summary>
		private void m_cmbVouchers_SelectedIndexChanged(object sender, EventArgs e) {
			string wItem = "";
			if (m_cmbVouchers.SelectedIndex > 0) {
				try {
					AccountItem vi = (AccountItem)m_cmbVouchers.SelectedItem;
					wItem = " AND MoeenID LIKE '" + vi.Id.ToString() + "%'";
				}
				catch { }
			}
			m_cmbPersons.Items.Clear();
			m_cmbPersons.Items.Add(Strings.AllPerson);
			Utils.OpenConnection();
			OleDbDataReader rd = new OleDbCommand("SELECT MoeenID, MoeenName, Tel FROM Moein WHERE MoeenID > 999 " + wItem + " ORDER BY MoeenID", DatabaseHelper.MainConnection).ExecuteReader();
			while (rd.Read()) {
				AccountItem info = new AccountItem();
				info.Id = (int)rd["MoeenID"];
				info.Name = rd["MoeenName"].ToString();
				// When ShowMobile is 2, the phone number is appended to Name, and so it also
				// appears in the list through ToString.
				if (Utils.DisplayData.ShowMobile == 2 && rd["Tel"].ToString() != "")
					info.Name += " - " + rd["Tel"].ToString();
				// m_VouchersInfo receives every loaded entry; Load searches it for the
				// constructor's account id.
				m_VouchersInfo.Add(info);
				m_cmbPersons.Items.Add(info);
			}
			rd.Close();
			DatabaseHelper.MainConnection.Close();
			// Resets to the "all accounts" entry, so a change of voucher filter always clears the
			// account choice.
			m_cmbPersons.SelectedIndex = 0;
		}

		/// <summary>
		/// The form receives these keys before its controls. Ctrl+R builds the report, Ctrl+P
		/// prints, Ctrl+Q previews, Ctrl+X exports to Excel and Ctrl+T creates a PDF; the last two
		/// go through the same checks as their buttons.
		/// </summary>
		private void DaftarReportForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.Control && e.KeyCode == System.Windows.Forms.Keys.R)
				ShowReport();
			if (e.Control && e.KeyCode == System.Windows.Forms.Keys.P)
				m_webBrowser.ShowPrintDialog();
			if (e.Control && e.KeyCode == System.Windows.Forms.Keys.Q)
				m_webBrowser.ShowPrintPreviewDialog();
			if (e.Control && e.KeyCode == System.Windows.Forms.Keys.X)
				m_btnExcel_Click(sender, e);
			if (e.Control && e.KeyCode == System.Windows.Forms.Keys.T)
				m_btnPdf_Click(sender, e);
		}

		/// <summary>
		/// Hides or shows both filter strips together; the arrow image points in the direction the
		/// next click will move them.
		/// </summary>
		private void m_btnHide_Click(object sender, EventArgs e) {
			if (m_toolStrip1.Visible) {
				m_toolStrip1.Visible = m_toolStrip2.Visible = false;
				m_btnHide.Image = Properties.Resources.down_1_16;
			}
			else {
				m_toolStrip1.Visible = m_toolStrip2.Visible = true;
				m_btnHide.Image = Properties.Resources.up_1_16;
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// List entry for accounts and voucher filters; ToString returns Name, so combo boxes
		/// display the name while code reads Id. Being a struct, a failed Find yields Id 0 and a
		/// null Name.
		/// </summary>
		private struct AccountItem {
			public int Id;
			public string Name;
			public override string ToString() {
				return Name;
			}
		}

		/// <summary>
		/// Accumulates every entry loaded by the account-list handler; Load searches it for the
		/// constructor's id.
		/// </summary>
		private List<AccountItem> m_VouchersInfo = new List<AccountItem>();
		private IContainer components;
		/// <summary>
		/// Column headers for the HTML and Excel output; null until the first ShowReport.
		/// </summary>
		private List<string> m_months;
		/// <summary>
		/// Report rows whose description cell may include HTML.
		/// </summary>
		private List<string[]> m_list;
		/// <summary>
		/// Same rows as m_list, with description text from the first "&lt;" onward removed, for
		/// export.
		/// </summary>
		private List<string[]> m_footer;
		/// <summary>
		/// Account id passed to the constructor; zero means no preselection.
		/// </summary>
		private int m_PersonID;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaftarMoeenReportForm));
			this.m_btnPageSetup = new System.Windows.Forms.ToolStripButton();
			this.m_btnPreview = new System.Windows.Forms.ToolStripButton();
			this.m_btnPrint = new System.Windows.Forms.ToolStripButton();
			this.m_toolStrip = new System.Windows.Forms.ToolStrip();
			this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_cmbPaperSize = new System.Windows.Forms.ToolStripComboBox();
			this.m_btnShow = new System.Windows.Forms.ToolStripButton();
			this.m_btnExcel = new System.Windows.Forms.ToolStripButton();
			this.m_btnPdf = new System.Windows.Forms.ToolStripButton();
			this.m_btnHide = new System.Windows.Forms.ToolStripButton();
			this.m_saveExcelDialog = new System.Windows.Forms.SaveFileDialog();
			this.m_toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.m_lblDaftarOf = new System.Windows.Forms.ToolStripLabel();
			this.m_cmbPersons = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			this.m_lblFrom = new System.Windows.Forms.ToolStripLabel();
			this.m_cmbVouchers = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			this.m_lblTo = new System.Windows.Forms.ToolStripLabel();
			this.m_txtDateFr = new ValdaLor.ToolStripEasyDateTime();
			this.m_lblSanad = new System.Windows.Forms.ToolStripLabel();
			this.m_txtDateTo = new ValdaLor.ToolStripEasyDateTime();
			this.m_lblCurrentPeriod = new System.Windows.Forms.ToolStripLabel();
			this.m_cmbPeriods = new System.Windows.Forms.ToolStripComboBox();
			this.m_webBrowser = new System.Windows.Forms.WebBrowser();
			this.m_toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.m_chkZero = new ValdaLor.Controls.ToolStripCheckBox();
			this.m_chkNBed = new ValdaLor.Controls.ToolStripCheckBox();
			this.m_chkNoZero = new ValdaLor.Controls.ToolStripCheckBox();
			this.m_lblType = new System.Windows.Forms.ToolStripLabel();
			this.m_cmbType = new System.Windows.Forms.ToolStripComboBox();
			this.m_toolStrip.SuspendLayout();
			this.m_toolStrip1.SuspendLayout();
			this.m_toolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_btnPageSetup
			// 
			this.m_btnPageSetup.Image = global::EasyAccPlusServer.Properties.Resources.PrintSetup_16;
			this.m_btnPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_btnPageSetup.Name = "m_btnPageSetup";
			this.m_btnPageSetup.Size = new System.Drawing.Size(101, 22);
			this.m_btnPageSetup.Text = "صفحه آرایی";
			this.m_btnPageSetup.Click += new System.EventHandler(this.m_btnPageSetup_Click);
			// 
			// m_btnPreview
			// 
			this.m_btnPreview.Image = global::EasyAccPlusServer.Properties.Resources.PrintPreview_16;
			this.m_btnPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_btnPreview.Name = "m_btnPreview";
			this.m_btnPreview.Size = new System.Drawing.Size(87, 22);
			this.m_btnPreview.Text = "نمایش چاپ";
			this.m_btnPreview.ToolTipText = "نمایش صفحه چاپ";
			this.m_btnPreview.Click += new System.EventHandler(this.m_btnPreview_Click);
			// 
			// m_btnPrint
			// 
			this.m_btnPrint.Image = global::EasyAccPlusServer.Properties.Resources.Print_16;
			this.m_btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_btnPrint.Name = "m_btnPrint";
			this.m_btnPrint.Size = new System.Drawing.Size(49, 22);
			this.m_btnPrint.Text = "چاپ";
			this.m_btnPrint.ToolTipText = "چاپ صفحه";
			this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
			// 
			// m_toolStrip
			// 
			this.m_toolStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btnPrint,
            this.m_btnPreview,
            this.m_btnPageSetup,
            this.m_toolStripSeparator1,
            this.m_cmbPaperSize,
            this.m_btnShow,
            this.m_btnExcel,
            this.m_btnPdf,
            this.m_btnHide});
			this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_toolStrip.Size = new System.Drawing.Size(1093, 25);
			this.m_toolStrip.TabIndex = 7;
			this.m_toolStrip.Text = "toolStrip1";
			// 
			// m_toolStripSeparator1
			// 
			this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
			this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// m_cmbPaperSize
			// 
			this.m_cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmbPaperSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_cmbPaperSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cmbPaperSize.Items.AddRange(new object[] {
            "A4",
            "A5"});
			this.m_cmbPaperSize.Name = "m_cmbPaperSize";
			this.m_cmbPaperSize.Size = new System.Drawing.Size(75, 25);
			// 
			// m_btnShow
			// 
			this.m_btnShow.Image = global::EasyAccPlusServer.Properties.Resources.Report_16;
			this.m_btnShow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_btnShow.Name = "m_btnShow";
			this.m_btnShow.Size = new System.Drawing.Size(60, 22);
			this.m_btnShow.Text = "گزارش";
			this.m_btnShow.ToolTipText = "تهیه گزارش";
			this.m_btnShow.Click += new System.EventHandler(this.m_btnShow_Click);
			// 
			// m_btnExcel
			// 
			this.m_btnExcel.Image = global::EasyAccPlusServer.Properties.Resources.Excel_16;
			this.m_btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_btnExcel.Name = "m_btnExcel";
			this.m_btnExcel.Size = new System.Drawing.Size(102, 22);
			this.m_btnExcel.Text = "ذخیره اکسل";
			this.m_btnExcel.ToolTipText = "ذخیره اکسل";
			this.m_btnExcel.Click += new System.EventHandler(this.m_btnExcel_Click);
			// 
			// m_btnPdf
			// 
			this.m_btnPdf.Image = global::EasyAccPlusServer.Properties.Resources.Pdf_16;
			this.m_btnPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_btnPdf.Name = "m_btnPdf";
			this.m_btnPdf.Size = new System.Drawing.Size(92, 22);
			this.m_btnPdf.Text = "PDF فایل";
			this.m_btnPdf.ToolTipText = "ایجاد فایل PDF";
			this.m_btnPdf.Click += new System.EventHandler(this.m_btnPdf_Click);
			// 
			// m_btnHide
			// 
			this.m_btnHide.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.m_btnHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_btnHide.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_btnHide.Image = global::EasyAccPlusServer.Properties.Resources.up_1_16;
			this.m_btnHide.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_btnHide.Name = "m_btnHide";
			this.m_btnHide.Size = new System.Drawing.Size(23, 22);
			this.m_btnHide.Click += new System.EventHandler(this.m_btnHide_Click);
			// 
			// m_saveExcelDialog
			// 
			this.m_saveExcelDialog.FileName = "moeen";
			this.m_saveExcelDialog.Filter = "Excel File (*.xls)|*.xls";
			// 
			// m_toolStrip1
			// 
			this.m_toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblSanad,
            this.m_cmbVouchers,
            this.m_lblDaftarOf,
            this.m_cmbPersons,
            this.m_lblFrom,
            this.m_txtDateFr,
            this.m_lblTo,
            this.m_txtDateTo,
            this.m_lblCurrentPeriod,
            this.m_cmbPeriods});
			this.m_toolStrip1.Location = new System.Drawing.Point(0, 25);
			this.m_toolStrip1.Name = "m_toolStrip1";
			this.m_toolStrip1.Size = new System.Drawing.Size(1093, 25);
			this.m_toolStrip1.TabIndex = 10;
			this.m_toolStrip1.Text = "toolStrip2";
			// 
			// m_lblDaftarOf
			// 
			this.m_lblDaftarOf.Name = "m_lblDaftarOf";
			this.m_lblDaftarOf.Size = new System.Drawing.Size(45, 22);
			this.m_lblDaftarOf.Text = "دفتر کل";
			// 
			// m_cmbPersons
			// 
			this.m_cmbPersons.DropDownHeight = 300;
			this.m_cmbPersons.DropDownWidth = 250;
			this.m_cmbPersons.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_cmbPersons.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cmbPersons.HighlightMatches = false;
			this.m_cmbPersons.IntegralHeight = false;
			this.m_cmbPersons.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
			this.m_cmbPersons.Name = "m_cmbPersons";
			this.m_cmbPersons.Size = new System.Drawing.Size(200, 25);
			// 
			// m_lblFrom
			// 
			this.m_lblFrom.Name = "m_lblFrom";
			this.m_lblFrom.Size = new System.Drawing.Size(44, 22);
			this.m_lblFrom.Text = "از تا";
			// 
			// m_cmbVouchers
			// 
			this.m_cmbVouchers.DropDownHeight = 300;
			this.m_cmbVouchers.DropDownWidth = 150;
			this.m_cmbVouchers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_cmbVouchers.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cmbVouchers.HighlightMatches = false;
			this.m_cmbVouchers.IntegralHeight = false;
			this.m_cmbVouchers.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
			this.m_cmbVouchers.Name = "m_cmbVouchers";
			this.m_cmbVouchers.Size = new System.Drawing.Size(121, 25);
			this.m_cmbVouchers.SelectedIndexChanged += new System.EventHandler(this.m_cmbVouchers_SelectedIndexChanged);
			// 
			// m_lblTo
			// 
			this.m_lblTo.Name = "m_lblTo";
			this.m_lblTo.Size = new System.Drawing.Size(44, 22);
			this.m_lblTo.Text = "تا";
			// 
			// m_txtDateFr
			// 
			this.m_txtDateFr.BackColor = System.Drawing.SystemColors.Window;
			this.m_txtDateFr.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.m_txtDateFr.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.m_txtDateFr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
															System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtDateFr.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_txtDateFr.Name = "m_txtDateFr";
			this.m_txtDateFr.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.m_txtDateFr.Size = new System.Drawing.Size(100, 22);
			this.m_txtDateFr.UsePersianFormat = true;
			// 
			// m_lblSanad
			// 
			this.m_lblSanad.Name = "m_lblSanad";
			this.m_lblSanad.Size = new System.Drawing.Size(78, 22);
			this.m_lblSanad.Text = "تا تاریخ";
			// 
			// m_txtDateTo
			// 
			this.m_txtDateTo.BackColor = System.Drawing.SystemColors.Window;
			this.m_txtDateTo.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.m_txtDateTo.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.m_txtDateTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
															System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtDateTo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_txtDateTo.Name = "m_txtDateTo";
			this.m_txtDateTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.m_txtDateTo.Size = new System.Drawing.Size(100, 22);
			this.m_txtDateTo.UsePersianFormat = true;
			// 
			// m_lblCurrentPeriod
			// 
			this.m_lblCurrentPeriod.Name = "m_lblCurrentPeriod";
			this.m_lblCurrentPeriod.Size = new System.Drawing.Size(61, 22);
			this.m_lblCurrentPeriod.Text = "بازه زمانی";
			// 
			// m_cmbPeriods
			// 
			this.m_cmbPeriods.AutoSize = false;
			this.m_cmbPeriods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmbPeriods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_cmbPeriods.Font = new System.Drawing.Font("Tahoma", 9F);
			this.m_cmbPeriods.Items.AddRange(new object[] {
            "تمامی مواقع",
            "این هفته",
            "ماه جاری",
            "سه ماه قبل",
            "شش ماه قبل",
            "یکسال قبل",
            "سه سال قبل",
            "پنج سال قبل"});
			this.m_cmbPeriods.Name = "m_cmbPeriods";
			this.m_cmbPeriods.Size = new System.Drawing.Size(80, 22);
			this.m_cmbPeriods.SelectedIndexChanged += new System.EventHandler(this.m_cmbPeriods_SelectedIndexChanged);
			// 
			// m_webBrowser
			// 
			this.m_webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_webBrowser.Location = new System.Drawing.Point(0, 75);
			this.m_webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.m_webBrowser.Name = "m_webBrowser";
			this.m_webBrowser.Size = new System.Drawing.Size(1093, 287);
			this.m_webBrowser.TabIndex = 11;
			// 
			// m_toolStrip2
			// 
			this.m_toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_chkZero,
            this.m_chkNBed,
            this.m_chkNoZero,
            this.m_lblType,
            this.m_cmbType});
			this.m_toolStrip2.Location = new System.Drawing.Point(0, 50);
			this.m_toolStrip2.Name = "m_toolStrip2";
			this.m_toolStrip2.Size = new System.Drawing.Size(1093, 25);
			this.m_toolStrip2.TabIndex = 12;
			this.m_toolStrip2.Text = "toolStrip2";
			// 
			// m_chkZero
			// 
			this.m_chkZero.BackColor = System.Drawing.Color.Transparent;
			this.m_chkZero.Checked = true;
			this.m_chkZero.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_chkZero.Font = new System.Drawing.Font("Tahoma", 9F);
			this.m_chkZero.Name = "m_chkZero";
			this.m_chkZero.Size = new System.Drawing.Size(127, 22);
			this.m_chkZero.Text = "نمایش مانده صفر";
			// 
			// m_chkNBed
			// 
			this.m_chkNBed.BackColor = System.Drawing.Color.Transparent;
			this.m_chkNBed.Checked = false;
			this.m_chkNBed.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.m_chkNBed.Font = new System.Drawing.Font("Tahoma", 9F);
			this.m_chkNBed.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
			this.m_chkNBed.Name = "m_chkNBed";
			this.m_chkNBed.Size = new System.Drawing.Size(161, 22);
			this.m_chkNBed.Text = "چاپ ستون های بد و بس";
			// 
			// m_chkNoZero
			// 
			this.m_chkNoZero.BackColor = System.Drawing.Color.Transparent;
			this.m_chkNoZero.Checked = true;
			this.m_chkNoZero.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_chkNoZero.Font = new System.Drawing.Font("Tahoma", 9F);
			this.m_chkNoZero.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
			this.m_chkNoZero.Name = "m_chkNoZero";
			this.m_chkNoZero.Size = new System.Drawing.Size(106, 22);
			this.m_chkNoZero.Text = "لحاظ متن ستون";
			// 
			// m_lblType
			// 
			this.m_lblType.Name = "m_lblType";
			this.m_lblType.Size = new System.Drawing.Size(87, 22);
			this.m_lblType.Text = "سند های مجازی";
			// 
			// m_cmbType
			// 
			this.m_cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_cmbType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cmbType.Items.AddRange(new object[] {
            "خرید کالا و دریافت خدمات",
            "فروش کالا و ارائه خدمات",
            "برگشت از فروش"});
			this.m_cmbType.Name = "m_cmbType";
			this.m_cmbType.Size = new System.Drawing.Size(125, 25);
			// 
			// DaftarMoeenReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1093, 362);
			this.Controls.Add(this.m_webBrowser);
			this.Controls.Add(this.m_toolStrip2);
			this.Controls.Add(this.m_toolStrip1);
			this.Controls.Add(this.m_toolStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "DaftarReportForm";
			this.Text = "دفتر کل";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DaftarReportForm_KeyDown);
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			this.m_toolStrip1.ResumeLayout(false);
			this.m_toolStrip1.PerformLayout();
			this.m_toolStrip2.ResumeLayout(false);
			this.m_toolStrip2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
