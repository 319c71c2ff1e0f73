/*
 * Writes the product form's fields to the Products table. When editingProductId is zero it
 * computes the next ProductId and inserts a row; otherwise it updates the row with that id. Both
 * the SQL text and the set of parameters depend on AppState.ProgramSettings.SelectedSoftware, and
 * the two must stay in step because OleDb fills placeholders by position. The handler opens the
 * shared DatabaseHelper.MainConnection through Utils.OpenConnection and runs one command. It then
 * closes the connection and ends the dialog with DialogResult.OK, which callers read to learn that
 * the save happened.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using Database.Maintenance;

namespace EasyAccPlusServer.Products
{
    public partial class ProductAddForm : LocalForm
    {
        /// <summary>
        /// The steps run in a fixed order: validation, category lookup, one INSERT or UPDATE, then
        /// closing the connection and the dialog. An exception from a Parse call or from the
        /// command skips every closing step below it.
        /// </summary>
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            #region  Validate UI

            // Returning here leaves the database untouched and the form open. The double.Parse and
            // int.Parse calls below throw FormatException on empty or non-numeric text, so
            // whatever the validator lets through is what reaches them.
            if (!validator.Validate()) return;

            #endregion

            // retrieve id of the selected category
            int CategoryId = categoryItems[categoryComboBox.SelectedIndex].Id;

            // open database connection
            ValdaLor.Code.Utils.OpenConnection();

            #region INSERT NEW RECORD
            // Zero selects the INSERT branch. Any other value becomes the key in the UPDATE's
            // WHERE [ProductId] clause.
            if (editingProductId == 0)
            {
                // generate new product id
                string insertGetIdQry = "SELECT Products.ProductId FROM Products GROUP BY Products.ProductId ORDER BY Products.ProductId DESC";
                // Ordering descending puts the largest id first, and ExecuteScalar returns only
                // that first cell. With ids 1, 2 and 5 stored, NewProductId becomes 6.
                OleDbCommand insertGetIdCmd = new OleDbCommand(insertGetIdQry, DatabaseHelper.MainConnection);
                int NewProductId = 1;
                // On an empty table ExecuteScalar returns null and unboxing it to int throws. The
                // empty catch swallows that, so NewProductId stays 1 and the first product gets id
                // 1.
                try
                {
                    NewProductId = (int)insertGetIdCmd.ExecuteScalar() + 1;
                }
                catch { }

                // insert new record
                string insertProductQry = "INSERT INTO Products (ProductId, ProductName, BarcodeNumber, BuyingPrice, SellingPrice, Note, ManagerId, CategoryId, AlertQuantity,CompPer,CompVal,UserId,ItemDesc,ItemModel) VALUES (@ProductId, @ProductName, @BarcodeNumber, @BuyingPrice, @SellingPrice, @Note, @ManagerId, @CategoryId, @AlertQuantity,@CompPer,@CompVal,@UserId,@ItemDesc,@ItemModel)";
                // Each edition replaces the default text with its own column list. AccountingPlus
                // and AS add CurrName, MinQty, MaxQty, [Password] and Rank, while Inventory writes
                // no prices at all.
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    insertProductQry = "INSERT INTO Products (ProductId, ProductName,CurrName, BuyingPrice, SellingPrice, ItemDesc, ManagerId, CategoryId, Note, AlertQuantity,MinQty,MaxQty,CompPer,CompVal,UserId,[Password],Rank) VALUES (@ProductId, @ProductName,@CurrName, @BuyingPrice, @SellingPrice, @ItemDesc, @ManagerId, @CategoryId, @Note, @AlertQuantity,@MinQty,@MaxQty,@CompPer,@CompVal,@UserId,@Password,@Rank)";
                }
                else if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory)
                {
                    insertProductQry = "INSERT INTO Products (ProductId, ProductName,CurrName,ItemDesc, ManagerId, CategoryId, Note, AlertQuantity,CompPer,CompVal,UserId) VALUES (@ProductId, @ProductName,@CurrName,@ItemDesc, @ManagerId, @CategoryId, @Note, @AlertQuantity,@CompPer,@CompVal,@UserId)";
                }
                else if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductQry = "INSERT INTO Products (ProductId, ProductName,SellingPrice,BarcodeNumber, Note, ManagerId, CategoryId, ComputerPwd,CompPer,CompVal,UserId,ItemDesc,ItemModel) VALUES (@ProductId, @ProductName,@SellingPrice,@BarcodeNumber, @Note, @ManagerId, @CategoryId, @ComputerPwd,@CompPer,@CompVal,@UserId,@ItemDesc,@ItemModel)";
                }

                // OleDb ignores parameter names and binds values in the order they are added. The
                // conditional AddWithValue calls below must therefore add exactly one value per
                // placeholder, in the placeholder order of whichever query was chosen.
                OleDbCommand insertProductCmd = new OleDbCommand(insertProductQry, DatabaseHelper.MainConnection);
                insertProductCmd.Parameters.AddWithValue("@ProductId", NewProductId);
                // Control names do not match their columns. codeTextBox feeds ProductName,
                // nameTextBox2 CurrName, nameTextBox ItemDesc, sizeTextBox Note (or ComputerPwd),
                // brandTextBox AlertQuantity, locationTextBox [Password] and reorderNumericBox
                // Rank.
                insertProductCmd.Parameters.AddWithValue("@ProductName", codeTextBox.Text.Trim());
                // This value is added for every edition. In the AccountingPlus, AS and Inventory
                // queries CurrName is the third placeholder, right after ProductName, which is
                // where this value lands.
                insertProductCmd.Parameters.AddWithValue("@CurrName", nameTextBox2.Text.Trim());
                // Only editions other than the four with their own query reach this branch, which
                // reads quantityTextBox into BarcodeNumber.
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AS && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@BarcodeNumber", double.Parse(quantityTextBox.Text));
                }
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@SellingPrice", double.Parse(quantityTextBox.Text));
                }
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                {
                    // Inventory and Order skip this because their queries have no BuyingPrice.
                    insertProductCmd.Parameters.AddWithValue("@BuyingPrice", double.Parse(costNumericBox.Text));
                }
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
                {
                    // Only Inventory skips this, since its query is the one without SellingPrice.
                    insertProductCmd.Parameters.AddWithValue("@SellingPrice", double.Parse(priceNumericBox.Text));
                }
                insertProductCmd.Parameters.AddWithValue("@ItemDesc", nameTextBox.Text.Trim());
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@ManagerId", supplierItems[secondaryCompletionCombo.SelectedIndex].Id);
                }
                else
                {
                    insertProductCmd.Parameters.AddWithValue("@ManagerId", supplierItems[secondaryCompletionCombo.SelectedIndex].Id);
                }

                insertProductCmd.Parameters.AddWithValue("@CategoryId", CategoryId);
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@ComputerPwd", sizeTextBox.Text.Trim());
                }
                else
                {
                    insertProductCmd.Parameters.AddWithValue("@Note", sizeTextBox.Text.Trim());
                }
                // This is bound as the trimmed string, without parsing.
                insertProductCmd.Parameters.AddWithValue("@AlertQuantity", brandTextBox.Text.Trim());
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                {
                    // In the AccountingPlus and AS query the slots after AlertQuantity are MinQty
                    // and then MaxQty. By position, this first @CompPer/@CompVal pair (the minimum
                    // and maximum stock boxes) fills MinQty and MaxQty, and the batch pair below
                    // fills CompPer and CompVal. For example, minStockNumericBox "4" is stored as
                    // MinQty 4.
                    insertProductCmd.Parameters.AddWithValue("@CompPer", double.Parse(minStockNumericBox.Text));
                }
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
                {
                    insertProductCmd.Parameters.AddWithValue("@CompVal", double.Parse(maxStockNumericBox.Text));
                }
                // For Inventory this batch pair is the only CompPer/CompVal bound, which matches
                // that query's two slots. An unchecked box writes 0 and 0.
                if (hasBatchCheckBox.Checked)
                {
                    insertProductCmd.Parameters.AddWithValue("@CompPer", int.Parse(batchCountTextBox.Text));
                    insertProductCmd.Parameters.AddWithValue("@CompVal", double.Parse(batchCostTextBox.Text));
                }
                else
                {
                    insertProductCmd.Parameters.AddWithValue("@CompPer", 0);
                    insertProductCmd.Parameters.AddWithValue("@CompVal", 0);
                }
                // User.CurrentUser must be set before saving, because its ID is written to UserId.
                insertProductCmd.Parameters.AddWithValue("@UserId", ValdaLor.Classes.User.CurrentUser.ID);
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                {
                    // These fill the final [Password] and Rank slots of the AccountingPlus and AS
                    // query.
                    insertProductCmd.Parameters.AddWithValue("@Password", locationTextBox.Text.Trim());
                    insertProductCmd.Parameters.AddWithValue("@Rank", double.Parse(reorderNumericBox.Text));
                }
                insertProductCmd.ExecuteNonQuery();
            }
            #endregion

            #region UPDATE RECORD
            else
            {
                // update record
                string insertProductQry = "UPDATE Products SET ProductName=@ProductName,BarcodeNumber=@BarcodeNumber, BuyingPrice=@BuyingPrice, SellingPrice=@SellingPrice, Note=@Note, ManagerId=@ManagerId, CategoryId=@CategoryId, AlertQuantity=@AlertQuantity,CompPer=@CompPer,CompVal=@CompVal,UserId=@UserId,ItemDesc=@ItemDesc,ItemModel=@ItemModel WHERE [ProductId]=@ProductId";
                // The per-edition choice matches the insert, with two differences. ProductId moves
                // to the end because it is the WHERE placeholder, and the [Password] column takes
                // a placeholder named @ComputerPwd.
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    insertProductQry = "UPDATE Products SET ProductName=@ProductName,CurrName=@CurrName, BuyingPrice=@BuyingPrice, SellingPrice=@SellingPrice, ItemDesc=@ItemDesc, ManagerId=@ManagerId, CategoryId=@CategoryId, Note=@Note, AlertQuantity=@AlertQuantity,MinQty=@MinQty,MaxQty=@MaxQty,CompPer=@CompPer,CompVal=@CompVal,UserId=@UserId,[Password]=@ComputerPwd,Rank=@Rank WHERE [ProductId]=@ProductId";
                }
                else if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory)
                {
                    insertProductQry = "UPDATE Products SET ProductName=@ProductName,CurrName=@CurrName,ItemDesc=@ItemDesc, ManagerId=@ManagerId, CategoryId=@CategoryId, Note=@Note, AlertQuantity=@AlertQuantity,CompPer=@CompPer,CompVal=@CompVal,UserId=@UserId WHERE [ProductId]=@ProductId";
                }
                else if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductQry = "UPDATE Products SET ProductName=@ProductName, SellingPrice=@SellingPrice,BarcodeNumber=@BarcodeNumber,Note=@Note, ManagerId=@ManagerId, CategoryId=@CategoryId, ComputerPwd=@ComputerPwd,CompPer=@CompPer,CompVal=@CompVal,UserId=@UserId,ItemDesc=@ItemDesc,ItemModel=@ItemModel WHERE [ProductId]=@ProductId";
                }

                // The same positional rule applies here. @ProductId is not added first; it is
                // added last, to match WHERE [ProductId]=@ProductId.
                OleDbCommand insertProductCmd = new OleDbCommand(insertProductQry, DatabaseHelper.MainConnection);
                insertProductCmd.Parameters.AddWithValue("@ProductName", codeTextBox.Text.Trim());
                insertProductCmd.Parameters.AddWithValue("@CurrName", nameTextBox2.Text.Trim());
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AS && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@BarcodeNumber", double.Parse(quantityTextBox.Text));
                }
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@SellingPrice", double.Parse(quantityTextBox.Text));
                }
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@BuyingPrice", double.Parse(costNumericBox.Text));
                }
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
                {
                    insertProductCmd.Parameters.AddWithValue("@SellingPrice", double.Parse(priceNumericBox.Text));
                }
                insertProductCmd.Parameters.AddWithValue("@ItemDesc", nameTextBox.Text.Trim());
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@ManagerId", supplierItems[secondaryCompletionCombo.SelectedIndex].Id);
                }
                else
                {
                    insertProductCmd.Parameters.AddWithValue("@ManagerId", supplierItems[secondaryCompletionCombo.SelectedIndex].Id);
                }

                insertProductCmd.Parameters.AddWithValue("@CategoryId", CategoryId);
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@ComputerPwd", sizeTextBox.Text.Trim());
                }
                else
                {
                    insertProductCmd.Parameters.AddWithValue("@Note", sizeTextBox.Text.Trim());
                }
                insertProductCmd.Parameters.AddWithValue("@AlertQuantity", brandTextBox.Text.Trim());
                // As in the insert, this pair fills MinQty and MaxQty for AccountingPlus and AS.
                // Inventory binds only the batch pair below.
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                {
                    insertProductCmd.Parameters.AddWithValue("@CompPer", double.Parse(minStockNumericBox.Text));
                }
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
                {
                    insertProductCmd.Parameters.AddWithValue("@CompVal", double.Parse(maxStockNumericBox.Text));
                }
                if (hasBatchCheckBox.Checked)
                {
                    insertProductCmd.Parameters.AddWithValue("@CompPer", int.Parse(batchCountTextBox.Text));
                    insertProductCmd.Parameters.AddWithValue("@CompVal", double.Parse(batchCostTextBox.Text));
                }
                else
                {
                    insertProductCmd.Parameters.AddWithValue("@CompPer", 0);
                    insertProductCmd.Parameters.AddWithValue("@CompVal", 0);
                }
                insertProductCmd.Parameters.AddWithValue("@UserId", ValdaLor.Classes.User.CurrentUser.ID);
                if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                {
                    // The name @ComputerPwd matches the UPDATE's [Password]=@ComputerPwd, though
                    // binding goes by position either way.
                    insertProductCmd.Parameters.AddWithValue("@ComputerPwd", locationTextBox.Text.Trim());
                    insertProductCmd.Parameters.AddWithValue("@Rank", double.Parse(reorderNumericBox.Text));
                }
                // This is added last because the WHERE placeholder is the final one. An id with no
                // matching row updates nothing and the form still closes with OK.
                insertProductCmd.Parameters.AddWithValue("@ProductId", editingProductId);
                insertProductCmd.ExecuteNonQuery();
            }
            #endregion

            // close conncection
            DatabaseHelper.MainConnection.Close();

            // close form
            this.DialogResult = DialogResult.OK;
            // DialogResult is set before Close, so a caller, or a test reading add.DialogResult,
            // sees OK only when the save reached this point.
            this.Close();
        }
    }
}
