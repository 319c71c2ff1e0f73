/*
 * Event handlers for the product list form. Tree selection sets the category fields that the query
 * builders read. Toolbar buttons and Ctrl shortcuts open the add, edit, price, serial, barcode,
 * import, print and report dialogs, then reload either the whole list or a single row. Delete and
 * the active toggle write to the Products table directly. Every row-level action reads the product
 * code from the selected ListView item's Tag, so those handlers assume a row is selected;
 * SetButtons keeps their buttons disabled otherwise, and edit-type actions check userAccess first
 * and return when it refuses.
 */
using AccountingRules;
using App.Import;
using AppState;
using Database.Maintenance;
using EasyAccPlusServer.Factor;
using EasyAccPlusServer.Help;
using EasyAccPlusServer.Properties;
using EasyAccPlusServer.Report;
using EasyAccPlusServer.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Products
{
    partial class ProductListForm
    {
        /// <summary>
        /// Maps the node's depth to the category filter. The root clears everything, a level-1 node
        /// sets only the parent code, and a level-2 node sets both its parent's code and its own.
        /// For example, a level-2 node tagged 7 under a parent tagged 3 gives OtherCatCode 3 and
        /// CatCode 7, which DataTools turns into WHERE P.CatCode=7. Nodes deeper than level 2 are
        /// ignored.
        /// </summary>
        private void trvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                OtherCatCode = 0;
                ParentName = "";
                CatCode = 0;
                CatName = "";
                FindList();
            }
            else if (e.Node.Level == 1)
            {
                // Node tags are boxed ints set by ShowTrees, so the cast holds for every node it
                // builds.
                OtherCatCode = (int)trvCategory.SelectedNode.Tag;
                ParentName = trvCategory.SelectedNode.Text;
                CatCode = 0;
                CatName = "";
                FindList();
            }
            else if (e.Node.Level == 2)
            {
                OtherCatCode = (int)trvCategory.SelectedNode.Parent.Tag;
                ParentName = trvCategory.SelectedNode.Parent.Text;
                CatCode = (int)trvCategory.SelectedNode.Tag;
                CatName = trvCategory.SelectedNode.Text;
                FindList();
            }
        }
        /// <summary>
        /// Wired to the list's SelectedIndexChanged; it enables the seven row-level buttons only
        /// while a row is selected. FindList, FindSearchList and FindNewRow disable the same set
        /// after they rebuild rows.
        /// </summary>
        private void SetButtons(object sender, EventArgs e)
        {
            if (Items.SelectedItems.Count > 0)
            {
                btnEdit.Enabled = btnDelete.Enabled = btnClear.Enabled = btnKinToAccept.Enabled = btnView.Enabled = btnProfitFactor.Enabled = btnReport.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = btnDelete.Enabled = btnClear.Enabled = btnKinToAccept.Enabled = btnView.Enabled = btnProfitFactor.Enabled = btnReport.Enabled = false;
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Delete, true)) return;
            int Code = (int)Items.SelectedItems[0].Tag;
            // ValidateSoftwareUsage can veto the delete for this code before any confirmation is
            // shown.
            if (!SoftwareChecks.ValidateSoftwareUsage(Code)) return;
            if (MessageBoxFa.Show(Language.GetString("Are you sure want to delete this?"), Language.GetString("Remove Confirm"), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                // The product row is deleted first; for the Inventory, AccountingPlus and AS
                // software its Stock rows are deleted as well, and only then is the ListView item
                // removed.
                DatabaseHelper.ExecuteNonQuery2("DELETE FROM Products WHERE ProCode=" + Code.ToString());
                if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    DatabaseHelper.ExecuteNonQuery2("DELETE FROM Stock WHERE ProCode=" + Code.ToString());
                }
                DatabaseHelper.MainConnection.Close();
                Items.SelectedItems[0].Remove();
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Add, true)) return;
            // Code 0 opens the add form for a new product, prefilled with the currently selected
            // category. On OK, FindNewRow(0) looks up the highest product code and appends that
            // row instead of reloading the list.
            if (new ProductAddForm(0, CatCode, CatName, ParentName, false, "ProductListAdd.HelpProNew").ShowDialog() == DialogResult.OK)
                FindNewRow(0);
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Edit, true)) return;
            // Also reached by double-clicking the list. On OK, FindNewRow(Code) re-reads this
            // product and replaces the selected row in place.
            int Code = (int)Items.SelectedItems[0].Tag;
            if (new ProductAddForm(Code, CatCode, CatName, ParentName, false, "ProductListEdit.HelpProEdit").ShowDialog() == DialogResult.OK)
                FindNewRow(Code);
        }
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            // Clearing the box can fire btnFind_TextChanged first; FindList then reloads from the
            // database with no text filter.
            btnFind.Text = "";
            FindList();
        }
        private void btnFind_TextChanged(object sender, EventArgs e)
        {
            // When a positive SearchCount limit is set and the cache is larger than it, typing
            // does not filter; the user presses btnSearchAll instead, which FindList shows in
            // exactly this case. Example: a limit of 500 with 800 cached rows leaves the list
            // unfiltered while typing.
            if (Utils.DisplayData.SearchCount > 0 && ItemList.Count > Utils.DisplayData.SearchCount) return;
            FindSearchList();
        }
        private void lstProducts_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // One comparer is created on the first header click and reused afterwards; it receives
            // the clicked column through UpdateComparer before each sort.
            if (Items.ListViewItemSorter == null)
            {
                Items.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)Items.ListViewItemSorter).UpdateComparer(e.Column);
            }
            Items.Sort();
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Rebuilds the category tree unfiltered; ShowTrees clears the tree search box and
            // resets the category fields to the root.
            ShowTrees(false);
        }
        private void btnPriceChange_Click(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Edit, true)) return;
            // A confirmed dialog reloads the whole list rather than one row.
            if (new ProductPriceForm().ShowDialog() == DialogResult.OK)
            {
                FindList();
            }
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Add and Edit are combined into one rights value for a single check. After the import
            // the tree is rebuilt, and ShowTrees ends by selecting the root node.
            if (!userAccess.HasAccess(AccessRules.Add | AccessRules.Edit, true)) return;
            ProductImporter.ImportProducts();
            ShowTrees(false);
        }
        /// <summary>
        /// Runs for the whole form because the designer sets KeyPreview. The first chain handles
        /// shortcuts that need no selection; the second runs only while a row is selected, since
        /// those handlers read SelectedItems[0]. The handlers are called directly, so the buttons'
        /// Enabled and Visible state does not gate these shortcuts; only the checks written here
        /// and inside each handler do.
        /// </summary>
        private void lstProducts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // F5 clears the search text and reloads from the database, like btnShowAll.
                btnFind.Text = "";
                FindList();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                btnAdd_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.I)
            {
                if (ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
                    btnPriceChange_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                btnImport_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                btnSerial_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.B)
            {
                btnBarcode_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                btnPrint_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                btnFind.Focus();
            }
            if (Items.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                {
                    btnEdit_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    btnDelete_Click(sender,e);
                }
                else if (e.Control && e.KeyCode == Keys.Y)
                {
                    btnKinToAccept_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    btnClear_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.J)
                {
                    if (ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
                        btnView_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    // Ctrl+V is skipped in the Inventory and Taxpayer software.
                    if (ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer)
                        btnProfitFactor_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.R)
                {
                    // Ctrl+R opens the full report only in the Factor, Accounting, Asset and
                    // Taxpayer software.
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting
                        || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer)
                        btnReport_Click(sender, e);
                }
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            new CalcHelpForm().ShowDialog();
        }
        private void btnKinToAccept_Click(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Edit, true)) return;
            int Code = (int)Items.SelectedItems[0].Tag;
            // Silver marks an inactive product, matching how FindList colours rows whose IsActive
            // is false. The colour is flipped together with the database flag below.
            if (Items.SelectedItems[0].BackColor == Color.Silver)
            {
                Items.SelectedItems[0].BackColor = Color.White;
            }
            else
            {
                Items.SelectedItems[0].BackColor = Color.Silver;
            }
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2("UPDATE Products SET IsActive = NOT (IsActive) WHERE ProCode=" + Code.ToString());
            DatabaseHelper.MainConnection.Close();
            // Clearing the selection raises SelectedIndexChanged, so SetButtons disables the row
            // buttons again.
            Items.SelectedItems.Clear();
        }
        private void btnToggle_Click(object sender, EventArgs e)
        {
            // Collapses or restores the category pane of the split container and swaps the arrow
            // image between the right and left icons.
            if (LeftPanel.Panel1Collapsed)
            {
                LeftPanel.Panel1Collapsed = false;
                LeftPanel.Panel1.Show();
                btnToggle.Image = Resources.Right_1_16;
            }
            else
            {
                LeftPanel.Panel1Collapsed = true;
                LeftPanel.Panel1.Hide();
                btnToggle.Image = Resources.Left_1_16;
            }
        }
        private void btnSearchAll_Click(object sender, EventArgs e)
        {
            // Runs the text filter that btnFind_TextChanged skips for large lists; the list is
            // hidden while rows are added and shown again afterwards.
            Items.Visible = false;
            FindSearchList();
            Items.Visible = true;
        }
        private void btnToolVisible_Click(object sender, EventArgs e)
        {
            // Shows or hides the large-icon toolbar, swapping the button image between the down
            // and up arrows.
            if (MainTool.Visible)
            {
                MainTool.Visible = false;
                btnToolVisible.Image = Resources.down_1_16;
            }
            else
            {
                MainTool.Visible = true;
                btnToolVisible.Image = Resources.up_1_16;
            }
        }
        private void btnAutoSize_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(Items);
        }
        /// <summary>
        /// Returns true when a row should be skipped; FindList calls it with the row's quantity
        /// only when cobFilter is past index 0. The quantity is first formatted through
        /// ToNumberStringList and parsed back with commas removed, so the comparisons use the
        /// displayed value.
        /// </summary>
        private bool ISGoodRow(double aaa)
        {
            double bbb = double.Parse(Utils.ToNumberStringList(aaa, false).Replace(",",""));
            if (aaa < 0)
                bbb *= -1;
            // Rows kept per index: 1 keeps values below zero, 2 keeps zero or below, 3 keeps
            // exactly zero, 4 keeps zero or above, and 5 keeps values above zero. For example,
            // with index 5 a quantity of 0 fails bbb > 0, so the method returns true and the row
            // is skipped.
            if (cobFilter.SelectedIndex == 1)
            {
                if (!(bbb < 0))
                    return true;
            }
            else if (cobFilter.SelectedIndex == 2)
            {
                if (!(bbb <= 0))
                    return true;
            }
            else if (cobFilter.SelectedIndex == 3)
            {
                if (bbb != 0)
                    return true;
            }
            else if (cobFilter.SelectedIndex == 4)
            {
                if (!(bbb >= 0))
                    return true;
            }
            else if (cobFilter.SelectedIndex == 5)
            {
                if (!(bbb > 0))
                    return true;
            }
            // Index 0 or any other value keeps every row.
            return false;
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Code stays 0 when nothing is selected, and the print form is opened with that value.
            int Code = 0;
            if (Items.SelectedItems.Count > 0)
            {
                Code = (int)Items.SelectedItems[0].Tag;
            }
            Form LocalForm = new EasyAccPlusServer.Report.ProductPrintForm(Code);
            // Opened as a non-modal child of this form's MDI parent, so the list stays usable
            // while it is open.
            LocalForm.MdiParent = this.ParentForm;
            LocalForm.Show();
        }
        private void btnSerial_Click(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Edit, true)) return;
            // A confirmed dialog reloads the whole list from the database.
            if (new CreateSerialForm().ShowDialog() == DialogResult.OK)
            {
                FindList();
            }
        }
        private void btnBarcode_Click(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Edit, true)) return;
            if (new CreateBarcodeForm().ShowDialog() == DialogResult.OK)
            {
                FindList();
            }
        }
        private void btnAdvancedSetting_Click(object sender, EventArgs e)
        {
            // The settings dialog receives this form's title, which also keys the CustomShow and
            // CustomSort records. It also receives ColumnNames, the header list captured in the
            // constructor before any hidden column was removed.
            if (new ValdaLor.Forms.ShowSettingsForm(Text, ColumnNames).ShowDialog() == DialogResult.OK)
            {
                AutoProgressForm pForm = new AutoProgressForm();
                pForm.Show();
                Items.Visible = false;
                // Columns are rebuilt from scratch, then those saved as hidden are removed again,
                // walking backwards so RemoveAt does not shift columns still to be checked. Items
                // stays hidden until FindList shows it at its end.
                CreateNewColumns();
                List<CustomShow> cs = CustomShow.GetList(Text);
                for (int index = Items.Columns.Count - 1; index >= 0; index--)
                {
                    if (cs.FindIndex(c => c.ColumnNameFa == Items.Columns[index].Text) >= 0)
                        Items.Columns.RemoveAt(index);
                }
                FindList();
                pForm.Close();
            }
        }
        /// <summary>
        /// Recreates the full header set from localized strings. Cost columns are dropped for
        /// Inventory, and the group, purchase, second-sale, cost-increase and VAT columns for
        /// Order. FindList and ColumnName map these header texts back to database fields, so any
        /// header change must be matched there. Cost headers get a currency suffix in parentheses,
        /// which FindList strips at the first '('.
        /// </summary>
        private void CreateNewColumns()
        {
            for (int index = Items.Columns.Count - 1; index >= 0; index--)
            {
                Items.Columns.RemoveAt(index);
            }
            Items.Columns.Add(Language.GetString("Code"), 50);
            Items.Columns.Add(Language.GetString("Barcode"));
            Items.Columns.Add(Language.GetString("SerialCode"));
            Items.Columns.Add(Language.GetString("ProName"), 130);
            Items.Columns.Add(Language.GetString("Unit"));
            if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                Items.Columns.Add(Language.GetString("OrderPack"), 80);
            else
                Items.Columns.Add(Language.GetString("MinimumQuantity"), 80);
            if (ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                Items.Columns.Add(Language.GetString("ProductGroup"), 80);
            Items.Columns.Add(Language.GetString("Quantity"), 70);
            Items.Columns.Add(Language.GetString("DeficitExce"), 70);
            Items.Columns.Add(Language.GetString("MinimumQuantity"), 70);
            if (ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
            {
                if (ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                    Items.Columns.Add(Language.GetString("PurchaseCost") + " ( " + ValdaLor.Controls.CurrencyLabel.Currency + " )", 105);
                Items.Columns.Add(Language.GetString("SaleCost") + " ( " + ValdaLor.Controls.CurrencyLabel.Currency + " )", 105);
                if (ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                    Items.Columns.Add(Language.GetString("SaleCost2") + " ( " + ValdaLor.Controls.CurrencyLabel.Currency + " )", 105);
                Items.Columns.Add(Language.GetString("DetailCost") + " ( " + ValdaLor.Controls.CurrencyLabel.Currency + " )", 105);
            }
            Items.Columns.Add(Language.GetString("DetailGroupName"), 120);
            if (ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
            {
                Items.Columns.Add(Language.GetString("IncreaseCost"), 90);
                Items.Columns.Add(Language.GetString("VatPersent"), 80);
            }
        }
        /// <summary>
        /// Translates a header text, already stripped of any currency suffix, into the reader field
        /// that FindList and FindNewRow read. For Order, the table alias PR is used for several
        /// fields. Text with no matching case returns an empty string.
        /// </summary>
        private string ColumnName(string ColName)
        {
            string Result = "";
            switch (ColName)
            {
                case "کد":
                    Result = "ProCode";
                    break;
                case "بارکد":
                    Result = "Barcode";
                    break;
                case "شماره سریال":
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                        Result = "PR.SerialCode";
                    else
                        Result = "SerialCode";
                    break;
                case "نام کالا":
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                        Result = "PR.ProName";
                    else if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                        Result = "P.ProName";
                    else
                        Result = "P.ProName";
                    break;
                case "واحد شمارش":
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                        Result = "PR.Unit";
                    else
                        Result = "P.Unit";
                    break;
                case "محاسبه کسر بسته":
                    Result = "PackDivide";
                    break;
                case "بسته سفارش":
                    Result = "OrderPack";
                    break;
                case "کد گروه":
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                        Result = "PR.CatCode";
                    else
                        Result = "P.CatCode";
                    break;
                case "تعداد موجودی":
                    Result = "Quantity";
                    break;
                case "فزونی و کسری":
                    Result = "PurchPcnt";
                    break;
                case "حداقل میزان موجودی":
                    Result = "MinQty";
                    break;
                case "قیمت خرید":
                    Result = "PurchCost";
                    break;
                case "قیمت فروش":
                    Result = "SaleCost";
                    break;
                case "قیمت فروش دوم":
                    Result = "SaleCost2";
                    break;
                case "قیمت تمام شده":
                    Result = "LastCost";
                    break;
                case "نام گروه جزیات":
                    Result = "MemberName";
                    break;
                case "افزایش هزینه تولید محصول":
                    Result = "IncreaseCost";
                    break;
                case "درصد مالیات فروش":
                    Result = "VatPcnt";
                    break;
            }
            return Result;
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Needs Add rights. The add form is opened with the selected product's code and the
            // copy help key, and on OK FindNewRow(0) appends the row with the highest product code
            // as a new row.
            if (!userAccess.HasAccess(AccessRules.Add, true)) return;
            if (new ProductAddForm((int)Items.SelectedItems[0].Tag, CatCode, CatName, ParentName, false, "ProductListCopy.HelpProCopy").ShowDialog() == DialogResult.OK)
                FindNewRow(0);
        }
        private void btnView_Click(object sender, EventArgs e)
        {
            // The view, profit and full-report handlers all read the selected row's code, so they
            // rely on SetButtons or the keyboard selection check.
            new ShowPriceForm((int)Items.SelectedItems[0].Tag).ShowDialog();
        }
        private void btnProfitFactor_Click(object sender, EventArgs e)
        {
            // Opened non-modally under the same MDI parent as this form.
            Form LocalForm = new ProfitFactorReportForm((int)Items.SelectedItems[0].Tag);
            LocalForm.MdiParent = this.ParentForm;
            LocalForm.Show();
        }
        private void btnReport_Click(object sender, EventArgs e)
        {
            Form LocalForm = new FullEXReportForm((int)Items.SelectedItems[0].Tag);
            LocalForm.MdiParent = this.ParentForm;
            LocalForm.Show();
        }
        private void btnShowHide_Click(object sender, EventArgs e)
        {
            // Collapses each top-level category node, leaving the root expanded.
            foreach (TreeNode node in trvCategory.Nodes[0].Nodes)
            {
                node.Collapse();
            }
        }
        private void btnPinUnPin_Click(object sender, EventArgs e)
        {
            // Expands the root and every category below it.
            trvCategory.Nodes[0].ExpandAll();
        }
        private void btnFindEqual_Click(object sender, EventArgs e)
        {
            // Blank or whitespace text is ignored. Otherwise ShowTrees(true) keeps every top-level
            // category but only the sub-categories whose name contains the trimmed text.
            if (txtSearch.Text.Trim() == "") return;
            ShowTrees(true);
        }
    }
}
