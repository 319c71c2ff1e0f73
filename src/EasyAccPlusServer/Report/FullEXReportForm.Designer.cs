namespace EasyAccPlusServer.Report
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using ValdaLor.Classes;
	using ValdaLor.Code;
	using ValdaLor.Controls;
	using ValdaLor.Forms;
	using EasyAccPlusServer.Properties;

	// The parts no file holds: fields, the constructor its callers use, the designer part, the load, the report
	// button (GenerateReport or BuildReport, as the view box says), the print buttons and the two query tails.
	// The two report bodies come from other programs (a branch cash list over Cash_View, an attendance list):
	// their filter boxes name tables of those programs, so the load leaves them empty.
	public partial class FullEXReportForm : LocalForm
	{
		private System.ComponentModel.IContainer components = null;
		private List<string> checkedItemNames = new List<string>();
		private List<string[]> reportRows = new List<string[]>();
		private ToolStrip mainToolStrip;
		private ToolStripButton printButton;
		private ToolStripButton previewButton;
		private ToolStripButton pageSetupButton;
		private ToolStripSeparator mainSeparator;
		private ToolStripComboBox modeComboBox;
		private ToolStripComboBox viewSelector;
		private ToolStripButton reportButton;
		private ToolStripButton excelButton;
		private ToolStripButton pdfButton;
		private ToolStripButton togglePanelButton;
		private ToolStrip filterToolStrip;
		private ToolStripComboBox clientComboBox;
		private ToolStripComboBox supplierComboBox;
		private ToolStripComboBox itemComboBox;
		private ToolStripComboBox fromItemComboBox;
		private ToolStripComboBox toItemComboBox;
		private ToolStrip codeToolStrip;
		private ToolStripComboBox codeModeComboBox;
		private ToolStripComboBox firstCodeComboBox;
		private ToolStripComboBox secondCodeComboBox;
		private ToolStripTextBox codeTextBox;
		private ToolStripCheckBox includeBalanceCheckBox;
		private ToolStripLabel fromDateLabel;
		private ValdaLor.ToolStripEasyDateTime startDatePicker;
		private ToolStripLabel toDateLabel;
		private ValdaLor.ToolStripEasyDateTime endDatePicker;
		private ToolStripComboBox datePresetBox;
		private SplitContainer mainSplitter;
		private GroupBox filterPanelA;
		private CheckedListBox columnsList;
		private GroupBox listPanel;
		private CheckedListBox columnList;
		private WebBrowser reportBrowser;
		private SaveFileDialog saveDialog;

		public FullEXReportForm(int id)
		{
			InitializeComponent();
			ControlTools.SetFormFont(this);
			if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Inventory)
			{
				columnsList.Items.RemoveAt(12);
			}
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			modeComboBox.SelectedIndex = Utils.DisplayData.PaperSize == PaperSizeType.A5 ? 1 : 0;
			startDatePicker.Value = DateTime.Today.AddMonths(-1);
			endDatePicker.Value = DateTime.Today;
			if (Utils.DisplayData.DateLanguage == 1)
			{
				startDatePicker.UsePersianFormat = false;
				endDatePicker.UsePersianFormat = false;
			}
			for (int i = 0; i < columnsList.Items.Count; i++)
				columnsList.SetItemChecked(i, true);
			for (int i = 0; i < columnList.Items.Count; i++)
				columnList.SetItemChecked(i, true);
			datePresetBox.SelectedIndex = 0;
			codeModeComboBox.SelectedIndex = 0;
			viewSelector.SelectedIndex = 0;
		}

		private void OnReportClick(object sender, EventArgs e)
		{
			if (viewSelector.SelectedIndex == 0)
				GenerateReport();
			else
				BuildReport();
		}

		private void OnPrintClick(object sender, EventArgs e)
		{
			reportBrowser.ShowPrintDialog();
		}

		private void OnPreviewClick(object sender, EventArgs e)
		{
			reportBrowser.ShowPrintPreviewDialog();
		}

		private void OnPageSetupClick(object sender, EventArgs e)
		{
			reportBrowser.ShowPageSetupDialog();
		}

		private string GetOrderByColumns()
		{
			return "id";
		}

		private string BuildFilterClause()
		{
			return ") rec where $CONST$ order by rec.DAY_DATE, rec.HOUR_TIME";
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
			this.modeComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.viewSelector = new System.Windows.Forms.ToolStripComboBox();
			this.reportButton = new System.Windows.Forms.ToolStripButton();
			this.excelButton = new System.Windows.Forms.ToolStripButton();
			this.pdfButton = new System.Windows.Forms.ToolStripButton();
			this.togglePanelButton = new System.Windows.Forms.ToolStripButton();
			this.filterToolStrip = new System.Windows.Forms.ToolStrip();
			this.clientComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.supplierComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.itemComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.fromItemComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.toItemComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.fromDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.startDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.toDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.endDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.datePresetBox = new System.Windows.Forms.ToolStripComboBox();
			this.codeToolStrip = new System.Windows.Forms.ToolStrip();
			this.codeModeComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.firstCodeComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.secondCodeComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.codeTextBox = new System.Windows.Forms.ToolStripTextBox();
			this.includeBalanceCheckBox = new ValdaLor.Controls.ToolStripCheckBox();
			this.mainSplitter = new System.Windows.Forms.SplitContainer();
			this.filterPanelA = new System.Windows.Forms.GroupBox();
			this.columnsList = new System.Windows.Forms.CheckedListBox();
			this.listPanel = new System.Windows.Forms.GroupBox();
			this.columnList = new System.Windows.Forms.CheckedListBox();
			this.reportBrowser = new System.Windows.Forms.WebBrowser();
			this.saveDialog = new System.Windows.Forms.SaveFileDialog();
			this.mainToolStrip.SuspendLayout();
			this.filterToolStrip.SuspendLayout();
			this.codeToolStrip.SuspendLayout();
			this.mainSplitter.Panel1.SuspendLayout();
			this.mainSplitter.Panel2.SuspendLayout();
			this.mainSplitter.SuspendLayout();
			this.filterPanelA.SuspendLayout();
			this.listPanel.SuspendLayout();
			base.SuspendLayout();
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.printButton,
				this.previewButton,
				this.pageSetupButton,
				this.mainSeparator,
				this.modeComboBox,
				this.viewSelector,
				this.reportButton,
				this.excelButton,
				this.pdfButton,
				this.togglePanelButton
			});
			this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Size = new System.Drawing.Size(984, 25);
			this.mainToolStrip.TabIndex = 0;
			this.printButton.Image = Resources.Print_16;
			this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printButton.Name = "printButton";
			this.printButton.Text = "چاپ";
			this.printButton.Click += new System.EventHandler(this.OnPrintClick);
			this.previewButton.Image = Resources.PrintPreview_16;
			this.previewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.previewButton.Name = "previewButton";
			this.previewButton.Text = "پیش نمایش";
			this.previewButton.Click += new System.EventHandler(this.OnPreviewClick);
			this.pageSetupButton.Image = Resources.PrintSetup_16;
			this.pageSetupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pageSetupButton.Name = "pageSetupButton";
			this.pageSetupButton.Text = "تنظیمات صفحه";
			this.pageSetupButton.Click += new System.EventHandler(this.OnPageSetupClick);
			this.mainSeparator.Name = "mainSeparator";
			this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modeComboBox.Items.AddRange(new object[] { "A4", "A5" });
			this.modeComboBox.Name = "modeComboBox";
			this.modeComboBox.Size = new System.Drawing.Size(60, 25);
			this.viewSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.viewSelector.Items.AddRange(new object[] { "گردش وجوه شعب", "ورود و خروج پرسنل" });
			this.viewSelector.Name = "viewSelector";
			this.viewSelector.Size = new System.Drawing.Size(130, 25);
			this.viewSelector.SelectedIndexChanged += new System.EventHandler(this.OnViewModeChanged);
			this.reportButton.Image = Resources.Report_16;
			this.reportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.reportButton.Name = "reportButton";
			this.reportButton.Text = "گزارش";
			this.reportButton.ToolTipText = "تهیه گزارش";
			this.reportButton.Click += new System.EventHandler(this.OnReportClick);
			this.excelButton.Image = Resources.Excel_16;
			this.excelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.excelButton.Name = "excelButton";
			this.excelButton.Text = "انتقال به اکسل";
			this.excelButton.Click += new System.EventHandler(this.OnExportExcelClick);
			this.pdfButton.Image = Resources.Pdf_16;
			this.pdfButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pdfButton.Name = "pdfButton";
			this.pdfButton.Text = "انتقال به PDF";
			this.pdfButton.Click += new System.EventHandler(this.OnExportPdfClick);
			this.togglePanelButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.togglePanelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.togglePanelButton.Image = Resources.Right_1_16;
			this.togglePanelButton.Name = "togglePanelButton";
			this.togglePanelButton.Click += new System.EventHandler(this.OnTogglePanelClick);
			this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.clientComboBox,
				this.supplierComboBox,
				this.itemComboBox,
				this.fromItemComboBox,
				this.toItemComboBox,
				this.fromDateLabel,
				this.startDatePicker,
				this.toDateLabel,
				this.endDatePicker,
				this.datePresetBox
			});
			this.filterToolStrip.Location = new System.Drawing.Point(0, 25);
			this.filterToolStrip.Name = "filterToolStrip";
			this.filterToolStrip.Size = new System.Drawing.Size(984, 25);
			this.filterToolStrip.TabIndex = 1;
			this.clientComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.clientComboBox.Name = "clientComboBox";
			this.clientComboBox.ToolTipText = "شعبه";
			this.supplierComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.supplierComboBox.Name = "supplierComboBox";
			this.supplierComboBox.ToolTipText = "شعبه مادر";
			this.itemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.itemComboBox.Name = "itemComboBox";
			this.itemComboBox.ToolTipText = "کد شعبه";
			this.fromItemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fromItemComboBox.Name = "fromItemComboBox";
			this.fromItemComboBox.ToolTipText = "گروه";
			this.toItemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toItemComboBox.Name = "toItemComboBox";
			this.toItemComboBox.ToolTipText = "زیرگروه";
			this.fromDateLabel.Name = "fromDateLabel";
			this.fromDateLabel.Text = "از تاریخ";
			this.startDatePicker.Name = "startDatePicker";
			this.startDatePicker.Size = new System.Drawing.Size(100, 22);
			this.startDatePicker.UsePersianFormat = true;
			this.toDateLabel.Name = "toDateLabel";
			this.toDateLabel.Text = "تا تاریخ";
			this.endDatePicker.Name = "endDatePicker";
			this.endDatePicker.Size = new System.Drawing.Size(100, 22);
			this.endDatePicker.UsePersianFormat = true;
			this.datePresetBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.datePresetBox.Items.AddRange(new object[] { "دستی", "امروز", "این هفته", "هفته اخیر", "این ماه", "ماه اخیر", "سه ماه اخیر", "سال جاری" });
			this.datePresetBox.Name = "datePresetBox";
			this.datePresetBox.Size = new System.Drawing.Size(90, 25);
			this.datePresetBox.SelectedIndexChanged += new System.EventHandler(this.OnDatePresetChanged);
			this.codeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.codeModeComboBox,
				this.firstCodeComboBox,
				this.secondCodeComboBox,
				this.codeTextBox,
				this.includeBalanceCheckBox
			});
			this.codeToolStrip.Location = new System.Drawing.Point(0, 50);
			this.codeToolStrip.Name = "codeToolStrip";
			this.codeToolStrip.Size = new System.Drawing.Size(984, 25);
			this.codeToolStrip.TabIndex = 2;
			this.codeModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.codeModeComboBox.Items.AddRange(new object[] { "نوع", "کد", "مبلغ" });
			this.codeModeComboBox.Name = "codeModeComboBox";
			this.codeModeComboBox.Size = new System.Drawing.Size(70, 25);
			this.codeModeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSourceTypeChanged);
			this.firstCodeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.firstCodeComboBox.Name = "firstCodeComboBox";
			this.secondCodeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.secondCodeComboBox.Name = "secondCodeComboBox";
			this.secondCodeComboBox.Visible = false;
			this.codeTextBox.Name = "codeTextBox";
			this.codeTextBox.Visible = false;
			this.includeBalanceCheckBox.Name = "includeBalanceCheckBox";
			this.includeBalanceCheckBox.Text = "با مانده از قبل";
			this.mainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainSplitter.Location = new System.Drawing.Point(0, 75);
			this.mainSplitter.Name = "mainSplitter";
			this.mainSplitter.Panel1.Controls.Add(this.listPanel);
			this.mainSplitter.Panel1.Controls.Add(this.filterPanelA);
			this.mainSplitter.Panel2.Controls.Add(this.reportBrowser);
			this.mainSplitter.Size = new System.Drawing.Size(984, 486);
			this.mainSplitter.SplitterDistance = 200;
			this.mainSplitter.TabIndex = 3;
			this.filterPanelA.Controls.Add(this.columnsList);
			this.filterPanelA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.filterPanelA.Name = "filterPanelA";
			this.filterPanelA.Text = "ستون های گردش وجوه";
			this.columnsList.CheckOnClick = true;
			this.columnsList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.columnsList.Items.AddRange(new object[]
			{
				"ردیف", "کارمند", "تاریخ", "ساعت", "نوع", "شرح", "کد پیگیری", "پیوست", "متن پیوست", "تاریخ اثر", "ساعت تبادل", "میانگین نقدی",
				"نوع تطبیق", "شعبه", "نام شعبه", "مبلغ به حروف", "تاریخ ثبت", "زمان", "شناسه", "رایانه", "سرور", "کارشناس", "ارزش تخمینی",
				"برداشت (ریال)", "واریز (ریال)", "مانده (ریال)"
			});
			this.columnsList.Name = "columnsList";
			this.listPanel.Controls.Add(this.columnList);
			this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listPanel.Name = "listPanel";
			this.listPanel.Text = "ستون های ورود و خروج";
			this.listPanel.Visible = false;
			this.columnList.CheckOnClick = true;
			this.columnList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.columnList.Items.AddRange(new object[]
			{
				"ردیف", "نوبت", "تاریخ", "ساعت", "رویداد", "تایید", "کد رویداد", "نام", "نام خانوادگی", "شماره پرسنلی", "شماره امضا", "برنامه",
				"وضعیت", "شناسه", "تعداد روز", "زمان", "مانده"
			});
			this.columnList.Name = "columnList";
			this.columnList.Visible = false;
			this.reportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportBrowser.Name = "reportBrowser";
			this.saveDialog.FileName = "Report";
			this.saveDialog.Filter = "Excel|*.xlsx";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(984, 561);
			base.Controls.Add(this.mainSplitter);
			base.Controls.Add(this.codeToolStrip);
			base.Controls.Add(this.filterToolStrip);
			base.Controls.Add(this.mainToolStrip);
			base.Name = "FullEXReportForm";
			this.Text = "گزارش کامل کالا";
			base.Load += new System.EventHandler(this.OnFormLoad);
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.filterToolStrip.ResumeLayout(false);
			this.filterToolStrip.PerformLayout();
			this.codeToolStrip.ResumeLayout(false);
			this.codeToolStrip.PerformLayout();
			this.filterPanelA.ResumeLayout(false);
			this.listPanel.ResumeLayout(false);
			this.mainSplitter.Panel1.ResumeLayout(false);
			this.mainSplitter.Panel2.ResumeLayout(false);
			this.mainSplitter.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
