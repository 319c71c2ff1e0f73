/*
 * Handles the main window's menu, toolbar, keyboard and closing events for an MDI shell. Most
 * handlers open a child form inside this window by setting MdiParent to this form, while settings,
 * backup, password and similar dialogs open with ShowDialog and block the window until they close.
 * Handlers that call ActivateExistingChild with a string from StringTable.Lookup2 create a new
 * form only when that call returns true. A few administrative actions are reserved for the user
 * whose ID is 1, and any other user gets an information box instead. The tab-strip handlers and
 * ArrangeMenuItems keep visibility and menu layout in step with open tabs and window width, and
 * closing the window runs the automatic backups first unless an exit flag or local mode skips
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.MdiTabStrip;
using Database.Maintenance;
using StringTable2;


namespace EasyAccPlusServer
{
    public partial class MainForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Once any tab exists, the tab strip is shown and the MDI client's context menu is
        /// cleared, so right-clicking the client area offers nothing until OnMdiTabRemoved restores
        /// the menu after the last tab goes.
        /// </summary>
        private void OnMdiTabAdded(object a, MdiTabStripTabEventArgs c)
        {
            this.mdiClient.ContextMenuStrip = null;
            this.mdiTabStrip.Visible = true;

        }

        /// <summary>
        /// Mirrors OnMdiTabAdded. When the tab count reaches zero, the strip is hidden and the
        /// client area gets back the menu held in this form's ContextMenu member. When one or more
        /// tabs remain, the strip stays visible.
        /// </summary>
        private void OnMdiTabRemoved(object a, MdiTabStripTabEventArgs c)
        {
            if (this.mdiTabStrip.Tabs.Count == 0)
            {
                this.mdiClient.ContextMenuStrip = this.ContextMenu;

                this.mdiTabStrip.Visible = false;
            }
            else
            {
                this.mdiTabStrip.Visible = true;
            }

        }

        /// <summary>
        /// Follows the usual disposal pattern. The components container is disposed only on an
        /// explicit Dispose call (disposing is true) and only if it was ever created. The base form
        /// then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OpenPrintSettings(object a, EventArgs c)
        {
            // Opens modally with no MdiParent, so it appears as a separate dialog and the main
            // window waits until it is closed.
            new EasyAccPlusServer.Setting.PrintSettingForm().ShowDialog();
        }

        private void OpenHelpLink(object a, EventArgs c)
        {
            // Process.Start hands the looked-up string to the shell. The empty catch swallows any
            // failure to launch it, so a missing handler leaves the main window running and shows
            // no message.
            try
            {
                System.Diagnostics.Process.Start(StringTable.Lookup2(1348571757 ^ 1348555249));
            }
            catch
            {

            }
        }

        private void OpenDaftarTejariReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Dafater.DaftarTejariReportForm()
            {
                MdiParent = this
            }.Show();
        }

        /// <summary>
        /// The Income, Harvest and Fund lists all use FinancialListForm and differ only in the
        /// DocTypes value. Each click opens a new, independent child window with no
        /// ActivateExistingChild check, so repeated clicks stack up duplicates.
        /// </summary>
        private void OpenIncomeList(object a, EventArgs c)
        {
            new EasyAccPlusServer.Financial.FinancialListForm(ValdaLor.Code.DocTypes.Income , 0,"")
            {
                MdiParent = this
            }.Show();
        }

        private void OpenIncomeReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.IncomeReportForm()
            {
                MdiParent = this
            }.Show();
        }

        private void OpenFinancialReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.FinancialReportForm()
            {
                MdiParent = this
            }.Show();
        }

        private void OpenMainSettingsSeven(object a, EventArgs c)
        {
            // A new settings form with argument 7 is created only when ActivateExistingChild
            // returns true for this key; a false return opens nothing. OpenMainSettingsEight
            // follows the same pattern with argument 8 and its own key.
            if (ActivateExistingChild(StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156350537)))
            {
                new ValdaLor.Forms.MainSettingsForm(7)
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OptimiseDatabase(object a, EventArgs c)
        {
            // Only the signed-in user whose ID is exactly 1 reaches the optimisation dialog. Any
            // other ID gets an OK-only information box built from two looked-up strings, and the
            // handler returns without opening anything.
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Lookup2(1926490467 ^ 1926502249), StringTable.Lookup2(742088190 ^ 742087434), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
            }
            else
            {
                new EasyAccPlusServer.Backup.DatabaseOptimiseForm().ShowDialog();
            }
        }

        private void SendGroupSms(object a, EventArgs c)
        {
            // The object initializer is empty, so the form keeps its defaults and opens as a modal
            // dialog rather than an MDI child.
            new EasyAccPlusServer.Tools.SMSGroupSendForm()
            {
            }.ShowDialog();
        }

        private void OpenPersonGroupList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(991211718 >> 6 ^ 15600163)))
            {
                new EasyAccPlusServer.Framework.PersonGroupListForm()
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void PrintBuyCheck(object a, EventArgs c)
        {
            // This handler is guarded by ActivateExistingChild like the list forms, but the check
            // print form then opens modally with ShowDialog instead of as an MDI child. The rest
            // of the window stays blocked until that form closes.
            if (ActivateExistingChild(StringTable.Lookup2(227547877 >> 5 ^ 7265939)))
            {
                new EasyAccPlusServer.PrintCheck.CheckPrintForm(0, ValdaLor.Code.DocTypes.BuyCheck).ShowDialog();
            }
        }

        private void OpenAssetList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491751814)))
            {
                new EasyAccPlusServer.Assets.AssetListForm
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenReturnFactorList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(1365481352 ^ 1365332180)))
            {
                // Factor lists and reports are selected by a DocTypes value. This list passes
                // ReturnFactor, and the report handlers pass Factor, ReturnFactor or PreSellFactor
                // to the same AllFactorReportForm.
                new EasyAccPlusServer.Factor.FactorListForm(ValdaLor.Code.DocTypes.ReturnFactor)
                {
                    MdiParent = this
                }.Show();
            }
        }

        
        private void OpenHarvestList(object a, EventArgs c)
        {
            new EasyAccPlusServer.Financial.FinancialListForm(ValdaLor.Code.DocTypes.Harvest , 0 , "")
            {
                MdiParent = this
            }.Show();
        }

        private void OpenFundList(object a, EventArgs c)
        {
            new EasyAccPlusServer.Financial.FinancialListForm(ValdaLor.Code.DocTypes.Fund, 0, "")
            {
                MdiParent = this
            }.Show();
        }

        private void OpenInBackWarehouseList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573346767)))
            {
                // InBack and OutBack share WarehouseListForm and WarehouseReportForm, switched
                // only by DocTypes. The two list handlers pass different lookup keys, so each one
                // is guarded on its own.
                new EasyAccPlusServer.Storehouse.WarehouseListForm(ValdaLor.Code.DocTypes.InBack)
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenOutBackWarehouseList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(1334450061 ^ 1334700305)))
            {
                new EasyAccPlusServer.Storehouse.WarehouseListForm(ValdaLor.Code.DocTypes.OutBack)
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenMainSettingsEight(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(-533453086 ^ -533403858)))
            {
                new ValdaLor.Forms.MainSettingsForm(8)
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenProductPriceReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.ProductPriceInvReportForm
            {
                MdiParent = this
            }.Show();
        }

        private void OpenAssetReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.AssetReportForm
            {
                MdiParent = this
            }.Show();
        }

        private void OpenReturnFactorReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.AllFactorReportForm(ValdaLor.Code.DocTypes.ReturnFactor)
            {
                MdiParent = this
            }.Show();
        }

        private void OpenInBackWarehouseReport(object a, EventArgs c)
        {
            // Report forms like this one open a fresh child on every click, because no
            // ActivateExistingChild guard is applied to them.
            new EasyAccPlusServer.Report.WarehouseReportForm(ValdaLor.Code.DocTypes.InBack)
            {
                MdiParent = this
            }.Show();
        }

        private void OpenOutBackWarehouseReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.WarehouseReportForm(ValdaLor.Code.DocTypes.OutBack)
            {
                MdiParent = this
            }.Show();
        }

        private void OpenHarvestReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.AllFinanceReportForm(ValdaLor.Code.DocTypes.Harvest)
            {
                MdiParent = this
            }.Show();
        }

        private void OpenFundReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.AllFinanceReportForm(ValdaLor.Code.DocTypes.Fund)
            {
                MdiParent = this
            }.Show();
        }

        private void OpenFactorReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.AllFactorReportForm(ValdaLor.Code.DocTypes.Factor)
            {
                MdiParent = this
            }.Show();
        }

        private void OpenDaftarMHReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Dafater.DaftarMHReportForm(-1)
            {
                MdiParent = this
            }.Show();
        }

        private void OpenTaraznamehReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Dafater.TaraznamehReportForm
            {
                MdiParent = this
            }.Show();
        }

        private void OpenTarazAzmayeshiReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Dafater.TarazAzmayeshiReportForm
            {
                MdiParent = this
            }.Show();
        }

        private void OpenWebsiteLink(object a, EventArgs c)
        {
            try
            {
                // Like the other link handlers, a failed launch is silently ignored by the empty
                // catch.
                System.Diagnostics.Process.Start(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596430627));
            }
            catch
            {

            }
        }
        private void StartNewYear(object a, EventArgs c)
        {
            // Applies the same ID-1 gate as OptimiseDatabase. The message shares its first lookup
            // key with OpenBackupReport, while the caption key differs between the two. When
            // allowed, the new-year form runs modally.
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186640279), StringTable.Lookup2(1073497069 ^ 1073497369), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
            }
            else
            {
                new EasyAccPlusServer.Backup.NewYearForm().ShowDialog();
            }
        }

        
        private void OpenBackupReport(object a, EventArgs c)
        {
            // As in OpenUserLogReport, the permitted path here opens a non-modal MDI child rather
            // than a dialog. Other users can therefore never open this report from the menu.
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186640279), StringTable.Lookup2(-2070451564 ^ -2070451104), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
            }
            else
            {
                new EasyAccPlusServer.Report.BackupReportForm()
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenGameTools(object a, EventArgs c)
        {
            // Both the game tools form and the main tools form come from the ValdaLor.Forms
            // namespace, but they follow the same ActivateExistingChild guard as the list forms.
            if (ActivateExistingChild(StringTable.Lookup2(1984809768 ^ 1984784146)))
            {
                new ValdaLor.Forms.GameToolsForm()
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenRequestList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(-1334629016 ^ -1334741260)))
            {
                new EasyAccPlusServer.Storehouse.RequestListForm
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenRequestReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.RequestReportForm()
            {
                MdiParent = this
            }.Show();
        }

        private void ChangeUserPassword(object a, EventArgs c)
        {
            // The password dialog is given the ID taken from User.CurrentUser at the moment of the
            // click, rather than a user picked from a list.
            new EasyAccPlusServer.Framework.UserPassForm(ValdaLor.Classes.User.CurrentUser.ID).ShowDialog();
        }

        private void OpenFormulaList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(-1334629016 ^ -1334741010)))
            {
                new EasyAccPlusServer.Manufacturing.FormulaListForm
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenManufactureList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(334087815 << 3 ^ -1622380726)))
            {
                new EasyAccPlusServer.Manufacturing.ManufactureListForm
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenManufactureReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.ManufactureReportForm()
            {
                MdiParent = this
            }.Show();
        }

        private void OpenPreSellFactorReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.AllFactorReportForm(ValdaLor.Code.DocTypes.PreSellFactor)
            {
                MdiParent = this
            }.Show();
        }

        private void ToggleToolBar(object a, EventArgs c)
        {
            // The settings menu image tracks the toolbar's state: it shows the down arrow while
            // the toolbar is hidden and the up arrow while it is shown.
            if (this.ToolBar.Visible)
            {
                this.ToolBar.Visible = false;
                this.contextSettingsMenu.Image = EasyAccPlusServer.Properties.Resources.down_1_16;
            }
            else
            {
                this.ToolBar.Visible = true;
                this.contextSettingsMenu.Image = EasyAccPlusServer.Properties.Resources.up_1_16;
            }
        }

        private void OpenSupportLink(object a, EventArgs c)
        {

            try
            {
                System.Diagnostics.Process.Start(StringTable.Lookup2(-1334629016 ^ -1334520902));
            }
            catch
            {
            }
        }

        private void CloseAllChildren(object a, EventArgs c)
        {
            // Counts down from the highest index, re-reading MdiChildren on each pass. When a
            // closed child drops out of the list, the lower indexes still point at forms not yet
            // visited, and a child that refuses to close simply stays in place.
            for (int i = base.MdiChildren.Length - 1; i >= 0; i--)
            {
                base.MdiChildren[i].Close();
            }
        }

        private void OpenSellAddQuick(object a, EventArgs c)
        {
            new EasyAccPlusServer.Factor.SellAddQuickForm
            {
                MdiParent = this
            }.Show();
        }

        private void OpenPosList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(-412943771 >> 3 ^ -51509626)))
            {
                new EasyAccPlusServer.Framework.PosListForm
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenUserLogReport(object a, EventArgs c)
        {
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Lookup2(-1612147698 ^ -1611699708), StringTable.Lookup2(1243677558 ^ 1243678082), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
            }
            else
            {
                new EasyAccPlusServer.Report.UserLogReportForm()
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void RestartApplication(object a, EventArgs c)
        {
            ValdaLor.Code.Utils.RestartApp();
        }

        private void ArrangeMenuItems(object a, EventArgs c)
        {
            // Adds up the current width of every top-level menu item and compares the total with
            // the client width. For example, items totalling 700 pixels on a 640-pixel client area
            // select Flow, which wraps the items onto extra rows, while 500 pixels select
            // StackWithOverflow.
            int totalWidth = 0;
            foreach (ToolStripItem item in this.menuStrip1.Items)
            {
                totalWidth = totalWidth + item.Width;
            }
            // Keeps the style from before this call so the code below can tell whether the
            // comparison actually switched it.
            ToolStripLayoutStyle layoutStyle = this.menuStrip1.LayoutStyle;
            this.menuStrip1.LayoutStyle = (totalWidth >= base.ClientSize.Width) ? ToolStripLayoutStyle.Flow : ToolStripLayoutStyle.StackWithOverflow;
            ToolStripLayoutStyle layoutStyle2 = this.menuStrip1.LayoutStyle;
            // Only when the style changed is the last menu item moved one place earlier. With five
            // items, the item at index 4 is removed and reinserted at index 3.
            if (layoutStyle != layoutStyle2)
            {
                this.menuStrip1.LayoutStyle = layoutStyle2;
                int index = this.menuStrip1.Items.Count - 1;
                ToolStripItem toolStripItem = this.menuStrip1.Items[index];
                this.menuStrip1.Items.RemoveAt(index);
                this.menuStrip1.Items.Insert(index - 1, toolStripItem);
            }
            // The four right-hand items are pulled out and appended again in an order that depends
            // on the final style. Flow appends Tools, User, refresh-all and settings, in that
            // order. StackWithOverflow appends the same four reversed, starting with settings.
            this.menuStrip1.Items.Remove(this.contextSettingsMenu);
            this.menuStrip1.Items.Remove(this.contextRefreshAllMenu);
            this.menuStrip1.Items.Remove(this.UserMenuItem);
            this.menuStrip1.Items.Remove(this.ToolsMenuItem);
            if (this.menuStrip1.LayoutStyle == ToolStripLayoutStyle.Flow)
            {
                this.menuStrip1.Items.Add(this.ToolsMenuItem);
                this.menuStrip1.Items.Add(this.UserMenuItem);
                this.menuStrip1.Items.Add(this.contextRefreshAllMenu);
                this.menuStrip1.Items.Add(this.contextSettingsMenu);
            }
            else
            {
                this.menuStrip1.Items.Add(this.contextSettingsMenu);
                this.menuStrip1.Items.Add(this.contextRefreshAllMenu);
                this.menuStrip1.Items.Add(this.UserMenuItem);
                this.menuStrip1.Items.Add(this.ToolsMenuItem);
            }
        }

        private void OpenFactorChart(object a, EventArgs c)
        {
            new EasyAccPlusServer.Charting.FactorChartForm()
            {
                MdiParent = this
            }.Show();
        }

        private void OpenFinanceChart(object a, EventArgs c)
        {
            new EasyAccPlusServer.Charting.FinanceChartForm()
            {
                MdiParent = this
            }.Show();
        }

        private void OpenPosPrices(object a, EventArgs c)
        {
            new EasyAccPlusServer.Tools.PosPriceForm().ShowDialog();
        }

        private void OpenProductStoreReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.ProductStoreReportForm
            {
                MdiParent = this
            }.Show();
        }

        private void MainForm_KeyDown(object a, KeyEventArgs c)
        {
            // The null check matters because Ctrl+W can be pressed when no child is open. Without
            // it, closing the active child would throw on a null reference.
            if ((c.Control && (c.KeyCode == Keys.W)) && (base.ActiveMdiChild != null))
            {
                base.ActiveMdiChild.Close();
            }
        }

        private void OpenDealingList(object a, EventArgs c)
        {
            if (ActivateExistingChild(StringTable.Lookup2(-1517188674 ^ -1517037668)))
            {
                new EasyAccPlusServer.Evidence.DealingListForm
                {
                    MdiParent = this
                }.Show();
            }
        }

        private void OpenDealingReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.DealingReportForm()
            {
                MdiParent = this
            }.Show();
        }

        private void ToggleClockVisibility(object a, EventArgs c)
        {
            // The arrow mapping here is the reverse of ToggleToolBar: the up arrow shows while the
            // clock is hidden and the down arrow while it is visible.
            if (this.analogClock.Visible)
            {
                this.analogClock.Visible = false;
                this.clockToggleLabel.Image = EasyAccPlusServer.Properties.Resources.up_1_16;
            }
            else
            {
                this.analogClock.Visible = true;
                this.clockToggleLabel.Image = EasyAccPlusServer.Properties.Resources.down_1_16;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Either the AutoExit flag or local database mode skips both backups and lets the
            // window close with no prompt.
            if (ValdaLor.Code.Utils.AutoExit)
            {
                return;
            }
            if (DatabaseHelper.IsLocalMode)
            {
                return;
            }
            // When the automatic backup returns false, the user is asked a Yes/No question.
            // Answering No cancels the close, while Yes lets closing continue to the web backup
            // step.
            if (!DatabaseHelper.RunAutoBackup())
            {
                if (ValdaLor.Controls.MessageBoxFa.Show(StringTable.Lookup2(1655295272 ^ 1655583270), StringTable.Lookup2(380356943 ^ 380358587), ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Question) == ValdaLor.Controls.MBFDialogResult.No)
                {
                    e.Cancel = true;
                }
            }
            // The web backup runs next whatever happened above, even if the close was already
            // cancelled. This branch only ever sets Cancel to true, so a Yes here cannot undo a No
            // given to the first question, and a No here cancels even after a successful first
            // backup.
            if (!DatabaseHelper.RunWebAutoBackup())
            {
                if (ValdaLor.Controls.MessageBoxFa.Show(StringTable.Lookup2(-700508925 << 3 ^ -1309628370), StringTable.Lookup2(742088190 ^ 742087434), ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Question) == ValdaLor.Controls.MBFDialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void OpenMainTools(object a, EventArgs c)
        {
            // The same key-guarded pattern applies here, with a key different from the one
            // OpenAssetList builds from the same first two numbers.
            if (ActivateExistingChild(StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491590516)))
            {
                new ValdaLor.Forms.MainToolsForm
                {
                    MdiParent = this
                }.Show();
            }
        }
        private void OpenWebBackup(object a, EventArgs c)
        {
            // Opens modally with no ID check, unlike the optimisation and new-year dialogs, so any
            // signed-in user can open it.
            new EasyAccPlusServer.Backup.WebBackupForm().ShowDialog();
        }

        private void OpenProfitManuProductReport(object a, EventArgs c)
        {
            new EasyAccPlusServer.Report.ProfitManuProductReportForm()
            {
                MdiParent = this
            }.Show();
        }

        private void OpenCheckbookList(object a, EventArgs c)
        {
            // A new checkbook list is created only when ActivateExistingChild returns true for
            // this key, in the same way as the other guarded list handlers.
            if (ActivateExistingChild(StringTable.Lookup2(-2070451564 ^ -2070596752)))
            {
                new EasyAccPlusServer.Framework.CheckbookListForm
                {
                    MdiParent = this
                }.Show();
            }
        }
    }
}
