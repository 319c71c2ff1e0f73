/*
 * Tests the report forms on a new database for each test. Each test seeds rows through Insert,
 * opens a form and invokes its non-public report handler by reflection. It then reads the rows and
 * browser HTML back from the form's non-public members. Insert, Get, Call, Html and Money are
 * shared with the partial file that holds the ledger test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using App.Lookup;
using Database.Maintenance;
using EasyAccPlusServer.Dafater;
using EasyAccPlusServer.Report;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The report forms on a new database with a few documents: the rows and totals each one lists for a date range.
    public partial class ReportsTests : FreshFolder
    {
        /// <summary>
        /// Read once when the class is first used, so every date the tests insert is relative to
        /// the same day.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        public ReportsTests()
        {
            Start();
        }

        // Apart from the constructor: DatabaseHelper reads the settings when a method naming it first runs. The
        // licence state is the unregistered one the start leaves.
        private static void Start()
        {
            StartDatabase();
            AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager("");
        }

        // Each ? takes the next value: dates as Access #date# literals, the rest as invariant text.
        private static void Insert(string sql, params object[] values)
        {
            // Each value replaces the first ? still left, so values go in order; "(?, ?)" with two
            // dates becomes "(#..#, #..#)". If a value finds no ? left, IndexOf gives -1 and
            // Substring throws.
            foreach (object value in values)
            {
                int at = sql.IndexOf('?');
                string text = value is DateTime date ? "#" + date.ToString("yyyy-MM-dd HH:mm:ss") + "#" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                sql = sql.Substring(0, at) + text + sql.Substring(at + 1);
            }
            // The shared connection is opened for this one statement and closed again right after.
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2(sql);
            DatabaseHelper.MainConnection.Close();
        }

        private static T Get<T>(object form, string name)
        {
            Type type = form.GetType();
            // A non-public instance field is tried first, then a non-public property of the same
            // name, so tests can read either kind of member.
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
                return (T)field.GetValue(form);
            return (T)type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(object form, string method)
        {
            // The handler is invoked with a null sender and empty event args, filling its two
            // event parameters.
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static string Html(object form, string browser)
        {
            object control = Get<object>(form, browser);
            return (string)control.GetType().GetProperty("DocumentText").GetValue(control);
        }

        private static string Money(double value)
        {
            return Utils.ToNumberString(value, true);
        }

        [Fact]
        public void FullReportListsTheCashMovementsOfTheRangeWithARunningBalance()
        {
            BuyAndSell();
            // Cost 1, yesterday's 2000, is inside the range, and cost 2, ninety days back, is
            // outside it. Column 25 holds the running balance: 5000 on the first row, then 5000 -
            // 2000 = 3000 on the second.
            Insert("INSERT INTO Cost (CostID, CostDate, CostTotal, AccTitle) VALUES (1, ?, 2000, 'نقد'), (2, ?, 700, 'نقد')", Today.AddDays(-1), Today.AddDays(-90));
            using (FullEXReportForm form = new FullEXReportForm(0))
            {
                form.Show();
                Call(form, "OnReportClick");
                List<string[]> rows = Get<List<string[]>>(form, "reportRows");

                Assert.Equal(2, rows.Count);
                Assert.Equal(Utils.ToNumberString(5000, false), rows[0][25]);
                Assert.Equal(Utils.ToNumberString(3000, false), rows[1][25]);
                Assert.Contains(Utils.ToNumberString(2000, false), Html(form, "reportBrowser"));
            }
        }

        [Fact]
        public void JournalListsBothEntriesOfEachDocumentOfTheRangeAndTheirTotals()
        {
            BuyAndSell();
            // Receipt 1 is in the range and receipt 2, eighty days back, is not, so its 99000 must
            // be absent from the HTML.
            Insert("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, AccTitle, PersonName) VALUES (1, ?, 1000, 'ملت', 'رضا'), (2, ?, 99000, 'ملت', 'رضا')", Today.AddDays(-1), Today.AddDays(-80));
            using (DaftarRooznamehReportForm form = new DaftarRooznamehReportForm())
            {
                form.Show();
                Call(form, "miReport_Click");
                List<string[]> rows = Get<List<string[]>>(form, "rows");

                // Each document gives two rows, eight in all here. The sell's pair is found by its
                // ledger code of kind 3, number 8, and the pair mirrors itself in columns 5 and 6:
                // 0 and 6000, then 6000 and 0.
                Assert.Equal(8, rows.Count);
                string[][] sell = rows.FindAll(r => r[2] == LedgerServiceCode(3, 8)).ToArray();
                Assert.Equal(2, sell.Length);
                Assert.Equal(new[] { Money(0), Money(6000) }, new[] { sell[0][5], sell[0][6] });
                Assert.Equal(new[] { Money(6000), Money(0) }, new[] { sell[1][5], sell[1][6] });
                Assert.Contains("بدهکار: رضا، بستانکار: فروش", sell[0][4]);
                Assert.Equal("دریافت", rows.Find(r => r[2] == LedgerServiceCode(11, 1))[3]);
                Assert.Contains(Money(22000), Html(form, "wbReport"));
                Assert.DoesNotContain(Money(99000), Html(form, "wbReport"));

                // the AS edition's filter is whole SQL too
                AppState.ProgramSettings.SelectedSoftware = ValdaLor.Classes.Constants.Softwares.AS;
                try { Call(form, "miReport_Click"); }
                finally { AppState.ProgramSettings.SelectedSoftware = ValdaLor.Classes.Constants.Softwares.AccountingPlus; }
                Assert.Empty(Get<List<string[]>>(form, "rows"));
            }
        }

        /// <summary>
        /// Invokes the static BuildCode of App.Ledger.LedgerService by reflection. It returns the
        /// code that a journal row carries in column 2 for a document kind and number.
        /// </summary>
        private static string LedgerServiceCode(int kind, int number)
        {
            return (string)typeof(DaftarRooznamehReportForm).Assembly.GetType("App.Ledger.LedgerService").GetMethod("BuildCode").Invoke(null, new object[] { kind, number });
        }
    }
}
