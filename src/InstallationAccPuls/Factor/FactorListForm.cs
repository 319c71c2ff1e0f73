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
			this.FactorTypeComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.fromDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.StartDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.toDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.EndDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.filterLabel = new System.Windows.Forms.ToolStripLabel();
			this.periodComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.printButton = new System.Windows.Forms.ToolStripButton();
			this.ToggleFilterButton = new System.Windows.Forms.ToolStripButton();
			this.editItemButton = new System.Windows.Forms.ToolStripButton();
			this.filterButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteButton = new System.Windows.Forms.ToolStripButton();
			this.FilterStrip = new System.Windows.Forms.ToolStrip();
			this.NewFactorButton = new System.Windows.Forms.ToolStripButton();
			this.EditButton2 = new System.Windows.Forms.ToolStripButton();
			this.FirstPageButton = new System.Windows.Forms.ToolStripButton();
			this.AddButton2 = new System.Windows.Forms.ToolStripButton();
			this.CancelButton = new System.Windows.Forms.ToolStripButton();
			this.PreviousPageButton = new System.Windows.Forms.ToolStripButton();
			this.ExportButton2 = new System.Windows.Forms.ToolStripButton();
			this.AddButton = new System.Windows.Forms.ToolStripButton();
			this.PrintButton = new System.Windows.Forms.ToolStripButton();
			this.EditButton = new System.Windows.Forms.ToolStripButton();
			this.ExportButton = new System.Windows.Forms.ToolStripButton();
			this.printSettingsButton = new System.Windows.Forms.ToolStripButton();
			this.ReportButton = new System.Windows.Forms.ToolStripButton();
			this.RefreshButton = new System.Windows.Forms.ToolStripButton();
			this.CloseButton = new System.Windows.Forms.ToolStripButton();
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
				this.FactorTypeComboBox,
				this.fromDateLabel,
				this.StartDatePicker,
				this.toDateLabel,
				this.EndDatePicker,
				this.filterLabel,
				this.periodComboBox,
				this.printButton,
				this.ToggleFilterButton,
				this.editItemButton,
				this.filterButton,
				this.DeleteButton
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
			this.FactorTypeComboBox.AutoSize = false;
			this.FactorTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FactorTypeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.FactorTypeComboBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291788747), 9f);
			this.FactorTypeComboBox.Items.AddRange(new object[]
			{
				StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909924249),
				StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -185660251),
				StringTable2.StringTable.Lookup2(357530169 ^ 357011685)
			});
			this.FactorTypeComboBox.Name = StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664092096);
			this.FactorTypeComboBox.Size = new System.Drawing.Size(80, 22);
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
			this.filterLabel.Name = StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -58933601);
			this.filterLabel.Size = new System.Drawing.Size(61, 22);
			this.filterLabel.Text = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488618478);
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
			this.printButton.Image = EasyAccPlusServer.Properties.Resources.Refresh_16;
			this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printButton.Name = StringTable2.StringTable.Lookup2(889421835 ^ 889946819);
			this.printButton.Size = new System.Drawing.Size(91, 22);
			this.printButton.Text = StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2125702752);
			this.printButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -185618513);
			this.printButton.Click += new System.EventHandler(this.ClearSearchAndReload);
			this.ToggleFilterButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ToggleFilterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToggleFilterButton.Image = EasyAccPlusServer.Properties.Resources.up_1_16;
			this.ToggleFilterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ToggleFilterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToggleFilterButton.Name = StringTable2.StringTable.Lookup2(548073628 ^ 547544996);
			this.ToggleFilterButton.Size = new System.Drawing.Size(23, 22);
			this.ToggleFilterButton.Click += new System.EventHandler(this.ToggleFilterStrip);
			this.editItemButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.editItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.editItemButton.Image = EasyAccPlusServer.Properties.Resources.Resize_16;
			this.editItemButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.editItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.editItemButton.Name = StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -32213033);
			this.editItemButton.Size = new System.Drawing.Size(23, 22);
			this.editItemButton.Text = StringTable2.StringTable.Lookup2(1642814435 ^ 1642291453);
			this.editItemButton.Click += new System.EventHandler(this.AutoSizeColumns);
			this.filterButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.filterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.filterButton.Image = EasyAccPlusServer.Properties.Resources.Settings_16;
			this.filterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.filterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.filterButton.Name = StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291264007);
			this.filterButton.Size = new System.Drawing.Size(23, 22);
			this.filterButton.Text = StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 561465534);
			this.filterButton.Click += new System.EventHandler(this.ConfigureColumns);
			this.DeleteButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.DeleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DeleteButton.Enabled = false;
			this.DeleteButton.Image = EasyAccPlusServer.Properties.Resources.Star_16;
			this.DeleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.DeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DeleteButton.Name = StringTable2.StringTable.Lookup2(244919069 ^ 244432923);
			this.DeleteButton.Size = new System.Drawing.Size(23, 22);
			this.DeleteButton.Text = StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435191952);
			this.DeleteButton.Click += new System.EventHandler(this.DeleteSelected);
			this.FilterStrip.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-664621423 ^ -664621575), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FilterStrip.ImageScalingSize = new System.Drawing.Size(48, 48);
			this.FilterStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.NewFactorButton,
				this.EditButton2,
				this.FirstPageButton,
				this.AddButton2,
				this.CancelButton,
				this.PreviousPageButton,
				this.ExportButton2,
				this.AddButton,
				this.PrintButton,
				this.EditButton,
				this.ExportButton,
				this.printSettingsButton,
				this.ReportButton,
				this.RefreshButton,
				this.CloseButton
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
			this.EditButton2.Enabled = false;
			this.EditButton2.Image = EasyAccPlusServer.Properties.Resources.FolderEdit_48;
			this.EditButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.EditButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.EditButton2.Name = StringTable2.StringTable.Lookup2(1883453594 ^ 1883963714);
			this.EditButton2.Size = new System.Drawing.Size(52, 66);
			this.EditButton2.Text = StringTable2.StringTable.Lookup2(712108258 ^ 712382784);
			this.EditButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.EditButton2.ToolTipText = StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1506315458);
			this.EditButton2.Click += new System.EventHandler(this.EditItem);
			this.FirstPageButton.Enabled = false;
			this.FirstPageButton.Image = EasyAccPlusServer.Properties.Resources.FolderDelete_48;
			this.FirstPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.FirstPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.FirstPageButton.Name = StringTable2.StringTable.Lookup2(2083407048 ^ 2082897644);
			this.FirstPageButton.Size = new System.Drawing.Size(52, 66);
			this.FirstPageButton.Text = StringTable2.StringTable.Lookup2(-118033059 ^ -118422289);
			this.FirstPageButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.FirstPageButton.ToolTipText = StringTable2.StringTable.Lookup2(1073497069 ^ 1072986559);
			this.FirstPageButton.Click += new System.EventHandler(this.DeleteItems);
			this.AddButton2.Enabled = false;
			this.AddButton2.Image = EasyAccPlusServer.Properties.Resources.FolderPrint_48;
			this.AddButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.AddButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.AddButton2.Name = StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878950169);
			this.AddButton2.Size = new System.Drawing.Size(52, 66);
			this.AddButton2.Text = StringTable2.StringTable.Lookup2(-1199303703 ^ -1198720875);
			this.AddButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.AddButton2.ToolTipText = StringTable2.StringTable.Lookup2(-794325316 ^ -793811654);
			this.AddButton2.Click += new System.EventHandler(this.PrintFactor);
			this.CancelButton.Enabled = false;
			this.CancelButton.Image = EasyAccPlusServer.Properties.Resources.FolderFishPrint_48;
			this.CancelButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.CancelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CancelButton.Name = StringTable2.StringTable.Lookup2(~-2065560286 ^ 2064980351);
			this.CancelButton.Size = new System.Drawing.Size(72, 66);
			this.CancelButton.Text = StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107920591);
			this.CancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.CancelButton.ToolTipText = StringTable2.StringTable.Lookup2(-1078188147 ^ -1078670237);
			this.CancelButton.Click += new System.EventHandler(this.PrintFactorCopy);
			this.PreviousPageButton.Enabled = false;
			this.PreviousPageButton.Image = EasyAccPlusServer.Properties.Resources.FolderPrintOrange_48;
			this.PreviousPageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PreviousPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.PreviousPageButton.Name = StringTable2.StringTable.Lookup2(-1255741211 ^ -1254881765);
			this.PreviousPageButton.Size = new System.Drawing.Size(78, 66);
			this.PreviousPageButton.Text = StringTable2.StringTable.Lookup2(730095703 ^ 730094733);
			this.PreviousPageButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.PreviousPageButton.ToolTipText = StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1851269525);
			this.PreviousPageButton.Click += new System.EventHandler(this.PrintFactorClick);
			this.ExportButton2.Enabled = false;
			this.ExportButton2.Image = EasyAccPlusServer.Properties.Resources.FolderPrintGreen_48;
			this.ExportButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ExportButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ExportButton2.Name = StringTable2.StringTable.Lookup2(-1517188674 ^ -1518098020);
			this.ExportButton2.Size = new System.Drawing.Size(60, 66);
			this.ExportButton2.Text = StringTable2.StringTable.Lookup2(1073497069 ^ 1072587705);
			this.ExportButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ExportButton2.ToolTipText = StringTable2.StringTable.Lookup2(1728190951 ^ 1729164943);
			this.ExportButton2.Click += new System.EventHandler(this.PrintDocClick);
			this.AddButton.Enabled = false;
			this.AddButton.Image = EasyAccPlusServer.Properties.Resources.FolderCopy_48;
			this.AddButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.AddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.AddButton.Name = StringTable2.StringTable.Lookup2(387309567 << 6 ^ -981527592);
			this.AddButton.Size = new System.Drawing.Size(62, 66);
			this.AddButton.Text = StringTable2.StringTable.Lookup2(1146942448 ^ 1146363826);
			this.AddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.AddButton.ToolTipText = StringTable2.StringTable.Lookup2(1926490467 ^ 1926956341);
			this.AddButton.Click += new System.EventHandler(this.AddFactorClick);
			this.PrintButton.Enabled = false;
			this.PrintButton.Image = EasyAccPlusServer.Properties.Resources.FolderSMS_48;
			this.PrintButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.PrintButton.Name = StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5479360);
			this.PrintButton.Size = new System.Drawing.Size(75, 66);
			this.PrintButton.Text = StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354315736);
			this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.PrintButton.ToolTipText = StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 910031855);
			this.PrintButton.Click += new System.EventHandler(this.SendSmsClick);
			this.EditButton.Enabled = false;
			this.EditButton.Image = EasyAccPlusServer.Properties.Resources.FolderUp_48;
			this.EditButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.EditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.EditButton.Name = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -586640487);
			this.EditButton.Size = new System.Drawing.Size(103, 66);
			this.EditButton.Text = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488578488);
			this.EditButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.EditButton.ToolTipText = StringTable2.StringTable.Lookup2(-247109128 ^ -246577878);
			this.EditButton.Click += new System.EventHandler(this.EditSelectedFactor);
			this.ExportButton.Enabled = false;
			this.ExportButton.Image = EasyAccPlusServer.Properties.Resources.FolderUp_48;
			this.ExportButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ExportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ExportButton.Name = StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1730452681);
			this.ExportButton.Size = new System.Drawing.Size(83, 66);
			this.ExportButton.Text = StringTable2.StringTable.Lookup2(712108258 ^ 711132954);
			this.ExportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ExportButton.ToolTipText = StringTable2.StringTable.Lookup2(1243677558 ^ 1244918636);
			this.ExportButton.Click += new System.EventHandler(this.DeleteFactorClick);
			this.printSettingsButton.Image = EasyAccPlusServer.Properties.Resources.FolderSettings_48;
			this.printSettingsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.printSettingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printSettingsButton.Name = StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5386254);
			this.printSettingsButton.Size = new System.Drawing.Size(77, 66);
			this.printSettingsButton.Text = StringTable2.StringTable.Lookup2(-247109128 ^ -246577992);
			this.printSettingsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.printSettingsButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878951699);
			this.printSettingsButton.Click += new System.EventHandler(this.OpenPrintSettings);
			this.ReportButton.Enabled = false;
			this.ReportButton.Image = EasyAccPlusServer.Properties.Resources.FolderPrintGreen_48;
			this.ReportButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ReportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ReportButton.Name = StringTable2.StringTable.Lookup2(-328072437 ^ -327465475);
			this.ReportButton.Size = new System.Drawing.Size(94, 66);
			this.ReportButton.Text = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585942235);
			this.ReportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ReportButton.ToolTipText = StringTable2.StringTable.Lookup2(1655295272 ^ 1654688378);
			this.ReportButton.Click += new System.EventHandler(this.PrintSelected);
			this.RefreshButton.Enabled = false;
			this.RefreshButton.Image = EasyAccPlusServer.Properties.Resources.FolderUp_48;
			this.RefreshButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.RefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.RefreshButton.Name = StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -785713995);
			this.RefreshButton.Size = new System.Drawing.Size(58, 66);
			this.RefreshButton.Text = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070919958);
			this.RefreshButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.RefreshButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1108581787);
			this.RefreshButton.Click += new System.EventHandler(this.OpenFinancialRecord);
			this.CloseButton.Enabled = false;
			this.CloseButton.Image = EasyAccPlusServer.Properties.Resources.FolderReport_48;
			this.CloseButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.CloseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CloseButton.Name = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148023931);
			this.CloseButton.Size = new System.Drawing.Size(66, 66);
			this.CloseButton.Text = StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909796891);
			this.CloseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.CloseButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 798529575);
			this.CloseButton.Click += new System.EventHandler(this.OpenProfitReport);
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
