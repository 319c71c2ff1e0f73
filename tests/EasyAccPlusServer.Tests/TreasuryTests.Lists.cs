/*
 * Tests the cheque registers, the financial documents list and the document print forms. Rows go
 * in through the class's Run with ? placeholders. Each form is shown and its activation handler
 * invoked by reflection to load it, then the tests read its list view columns and status labels.
 * Actions run inside AcceptingDialogs, and their effect is checked in the database through Scalar.
 * The last test goes on to the issued cheque form, Finance.FinanceAdd and a party's balance.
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
    // The treasury screens: the cheque registers, the financial documents list and the voucher print.
    public partial class TreasuryTests
    {
        /// <summary>
        /// Inserts one received cheque with a given due date (CheckDate), amount, state and
        /// registration date (CheckDate2). The register shows state 1 as in the box and state 2 as
        /// at the bank.
        /// </summary>
        private static void AddSellCheck(int id, string number, DateTime date, double price, int status, DateTime registered)
        {
            Run("INSERT INTO SellCheck (SellCheckID, SellCheckNumber, PersonName, CheckTo, BankName, CheckDate, CheckPrice, CheckStatus, CheckDate2) VALUES (?, ?, 'علی رضایی', 'فاکتور', 'ملت', ?, ?, ?, ?)",
                id, number, date, price, status, registered);
        }
        [Fact]
        public void TheReceivedChequeRegisterListsTheChequesDueInTheRangeWithTheirTotal()
        {
            // The cheques due in two days and in two months fall in the register's range, and the
            // one due in a year does not. The total is 1500000 + 2500000 = 4000000.
            AddSellCheck(1, "1001", Today.AddDays(2), 1500000, 1, Today);
            AddSellCheck(2, "1002", Today.AddMonths(2), 2500000, 2, Today);
            AddSellCheck(3, "1003", Today.AddYears(1), 7000000, 1, Today);

            using (var form = new SellCheckListForm(0, ""))
            {
                form.Show();
                Call(form, "SellCheckListForm_Activated");
                ListView list = Field<ListView>(form, "listView");
                Assert.Equal(new[] { "1001", "1002" }, Column(list, 1));
                Assert.Equal(new[] { "در صندوق", "در بانک" }, Column(list, 12));
                Assert.Contains(Utils.ToNumberStringList(4000000, true), Field<ToolStripStatusLabel>(form, "sslblV_Sum").Text);

                // the state filter keeps the cheques at the bank only
                Field<ToolStripComboBox>(form, "cmbFinancial").SelectedIndex = 2;
                // The list is refilled only by the refresh handler, so it runs after the filter
                // index is set.
                Call(form, "btnRefresh_Click");
                Assert.Equal(new[] { "1002" }, Column(list, 1));
            }
        }
        [Fact]
        public void SendingAReceivedChequeToTheBankAndBackChangesItsState()
        {
            // The send button toggles the selected cheque: state 1 becomes 2, and sending it again
            // returns it to 1. The row is selected again before the second send.
            AddSellCheck(1, "1001", Today.AddDays(2), 1500000, 1, Today);
            using (var form = new SellCheckListForm(0, ""))
            {
                form.Show();
                Call(form, "SellCheckListForm_Activated");
                ListView list = Field<ListView>(form, "listView");
                list.Items[0].Selected = true;
                AcceptingDialogs(() => Call(form, "btnSend_Click"));
                Assert.Equal(2, Scalar("SELECT CheckStatus FROM SellCheck WHERE SellCheckID=1"));
                list.Items[0].Selected = true;
                AcceptingDialogs(() => Call(form, "btnSend_Click"));
                Assert.Equal(1, Scalar("SELECT CheckStatus FROM SellCheck WHERE SellCheckID=1"));
            }
        }
        [Fact]
        public void TheIssuedChequeRegisterFiltersByStateAndByTheChosenDate()
        {
            // Cheque 1 is due in three days and was registered a year ago; cheque 2 was due a year
            // ago and is registered tomorrow. The opening filter shows cheque 1 only, in state 1,
            // with a total of 300000.
            Run("INSERT INTO BuyCheck (BltID, cn, Name, ChDate, AccDate, Amount, Status) VALUES (1, '501', 'تامین کننده', ?, ?, 300000, 1)", Today.AddDays(3), Today.AddYears(-1));
            Run("INSERT INTO BuyCheck (BltID, cn, Name, ChDate, AccDate, Amount, Status) VALUES (2, '502', 'تامین کننده', ?, ?, 200000, 2)", Today.AddYears(-1), Today.AddDays(1));

            using (var form = new BuyCheckListForm(0, ""))
            {
                form.Show();
                Call(form, "BuyCheckListForm_Activated");
                ListView list = Field<ListView>(form, "ListView");
                Assert.Equal(new[] { "1" }, Column(list, 0));
                Assert.Equal(new[] { "قابل پاس كردن" }, Column(list, 9));
                Assert.Contains(Utils.ToNumberStringList(300000, true), Field<ToolStripStatusLabel>(form, "TotalLabel").Text);

                // by the second date the other cheque is in the range
                Field<ToolStripComboBox>(form, "StateFilterComboBox").SelectedIndex = 1;
                // On the AccDate filter, cheque 2's date of tomorrow is in range and cheque 1's, a
                // year back, is not.
                Call(form, "RefreshButton_Click");
                Assert.Equal(new[] { "2" }, Column(list, 0));

                list.Items[0].Selected = true;
                // Collecting cheque 2 sets its Status to 0.
                AcceptingDialogs(() => Call(form, "CollectedButton_Click"));
                Assert.Equal(0, Scalar("SELECT Status FROM BuyCheck WHERE BltID=2"));
            }
        }
        [Fact]
        public void TheFinancialDocumentsListShowsTheDocumentsOfItsKindInTheRangeWithTheirTotal()
        {
            // Receipts 1 and 2 are in the range and receipt 3, thirty days back, is not. The Pay
            // row is of another kind and is never listed. The list shows receipt 2 before receipt
            // 1, and column 4 follows AccType: 1 gives بدهکار, 2 gives بستانکار. The total is
            // 120000 + 80000 = 200000.
            Run("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, ReceiveDesc, AccTitle, AccType) VALUES (1, ?, 120000, 'نقد', 'صندوق', 2)", Today);
            Run("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, ReceiveDesc, AccTitle, AccType) VALUES (2, ?, 80000, 'کارت', 'بانک', 1)", Today.AddDays(-2));
            Run("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, AccTitle) VALUES (3, ?, 5000, 'صندوق')", Today.AddDays(-30));
            Run("INSERT INTO Pay (PayID, PayDate, PayTotal, AccTitle) VALUES (1, ?, 999, 'بانک')", Today);

            using (var form = new FinancialListForm(DocTypes.Received, 0, ""))
            {
                form.Show();
                Call(form, "FinancialListForm_Activated");
                ListView list = Field<ListView>(form, "documentsListView");
                Assert.Equal(new[] { "2", "1" }, Column(list, 0));
                Assert.Equal(new[] { "بدهکار", "بستانکار" }, Column(list, 4));
                Assert.Contains(Utils.ToNumberStringList(200000, true), Field<ToolStripStatusLabel>(form, "totalLabel").Text);

                list.Items[1].Selected = true;
                // Deleting the second row, receipt 1, leaves receipts 2 and 3 in the table and
                // receipt 2 alone in the list.
                AcceptingDialogs(() => Call(form, "deleteButton_Click"));
                Assert.Equal(2, Scalar("SELECT COUNT(*) FROM Receive"));
                Assert.Equal(new[] { "2" }, Column(list, 0));

                // a copy is saved as a new document beside its original
                list.Items[0].Selected = true;
                // Copying receipt 2 adds a second Receive row of 80000.
                AcceptingDialogs(() => Call(form, "copyButton_Click"));
                Assert.Equal(2, Scalar("SELECT COUNT(*) FROM Receive WHERE ReceiveTotal=80000"));
            }
        }
        [Fact]
        public void AnInvoicesPaymentDocumentsAreListedWhateverTheirDate()
        {
            // Receipt 1 is linked to invoice 7 through cheq_id, with dr_cr_cost 1, and is forty
            // days old. Receipt 2 is today's and unlinked, so the link, not the date, decides what
            // is listed.
            Run("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, AccTitle, dr_cr_cost, cheq_id) VALUES (1, ?, 120000, 'صندوق', 1, 7)", Today.AddDays(-40));
            Run("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, AccTitle) VALUES (2, ?, 80000, 'صندوق')", Today);

            // the sell list's payment documents of invoice 7: a range with no dates
            using (var form = new FinancialListForm(DocTypes.Received, 7, "Sell"))
            {
                form.Show();
                Call(form, "FinancialListForm_Activated");
                Assert.Equal(new[] { "1" }, Column(Field<ListView>(form, "documentsListView"), 0));
            }
        }
        [Fact]
        public void TheVoucherPrintOfADocumentListsItsTwoEntriesWithTheGrandTotal()
        {
            // Receipt 4 and cost 4 share an ID. The Received print must take the Receive row, so
            // the cost's description is absent.
            Run("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, ReceiveDesc, AccTitle, PersonName) VALUES (4, ?, 250000, 'دریافت', 'ملت', 'علی رضایی')", Today);
            Run("INSERT INTO Cost (CostID, CostDate, CostTotal, CostDesc, AccTitle) VALUES (4, ?, 3200000, 'کرایه', 'نقد')", Today);

            using (var form = new DocPrintForm(4, DocTypes.Received, PrintTypes.A5))
            {
                form.Show();
                Call(form, "frmDocPrint_Activated");
                Control browser = Field<Control>(form, "wbDocPrint");
                string html = (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
                Assert.Contains("ملت", html);
                Assert.Contains("علی رضایی", html);
                Assert.DoesNotContain("کرایه", html);
                Assert.Contains(PersianDateHelper.LocalizeDigitsForDisplay(Utils.ToNumberString(250000, true)), html);
            }
            // an issued cheque of the register debits its payee and credits the cheques
            Run("INSERT INTO Persons (ID, Name) VALUES (7, 'مینا کریمی')");
            // The add form is saved with a cheque number, a person choice, an amount of 120000 and
            // a due date three days ahead. BuyCheck 1's print must then name person 7 and the
            // cheques account.
            using (var form = new BuyCheckAddForm(0, "0"))
                Save(form, ("numberTextBox", "123456"), ("personComboBox", "1"), ("amountTextBox", "120000"), ("dateTextBox", PersianDateHelper.FormatPersianDateNumeric(Today.AddDays(3))));
            using (var form = new DocPrintForm(1, DocTypes.BuyCheck, PrintTypes.A5))
            {
                form.Show();
                Control browser = Field<Control>(form, "wbDocPrint");
                string html = (string)browser.GetType().GetProperty("DocumentText").GetValue(browser);
                Assert.Contains("مینا کریمی", html);
                Assert.Contains("چک ها", html);
                Assert.Contains(PersianDateHelper.LocalizeDigitsForDisplay(Utils.ToNumberString(120000, true)), html);
            }
            // a cheque of an invoice's payment counts once, through the payment, in the ledger and in the party's balance
            Utils.OpenConnection();
            // A sell payment of 50000 by person 7, of type BuyFin3, carrying one cheque of the
            // same 50000. The issued 120000 less this 50000 leaves 70000, so the cheque counts
            // once: -70000 as the party's balance and 70000 in Haml.
            Finance.FinanceAdd("Sell", 1, new List<Finance> { new Finance { FinanceDate = Today, FinancePrice = 50000, FinanceType = "BuyFin3", FinanceDesc = "", FinancePeygiri = "", BankName = "",
                CheckList = new List<Check> { new Check { CheckNumber = "88", CheckDate = Today, CheckPrice = 50000, CheckStatus = "1", CheckDesc = "", BankName = "", CheckTo = "", CheckType = "", CheckSayyad = "", CheckBank = "", CheckBranch = "", CheckAccountNumber = "" } } } }, 7, "مینا کریمی");
            Assert.Equal(-70000, Amounts.ItemCodes.GetAccountBalance(7));
            DatabaseHelper.MainConnection.Close();
            Assert.Equal(70000.0, Scalar("SELECT SUM(iif(VoucherType = 1, Mablagh, -Mablagh)) FROM Haml WHERE A = 'مینا کریمی'"));

            // a party's document is found by the company type too
            Run("INSERT INTO Creditor (CreditorID, CreditorDate, CreditorTotal, PersonName) VALUES (4, ?, 40000, 'شرکت نمونه')", Today);
            // Creditor 4 shares its ID with receipt 4 and cost 4; its print must still show its
            // own party.
            using (var form = new DocPrintForm(4, DocTypes.Creditor, PrintTypes.A5))
            {
                form.Show();
                Control browser = Field<Control>(form, "wbDocPrint");
                Assert.Contains("شرکت نمونه", (string)browser.GetType().GetProperty("DocumentText").GetValue(browser));
            }
        }
    }
}
