/*
 * Fills the product add/edit dialog when it loads. It opens the shared connection and reads one
 * list into primaryItems and the primary combo box, and a category list into categoryItems and the
 * category combo box. A scalar query gives the next batch number. When editingProductId is
 * non-zero, that product's row is read and its columns are copied into the text boxes, and
 * ProgramSettings.SelectedSoftware decides which columns are read. The connection is closed before
 * the completion combo boxes are set from primaryCode and secondaryCode.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using ProgramSettings = AppState.ProgramSettings;
using StringTable = StringTable2.StringTable;
using DatabaseHelper = Database.Maintenance.DatabaseHelper;

namespace EasyAccPlusServer.Products
{
    public partial class ProductAddForm : LocalForm
    {
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Every reader below runs on DatabaseHelper.MainConnection, which is closed only after
            // the last reader, near the end of this method.
            Utils.OpenConnection();

            // The SQL text comes from the string table, and Order software swaps in a different
            // query.
            string sSQL = StringTable.Lookup2(-664621423 ^ -663607691);

            if (ProgramSettings.SelectedSoftware == Constants.Softwares.Order)
                sSQL = StringTable.Lookup2(-1116577348 ^ -1117591494);

            OleDbCommand Cmd = new OleDbCommand(sSQL, DatabaseHelper.MainConnection);
            OleDbDataReader Dr = Cmd.ExecuteReader();

            while (Dr.Read())
            {
                CategoryItem Item = default(CategoryItem);
                // Columns are read by position, so the query must return the id first, as a boxed
                // int for this cast to succeed, and the name second.
                Item.Id = (int)Dr[0];
                Item.Name = Dr[1].ToString();

                // The same item goes to both the list and the combo box.
                primaryItems.Add(Item);
                primaryCompletionCombo.Items.Add(Item);
            }

            Dr.Close();

            sSQL = StringTable.Lookup2(-1334629016 ^ -1335647082);

            Cmd = new OleDbCommand(sSQL, DatabaseHelper.MainConnection);
            Dr = Cmd.ExecuteReader();

            while (Dr.Read())
            {
                CategoryItem Category = default(CategoryItem);
                // Unlike the first loop, this one reads its columns by names looked up in the
                // string table.
                Category.Id = (int)Dr[StringTable.Lookup2(1243677558 ^ 1243768802)];
                Category.Name = Dr[StringTable.Lookup2(1875642110 >> 1 ^ 937844299)].ToString();

                categoryItems.Add(Category);
                // The combo box gets only the name text, while categoryItems keeps id and name.
                // Both are filled in the same loop, so their indexes line up.
                categoryComboBox.Items.Add(Dr[StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149097843)].ToString());
            }

            Dr.Close();

            sSQL = StringTable.Lookup2(1585647607 ^ 1586726281);

            Cmd = new OleDbCommand(sSQL, DatabaseHelper.MainConnection);

            // idx starts at 1 and stays 1 if the scalar query throws or its result cannot be cast
            // to int. The catch swallows such errors. For example, a result of 41 gives 42, and
            // 120 gives 121, which the next step caps to 99.
            int idx = 1;
            try
            {
                idx = ((int)Cmd.ExecuteScalar()) + 1;
            }
            catch
            {
            }

            if (idx > 99)
                idx = 99;

            // Selects the first category by default. When editing, the text is overwritten further
            // down.
            if (categoryComboBox.Items.Count > 0)
                categoryComboBox.SelectedIndex = 0;

            if (editingProductId != 0)
            {
                CategoryIdMatcher o = new CategoryIdMatcher();

                // The product id is appended to the query text as a number.
                sSQL = StringTable.Lookup2(1875642110 >> 1 ^ 938903969) + this.editingProductId.ToString();
                if (ProgramSettings.SelectedSoftware == Constants.Softwares.Order)
                    sSQL = StringTable.Lookup2(-1902196576 >> 5 ^ -60523753) + this.editingProductId.ToString();

                Cmd = new OleDbCommand(sSQL, DatabaseHelper.MainConnection);
                Dr = Cmd.ExecuteReader();

                Dr.Read();

                this.codeTextBox.Text = Dr[StringTable.Lookup2(-1455774207 ^ -1455752489)].ToString();
                this.nameTextBox2.Text = Dr[StringTable.Lookup2(-794325316 ^ -794500036)].ToString();

                // Quantity comes from this column only for software other than the four listed.
                // Order reads it from its own column just below.
                if (ProgramSettings.SelectedSoftware != Constants.Softwares.AccountingPlus &&
                    ProgramSettings.SelectedSoftware != Constants.Softwares.AS &&
                    ProgramSettings.SelectedSoftware != Constants.Softwares.Inventory &&
                    ProgramSettings.SelectedSoftware != Constants.Softwares.Order)
                {
                    this.quantityTextBox.Text = Dr[StringTable.Lookup2(387309567 << 6 ^ -981931486)].ToString();
                }

                if (ProgramSettings.SelectedSoftware == Constants.Softwares.Order)
                {
                    this.quantityTextBox.Text = Dr[StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 798550523)].ToString();
                    primaryCode = Dr[StringTable.Lookup2(991211718 >> 6 ^ 16569589)].ToString();
                    secondaryCode = Dr[StringTable.Lookup2(-1334629016 ^ -1334611848)].ToString();
                }
                else
                {
                    // Order and the other software take primaryCode and secondaryCode from
                    // different columns.
                    primaryCode = Dr[StringTable.Lookup2(-607325066 ^ -607344282)].ToString();
                    secondaryCode = Dr[StringTable.Lookup2(2119356491 ^ 2119339195)].ToString();
                }

                if (ProgramSettings.SelectedSoftware != Constants.Softwares.Inventory &&
                    ProgramSettings.SelectedSoftware != Constants.Softwares.Order)
                {
                    this.costNumericBox.Text = Dr[StringTable.Lookup2(1655295272 ^ 1654794908)].ToString();
                    this.minStockNumericBox.Text = Dr[StringTable.Lookup2(-1731314867 << 2 ^ 1664421184)].ToString();
                }

                if (ProgramSettings.SelectedSoftware != Constants.Softwares.Inventory)
                {
                    this.priceNumericBox.Text = Dr[StringTable.Lookup2(~-1844887625 ^ 1845307294)].ToString();
                    this.maxStockNumericBox.Text = Dr[StringTable.Lookup2(-1366920404 ^ -1366584400)].ToString();
                }

                nameTextBox.Text = Dr[StringTable.Lookup2(1348571757 ^ 1349065285)].ToString();

                if (ProgramSettings.SelectedSoftware == Constants.Softwares.Order)
                    sizeTextBox.Text = Dr[StringTable.Lookup2(357530169 ^ 357364065)].ToString();
                else
                    sizeTextBox.Text = Dr[StringTable.Lookup2(351298583 << 5 ^ -1643124610)].ToString();

                brandTextBox.Text = Dr[StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672794263)].ToString();
                // int.Parse throws if the category column is empty or not numeric.
                o.TargetId = int.Parse(Dr[StringTable.Lookup2(1598480113 << 3 ^ -97152228)].ToString());

                // Find walks categoryItems, calling o.Matches with the TargetId set above. The
                // matched item's Name becomes the combo box text.
                this.categoryComboBox.Text = categoryItems.Find(new Predicate<CategoryItem>(o.Matches)).Name;

                // The && short-circuits, so int.Parse runs only on a non-empty value. The batch
                // fields are filled only when that value is greater than zero. Otherwise
                // batchCountTextBox shows idx.
                if (Dr[StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -185635295)].ToString() != "" && int.Parse(Dr[StringTable.Lookup2(-247109128 ^ -246554182)].ToString()) > 0)
                {
                    this.hasBatchCheckBox.Checked = true;
                    this.batchCountTextBox.Text = Dr[StringTable.Lookup2(-1116577348 ^ -1116018178)].ToString();
                    this.batchCostTextBox.Text = Dr[StringTable.Lookup2(-664621423 ^ -664131847)].ToString();
                }
                else
                {
                    this.batchCountTextBox.Text = idx.ToString();
                }

                if (ProgramSettings.SelectedSoftware != Constants.Softwares.Inventory &&
                    ProgramSettings.SelectedSoftware != Constants.Softwares.Order)
                {
                    this.locationTextBox.Text = Dr[StringTable.Lookup2(-442758292 << 4 ^ 1506478384)].ToString();
                    this.reorderNumericBox.Text = Dr[StringTable.Lookup2(-442758292 << 4 ^ 1506506448)].ToString();
                }

                Dr.Close();
            }
            else
            {
                this.batchCountTextBox.Text = idx.ToString();
            }

            // Closed here, after the last reader, because nothing below reads from the database.
            DatabaseHelper.MainConnection.Close();

            // There are three cases. With no primary code, the first primary item is selected.
            // With only a primary code, that code is shown and the secondary combo box takes its
            // first item. With both codes, both are shown. The secondary combo box is checked for
            // items before index 0 is set.
            if (primaryCode == "")
            {
                primaryCompletionCombo.SelectedIndex = 0;

                if (secondaryCompletionCombo.Items.Count > 0)
                    secondaryCompletionCombo.SelectedIndex = 0;
            }
            else if (secondaryCode == "")
            {
                this.primaryCompletionCombo.Text = primaryCode;

                if (secondaryCompletionCombo.Items.Count > 0)
                    secondaryCompletionCombo.SelectedIndex = 0;
            }
            else
            {
                this.primaryCompletionCombo.Text = primaryCode;
                this.secondaryCompletionCombo.Text = secondaryCode;
            }

            // The fields have already been filled from the existing product. Here the id is
            // cleared to 0 and the batch count is replaced by idx, so the form keeps the loaded
            // values but no longer holds that product's id.
            if (blankCodeValue == StringTable.Lookup2(387941899 ^ 387446635))
            {
                this.editingProductId = 0;
                this.batchCountTextBox.Text = idx.ToString();
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so a caller of ShowDialog receives Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
