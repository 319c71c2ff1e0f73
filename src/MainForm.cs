/*
 * Hosts the application's MDI workspace and fills its status bar with the Persian date, the
 * current user, an optional display name, the days left on an unregistered licence and today's
 * holiday description. OnFormLoad sets everything up in a fixed order: it registers exception
 * handlers, applies font, toolbar images and background from Utils.DisplayData, hides items in
 * local mode, and runs reminder and holiday queries on DatabaseHelper.MainConnection before
 * closing it. It then opens follow-up forms, backup prompts and update, version, hash and log
 * checks. The Set and Refresh methods are public and only rewrite controls from current settings,
 * so they can be run again later.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Forms;
using System.Drawing;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using PersianDateUtilities;
using Database.Maintenance;

namespace EasyAccPlusServer
{
	public partial class MainForm : LocalForm
	{
        #region Fields

        /// <summary>
        /// Not set by the constructor; SetBackground finds the form's MdiClient among Controls and
        /// stores it here, and OnFormLoad then attaches the context menu to it.
        /// </summary>
        private MdiClient mdiClient;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem dataMenu;
        private ToolStripMenuItem BackupMenuItem;
        private ToolStripMenuItem backupMenuItem;
        private ToolStripMenuItem restoreMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem accountsMenu;
        private ToolStripMenuItem productsMenu;
        private ToolStripMenuItem customersMenu;
        private ToolStripMenuItem suppliersMenuItem;
        private ToolStripMenuItem storesMenu;
        private ToolStripMenuItem staffMenu;
        private ToolStrip ToolBar;
        private ToolStripButton customersButton;
        private ToolStripButton productsButton;
        private ToolStripMenuItem toolsMenu;
        private ToolStripButton backupButton;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel dateStatusLabel;
        private ToolStripStatusLabel spacerStatusLabel;
        private ToolStripStatusLabel userStatusLabel;
        private ToolStripMenuItem reportsMenu;
        private ToolStripMenuItem salesReportMenu;
        private ToolStripMenuItem purchaseReportMenu;
        private ToolStripMenuItem stockReportMenu;
        private ToolStripMenuItem debtReportMenu;
        private ToolStripButton reportsButton;
        private ToolStripMenuItem windowMenu;
        private ToolStripMenuItem helpMenu;
        private ToolStripButton invoicesButton;
        private ToolStripButton paymentsButton;
        private ToolStripButton settingsButton;
        private ToolStripMenuItem aboutMenu;
        private ToolStripButton exitButton;
        private ValdaLor.MdiTabStrip.MdiTabStrip mdiTabStrip;
        private ToolStripMenuItem cascadeMenu;
        private ToolStripMenuItem tileHorizontalMenu;
        private ToolStripMenuItem tileVerticalMenu;
        private ToolStripMenuItem closeAllMenu;
        private ToolStripMenuItem backupSettingsMenu;
        private ToolStripMenuItem importMenu;
        private ToolStripMenuItem settingsMenu;
        private ToolStripMenuItem currencyMenu;
        private ToolStripMenuItem taxMenu;
        private ToolStripMenuItem unitsMenu;
        private ToolStripMenuItem categoriesMenu;
        private ToolStripMenuItem brandsMenu;
        private ToolStripMenuItem barcodeMenu;
        private ToolStripMenuItem printMenu;
        private ToolStripMenuItem previewMenu;
        private ToolStripMenuItem pageSetupMenu;
        private ToolStripMenuItem exportPdfMenu;
        private ToolStripMenuItem exportExcelMenu;
        private ToolStripMenuItem emailMenu;
        private ToolStripMenuItem passwordMenu;
        private ToolStripMenuItem userRightsMenu;
        private ToolStripMenuItem logMenu;
        private ToolStripMenuItem hashCheckMenu;
        private ToolStripMenuItem updateMenu;
        private ToolStripMenuItem languageMenu;
        private ToolStripMenuItem themeMenu;
        private ToolStripMenuItem fontMenu;
        private ToolStripMenuItem backgroundMenu;
        private ToolStripMenuItem trialMenuItem;
        private ToolStripStatusLabel licenseExpiryLabel;
        private NotifyIcon trayIcon;
        private ToolStripMenuItem checkUpdatesMenu;
        private ToolStripMenuItem supportMenu;
        private ToolStripMenuItem onlineHelpMenu;
        private ToolStripMenuItem contactMenu;
        private ToolStripMenuItem versionMenu;
        private ToolStripMenuItem registerMenu;
        private ToolStripMenuItem activateMenu;
        private ToolStripMenuItem historyMenu;
        private ToolStripMenuItem calendarMenu;
        private ToolStripMenuItem calculatorMenu;
        private ToolStripMenuItem noteMenu;
        private ToolStripButton noteButton;
        private ToolStripMenuItem toolsMenuExtra;
        /// <summary>
        /// Public, unlike the other controls, so code outside this form can reach the main menu;
        /// SetSoftwareFont gives it the same font as the toolbar.
        /// </summary>
        public MenuStrip menuStrip1;
        private ToolStripMenuItem homeMenu;
        private ToolStripMenuItem homeMenuExtra;
        private ToolStripMenuItem recentMenu;
        private ToolStripMenuItem favoritesMenu;
        private ToolStripMenuItem shortcutsMenu;
        private ToolStripMenuItem accountingMenu;
        private ToolStripMenuItem journalMenu;
        private ToolStripMenuItem ledgerMenu;
        private ToolStripMenuItem balanceMenu;
        private ToolStripMenuItem profitMenu;
        private ToolStripMenuItem expensesMenu;
        private ToolStripMenuItem incomeMenu;
        private ToolStripMenuItem budgetMenu;
        private ToolStripMenuItem UsersMenuItem;
        private ToolStripButton forecastButton;
        private ToolStripMenuItem chartsMenu;
        private ToolStripMenuItem graphsMenu;
        private ToolStripMenuItem dashboardMenu;
        private ToolStripMenuItem alertsMenu;
        private ToolStripMenuItem remindersMenu;
        private ToolStripMenuItem tasksMenu;
        private ToolStripMenuItem notesMenu;
        private ToolStripMenuItem EditMenuItem;
        private ToolStripMenuItem tagMenuItemA;
        private ToolStripMenuItem tagMenuItemB;
        private ToolStripButton trialButton;
        private ToolStripMenuItem sendMenu;
        private ToolStripMenuItem receiveMenu;
        private ToolStripMenuItem syncMenu;
        private ToolStripMenuItem mailMenu;
        private ToolStripMenuItem printerSetupMenu;
        private ToolStripMenuItem scannerMenu;
        private ToolStripMenuItem cameraMenu;
        private ToolStripMenuItem networkMenu;
        private ToolStripMenuItem serverMenu;
        private ToolStripMenuItem clientMenu;
        private ToolStripMenuItem tagMenuItemC;
        private ToolStripMenuItem databaseMenu;
        private ToolStripMenuItem connectionMenu;
        private ToolStripMenuItem securityMenu;
        private ToolStripMenuItem encryptMenu;
        private ToolStripMenuItem auditMenu;
        private ToolStripMenuItem accessMenu;
        private ToolStripMenuItem permissionsMenu;
        private ToolStripMenuItem profileMenu;
        private ToolStripMenuItem avatarMenu;
        private ToolStripMenuItem signOutMenu;
        private ToolStripMenuItem signInMenu;
        private ToolStripMenuItem pinMenu;
        private ToolStripMenuItem lockMenu;
        private ToolStripMenuItem unlockMenu;
        private ToolStripMenuItem sessionMenu;
        private ToolStripMenuItem timeoutMenu;
        private ToolStripMenuItem shutdownMenu;
        private ToolStripButton shutdownButton;
        /// <summary>
        /// Receives the Description of today's holiday row, if one exists, during OnFormLoad.
        /// </summary>
        private ToolStripStatusLabel todayCountLabel;
        private ContextMenuStrip ContextMenu;
        private ToolStripMenuItem contextCopyMenu;
        private ToolStripMenuItem contextPasteMenu;
        private ToolStripMenuItem contextCutMenu;
        private ToolStripMenuItem contextDeleteMenu;
        private ToolStripMenuItem contextRefreshMenu;
        private ToolStripMenuItem contextPropertiesMenu;
        private ToolStripMenuItem contextOpenMenu;
        private ToolStripMenuItem contextCloseMenu;
        private ToolStripMenuItem contextSaveMenu;
        private ToolStripMenuItem contextPrintMenu;
        private ToolStripMenuItem contextExportMenu;
        private ToolStripMenuItem AboutMenuItem;
        private ToolStripMenuItem RestoreMenuItem;
        private ToolStripMenuItem DatabaseMenuItem;
        private ToolStripMenuItem FinanceMenuItem;
        private ToolStripMenuItem contextGroupMenu;
        private ToolStripMenuItem contextSelectAllMenu;
        private ToolStripMenuItem contextUndoMenu;
        private ToolStripMenuItem contextRedoMenu;
        private ToolStripMenuItem contextHelpMenu;
        private ToolStripMenuItem contextAboutMenu;
        private ToolStripMenuItem contextLockMenu;
        private ToolStripMenuItem contextUnlockMenu;
        private ToolStripMenuItem contextSettingsMenu;
        private ToolStripMenuItem contextRefreshAllMenu;
        private ToolStripMenuItem UserMenuItem;
        private ToolStripMenuItem ToolsMenuItem;
        private ContextMenuStrip tabContextMenu;
        private ToolStripMenuItem tabNewMenu;
        private ToolStripMenuItem tabCloseMenu;
        private ToolStripMenuItem tabCloseAllMenu;
        private ToolStripMenuItem SystemMenuItem;
        private ToolStripMenuItem tabUnpinMenu;
        private ToolStripMenuItem tabMoveLeftMenu;
        private ToolStripMenuItem tabMoveRightMenu;
        private ToolStripMenuItem tabCopyPathMenu;
        /// <summary>
        /// Shown only in local mode, alongside the menu items and buttons that local mode hides.
        /// </summary>
        private ToolStripStatusLabel demoLabel;
        private ToolStripMenuItem tabRefreshMenu;
        private ToolStripMenuItem tabRenameMenu;
        private ToolStripMenuItem tabDuplicateMenu;
        private ToolStripMenuItem tabFloatMenu;
        private ToolStripStatusLabel clockToggleLabel;
        /// <summary>
        /// Its UtcOffset is set from the local time zone at load, before anything else runs.
        /// </summary>
        private ValdaLor.AnalogClock.Clock analogClock;
        private ToolStripMenuItem clockMenu;
        private ToolStripMenuItem clockSettingsMenu;
        private ToolStripMenuItem clockThemeMenu;
        private ToolStripMenuItem clockSizeMenu;
        private ToolStripMenuItem clockPositionMenu;
        private ToolStripStatusLabel nameStatusLabel;
        private ToolStripStatusLabel displayNameLabel;
        private ToolStripMenuItem clockToggleMenu;

        #endregion

        #region Constructors
        public MainForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns false when an open child already matches and has been activated, and true when
        /// none matches, so true means the caller should open a new form. A child matches if the
        /// name equals either its Name or its window Text; the first match in MdiChildren order
        /// wins.
        /// </summary>
        internal bool ActivateExistingChild(string name)
        {
            foreach (Form child in MdiChildren)
            {
                if (name == child.Name || name == child.Text)
                {
                    child.Activate();
                    return false;
                }
            }
            return true;
        }

        public void RefreshUserLabel()
        {
            // The prefix comes from entry 205 of the current language list. Trim removes the
            // joining space when one name part is empty: FirstName "" and LastName "X" give " X",
            // which becomes "X".
            userStatusLabel.Text = ValdaLor.Code.Lang.CurrentLanguage.LANGList[205] + (User.CurrentUser.FirstName + " " + User.CurrentUser.LastName).Trim();
        }

        public void RefreshNameLabel()
        {
            // The name shows only when ShowNameInDown is exactly 2 and NameText is non-empty. Any
            // other value hides nameStatusLabel and blanks displayNameLabel, but
            // displayNameLabel's own Visible is never changed.
            if (Utils.DisplayData.ShowNameInDown == 2 && Utils.DisplayData.NameText != "")
            {
                nameStatusLabel.Visible = true;
                displayNameLabel.Text = Utils.DisplayData.NameText;
            }
            else
            {
                nameStatusLabel.Visible = false;
                displayNameLabel.Text = "";
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {   
            // The offset is taken once at load, so a later time zone or daylight-saving change is
            // not picked up here.
            analogClock.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now); 
            // Handlers are registered first, so an unhandled exception in any later step of this
            // load goes through Utils.ExceptionHandler and ends the application.
            RegisterExceptionHandlers();
            SetSoftwareFont();
            SetToolbarImageSize();
            // Must run before the next line, because SetBackground is what assigns mdiClient.
            SetBackground();
            mdiClient.ContextMenuStrip = ContextMenu;
            // Appends to the label's existing text, whereas ChangeDate replaces the whole text
            // with the same day name and date.
            dateStatusLabel.Text += PersianDateHelper.GetPersianDayName(DateTime.Today) + "  " + PersianDateHelper.FormatLongPersianDate(DateTime.Today);
            RefreshUserLabel();
            RefreshNameLabel();

            // Days left is the expiry minus now, converted through ticks. TimeSpan.Days truncates
            // toward zero, so an expiry 10.7 days away gives 10 and one 0.5 days in the past gives
            // 0. Earlier expiries give negative counts.
            TimeSpan tSpan = new TimeSpan(AppContext.LicenseInfo.LicenseState.ExpiryDate.Ticks);
            int dayLeft = tSpan.Subtract(new TimeSpan(System.DateTime.Now.Ticks)).Days;
            // Registered copies hide every trial control. Unregistered copies with fewer than 32
            // days left show the count in licenseExpiryLabel. Otherwise the label keeps its
            // designer text.
            if (AppContext.LicenseInfo.LicenseState.IsRegistered)
            {
                trialMenuItem.Visible = false;
                trialButton.Visible = false;
                licenseExpiryLabel.Visible = false;
            }
            else if (dayLeft < 32)
            {
                licenseExpiryLabel.Text = "اعتبار نرم افزار شما " + dayLeft.ToString() + " روز می باشد . ";
            }

            // Local mode shows the demo label and hides and disables backup, suppliers, the exit
            // button, context printing and the three tag items.
            if (DatabaseHelper.IsLocalMode)
            {
                demoLabel.Visible = true;
                BackupMenuItem.Visible = BackupMenuItem.Enabled = false;
                suppliersMenuItem.Visible = suppliersMenuItem.Enabled = false;
                exitButton.Visible = exitButton.Enabled = false;
                contextPrintMenu.Visible = contextPrintMenu.Enabled = false;
                tagMenuItemA.Visible = tagMenuItemA.Enabled = false;
                tagMenuItemB.Visible = tagMenuItemB.Enabled = false;
                tagMenuItemC.Visible = tagMenuItemC.Enabled = false;
            }

            // The queries below use DatabaseHelper.MainConnection, and the rights check runs after
            // the local-mode changes, before any child form opens.
            Utils.OpenConnection();
            ApplyUserAccess();

            // The three tag items get an empty Tag here, after local mode may already have hidden
            // them.
            tagMenuItemA.Tag = "";
            tagMenuItemB.Tag = "";
            tagMenuItemC.Tag = "";
            // Evaluated now but acted on only at the end of load, after the connection has been
            // closed.
            bool needSendVersion = Internet.NeedSendVersion();

            // When LogNewerAppVersion returns true, the history form opens as an MDI child.
            if (DatabaseHelper.LogNewerAppVersion())
            {
                new EasyAccPlusServer.About.HistoryForm()
                {
                    MdiParent = this
                }.Show();
            }

            // Set when at least one Reminder row has InUser = 0. The reminder form is opened
            // later, after the connection is closed.
            bool b = false;

            OleDbDataReader dr = new OleDbCommand("SELECT * FROM Reminder WHERE InUser=0", DatabaseHelper.MainConnection).ExecuteReader();
            if (dr.HasRows)
                b = true;
            // Each reader is closed before the next command runs on the same connection.
            dr.Close();
            OleDbCommand objCmd = new OleDbCommand("SELECT * FROM Holidays WHERE Holiday=true and Date=@Date", DatabaseHelper.MainConnection);
            // OleDb binds parameters by position, not by name; this command has only the one date
            // parameter.
            objCmd.Parameters.AddWithValue("@Date", DateTime.Today);
            dr = objCmd.ExecuteReader();
            if (dr.HasRows)
            {
                // Only the first matching holiday row is read. If there is none, todayCountLabel
                // keeps its current text.
                dr.Read();
                todayCountLabel.Text = dr["Description"].ToString();
            }
            dr.Close();

            // The result is used after the connection closes. Above zero opens the backup check
            // dialog, -1 writes an automatic backup into the application folder, and any other
            // value does nothing. Neither applies in local mode.
            int y = DatabaseHelper.CheckLicenseStatus();

            // Check for updates
            if (AppState.ProgramSettings.IsFirstRunEnabled)
            {
                try
                {
                    Utils.CheckUpdates();
                }
                catch
                {
                }
            }
            else
            {
                checkUpdatesMenu.Visible = false;
            }
            // Closed before the reminder form, backup dialog, version send and hash check run. Any
            // of these that needs the database must open its own connection.
            DatabaseHelper.MainConnection.Close();

            if (b)
            {
                new EasyAccPlusServer.Tools.ReminderForm()
                {
                    MdiParent = this
                }.Show();
            }

            if (!DatabaseHelper.IsLocalMode)
            {
                if (y > 0)
                {
                    // ShowDialog blocks the rest of OnFormLoad until the user closes the dialog.
                    new EasyAccPlusServer.Backup.CheckBackupForm().ShowDialog();
                }
                else if (y == -1)
                {
                    DatabaseHelper.CreateBackupInAppFolder(DatabaseHelper.BackupKind.AutoBackup, "You do not Backup your data.Please spend sometimes and fill the Automate Backup form in Setup then your data always 100% protected when crash is done.", true);
                }
            }

            if (needSendVersion)
                Internet.SendVersion();

            try
            {
                // Failures in the hash check are ignored so the form still finishes loading.
                SystemHash.CheckHash();
            }
            catch
            {
            }

            // Runs last, after every other load step, including any backup dialog, has finished.
            LogHelper.CheckLogs();
        }

        private void RegisterExceptionHandlers()
        {
            //Handle exceptions
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnThreadException);
            // ThreadException covers exceptions raised on the UI thread's message loop, and
            // UnhandledException covers the rest. Both handlers log the exception and then exit
            // the application.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so it is cast to Exception before being passed
            // to the shared handler.
            Utils.ExceptionHandler((Exception)e.ExceptionObject);
            Utils.ExitApp();
        }

        private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Utils.ExceptionHandler(e.Exception);
            Utils.ExitApp();
        }

        public void ChangeDate()
        {
            // Replaces the label text rather than appending, so calling it repeatedly does not
            // accumulate dates.
            dateStatusLabel.Text = PersianDateHelper.GetPersianDayName(DateTime.Today) + "  " + PersianDateHelper.FormatLongPersianDate(DateTime.Today);
        }

        public void SetSoftwareFont()
        {
            // A chained assignment: the toolbar, main menu and status bar all share the one
            // configured font.
            ToolBar.Font = menuStrip1.Font = Utils.DisplayData.SoftwareFont;
            statusStrip.Font = Utils.DisplayData.SoftwareFont;
        }

        public void SetToolbarImageSize()
        {
            // Entry i in each array is the image for toolbar item i, so both arrays must stay in
            // the same order as the toolbar items. Both have 12 entries, and a toolbar with more
            // than 12 items would index past the end.
            Image[] largeImg = new Image[]{ Properties.Resources.Person_48,
                        Properties.Resources.Product_48,
                        Properties.Resources.Store_48,
                        Properties.Resources.FactorDown_48,
                        Properties.Resources.FactorUpOrange_48,
                        Properties.Resources.FactorUp_48,
                        Properties.Resources.FileBarcode_48,
                        Properties.Resources.ReportFactorDown_48,
                        Properties.Resources.ReportFactorUp_48,
                        Properties.Resources.Report_48,
                        Properties.Resources.Database_48,
                        Properties.Resources.Pay_48};
            Image[] smallImg = new Image[]{ Properties.Resources.Person_16,
                        Properties.Resources.Product_16,
                        Properties.Resources.Store_16,
                        Properties.Resources.Down_16,
                        Properties.Resources.UpOrange_16,
                        Properties.Resources.Up_16,
                        Properties.Resources.BarcodeCircle_16,
                        Properties.Resources.Report_16,
                        Properties.Resources.Report_16,
                        Properties.Resources.Report_16,
                        Properties.Resources.Database_16,
                        Properties.Resources.Pay_16};

            for (int i = 0; i < ToolBar.Items.Count; i++)
            {
                // A size setting of 1 selects 16-pixel images placed before the text. Any other
                // value selects 48-pixel images placed above the text.
                if (Utils.DisplayData.MainToolbarImageSize == 1)
                {
                    ToolBar.Items[i].TextImageRelation = TextImageRelation.ImageBeforeText;
                    ToolBar.Items[i].Image = smallImg[i];
                }
                else
                {
                    ToolBar.Items[i].TextImageRelation = TextImageRelation.ImageAboveText;
                    ToolBar.Items[i].Image = largeImg[i];
                }
            }
        }

        public void SetBackground()
        {
            // Every MdiClient found is set left-to-right and given the configured back colour. The
            // last one found is the one kept in mdiClient.
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MdiClient))
                {
                    mdiClient = (MdiClient)c;

                    mdiClient.RightToLeft = RightToLeft.No;
                    mdiClient.BackColor = Utils.DisplayData.BackgroundColor;
                }
            }
            try
            {
                // The stored index is cast directly to ImageLayout. BackgroundImage is cleared
                // before any load, so if Image.FromFile fails the form is left with no image, and
                // the empty catch hides the error.
                this.BackgroundImageLayout = (ImageLayout)Utils.DisplayData.BackgroundLayoutIndex;
                BackgroundImage = null;
                // An image is loaded only when BackgroundIndex is above zero, from the application
                // directory path with ".ppo" appended; zero or less leaves the background empty.
                if (Utils.DisplayData.BackgroundIndex > 0)
                    BackgroundImage = Image.FromFile(AppState.ProgramSettings.AppDirectory + ".ppo");
            }
            catch { }
        }

        #endregion
	}
}
