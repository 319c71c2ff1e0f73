/*
 * Builds the window's list view, toolbars and status bar, and wires their events to handlers.
 */
namespace EasyAccPlusServer.Factor
{
	using EasyAccPlusServer;
	using EasyAccPlusServer.Properties;
	using ValdaLor.Forms;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class FactorListForm : LocalForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyAccPlusServer.Factor.FactorListForm));
			this.FactorListView = new System.Windows.Forms.ListView();
			this.colStock = new System.Windows.Forms.ColumnHeader();
			this.colStatus = new System.Windows.Forms.ColumnHeader();
			this.colFactorDate = new System.Windows.Forms.ColumnHeader();
			this.colTaxNumber = new System.Windows.Forms.ColumnHeader();
			this.colBuyerName = new System.Windows.Forms.ColumnHeader();
			this.colCheck = new System.Windows.Forms.ColumnHeader();
			this.colSerial = new System.Windows.Forms.ColumnHeader();
			this.colRemark = new System.Windows.Forms.ColumnHeader();
			this.colBranch = new System.Windows.Forms.ColumnHeader();
			this.colDocNumber = new System.Windows.Forms.ColumnHeader();
			this.colDocDate = new System.Windows.Forms.ColumnHeader();
			this.colCustomer = new System.Windows.Forms.ColumnHeader();
			this.colWarehouse = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.colTotal = new System.Windows.Forms.ColumnHeader();
			this.listImages = new System.Windows.Forms.ImageList(this.components);
			this.statusBar = new System.Windows.Forms.StatusStrip();
			this.statusRecordCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.CountLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.leftStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.TotalLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mainToolbar = new System.Windows.Forms.ToolStrip();
			this.toolbarTitleLabel = new System.Windows.Forms.ToolStripLabel();
			this.SearchBox = new System.Windows.Forms.ToolStripTextBox();
			this.ShowAllButton = new System.Windows.Forms.ToolStripButton();
			this.MoreLabel = new System.Windows.Forms.ToolStripLabel();
			this.SentComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.fromDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.StartDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.toDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.EndDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.periodLabel = new System.Windows.Forms.ToolStripLabel();
			this.periodComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.RefreshButton = new System.Windows.Forms.ToolStripButton();
			this.ToggleToolbarButton = new System.Windows.Forms.ToolStripButton();
			this.AutoSizeColumnsButton = new System.Windows.Forms.ToolStripButton();
			this.ColumnSettingButton = new System.Windows.Forms.ToolStripButton();
			this.StarButton = new System.Windows.Forms.ToolStripButton();
			this.FilterStrip = new System.Windows.Forms.ToolStrip();
			this.NewFactorButton = new System.Windows.Forms.ToolStripButton();
			this.EditButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteButton = new System.Windows.Forms.ToolStripButton();
			this.PrintButton = new System.Windows.Forms.ToolStripButton();
			this.PrintFishButton = new System.Windows.Forms.ToolStripButton();
			this.PrintOfficialButton = new System.Windows.Forms.ToolStripButton();
			this.PrintDocumentButton = new System.Windows.Forms.ToolStripButton();
			this.CopyButton = new System.Windows.Forms.ToolStripButton();
			this.SMSButton = new System.Windows.Forms.ToolStripButton();
			this.WarehouseDocumentButton = new System.Windows.Forms.ToolStripButton();
			this.ConvertFactorButton = new System.Windows.Forms.ToolStripButton();
			this.printSettingsButton = new System.Windows.Forms.ToolStripButton();
			this.PostPrintButton = new System.Windows.Forms.ToolStripButton();
			this.FinancialDocumentsButton = new System.Windows.Forms.ToolStripButton();
			this.ProfitReportButton = new System.Windows.Forms.ToolStripButton();
			this.statusBar.SuspendLayout();
			this.mainToolbar.SuspendLayout();
			this.FilterStrip.SuspendLayout();
			base.SuspendLayout();
			this.FactorListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.colStock,
				this.colStatus,
				this.colFactorDate,
				this.colTaxNumber,
				this.colBuyerName,
				this.colCheck,
				this.colSerial,
				this.colRemark,
				this.colBranch,
				this.colDocNumber,
				this.colDocDate,
				this.colCustomer,
				this.colWarehouse,
				this.colDescription,
				this.colTotal
			});
			this.FactorListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FactorListView.FullRowSelect = true;
			this.FactorListView.GridLines = true;
			this.FactorListView.HideSelection = false;
			this.FactorListView.Location = new System.Drawing.Point(0, 94);
			this.FactorListView.Name = StringTable2.StringTable.Lookup2(297763347 ^ 297741167);
			this.FactorListView.RightToLeftLayout = true;
			this.FactorListView.Size = new System.Drawing.Size(1247, 267);
			this.FactorListView.SmallImageList = this.listImages;
			this.FactorListView.TabIndex = 7;
			this.FactorListView.UseCompatibleStateImageBehavior = false;
			this.FactorListView.View = System.Windows.Forms.View.Details;
			this.FactorListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SortListView);
			this.FactorListView.SelectedIndexChanged += new System.EventHandler(this.UpdateButtonStates);
			this.FactorListView.DoubleClick += new System.EventHandler(this.EditItem);
			this.colStock.Text = "";
			this.colStock.Width = 24;
			this.colStatus.Text = StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97231920);
			this.colFactorDate.Text = StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6061728);
			this.colFactorDate.Width = 90;
			this.colTaxNumber.Text = StringTable2.StringTable.Lookup2(-664621423 ^ -663747295);
			this.colTaxNumber.Width = 100;
			this.colBuyerName.Text = StringTable2.StringTable.Lookup2(-664621423 ^ -664622559);
			this.colBuyerName.Width = 90;
			this.colCheck.Text = StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643758448);
			this.colCheck.Width = 100;
			this.colSerial.Text = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937469847);
			this.colSerial.Width = 100;
			this.colRemark.Text = StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645225775);
			this.colRemark.Width = 100;
			this.colBranch.Text = StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596643645);
			this.colBranch.Width = 100;
			this.colDocNumber.Text = StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672970963);
			this.colDocNumber.Width = 100;
			this.colDocDate.Text = StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573514399);
			this.colDocDate.Width = 100;
			this.colCustomer.Text = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148668009);
			this.colCustomer.Width = 110;
			this.colWarehouse.Text = StringTable2.StringTable.Lookup2(-1199303703 ^ -1199130237);
			this.colWarehouse.Width = 100;
			this.colDescription.Text = StringTable2.StringTable.Lookup2(1655295272 ^ 1655398712);
			this.colDescription.Width = 100;
			this.colTotal.Text = StringTable2.StringTable.Lookup2(889421835 ^ 889940649);
			this.listImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.listImages.ImageSize = new System.Drawing.Size(16, 16);
			this.listImages.TransparentColor = System.Drawing.Color.Transparent;
			this.statusBar.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-1199303703 ^ -1199304575), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.statusRecordCount,
				this.CountLabel,
				this.leftStatusLabel,
				this.TotalLabel
			});
			this.statusBar.Location = new System.Drawing.Point(0, 361);
			this.statusBar.Name = StringTable2.StringTable.Lookup2(297763347 ^ 297787861);
			this.statusBar.Size = new System.Drawing.Size(1247, 22);
			this.statusBar.TabIndex = 5;
			this.statusBar.Text = StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326837386);
			this.statusRecordCount.Name = StringTable2.StringTable.Lookup2(-1612147698 ^ -1612181768);
			this.statusRecordCount.Size = new System.Drawing.Size(77, 17);
			this.statusRecordCount.Text = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491270658);
			this.CountLabel.Name = StringTable2.StringTable.Lookup2(-664621423 ^ -664652317);
			this.CountLabel.Size = new System.Drawing.Size(0, 17);
			this.leftStatusLabel.Name = StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596483197);
			this.leftStatusLabel.Size = new System.Drawing.Size(12, 17);
			this.leftStatusLabel.Text = StringTable2.StringTable.Lookup2(-118033059 ^ -117986273);
			this.TotalLabel.Name = StringTable2.StringTable.Lookup2(-1432625342 ^ -1433777502);
			this.TotalLabel.Size = new System.Drawing.Size(52, 17);
			this.TotalLabel.Text = StringTable2.StringTable.Lookup2(730095703 ^ 731248039);
			this.mainToolbar.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(730095703 ^ 730096447), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.mainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolbarTitleLabel,
				this.SearchBox,
				this.ShowAllButton,
				this.MoreLabel,
				this.SentComboBox,
				this.fromDateLabel,
				this.StartDatePicker,
				this.toDateLabel,
				this.EndDatePicker,
				this.periodLabel,
				this.periodComboBox,
				this.RefreshButton,
				this.ToggleToolbarButton,
				this.AutoSizeColumnsButton,
				this.ColumnSettingButton,
				this.StarButton
			});
			this.mainToolbar.Location = new System.Drawing.Point(0, 69);
			this.mainToolbar.Name = StringTable2.StringTable.Lookup2(-794325316 ^ -793791428);
			this.mainToolbar.Size = new System.Drawing.Size(1247, 25);
			this.mainToolbar.TabIndex = 8;
			this.mainToolbar.Text = StringTable2.StringTable.Lookup2(742088190 ^ 741566334);
			this.toolbarTitleLabel.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994077001), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.toolbarTitleLabel.Name = StringTable2.StringTable.Lookup2(1038698295 ^ 1038187951);
			this.toolbarTitleLabel.Size = new System.Drawing.Size(49, 22);
			this.toolbarTitleLabel.Text = StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567410565);
			this.SearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SearchBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844888352), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.SearchBox.Name = StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309633886);
			this.SearchBox.Size = new System.Drawing.Size(100, 25);
			this.SearchBox.TextChanged += new System.EventHandler(this.ReloadItems);
			this.ShowAllButton.Image = EasyAccPlusServer.Properties.Resources.Search_16;
			this.ShowAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ShowAllButton.Name = StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588466752);
			this.ShowAllButton.Size = new System.Drawing.Size(65, 22);
			this.ShowAllButton.Text = StringTable2.StringTable.Lookup2(-1170450040 ^ -1170989478);
			this.ShowAllButton.Visible = false;
			this.ShowAllButton.Click += new System.EventHandler(this.ReloadOnSearch);
			this.MoreLabel.Name = StringTable2.StringTable.Lookup2(1926490467 ^ 1926999701);
			this.MoreLabel.Size = new System.Drawing.Size(20, 22);
			this.MoreLabel.Text = StringTable2.StringTable.Lookup2(691132387 ^ 691642351);
			this.MoreLabel.Visible = false;
			this.SentComboBox.AutoSize = false;
			this.SentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SentComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.SentComboBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291788747), 9f);
			this.SentComboBox.Items.AddRange(new object[]
			{
				StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909924249),
				StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -185660251),
				StringTable2.StringTable.Lookup2(357530169 ^ 357011685)
			});
			this.SentComboBox.Name = StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664092096);
			this.SentComboBox.Size = new System.Drawing.Size(80, 22);
			this.fromDateLabel.Name = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488618248);
			this.fromDateLabel.Size = new System.Drawing.Size(44, 22);
			this.fromDateLabel.Text = StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491100178);
			this.StartDatePicker.BackColor = System.Drawing.SystemColors.Window;
			this.StartDatePicker.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartDatePicker.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.StartDatePicker.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(~1937898827 ^ -1937899044), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.StartDatePicker.ForeColor = System.Drawing.SystemColors.WindowText;
			this.StartDatePicker.Name = StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291283137);
			this.StartDatePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StartDatePicker.Size = new System.Drawing.Size(100, 22);
			this.StartDatePicker.UsePersianFormat = true;
			this.toDateLabel.Name = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -586009489);
			this.toDateLabel.Size = new System.Drawing.Size(44, 22);
			this.toDateLabel.Text = StringTable2.StringTable.Lookup2(-575178223 ^ -574672243);
			this.EndDatePicker.BackColor = System.Drawing.SystemColors.Window;
			this.EndDatePicker.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.EndDatePicker.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.EndDatePicker.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-1489958871 ^ -1489958079), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.EndDatePicker.ForeColor = System.Drawing.SystemColors.WindowText;
			this.EndDatePicker.Name = StringTable2.StringTable.Lookup2(-1366920404 ^ -1366410262);
			this.EndDatePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.EndDatePicker.Size = new System.Drawing.Size(100, 22);
			this.EndDatePicker.UsePersianFormat = true;
			this.periodLabel.Name = StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -58933601);
			this.periodLabel.Size = new System.Drawing.Size(61, 22);
			this.periodLabel.Text = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488618478);
			this.periodComboBox.AutoSize = false;
			this.periodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.periodComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.periodComboBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-1116577348 ^ -1116577068), 9f);
			this.periodComboBox.Items.AddRange(new object[]
			{
				StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1566955557),
				StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -96551242),
				StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353404366),
				StringTable2.StringTable.Lookup2(-1116577348 ^ -1116067628),
				StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309613724),
				StringTable2.StringTable.Lookup2(1442047641 ^ 1442557655),
				StringTable2.StringTable.Lookup2(1442047641 ^ 1442557483),
				StringTable2.StringTable.Lookup2(1334450061 ^ 1333943837)
			});
			this.periodComboBox.Name = StringTable2.StringTable.Lookup2(1073497069 ^ 1072958021);
			this.periodComboBox.Size = new System.Drawing.Size(80, 22);
			this.periodComboBox.SelectedIndexChanged += new System.EventHandler(this.ApplyPeriodDates);
			this.RefreshButton.Image = EasyAccPlusServer.Properties.Resources.Refresh_16;
			this.RefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.RefreshButton.Name = StringTable2.StringTable.Lookup2(889421835 ^ 889946819);
			this.RefreshButton.Size = new System.Drawing.Size(91, 22);
			this.RefreshButton.Text = StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2125702752);
			this.RefreshButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -185618513);
			this.RefreshButton.Click += new System.EventHandler(this.ClearSearchAndReload);
			this.ToggleToolbarButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ToggleToolbarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToggleToolbarButton.Image = EasyAccPlusServer.Properties.Resources.up_1_16;
			this.ToggleToolbarButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ToggleToolbarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToggleToolbarButton.Name = StringTable2.StringTable.Lookup2(548073628 ^ 547544996);
			this.ToggleToolbarButton.Size = new System.Drawing.Size(23, 22);
			this.ToggleToolbarButton.Click += new System.EventHandler(this.ToggleFilterStrip);
			this.AutoSizeColumnsButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.AutoSizeColumnsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.AutoSizeColumnsButton.Image = EasyAccPlusServer.Properties.Resources.Resize_16;
			this.AutoSizeColumnsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.AutoSizeColumnsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.AutoSizeColumnsButton.Name = StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -32213033);
			this.AutoSizeColumnsButton.Size = new System.Drawing.Size(23, 22);
			this.AutoSizeColumnsButton.Text = StringTable2.StringTable.Lookup2(1642814435 ^ 1642291453);
			this.AutoSizeColumnsButton.Click += new System.EventHandler(this.AutoSizeColumns);
			this.ColumnSettingButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ColumnSettingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ColumnSettingButton.Image = EasyAccPlusServer.Properties.Resources.Settings_16;
			this.ColumnSettingButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ColumnSettingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ColumnSettingButton.Name = StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291264007);
			this.ColumnSettingButton.Size = new System.Drawing.Size(23, 22);
			this.ColumnSettingButton.Text = StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 561465534);
			this.ColumnSettingButton.Click += new System.EventHandler(this.ConfigureColumns);
			this.StarButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.StarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.StarButton.Enabled = false;
			this.StarButton.Image = EasyAccPlusServer.Properties.Resources.Star_16;
			this.StarButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.StarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.StarButton.Name = StringTable2.StringTable.Lookup2(244919069 ^ 244432923);
			this.StarButton.Size = new System.Drawing.Size(23, 22);
			this.StarButton.Text = StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435191952);
			this.StarButton.Click += new System.EventHandler(this.ToggleStar);
			this.FilterStrip.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-664621423 ^ -664621575), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FilterStrip.ImageScalingSize = new System.Drawing.Size(48, 48);
			this.FilterStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.NewFactorButton,
				this.EditButton,
				this.DeleteButton,
				this.PrintButton,
				this.PrintFishButton,
				this.PrintOfficialButton,
				this.PrintDocumentButton,
				this.CopyButton,
				this.SMSButton,
				this.WarehouseDocumentButton,
				this.ConvertFactorButton,
				this.printSettingsButton,
				this.PostPrintButton,
				this.FinancialDocumentsButton,
				this.ProfitReportButton
			});
			this.FilterStrip.Location = new System.Drawing.Point(0, 0);
			this.FilterStrip.Name = StringTable2.StringTable.Lookup2(-1170450040 ^ -1170411444);
			this.FilterStrip.Size = new System.Drawing.Size(1247, 69);
			this.FilterStrip.TabIndex = 6;
			this.FilterStrip.Text = StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149855207);
			this.NewFactorButton.Image = EasyAccPlusServer.Properties.Resources.FolderAdd_48;
			this.NewFactorButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.NewFactorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.NewFactorButton.Name = StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372024860);
			this.NewFactorButton.Size = new System.Drawing.Size(52, 66);
			this.NewFactorButton.Text = StringTable2.StringTable.Lookup2(380356943 ^ 380385497);
			this.NewFactorButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.NewFactorButton.ToolTipText = StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588461082);
			this.NewFactorButton.Click += new System.EventHandler(this.AddItem);
			this.EditButton.Enabled = false;
			this.EditButton.Image = EasyAccPlusServer.Properties.Resources.FolderEdit_48;
			this.EditButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.EditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.EditButton.Name = StringTable2.StringTable.Lookup2(1883453594 ^ 1883963714);
			this.EditButton.Size = new System.Drawing.Size(52, 66);
			this.EditButton.Text = StringTable2.StringTable.Lookup2(712108258 ^ 712382784);
			this.EditButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.EditButton.ToolTipText = StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1506315458);
			this.EditButton.Click += new System.EventHandler(this.EditItem);
			this.DeleteButton.Enabled = false;
			this.DeleteButton.Image = EasyAccPlusServer.Properties.Resources.FolderDelete_48;
			this.DeleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.DeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DeleteButton.Name = StringTable2.StringTable.Lookup2(2083407048 ^ 2082897644);
			this.DeleteButton.Size = new System.Drawing.Size(52, 66);
			this.DeleteButton.Text = StringTable2.StringTable.Lookup2(-118033059 ^ -118422289);
			this.DeleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.DeleteButton.ToolTipText = StringTable2.StringTable.Lookup2(1073497069 ^ 1072986559);
			this.DeleteButton.Click += new System.EventHandler(this.DeleteItems);
			this.PrintButton.Enabled = false;
			this.PrintButton.Image = EasyAccPlusServer.Properties.Resources.FolderPrint_48;
			this.PrintButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.PrintButton.Name = StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878950169);
			this.PrintButton.Size = new System.Drawing.Size(52, 66);
			this.PrintButton.Text = StringTable2.StringTable.Lookup2(-1199303703 ^ -1198720875);
			this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.PrintButton.ToolTipText = StringTable2.StringTable.Lookup2(-794325316 ^ -793811654);
			this.PrintButton.Click += new System.EventHandler(this.PrintFactor);
			this.PrintFishButton.Enabled = false;
			this.PrintFishButton.Image = EasyAccPlusServer.Properties.Resources.FolderFishPrint_48;
			this.PrintFishButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PrintFishButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.PrintFishButton.Name = StringTable2.StringTable.Lookup2(~-2065560286 ^ 2064980351);
			this.PrintFishButton.Size = new System.Drawing.Size(72, 66);
			this.PrintFishButton.Text = StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107920591);
			this.PrintFishButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.PrintFishButton.ToolTipText = StringTable2.StringTable.Lookup2(-1078188147 ^ -1078670237);
			this.PrintFishButton.Click += new System.EventHandler(this.PrintFish);
			this.PrintOfficialButton.Enabled = false;
			this.PrintOfficialButton.Image = EasyAccPlusServer.Properties.Resources.FolderPrintOrange_48;
			this.PrintOfficialButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PrintOfficialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.PrintOfficialButton.Name = StringTable2.StringTable.Lookup2(-1255741211 ^ -1254881765);
			this.PrintOfficialButton.Size = new System.Drawing.Size(78, 66);
			this.PrintOfficialButton.Text = StringTable2.StringTable.Lookup2(730095703 ^ 730094733);
			this.PrintOfficialButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.PrintOfficialButton.ToolTipText = StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1851269525);
			this.PrintOfficialButton.Click += new System.EventHandler(this.PrintOfficialFactor);
			this.PrintDocumentButton.Enabled = false;
			this.PrintDocumentButton.Image = EasyAccPlusServer.Properties.Resources.FolderPrintGreen_48;
			this.PrintDocumentButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PrintDocumentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.PrintDocumentButton.Name = StringTable2.StringTable.Lookup2(-1517188674 ^ -1518098020);
			this.PrintDocumentButton.Size = new System.Drawing.Size(60, 66);
			this.PrintDocumentButton.Text = StringTable2.StringTable.Lookup2(1073497069 ^ 1072587705);
			this.PrintDocumentButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.PrintDocumentButton.ToolTipText = StringTable2.StringTable.Lookup2(1728190951 ^ 1729164943);
			this.PrintDocumentButton.Click += new System.EventHandler(this.PrintDocClick);
			this.CopyButton.Enabled = false;
			this.CopyButton.Image = EasyAccPlusServer.Properties.Resources.FolderCopy_48;
			this.CopyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.CopyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CopyButton.Name = StringTable2.StringTable.Lookup2(387309567 << 6 ^ -981527592);
			this.CopyButton.Size = new System.Drawing.Size(62, 66);
			this.CopyButton.Text = StringTable2.StringTable.Lookup2(1146942448 ^ 1146363826);
			this.CopyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.CopyButton.ToolTipText = StringTable2.StringTable.Lookup2(1926490467 ^ 1926956341);
			this.CopyButton.Click += new System.EventHandler(this.CopyFactor);
			this.SMSButton.Enabled = false;
			this.SMSButton.Image = EasyAccPlusServer.Properties.Resources.FolderSMS_48;
			this.SMSButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.SMSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SMSButton.Name = StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5479360);
			this.SMSButton.Size = new System.Drawing.Size(75, 66);
			this.SMSButton.Text = StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354315736);
			this.SMSButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.SMSButton.ToolTipText = StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 910031855);
			this.SMSButton.Click += new System.EventHandler(this.SendSmsClick);
			this.WarehouseDocumentButton.Enabled = false;
			this.WarehouseDocumentButton.Image = EasyAccPlusServer.Properties.Resources.FolderUp_48;
			this.WarehouseDocumentButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.WarehouseDocumentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.WarehouseDocumentButton.Name = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -586640487);
			this.WarehouseDocumentButton.Size = new System.Drawing.Size(103, 66);
			this.WarehouseDocumentButton.Text = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488578488);
			this.WarehouseDocumentButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.WarehouseDocumentButton.ToolTipText = StringTable2.StringTable.Lookup2(-247109128 ^ -246577878);
			this.WarehouseDocumentButton.Click += new System.EventHandler(this.IssueWarehouseDocument);
			this.ConvertFactorButton.Enabled = false;
			this.ConvertFactorButton.Image = EasyAccPlusServer.Properties.Resources.FolderUp_48;
			this.ConvertFactorButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ConvertFactorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ConvertFactorButton.Name = StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1730452681);
			this.ConvertFactorButton.Size = new System.Drawing.Size(83, 66);
			this.ConvertFactorButton.Text = StringTable2.StringTable.Lookup2(712108258 ^ 711132954);
			this.ConvertFactorButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ConvertFactorButton.ToolTipText = StringTable2.StringTable.Lookup2(1243677558 ^ 1244918636);
			this.ConvertFactorButton.Click += new System.EventHandler(this.ConvertToSellFactor);
			this.printSettingsButton.Image = EasyAccPlusServer.Properties.Resources.FolderSettings_48;
			this.printSettingsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.printSettingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printSettingsButton.Name = StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5386254);
			this.printSettingsButton.Size = new System.Drawing.Size(77, 66);
			this.printSettingsButton.Text = StringTable2.StringTable.Lookup2(-247109128 ^ -246577992);
			this.printSettingsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.printSettingsButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878951699);
			this.printSettingsButton.Click += new System.EventHandler(this.OpenPrintSettings);
			this.PostPrintButton.Enabled = false;
			this.PostPrintButton.Image = EasyAccPlusServer.Properties.Resources.FolderPrintGreen_48;
			this.PostPrintButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PostPrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.PostPrintButton.Name = StringTable2.StringTable.Lookup2(-328072437 ^ -327465475);
			this.PostPrintButton.Size = new System.Drawing.Size(94, 66);
			this.PostPrintButton.Text = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585942235);
			this.PostPrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.PostPrintButton.ToolTipText = StringTable2.StringTable.Lookup2(1655295272 ^ 1654688378);
			this.PostPrintButton.Click += new System.EventHandler(this.PostPrint);
			this.FinancialDocumentsButton.Enabled = false;
			this.FinancialDocumentsButton.Image = EasyAccPlusServer.Properties.Resources.FolderUp_48;
			this.FinancialDocumentsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.FinancialDocumentsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.FinancialDocumentsButton.Name = StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -785713995);
			this.FinancialDocumentsButton.Size = new System.Drawing.Size(58, 66);
			this.FinancialDocumentsButton.Text = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070919958);
			this.FinancialDocumentsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.FinancialDocumentsButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1108581787);
			this.FinancialDocumentsButton.Click += new System.EventHandler(this.OpenFinancialRecord);
			this.ProfitReportButton.Enabled = false;
			this.ProfitReportButton.Image = EasyAccPlusServer.Properties.Resources.FolderReport_48;
			this.ProfitReportButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ProfitReportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ProfitReportButton.Name = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148023931);
			this.ProfitReportButton.Size = new System.Drawing.Size(66, 66);
			this.ProfitReportButton.Text = StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909796891);
			this.ProfitReportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ProfitReportButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 798529575);
			this.ProfitReportButton.Click += new System.EventHandler(this.OpenProfitReport);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1247, 383);
			base.Controls.Add(this.FactorListView);
			base.Controls.Add(this.statusBar);
			base.Controls.Add(this.mainToolbar);
			base.Controls.Add(this.FilterStrip);
			base.Icon = (System.Drawing.Icon)resources.GetObject(StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622234480));
			base.KeyPreview = true;
			base.Name = StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 31489742);
			this.Text = StringTable2.StringTable.Lookup2(~1660557078 ^ -1660473403);
			base.Load += new System.EventHandler(this.OnFormLoad);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleShortcutKeys);
			this.statusBar.ResumeLayout(false);
			this.statusBar.PerformLayout();
			this.mainToolbar.ResumeLayout(false);
			this.mainToolbar.PerformLayout();
			this.FilterStrip.ResumeLayout(false);
			this.FilterStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
