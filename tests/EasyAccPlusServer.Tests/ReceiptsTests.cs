using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Lookup;
using Database.Maintenance;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The HTML of invoices, receipts and reports as the print and report forms build it, on a fresh database's
    // display settings, read back the way the forms show it: through the WebBrowser stand-in.
    public class ReceiptsTests : FreshFolder
    {
        public ReceiptsTests()
        {
            Start();
        }

        // the program's start on a fresh database (a method of its own: DatabaseHelper's statics are built from the
        // settings loaded above), then the print fonts of the settings (8pt to 22pt, one a kind) and Latin digits
        private static void Start()
        {
            StartDatabase();
            string fonts = "";
            for (int i = 0; i < 15; i++)
                fonts += "Tahoma;" + (8 + i) + "pt#";
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2("UPDATE tblDisplay SET Item4='" + fonts + "100#100#60#80' WHERE ID=4");
            DatabaseHelper.MainConnection.Close();
            Utils.ReadDisplayInfo();
            Utils.DisplayData.NumberLanguage = 1;
            AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager("");
        }

        private static string Shown(string html)
        {
            // the program's WebBrowser stand-in (the test project sees Mono's too, so it is taken from the program)
            Type type = typeof(ReceiptPrinting.ReceiptBuilder).Assembly.GetType("System.Windows.Forms.WebBrowser");
            using (Control browser = (Control)Activator.CreateInstance(type))
            {
                type.GetProperty("DocumentText").SetValue(browser, html);
                return browser.Controls[0].Text.Replace("\r\n", "\n");
            }
        }

        // as FactorPrintForm fills them for a sell invoice (layout 1)
        private static readonly List<string> Headers = new List<string> { "ردیف", "کد کالا", "شرح کالا", "تعداد", "واحد", "قیمت واحد",
            "مبلغ واحد", "جمع مبلغ", "مبلغ کل", "تخفیف", "مبلغ پس از تخفیف", "9", "جمع کل (ریال)" };

        private static List<string[]> Rows()
        {
            return new List<string[]> {
                new[] { "1", "101", "پیچ", "2", "عدد", "1,000", "0", "1,000", "2,000", "0", "2,000", "0", "2,000" },
                new[] { "2", "102", "مهره", "3", "عدد", "500", "0", "500", "1,500", "0", "1,500", "0", "1,500" } };
        }

        private static void Invoice(out List<string> labels, out List<string> values)
        {
            labels = new List<string> { "شماره", "تاریخ", "خریدار", "جمع", "تخفیف (ریال)", "9 (ریال)", "جمع کل (ریال)", "مبلغ به حروف:",
                "توضیحات", "جمع کل", "جمع مقدار", "جمع ناخالص", "پرداختی", "جمع تخفیف", "مالیات", "", "", "", "سود شما", "", "", "شماره مالیاتی" };
            values = new List<string> { "1001", "1403/01/15", "علی رضایی", "3,500", "0", "0", "3,500", "سه هزار و پانصد ریال",
                "تحویل فوری\r\nبا بسته بندی", "5", "3,500", "0", "3,500", "0", "0", "5", "3,500", "0", "0", "0", "0", "" };
        }

        [Fact]
        public void AnInvoiceShowsItsItemRowsAndTotals()
        {
            Invoice(out List<string> labels, out List<string> values);
            string text = Shown(App.Invoicing.ReceiptBuilder.BuildInvoiceText2("فاکتور فروش", Headers, Rows(), true, labels, values, ""));

            Assert.Contains("فاکتور فروش", text);
            Assert.Contains("شماره1001\tتاریخ1403/01/15\nخریدارعلی رضایی", text);
            // a fresh database shows row, code, name, count, unit, unit price and total; the sum row under them
            Assert.Contains("ردیف\tکد کالا\tشرح کالا\tتعداد\tواحد\tقیمت واحد\tجمع کل (ریال)\n" +
                "1\t101\tپیچ\t2\tعدد\t1,000\t2,000\n2\t102\tمهره\t3\tعدد\t500\t1,500\nجمع\t5\t\t3,500\n", text);
            Assert.Contains("جمع کل (ریال) : 3,500\nمبلغ به حروف: سه هزار و پانصد ریال", text);
            Assert.Contains("تحویل فوری\nبا بسته بندی", text);
        }

        [Fact]
        public void AWarehouseReceiptSignedDigitallyShowsTheSignatureImage()
        {
            Invoice(out List<string> labels, out List<string> values);
            Utils.DisplayData.SignDescList[2].SignEnable = Utils.DisplayData.SignDescList[2].SignDigitalEnable = true;
            Utils.DisplayData.SignDescList[2].SignCount = 1;

            Assert.Contains("\\Sign.jpg", ReceiptPrinting2.ReceiptFormatter.BuildFullReceipt("رسید انبار", Headers, Rows(), true, labels, values));
        }

        [Fact]
        public void AReceiptTakesTheReceiptTitleAndThePartyOfTheInvoice()
        {
            Invoice(out List<string> labels, out List<string> values);
            string text = Shown(App.Invoicing.ReceiptBuilder.BuildReceipt("فاکتور فروش", Headers, Rows(), true, labels, values, ""));

            Assert.Contains("رسید فروش", text);
            Assert.Contains("خریدار:علی رضایی", text);
            Assert.Contains("پیچ", text);
            Assert.Contains("پرداختی (ریال) : 3,500", text);
        }

        [Fact]
        public void AReportShowsTitleColumnsRowsAndTotals()
        {
            List<string> columns = new List<string> { "ردیف", "نام", "مبلغ" };
            List<string[]> rows = new List<string[]> { new[] { "1", "الف", "100" }, new[] { "2", "ب", "250" } };
            string text = Shown(ReceiptPrinting.ReceiptBuilder.BuildReportWithHeader("گزارش فروش", columns, rows, new[] { "جمع", "", "350" }, true, null));

            Assert.Contains("گزارش فروش\nردیف\tنام\tمبلغ\n1\tالف\t100\n2\tب\t250\nجمع\t350", text);
        }

        [Fact]
        public void AReportWithNoRowsStillShowsItsHeaderAndTotals()
        {
            string text = Shown(ReceiptPrinting.ReceiptBuilder.BuildReportWithHeader("گزارش فروش", new List<string> { "ردیف", "مبلغ" },
                new List<string[]>(), new[] { "جمع", "0" }, true, new[] { "از تاریخ", "1403/01/01" }));

            Assert.Contains("گزارش فروش\nردیف\tمبلغ\nاز تاریخ\t1403/01/01\nجمع\t0", text);
        }

        [Fact]
        public void SmallPaperTakesTheSmallPaperFontsAndCornerSize()
        {
            string a4 = ReceiptPrinting.ReceiptBuilder.BuildReport("گزارش", new List<string> { "مبلغ" }, new List<string[]>(), null, true);
            string a5 = ReceiptPrinting.ReceiptBuilder.BuildReport("گزارش", new List<string> { "مبلغ" }, new List<string[]>(), null, false);

            // the title is written in the footer font of its paper: 4th of the A4 set (11pt), of the A5 set (16pt)
            Assert.Contains("font-size:11pt;'>گزارش</span>", a4);
            Assert.Contains("font-size:16pt;'>گزارش</span>", a5);
            Assert.Contains("style='font-size:7pt;'>", a4);
            Assert.Contains("style='font-size:6pt;'>", a5);
        }

        [Fact]
        public void AnUnregisteredCopyPrintsTheNoticeUnderTheReport()
        {
            string text = Shown(ReceiptPrinting.ReceiptBuilder.BuildReport("گزارش", new List<string> { "مبلغ" }, new List<string[]>(), null, true));

            Assert.Contains("ارايه شده توسط\n" + AppState.ProgramSettings.MakerName, text);
            Assert.Contains("نسخه ثبت نشده", text);
        }
    }
}
