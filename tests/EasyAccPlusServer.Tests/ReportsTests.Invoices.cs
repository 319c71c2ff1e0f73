/*
 * Seeds a small sales and warehouse data set and runs the invoice summary, invoice detail and
 * warehouse report forms through their private handlers. It then checks the row lists the forms
 * collect and the HTML they render. Parties lays down the groups, persons, store and products,
 * Sell and Enter add documents dated back from Today, and Invoices joins them and opens the
 * sell-invoice form. The rows go in after the constructor's fresh database and before a form is
 * built, because the handlers read the tables when they are called.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EasyAccPlusServer.Report;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The invoice and warehouse reports: they read the tables of the invoices and base blocks of the schema.
    public partial class ReportsTests
    {
        private static void Parties()
        {
            Insert("INSERT INTO PERSONGROUPS VALUES (1, 'مشتریان')");
            Insert("INSERT INTO Persons (ID, Name, ISPERSON, PERSON_CODE, GROUP_ID, Tel) VALUES (1, 'علی رضایی', 1, 101, 1, '021'), (2, 'شرکت آرمان', 3, 102, 0, '')");
            Insert("INSERT INTO Stores VALUES (2, 'انبار 2')");
            Insert("INSERT INTO Products (ProductId, ProductName, Barcode, Unit, CategoryId) VALUES (11, 'کتری', 'B11', 'عدد', 2), (12, 'لیوان', 'B12', 'عدد', 2)");
        }

        /// <summary>
        /// Each three values of lines are a product id, a quantity and a price. Quantity and price
        /// must be boxed doubles, since the casts below unbox them and an int would throw. Line ids
        /// are id * 10 + i, with i stepping 0, 3, 6, so invoice 1's two lines get 10 and 13. The
        /// header's number is 1000 + id and its time is 9 + id hours into the day daysAgo back.
        /// </summary>
        private static void Sell(int id, int daysAgo, int person, bool pre, params object[] lines)
        {
            double total = 0;
            for (int i = 0; i < lines.Length; i += 3)
            {
                // Product names go in already quoted, because Insert writes its values into the
                // SQL as they are.
                Insert("INSERT INTO Sellgoods (ID, SellID, ProductID, ProductName, Unit, Quantity, Price) VALUES (?, ?, ?, ?, 'عدد', ?, ?)", id * 10 + i, id, lines[i], "'کالا " + lines[i] + "'", lines[i + 1], lines[i + 2]);
                // The header total is the sum of quantity × price; for example Sell(1, …) gives 2
                // × 5000 + 1 × 3000 = 13000.
                total += (double)lines[i + 1] * (double)lines[i + 2];
            }
            Insert("INSERT INTO Sell (SellID, SellNumber, SellDate, PersonID, PersonName, SellTotal, SellPre) VALUES (?, ?, ?, ?, ?, ?, ?)",
                id, 1000 + id, Today.AddDays(-daysAgo).AddHours(9 + id), person, person == 1 ? "'علی رضایی'" : "'شرکت آرمان'", total, pre ? "TRUE" : "FALSE");
        }

        /// <summary>
        /// Builds the header and goods tables from one name, for example Enter and Entergoods with
        /// EnterID, EnterNumber and EnterDate. The triples are product id, quantity and store id,
        /// and the store name is made from the id. The header number is 500 + id and the party is
        /// always person 1.
        /// </summary>
        private static void Enter(string table, int id, int daysAgo, params object[] lines)
        {
            Insert("INSERT INTO [" + table + "] (" + table + "ID, " + table + "Number, " + table + "Date, PersonID, PersonName) VALUES (?, ?, ?, 1, 'علی رضایی')", id, 500 + id, Today.AddDays(-daysAgo));
            for (int i = 0; i < lines.Length; i += 3)
                Insert("INSERT INTO " + table + "goods (ID, " + table + "ID, ProductID, ProductName, Quantity, StoreID, StoreName) VALUES (?, ?, ?, ?, ?, ?, ?)", id * 10 + i, id, lines[i], "'کالا " + lines[i] + "'", lines[i + 1], lines[i + 2], "'انبار " + lines[i + 2] + "'");
        }

        /// <summary>
        /// Invoice 1 (three days back, person 1) totals 13000, and invoice 2 (yesterday, person 2)
        /// totals 4 × 1000 + 2000 = 6000, with one line of product 99, which Parties does not add.
        /// Invoice 3 lies sixty days back and invoice 4 is flagged SellPre. The OrderFinance row
        /// pays 6000 against invoice 2, and the caller disposes the shown form.
        /// </summary>
        private AllFactorReportForm Invoices()
        {
            Parties();
            Sell(1, 3, 1, false, 11, 2.0, 5000.0, 12, 1.0, 3000.0);
            Sell(2, 1, 2, false, 12, 4.0, 1000.0, 99, 1.0, 2000.0);
            Sell(3, 60, 1, false, 12, 1.0, 1000.0);
            Sell(4, 2, 1, true, 11, 1.0, 5000.0);
            Insert("INSERT INTO OrderFinance (OrderFinanceID, FactorType, FactorID, OrderFinancePrice, OrderFinanceType, BankID) VALUES (1, 1, 2, 6000, 'BuyFin1', 0)");
            AllFactorReportForm form = new AllFactorReportForm(DocTypes.SellFactor);
            form.Show();
            return form;
        }

        [Fact]
        public void InvoiceSummaryListsTheSellInvoicesOfTheRangeWithTheirStateAndTotals()
        {
            using (AllFactorReportForm form = Invoices())
            {
                Call(form, "OnViewTypeChanged");
                List<string[]> rows = Get<List<string[]>>(form, "ColumnRows");

                // Only 1001 and 1002 are listed, so the sixty-day-old invoice 3 and the SellPre
                // invoice 4 drop out; the 19000 in the HTML is 13000 + 6000.
                Assert.Equal(2, rows.Count);
                string[] first = rows.Find(r => r[1] == "1001"), second = rows.Find(r => r[1] == "1002");
                Assert.Equal("علی رضایی", first[8]);
                Assert.Equal(Money(13000), first[12]);
                Assert.Equal(Money(13000), first[18]);
                Assert.Equal("بدهکار", first[19]);
                Assert.Equal("تسویه نقدی", second[19]);
                Assert.Equal(Money(6000), second[20]);
                Assert.Contains(Money(19000), Html(form, "ReportBrowser"));
            }
        }

        [Fact]
        public void InvoiceSummaryKeepsTheInvoicesOfTheChosenParty()
        {
            using (AllFactorReportForm form = Invoices())
            {
                ToolStripComboBox party = Get<ToolStripComboBox>(form, "FirstFilterBox");
                for (int i = 0; i < party.Items.Count; i++)
                    if (party.Items[i].ToString() == "شرکت آرمان")
                        party.SelectedIndex = i;
                Call(form, "OnViewTypeChanged");
                List<string[]> rows = Get<List<string[]>>(form, "ColumnRows");

                Assert.Single(rows);
                Assert.Equal("1002", rows[0][1]);
            }
        }

        [Fact]
        public void InvoiceDetailListsTheLinesWithQuantityAndAveragePriceTotals()
        {
            using (AllFactorReportForm form = Invoices())
            {
                // Mode 1 lists invoice lines: the two lines each of invoices 1 and 2, with
                // quantities 2 + 1 + 4 + 1 = 8 and amounts summing to 19000.
                Get<ToolStripComboBox>(form, "PeriodModeBox").SelectedIndex = 1;
                Call(form, "OnViewTypeChanged");
                List<string[]> rows = Get<List<string[]>>(form, "ColumnRows");

                Assert.Equal(4, rows.Count);
                Assert.Contains(Utils.ToNumberString(8, false), Html(form, "ReportBrowser"));
                Assert.Contains(Money(19000), Html(form, "ReportBrowser"));

                Get<ToolStripComboBox>(form, "PeriodModeBox").SelectedIndex = 3;
                Call(form, "OnViewTypeChanged");
                Assert.Single(Get<List<string[]>>(form, "ColumnRows"));
            }
        }

        [Fact]
        public void WarehouseReportListsTheEnterLinesOfTheRangeAndTheirSumPerProduct()
        {
            Parties();
            Enter("Enter", 1, 2, 11, 5.0, 1, 12, 3.0, 2, 12, 0.0, 2);
            Enter("Enter", 2, 1, 11, 2.0, 1);
            Enter("Enter", 3, 70, 11, 9.0, 1);
            Enter("Exit", 1, 1, 11, 1.0, 1);
            using (WarehouseReportForm form = new WarehouseReportForm(DocTypes.Enter))
            {
                form.Show();
                Call(form, "ReportClick");
                Assert.Equal(3, Get<List<string[]>>(form, "ResultRows").Count);
                Assert.Contains(Utils.ToNumberString(10, false), Html(form, "ReportBrowser"));

                Get<ValdaLor.Controls.ToolStripCheckBox>(form, "hideZeroCheck").Checked = true;
                Get<ToolStripComboBox>(form, "ItemFilterBox").SelectedIndex = 1;
                Call(form, "ReportClick");
                Assert.Equal(2, Get<List<string[]>>(form, "ResultRows").Count);

                Get<ToolStripComboBox>(form, "ItemFilterBox").SelectedIndex = 0;
                Get<ToolStripComboBox>(form, "viewModeCombo").SelectedIndex = 1;
                Call(form, "ReportClick");
                List<string[]> sums = Get<List<string[]>>(form, "ResultRows");
                Assert.Equal(2, sums.Count);
                // 7 is product 11's 5 + 2 from the two recent Enter documents; the 9 entered
                // seventy days back is not counted.
                Assert.Equal(Utils.ToNumberString(7, false), sums[0][14]);
            }
        }
    }
}
