namespace EasyAccPlusServer
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.homeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.customersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.staffMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.currencyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.unitsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.storesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.expensesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.incomeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.budgetMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.scannerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.taxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.productsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.categoriesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.brandsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.barcodeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.backupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.receiveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.backupSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.syncMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.previewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSetupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exportExcelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.emailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.userRightsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.logMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hashCheckMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.accountingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.themeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fontMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.versionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.registerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.calendarMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.noteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenuExtra = new System.Windows.Forms.ToolStripMenuItem();
            this.recentMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.shortcutsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dashboardMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.stockReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.alertsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tasksMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cameraMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.serverMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clientMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.securityMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.encryptMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.accessMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.permissionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.homeMenuExtra = new System.Windows.Forms.ToolStripMenuItem();
            this.avatarMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.signOutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.signInMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pinMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.lockMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.unlockMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sessionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.timeoutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextPasteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.chartsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSaveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextExportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextGroupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextUndoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextRedoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextUnlockMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.debtReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabNewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCloseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabUnpinMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMoveLeftMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMoveRightMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.profitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCopyPathMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.graphsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.accountsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.journalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ledgerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabRefreshMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabRenameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabDuplicateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabFloatMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remindersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contactMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clockMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clockSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.auditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clockThemeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clockSizeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BackupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RestoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagMenuItemA = new System.Windows.Forms.ToolStripMenuItem();
            this.tagMenuItemB = new System.Windows.Forms.ToolStripMenuItem();
            this.tagMenuItemC = new System.Windows.Forms.ToolStripMenuItem();
            this.DatabaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suppliersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FinanceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SystemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clockToggleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPdfMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clockPositionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.supportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.networkMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.historyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.notesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.trialMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextRefreshAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.UserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.profileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printerSetupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.customersButton = new System.Windows.Forms.ToolStripButton();
            this.productsButton = new System.Windows.Forms.ToolStripButton();
            this.forecastButton = new System.Windows.Forms.ToolStripButton();
            this.noteButton = new System.Windows.Forms.ToolStripButton();
            this.settingsButton = new System.Windows.Forms.ToolStripButton();
            this.invoicesButton = new System.Windows.Forms.ToolStripButton();
            this.shutdownButton = new System.Windows.Forms.ToolStripButton();
            this.paymentsButton = new System.Windows.Forms.ToolStripButton();
            this.backupButton = new System.Windows.Forms.ToolStripButton();
            this.reportsButton = new System.Windows.Forms.ToolStripButton();
            this.exitButton = new System.Windows.Forms.ToolStripButton();
            this.trialButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.dateStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.todayCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.spacerStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.licenseExpiryLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.demoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.nameStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.displayNameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.userStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.clockToggleLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mdiTabStrip = new ValdaLor.MdiTabStrip.MdiTabStrip();
            this.tabContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabCloseAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextOpenMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextCopyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextCutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextRefreshMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextPropertiesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextCloseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSelectAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextPrintMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextLockMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextAboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.analogClock = new ValdaLor.AnalogClock.Clock();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1.SuspendLayout();
            this.ToolBar.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabContextMenu.SuspendLayout();
            this.ContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.homeMenu,
                this.productsMenu,
                this.dataMenu,
                this.fileMenu,
                this.accountingMenu,
                this.reportsMenu,
                this.homeMenuExtra,
                this.chartsMenu,
                this.accountsMenu,
                this.toolsMenu,
                this.databaseMenu,
                this.windowMenu,
                this.helpMenu,
                this.contextSettingsMenu,
                this.contextRefreshAllMenu,
                this.UserMenuItem,
                this.ToolsMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.windowMenu;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // homeMenu
            // 
            this.homeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.customersMenu,
                this.staffMenu,
                this.currencyMenu,
                this.unitsMenu,
                this.storesMenu,
                this.expensesMenu,
                this.incomeMenu,
                this.budgetMenu,
                this.scannerMenu,
                this.taxMenu});
            this.homeMenu.Name = "homeMenu";
            this.homeMenu.Size = new System.Drawing.Size(96, 20);
            this.homeMenu.Text = "اطلاعات پایه";
            // 
            // customersMenu
            // 
            this.customersMenu.Image = EasyAccPlusServer.Properties.Resources.Person_16;
            this.customersMenu.Name = "customersMenu";
            this.customersMenu.Size = new System.Drawing.Size(230, 22);
            this.customersMenu.Tag = "PersonListForm";
            this.customersMenu.Text = "اشخاص";
            this.customersMenu.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // staffMenu
            // 
            this.staffMenu.Name = "staffMenu";
            this.staffMenu.Size = new System.Drawing.Size(230, 22);
            this.staffMenu.Tag = "PersonGroupListForm";
            this.staffMenu.Text = "گروه بندی اشخاص";
            this.staffMenu.Click += new System.EventHandler(this.OpenPersonGroupList);
            // 
            // currencyMenu
            // 
            this.currencyMenu.Name = "currencyMenu";
            this.currencyMenu.Size = new System.Drawing.Size(230, 22);
            this.currencyMenu.Tag = "BankListForm";
            this.currencyMenu.Text = "بانک ها و صندوق ها";
            this.currencyMenu.Click += new System.EventHandler(this.OpenBankList);
            // 
            // unitsMenu
            // 
            this.unitsMenu.Name = "unitsMenu";
            this.unitsMenu.Size = new System.Drawing.Size(230, 22);
            this.unitsMenu.Tag = "UnitListForm";
            this.unitsMenu.Text = "واحدهای سنجش";
            this.unitsMenu.Click += new System.EventHandler(this.OpenUnitList);
            // 
            // storesMenu
            // 
            this.storesMenu.Name = "storesMenu";
            this.storesMenu.Size = new System.Drawing.Size(230, 22);
            this.storesMenu.Tag = "StoreListForm";
            this.storesMenu.Text = "انبارها";
            this.storesMenu.Click += new System.EventHandler(this.OpenStoreList);
            // 
            // expensesMenu
            // 
            this.expensesMenu.Name = "expensesMenu";
            this.expensesMenu.Size = new System.Drawing.Size(230, 22);
            this.expensesMenu.Tag = "CostTypeListForm";
            this.expensesMenu.Text = "انواع هزینه ها";
            this.expensesMenu.Click += new System.EventHandler(this.OpenCostTypeList);
            // 
            // incomeMenu
            // 
            this.incomeMenu.Name = "incomeMenu";
            this.incomeMenu.Size = new System.Drawing.Size(230, 22);
            this.incomeMenu.Tag = "IncomeTypeListForm";
            this.incomeMenu.Text = "انواع درآمدها";
            this.incomeMenu.Click += new System.EventHandler(this.OpenIncomeTypeList);
            // 
            // budgetMenu
            // 
            this.budgetMenu.Name = "budgetMenu";
            this.budgetMenu.Size = new System.Drawing.Size(230, 22);
            this.budgetMenu.Tag = "AssetListForm";
            this.budgetMenu.Text = "اموال و دارایی ها";
            this.budgetMenu.Click += new System.EventHandler(this.OpenAssetList);
            // 
            // scannerMenu
            // 
            this.scannerMenu.Name = "scannerMenu";
            this.scannerMenu.Size = new System.Drawing.Size(230, 22);
            this.scannerMenu.Tag = "PosListForm";
            this.scannerMenu.Text = "دستگاه های کارتخوان";
            this.scannerMenu.Click += new System.EventHandler(this.OpenPosList);
            // 
            // taxMenu
            // 
            this.taxMenu.Name = "taxMenu";
            this.taxMenu.Size = new System.Drawing.Size(230, 22);
            this.taxMenu.Tag = "CheckbookListForm";
            this.taxMenu.Text = "دسته چک ها";
            this.taxMenu.Click += new System.EventHandler(this.OpenCheckbookList);
            // 
            // productsMenu
            // 
            this.productsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.categoriesMenu,
                this.brandsMenu,
                this.barcodeMenu,
                this.backupMenuItem,
                this.restoreMenuItem,
                this.cascadeMenu});
            this.productsMenu.Name = "productsMenu";
            this.productsMenu.Size = new System.Drawing.Size(96, 20);
            this.productsMenu.Text = "کالا و خدمات";
            // 
            // categoriesMenu
            // 
            this.categoriesMenu.Name = "categoriesMenu";
            this.categoriesMenu.Size = new System.Drawing.Size(230, 22);
            this.categoriesMenu.Tag = "GroupListForm";
            this.categoriesMenu.Text = "گروه های کالا";
            this.categoriesMenu.Click += new System.EventHandler(this.OpenGroupList);
            // 
            // brandsMenu
            // 
            this.brandsMenu.Name = "brandsMenu";
            this.brandsMenu.Size = new System.Drawing.Size(230, 22);
            this.brandsMenu.Tag = "SubListForm";
            this.brandsMenu.Text = "زیر گروه های کالا";
            this.brandsMenu.Click += new System.EventHandler(this.OpenSubProductList);
            // 
            // barcodeMenu
            // 
            this.barcodeMenu.Image = EasyAccPlusServer.Properties.Resources.Product_16;
            this.barcodeMenu.Name = "barcodeMenu";
            this.barcodeMenu.Size = new System.Drawing.Size(230, 22);
            this.barcodeMenu.Tag = "ProductListForm";
            this.barcodeMenu.Text = "کالاها";
            this.barcodeMenu.Click += new System.EventHandler(this.OpenProductList);
            // 
            // backupMenuItem
            // 
            this.backupMenuItem.Name = "backupMenuItem";
            this.backupMenuItem.Size = new System.Drawing.Size(230, 22);
            this.backupMenuItem.Tag = "ServiceListForm";
            this.backupMenuItem.Text = "خدمات";
            this.backupMenuItem.Click += new System.EventHandler(this.OpenServiceList);
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(230, 22);
            this.restoreMenuItem.Tag = "FormulaListForm";
            this.restoreMenuItem.Text = "فرمول های تولید";
            this.restoreMenuItem.Click += new System.EventHandler(this.OpenFormulaList);
            // 
            // cascadeMenu
            // 
            this.cascadeMenu.Name = "cascadeMenu";
            this.cascadeMenu.Size = new System.Drawing.Size(230, 22);
            this.cascadeMenu.Tag = "ManufactureListForm";
            this.cascadeMenu.Text = "تولید کالا";
            this.cascadeMenu.Click += new System.EventHandler(this.OpenManufactureList);
            // 
            // dataMenu
            // 
            this.dataMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tileHorizontalMenu,
                this.receiveMenu,
                this.sendMenu,
                this.tileVerticalMenu,
                this.backupSettingsMenu,
                this.syncMenu,
                this.importMenu,
                this.printMenu});
            this.dataMenu.Name = "dataMenu";
            this.dataMenu.Size = new System.Drawing.Size(75, 20);
            this.dataMenu.Text = "انبارداری";
            // 
            // tileHorizontalMenu
            // 
            this.tileHorizontalMenu.Image = EasyAccPlusServer.Properties.Resources.Store_16;
            this.tileHorizontalMenu.Name = "tileHorizontalMenu";
            this.tileHorizontalMenu.Size = new System.Drawing.Size(230, 22);
            this.tileHorizontalMenu.Tag = "StoreProductListForm";
            this.tileHorizontalMenu.Text = "موجودی کالا در انبارها";
            this.tileHorizontalMenu.Click += new System.EventHandler(this.OpenStoreProductList);
            // 
            // receiveMenu
            // 
            this.receiveMenu.Name = "receiveMenu";
            this.receiveMenu.Size = new System.Drawing.Size(230, 22);
            this.receiveMenu.Tag = "EnterListForm";
            this.receiveMenu.Text = "رسید ورود به انبار";
            this.receiveMenu.Click += new System.EventHandler(this.OpenEnterWarehouseList);
            // 
            // sendMenu
            // 
            this.sendMenu.Name = "sendMenu";
            this.sendMenu.Size = new System.Drawing.Size(230, 22);
            this.sendMenu.Tag = "ExitListForm";
            this.sendMenu.Text = "حواله خروج از انبار";
            this.sendMenu.Click += new System.EventHandler(this.OpenExitWarehouseList);
            // 
            // tileVerticalMenu
            // 
            this.tileVerticalMenu.Name = "tileVerticalMenu";
            this.tileVerticalMenu.Size = new System.Drawing.Size(230, 22);
            this.tileVerticalMenu.Tag = "InBackListForm";
            this.tileVerticalMenu.Text = "برگشت به انبار";
            this.tileVerticalMenu.Click += new System.EventHandler(this.OpenInBackWarehouseList);
            // 
            // backupSettingsMenu
            // 
            this.backupSettingsMenu.Name = "backupSettingsMenu";
            this.backupSettingsMenu.Size = new System.Drawing.Size(230, 22);
            this.backupSettingsMenu.Tag = "OutBackListForm";
            this.backupSettingsMenu.Text = "برگشت از انبار";
            this.backupSettingsMenu.Click += new System.EventHandler(this.OpenOutBackWarehouseList);
            // 
            // syncMenu
            // 
            this.syncMenu.Name = "syncMenu";
            this.syncMenu.Size = new System.Drawing.Size(230, 22);
            this.syncMenu.Tag = "TransitListForm";
            this.syncMenu.Text = "انتقال بین انبارها";
            this.syncMenu.Click += new System.EventHandler(this.OpenTransitList);
            // 
            // importMenu
            // 
            this.importMenu.Name = "importMenu";
            this.importMenu.Size = new System.Drawing.Size(230, 22);
            this.importMenu.Tag = "RequestListForm";
            this.importMenu.Text = "درخواست کالا";
            this.importMenu.Click += new System.EventHandler(this.OpenRequestList);
            // 
            // printMenu
            // 
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(230, 22);
            this.printMenu.Tag = "ExitAddFastForm";
            this.printMenu.Text = "خروج سریع کالا";
            this.printMenu.Click += new System.EventHandler(this.OpenExitAddFast);
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.previewMenu,
                this.pageSetupMenu,
                this.exportExcelMenu,
                this.emailMenu,
                this.userRightsMenu,
                this.logMenu,
                this.hashCheckMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(68, 20);
            this.fileMenu.Text = "فاکتورها";
            // 
            // previewMenu
            // 
            this.previewMenu.Image = EasyAccPlusServer.Properties.Resources.Down_16;
            this.previewMenu.Name = "previewMenu";
            this.previewMenu.Size = new System.Drawing.Size(230, 22);
            this.previewMenu.Tag = "BuyListForm";
            this.previewMenu.Text = "فاکتورهای خرید";
            this.previewMenu.Click += new System.EventHandler(this.OpenBuyFactorList);
            // 
            // pageSetupMenu
            // 
            this.pageSetupMenu.Image = EasyAccPlusServer.Properties.Resources.UpOrange_16;
            this.pageSetupMenu.Name = "pageSetupMenu";
            this.pageSetupMenu.Size = new System.Drawing.Size(230, 22);
            this.pageSetupMenu.Tag = "PreSellListForm";
            this.pageSetupMenu.Text = "پیش فاکتورها";
            this.pageSetupMenu.Click += new System.EventHandler(this.OpenPreSellFactorList);
            // 
            // exportExcelMenu
            // 
            this.exportExcelMenu.Image = EasyAccPlusServer.Properties.Resources.Up_16;
            this.exportExcelMenu.Name = "exportExcelMenu";
            this.exportExcelMenu.Size = new System.Drawing.Size(230, 22);
            this.exportExcelMenu.Tag = "SellListForm";
            this.exportExcelMenu.Text = "فاکتورهای فروش";
            this.exportExcelMenu.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // emailMenu
            // 
            this.emailMenu.Name = "emailMenu";
            this.emailMenu.Size = new System.Drawing.Size(230, 22);
            this.emailMenu.Tag = "ReturnListForm";
            this.emailMenu.Text = "برگشت از فروش";
            this.emailMenu.Click += new System.EventHandler(this.OpenReturnFactorList);
            // 
            // userRightsMenu
            // 
            this.userRightsMenu.Name = "userRightsMenu";
            this.userRightsMenu.Size = new System.Drawing.Size(230, 22);
            this.userRightsMenu.Tag = "BackListForm";
            this.userRightsMenu.Text = "برگشت از خرید";
            this.userRightsMenu.Click += new System.EventHandler(this.OpenBackFactorList);
            // 
            // logMenu
            // 
            this.logMenu.Name = "logMenu";
            this.logMenu.Size = new System.Drawing.Size(230, 22);
            this.logMenu.Tag = "SellAddFastForm";
            this.logMenu.Text = "فروش سریع";
            this.logMenu.Click += new System.EventHandler(this.OpenSellAddFast);
            // 
            // hashCheckMenu
            // 
            this.hashCheckMenu.Image = EasyAccPlusServer.Properties.Resources.BarcodeCircle_16;
            this.hashCheckMenu.Name = "hashCheckMenu";
            this.hashCheckMenu.Size = new System.Drawing.Size(230, 22);
            this.hashCheckMenu.Tag = "SellAddQuickForm";
            this.hashCheckMenu.Text = "فروش فوری با بارکد";
            this.hashCheckMenu.Click += new System.EventHandler(this.OpenSellAddQuick);
            // 
            // accountingMenu
            // 
            this.accountingMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.languageMenu,
                this.themeMenu,
                this.fontMenu,
                this.backgroundMenu,
                this.versionMenu,
                this.registerMenu,
                this.calendarMenu,
                this.calculatorMenu,
                this.noteMenu,
                this.toolsMenuExtra,
                this.recentMenu,
                this.favoritesMenu,
                this.shortcutsMenu});
            this.accountingMenu.Name = "accountingMenu";
            this.accountingMenu.Size = new System.Drawing.Size(82, 20);
            this.accountingMenu.Text = "خزانه داری";
            // 
            // languageMenu
            // 
            this.languageMenu.Image = EasyAccPlusServer.Properties.Resources.Pay_16;
            this.languageMenu.Name = "languageMenu";
            this.languageMenu.Size = new System.Drawing.Size(230, 22);
            this.languageMenu.Tag = "ReceiveListForm";
            this.languageMenu.Text = "دریافت ها";
            this.languageMenu.Click += new System.EventHandler(this.OpenReceivedList);
            // 
            // themeMenu
            // 
            this.themeMenu.Name = "themeMenu";
            this.themeMenu.Size = new System.Drawing.Size(230, 22);
            this.themeMenu.Tag = "PayListForm";
            this.themeMenu.Text = "پرداخت ها";
            this.themeMenu.Click += new System.EventHandler(this.OpenPayList);
            // 
            // fontMenu
            // 
            this.fontMenu.Name = "fontMenu";
            this.fontMenu.Size = new System.Drawing.Size(230, 22);
            this.fontMenu.Tag = "CostListForm";
            this.fontMenu.Text = "هزینه ها";
            this.fontMenu.Click += new System.EventHandler(this.OpenCostList);
            // 
            // backgroundMenu
            // 
            this.backgroundMenu.Name = "backgroundMenu";
            this.backgroundMenu.Size = new System.Drawing.Size(230, 22);
            this.backgroundMenu.Tag = "IncomeListForm";
            this.backgroundMenu.Text = "درآمدها";
            this.backgroundMenu.Click += new System.EventHandler(this.OpenIncomeList);
            // 
            // versionMenu
            // 
            this.versionMenu.Name = "versionMenu";
            this.versionMenu.Size = new System.Drawing.Size(230, 22);
            this.versionMenu.Tag = "HarvestListForm";
            this.versionMenu.Text = "برداشت ها";
            this.versionMenu.Click += new System.EventHandler(this.OpenHarvestList);
            // 
            // registerMenu
            // 
            this.registerMenu.Name = "registerMenu";
            this.registerMenu.Size = new System.Drawing.Size(230, 22);
            this.registerMenu.Tag = "FundListForm";
            this.registerMenu.Text = "سرمایه گذاری";
            this.registerMenu.Click += new System.EventHandler(this.OpenFundList);
            // 
            // calendarMenu
            // 
            this.calendarMenu.Name = "calendarMenu";
            this.calendarMenu.Size = new System.Drawing.Size(230, 22);
            this.calendarMenu.Tag = "DebtorListForm";
            this.calendarMenu.Text = "بدهکاران";
            this.calendarMenu.Click += new System.EventHandler(this.OpenDebtorList);
            // 
            // calculatorMenu
            // 
            this.calculatorMenu.Name = "calculatorMenu";
            this.calculatorMenu.Size = new System.Drawing.Size(230, 22);
            this.calculatorMenu.Tag = "CreditorListForm";
            this.calculatorMenu.Text = "بستانکاران";
            this.calculatorMenu.Click += new System.EventHandler(this.OpenCreditorList);
            // 
            // noteMenu
            // 
            this.noteMenu.Name = "noteMenu";
            this.noteMenu.Size = new System.Drawing.Size(230, 22);
            this.noteMenu.Tag = "BuyCheckListForm";
            this.noteMenu.Text = "چک های پرداختی";
            this.noteMenu.Click += new System.EventHandler(this.OpenBuyCheckList);
            // 
            // toolsMenuExtra
            // 
            this.toolsMenuExtra.Name = "toolsMenuExtra";
            this.toolsMenuExtra.Size = new System.Drawing.Size(230, 22);
            this.toolsMenuExtra.Tag = "SellCheckListForm";
            this.toolsMenuExtra.Text = "چک های دریافتی";
            this.toolsMenuExtra.Click += new System.EventHandler(this.OpenSellCheckList);
            // 
            // recentMenu
            // 
            this.recentMenu.Name = "recentMenu";
            this.recentMenu.Size = new System.Drawing.Size(230, 22);
            this.recentMenu.Tag = "TransferListForm";
            this.recentMenu.Text = "انتقال وجه بین حساب ها";
            this.recentMenu.Click += new System.EventHandler(this.OpenTransferList);
            // 
            // favoritesMenu
            // 
            this.favoritesMenu.Name = "favoritesMenu";
            this.favoritesMenu.Size = new System.Drawing.Size(230, 22);
            this.favoritesMenu.Tag = "DealingListForm";
            this.favoritesMenu.Text = "معاملات";
            this.favoritesMenu.Click += new System.EventHandler(this.OpenDealingList);
            // 
            // shortcutsMenu
            // 
            this.shortcutsMenu.Name = "shortcutsMenu";
            this.shortcutsMenu.Size = new System.Drawing.Size(230, 22);
            this.shortcutsMenu.Tag = "CheckPrintForm";
            this.shortcutsMenu.Text = "چاپ چک";
            this.shortcutsMenu.Click += new System.EventHandler(this.PrintBuyCheck);
            // 
            // reportsMenu
            // 
            this.reportsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.dashboardMenu,
                this.stockReportMenu,
                this.alertsMenu,
                this.tasksMenu,
                this.cameraMenu,
                this.serverMenu,
                this.clientMenu,
                this.purchaseReportMenu,
                this.salesReportMenu,
                this.connectionMenu,
                this.securityMenu,
                this.encryptMenu,
                this.accessMenu,
                this.permissionsMenu});
            this.reportsMenu.Name = "reportsMenu";
            this.reportsMenu.Size = new System.Drawing.Size(68, 20);
            this.reportsMenu.Text = "گزارش ها";
            // 
            // dashboardMenu
            // 
            this.dashboardMenu.Name = "dashboardMenu";
            this.dashboardMenu.Size = new System.Drawing.Size(230, 22);
            this.dashboardMenu.Tag = "PersonReportForm";
            this.dashboardMenu.Text = "گزارش اشخاص";
            this.dashboardMenu.Click += new System.EventHandler(this.OpenPersonReport);
            // 
            // stockReportMenu
            // 
            this.stockReportMenu.Name = "stockReportMenu";
            this.stockReportMenu.Size = new System.Drawing.Size(230, 22);
            this.stockReportMenu.Tag = "ProductInvReportForm";
            this.stockReportMenu.Text = "گزارش موجودی کالاها";
            this.stockReportMenu.Click += new System.EventHandler(this.OpenProductInvReport);
            // 
            // alertsMenu
            // 
            this.alertsMenu.Name = "alertsMenu";
            this.alertsMenu.Size = new System.Drawing.Size(230, 22);
            this.alertsMenu.Tag = "KardeksInvReportForm";
            this.alertsMenu.Text = "کاردکس کالا";
            this.alertsMenu.Click += new System.EventHandler(this.OpenKardexReport);
            // 
            // tasksMenu
            // 
            this.tasksMenu.Name = "tasksMenu";
            this.tasksMenu.Size = new System.Drawing.Size(230, 22);
            this.tasksMenu.Tag = "ServiceReportForm";
            this.tasksMenu.Text = "گزارش خدمات";
            this.tasksMenu.Click += new System.EventHandler(this.OpenServiceReport);
            // 
            // cameraMenu
            // 
            this.cameraMenu.Name = "cameraMenu";
            this.cameraMenu.Size = new System.Drawing.Size(230, 22);
            this.cameraMenu.Tag = "ProductPriceInvReportForm";
            this.cameraMenu.Text = "گزارش قیمت کالاها";
            this.cameraMenu.Click += new System.EventHandler(this.OpenProductPriceReport);
            // 
            // serverMenu
            // 
            this.serverMenu.Name = "serverMenu";
            this.serverMenu.Size = new System.Drawing.Size(230, 22);
            this.serverMenu.Tag = "FullEXReportForm";
            this.serverMenu.Text = "گزارش کامل کالا";
            this.serverMenu.Click += new System.EventHandler(this.OpenFullExReport);
            // 
            // clientMenu
            // 
            this.clientMenu.Name = "clientMenu";
            this.clientMenu.Size = new System.Drawing.Size(230, 22);
            this.clientMenu.Tag = "AllFactorReportForm";
            this.clientMenu.Text = "گزارش همه فاکتورها";
            this.clientMenu.Click += new System.EventHandler(this.OpenFactorReport);
            // 
            // purchaseReportMenu
            // 
            this.purchaseReportMenu.Image = EasyAccPlusServer.Properties.Resources.Report_16;
            this.purchaseReportMenu.Name = "purchaseReportMenu";
            this.purchaseReportMenu.Size = new System.Drawing.Size(230, 22);
            this.purchaseReportMenu.Tag = "BuyReportForm";
            this.purchaseReportMenu.Text = "گزارش فاکتورهای خرید";
            this.purchaseReportMenu.Click += new System.EventHandler(this.OpenBuyFactorReport);
            // 
            // salesReportMenu
            // 
            this.salesReportMenu.Image = EasyAccPlusServer.Properties.Resources.Report_16;
            this.salesReportMenu.Name = "salesReportMenu";
            this.salesReportMenu.Size = new System.Drawing.Size(230, 22);
            this.salesReportMenu.Tag = "SellReportForm";
            this.salesReportMenu.Text = "گزارش فاکتورهای فروش";
            this.salesReportMenu.Click += new System.EventHandler(this.OpenSellFactorReport);
            // 
            // connectionMenu
            // 
            this.connectionMenu.Name = "connectionMenu";
            this.connectionMenu.Size = new System.Drawing.Size(230, 22);
            this.connectionMenu.Tag = "PreSellReportForm";
            this.connectionMenu.Text = "گزارش پیش فاکتورها";
            this.connectionMenu.Click += new System.EventHandler(this.OpenPreSellFactorReport);
            // 
            // securityMenu
            // 
            this.securityMenu.Name = "securityMenu";
            this.securityMenu.Size = new System.Drawing.Size(230, 22);
            this.securityMenu.Tag = "ReturnReportForm";
            this.securityMenu.Text = "گزارش برگشت از فروش";
            this.securityMenu.Click += new System.EventHandler(this.OpenReturnFactorReport);
            // 
            // encryptMenu
            // 
            this.encryptMenu.Name = "encryptMenu";
            this.encryptMenu.Size = new System.Drawing.Size(230, 22);
            this.encryptMenu.Tag = "BackReportForm";
            this.encryptMenu.Text = "گزارش برگشت از خرید";
            this.encryptMenu.Click += new System.EventHandler(this.OpenBackFactorReport);
            // 
            // accessMenu
            // 
            this.accessMenu.Name = "accessMenu";
            this.accessMenu.Size = new System.Drawing.Size(230, 22);
            this.accessMenu.Tag = "ProfitFactorReportForm";
            this.accessMenu.Text = "گزارش سود فاکتورها";
            this.accessMenu.Click += new System.EventHandler(this.OpenProfitFactorReport);
            // 
            // permissionsMenu
            // 
            this.permissionsMenu.Name = "permissionsMenu";
            this.permissionsMenu.Size = new System.Drawing.Size(230, 22);
            this.permissionsMenu.Tag = "FactorChartForm";
            this.permissionsMenu.Text = "نمودار فاکتورها";
            this.permissionsMenu.Click += new System.EventHandler(this.OpenFactorChart);
            // 
            // homeMenuExtra
            // 
            this.homeMenuExtra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.avatarMenu,
                this.signOutMenu,
                this.signInMenu,
                this.pinMenu,
                this.lockMenu,
                this.unlockMenu,
                this.sessionMenu,
                this.timeoutMenu,
                this.shutdownMenu,
                this.contextPasteMenu});
            this.homeMenuExtra.Name = "homeMenuExtra";
            this.homeMenuExtra.Size = new System.Drawing.Size(145, 20);
            this.homeMenuExtra.Text = "گزارش انبار و تولید";
            // 
            // avatarMenu
            // 
            this.avatarMenu.Name = "avatarMenu";
            this.avatarMenu.Size = new System.Drawing.Size(230, 22);
            this.avatarMenu.Tag = "ProductStoreReportForm";
            this.avatarMenu.Text = "گزارش موجودی انبارها";
            this.avatarMenu.Click += new System.EventHandler(this.OpenProductStoreReport);
            // 
            // signOutMenu
            // 
            this.signOutMenu.Name = "signOutMenu";
            this.signOutMenu.Size = new System.Drawing.Size(230, 22);
            this.signOutMenu.Tag = "EnterReportForm";
            this.signOutMenu.Text = "گزارش ورود کالا";
            this.signOutMenu.Click += new System.EventHandler(this.OpenEnterWarehouseReport);
            // 
            // signInMenu
            // 
            this.signInMenu.Name = "signInMenu";
            this.signInMenu.Size = new System.Drawing.Size(230, 22);
            this.signInMenu.Tag = "ExitReportForm";
            this.signInMenu.Text = "گزارش خروج کالا";
            this.signInMenu.Click += new System.EventHandler(this.OpenExitWarehouseReport);
            // 
            // pinMenu
            // 
            this.pinMenu.Name = "pinMenu";
            this.pinMenu.Size = new System.Drawing.Size(230, 22);
            this.pinMenu.Tag = "InBackReportForm";
            this.pinMenu.Text = "گزارش برگشت به انبار";
            this.pinMenu.Click += new System.EventHandler(this.OpenInBackWarehouseReport);
            // 
            // lockMenu
            // 
            this.lockMenu.Name = "lockMenu";
            this.lockMenu.Size = new System.Drawing.Size(230, 22);
            this.lockMenu.Tag = "OutBackReportForm";
            this.lockMenu.Text = "گزارش برگشت از انبار";
            this.lockMenu.Click += new System.EventHandler(this.OpenOutBackWarehouseReport);
            // 
            // unlockMenu
            // 
            this.unlockMenu.Name = "unlockMenu";
            this.unlockMenu.Size = new System.Drawing.Size(230, 22);
            this.unlockMenu.Tag = "TransitReportForm";
            this.unlockMenu.Text = "گزارش انتقال بین انبارها";
            this.unlockMenu.Click += new System.EventHandler(this.OpenTransitReport);
            // 
            // sessionMenu
            // 
            this.sessionMenu.Name = "sessionMenu";
            this.sessionMenu.Size = new System.Drawing.Size(230, 22);
            this.sessionMenu.Tag = "RequestReportForm";
            this.sessionMenu.Text = "گزارش درخواست کالا";
            this.sessionMenu.Click += new System.EventHandler(this.OpenRequestReport);
            // 
            // timeoutMenu
            // 
            this.timeoutMenu.Name = "timeoutMenu";
            this.timeoutMenu.Size = new System.Drawing.Size(230, 22);
            this.timeoutMenu.Tag = "ManufactureReportForm";
            this.timeoutMenu.Text = "گزارش تولید کالا";
            this.timeoutMenu.Click += new System.EventHandler(this.OpenManufactureReport);
            // 
            // shutdownMenu
            // 
            this.shutdownMenu.Name = "shutdownMenu";
            this.shutdownMenu.Size = new System.Drawing.Size(230, 22);
            this.shutdownMenu.Tag = "ProfitManuProductReportForm";
            this.shutdownMenu.Text = "گزارش سود کالاهای تولیدی";
            this.shutdownMenu.Click += new System.EventHandler(this.OpenProfitManuProductReport);
            // 
            // contextPasteMenu
            // 
            this.contextPasteMenu.Name = "contextPasteMenu";
            this.contextPasteMenu.Size = new System.Drawing.Size(230, 22);
            this.contextPasteMenu.Tag = "AssetReportForm";
            this.contextPasteMenu.Text = "گزارش اموال و دارایی ها";
            this.contextPasteMenu.Click += new System.EventHandler(this.OpenAssetReport);
            // 
            // chartsMenu
            // 
            this.chartsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.contextSaveMenu,
                this.contextExportMenu,
                this.contextGroupMenu,
                this.contextUndoMenu,
                this.contextRedoMenu,
                this.contextHelpMenu,
                this.contextUnlockMenu,
                this.debtReportMenu,
                this.tabNewMenu,
                this.tabCloseMenu,
                this.tabUnpinMenu,
                this.tabMoveLeftMenu,
                this.tabMoveRightMenu,
                this.profitMenu,
                this.tabCopyPathMenu,
                this.graphsMenu});
            this.chartsMenu.Name = "chartsMenu";
            this.chartsMenu.Size = new System.Drawing.Size(110, 20);
            this.chartsMenu.Text = "گزارش های مالی";
            // 
            // contextSaveMenu
            // 
            this.contextSaveMenu.Name = "contextSaveMenu";
            this.contextSaveMenu.Size = new System.Drawing.Size(230, 22);
            this.contextSaveMenu.Tag = "ReceiveReportForm";
            this.contextSaveMenu.Text = "گزارش دریافت ها";
            this.contextSaveMenu.Click += new System.EventHandler(this.OpenReceivedReport);
            // 
            // contextExportMenu
            // 
            this.contextExportMenu.Name = "contextExportMenu";
            this.contextExportMenu.Size = new System.Drawing.Size(230, 22);
            this.contextExportMenu.Tag = "PayReportForm";
            this.contextExportMenu.Text = "گزارش پرداخت ها";
            this.contextExportMenu.Click += new System.EventHandler(this.OpenPayReport);
            // 
            // contextGroupMenu
            // 
            this.contextGroupMenu.Name = "contextGroupMenu";
            this.contextGroupMenu.Size = new System.Drawing.Size(230, 22);
            this.contextGroupMenu.Tag = "CostReportForm";
            this.contextGroupMenu.Text = "گزارش هزینه ها";
            this.contextGroupMenu.Click += new System.EventHandler(this.OpenCostReport);
            // 
            // contextUndoMenu
            // 
            this.contextUndoMenu.Name = "contextUndoMenu";
            this.contextUndoMenu.Size = new System.Drawing.Size(230, 22);
            this.contextUndoMenu.Tag = "IncomeReportForm";
            this.contextUndoMenu.Text = "گزارش درآمدها";
            this.contextUndoMenu.Click += new System.EventHandler(this.OpenIncomeReport);
            // 
            // contextRedoMenu
            // 
            this.contextRedoMenu.Name = "contextRedoMenu";
            this.contextRedoMenu.Size = new System.Drawing.Size(230, 22);
            this.contextRedoMenu.Tag = "HarvestReportForm";
            this.contextRedoMenu.Text = "گزارش برداشت ها";
            this.contextRedoMenu.Click += new System.EventHandler(this.OpenHarvestReport);
            // 
            // contextHelpMenu
            // 
            this.contextHelpMenu.Name = "contextHelpMenu";
            this.contextHelpMenu.Size = new System.Drawing.Size(230, 22);
            this.contextHelpMenu.Tag = "FundReportForm";
            this.contextHelpMenu.Text = "گزارش سرمایه ها";
            this.contextHelpMenu.Click += new System.EventHandler(this.OpenFundReport);
            // 
            // contextUnlockMenu
            // 
            this.contextUnlockMenu.Name = "contextUnlockMenu";
            this.contextUnlockMenu.Size = new System.Drawing.Size(230, 22);
            this.contextUnlockMenu.Tag = "BankReportForm";
            this.contextUnlockMenu.Text = "گزارش حساب های بانکی";
            this.contextUnlockMenu.Click += new System.EventHandler(this.OpenBankReport);
            // 
            // debtReportMenu
            // 
            this.debtReportMenu.Name = "debtReportMenu";
            this.debtReportMenu.Size = new System.Drawing.Size(230, 22);
            this.debtReportMenu.Tag = "CreditorDebtorReportForm";
            this.debtReportMenu.Text = "گزارش بدهکاران و بستانکاران";
            this.debtReportMenu.Click += new System.EventHandler(this.OpenCreditorDebtorReport);
            // 
            // tabNewMenu
            // 
            this.tabNewMenu.Name = "tabNewMenu";
            this.tabNewMenu.Size = new System.Drawing.Size(230, 22);
            this.tabNewMenu.Tag = "BuyCheckReportForm";
            this.tabNewMenu.Text = "گزارش چک های پرداختی";
            this.tabNewMenu.Click += new System.EventHandler(this.OpenBuyCheckReport);
            // 
            // tabCloseMenu
            // 
            this.tabCloseMenu.Name = "tabCloseMenu";
            this.tabCloseMenu.Size = new System.Drawing.Size(230, 22);
            this.tabCloseMenu.Tag = "SellCheckReportForm";
            this.tabCloseMenu.Text = "گزارش چک های دریافتی";
            this.tabCloseMenu.Click += new System.EventHandler(this.OpenSellCheckReport);
            // 
            // tabUnpinMenu
            // 
            this.tabUnpinMenu.Name = "tabUnpinMenu";
            this.tabUnpinMenu.Size = new System.Drawing.Size(230, 22);
            this.tabUnpinMenu.Tag = "TransferReportForm";
            this.tabUnpinMenu.Text = "گزارش انتقال وجه";
            this.tabUnpinMenu.Click += new System.EventHandler(this.OpenTransferReport);
            // 
            // tabMoveLeftMenu
            // 
            this.tabMoveLeftMenu.Name = "tabMoveLeftMenu";
            this.tabMoveLeftMenu.Size = new System.Drawing.Size(230, 22);
            this.tabMoveLeftMenu.Tag = "DealingReportForm";
            this.tabMoveLeftMenu.Text = "گزارش معاملات";
            this.tabMoveLeftMenu.Click += new System.EventHandler(this.OpenDealingReport);
            // 
            // tabMoveRightMenu
            // 
            this.tabMoveRightMenu.Name = "tabMoveRightMenu";
            this.tabMoveRightMenu.Size = new System.Drawing.Size(230, 22);
            this.tabMoveRightMenu.Tag = "FinancialReportForm";
            this.tabMoveRightMenu.Text = "گزارش اسناد مالی";
            this.tabMoveRightMenu.Click += new System.EventHandler(this.OpenFinancialReport);
            // 
            // profitMenu
            // 
            this.profitMenu.Name = "profitMenu";
            this.profitMenu.Size = new System.Drawing.Size(230, 22);
            this.profitMenu.Tag = "ProfitReportForm";
            this.profitMenu.Text = "سود و زیان";
            this.profitMenu.Click += new System.EventHandler(this.OpenProfitReport);
            // 
            // tabCopyPathMenu
            // 
            this.tabCopyPathMenu.Image = EasyAccPlusServer.Properties.Resources.Report_16;
            this.tabCopyPathMenu.Name = "tabCopyPathMenu";
            this.tabCopyPathMenu.Size = new System.Drawing.Size(230, 22);
            this.tabCopyPathMenu.Tag = "FullReportForm";
            this.tabCopyPathMenu.Text = "گزارش کامل";
            this.tabCopyPathMenu.Click += new System.EventHandler(this.OpenFullReport);
            // 
            // graphsMenu
            // 
            this.graphsMenu.Name = "graphsMenu";
            this.graphsMenu.Size = new System.Drawing.Size(230, 22);
            this.graphsMenu.Tag = "FinanceChartForm";
            this.graphsMenu.Text = "نمودار مالی";
            this.graphsMenu.Click += new System.EventHandler(this.OpenFinanceChart);
            // 
            // accountsMenu
            // 
            this.accountsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.journalMenu,
                this.ledgerMenu,
                this.tabRefreshMenu,
                this.tabRenameMenu,
                this.tabDuplicateMenu,
                this.balanceMenu,
                this.tabFloatMenu});
            this.accountsMenu.Name = "accountsMenu";
            this.accountsMenu.Size = new System.Drawing.Size(47, 20);
            this.accountsMenu.Text = "دفاتر";
            // 
            // journalMenu
            // 
            this.journalMenu.Name = "journalMenu";
            this.journalMenu.Size = new System.Drawing.Size(230, 22);
            this.journalMenu.Tag = "DaftarRooznamehReportForm";
            this.journalMenu.Text = "دفتر روزنامه";
            this.journalMenu.Click += new System.EventHandler(this.OpenRooznamehReport);
            // 
            // ledgerMenu
            // 
            this.ledgerMenu.Name = "ledgerMenu";
            this.ledgerMenu.Size = new System.Drawing.Size(230, 22);
            this.ledgerMenu.Tag = "DaftarKolReportForm";
            this.ledgerMenu.Text = "دفتر کل";
            this.ledgerMenu.Click += new System.EventHandler(this.OpenKolReport);
            // 
            // tabRefreshMenu
            // 
            this.tabRefreshMenu.Name = "tabRefreshMenu";
            this.tabRefreshMenu.Size = new System.Drawing.Size(230, 22);
            this.tabRefreshMenu.Tag = "DaftarMoeenReportForm";
            this.tabRefreshMenu.Text = "دفتر معین";
            this.tabRefreshMenu.Click += new System.EventHandler(this.OpenMoeenReport);
            // 
            // tabRenameMenu
            // 
            this.tabRenameMenu.Name = "tabRenameMenu";
            this.tabRenameMenu.Size = new System.Drawing.Size(230, 22);
            this.tabRenameMenu.Tag = "DaftarMHReportForm";
            this.tabRenameMenu.Text = "دفتر بانک و صندوق";
            this.tabRenameMenu.Click += new System.EventHandler(this.OpenDaftarMHReport);
            // 
            // tabDuplicateMenu
            // 
            this.tabDuplicateMenu.Name = "tabDuplicateMenu";
            this.tabDuplicateMenu.Size = new System.Drawing.Size(230, 22);
            this.tabDuplicateMenu.Tag = "";
            this.tabDuplicateMenu.Text = "دفتر تجاری";
            this.tabDuplicateMenu.Click += new System.EventHandler(this.OpenDaftarTejariReport);
            // 
            // balanceMenu
            // 
            this.balanceMenu.Name = "balanceMenu";
            this.balanceMenu.Size = new System.Drawing.Size(230, 22);
            this.balanceMenu.Tag = "TaraznamehReportForm";
            this.balanceMenu.Text = "ترازنامه";
            this.balanceMenu.Click += new System.EventHandler(this.OpenTaraznamehReport);
            // 
            // tabFloatMenu
            // 
            this.tabFloatMenu.Name = "tabFloatMenu";
            this.tabFloatMenu.Size = new System.Drawing.Size(230, 22);
            this.tabFloatMenu.Tag = "TarazAzmayeshiReportForm";
            this.tabFloatMenu.Text = "تراز آزمایشی";
            this.tabFloatMenu.Click += new System.EventHandler(this.OpenTarazAzmayeshiReport);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.EditMenuItem,
                this.remindersMenu,
                this.contactMenu,
                this.clockMenu,
                this.mailMenu,
                this.clockSettingsMenu,
                this.auditMenu,
                this.clockThemeMenu,
                this.clockSizeMenu});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Size = new System.Drawing.Size(61, 20);
            this.toolsMenu.Text = "امکانات";
            // 
            // EditMenuItem
            // 
            this.EditMenuItem.Name = "EditMenuItem";
            this.EditMenuItem.Size = new System.Drawing.Size(230, 22);
            this.EditMenuItem.Tag = "MainSettingsForm";
            this.EditMenuItem.Text = "تنظیمات نرم افزار";
            this.EditMenuItem.Click += new System.EventHandler(this.OpenMainSettings);
            // 
            // remindersMenu
            // 
            this.remindersMenu.Name = "remindersMenu";
            this.remindersMenu.Size = new System.Drawing.Size(230, 22);
            this.remindersMenu.Tag = "ReminderListForm";
            this.remindersMenu.Text = "یادآوری ها";
            this.remindersMenu.Click += new System.EventHandler(this.OpenReminderList);
            // 
            // contactMenu
            // 
            this.contactMenu.Name = "contactMenu";
            this.contactMenu.Size = new System.Drawing.Size(230, 22);
            this.contactMenu.Tag = "TellListForm";
            this.contactMenu.Text = "دفترچه تلفن";
            this.contactMenu.Click += new System.EventHandler(this.OpenTellList);
            // 
            // clockMenu
            // 
            this.clockMenu.Name = "clockMenu";
            this.clockMenu.Size = new System.Drawing.Size(230, 22);
            this.clockMenu.Tag = "AllBankListForm";
            this.clockMenu.Text = "بانک های کشور";
            this.clockMenu.Click += new System.EventHandler(this.OpenAllBankList);
            // 
            // mailMenu
            // 
            this.mailMenu.Name = "mailMenu";
            this.mailMenu.Size = new System.Drawing.Size(230, 22);
            this.mailMenu.Tag = "SMSGroupSendForm";
            this.mailMenu.Text = "ارسال پیامک گروهی";
            this.mailMenu.Click += new System.EventHandler(this.SendGroupSms);
            // 
            // clockSettingsMenu
            // 
            this.clockSettingsMenu.Name = "clockSettingsMenu";
            this.clockSettingsMenu.Size = new System.Drawing.Size(230, 22);
            this.clockSettingsMenu.Tag = "PosPriceForm";
            this.clockSettingsMenu.Text = "تعرفه کارتخوان";
            this.clockSettingsMenu.Click += new System.EventHandler(this.OpenPosPrices);
            // 
            // auditMenu
            // 
            this.auditMenu.Name = "auditMenu";
            this.auditMenu.Size = new System.Drawing.Size(230, 22);
            this.auditMenu.Tag = "CheckingForm";
            this.auditMenu.Text = "بررسی اسناد";
            this.auditMenu.Click += new System.EventHandler(this.ShowChecking);
            // 
            // clockThemeMenu
            // 
            this.clockThemeMenu.Name = "clockThemeMenu";
            this.clockThemeMenu.Size = new System.Drawing.Size(230, 22);
            this.clockThemeMenu.Tag = "ToolsForm";
            this.clockThemeMenu.Text = "ابزارهای جانبی";
            this.clockThemeMenu.Click += new System.EventHandler(this.OpenMainTools);
            // 
            // clockSizeMenu
            // 
            this.clockSizeMenu.Name = "clockSizeMenu";
            this.clockSizeMenu.Size = new System.Drawing.Size(230, 22);
            this.clockSizeMenu.Tag = "Game";
            this.clockSizeMenu.Text = "بازی و سرگرمی";
            this.clockSizeMenu.Click += new System.EventHandler(this.OpenGameTools);
            // 
            // databaseMenu
            // 
            this.databaseMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.BackupMenuItem,
                this.RestoreMenuItem,
                this.tagMenuItemA,
                this.tagMenuItemB,
                this.tagMenuItemC,
                this.DatabaseMenuItem,
                this.suppliersMenuItem,
                this.FinanceMenuItem,
                this.SystemMenuItem});
            this.databaseMenu.Name = "databaseMenu";
            this.databaseMenu.Size = new System.Drawing.Size(61, 20);
            this.databaseMenu.Text = "اطلاعات";
            // 
            // BackupMenuItem
            // 
            this.BackupMenuItem.Image = EasyAccPlusServer.Properties.Resources.Database_16;
            this.BackupMenuItem.Name = "BackupMenuItem";
            this.BackupMenuItem.Size = new System.Drawing.Size(230, 22);
            this.BackupMenuItem.Tag = "BackupForm";
            this.BackupMenuItem.Text = "پشتیبان گیری";
            this.BackupMenuItem.Click += new System.EventHandler(this.ShowBackupDialog);
            // 
            // RestoreMenuItem
            // 
            this.RestoreMenuItem.Name = "RestoreMenuItem";
            this.RestoreMenuItem.Size = new System.Drawing.Size(230, 22);
            this.RestoreMenuItem.Tag = "RestoreForm";
            this.RestoreMenuItem.Text = "بازیابی اطلاعات";
            this.RestoreMenuItem.Click += new System.EventHandler(this.ShowRestoreDialog);
            // 
            // tagMenuItemA
            // 
            this.tagMenuItemA.Name = "tagMenuItemA";
            this.tagMenuItemA.Size = new System.Drawing.Size(230, 22);
            this.tagMenuItemA.Tag = "AutoBackupForm";
            this.tagMenuItemA.Text = "پشتیبان گیری خودکار";
            this.tagMenuItemA.Click += new System.EventHandler(this.ShowAutoBackup);
            // 
            // tagMenuItemB
            // 
            this.tagMenuItemB.Name = "tagMenuItemB";
            this.tagMenuItemB.Size = new System.Drawing.Size(230, 22);
            this.tagMenuItemB.Tag = "WebBackupForm";
            this.tagMenuItemB.Text = "پشتیبان گیری اینترنتی";
            this.tagMenuItemB.Click += new System.EventHandler(this.OpenWebBackup);
            // 
            // tagMenuItemC
            // 
            this.tagMenuItemC.Name = "tagMenuItemC";
            this.tagMenuItemC.Size = new System.Drawing.Size(230, 22);
            this.tagMenuItemC.Tag = "";
            this.tagMenuItemC.Text = "گزارش پشتیبان ها";
            this.tagMenuItemC.Click += new System.EventHandler(this.OpenBackupReport);
            // 
            // DatabaseMenuItem
            // 
            this.DatabaseMenuItem.Name = "DatabaseMenuItem";
            this.DatabaseMenuItem.Size = new System.Drawing.Size(230, 22);
            this.DatabaseMenuItem.Tag = "";
            this.DatabaseMenuItem.Text = "بهینه سازی اطلاعات";
            this.DatabaseMenuItem.Click += new System.EventHandler(this.OptimiseDatabase);
            // 
            // suppliersMenuItem
            // 
            this.suppliersMenuItem.Name = "suppliersMenuItem";
            this.suppliersMenuItem.Size = new System.Drawing.Size(230, 22);
            this.suppliersMenuItem.Tag = "";
            this.suppliersMenuItem.Text = "حذف اطلاعات و شروع مجدد";
            this.suppliersMenuItem.Click += new System.EventHandler(this.ResetDatabase);
            // 
            // FinanceMenuItem
            // 
            this.FinanceMenuItem.Name = "FinanceMenuItem";
            this.FinanceMenuItem.Size = new System.Drawing.Size(230, 22);
            this.FinanceMenuItem.Tag = "";
            this.FinanceMenuItem.Text = "شروع سال مالی جدید";
            this.FinanceMenuItem.Click += new System.EventHandler(this.StartNewYear);
            // 
            // SystemMenuItem
            // 
            this.SystemMenuItem.Name = "SystemMenuItem";
            this.SystemMenuItem.Size = new System.Drawing.Size(230, 22);
            this.SystemMenuItem.Tag = "";
            this.SystemMenuItem.Text = "گزارش عملکرد کاربران";
            this.SystemMenuItem.Click += new System.EventHandler(this.OpenUserLogReport);
            // 
            // windowMenu
            // 
            this.windowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.closeAllMenu,
                this.clockToggleMenu});
            this.windowMenu.Name = "windowMenu";
            this.windowMenu.Size = new System.Drawing.Size(68, 20);
            this.windowMenu.Text = "پنجره ها";
            // 
            // closeAllMenu
            // 
            this.closeAllMenu.Name = "closeAllMenu";
            this.closeAllMenu.Size = new System.Drawing.Size(230, 22);
            this.closeAllMenu.Text = "بستن همه پنجره ها";
            this.closeAllMenu.Click += new System.EventHandler(this.CloseAllChildren);
            // 
            // clockToggleMenu
            // 
            this.clockToggleMenu.Name = "clockToggleMenu";
            this.clockToggleMenu.Size = new System.Drawing.Size(230, 22);
            this.clockToggleMenu.Text = "نمایش ساعت";
            this.clockToggleMenu.Click += new System.EventHandler(this.ToggleClockVisibility);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.exportPdfMenu,
                this.clockPositionMenu,
                this.onlineHelpMenu,
                this.supportMenu,
                this.networkMenu,
                this.checkUpdatesMenu,
                this.historyMenu,
                this.notesMenu,
                this.trialMenuItem,
                this.activateMenu,
                this.aboutMenu,
                this.AboutMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(54, 20);
            this.helpMenu.Text = "راهنما";
            // 
            // exportPdfMenu
            // 
            this.exportPdfMenu.Name = "exportPdfMenu";
            this.exportPdfMenu.Size = new System.Drawing.Size(230, 22);
            this.exportPdfMenu.Text = "راهنمای نرم افزار";
            this.exportPdfMenu.Click += new System.EventHandler(this.ShowPdfManual);
            // 
            // clockPositionMenu
            // 
            this.clockPositionMenu.Name = "clockPositionMenu";
            this.clockPositionMenu.Size = new System.Drawing.Size(230, 22);
            this.clockPositionMenu.Text = "آموزش ویدیویی";
            this.clockPositionMenu.Click += new System.EventHandler(this.ShowPdfLicense);
            // 
            // onlineHelpMenu
            // 
            this.onlineHelpMenu.Name = "onlineHelpMenu";
            this.onlineHelpMenu.Size = new System.Drawing.Size(230, 22);
            this.onlineHelpMenu.Text = "راهنمای آنلاین";
            this.onlineHelpMenu.Click += new System.EventHandler(this.OpenHelpLink);
            // 
            // supportMenu
            // 
            this.supportMenu.Name = "supportMenu";
            this.supportMenu.Size = new System.Drawing.Size(230, 22);
            this.supportMenu.Text = "پشتیبانی آنلاین";
            this.supportMenu.Click += new System.EventHandler(this.OpenSupportLink);
            // 
            // networkMenu
            // 
            this.networkMenu.Name = "networkMenu";
            this.networkMenu.Size = new System.Drawing.Size(230, 22);
            this.networkMenu.Text = "وب سایت";
            this.networkMenu.Click += new System.EventHandler(this.OpenWebsiteLink);
            // 
            // checkUpdatesMenu
            // 
            this.checkUpdatesMenu.Name = "checkUpdatesMenu";
            this.checkUpdatesMenu.Size = new System.Drawing.Size(230, 22);
            this.checkUpdatesMenu.Text = "بروزرسانی نرم افزار";
            this.checkUpdatesMenu.Click += new System.EventHandler(this.ShowUpdate);
            // 
            // historyMenu
            // 
            this.historyMenu.Name = "historyMenu";
            this.historyMenu.Size = new System.Drawing.Size(230, 22);
            this.historyMenu.Text = "تغییرات نسخه ها";
            this.historyMenu.Click += new System.EventHandler(this.OpenHistory);
            // 
            // notesMenu
            // 
            this.notesMenu.Name = "notesMenu";
            this.notesMenu.Size = new System.Drawing.Size(230, 22);
            this.notesMenu.Text = "نظرات و پیشنهادات";
            this.notesMenu.Click += new System.EventHandler(this.OpenCommentList);
            // 
            // trialMenuItem
            // 
            this.trialMenuItem.Name = "trialMenuItem";
            this.trialMenuItem.Size = new System.Drawing.Size(230, 22);
            this.trialMenuItem.Text = "فعال سازی نرم افزار";
            this.trialMenuItem.Click += new System.EventHandler(this.ShowActivation);
            // 
            // activateMenu
            // 
            this.activateMenu.Name = "activateMenu";
            this.activateMenu.Size = new System.Drawing.Size(230, 22);
            this.activateMenu.Text = "تمدید اعتبار نرم افزار";
            this.activateMenu.Click += new System.EventHandler(this.ShowActivation);
            // 
            // aboutMenu
            // 
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new System.Drawing.Size(230, 22);
            this.aboutMenu.Text = "درباره نرم افزار";
            this.aboutMenu.Click += new System.EventHandler(this.ShowAboutDialog);
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Size = new System.Drawing.Size(230, 22);
            this.AboutMenuItem.Text = "درباره والدالر";
            this.AboutMenuItem.Click += new System.EventHandler(this.ShowValdaLorAbout);
            // 
            // contextSettingsMenu
            // 
            this.contextSettingsMenu.Image = EasyAccPlusServer.Properties.Resources.up_1_16;
            this.contextSettingsMenu.Name = "contextSettingsMenu";
            this.contextSettingsMenu.Size = new System.Drawing.Size(28, 20);
            this.contextSettingsMenu.ToolTipText = "نمایش یا پنهان کردن نوار ابزار";
            this.contextSettingsMenu.Click += new System.EventHandler(this.ToggleToolBar);
            // 
            // contextRefreshAllMenu
            // 
            this.contextRefreshAllMenu.Name = "contextRefreshAllMenu";
            this.contextRefreshAllMenu.Size = new System.Drawing.Size(117, 20);
            this.contextRefreshAllMenu.Text = "راه اندازی مجدد";
            this.contextRefreshAllMenu.Click += new System.EventHandler(this.RestartApplication);
            // 
            // UserMenuItem
            // 
            this.UserMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.UsersMenuItem,
                this.passwordMenu,
                this.profileMenu,
                this.exitMenuItem});
            this.UserMenuItem.Name = "UserMenuItem";
            this.UserMenuItem.Size = new System.Drawing.Size(47, 20);
            this.UserMenuItem.Text = "کاربر";
            // 
            // UsersMenuItem
            // 
            this.UsersMenuItem.Name = "UsersMenuItem";
            this.UsersMenuItem.Size = new System.Drawing.Size(230, 22);
            this.UsersMenuItem.Text = "کاربران و دسترسی ها";
            this.UsersMenuItem.Click += new System.EventHandler(this.OpenUserList);
            // 
            // passwordMenu
            // 
            this.passwordMenu.Name = "passwordMenu";
            this.passwordMenu.Size = new System.Drawing.Size(230, 22);
            this.passwordMenu.Text = "تغییر کلمه عبور";
            this.passwordMenu.Click += new System.EventHandler(this.ChangeUserPassword);
            // 
            // profileMenu
            // 
            this.profileMenu.Name = "profileMenu";
            this.profileMenu.Size = new System.Drawing.Size(230, 22);
            this.profileMenu.Text = "مشخصات شرکت";
            this.profileMenu.Click += new System.EventHandler(this.ShowProfile);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(230, 22);
            this.exitMenuItem.Text = "خروج";
            this.exitMenuItem.Click += new System.EventHandler(this.ExitApplication);
            // 
            // ToolsMenuItem
            // 
            this.ToolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.printerSetupMenu,
                this.settingsMenu,
                this.updateMenu});
            this.ToolsMenuItem.Name = "ToolsMenuItem";
            this.ToolsMenuItem.Size = new System.Drawing.Size(61, 20);
            this.ToolsMenuItem.Text = "تنظیمات";
            // 
            // printerSetupMenu
            // 
            this.printerSetupMenu.Name = "printerSetupMenu";
            this.printerSetupMenu.Size = new System.Drawing.Size(230, 22);
            this.printerSetupMenu.Text = "تنظیمات چاپ";
            this.printerSetupMenu.Click += new System.EventHandler(this.OpenPrintSettings);
            // 
            // settingsMenu
            // 
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Size = new System.Drawing.Size(230, 22);
            this.settingsMenu.Text = "تنظیمات پیامک";
            this.settingsMenu.Click += new System.EventHandler(this.OpenMainSettingsSeven);
            // 
            // updateMenu
            // 
            this.updateMenu.Name = "updateMenu";
            this.updateMenu.Size = new System.Drawing.Size(230, 22);
            this.updateMenu.Text = "الگوی شماره اسناد";
            this.updateMenu.Click += new System.EventHandler(this.OpenMainSettingsEight);
            // 
            // ToolBar
            // 
            this.ToolBar.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.customersButton,
                this.productsButton,
                this.forecastButton,
                this.noteButton,
                this.settingsButton,
                this.invoicesButton,
                this.shutdownButton,
                this.paymentsButton,
                this.backupButton,
                this.reportsButton,
                this.exitButton,
                this.trialButton});
            this.ToolBar.Location = new System.Drawing.Point(0, 24);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Size = new System.Drawing.Size(1008, 71);
            this.ToolBar.TabIndex = 1;
            // 
            // customersButton
            // 
            this.customersButton.Image = EasyAccPlusServer.Properties.Resources.Person_48;
            this.customersButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.customersButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customersButton.Name = "customersButton";
            this.customersButton.Size = new System.Drawing.Size(52, 68);
            this.customersButton.Tag = "PersonListForm";
            this.customersButton.Text = "اشخاص";
            this.customersButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.customersButton.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // productsButton
            // 
            this.productsButton.Image = EasyAccPlusServer.Properties.Resources.Product_48;
            this.productsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.productsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.productsButton.Name = "productsButton";
            this.productsButton.Size = new System.Drawing.Size(52, 68);
            this.productsButton.Tag = "ProductListForm";
            this.productsButton.Text = "کالاها";
            this.productsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.productsButton.Click += new System.EventHandler(this.OpenProductList);
            // 
            // forecastButton
            // 
            this.forecastButton.Image = EasyAccPlusServer.Properties.Resources.Store_48;
            this.forecastButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.forecastButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.forecastButton.Name = "forecastButton";
            this.forecastButton.Size = new System.Drawing.Size(80, 68);
            this.forecastButton.Tag = "StoreProductListForm";
            this.forecastButton.Text = "موجودی انبار";
            this.forecastButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.forecastButton.Click += new System.EventHandler(this.OpenStoreProductList);
            // 
            // noteButton
            // 
            this.noteButton.Image = EasyAccPlusServer.Properties.Resources.FactorDown_48;
            this.noteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.noteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.noteButton.Name = "noteButton";
            this.noteButton.Size = new System.Drawing.Size(74, 68);
            this.noteButton.Tag = "BuyListForm";
            this.noteButton.Text = "فاکتور خرید";
            this.noteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.noteButton.Click += new System.EventHandler(this.OpenBuyFactorList);
            // 
            // settingsButton
            // 
            this.settingsButton.Image = EasyAccPlusServer.Properties.Resources.FactorUpOrange_48;
            this.settingsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.settingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Size = new System.Drawing.Size(68, 68);
            this.settingsButton.Tag = "PreSellListForm";
            this.settingsButton.Text = "پیش فاکتور";
            this.settingsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.settingsButton.Click += new System.EventHandler(this.OpenPreSellFactorList);
            // 
            // invoicesButton
            // 
            this.invoicesButton.Image = EasyAccPlusServer.Properties.Resources.FactorUp_48;
            this.invoicesButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.invoicesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.invoicesButton.Name = "invoicesButton";
            this.invoicesButton.Size = new System.Drawing.Size(74, 68);
            this.invoicesButton.Tag = "SellListForm";
            this.invoicesButton.Text = "فاکتور فروش";
            this.invoicesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.invoicesButton.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // shutdownButton
            // 
            this.shutdownButton.Image = EasyAccPlusServer.Properties.Resources.FileBarcode_48;
            this.shutdownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shutdownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shutdownButton.Name = "shutdownButton";
            this.shutdownButton.Size = new System.Drawing.Size(62, 68);
            this.shutdownButton.Tag = "SellAddQuickForm";
            this.shutdownButton.Text = "فروش فوری";
            this.shutdownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.shutdownButton.Click += new System.EventHandler(this.OpenSellAddQuick);
            // 
            // paymentsButton
            // 
            this.paymentsButton.Image = EasyAccPlusServer.Properties.Resources.ReportFactorDown_48;
            this.paymentsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.paymentsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.paymentsButton.Name = "paymentsButton";
            this.paymentsButton.Size = new System.Drawing.Size(68, 68);
            this.paymentsButton.Tag = "BuyReportForm";
            this.paymentsButton.Text = "گزارش خرید";
            this.paymentsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.paymentsButton.Click += new System.EventHandler(this.OpenBuyFactorReport);
            // 
            // backupButton
            // 
            this.backupButton.Image = EasyAccPlusServer.Properties.Resources.ReportFactorUp_48;
            this.backupButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.backupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.backupButton.Name = "backupButton";
            this.backupButton.Size = new System.Drawing.Size(68, 68);
            this.backupButton.Tag = "SellReportForm";
            this.backupButton.Text = "گزارش فروش";
            this.backupButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.backupButton.Click += new System.EventHandler(this.OpenSellFactorReport);
            // 
            // reportsButton
            // 
            this.reportsButton.Image = EasyAccPlusServer.Properties.Resources.Report_48;
            this.reportsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reportsButton.Name = "reportsButton";
            this.reportsButton.Size = new System.Drawing.Size(68, 68);
            this.reportsButton.Tag = "FullReportForm";
            this.reportsButton.Text = "گزارش کامل";
            this.reportsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.reportsButton.Click += new System.EventHandler(this.OpenFullReport);
            // 
            // exitButton
            // 
            this.exitButton.Image = EasyAccPlusServer.Properties.Resources.Database_48;
            this.exitButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(80, 68);
            this.exitButton.Tag = "BackupForm";
            this.exitButton.Text = "پشتیبان گیری";
            this.exitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.exitButton.Click += new System.EventHandler(this.ShowBackupDialog);
            // 
            // trialButton
            // 
            this.trialButton.Image = EasyAccPlusServer.Properties.Resources.Pay_48;
            this.trialButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.trialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.trialButton.Name = "trialButton";
            this.trialButton.Size = new System.Drawing.Size(92, 68);
            this.trialButton.Tag = "";
            this.trialButton.Text = "خرید نرم افزار";
            this.trialButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.trialButton.Click += new System.EventHandler(this.ShowActivation);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.dateStatusLabel,
                this.todayCountLabel,
                this.spacerStatusLabel,
                this.licenseExpiryLabel,
                this.demoLabel,
                this.nameStatusLabel,
                this.displayNameLabel,
                this.userStatusLabel,
                this.clockToggleLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 707);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // dateStatusLabel
            // 
            this.dateStatusLabel.Name = "dateStatusLabel";
            this.dateStatusLabel.Text = "امروز : ";
            // 
            // todayCountLabel
            // 
            this.todayCountLabel.ForeColor = System.Drawing.Color.Red;
            this.todayCountLabel.Name = "todayCountLabel";
            // 
            // spacerStatusLabel
            // 
            this.spacerStatusLabel.Name = "spacerStatusLabel";
            this.spacerStatusLabel.Spring = true;
            // 
            // licenseExpiryLabel
            // 
            this.licenseExpiryLabel.ForeColor = System.Drawing.Color.Red;
            this.licenseExpiryLabel.Name = "licenseExpiryLabel";
            // 
            // demoLabel
            // 
            this.demoLabel.ForeColor = System.Drawing.Color.Red;
            this.demoLabel.Name = "demoLabel";
            this.demoLabel.Text = "نسخه محلی";
            this.demoLabel.Visible = false;
            // 
            // nameStatusLabel
            // 
            this.nameStatusLabel.Name = "nameStatusLabel";
            this.nameStatusLabel.Text = "نام : ";
            this.nameStatusLabel.Visible = false;
            // 
            // displayNameLabel
            // 
            this.displayNameLabel.Name = "displayNameLabel";
            // 
            // userStatusLabel
            // 
            this.userStatusLabel.Name = "userStatusLabel";
            // 
            // clockToggleLabel
            // 
            this.clockToggleLabel.Image = EasyAccPlusServer.Properties.Resources.down_1_16;
            this.clockToggleLabel.IsLink = true;
            this.clockToggleLabel.Name = "clockToggleLabel";
            this.clockToggleLabel.ToolTipText = "نمایش یا پنهان کردن ساعت";
            this.clockToggleLabel.Click += new System.EventHandler(this.ToggleClockVisibility);
            // 
            // mdiTabStrip
            // 
            this.mdiTabStrip.ContextMenuStrip = this.tabContextMenu;
            this.mdiTabStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdiTabStrip.Location = new System.Drawing.Point(0, 95);
            this.mdiTabStrip.Name = "mdiTabStrip";
            this.mdiTabStrip.Size = new System.Drawing.Size(1008, 28);
            this.mdiTabStrip.TabIndex = 3;
            this.mdiTabStrip.Visible = false;
            this.mdiTabStrip.MdiTabAdded += new System.EventHandler<ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs>(this.OnMdiTabAdded);
            this.mdiTabStrip.MdiTabRemoved += new System.EventHandler<ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs>(this.OnMdiTabRemoved);
            // 
            // tabContextMenu
            // 
            this.tabContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tabCloseAllMenu});
            this.tabContextMenu.Name = "tabContextMenu";
            this.tabContextMenu.Size = new System.Drawing.Size(180, 26);
            // 
            // tabCloseAllMenu
            // 
            this.tabCloseAllMenu.Name = "tabCloseAllMenu";
            this.tabCloseAllMenu.Size = new System.Drawing.Size(179, 22);
            this.tabCloseAllMenu.Text = "بستن همه پنجره ها";
            this.tabCloseAllMenu.Click += new System.EventHandler(this.CloseAllChildren);
            // 
            // ContextMenu
            // 
            this.ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.contextOpenMenu,
                this.contextCopyMenu,
                this.contextCutMenu,
                this.contextDeleteMenu,
                this.contextRefreshMenu,
                this.contextPropertiesMenu,
                this.contextCloseMenu,
                this.contextSelectAllMenu,
                this.contextPrintMenu,
                this.contextLockMenu,
                this.contextAboutMenu});
            this.ContextMenu.Name = "ContextMenu";
            this.ContextMenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ContextMenu.Size = new System.Drawing.Size(180, 246);
            // 
            // contextOpenMenu
            // 
            this.contextOpenMenu.Image = EasyAccPlusServer.Properties.Resources.Person_16;
            this.contextOpenMenu.Name = "contextOpenMenu";
            this.contextOpenMenu.Size = new System.Drawing.Size(179, 22);
            this.contextOpenMenu.Tag = "PersonListForm";
            this.contextOpenMenu.Text = "اشخاص";
            this.contextOpenMenu.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // contextCopyMenu
            // 
            this.contextCopyMenu.Image = EasyAccPlusServer.Properties.Resources.Product_16;
            this.contextCopyMenu.Name = "contextCopyMenu";
            this.contextCopyMenu.Size = new System.Drawing.Size(179, 22);
            this.contextCopyMenu.Tag = "ProductListForm";
            this.contextCopyMenu.Text = "کالاها";
            this.contextCopyMenu.Click += new System.EventHandler(this.OpenProductList);
            // 
            // contextCutMenu
            // 
            this.contextCutMenu.Image = EasyAccPlusServer.Properties.Resources.Down_16;
            this.contextCutMenu.Name = "contextCutMenu";
            this.contextCutMenu.Size = new System.Drawing.Size(179, 22);
            this.contextCutMenu.Tag = "BuyListForm";
            this.contextCutMenu.Text = "فاکتور خرید";
            this.contextCutMenu.Click += new System.EventHandler(this.OpenBuyFactorList);
            // 
            // contextDeleteMenu
            // 
            this.contextDeleteMenu.Image = EasyAccPlusServer.Properties.Resources.UpOrange_16;
            this.contextDeleteMenu.Name = "contextDeleteMenu";
            this.contextDeleteMenu.Size = new System.Drawing.Size(179, 22);
            this.contextDeleteMenu.Tag = "PreSellListForm";
            this.contextDeleteMenu.Text = "پیش فاکتور";
            this.contextDeleteMenu.Click += new System.EventHandler(this.OpenPreSellFactorList);
            // 
            // contextRefreshMenu
            // 
            this.contextRefreshMenu.Image = EasyAccPlusServer.Properties.Resources.Up_16;
            this.contextRefreshMenu.Name = "contextRefreshMenu";
            this.contextRefreshMenu.Size = new System.Drawing.Size(179, 22);
            this.contextRefreshMenu.Tag = "SellListForm";
            this.contextRefreshMenu.Text = "فاکتور فروش";
            this.contextRefreshMenu.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // contextPropertiesMenu
            // 
            this.contextPropertiesMenu.Image = EasyAccPlusServer.Properties.Resources.Pay_16;
            this.contextPropertiesMenu.Name = "contextPropertiesMenu";
            this.contextPropertiesMenu.Size = new System.Drawing.Size(179, 22);
            this.contextPropertiesMenu.Tag = "ReceiveListForm";
            this.contextPropertiesMenu.Text = "دریافت ها";
            this.contextPropertiesMenu.Click += new System.EventHandler(this.OpenReceivedList);
            // 
            // contextCloseMenu
            // 
            this.contextCloseMenu.Name = "contextCloseMenu";
            this.contextCloseMenu.Size = new System.Drawing.Size(179, 22);
            this.contextCloseMenu.Tag = "PayListForm";
            this.contextCloseMenu.Text = "پرداخت ها";
            this.contextCloseMenu.Click += new System.EventHandler(this.OpenPayList);
            // 
            // contextSelectAllMenu
            // 
            this.contextSelectAllMenu.Image = EasyAccPlusServer.Properties.Resources.Report_16;
            this.contextSelectAllMenu.Name = "contextSelectAllMenu";
            this.contextSelectAllMenu.Size = new System.Drawing.Size(179, 22);
            this.contextSelectAllMenu.Tag = "FullReportForm";
            this.contextSelectAllMenu.Text = "گزارش کامل";
            this.contextSelectAllMenu.Click += new System.EventHandler(this.OpenFullReport);
            // 
            // contextPrintMenu
            // 
            this.contextPrintMenu.Image = EasyAccPlusServer.Properties.Resources.Database_16;
            this.contextPrintMenu.Name = "contextPrintMenu";
            this.contextPrintMenu.Size = new System.Drawing.Size(179, 22);
            this.contextPrintMenu.Tag = "BackupForm";
            this.contextPrintMenu.Text = "پشتیبان گیری";
            this.contextPrintMenu.Click += new System.EventHandler(this.ShowBackupDialog);
            // 
            // contextLockMenu
            // 
            this.contextLockMenu.Name = "contextLockMenu";
            this.contextLockMenu.Size = new System.Drawing.Size(179, 22);
            this.contextLockMenu.Tag = "MainSettingsForm";
            this.contextLockMenu.Text = "تنظیمات نرم افزار";
            this.contextLockMenu.Click += new System.EventHandler(this.OpenMainSettings);
            // 
            // contextAboutMenu
            // 
            this.contextAboutMenu.Name = "contextAboutMenu";
            this.contextAboutMenu.Size = new System.Drawing.Size(179, 22);
            this.contextAboutMenu.Tag = "";
            this.contextAboutMenu.Text = "درباره نرم افزار";
            this.contextAboutMenu.Click += new System.EventHandler(this.ShowAboutDialog);
            // 
            // analogClock
            // 
            this.analogClock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.analogClock.Location = new System.Drawing.Point(12, 577);
            this.analogClock.Name = "analogClock";
            this.analogClock.Size = new System.Drawing.Size(120, 120);
            this.analogClock.TabIndex = 4;
            // 
            // trayIcon
            // 
            this.trayIcon.Text = "حسابداری ایزی اکانت پلاس";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.analogClock);
            this.Controls.Add(this.mdiTabStrip);
            this.Controls.Add(this.ToolBar);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "حسابداری ایزی اکانت پلاس";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.Resize += new System.EventHandler(this.ArrangeMenuItems);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabContextMenu.ResumeLayout(false);
            this.ContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
