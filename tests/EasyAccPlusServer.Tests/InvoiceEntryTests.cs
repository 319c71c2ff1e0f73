/*
 * Drives the invoice entry windows as a user would, on a freshly started database with two parties
 * and two products. Results are read back through the invoice list, the warehouse report, the
 * profit report and direct SQL sums. Enter fills a form's party, lines and cash, then clicks save.
 * Answered accepts any modal box shown during an action and returns its text, so refusals can be
 * asserted. Private handlers and fields are reached by reflection. Each test starts from the
 * constructor's state: a licence built from the loaded key, the start steps run, and user 1 signed
 * in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Lookup;
using Database.Maintenance;
using EasyAccPlusServer.Factor;
using EasyAccPlusServer.Report;
using PersianDateUtilities;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // Invoice entry (FactorAddForm and the add forms over it) on a new database with two parties and two products, read
    // back by the invoice list, the warehouse report and the payment table.
    public class InvoiceEntryTests : FreshFolder
    {
        /// <summary>
        /// The licence state and the current user are set before any form opens. The parties and
        /// products are inserted only after the start steps have made the tables.
        /// </summary>
        public InvoiceEntryTests()
        {
            global::AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager(LicenceKey);
            StartDatabase();
            ValdaLor.Classes.User.CurrentUser = new ValdaLor.Classes.User(1, "admin");
            Run("INSERT INTO Persons (ID, Name) VALUES (1, 'علی رضایی'), (2, 'شرکت نمونه')");
            Run("INSERT INTO Products (ProductId, ProductName, BarcodeNumber, BuyingPrice, SellingPrice, Unit) VALUES (1, 'پیچ', '6260001', 800, 1000, 'عدد'), (2, 'مهره', '', 300, 500, 'عدد')");
        }

        /// <summary>
        /// Every value read is converted to double, so COUNT and SUM results compare as 2.0, 2000.0
        /// and so on.
        /// </summary>
        private static double Sql(string sql)
        {
            Utils.OpenConnection();
            double value = Convert.ToDouble(DatabaseHelper.ExecuteScalar2(sql));
            DatabaseHelper.MainConnection.Close();
            return value;
        }

        /// <summary>
        /// GetMethod on a derived type does not find private methods declared on a base class, so
        /// the handlers of any FactorAddForm are looked up on FactorAddForm itself. With no
        /// arguments given, the form and EventArgs.Empty are passed as sender and event args.
        /// </summary>
        private static void Call(object form, string method, params object[] args)
        {
            (form is FactorAddForm ? typeof(FactorAddForm) : form.GetType()).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args.Length > 0 ? args : new object[] { form, EventArgs.Empty });
        }

        // Opens the form, picks the party (index in name order, -1 for none), adds lines (product index, count, price
        // added as given), pays in cash, and saves; tells the message shown, if any.
        private static string Enter(FactorAddForm form, int party, double cash, params double[] lines)
        {
            // Show and DoEvents let the form's load run and fill its combos before their indexes
            // are set.
            form.Show();
            Application.DoEvents();
            Field<ComboBox>(form, "personCombo").SelectedIndex = party;
            for (int i = 0; i < lines.Length; i += 3)
            {
                // Each triple adds one invoice line. For example, 0, 3, 500 adds three of the
                // product at index 0, priced at 500.
                Field<ComboBox>(form, "productCombo").SelectedIndex = (int)lines[i];
                Field<TextBox>(form, "countBox").Text = lines[i + 1].ToString();
                Field<TextBox>(form, "priceBox").Text = lines[i + 2].ToString();
                Call(form, "OnAddLineClick");
            }
            Field<TextBox>(form, "cashBox").Text = cash.ToString();
            // Save runs under Answered because a refusal or confirmation box is modal and would
            // otherwise block the test.
            string message = Answered(() => Call(form, "OnSaveClick"));
            form.Close();
            return message;
        }

        // Runs the action, answering the message box it shows (Yes / OK); tells the box's text, null for none.
        private static string Answered(Action action)
        {
            string message = null;
            // A WinForms timer ticks on the UI thread, so it fires inside the modal box's message
            // loop while the action is still blocked on that box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last open modal form is taken as the box. A tick with no modal form open
                // does nothing and waits for the next tick.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (box == null) return;
                timer.Stop();
                // The text is gathered from the controls inside the box's first control and joined
                // with "|", so a test can check one part of it with Contains.
                message = string.Join("|", box.Controls[0].Controls.Cast<Control>().Select(c => c.Text));
                ((Button)box.AcceptButton).PerformClick();
            };
            timer.Start();
            action();
            // If no box ever opened, message stays null, and the tests read that as an action that
            // showed no message.
            timer.Stop();
            return message;
        }

        private static FactorListForm OpenList(DocTypes type)
        {
            FactorListForm list = new FactorListForm(type);
            list.Show();
            Application.DoEvents();
            return list;
        }

        private static ListView Rows(FactorListForm list)
        {
            return (ListView)typeof(FactorListForm).GetField("FactorListView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
        }

        [Fact]
        public void ASellInvoiceOfTwoLinesIsListedWithItsTotalAndItsPayment()
        {
            // مهره (index 0): 3 x 500, پیچ (index 1): 2 x 1000
            Assert.Null(Enter(new SellAddForm(0, "docsells"), 0, 2000, 0, 3, 500, 1, 2, 1000));

            // The two lines, 3 x 500 and 2 x 1000, total 3500, which must appear in the list's
            // total. Party index 0 is شرکت نمونه, the first name in name order.
            FactorListForm list = OpenList(DocTypes.SellFactor);
            Assert.Equal(1, Rows(list).Items.Count);
            Assert.Equal("شرکت نمونه", Rows(list).Items[0].SubItems[3].Text);
            Assert.Contains(Utils.ToNumberStringList(3500, true), ((ToolStripStatusLabel)typeof(FactorListForm).GetField("TotalLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list)).Text);
            list.Close();
            // There must be two goods rows and a payment sum equal to the 2000 cash entered, not
            // the 3500 total.
            Assert.Equal(2.0, Sql("SELECT COUNT(*) FROM Sellgoods WHERE SellID = 1"));
            Assert.Equal(2000.0, Sql("SELECT SUM(OrderFinancePrice) FROM OrderFinance WHERE FactorType = 1 AND FactorID = 1"));
        }

        [Fact]
        public void ABuyAndASellInvoiceMoveTheProductsStockAsTheWarehouseReportAndTheProductListReadIt()
        {
            // Five of پیچ (index 1) are bought and two are sold. Each document kind's report must
            // show one summed row with its own quantity, and the stock ends at 5 - 2 = 3.
            Enter(new BuyAddForm(0, "docbuys"), 0, 0, 1, 5, 800);
            Enter(new SellAddForm(0, "docsells"), 0, 0, 1, 2, 1000);

            foreach (DocTypes kind in new[] { DocTypes.Enter, DocTypes.Exit })
                using (WarehouseReportForm report = new WarehouseReportForm(kind))
                {
                    report.Show();
                    ((ToolStripComboBox)typeof(WarehouseReportForm).GetField("viewModeCombo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report)).SelectedIndex = 1;
                    // A view mode is picked first, then ReportClick runs as the report's button
                    // would.
                    Call(report, "ReportClick");
                    List<string[]> sums = (List<string[]>)typeof(WarehouseReportForm).GetField("ResultRows", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);
                    Assert.Single(sums);
                    Assert.Equal(Utils.ToNumberString(kind == DocTypes.Enter ? 5 : 2, false), sums[0][14]);
                }
            Assert.Equal(3.0, Sql("SELECT Quantity FROM P_Products WHERE ProCode = 1"));
        }

        [Fact]
        public void EditingAnInvoiceReplacesItsLinesAndPaymentsAndTheListsDeleteRemovesItAll()
        {
            // The invoice is saved with 3 x 500, 2 x 1000 and 1000 cash, then reopened as invoice
            // 1 for editing.
            Enter(new SellAddForm(0, "docsells"), 0, 1000, 0, 3, 500, 1, 2, 1000);
            SellAddForm edit = new SellAddForm(1, "docsells");
            edit.Show();
            Application.DoEvents();
            // Removing the first line leaves only the 2 x 1000 line, so the saved total is 2000.
            // Saving with 500 cash must replace the earlier payment, and the stock must show only
            // the two sold.
            Field<ListView>(edit, "linesView").Items[0].Selected = true;
            Call(edit, "OnRemoveLineClick");
            Assert.Null(Enter(edit, 0, 500));

            Assert.Equal(2000.0, Sql("SELECT SellTotal FROM Sell WHERE SellID = 1"));
            Assert.Equal(1.0, Sql("SELECT COUNT(*) FROM Sellgoods"));
            Assert.Equal(500.0, Sql("SELECT SUM(OrderFinancePrice) FROM OrderFinance"));
            Assert.Equal(-2.0, Sql("SELECT SUM(Qty1) FROM Stock"));

            FactorListForm list = OpenList(DocTypes.SellFactor);
            Rows(list).Items[0].Selected = true;
            // DeleteItems asks for confirmation in a modal box, which Answered accepts through its
            // accept button.
            Answered(() => typeof(FactorListForm).GetMethod("DeleteItems", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { list, EventArgs.Empty }));
            Assert.Empty(Rows(list).Items);
            list.Close();
            foreach (string table in new[] { "Sell", "Sellgoods", "OrderFinance", "[Exit]", "Exitgoods" })
                Assert.True(0.0 == Sql("SELECT COUNT(*) FROM " + table), table);
            // After the delete, every sell, goods, payment and exit row is gone, and the stock
            // quantities sum back to 0.
            Assert.Equal(0.0, Sql("SELECT SUM(Qty1) FROM Stock"));
        }

        [Fact]
        public void APreSellInvoiceHasNoPaymentsNorStockUntilTheListTurnsItIntoASale()
        {
            // Four of پیچ at 1000 are entered with 1000 cash. A pre-sell records neither the
            // payment nor any stock move.
            Assert.Null(Enter(new PreSellAddForm(0, "prepdocsell"), 0, 1000, 1, 4, 1000));
            Assert.Equal(0.0, Sql("SELECT COUNT(*) FROM OrderFinance") + Sql("SELECT COUNT(*) FROM Stock"));

            FactorListForm list = OpenList(DocTypes.PreSellFactor);
            Rows(list).Items[0].Selected = true;
            // ConvertToSellFactor turns the selected pre-sell into a sale. The invoice leaves the
            // pre-sell list, no row stays marked SellPre, and the product's quantity drops by the
            // four sold.
            Answered(() => typeof(FactorListForm).GetMethod("ConvertToSellFactor", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { list, EventArgs.Empty }));
            Assert.Empty(Rows(list).Items);
            list.Close();
            Assert.Equal(0.0, Sql("SELECT COUNT(*) FROM Sell WHERE SellPre = TRUE"));
            Assert.Equal(-4.0, Sql("SELECT Quantity FROM P_Products WHERE ProCode = 1"));
            // the new database's store takes the exit document, and the sale shows it issued
            Assert.Equal(4.0, Sql("SELECT SUM(Quantity) FROM Exitgoods WHERE StoreID = 1 AND StoreName = 'انبار اصلی'"));
            Assert.Equal(1.0, Sql("SELECT COUNT(*) FROM Sell WHERE Sent = TRUE"));
        }

        [Fact]
        public void AnInvoicesProfitIsItsSaleLessItsDiscountsAndTheBuyPrice()
        {
            // پیچ (index 1): 3 x 1000, bought at 800; مهره (index 0): 1 x 500, bought at 300; the invoice's discount 200
            SellAddForm form = new SellAddForm(0, "docsells");
            // The invoice discount is typed in before Enter runs, because Enter fills only the
            // party, lines and cash.
            Field<TextBox>(form, "factorDiscountBox").Text = "200";
            Assert.Null(Enter(form, 0, 0, 1, 3, 1000, 0, 1, 500));
            // The sale is 3 x 1000 + 1 x 500 = 3500. Less the 200 discount and the buy cost of 3 x
            // 800 + 1 x 300 = 2700, the profit is 600. That figure is expected in the HTML after
            // the report's last total label.
            using (ProfitSellReportForm report = new ProfitSellReportForm(1, "1"))
            {
                Control browser = Field<Control>(report, "reportBrowser");
                string html = (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
                Assert.Contains(PersianDateHelper.LocalizeDigitsForDisplay(Utils.ToNumberStringList(600, true)), html.Split(new[] { "جمع" }, StringSplitOptions.None).Last());
            }
        }

        [Fact]
        public void AnInvoiceWithNoPartyOrNoLinesIsRefusedTheQuickSaleTakesProductsByCodeAndTheirDeleteIsRefused()
        {
            // A party index of -1, and an invoice with no lines, are each refused with a message.
            // Neither writes a Buy row.
            Assert.Contains("طرف حساب فاکتور را انتخاب کنید.", Enter(new BuyAddForm(0, "docbuys"), -1, 0, 0, 1, 300));
            Assert.Contains("هیچ کالایی در فاکتور وارد نشده است.", Enter(new BuyAddForm(0, "docbuys"), 0, 0));
            Assert.Equal(0.0, Sql("SELECT COUNT(*) FROM Buy"));

            SellAddFastForm quick = new SellAddFastForm();
            quick.Show();
            Application.DoEvents();
            // Two scans of the barcode 6260001 add پیچ twice and the code 2 adds مهره, so the
            // total is 1000 + 500 + 1000 = 2500.
            foreach (string code in new[] { "6260001", "2", "6260001" })
            {
                Field<TextBox>(quick, "codeBox").Text = code;
                // A code is taken when Enter is pressed in the code box, so the key handler is
                // called with an Enter key event.
                Call(quick, "OnCodeKeyDown", quick, new KeyEventArgs(Keys.Enter));
            }
            Assert.Null(Enter(quick, 0, 0));
            Assert.Equal(2500.0, Sql("SELECT SellTotal FROM Sell"));
            // Although the cash entered is 0, the quick sale is expected to record a payment row
            // for the whole 2500.
            Assert.Equal(2500.0, Sql("SELECT OrderFinancePrice FROM OrderFinance WHERE OrderFinanceType = 'BuyFin1'"));

            // the product list's delete: a product that an invoice uses is refused, an unused one let go
            MethodInfo usage = typeof(FactorAddForm).Assembly.GetType("AccountingRules.SoftwareChecks").GetMethod("ValidateSoftwareUsage");
            // The flag starts as true, so a false result proves the call returned false.
            bool free = true;
            Assert.Contains("فاکتور فروش", Answered(() => free = (bool)usage.Invoke(null, new object[] { 1 })));
            Assert.False(free);
            Run("INSERT INTO Products (ProductId, ProductName) VALUES (3, 'واشر')");
            Assert.Null(Answered(() => free = (bool)usage.Invoke(null, new object[] { 3 })));
            Assert.True(free);
        }
    }
}
