/*
 * Tests the invoice list form and the invoice print forms on a new database seeded with two
 * persons, four sell invoices and one buy invoice. The constructor sets a licence state from
 * LicenceKey and runs Start, which writes the rows on the opened main connection and closes it at
 * the end. List tests open FactorListForm for one document type and read its private list view and
 * status labels by reflection. Print tests take the HTML from FactorPrintForm.PrintMethod or from
 * the post-print form's browser.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Lookup;
using Database.Maintenance;
using EasyAccPlusServer.Factor;
using PersianDateUtilities;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The invoice lists (buy, sell, return, pre-sell) on a new database with a few invoices, and the print of one.
    public class InvoicesTests : FreshFolder
    {
        public InvoicesTests()
        {
            // Set before the database start, so every test of the class runs under this licence
            // state.
            global::AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager(LicenceKey);
            Start();
        }

        // Apart from the constructor: DatabaseHelper builds its connection from the settings loaded above.
        private static void Start()
        {
            StartDatabase();
            Utils.OpenConnection();
            // Person 1 has a title and contact details, and person 2 has only a name. Sell writes
            // the matching name from the person ID.
            Run("INSERT INTO Persons (ID, Name, Title, Mobile, Tel, Address) VALUES (1, 'علی رضایی', 'آقای', '09120000000', '021-1234', 'تهران')");
            Run("INSERT INTO Persons (ID, Name) VALUES (2, 'شرکت نمونه')");
            // two sell invoices in range, one before it, one pre-sell; one buy invoice
            Sell(1, "1001", DateTime.Today.AddDays(-2), 1, 120000, false, true);
            Sell(2, "1002", DateTime.Today, 2, 80000, false, false);
            Sell(3, "1003", DateTime.Today.AddDays(-30), 1, 50000, false, false);
            Sell(4, "1004", DateTime.Today, 1, 30000, true, false);
            // The buy invoice totals 9900 after a 1000 discount and 900 tax. Its one line is two
            // units at 5000.
            Run("INSERT INTO Buy (BuyID, BuyNumber, BuyDate, PersonID, PersonName, BuyDiscount, BuyTax, BuyTotal, BuyDesc) VALUES (1, '501', " + Date(DateTime.Today) + ", 2, 'شرکت نمونه', 1000, 900, 9900, 'خرید ماه')");
            Run("INSERT INTO Buygoods (ID, BuyID, ProductID, ProductName, Unit, Quantity, Price, Discount, Tax) VALUES (1, 1, 7, 'پیچ', 'عدد', 2, 5000, 0, 900)");
            DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// Hides the base class's Run with a direct ExecuteNonQuery2 on the shared connection, so
        /// it must be called between OpenConnection and Close.
        /// </summary>
        private static new void Run(string sql)
        {
            DatabaseHelper.ExecuteNonQuery2(sql);
        }

        /// <summary>
        /// Formats a date as an Access literal between # signs, in year-month-day order, so the SQL
        /// needs no parameters.
        /// </summary>
        private static string Date(DateTime date)
        {
            return "#" + date.ToString("yyyy-MM-dd") + "#";
        }

        /// <summary>
        /// Writes one sell invoice and a single goods line of one unit priced at the whole total,
        /// so the line and invoice totals agree. The booleans are concatenated as C# prints them,
        /// True or False.
        /// </summary>
        private static void Sell(int id, string number, DateTime date, int person, double total, bool pre, bool sent)
        {
            Run("INSERT INTO Sell (SellID, SellNumber, SellDate, PersonID, PersonName, SellTotal, SellPre, Sent) VALUES (" + id + ", '" + number + "', "
                + Date(date) + ", " + person + ", '" + (person == 1 ? "علی رضایی" : "شرکت نمونه") + "', " + total + ", " + pre + ", " + sent + ")");
            Run("INSERT INTO Sellgoods (ID, SellID, ProductID, ProductName, Unit, Quantity, Price) VALUES (" + id + ", " + id + ", 7, 'پیچ', 'عدد', 1, " + total + ")");
        }

        /// <summary>
        /// Show runs the form's loading, and DoEvents lets queued messages be handled before the
        /// test reads the list.
        /// </summary>
        private static FactorListForm OpenList(DocTypes type)
        {
            FactorListForm form = new FactorListForm(type);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Returns the invoice numbers from the third column (sub-item 2) of each row, in the order
        /// shown.
        /// </summary>
        private static string[] Numbers(FactorListForm form)
        {
            ListView list = Field<ListView>(form, "FactorListView");
            string[] numbers = new string[list.Items.Count];
            for (int i = 0; i < numbers.Length; i++)
                numbers[i] = list.Items[i].SubItems[2].Text;
            return numbers;
        }

        [Fact]
        public void TheSellListShowsTheWeeksSellInvoicesNewestFirstWithTheirTotal()
        {
            FactorListForm form = OpenList(DocTypes.SellFactor);

            // Only invoices 2 and 1 are listed: invoice 3 is out of range and invoice 4 is a
            // pre-sell. The total label holds 80000 + 120000 = 200000.
            Assert.Equal(new[] { "1002", "1001" }, Numbers(form));
            Assert.Equal("2", Field<ToolStripStatusLabel>(form, "CountLabel").Text);
            Assert.Contains(Utils.ToNumberStringList(200000, true), Field<ToolStripStatusLabel>(form, "TotalLabel").Text);
            form.Close();
        }

        [Fact]
        public void PreSellInvoicesAreListedOnlyInThePreSellList()
        {
            FactorListForm form = OpenList(DocTypes.PreSellFactor);

            Assert.Equal(new[] { "1004" }, Numbers(form));
            form.Close();
        }

        [Fact]
        public void TheSentFilterAndTheSearchBoxNarrowTheListAndItsTotal()
        {
            FactorListForm form = OpenList(DocTypes.SellFactor);
            // Index 1 of the sent filter keeps invoice 1, the only one marked sent. LoadFactors is
            // non-public and is invoked by reflection to reload the list.
            Field<ToolStripComboBox>(form, "SentComboBox").SelectedIndex = 1;
            typeof(FactorListForm).GetMethod("LoadFactors", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            Assert.Equal(new[] { "1001" }, Numbers(form));

            Field<ToolStripComboBox>(form, "SentComboBox").SelectedIndex = 0;
            typeof(FactorListForm).GetMethod("LoadFactors", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            // The search text filters the list with no further LoadFactors call. Only invoice 2 is
            // of the person whose name holds the word, and the total drops to its 80000.
            Field<ToolStripTextBox>(form, "SearchBox").Text = "نمونه";
            Assert.Equal(new[] { "1002" }, Numbers(form));
            Assert.Contains(Utils.ToNumberStringList(80000, true), Field<ToolStripStatusLabel>(form, "TotalLabel").Text);
            form.Close();
        }

        [Fact]
        public void TheBuyListNamesTheSellerAndShowsTheInvoiceAmounts()
        {
            FactorListForm form = OpenList(DocTypes.BuyFactor);
            ListView list = Field<ListView>(form, "FactorListView");

            // In the buy list the fourth column is headed seller and holds the buy invoice's
            // person.
            Assert.Equal("فروشنده", list.Columns[3].Text);
            Assert.Equal("شرکت نمونه", list.Items[0].SubItems[3].Text);
            Assert.Contains(Utils.ToNumberStringList(9900, true), Field<ToolStripStatusLabel>(form, "TotalLabel").Text);
            form.Close();
        }

        [Fact]
        public void ThePrintOfABuyInvoiceHoldsItsLinesPartyAndTotals()
        {
            // Builds the HTML of buy invoice 1. Amounts are compared after
            // LocalizeDigitsForDisplay, in the digits the print shows.
            string html = new FactorPrintForm(1, 1, DocTypes.BuyFactor).PrintMethod();

            Assert.Contains("پیچ", html);
            Assert.Contains("شرکت نمونه", html);
            Assert.Contains(PersianDateHelper.LocalizeDigitsForDisplay(Utils.ToNumberString(9900, true)), html);
        }
            [Fact]
        public void ThePrintOfASellInvoiceShowsWhatTheBuyerStillOwesAfterHisPayments()
        {
            Utils.OpenConnection();
            // A payment of 20000 by person 1, tied to invoice 1 through FactorType 1 and FactorID
            // 1 and dated today.
            Run("INSERT INTO OrderFinance (OrderFinanceID, OrderFinanceDate, PersonID, PersonName, OrderFinancePrice, OrderFinanceType, BankID, FactorType, FactorID) VALUES (1, "
                + Date(DateTime.Today) + ", 1, 'علی رضایی', 20000, 'BuyFin1', -1, 1, 1)");
            DatabaseHelper.MainConnection.Close();

            string html = new FactorPrintForm(1, 1, DocTypes.SellFactor).PrintMethod();

            // sells of 120000 and 50000 (the pre-sell not counted), 20000 paid
            Assert.Contains("مانده بدهی", html);
            // 170000 of sells less the 20000 payment leaves the 150000 still owed, and the payment
            // amount itself is printed too.
            Assert.Contains(PersianDateHelper.LocalizeDigitsForDisplay(Utils.ToNumberString(150000, true)), html);
            Assert.Contains(PersianDateHelper.LocalizeDigitsForDisplay(Utils.ToNumberString(20000, true)), html);
        }

        [Fact]
        public void ThePostPrintOfASellInvoiceNamesItsPartyAndTakesTheLogo()
        {
            // The post print of sell invoice 1 must carry person 1's title and name together.
            // Ticking the logo box must put the logo image path into the browser's HTML.
            using (PostPrintFrom form = new PostPrintFrom(1))
            {
                form.Show();
                Field<ValdaLor.Controls.ToolStripCheckBox>(form, "chkPrintLogo").Checked = true;
                object browser = Field<object>(form, "webBrowser");
                string html = (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);

                Assert.Contains("آقای علی رضایی", html);
                Assert.Contains("\\Logo.jpg'", html);
            }
        }
    }
}
