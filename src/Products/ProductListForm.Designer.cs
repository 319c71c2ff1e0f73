namespace EasyAccPlusServer.Products
{
    partial class ProductListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("همه گروه ها");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductListForm));
            this.LeftPanel = new System.Windows.Forms.SplitContainer();
            this.trvCategory = new System.Windows.Forms.TreeView();
            this.FindTool = new System.Windows.Forms.ToolStrip();
            this.txtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.btnFindEqual = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.btnShowHide = new System.Windows.Forms.ToolStripButton();
            this.btnPinUnPin = new System.Windows.Forms.ToolStripButton();
            this.Items = new System.Windows.Forms.ListView();
            this.ColCode = new System.Windows.Forms.ColumnHeader();
            this.ColBarcode = new System.Windows.Forms.ColumnHeader();
            this.ColSerial = new System.Windows.Forms.ColumnHeader();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.ColUnit = new System.Windows.Forms.ColumnHeader();
            this.ColPackDivide = new System.Windows.Forms.ColumnHeader();
            this.ColCatCode = new System.Windows.Forms.ColumnHeader();
            this.ColQty1 = new System.Windows.Forms.ColumnHeader();
            this.ColQty2 = new System.Windows.Forms.ColumnHeader();
            this.ColMinQty = new System.Windows.Forms.ColumnHeader();
            this.ColPurchCost = new System.Windows.Forms.ColumnHeader();
            this.ColSaleCost = new System.Windows.Forms.ColumnHeader();
            this.ColSaleCost2 = new System.Windows.Forms.ColumnHeader();
            this.ColLastCost = new System.Windows.Forms.ColumnHeader();
            this.ColMemberName = new System.Windows.Forms.ColumnHeader();
            this.ColIncreaseCost = new System.Windows.Forms.ColumnHeader();
            this.ColVatPcnt = new System.Windows.Forms.ColumnHeader();
            this.StandardTool = new System.Windows.Forms.ToolStrip();
            this.btnToggle = new System.Windows.Forms.ToolStripButton();
            this.lblCategory = new System.Windows.Forms.ToolStripLabel();
            this.btnFind = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearchAll = new System.Windows.Forms.ToolStripButton();
            this.lblItemsSearched = new System.Windows.Forms.ToolStripLabel();
            this.lblItemCount = new System.Windows.Forms.ToolStripLabel();
            this.cobFilter = new System.Windows.Forms.ToolStripComboBox();
            this.lblFilter = new System.Windows.Forms.ToolStripLabel();
            this.cobIncDec = new System.Windows.Forms.ToolStripComboBox();
            this.btnShowAll = new System.Windows.Forms.ToolStripButton();
            this.btnToolVisible = new System.Windows.Forms.ToolStripButton();
            this.btnAutoSize = new System.Windows.Forms.ToolStripButton();
            this.btnAdvancedSetting = new System.Windows.Forms.ToolStripButton();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.MainTool = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnKinToAccept = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.btnChangePrice = new System.Windows.Forms.ToolStripButton();
            this.btnSerial = new System.Windows.Forms.ToolStripButton();
            this.btnBarcode = new System.Windows.Forms.ToolStripButton();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnProfitFactor = new System.Windows.Forms.ToolStripButton();
            this.btnReport = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.stbFinds = new System.Windows.Forms.ToolStripStatusLabel();
            this.stbItemCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.LeftPanel.Panel1.SuspendLayout();
            this.LeftPanel.Panel2.SuspendLayout();
            this.LeftPanel.SuspendLayout();
            this.FindTool.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.StandardTool.SuspendLayout();
            this.MainTool.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LeftPanel
            // 
            this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.LeftPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftPanel.Name = "LeftPanel";
            // 
            // LeftPanel.Panel1
            // 
            this.LeftPanel.Panel1.Controls.Add(this.trvCategory);
            this.LeftPanel.Panel1.Controls.Add(this.FindTool);
            this.LeftPanel.Panel1.Controls.Add(this.statusStrip2);
            this.LeftPanel.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // LeftPanel.Panel2
            // 
            this.LeftPanel.Panel2.Controls.Add(this.Items);
            this.LeftPanel.Panel2.Controls.Add(this.StandardTool);
            this.LeftPanel.Panel2.Controls.Add(this.MainTool);
            this.LeftPanel.Panel2.Controls.Add(this.statusStrip1);
            this.LeftPanel.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LeftPanel.Size = new System.Drawing.Size(1246, 446);
            this.LeftPanel.SplitterDistance = 230;
            this.LeftPanel.TabIndex = 0;
            // 
            // trvCategory
            // 
            this.trvCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvCategory.HideSelection = false;
            this.trvCategory.Location = new System.Drawing.Point(0, 25);
            this.trvCategory.Name = "trvCategory";
            treeNode1.Name = "mainNode";
            treeNode1.Text = "همه گروه ها";
            this.trvCategory.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.trvCategory.RightToLeftLayout = true;
            this.trvCategory.Size = new System.Drawing.Size(230, 399);
            this.trvCategory.TabIndex = 0;
            this.trvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvCategory_AfterSelect);
            // 
            // FindTool
            // 
            this.FindTool.Font = new System.Drawing.Font("Sample-Normal", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FindTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtSearch,
            this.btnFindEqual,
            this.btnRefresh});
            this.FindTool.Location = new System.Drawing.Point(0, 0);
            this.FindTool.Name = "FindTool";
            this.FindTool.Size = new System.Drawing.Size(230, 25);
            this.FindTool.TabIndex = 35;
            this.FindTool.Text = "toolStrip2";
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Font = new System.Drawing.Font("Sample-Normal", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 25);
            // 
            // btnFindEqual
            // 
            this.btnFindEqual.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFindEqual.Image = global::EasyAccPlusServer.Properties.Resources.Search_16;
            this.btnFindEqual.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFindEqual.Name = "btnFindEqual";
            this.btnFindEqual.Size = new System.Drawing.Size(23, 22);
            this.btnFindEqual.Text = "جستجو";
            this.btnFindEqual.Click += new System.EventHandler(this.btnFindEqual_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::EasyAccPlusServer.Properties.Resources.Refresh_16;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnRefresh.ToolTipText = "بروزآوری";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowHide,
            this.btnPinUnPin});
            this.statusStrip2.Location = new System.Drawing.Point(0, 424);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.ShowItemToolTips = true;
            this.statusStrip2.Size = new System.Drawing.Size(230, 22);
            this.statusStrip2.TabIndex = 34;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // btnShowHide
            // 
            this.btnShowHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowHide.Image = global::EasyAccPlusServer.Properties.Resources.up_2_16;
            this.btnShowHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowHide.Name = "btnShowHide";
            this.btnShowHide.Size = new System.Drawing.Size(23, 20);
            this.btnShowHide.ToolTipText = "باز و بسته کردن لیست گروه ها";
            this.btnShowHide.Click += new System.EventHandler(this.btnShowHide_Click);
            // 
            // btnPinUnPin
            // 
            this.btnPinUnPin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPinUnPin.Image = global::EasyAccPlusServer.Properties.Resources.down_2_16;
            this.btnPinUnPin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPinUnPin.Name = "btnPinUnPin";
            this.btnPinUnPin.Size = new System.Drawing.Size(23, 20);
            this.btnPinUnPin.ToolTipText = "خوابانیدن پنل جلو ذخیره کردن نمایش لیست";
            this.btnPinUnPin.Click += new System.EventHandler(this.btnPinUnPin_Click);
            // 
            // Items
            // 
            this.Items.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColCode,
            this.ColBarcode,
            this.ColSerial,
            this.ColName,
            this.ColUnit,
            this.ColPackDivide,
            this.ColCatCode,
            this.ColQty1,
            this.ColQty2,
            this.ColMinQty,
            this.ColPurchCost,
            this.ColSaleCost,
            this.ColSaleCost2,
            this.ColLastCost,
            this.ColMemberName,
            this.ColIncreaseCost,
            this.ColVatPcnt});
            this.Items.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Items.FullRowSelect = true;
            this.Items.GridLines = true;
            this.Items.HideSelection = false;
            this.Items.Location = new System.Drawing.Point(0, 94);
            this.Items.MultiSelect = false;
            this.Items.Name = "Items";
            this.Items.RightToLeftLayout = true;
            this.Items.Size = new System.Drawing.Size(1012, 330);
            this.Items.TabIndex = 5;
            this.Items.UseCompatibleStateImageBehavior = false;
            this.Items.View = System.Windows.Forms.View.Details;
            this.Items.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstProducts_ColumnClick);
            this.Items.SelectedIndexChanged += new System.EventHandler(this.SetButtons);
            this.Items.DoubleClick += new System.EventHandler(this.btnEdit_Click);
            // 
            // ColCode
            // 
            this.ColCode.Text = "کد";
            this.ColCode.Width = 50;
            // 
            // ColBarcode
            // 
            this.ColBarcode.Text = "بارکد";
            // 
            // ColSerial
            // 
            this.ColSerial.Text = "شماره سریال";
            // 
            // ColName
            // 
            this.ColName.Text = "نام کالا";
            this.ColName.Width = 130;
            // 
            // ColUnit
            // 
            this.ColUnit.Text = "واحد شمارش";
            this.ColUnit.Width = 70;
            // 
            // ColPackDivide
            // 
            this.ColPackDivide.Text = "محاسبه کسر بسته";
            this.ColPackDivide.Width = 80;
            // 
            // ColCatCode
            // 
            this.ColCatCode.Text = "کد گروه";
            this.ColCatCode.Width = 80;
            // 
            // ColQty1
            // 
            this.ColQty1.Text = "تعداد موجودی";
            this.ColQty1.Width = 70;
            // 
            // ColQty2
            // 
            this.ColQty2.Text = "فزونی و کسری";
            this.ColQty2.Width = 70;
            // 
            // ColMinQty
            // 
            this.ColMinQty.Text = "حداقل میزان موجودی";
            this.ColMinQty.Width = 70;
            // 
            // ColPurchCost
            // 
            this.ColPurchCost.Text = "قیمت خرید ( ریال )";
            this.ColPurchCost.Width = 100;
            // 
            // ColSaleCost
            // 
            this.ColSaleCost.Text = "قیمت فروش ( ریال )";
            this.ColSaleCost.Width = 100;
            // 
            // ColSaleCost2
            // 
            this.ColSaleCost2.Text = "قیمت فروش دوم ( ریال )";
            this.ColSaleCost2.Width = 100;
            // 
            // ColLastCost
            // 
            this.ColLastCost.Text = "قیمت تمام شده ( ریال )";
            this.ColLastCost.Width = 105;
            // 
            // ColMemberName
            // 
            this.ColMemberName.Text = "نام گروه جزیات";
            this.ColMemberName.Width = 120;
            // 
            // ColIncreaseCost
            // 
            this.ColIncreaseCost.Text = "افزایش هزینه تولید محصول";
            this.ColIncreaseCost.Width = 90;
            // 
            // ColVatPcnt
            // 
            this.ColVatPcnt.Text = "درصد مالیات فروش";
            this.ColVatPcnt.Width = 80;
            // 
            // StandardTool
            // 
            this.StandardTool.Font = new System.Drawing.Font("Sample-Normal", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToggle,
            this.lblCategory,
            this.btnFind,
            this.btnSearchAll,
            this.lblItemsSearched,
            this.lblItemCount,
            this.cobFilter,
            this.lblFilter,
            this.cobIncDec,
            this.btnShowAll,
            this.btnToolVisible,
            this.btnAutoSize,
            this.btnAdvancedSetting,
            this.btnHelp});
            this.StandardTool.Location = new System.Drawing.Point(0, 69);
            this.StandardTool.Name = "StandardTool";
            this.StandardTool.Size = new System.Drawing.Size(1012, 25);
            this.StandardTool.TabIndex = 7;
            this.StandardTool.Text = "toolStrip1";
            // 
            // btnToggle
            // 
            this.btnToggle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToggle.Image = global::EasyAccPlusServer.Properties.Resources.Right_1_16;
            this.btnToggle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.Size = new System.Drawing.Size(23, 22);
            this.btnToggle.Click += new System.EventHandler(this.btnToggle_Click);
            // 
            // lblCategory
            // 
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 22);
            this.lblCategory.Text = "جستجو:";
            // 
            // btnFind
            // 
            this.btnFind.AccessibleName = "";
            this.btnFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnFind.Font = new System.Drawing.Font("Sample-Normal", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(175, 25);
            this.btnFind.TextChanged += new System.EventHandler(this.btnFind_TextChanged);
            // 
            // btnSearchAll
            // 
            this.btnSearchAll.Image = global::EasyAccPlusServer.Properties.Resources.Search_16;
            this.btnSearchAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearchAll.Name = "btnSearchAll";
            this.btnSearchAll.Size = new System.Drawing.Size(65, 22);
            this.btnSearchAll.Text = "ادامه جستجو";
            this.btnSearchAll.Visible = false;
            this.btnSearchAll.Click += new System.EventHandler(this.btnSearchAll_Click);
            // 
            // lblItemsSearched
            // 
            this.lblItemsSearched.Name = "lblItemsSearched";
            this.lblItemsSearched.Size = new System.Drawing.Size(20, 22);
            this.lblItemsSearched.Text = "...";
            this.lblItemsSearched.Visible = false;
            // 
            // lblItemCount
            // 
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(72, 22);
            this.lblItemCount.Text = "تعداد اقلام :  ";
            // 
            // cobFilter
            // 
            this.cobFilter.AccessibleName = "";
            this.cobFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobFilter.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cobFilter.Font = new System.Drawing.Font("Sample-Normal", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cobFilter.Items.AddRange(new object[] {
            "همه",
            "کمابیش از موجودی",
            "بیشتر از موجودی",
            "برابر موجودی",
            "فاقد موجودی",
            "در حال حاضر موجود"});
            this.cobFilter.Name = "cobFilter";
            this.cobFilter.Size = new System.Drawing.Size(120, 25);
            // 
            // lblFilter
            // 
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(46, 22);
            this.lblFilter.Text = "فیلتر:";
            // 
            // cobIncDec
            // 
            this.cobIncDec.AccessibleName = "";
            this.cobIncDec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobIncDec.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cobIncDec.Font = new System.Drawing.Font("Sample-Normal", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cobIncDec.Items.AddRange(new object[] {
            "فزونی و کسری",
            "دارای کسری",
            "دارای فزونی"});
            this.cobIncDec.Name = "cobIncDec";
            this.cobIncDec.Size = new System.Drawing.Size(75, 25);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Image = global::EasyAccPlusServer.Properties.Resources.Refresh_16;
            this.btnShowAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(91, 22);
            this.btnShowAll.Text = "نمایش همه";
            this.btnShowAll.ToolTipText = "نمایش همه کالا و خدمات";
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // btnToolVisible
            // 
            this.btnToolVisible.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnToolVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolVisible.Image = global::EasyAccPlusServer.Properties.Resources.up_1_16;
            this.btnToolVisible.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnToolVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolVisible.Name = "btnToolVisible";
            this.btnToolVisible.Size = new System.Drawing.Size(23, 22);
            this.btnToolVisible.Click += new System.EventHandler(this.btnToolVisible_Click);
            // 
            // btnAutoSize
            // 
            this.btnAutoSize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAutoSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAutoSize.Image = global::EasyAccPlusServer.Properties.Resources.Resize_16;
            this.btnAutoSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAutoSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAutoSize.Name = "btnAutoSize";
            this.btnAutoSize.Size = new System.Drawing.Size(23, 22);
            this.btnAutoSize.Text = "تغییر سایز خودکار";
            this.btnAutoSize.Click += new System.EventHandler(this.btnAutoSize_Click);
            // 
            // btnAdvancedSetting
            // 
            this.btnAdvancedSetting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAdvancedSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdvancedSetting.Image = global::EasyAccPlusServer.Properties.Resources.Settings_16;
            this.btnAdvancedSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdvancedSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdvancedSetting.Name = "btnAdvancedSetting";
            this.btnAdvancedSetting.Size = new System.Drawing.Size(23, 22);
            this.btnAdvancedSetting.Text = "تنظیمات پیشرفته نمایش";
            this.btnAdvancedSetting.Click += new System.EventHandler(this.btnAdvancedSetting_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHelp.Image = global::EasyAccPlusServer.Properties.Resources.info_16;
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 22);
            this.btnHelp.Text = "کمک";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // MainTool
            // 
            this.MainTool.Font = new System.Drawing.Font("Sample-Normal", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainTool.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.MainTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnKinToAccept,
            this.btnClear,
            this.btnChangePrice,
            this.btnSerial,
            this.btnBarcode,
            this.btnImport,
            this.btnPrint,
            this.btnView,
            this.btnProfitFactor,
            this.btnReport});
            this.MainTool.Location = new System.Drawing.Point(0, 0);
            this.MainTool.Name = "MainTool";
            this.MainTool.Size = new System.Drawing.Size(1012, 69);
            this.MainTool.TabIndex = 4;
            this.MainTool.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::EasyAccPlusServer.Properties.Resources.FolderAdd_48;
            this.btnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 66);
            this.btnAdd.Text = "اضافه";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdd.ToolTipText = "اضافه کردن کالا و خدمات جدید ( کلید تند : Ctrl+N )";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = global::EasyAccPlusServer.Properties.Resources.FolderEdit_48;
            this.btnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(52, 66);
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEdit.ToolTipText = "ویرایش کالا و خدمات ( کلیک تند : Ctrl+E )";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::EasyAccPlusServer.Properties.Resources.FolderDelete_48;
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(52, 66);
            this.btnDelete.Text = "حذف";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "حذف کالا و خدمات ( کلیک تند : Ctrl+D )";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnKinToAccept
            // 
            this.btnKinToAccept.Enabled = false;
            this.btnKinToAccept.Image = global::EasyAccPlusServer.Properties.Resources.FolderCancel_48;
            this.btnKinToAccept.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnKinToAccept.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnKinToAccept.Name = "btnKinToAccept";
            this.btnKinToAccept.Size = new System.Drawing.Size(82, 66);
            this.btnKinToAccept.Text = "غیر قابل قبول";
            this.btnKinToAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnKinToAccept.ToolTipText = "رد گروه طرف حساب قابل قبول نیست ( کلیک تند : Ctrl+Y )";
            this.btnKinToAccept.Click += new System.EventHandler(this.btnKinToAccept_Click);
            // 
            // btnClear
            // 
            this.btnClear.Enabled = false;
            this.btnClear.Image = global::EasyAccPlusServer.Properties.Resources.FolderCopy_48;
            this.btnClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(62, 66);
            this.btnClear.Text = "پاکسازی";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClear.ToolTipText = "حذف گردش انبار و پاکسازی کالا و خدمات ( کلیک تند : Ctrl+C )";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnChangePrice
            // 
            this.btnChangePrice.Image = global::EasyAccPlusServer.Properties.Resources.FolderEdit_48;
            this.btnChangePrice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChangePrice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangePrice.Name = "btnChangePrice";
            this.btnChangePrice.Size = new System.Drawing.Size(64, 66);
            this.btnChangePrice.Text = "تغییر قیمت";
            this.btnChangePrice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnChangePrice.ToolTipText = "تغییر قیمت خرید و فروش کالا و خدمات ( کلیک تند : Ctrl+I )";
            this.btnChangePrice.Click += new System.EventHandler(this.btnPriceChange_Click);
            // 
            // btnSerial
            // 
            this.btnSerial.Image = global::EasyAccPlusServer.Properties.Resources.FolderEdit_48;
            this.btnSerial.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSerial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSerial.Name = "btnSerial";
            this.btnSerial.Size = new System.Drawing.Size(69, 66);
            this.btnSerial.Text = "شماره سریال";
            this.btnSerial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSerial.ToolTipText = "ایجاد شماره سریال برای کالا و خدمات ( کلیک تند : Ctrl+S )";
            this.btnSerial.Click += new System.EventHandler(this.btnSerial_Click);
            // 
            // btnBarcode
            // 
            this.btnBarcode.Image = global::EasyAccPlusServer.Properties.Resources.FolderEdit_48;
            this.btnBarcode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBarcode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.Size = new System.Drawing.Size(61, 66);
            this.btnBarcode.Text = "شماره مرجع (بارکد)";
            this.btnBarcode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBarcode.ToolTipText = "ایجاد بارکد برای کالا و خدمات ( کلیک تند : Ctrl+B )";
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // btnImport
            // 
            this.btnImport.Image = global::EasyAccPlusServer.Properties.Resources.FolderExcel_48;
            this.btnImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(77, 66);
            this.btnImport.Text = "وارد کردن";
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnImport.ToolTipText = "وارد کردن کالا از فایل اکسل ( کلیک تند : Ctrl+X )";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::EasyAccPlusServer.Properties.Resources.FolderPrint_48;
            this.btnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(54, 66);
            this.btnPrint.Text = "چاپ همه";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.ToolTipText = "چاپ همه کالا و خدمات ( کلیک تند : Ctrl+P )";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnView
            // 
            this.btnView.Enabled = false;
            this.btnView.Image = global::EasyAccPlusServer.Properties.Resources.FolderInfo_48;
            this.btnView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(91, 66);
            this.btnView.Text = "نمایش";
            this.btnView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnView.ToolTipText = "نمایش گزارش کالا و خدمات ( کلیک تند : Ctrl+J )";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnProfitFactor
            // 
            this.btnProfitFactor.Enabled = false;
            this.btnProfitFactor.Image = global::EasyAccPlusServer.Properties.Resources.FolderReport_48;
            this.btnProfitFactor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnProfitFactor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProfitFactor.Name = "btnProfitFactor";
            this.btnProfitFactor.Size = new System.Drawing.Size(66, 66);
            this.btnProfitFactor.Text = "سود و زیان فاکتوری";
            this.btnProfitFactor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnProfitFactor.ToolTipText = "نمایش سود و زیان فاکتوری کالا و خدمات ( کلیک تند : Ctrl+V )";
            this.btnProfitFactor.Click += new System.EventHandler(this.btnProfitFactor_Click);
            // 
            // btnReport
            // 
            this.btnReport.Enabled = false;
            this.btnReport.Image = global::EasyAccPlusServer.Properties.Resources.FolderReport_48;
            this.btnReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(64, 66);
            this.btnReport.Text = "گزارش جامع";
            this.btnReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReport.ToolTipText = "نمایش گزارش جامع کالا و خدمات ( کلیک تند : Ctrl+R )";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Sample-Normal", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stbFinds,
            this.stbItemCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 424);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1012, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // stbFinds
            // 
            this.stbFinds.Name = "stbFinds";
            this.stbFinds.Size = new System.Drawing.Size(77, 17);
            this.stbFinds.Text = "تعداد اقلام :";
            // 
            // stbItemCount
            // 
            this.stbItemCount.Name = "stbItemCount";
            this.stbItemCount.Size = new System.Drawing.Size(0, 17);
            // 
            // ProductListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 446);
            this.Controls.Add(this.LeftPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ProductListForm";
            this.Text = "لیست کالا و خدمات";
            this.Load += new System.EventHandler(this.ProductListForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstProducts_KeyDown);
            this.LeftPanel.Panel1.ResumeLayout(false);
            this.LeftPanel.Panel1.PerformLayout();
            this.LeftPanel.Panel2.ResumeLayout(false);
            this.LeftPanel.Panel2.PerformLayout();
            this.LeftPanel.ResumeLayout(false);
            this.FindTool.ResumeLayout(false);
            this.FindTool.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.StandardTool.ResumeLayout(false);
            this.StandardTool.PerformLayout();
            this.MainTool.ResumeLayout(false);
            this.MainTool.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer LeftPanel;
        private System.Windows.Forms.TreeView trvCategory;
        private System.Windows.Forms.ListView Items;
        private System.Windows.Forms.ColumnHeader ColCode;
        private System.Windows.Forms.ColumnHeader ColBarcode;
        private System.Windows.Forms.ColumnHeader ColSerial;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColUnit;
        private System.Windows.Forms.ColumnHeader ColPackDivide;
        private System.Windows.Forms.ColumnHeader ColCatCode;
        private System.Windows.Forms.ColumnHeader ColQty1;
        private System.Windows.Forms.ColumnHeader ColQty2;
        private System.Windows.Forms.ColumnHeader ColMinQty;
        private System.Windows.Forms.ColumnHeader ColPurchCost;
        private System.Windows.Forms.ColumnHeader ColSaleCost;
        private System.Windows.Forms.ColumnHeader ColSaleCost2;
        private System.Windows.Forms.ColumnHeader ColLastCost;
        private System.Windows.Forms.ColumnHeader ColMemberName;
        private System.Windows.Forms.ColumnHeader ColIncreaseCost;
        private System.Windows.Forms.ColumnHeader ColVatPcnt;
        private System.Windows.Forms.ToolStrip MainTool;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnKinToAccept;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.ToolStripButton btnChangePrice;
        private System.Windows.Forms.ToolStripButton btnSerial;
        private System.Windows.Forms.ToolStripButton btnBarcode;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnView;
        private System.Windows.Forms.ToolStripButton btnProfitFactor;
        private System.Windows.Forms.ToolStripButton btnReport;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel stbFinds;
        private System.Windows.Forms.ToolStripStatusLabel stbItemCount;
        private System.Windows.Forms.ToolStrip StandardTool;
        private System.Windows.Forms.ToolStripButton btnToggle;
        private System.Windows.Forms.ToolStripLabel lblCategory;
        private System.Windows.Forms.ToolStripTextBox btnFind;
        private System.Windows.Forms.ToolStripButton btnSearchAll;
        private System.Windows.Forms.ToolStripLabel lblItemsSearched;
        private System.Windows.Forms.ToolStripLabel lblItemCount;
        private System.Windows.Forms.ToolStripComboBox cobFilter;
        private System.Windows.Forms.ToolStripLabel lblFilter;
        private System.Windows.Forms.ToolStripComboBox cobIncDec;
        private System.Windows.Forms.ToolStripButton btnShowAll;
        private System.Windows.Forms.ToolStripButton btnToolVisible;
        private System.Windows.Forms.ToolStripButton btnAutoSize;
        private System.Windows.Forms.ToolStripButton btnAdvancedSetting;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripButton btnShowHide;
        private System.Windows.Forms.ToolStripButton btnPinUnPin;
        private System.Windows.Forms.ToolStrip FindTool;
        private System.Windows.Forms.ToolStripTextBox txtSearch;
        private System.Windows.Forms.ToolStripButton btnFindEqual;
        private System.Windows.Forms.ToolStripButton btnRefresh;
    }
}
