/*
 * The whole import runs in one call. The user picks an .xlsx file, the rows are read with EPPlus,
 * and each non-empty row becomes one INSERT on the main connection, with ids counted on from the
 * highest ProductId. The number of inserted rows is shown at the end; rows with an empty name are
 * skipped and not counted.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Database.Maintenance;

namespace App.Import
{
    // Products from an Excel sheet (ProductListForm's import button). From the second row of the first sheet, one
    // product a row: name, sub-group name, buy price, sell price, barcode. An unknown sub-group puts the product in
    // the first one.
    internal static class ProductImporter
    {
        public static void ImportProducts()
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", Title = "وارد کردن کالا از فایل اکسل" };
            if (dialog.ShowDialog() != DialogResult.OK) return;

            int count = 0;
            using (ExcelPackage package = new ExcelPackage(new FileInfo(dialog.FileName)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                Utils.OpenConnection();
                // If reading or casting the largest ProductId throws, id stays 0 and the first
                // product gets 1.
                int id = 0;
                try
                {
                    id = (int)DatabaseHelper.ExecuteScalar2("SELECT MAX(ProductId) FROM Products");
                }
                catch { }
                // Row 1 is taken as a header. A sheet with no cells (a null Dimension) inserts
                // nothing.
                for (int row = 2; sheet.Dimension != null && row <= sheet.Dimension.End.Row; row++)
                {
                    string name = sheet.Cells[row, 1].Text.Trim();
                    if (name == "") continue;
                    // Only sub-groups (ParentCode > 0) can match, and only by exact name.
                    OleDbCommand Cmd = new OleDbCommand("SELECT CatCode FROM ProCategory WHERE ParentCode>0 AND CatName=?", DatabaseHelper.MainConnection);
                    Cmd.Parameters.AddWithValue("@CatName", sheet.Cells[row, 2].Text.Trim());
                    object found = Cmd.ExecuteScalar();
                    // OleDb ExecuteScalar returns null when no row matches; in that case the
                    // sub-group with the smallest code is used.
                    int category = found == null ? (int)DatabaseHelper.ExecuteScalar2("SELECT MIN(CatCode) FROM ProCategory WHERE ParentCode>0") : (int)found;
                    double buy, sale;
                    // Thousand separators are removed, so 1,250,000 reads as 1250000. Text that
                    // still fails to parse gives a price of 0.
                    double.TryParse(sheet.Cells[row, 3].Text.Replace(",", ""), out buy);
                    double.TryParse(sheet.Cells[row, 4].Text.Replace(",", ""), out sale);
                    Cmd = new OleDbCommand("INSERT INTO Products (ProductId, ProductName, CategoryId, ManagerId, BuyingPrice, SellingPrice, Barcode, UserId) VALUES (?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
                    // The id is pre-incremented: if the largest existing id is 40, the imported
                    // rows get 41, 42 and so on.
                    Cmd.Parameters.AddWithValue("@ProductId", ++id);
                    Cmd.Parameters.AddWithValue("@ProductName", name);
                    Cmd.Parameters.AddWithValue("@CategoryId", category);
                    Cmd.Parameters.AddWithValue("@ManagerId", category);
                    Cmd.Parameters.AddWithValue("@BuyingPrice", buy);
                    Cmd.Parameters.AddWithValue("@SellingPrice", sale);
                    Cmd.Parameters.AddWithValue("@Barcode", sheet.Cells[row, 5].Text.Trim());
                    Cmd.Parameters.AddWithValue("@UserId", User.CurrentUser.ID);
                    Cmd.ExecuteNonQuery();
                    count++;
                }
                DatabaseHelper.MainConnection.Close();
            }
            MessageBoxFa.Show(count + " کالا وارد شد.", "وارد کردن کالا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }
    }
}
