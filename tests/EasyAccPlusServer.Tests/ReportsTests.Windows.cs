/*
 * Runs the ReportForm windows for goods, money, ledgers and charts on the BuyAndSell data and a
 * few documents, reading each report back as its browser's text lines. Lines asks the form to
 * build its report and splits the text shown. Row writes an expected line the same way, so the
 * tests compare whole lines. A form's filters and FromDate are set before Lines is called, since
 * each call rebuilds the report.
 */
using System;
using System.Linq;
using EasyAccPlusServer.Charting;
using EasyAccPlusServer.Dafater;
using EasyAccPlusServer.Report;
using PersianDateUtilities;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The report windows over ReportForm (goods, money, ledgers, charts) on a few invoices and documents.
    public partial class ReportsTests
    {
        // A product bought (10 at 1000) ten days ago and sold (4 at 1500) two days ago, the sale paid 5000 in cash.
        private static void BuyAndSell()
        {
            Insert("INSERT INTO Products (ProductId, ProductName, BuyingPrice, SellingPrice) VALUES (1, 'قند', 1000, 1500)");
            Insert("INSERT INTO Buy (BuyID, BuyNumber, BuyDate, PersonID, PersonName, BuyTotal) VALUES (1, '7', ?, 1, 'علی', 10000)", Today.AddDays(-10));
            Insert("INSERT INTO Buygoods (ID, BuyID, ProductID, ProductName, Quantity, Price) VALUES (1, 1, 1, 'قند', 10, 1000)");
            Insert("INSERT INTO Sell (SellID, SellNumber, SellDate, PersonID, PersonName, SellTotal) VALUES (1, '8', ?, 2, 'رضا', 6000)", Today.AddDays(-2));
            Insert("INSERT INTO Sellgoods (ID, SellID, ProductID, ProductName, Quantity, Price) VALUES (1, 1, 1, 'قند', 4, 1500)");
            Insert("INSERT INTO OrderFinance (OrderFinanceID, OrderFinanceDate, PersonID, PersonName, OrderFinancePrice, FactorType, FactorID) VALUES (1, ?, 2, 'رضا', 5000, 1, 1)", Today.AddDays(-2));
        }

        /// <summary>
        /// Reads the text of the browser's first child control, whose cells are tab-separated, with
        /// lines split on CRLF.
        /// </summary>
        private static string[] Lines(ReportForm form)
        {
            form.ShowReport();
            return form.ReportBrowser.Controls[0].Text.Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// Doubles go through Money, dates through the Persian display format and everything else
        /// through ToString; the joined line then has its digits localized, as the report shows
        /// them.
        /// </summary>
        private static string Row(params object[] cells)
        {
            return PersianDateHelper.LocalizeDigitsForDisplay(string.Join("\t", cells.Select(c => c is double d ? Money(d) : c is DateTime t ? PersianDateHelper.FormatDateForDisplay(t) : c.ToString())));
        }

        [Fact]
        public void KardexRunsTheStockThroughTheInvoicesAndOpensTheRangeWithTheStockBeforeIt()
        {
            BuyAndSell();
            using (KardeksInvReportForm form = new KardeksInvReportForm())
            {
                string[] lines = Lines(form);
                // The balance column runs to 10 after the buy of 10, then to 6 after the sale of
                // 4.
                Assert.Contains(Row(Today.AddDays(-10), "فاکتور خرید", 7, "علی", "قند", 10.0, 0.0, 10.0), lines);
                Assert.Contains(Row(Today.AddDays(-2), "فاکتور فروش", 8, "رضا", "قند", 0.0, 4.0, 6.0), lines);
                Assert.Contains(Row("جمع", 10.0, 4.0, 6.0), lines);

                // With the range starting five days back the buy drops out, yet the sum row still
                // ends at 6, because the 10 bought earlier opens the range.
                form.FromDate.Value = Today.AddDays(-5);
                lines = Lines(form);
                Assert.DoesNotContain(lines, l => l.Contains("فاکتور خرید"));
                Assert.Contains(Row("جمع", 0.0, 4.0, 6.0), lines);
            }
        }

        [Fact]
        public void InvoiceProfitIsTheSellAmountLessItsShareOfTheInvoiceDiscountLessTheBuyPrice()
        {
            BuyAndSell();
            // 4 × 1500 = 6000 is sold, 4 × 1000 = 4000 is the buy price, and the profit is 2000.
            using (ProfitFactorReportForm form = new ProfitFactorReportForm(1))
                Assert.Contains(Row(Today.AddDays(-2), 8, "رضا", "قند", 4.0, 6000.0, 4000.0, 2000.0), Lines(form));

            // the invoice's own discount (800) shared by the lines' amounts (6000 and 2000)
            Insert("INSERT INTO Products (ProductId, ProductName, BuyingPrice) VALUES (2, 'چای', 1000)");
            Insert("INSERT INTO Sellgoods (ID, SellID, ProductID, ProductName, Quantity, Price) VALUES (2, 1, 2, 'چای', 1, 2000)");
            Insert("UPDATE Sell SET SellDiscount = 800, SellTotal = 7200");
            using (ProfitFactorReportForm form = new ProfitFactorReportForm(1))
            {
                // The 800 splits 6000 : 2000, so قند takes 600 and چای takes 200. That gives an
                // amount of 6000 − 600 = 5400 and a profit of 5400 − 4000 = 1400.
                Assert.Contains(Row(Today.AddDays(-2), 8, "رضا", "قند", 4.0, 5400.0, 4000.0, 1400.0), Lines(form));
                form.Filter.SelectedIndex = 0;
                // The sum row adds both lines: quantity 4 + 1, amount 5400 + 1800 = 7200, cost
                // 4000 + 1000 = 5000, and profit 1400 + 800 = 2200.
                Assert.Contains(Row("جمع", 5.0, 7200.0, 5000.0, 2200.0), Lines(form));
            }
        }

        [Fact]
        public void StoreStockCountsTheWarehouseDocumentsTransitsAndProductions()
        {
            Insert("INSERT INTO Products (ProductId, ProductName) VALUES (1, 'قند'), (2, 'شربت')");
            Insert("INSERT INTO Stores (ID, Name) VALUES (2, 'فرعی')");
            Insert("INSERT INTO Enter (EnterID, EnterDate) VALUES (1, ?)", Today.AddDays(-3));
            Insert("INSERT INTO Entergoods (ID, EnterID, ProductID, Quantity, StoreID) VALUES (1, 1, 1, 20, 1)");
            Insert("INSERT INTO Transit (ID, TransitDate, ProductID, FromStoreID, ToStoreID, Quantity) VALUES (1, ?, 1, 1, 2, 5)", Today.AddDays(-2));
            Insert("INSERT INTO Formula (ID, ProductID, PartID, Quantity) VALUES (1, 2, 1, 2)");
            Insert("INSERT INTO Manufacture (ID, ManufactureDate, ProductID, StoreID, Quantity) VALUES (1, ?, 2, 1, 4)", Today.AddDays(-1));
            using (ProductStoreReportForm form = new ProductStoreReportForm())
            {
                string[] lines = Lines(form);
                // The main store takes in 20 and gives out 13: 5 moved to the side store, plus 4 ×
                // 2 = 8 used as parts of the 4 شربت made. That leaves 20 − 13 = 7.
                Assert.Contains(Row("انبار اصلی", "قند", 20.0, 13.0, 7.0), lines);
                Assert.Contains(Row("انبار اصلی", "شربت", 4.0, 0.0, 4.0), lines);
                Assert.Contains(Row("فرعی", "قند", 5.0, 0.0, 5.0), lines);
            }
        }

        [Fact]
        public void DebtorsReportOwesThePartyItsInvoiceLessWhatItPaid()
        {
            BuyAndSell();
            using (CreditorDebtorReportForm form = new CreditorDebtorReportForm())
            {
                string[] lines = Lines(form);
                // رضا owes 6000 less the 5000 paid; علی, owed the 10000 of the buy, shows the
                // balance as negative.
                Assert.Contains(Row("رضا", "بدهکار", 6000.0, 5000.0, 1000.0), lines);
                Assert.Contains(Row("علی", "بستانکار", 0.0, 10000.0, "-" + Money(10000)), lines);
            }
        }

        [Fact]
        public void CostReportKeepsTheCostsOfTheKindPicked()
        {
            Insert("INSERT INTO CostTypes (ID, Name) VALUES (1, 'حمل'), (2, 'اجاره')");
            Insert("INSERT INTO Cost (CostID, CostDate, CostTotal, CostDesc, AccTitle, CostTypeID) VALUES (1, ?, 300, 'کرایه', 'نقد', 1), (2, ?, 900, 'ماه', 'نقد', 2)", Today, Today);
            using (CostReportForm form = new CostReportForm())
            {
                // The cost kind is picked by its text, so only the 900 cost stays in the list and
                // in its total.
                form.Filter.SelectedIndex = form.Filter.Items.IndexOf("اجاره");
                string[] lines = Lines(form);
                Assert.DoesNotContain(lines, l => l.Contains("کرایه"));
                Assert.Contains(Row("جمع", 900.0), lines);
            }
        }

        [Fact]
        public void TrialBalanceAndBalanceSheetOfTheDocumentsBalance()
        {
            BuyAndSell();
            Insert("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, AccTitle, PersonID, PersonName) VALUES (1, ?, 1000, 'ملت', 2, 'رضا')", Today.AddDays(-1));
            Insert("INSERT INTO Cost (CostID, CostDate, CostTotal, AccTitle) VALUES (1, ?, 300, 'نقد')", Today.AddDays(-1));
            using (TarazAzmayeshiReportForm form = new TarazAzmayeshiReportForm())
            {
                string[] lines = Lines(form);
                Assert.Contains(Row("رضا", 6000.0, 6000.0, 0.0, 0.0), lines);
                Assert.Contains(Row("جمع", 22300.0, 22300.0, 16000.0, 16000.0), lines);
            }
            // the stock left (6000 at its buy price) is an asset, the profit the profit and loss report's, a party's
            // debit document no profit
            Insert("INSERT INTO Debtor (DebtorID, DebtorDate, DebtorTotal, PersonName) VALUES (1, ?, 500, 'رضا')", Today.AddDays(-1));
            // 1700 equals the 6000 sold, less the 4000 buy price of the 4 sold, less the 300 cost.
            using (ProfitReportForm form = new ProfitReportForm())
                Assert.Contains(Row("سود (زیان) خالص", 1700.0), Lines(form));
            using (TaraznamehReportForm form = new TaraznamehReportForm())
            {
                string[] lines = Lines(form);
                Assert.Contains(lines, l => l.EndsWith(Row("سود (زیان)", 1700.0)));
                Assert.Contains(Row("جمع دارایی ها", 12200.0, "جمع بدهی ها و سرمایه", 12200.0), lines);
            }
        }

        [Fact]
        public void InvoiceChartSumsTheInvoicesOfEachMonth()
        {
            DateTime month = new DateTime(2024, 4, 1), other = new DateTime(2024, 6, 1);
            string sell = "INSERT INTO Sell (SellID, SellDate, SellTotal) VALUES (?, ?, ?)";
            // April's two invoices make one 7000 point and June's invoice makes one 2500 point;
            // the last point closes the data array with ]].
            Insert(sell, 1, month, 4000);
            Insert(sell, 2, month.AddDays(2), 3000);
            Insert(sell, 3, other, 2500);
            using (FactorChartForm form = new FactorChartForm())
            {
                form.ShowReport();
                Assert.Contains("',7000],", form.ReportBrowser.DocumentText);
                Assert.Contains("',2500]]", form.ReportBrowser.DocumentText);
            }
        }

        [Fact]
        public void ARangeWithNothingInItShowsEmptyReports()
        {
            BuyAndSell();
            ReportForm[] forms = { new KardeksInvReportForm(), new AllFinanceReportForm(DocTypes.Received), new DaftarMHReportForm(-1), new TarazAzmayeshiReportForm(), new FactorChartForm() };
            foreach (ReportForm form in forms)
                using (form)
                {
                    // A range starting tomorrow holds none of the documents, yet each form still
                    // prints its sum row.
                    form.FromDate.Value = Today.AddDays(1);
                    string[] lines = Lines(form);
                    Assert.DoesNotContain(lines, l => l.Contains("قند") || l.Contains("رضا"));
                    Assert.Contains(lines, l => l.StartsWith("جمع"));
                }
        }
    }
}
