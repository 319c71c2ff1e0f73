namespace EasyAccPlusServer.Report
{
	using System;
	using System.Collections.Generic;
	using System.Data.OleDb;
	using System.Drawing;
	using System.Windows.Forms;
	using Database.Maintenance;
	using ValdaLor.Classes;
	using ValdaLor.Code;
	using ValdaLor.Controls;
	using ValdaLor.Forms;
	using EasyAccPlusServer.Properties;

	// The parts no file holds: fields, the constructor MainForm calls, the designer part, the load that fills the
	// filters, the report button (list or totals, as the view box says), the print buttons and the two sort orders.
	public partial class WarehouseReportForm : LocalForm
	{
		private System.ComponentModel.IContainer components = null;
		private DocTypes documentType;
		private List<string> CheckedColumnNames = new List<string>();
		private List<string[]> ResultRows = new List<string[]>();
		private ToolStrip mainToolStrip;
		private ToolStripButton printButton;
		private ToolStripButton previewButton;
		private ToolStripButton pageSetupButton;
		private ToolStripSeparator mainSeparator;
		private ToolStripComboBox ModeComboBox;
		private ToolStripComboBox viewModeCombo;
		private ToolStripButton reportButton;
		private ToolStripButton excelButton;
		private ToolStripButton pdfButton;
		private ToolStripButton toggleButton;
		private ToolStrip filterToolStrip;
		private ToolStripLabel personLabel;
		private ToolStripComboBox WarehouseFilterBox;
		private ToolStripLabel storeLabel;
		private ToolStripComboBox ItemFilterBox;
		private ToolStripLabel groupLabel;
		private ToolStripComboBox SupplierFilterBox;
		private ToolStripLabel fromDateLabel;
		private ValdaLor.ToolStripEasyDateTime StartDatePicker;
		private ToolStripLabel toDateLabel;
		private ValdaLor.ToolStripEasyDateTime EndDatePicker;
		private ToolStripComboBox periodCombo;
		private ToolStrip productToolStrip;
		private ToolStripLabel categoryLabel;
		private ToolStripComboBox SupplierTypeBox;
		private ToolStripComboBox SupplierSubTypeBox;
		private ToolStripLabel productLabel;
		private ToolStripComboBox ReportOutType;
		private ToolStripComboBox FirstCodeFilterBox;
		private ToolStripComboBox SecondCodeFilterBox;
		private ToolStripTextBox FreeTextBox;
		private ToolStripCheckBox hideZeroCheck;
		private SplitContainer mainSplitter;
		private GroupBox fieldGroup;
		private CheckedListBox lstPivot;
		private GroupBox listGroup;
		private CheckedListBox columnList;
		private WebBrowser ReportBrowser;
		private SaveFileDialog exportDialog;

		public WarehouseReportForm(DocTypes fm)
		{
			InitializeComponent();
			ControlTools.SetFormFont(this);
			documentType = fm;
			this.Text = GetDocumentTitle();
			if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Inventory)
			{
				lstPivot.Items.RemoveAt(12);
			}
		}

		private void LoadReportData(object sender, EventArgs e)
		{
			ModeComboBox.SelectedIndex = Utils.DisplayData.PaperSize == PaperSizeType.A5 ? 1 : 0;
			StartDatePicker.Value = DateTime.Today.AddMonths(-1);
			EndDatePicker.Value = DateTime.Today;
			if (Utils.DisplayData.DateLanguage == 1)
			{
				StartDatePicker.UsePersianFormat = false;
				EndDatePicker.UsePersianFormat = false;
			}
			for (int i = 0; i < lstPivot.Items.Count; i++)
				lstPivot.SetItemChecked(i, true);
			for (int i = 0; i < columnList.Items.Count; i++)
				columnList.SetItemChecked(i, true);
			WarehouseFilterBox.Items.Add("");
			ItemFilterBox.Items.Add("");
			SupplierFilterBox.Items.Add("");
			SupplierTypeBox.Items.Add("");
			FirstCodeFilterBox.Items.Add("");
			SecondCodeFilterBox.Items.Add("");
			Utils.OpenConnection();
			OleDbDataReader dr = new OleDbCommand("SELECT ID, Name FROM Persons ORDER BY Name", DatabaseHelper.MainConnection).ExecuteReader();
			while (dr.Read())
			{
				CodeItem item = new CodeItem();
				item.Code = (int)dr["ID"];
				item.Text = dr["Name"].ToString();
				WarehouseFilterBox.Items.Add(item);
			}
			dr.Close();
			dr = new OleDbCommand("SELECT ID, Name FROM Stores ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
			while (dr.Read())
			{
				CodeItem item = new CodeItem();
				item.Code = (int)dr["ID"];
				item.Text = dr["Name"].ToString();
				ItemFilterBox.Items.Add(item);
			}
			dr.Close();
			dr = new OleDbCommand("SELECT ID, NAME FROM PERSONGROUPS", DatabaseHelper.MainConnection).ExecuteReader();
			while (dr.Read())
			{
				LookupItem item = new LookupItem();
				item.Number = (int)dr["ID"];
				item.Label = dr["NAME"].ToString();
				SupplierFilterBox.Items.Add(item);
			}
			dr.Close();
			dr = new OleDbCommand("SELECT CatCode, CatName FROM ProCategory WHERE CatType='B' ORDER BY CatName", DatabaseHelper.MainConnection).ExecuteReader();
			while (dr.Read())
			{
				LookupItem item = new LookupItem();
				item.Number = (int)dr["CatCode"];
				item.Label = dr["CatName"].ToString();
				SupplierTypeBox.Items.Add(item);
			}
			dr.Close();
			dr = new OleDbCommand("SELECT ProductId, ProductName FROM Products ORDER BY ProductName", DatabaseHelper.MainConnection).ExecuteReader();
			while (dr.Read())
			{
				LookupItem item = new LookupItem();
				item.Number = (int)dr["ProductId"];
				item.Label = dr["ProductName"].ToString();
				FirstCodeFilterBox.Items.Add(item);
				item = new LookupItem();
				item.Number = (int)dr["ProductId"];
				item.Label = dr["ProductId"].ToString();
				SecondCodeFilterBox.Items.Add(item);
			}
			dr.Close();
			DatabaseHelper.MainConnection.Close();
			WarehouseFilterBox.SelectedIndex = ItemFilterBox.SelectedIndex = SupplierFilterBox.SelectedIndex = 0;
			SupplierTypeBox.SelectedIndex = FirstCodeFilterBox.SelectedIndex = SecondCodeFilterBox.SelectedIndex = 0;
			periodCombo.SelectedIndex = 0;
			ReportOutType.SelectedIndex = 0;
			viewModeCombo.SelectedIndex = 0;
		}

		private void ReportClick(object sender, EventArgs e)
		{
			if (viewModeCombo.SelectedIndex == 0)
				RunReport();
			else
				RunReport2();
		}

		private void PrintClick(object sender, EventArgs e)
		{
			ReportBrowser.ShowPrintDialog();
		}

		private void PreviewClick(object sender, EventArgs e)
		{
			ReportBrowser.ShowPrintPreviewDialog();
		}

		private void PageSetupClick(object sender, EventArgs e)
		{
			ReportBrowser.ShowPageSetupDialog();
		}

		private string GetOrderString()
		{
			return " ORDER BY Date,DocumentNumber,DocNo";
		}

		private string GetDocumentOrder()
		{
			return " ORDER BY ProductName, PersonName";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.printButton = new System.Windows.Forms.ToolStripButton();
			this.previewButton = new System.Windows.Forms.ToolStripButton();
			this.pageSetupButton = new System.Windows.Forms.ToolStripButton();
			this.mainSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.ModeComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.viewModeCombo = new System.Windows.Forms.ToolStripComboBox();
			this.reportButton = new System.Windows.Forms.ToolStripButton();
			this.excelButton = new System.Windows.Forms.ToolStripButton();
			this.pdfButton = new System.Windows.Forms.ToolStripButton();
			this.toggleButton = new System.Windows.Forms.ToolStripButton();
			this.filterToolStrip = new System.Windows.Forms.ToolStrip();
			this.personLabel = new System.Windows.Forms.ToolStripLabel();
			this.WarehouseFilterBox = new System.Windows.Forms.ToolStripComboBox();
			this.storeLabel = new System.Windows.Forms.ToolStripLabel();
			this.ItemFilterBox = new System.Windows.Forms.ToolStripComboBox();
			this.groupLabel = new System.Windows.Forms.ToolStripLabel();
			this.SupplierFilterBox = new System.Windows.Forms.ToolStripComboBox();
			this.fromDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.StartDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.toDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.EndDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.periodCombo = new System.Windows.Forms.ToolStripComboBox();
			this.productToolStrip = new System.Windows.Forms.ToolStrip();
			this.categoryLabel = new System.Windows.Forms.ToolStripLabel();
			this.SupplierTypeBox = new System.Windows.Forms.ToolStripComboBox();
			this.SupplierSubTypeBox = new System.Windows.Forms.ToolStripComboBox();
			this.productLabel = new System.Windows.Forms.ToolStripLabel();
			this.ReportOutType = new System.Windows.Forms.ToolStripComboBox();
			this.FirstCodeFilterBox = new System.Windows.Forms.ToolStripComboBox();
			this.SecondCodeFilterBox = new System.Windows.Forms.ToolStripComboBox();
			this.FreeTextBox = new System.Windows.Forms.ToolStripTextBox();
			this.hideZeroCheck = new ValdaLor.Controls.ToolStripCheckBox();
			this.mainSplitter = new System.Windows.Forms.SplitContainer();
			this.fieldGroup = new System.Windows.Forms.GroupBox();
			this.lstPivot = new System.Windows.Forms.CheckedListBox();
			this.listGroup = new System.Windows.Forms.GroupBox();
			this.columnList = new System.Windows.Forms.CheckedListBox();
			this.ReportBrowser = new System.Windows.Forms.WebBrowser();
			this.exportDialog = new System.Windows.Forms.SaveFileDialog();
			this.mainToolStrip.SuspendLayout();
			this.filterToolStrip.SuspendLayout();
			this.productToolStrip.SuspendLayout();
			this.mainSplitter.Panel1.SuspendLayout();
			this.mainSplitter.Panel2.SuspendLayout();
			this.mainSplitter.SuspendLayout();
			this.fieldGroup.SuspendLayout();
			this.listGroup.SuspendLayout();
			base.SuspendLayout();
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.printButton,
				this.previewButton,
				this.pageSetupButton,
				this.mainSeparator,
				this.ModeComboBox,
				this.viewModeCombo,
				this.reportButton,
				this.excelButton,
				this.pdfButton,
				this.toggleButton
			});
			this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Size = new System.Drawing.Size(984, 25);
			this.mainToolStrip.TabIndex = 0;
			this.printButton.Image = Resources.Print_16;
			this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printButton.Name = "printButton";
			this.printButton.Text = "چاپ";
			this.printButton.Click += new System.EventHandler(this.PrintClick);
			this.previewButton.Image = Resources.PrintPreview_16;
			this.previewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.previewButton.Name = "previewButton";
			this.previewButton.Text = "پیش نمایش";
			this.previewButton.Click += new System.EventHandler(this.PreviewClick);
			this.pageSetupButton.Image = Resources.PrintSetup_16;
			this.pageSetupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pageSetupButton.Name = "pageSetupButton";
			this.pageSetupButton.Text = "تنظیمات صفحه";
			this.pageSetupButton.Click += new System.EventHandler(this.PageSetupClick);
			this.mainSeparator.Name = "mainSeparator";
			this.ModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ModeComboBox.Items.AddRange(new object[] { "A4", "A5" });
			this.ModeComboBox.Name = "ModeComboBox";
			this.ModeComboBox.Size = new System.Drawing.Size(60, 25);
			this.viewModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.viewModeCombo.Items.AddRange(new object[] { "ریز اسناد", "جمع به تفکیک کالا" });
			this.viewModeCombo.Name = "viewModeCombo";
			this.viewModeCombo.Size = new System.Drawing.Size(120, 25);
			this.viewModeCombo.SelectedIndexChanged += new System.EventHandler(this.ViewModeChanged);
			this.reportButton.Image = Resources.Report_16;
			this.reportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.reportButton.Name = "reportButton";
			this.reportButton.Text = "گزارش";
			this.reportButton.ToolTipText = "تهیه گزارش";
			this.reportButton.Click += new System.EventHandler(this.ReportClick);
			this.excelButton.Image = Resources.Excel_16;
			this.excelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.excelButton.Name = "excelButton";
			this.excelButton.Text = "انتقال به اکسل";
			this.excelButton.Click += new System.EventHandler(this.ExportExcelClick);
			this.pdfButton.Image = Resources.Pdf_16;
			this.pdfButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pdfButton.Name = "pdfButton";
			this.pdfButton.Text = "انتقال به PDF";
			this.pdfButton.Click += new System.EventHandler(this.ExportPdfClick);
			this.toggleButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toggleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toggleButton.Image = Resources.Right_1_16;
			this.toggleButton.Name = "toggleButton";
			this.toggleButton.Click += new System.EventHandler(this.TogglePanelClick);
			this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.personLabel,
				this.WarehouseFilterBox,
				this.storeLabel,
				this.ItemFilterBox,
				this.groupLabel,
				this.SupplierFilterBox,
				this.fromDateLabel,
				this.StartDatePicker,
				this.toDateLabel,
				this.EndDatePicker,
				this.periodCombo
			});
			this.filterToolStrip.Location = new System.Drawing.Point(0, 25);
			this.filterToolStrip.Name = "filterToolStrip";
			this.filterToolStrip.Size = new System.Drawing.Size(984, 25);
			this.filterToolStrip.TabIndex = 1;
			this.personLabel.Name = "personLabel";
			this.personLabel.Text = "طرف حساب";
			this.WarehouseFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.WarehouseFilterBox.Name = "WarehouseFilterBox";
			this.WarehouseFilterBox.Size = new System.Drawing.Size(150, 25);
			this.storeLabel.Name = "storeLabel";
			this.storeLabel.Text = "انبار";
			this.ItemFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ItemFilterBox.Name = "ItemFilterBox";
			this.ItemFilterBox.Size = new System.Drawing.Size(110, 25);
			this.groupLabel.Name = "groupLabel";
			this.groupLabel.Text = "گروه اشخاص";
			this.SupplierFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SupplierFilterBox.Name = "SupplierFilterBox";
			this.SupplierFilterBox.Size = new System.Drawing.Size(110, 25);
			this.fromDateLabel.Name = "fromDateLabel";
			this.fromDateLabel.Text = "از تاریخ";
			this.StartDatePicker.Name = "StartDatePicker";
			this.StartDatePicker.Size = new System.Drawing.Size(100, 22);
			this.StartDatePicker.UsePersianFormat = true;
			this.toDateLabel.Name = "toDateLabel";
			this.toDateLabel.Text = "تا تاریخ";
			this.EndDatePicker.Name = "EndDatePicker";
			this.EndDatePicker.Size = new System.Drawing.Size(100, 22);
			this.EndDatePicker.UsePersianFormat = true;
			this.periodCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.periodCombo.Items.AddRange(new object[] { "دستی", "امروز", "این هفته", "هفته اخیر", "این ماه", "ماه اخیر", "سه ماه اخیر", "سال جاری" });
			this.periodCombo.Name = "periodCombo";
			this.periodCombo.Size = new System.Drawing.Size(90, 25);
			this.periodCombo.SelectedIndexChanged += new System.EventHandler(this.PeriodChanged);
			this.productToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.categoryLabel,
				this.SupplierTypeBox,
				this.SupplierSubTypeBox,
				this.productLabel,
				this.ReportOutType,
				this.FirstCodeFilterBox,
				this.SecondCodeFilterBox,
				this.FreeTextBox,
				this.hideZeroCheck
			});
			this.productToolStrip.Location = new System.Drawing.Point(0, 50);
			this.productToolStrip.Name = "productToolStrip";
			this.productToolStrip.Size = new System.Drawing.Size(984, 25);
			this.productToolStrip.TabIndex = 2;
			this.categoryLabel.Name = "categoryLabel";
			this.categoryLabel.Text = "گروه کالا";
			this.SupplierTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SupplierTypeBox.Name = "SupplierTypeBox";
			this.SupplierTypeBox.Size = new System.Drawing.Size(110, 25);
			this.SupplierTypeBox.SelectedIndexChanged += new System.EventHandler(this.CategoryChanged);
			this.SupplierSubTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SupplierSubTypeBox.Name = "SupplierSubTypeBox";
			this.SupplierSubTypeBox.Size = new System.Drawing.Size(110, 25);
			this.productLabel.Name = "productLabel";
			this.productLabel.Text = "کالا";
			this.ReportOutType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ReportOutType.Items.AddRange(new object[] { "نام کالا", "کد کالا", "عبارت" });
			this.ReportOutType.Name = "ReportOutType";
			this.ReportOutType.Size = new System.Drawing.Size(75, 25);
			this.ReportOutType.SelectedIndexChanged += new System.EventHandler(this.FilterModeChanged);
			this.FirstCodeFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FirstCodeFilterBox.Name = "FirstCodeFilterBox";
			this.FirstCodeFilterBox.Size = new System.Drawing.Size(150, 25);
			this.SecondCodeFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SecondCodeFilterBox.Name = "SecondCodeFilterBox";
			this.SecondCodeFilterBox.Size = new System.Drawing.Size(100, 25);
			this.SecondCodeFilterBox.Visible = false;
			this.FreeTextBox.Name = "FreeTextBox";
			this.FreeTextBox.Size = new System.Drawing.Size(120, 25);
			this.FreeTextBox.Visible = false;
			this.hideZeroCheck.Name = "hideZeroCheck";
			this.hideZeroCheck.Text = "نمایش ردیف های بدون مقدار";
			this.mainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainSplitter.Location = new System.Drawing.Point(0, 75);
			this.mainSplitter.Name = "mainSplitter";
			this.mainSplitter.Panel1.Controls.Add(this.listGroup);
			this.mainSplitter.Panel1.Controls.Add(this.fieldGroup);
			this.mainSplitter.Panel2.Controls.Add(this.ReportBrowser);
			this.mainSplitter.Size = new System.Drawing.Size(984, 486);
			this.mainSplitter.SplitterDistance = 200;
			this.mainSplitter.TabIndex = 3;
			this.fieldGroup.Controls.Add(this.lstPivot);
			this.fieldGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fieldGroup.Name = "fieldGroup";
			this.fieldGroup.Text = "ستون های ریز اسناد";
			this.lstPivot.CheckOnClick = true;
			this.lstPivot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstPivot.Items.AddRange(new object[]
			{
				"ردیف", "شماره سند", "زمان ثبت", "انبار", "تلفن", "موبایل", "گروه طرف حساب", "کد طرف حساب", "نام طرف حساب", "تاریخ", "ساعت", "شرح",
				"کد فاکتور", "نوع سند", "کد کالا", "گروه کالا", "زیرگروه کالا", "نام کالا", "سریال", "بارکد", "مدل", "شرح ردیف", "واحد", "تعداد"
			});
			this.lstPivot.Name = "lstPivot";
			this.listGroup.Controls.Add(this.columnList);
			this.listGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listGroup.Name = "listGroup";
			this.listGroup.Text = "ستون های جمع کالاها";
			this.listGroup.Visible = false;
			this.columnList.CheckOnClick = true;
			this.columnList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.columnList.Items.AddRange(new object[]
			{
				"ردیف", "انبار", "گروه طرف حساب", "کد طرف حساب", "نام طرف حساب", "نوع سند", "کد کالا", "گروه کالا", "زیرگروه کالا", "نام کالا", "سریال", "بارکد", "مدل", "واحد", "تعداد"
			});
			this.columnList.Name = "columnList";
			this.columnList.Visible = false;
			this.ReportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ReportBrowser.Name = "ReportBrowser";
			this.exportDialog.FileName = "Report";
			this.exportDialog.Filter = "Excel|*.xlsx";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(984, 561);
			base.Controls.Add(this.mainSplitter);
			base.Controls.Add(this.productToolStrip);
			base.Controls.Add(this.filterToolStrip);
			base.Controls.Add(this.mainToolStrip);
			base.Name = "WarehouseReportForm";
			base.Load += new System.EventHandler(this.LoadReportData);
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.filterToolStrip.ResumeLayout(false);
			this.filterToolStrip.PerformLayout();
			this.productToolStrip.ResumeLayout(false);
			this.productToolStrip.PerformLayout();
			this.fieldGroup.ResumeLayout(false);
			this.listGroup.ResumeLayout(false);
			this.mainSplitter.Panel1.ResumeLayout(false);
			this.mainSplitter.Panel2.ResumeLayout(false);
			this.mainSplitter.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
