/*
 * Checks cheques and financial prints against a new database for each test. Cheques are added to a
 * buy document and a sale document that share the number 9, then one document's cheques are
 * deleted. A receipt and a fund document, both number 1, are each printed as A5. The constructor
 * sets the signed-in user, the licence state and a Persons table before any test runs. Run and the
 * Utils.OpenConnection and MainConnection.Close pairs keep the main connection open only around
 * each database call. Private handlers are reached by reflection, and a print's HTML is read from
 * its browser control after Show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Lookup;
using Database.Maintenance;
using PersianDateUtilities;
using EasyAccPlusServer.Evidence;
using EasyAccPlusServer.Financial;
using EasyAccPlusServer.Report;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The cheque registers, the financial documents list and the voucher print, each on a new database with a few rows.
    public partial class TreasuryTests : FreshFolder
    {
        /// <summary>
        /// Read once when the class loads, so every date a test writes and compares is the same day
        /// even if a run crosses midnight.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        public TreasuryTests()
        {
            StartDatabase();
            User.CurrentUser.ID = 1;
            AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager("");
            // the people that the documents' SMS and lookups join (their table comes with the invoices' schema)
            Run("CREATE TABLE IF NOT EXISTS Persons (ID INT PRIMARY KEY, Code TEXT(50), Title TEXT(50), Name TEXT(100), Mobile TEXT(50), Tel TEXT(50))");
        }

        // One statement, its ? taking the values in order (dates as the database keeps them).
        private static void Run(string sql, params object[] values)
        {
            // Each value replaces the first ? still left in the text, so values fill the
            // placeholders in order. A value with no ? left makes IndexOf give -1 and Substring
            // throw.
            foreach (object value in values)
            {
                int at = sql.IndexOf('?');
                // A DateTime becomes its yyyy-MM-dd HH:mm:ss text and any other value its
                // ToString. Both are wrapped in single quotes.
                string text = value is DateTime date ? date.ToString("yyyy-MM-dd HH:mm:ss") : value.ToString();
                sql = sql.Substring(0, at) + "'" + text + "'" + sql.Substring(at + 1);
            }
            // The main connection is opened for this one statement and closed after it, so none
            // stays open between steps.
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2(sql);
            DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// Finds a non-public instance method by name and calls it as an event handler, with a null
        /// sender and EventArgs.Empty. A public or missing method makes GetMethod return null, and
        /// the Invoke then throws.
        /// </summary>
        private static void Call(object form, string name) =>
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

        // Clicks the accept button of the dialog the action opens (the delete confirmation).
        private static void AcceptingDialogs(Action action)
        {
            // A Windows Forms timer ticks on the UI thread, so its ticks still run while the
            // action waits inside a modal dialog's message loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The first open form with an accept button is taken as the dialog. The timer
                // stops before the click, so the click happens once.
                foreach (Form open in Application.OpenForms)
                    if (open.AcceptButton != null)
                    {
                        timer.Stop();
                        open.AcceptButton.PerformClick();
                        return;
                    }
            };
            timer.Start();
            action();
            // Disposed once the action returns, so a dialog that never opened leaves no timer
            // ticking.
            timer.Dispose();
        }

        /// <summary>
        /// Returns the text of one subitem column for every row, in the list's order. Column 0 is
        /// the item's own text.
        /// </summary>
        private static List<string> Column(ListView list, int column)
        {
            var values = new List<string>();
            foreach (ListViewItem item in list.Items)
                values.Add(item.SubItems[column].Text);
            return values;
        }

        [Fact]
        public void ChequesOfADocumentGoToTheRegisterOfTheirDirectionAndLeaveWithIt()
        {
            var issued = new Check { CheckNumber = "77", CheckDate = Today, CheckPrice = 1000, CheckStatus = "1", CheckDesc = "", BankName = "ملی", CheckTo = "", CheckType = "", CheckSayyad = "" };
            var received = new Check { CheckNumber = "88", CheckDate = Today, CheckPrice = 2000, CheckStatus = "1", CheckDesc = "", BankName = "ملت", CheckTo = "", CheckType = "", CheckSayyad = "", CheckBank = "", CheckBranch = "", CheckAccountNumber = "" };
            Utils.OpenConnection();
            // Both documents have number 9 but different kinds, so the asserts below show that the
            // kind keeps their cheques apart. The main connection stays open across these calls.
            Check.CheckAdd("BuyFinance", 9, new List<Check> { issued }, 5, "تامین کننده", Today);
            Check.CheckAdd("OrderFinance", 9, new List<Check> { received }, 6, "مشتری", Today);
            List<Check> paid = Check.CheckFill("BuyFinance", 9);
            List<Check> got = Check.CheckFill("OrderFinance", 9);
            DatabaseHelper.MainConnection.Close();

            // Assert.Single fails unless the register holds exactly one cheque and then returns
            // it, so a duplicated or lost cheque fails here.
            Assert.Equal("77", Assert.Single(paid).CheckNumber);
            Assert.Equal("تامین کننده", paid[0].PersonName);
            Assert.Equal("88", Assert.Single(got).CheckNumber);

            Utils.OpenConnection();
            // Deleting the buy document's cheques empties BuyCheck, while SellCheck keeps the
            // other cheque of the same number 9.
            Check.CheckDelete("BuyFinance", 9);
            DatabaseHelper.MainConnection.Close();
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM BuyCheck"));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM SellCheck"));
        }

        [Fact]
        public void TheFinancialPrintShowsTheReceiptAndTheFundDocumentOfOneNumberEachWithItsOwnPartyAndAmount()
        {
            // The receipt row is written directly with ID 1, and the fund document saved next is
            // the first of its kind. That is why both prints below ask for number 1.
            Run("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, ReceiveDesc, PersonName, AccType, UserID) VALUES (1, ?, 250000, 'بابت فاکتور 12', 'علی رضایی', 1, 1)", Today);
            Run("INSERT INTO Persons (ID, Name) VALUES (7, 'مریم احمدی')");
            using (var form = new FundAddForm(0, "fpfp"))
                Save(form, ("personComboBox", "1"), ("amountTextBox", "5000000"), ("descTextBox", "سرمایه اول"));

            // The two prints differ only in their FinanceTypes kind. The last assert shows that
            // the fund print does not pick up the receipt's party.
            string receipt = PrintText(1, FinanceTypes.Received), fund = PrintText(1, FinanceTypes.Fund);
            Assert.Contains("علی رضایی", receipt);
            // The print shows localized digits, so the expected description and amount pass
            // through LocalizeDigitsForDisplay. The amount first goes through Utils.ToNumberString
            // with true.
            Assert.Contains(PersianDateHelper.LocalizeDigitsForDisplay("بابت فاکتور 12"), receipt);
            Assert.Contains(PersianDateHelper.LocalizeDigitsForDisplay(Utils.ToNumberString(250000, true)), receipt);
            Assert.Contains("مریم احمدی", fund);
            Assert.Contains("سرمایه اول", fund);
            Assert.Contains(PersianDateHelper.LocalizeDigitsForDisplay(Utils.ToNumberString(5000000, true)), fund);
            Assert.DoesNotContain("علی رضایی", fund);
        }

        private static string PrintText(int id, FinanceTypes kind)
        {
            using (var form = new FinancialPrintForm(id, PrintTypes.A5, kind))
            {
                // Shown before reading so the form's load runs. The browser is held only as a
                // Control, so its DocumentText is read by reflection.
                form.Show();
                Control browser = Field<Control>(form, "WebBr_Print");
                return (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
            }
        }
    }
}
