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
            foreach (object value in values)
            {
                int at = sql.IndexOf('?');
                string text = value is DateTime date ? "#" + date.ToString("yyyy-MM-dd HH:mm:ss") + "#" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                sql = sql.Substring(0, at) + text + sql.Substring(at + 1);
            }
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2(sql);
            DatabaseHelper.MainConnection.Close();
        }

        private static T Get<T>(object form, string name)
        {
            Type type = form.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
                return (T)field.GetValue(form);
            return (T)type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(object form, string method)
        {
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
        public void FullReportListsTheCashRowsOfTheRangeWithARunningBalance()
        {
            string row = "INSERT INTO Cash_View (id, empName, Date_, Time_, E_efficiencyDateTime, E_exchangeDateTime, MinusCharge, PluseCharge, [dateTime]) VALUES (?, 'صندوق یک', ?, '10:00', ?, ?, ?, ?, ?)";
            Insert(row, 1, Today.AddDays(-5), Today, Today, 0, 50000, Today.AddDays(-5));
            Insert(row, 2, Today.AddDays(-2), Today, Today, 20000, 0, Today.AddDays(-2));
            Insert(row, 3, Today.AddDays(-90), Today, Today, 0, 70000, Today.AddDays(-90));
            using (FullEXReportForm form = new FullEXReportForm(0))
            {
                form.Show();
                Call(form, "OnReportClick");
                List<string[]> rows = Get<List<string[]>>(form, "reportRows");

                Assert.Equal(2, rows.Count);
                Assert.Equal(Utils.ToNumberString(50000, false), rows[0][25]);
                Assert.Equal(Utils.ToNumberString(30000, false), rows[1][25]);
                Assert.Contains(Utils.ToNumberString(20000, false), Html(form, "reportBrowser"));
            }
        }

        [Fact]
        public void JournalListsBothSidesOfEachLineOfTheRangeAndTheirTotal()
        {
            Insert("INSERT INTO DFCODETAIL (ID, TITLE, DETAILTITLE, MOINTITLE) VALUES (1, 'صندوق', 'فروش نقدی', 'دارایی جاری')");
            string line = "INSERT INTO DFCOMAINDETAIL (ID, CODETAILID, DOCDATE, HESABID, DETAILNO, MOIN, SANADLabel, BEDEHKAR, BSTANKAR, USR, TAFSILITYPE) VALUES (?, 1, ?, ?, 5, 7, ?, ?, ?, '" + Utils.DisplayData.CompanyType + "', 101)";
            Insert(line, 1, Today.AddDays(-3), 1, "11", 120000, 0);
            Insert(line, 2, Today.AddDays(-1), 2, "12", 0, 45000);
            Insert(line, 3, Today.AddDays(-80), 1, "13", 99000, 0);
            using (DaftarRooznamehReportForm form = new DaftarRooznamehReportForm())
            {
                form.Show();
                Call(form, "miReport_Click");
                List<string[]> rows = Get<List<string[]>>(form, "rows");

                Assert.Equal(4, rows.Count);
                Assert.Equal(Money(120000), rows[0][6]);
                Assert.Equal(Money(120000), rows[1][5]);
                Assert.Equal(Money(45000), rows[2][5]);
                Assert.Equal(Money(45000), rows[3][6]);
                Assert.Equal(LedgerServiceCode(1, 7), rows[0][2]);
            }
        }

        private static string LedgerServiceCode(int kind, int number)
        {
            return (string)typeof(DaftarRooznamehReportForm).Assembly.GetType("App.Ledger.LedgerService").GetMethod("BuildCode").Invoke(null, new object[] { kind, number });
        }
    }
}
