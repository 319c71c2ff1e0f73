/*
 * Builds the main window's menu behaviour. ApplyUserAccess trims the menu strip, toolbar and
 * context menu for any user whose ID is not 1, and each remaining handler opens one child window
 * or dialog when its item is clicked. The access pass compares each control's Tag text with the
 * FormTag of the current user's access entries. It hides and disables every match whose first
 * TypesEnable flag is false, then hides top-level menus left with no enabled entries. Many
 * handlers first call ActivateExistingChild with a fixed key and open a form only when it returns
 * true, while report handlers open a new form every time.
 */
using System;
using System.Windows.Forms;

using ValdaLor.EasyLock;
using ValdaLor.Forms;
using ValdaLor.Controls;
using ValdaLor.Classes;
using ValdaLor.Code;
using Database.Maintenance;

namespace EasyAccPlusServer
{
    public partial class MainForm : LocalForm
    {
        /// <summary>
        /// Works on the current user's AccessList and on the controls as they stand when called, so
        /// it belongs after the menus are built and the user is known. It only ever hides, so a
        /// second run cannot bring anything back. User ID 1 skips the whole body and keeps every
        /// item.
        /// </summary>
        private void ApplyUserAccess()
        {
            // Only the first tabCount top-level items take part in tag matching and in the
            // empty-menu pass. For example, with 11 top-level items, indices 0 to 4 are examined
            // and the last six are left to the fixed rules below.
            int tabCount = menuStrip1.Items.Count - 6;// منهای منوهای تنظیمات و کمک و درباره متن
            if (User.CurrentUser.ID != 1)
            {
                // These menus are removed for every user other than 1, whatever the access list
                // says, so no FormTag entry can bring them back.
                UserMenuItem.Visible = UserMenuItem.Enabled = false;
                UsersMenuItem.Visible = UsersMenuItem.Enabled = false;
                BackupMenuItem.Visible = BackupMenuItem.Enabled = false;
                RestoreMenuItem.Visible = RestoreMenuItem.Enabled = false;
                DatabaseMenuItem.Visible = DatabaseMenuItem.Enabled = false;
                FinanceMenuItem.Visible = FinanceMenuItem.Enabled = false;
                SystemMenuItem.Visible = SystemMenuItem.Enabled = false;
                AboutMenuItem.Visible = AboutMenuItem.Enabled = false;

                // Each access entry triggers a full scan of the menus, toolbar and context menu. A
                // FormTag repeated in several entries just repeats the hiding, and an entry whose
                // TypesEnable[0] is true changes nothing; it never re-shows an item.
                foreach (UserAccess access in User.CurrentUser.AccessList)
                {
                    for (int i = 0; i < tabCount; i++)
                    {
                        ToolStripMenuItem tabSheet = (ToolStripMenuItem)menuStrip1.Items[i];
                        // Every drop-down item of each examined menu is cast to ToolStripMenuItem,
                        // including entries whose Text is '-'.
                        for (int j = 0; j < tabSheet.DropDownItems.Count; j++)
                        {
                            ToolStripMenuItem btn = (ToolStripMenuItem)tabSheet.DropDownItems[j];
                            // Items with a null or empty Tag are never matched. Unlike the toolbar
                            // and context loops there is no break, so every menu entry carrying
                            // that tag is hidden.
                            if (btn.Tag != null && btn.Tag.ToString() != "" &&
                                btn.Tag.ToString() == access.FormTag && !access.TypesEnable[0])
                            {
                                btn.Visible = false;
                                btn.Enabled = false;
                            }
                        }
                    }
                    // Each toolbar button's Tag is read as text and compared with the entry's
                    // FormTag under the same TypesEnable[0] rule.
                    for (int i = 0; i < ToolBar.Items.Count; i++)
                    {
                        ToolStripButton btn = (ToolStripButton)ToolBar.Items[i];
                        if (btn.Tag.ToString() == access.FormTag && !access.TypesEnable[0])
                        {
                            btn.Visible = false;
                            btn.Enabled = false;
                            // Stops at the first matching button, so if two toolbar buttons share
                            // a FormTag, only the first is hidden for this entry.
                            break;
                        }
                    }


                    // Same matching rule for the context menu, again stopping at the first item
                    // that matches.
                    for (int j = 0; j < ContextMenu.Items.Count; j++)
                    {
                        ToolStripMenuItem btn = (ToolStripMenuItem)ContextMenu.Items[j];
                        if (btn.Tag.ToString() == access.FormTag && !access.TypesEnable[0])
                        {
                            btn.Visible = false;
                            btn.Enabled = false;
                            break;
                        }
                    }
                }
                // Runs once after every access entry has been applied, because hiding a top-level
                // menu depends on the final state of all its entries.
                for (int i = 0; i < tabCount; i++)
                {
                    ToolStripMenuItem tabSheet = (ToolStripMenuItem)menuStrip1.Items[i];
                    bool isVisible = false;
                    for (int j = 0; j < tabSheet.DropDownItems.Count; j++)
                    {
                        ToolStripMenuItem btn = (ToolStripMenuItem)tabSheet.DropDownItems[j];
                        // Enabled serves as the test because every item hidden above is also
                        // disabled, and entries whose Text is '-' never count. For example, a menu
                        // holding '-', A (disabled) and B (disabled) ends with isVisible false and
                        // is hidden, while a single enabled item keeps it shown.
                        if (btn.Text != "-" && btn.Enabled)
                        {
                            isVisible = true;
                        }
                    }
                    if (!isVisible)
                    {
                        // A menu that still has an enabled entry is left unchanged; this pass
                        // hides menus but never shows them.
                        tabSheet.Visible = false;
                    }
                }
                // Tools takes whatever Enabled value EditMenuItem has after the passes above. A
                // user allowed the edit entry also gets Tools, and one denied it loses Tools too.
                ToolsMenuItem.Visible = ToolsMenuItem.Enabled = EditMenuItem.Enabled;
            }
        }

        #region Events
        void ExitApplication(System.Object a, System.EventArgs c)
        {
            // Closes the main form through Close, so the usual FormClosing handling still runs.
            this.Close();
        }
        #endregion

        #region Mathods

        /// <summary>
        /// Guarded pattern: the form is created and shown as an MDI child of this window only when
        /// ActivateExistingChild returns true for the fixed key; otherwise nothing new opens.
        /// </summary>
        void OpenPersonList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Framework.PersonListForm() { MdiParent = this }.Show();
        }

        void OpenUserList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Framework.UserListForm() { MdiParent = this }.Show();
        }

        /// <summary>
        /// Modal variant: ShowDialog blocks until the dialog closes, and no MDI parent is set.
        /// </summary>
        void ShowAboutDialog(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.About.AboutForm().ShowDialog();
        }

        void ShowValdaLorAbout(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.About.ValdaLorForm().ShowDialog();
        }

        /// <summary>
        /// Backup and restore open as modal dialogs behind the same guard; ApplyUserAccess also
        /// hides their menu items for users other than 1.
        /// </summary>
        void ShowBackupDialog(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Backup.BackupForm().ShowDialog();
        }

        void ShowRestoreDialog(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Backup.RestoreForm().ShowDialog();
        }

        void OpenBankList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Framework.BankListForm() { MdiParent = this }.Show();
        }

        void OpenProductList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Products.ProductListForm() { MdiParent = this }.Show();
        }

        void OpenGroupList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Products.GroupListForm() { MdiParent = this }.Show();
        }

        /// <summary>
        /// The same FactorListForm type serves buy, sell, pre-sell and back invoices, selected by
        /// the DocTypes value passed in.
        /// </summary>
        void OpenBuyFactorList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Factor.FactorListForm(DocTypes.BuyFactor) { MdiParent = this }.Show();
        }

        void OpenSubProductList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Products.SubListForm() { MdiParent = this }.Show();
        }

        void OpenSellFactorList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Factor.FactorListForm(DocTypes.SellFactor) { MdiParent = this }.Show();
        }

        /// <summary>
        /// Report handlers skip the ActivateExistingChild check, so each click opens another
        /// instance of the report.
        /// </summary>
        void OpenPersonReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.PersonReportForm() { MdiParent = this }.Show();
        }

        void OpenProductInvReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.ProductInvReportForm() { MdiParent = this }.Show();
        }

        void OpenKardexReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.KardeksInvReportForm() { MdiParent = this }.Show();
        }

        void OpenBuyFactorReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.AllFactorReportForm(DocTypes.BuyFactor) { MdiParent = this }.Show();
        }

        void OpenSellFactorReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.AllFactorReportForm(DocTypes.SellFactor) { MdiParent = this }.Show();
        }

        /// <summary>
        /// The check list forms receive 0 and an empty string as constructor arguments, as do the
        /// financial list forms below.
        /// </summary>
        void OpenSellCheckList(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Evidence.SellCheckListForm(0, "") { MdiParent = this }.Show();
        }

        void OpenPreSellFactorList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Factor.FactorListForm(DocTypes.PreSellFactor) { MdiParent = this }.Show();
        }

        void OpenBuyCheckList(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Evidence.BuyCheckListForm(0, "") { MdiParent = this }.Show();
        }

        void OpenTellList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Tools.TellListForm() { MdiParent = this }.Show();
        }

        /// <summary>
        /// FinancialListForm is shared by the debtor, creditor, received, pay and cost lists,
        /// chosen by the DocTypes argument.
        /// </summary>
        void OpenDebtorList(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Financial.FinancialListForm(DocTypes.Debtor, 0, "") { MdiParent = this }.Show();
        }

        void OpenCreditorList(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Financial.FinancialListForm(DocTypes.Creditor, 0, "") { MdiParent = this }.Show();
        }

        void OpenAllBankList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Tools.AllBankListForm() { MdiParent = this }.Show();
        }

        void OpenReceivedList(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Financial.FinancialListForm(DocTypes.Received, 0, "") { MdiParent = this }.Show();
        }

        void OpenPayList(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Financial.FinancialListForm(DocTypes.Pay, 0, "") { MdiParent = this }.Show();
        }

        void OpenCostList(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Financial.FinancialListForm(DocTypes.Cost, 0, "") { MdiParent = this }.Show();
        }

        void OpenTransferList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Evidence.TransferListForm() { MdiParent = this }.Show();
        }

        void OpenTransferReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.TransferReportForm() { MdiParent = this }.Show();
        }

        void OpenReceivedReport(System.Object a, System.EventArgs c)
        {
            // AllFinanceReportForm is reused for the received and pay reports; cost has its own
            // report form.
            new EasyAccPlusServer.Report.AllFinanceReportForm(DocTypes.Received) { MdiParent = this }.Show();
        }

        void OpenPayReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.AllFinanceReportForm(DocTypes.Pay) { MdiParent = this }.Show();
        }

        void OpenCostReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.CostReportForm() { MdiParent = this }.Show();
        }

        void OpenBankReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.BankReportForm() { MdiParent = this }.Show();
        }

        void OpenProfitReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.ProfitReportForm() { MdiParent = this }.Show();
        }

        void OpenMainSettings(System.Object a, System.EventArgs c)
        {
            // The settings form comes from the ValdaLor.Forms namespace and receives 0 as its
            // argument.
            if (ActivateExistingChild("M.AccessCheck")) new ValdaLor.Forms.MainSettingsForm(0) { MdiParent = this }.Show();
        }

        void OpenReminderList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Tools.ReminderListForm() { MdiParent = this }.Show();
        }

        void ShowActivation(System.Object a, System.EventArgs c)
        {
            // Opens the activation dialog modally with the Extension type, the licence state from
            // AppContext and the key from DatabaseHelper, without the guard check.
            new ActivationForm(ActivationType.Extension, AppContext.LicenseInfo.LicenseState, DatabaseHelper.ActivationKey).ShowDialog();
        }

        void ShowPdfManual(System.Object a, System.EventArgs c)
        {
            // Both PDF handlers reuse PdfForm, passing a file name and a Persian window title.
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.About.PdfForm("HelpOn.pdf", "کمک و راهنمای نرم افزار") { MdiParent = this }.Show();
        }

        void ShowPdfLicense(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.About.PdfForm("TutorVideo.pdf", "آموزش ویدیویی نرم افزار") { MdiParent = this }.Show();
        }

        void ShowUpdate(System.Object a, System.EventArgs c)
        {
            // The update dialog is shown modally with false as its argument and without the guard.
            new EasyAccPlusServer.About.UpdateForm(false).ShowDialog();
        }

        void OpenCostTypeList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Framework.CostTypeListForm() { MdiParent = this }.Show();
        }

        void OpenBackFactorList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Factor.FactorListForm(DocTypes.BackFactor) { MdiParent = this }.Show();
        }

        void OpenBackFactorReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.AllFactorReportForm(DocTypes.BackFactor) { MdiParent = this }.Show();
        }

        void OpenUnitList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Framework.UnitListForm() { MdiParent = this }.Show();
        }

        void OpenStoreList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Framework.StoreListForm() { MdiParent = this }.Show();
        }

        void OpenStoreProductList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Storehouse.StoreProductListForm() { MdiParent = this }.Show();
        }

        void OpenEnterWarehouseList(System.Object a, System.EventArgs c)
        {
            // WarehouseListForm and WarehouseReportForm each serve enter and exit documents,
            // picked by DocTypes.Enter or DocTypes.Exit.
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Storehouse.WarehouseListForm(DocTypes.Enter) { MdiParent = this }.Show();
        }

        void OpenExitWarehouseList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Storehouse.WarehouseListForm(DocTypes.Exit) { MdiParent = this }.Show();
        }

        void OpenEnterWarehouseReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.WarehouseReportForm(DocTypes.Enter) { MdiParent = this }.Show();
        }

        void OpenExitWarehouseReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.WarehouseReportForm(DocTypes.Exit) { MdiParent = this }.Show();
        }

        void OpenBuyCheckReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.BuyCheckReportForm() { MdiParent = this }.Show();
        }

        void OpenSellCheckReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.SellCheckReportForm() { MdiParent = this }.Show();
        }

        void OpenFullReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.FullReportForm() { MdiParent = this }.Show();
        }

        void OpenHistory(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.About.HistoryForm() { MdiParent = this }.Show();
        }

        void OpenFullExReport(System.Object a, System.EventArgs c)
        {
            // The extended full report, like the profit-factor and ledger reports below, takes 0
            // as its constructor argument.
            new EasyAccPlusServer.Report.FullEXReportForm(0) { MdiParent = this }.Show();
        }

        void OpenCommentList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.About.CommentListForm() { MdiParent = this }.Show();
        }

        void ShowChecking(System.Object a, System.EventArgs c)
        {
            // The checking tool opens modally behind the guard rather than as an MDI child.
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Tools.CheckingForm().ShowDialog();
        }

        void OpenCreditorDebtorReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.CreditorDebtorReportForm() { MdiParent = this }.Show();
        }

        void OpenMoeenReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Dafater.DaftarMoeenReportForm(0) { MdiParent = this }.Show();
        }

        void OpenRooznamehReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Dafater.DaftarRooznamehReportForm() { MdiParent = this }.Show();
        }

        void OpenKolReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Dafater.DaftarKolReportForm() { MdiParent = this }.Show();
        }

        void ShowAutoBackup(System.Object a, System.EventArgs c)
        {
            // The auto-backup dialog opens modally with neither the guard nor a user check.
            new EasyAccPlusServer.Backup.AutoBackupForm().ShowDialog();
        }

        void ResetDatabase(System.Object a, System.EventArgs c)
        {
            // This handler checks the user ID itself, so the reset dialog opens only for user 1
            // even if the menu item is reachable; other users get an information message instead.
            if (User.CurrentUser.ID == 1)
            {
                new EasyAccPlusServer.Backup.DatabaseResetForm().ShowDialog();
            }
            else
            {
                MessageBoxFa.Show("کاربر گرامی! دسترسی این ابزار فقط برای برنامه نویسان و مدیریت پیشرفته در نظر گرفته شده است!", "دسترسی محدود", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
        }

        void OpenServiceList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Products.ServiceListForm() { MdiParent = this }.Show();
        }

        void OpenServiceReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.ServiceReportForm() { MdiParent = this }.Show();
        }

        void OpenTransitList(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Storehouse.TransitListForm() { MdiParent = this }.Show();
        }

        void OpenProfitFactorReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.ProfitFactorReportForm(0) { MdiParent = this }.Show();
        }

        void OpenTransitReport(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Report.TransitReportForm() { MdiParent = this }.Show();
        }

        void ShowProfile(System.Object a, System.EventArgs c)
        {
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.About.ProfileForm().ShowDialog();
        }

        void OpenExitAddFast(System.Object a, System.EventArgs c)
        {
            // The fast-entry forms for exit documents and sales open as new MDI children on every
            // click, with no guard.
            new EasyAccPlusServer.Storehouse.ExitAddFastForm() { MdiParent = this }.Show();
        }



        void OpenSellAddFast(System.Object a, System.EventArgs c)
        {
            new EasyAccPlusServer.Factor.SellAddFastForm() { MdiParent = this }.Show();
        }

        void OpenIncomeTypeList(System.Object a, System.EventArgs c)
        {
            // Income types follow the guarded MDI pattern used for cost types.
            if (ActivateExistingChild("M.AccessCheck")) new EasyAccPlusServer.Framework.IncomeTypeListForm() { MdiParent = this }.Show();
        }
        #endregion
    }
}
