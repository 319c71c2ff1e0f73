/*
 * Checks stock movement on a new database holding products 1, 2 and 3 and a store with ID 2. Enter
 * and exit documents are saved through their add forms, and transits and productions through their
 * list's add dialog. A buy invoice issues its enter document from the invoice list. Stock reads
 * back a product's summed quantity in one store. WithDialogs lets a timer pass each modal dialog
 * to a callback while the action blocks. In the asserts, store index 0 is store 1 and index 1 is
 * store 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Lookup;
using Database.Maintenance;
using EasyAccPlusServer.Manufacturing;
using EasyAccPlusServer.Storehouse;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The warehouse: documents saved through their add form with the stock they move, transits and productions
    // through their lists, on a new database with three products and two stores.
    public class WarehouseTests : FreshFolder
    {
        public WarehouseTests()
        {
            StartDatabase();
            User.CurrentUser.ID = 1;
            Run("INSERT INTO Products (ProductId, ProductName) VALUES (1, 'الف'), (2, 'ب'), (3, 'پ')");
            Run("INSERT INTO Stores VALUES (2, 'انبار دوم')");
        }

        /// <summary>
        /// Hides the base Scalar and returns a double. A NULL result, which SUM gives when no row
        /// matches, is read as 0.
        /// </summary>
        private static new double Scalar(string sql)
        {
            Utils.OpenConnection();
            object value = DatabaseHelper.ExecuteScalar2(sql);
            DatabaseHelper.MainConnection.Close();
            return value == DBNull.Value ? 0 : Convert.ToDouble(value);
        }

        /// <summary>
        /// Sums every Stock row of the product and store, so each movement adds or subtracts. A
        /// pair with no rows gives 0.
        /// </summary>
        private static double Stock(int product, int store) => Scalar("SELECT SUM(Qty1) FROM Stock WHERE ProCode=" + product + " AND StoreID=" + store);

        // Runs the action while a timer hands each dialog it opens to handle (texts of its labels, the dialog).
        private static void WithDialogs(Action action, Action<Form> handle)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The last modal form in OpenForms goes to handle on every tick while it stays
                // open, so handle must close or answer it or it is called again.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog != null) handle(dialog);
            };
            timer.Start();
            action();
            timer.Dispose();
        }

        // A new document of the form: the store (index), then each (product index, quantity) line; saved.
        private static List<string> SaveDocument(WarehouseAddForm form, int store, params int[] lines)
        {
            var messages = new List<string>();
            form.Show();
            // Index -1 leaves no store chosen.
            Field<ComboBox>(form, "storeComboBox").SelectedIndex = store;
            // lines is read in pairs of product index and quantity, each pair added as one line,
            // so an odd length makes lines[i + 1] throw.
            for (int i = 0; i < lines.Length; i += 2)
            {
                Field<ComboBox>(form, "productComboBox").SelectedIndex = lines[i];
                Field<TextBox>(form, "quantityTextBox").Text = lines[i + 1].ToString();
                Field<Button>(form, "addLineButton").PerformClick();
            }
            WithDialogs(() => Field<ToolStripButton>(form, "saveButton").PerformClick(), dialog =>
            {
                // A dialog's message is the text of the first Label inside its first control.
                // Closing the dialog lets the save return.
                messages.Add(dialog.Controls[0].Controls.OfType<Label>().First().Text);
                dialog.Close();
            });
            return messages;
        }

        // A new row of a list through its add form: each (column, combo index or text) set, then saved.
        private static void AddRow(ValdaLor.Forms.TableListForm list, params string[] values)
        {
            list.Show();
            WithDialogs(() => Field<ToolStripButton>(list, "tsbAdd").PerformClick(), dialog =>
            {
                // values is read in pairs of control name and value, and the name is looked up
                // only among the dialog's direct controls. A combo box takes the value as an
                // index, and any other control as its text.
                for (int i = 0; i < values.Length; i += 2)
                {
                    Control box = dialog.Controls[values[i]];
                    if (box is ComboBox combo) combo.SelectedIndex = int.Parse(values[i + 1]);
                    else box.Text = values[i + 1];
                }
                dialog.Controls.OfType<Button>().First(b => b.Name == "saveButton").PerformClick();
            });
        }

        [Fact]
        public void TheEnterDocumentOfABuyInvoiceTakesItsTwoLinesRaisesTheirStockAndIsListed()
        {
            global::AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager(LicenceKey);
            // The date is written between # signs as a date literal, and the two lines below give
            // 5 of product 1 and 7 of product 2.
            Run("INSERT INTO Buy (BuyID, BuyNumber, BuyDate, PersonID, PersonName) VALUES (1, '501', #" + DateTime.Today.ToString("yyyy-MM-dd") + "#, 0, '')");
            Run("INSERT INTO Buygoods (ID, BuyID, ProductID, ProductName, Quantity) VALUES (1, 1, 1, 'الف', 5), (2, 1, 2, 'ب', 7)");
            using (var invoices = new EasyAccPlusServer.Factor.FactorListForm(DocTypes.BuyFactor))
            {
                invoices.Show();
                // DoEvents lets the list finish filling before its first row is selected.
                Application.DoEvents();
                Field<ListView>(invoices, "FactorListView").Items[0].Selected = true;
                // FactorListForm opens the enter form for the invoice: its second store chosen, saved
                WithDialogs(() => invoices.GetType().GetMethod("IssueWarehouseDocument", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(invoices, new object[] { null, EventArgs.Empty }), dialog =>
                {
                    // The enter form opened for the invoice gets store index 1, which is store 2,
                    // and is saved.
                    Field<ComboBox>(dialog, "storeComboBox").SelectedIndex = 1;
                    Field<ToolStripButton>(dialog, "saveButton").PerformClick();
                });
            }
            // The invoice's 5 and 7 land in store 2, and the invoice is marked Sent.
            Assert.Equal(5, Stock(1, 2));
            Assert.Equal(7, Stock(2, 2));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Buy WHERE Sent = TRUE"));
            using (var list = new WarehouseListForm(DocTypes.Enter))
            {
                list.Show();
                ListViewItem row = Assert.Single(Field<ListView>(list, "lstLV").Items.Cast<ListViewItem>());
                // Columns 3 to 5 of the one document row read the store name, 12 (that is, 5 + 7)
                // and 1.
                Assert.Equal(new[] { "انبار دوم", "12", "1" }, new[] { row.SubItems[3].Text, row.SubItems[4].Text, row.SubItems[5].Text });
            }
        }

        [Fact]
        public void AnExitAndATransitMoveStockAndDeletingTheExitTakesItBack()
        {
            // 10 of product 1 enter store 1 and 3 leave it, so 10 − 3 = 7 remain.
            using (var form = new EnterAddForm(-1, 0, ""))
                SaveDocument(form, 0, 0, 10);
            using (var form = new ExitAddForm(-1, 0, ""))
                SaveDocument(form, 0, 0, 3);
            Assert.Equal(7, Stock(1, 1));

            // Moving 4 from store 1 to store 2 leaves 7 − 4 = 3 in store 1 and puts 4 in store 2.
            using (var transit = new TransitListForm())
                AddRow(transit, "ProductID", "0", "FromStoreID", "0", "ToStoreID", "1", "Quantity", "4");
            Assert.Equal(3, Stock(1, 1));
            Assert.Equal(4, Stock(1, 2));

            using (var list = new WarehouseListForm(DocTypes.Exit))
            {
                list.Show();
                Field<ListView>(list, "lstLV").Items[0].Selected = true;
                // Deleting the only exit asks for confirmation, which is accepted. Its lines are
                // removed and its 3 return, giving 3 + 3 = 6.
                WithDialogs(() => Field<ToolStripButton>(list, "tsbDelete").PerformClick(), dialog => dialog.AcceptButton.PerformClick());
            }
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Exitgoods"));
            Assert.Equal(6, Stock(1, 1));
        }

        [Fact]
        public void AProductionPutsTheProductInAndTakesItsPartsOut()
        {
            using (var form = new EnterAddForm(-1, 0, ""))
                SaveDocument(form, 0, 0, 10, 1, 10);
            // Product 3 is made of 2 of product 1 and 1 of product 2.
            Run("INSERT INTO Formula (ID, ProductID, PartID, Quantity) VALUES (1, 3, 1, 2), (2, 3, 2, 1)");
            // Making 3 of product 3 adds 3 of it and takes 3 × 2 = 6 and 3 × 1 = 3 of its parts,
            // leaving 10 − 6 = 4 and 10 − 3 = 7.
            using (var manufacture = new ManufactureListForm())
                AddRow(manufacture, "ProductID", "2", "StoreID", "0", "Quantity", "3");
            Assert.Equal(3, Stock(3, 1));
            Assert.Equal(4, Stock(1, 1));
            Assert.Equal(7, Stock(2, 1));
        }

        [Fact]
        public void ADocumentWithNoStoreOrNoLinesIsRefused()
        {
            // A line without a store is refused, and a store without lines is refused. Neither
            // save writes an Exit row.
            using (var form = new ExitAddForm(-1, 0, ""))
                Assert.Equal(new[] { "انبار را انتخاب کنید." }, SaveDocument(form, -1, 0, 1));
            using (var form = new ExitAddForm(-1, 0, ""))
                Assert.Equal(new[] { "کالایی در سند وارد نشده است." }, SaveDocument(form, 0));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM [Exit]"));
        }
    }
}
