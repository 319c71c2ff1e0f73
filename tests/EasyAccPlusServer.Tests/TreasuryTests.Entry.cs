/*
 * These tests cover the treasury entry windows: documents, cheques, cheque books, group payments
 * and the Excel import. Each one fills a form through Save, which sets named controls and clicks
 * save. The results are then checked in the list windows, in account balances, or with Scalar
 * queries on the tables. Message boxes that a save or click raises are closed by Messages, a
 * WinForms timer that polls the open forms while the blocked call waits. This is one part of the
 * partial TreasuryTests class and shares Run, Scalar, Call, Column and Field with the other part.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Amounts;
using Database.Maintenance;
using EasyAccPlusServer.Evidence;
using EasyAccPlusServer.Financial;
using EasyAccPlusServer.Framework;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The treasury's entry windows: financial documents, cheques, cheque books, transfers and the Excel import.
    public partial class TreasuryTests
    {
        // Runs the action, closing each message box it shows; gives their texts.
        private static List<string> Messages(Action action)
        {
            // Texts are collected in the order the boxes appear, so a test can assert both the
            // exact messages and how many there were.
            var texts = new List<string>();
            // The timer's ticks run on the UI thread inside the modal loop of the box, 50 ms
            // apart.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Only a form whose type is exactly Form and that has an accept button counts as a
                // message box. The application's own windows are subclasses, so they are skipped.
                foreach (Form open in Application.OpenForms)
                    if (open.GetType() == typeof(Form) && open.AcceptButton != null)
                    {
                        // The message text is read from the second child of the form's first
                        // control.
                        texts.Add(open.Controls[0].Controls[1].Text);
                        // Clicking accept closes the box. Returning right away handles at most one
                        // box per tick.
                        open.AcceptButton.PerformClick();
                        return;
                    }
            };
            timer.Start();
            action();
            // Disposing the timer stops it before the next test can open forms of its own.
            timer.Dispose();
            return texts;
        }

        /// <summary>
        /// Values are applied in the order given, and then save is clicked. A name that matches no
        /// control leaves control null, and the next access throws.
        /// </summary>
        private static void Save(Form form, params (string box, string text)[] values)
        {
            form.Show();
            foreach (var (box, text) in values)
            {
                Control control = form.Controls[box];
                // Combo boxes take an item index written as text. int.Parse throws when the text
                // is not a number.
                if (control is ComboBox combo) combo.SelectedIndex = int.Parse(text);
                else control.Text = text;
            }
            ((Button)form.Controls["saveButton"]).PerformClick();
        }

        [Fact]
        public void AReceivedDocumentIsListedWithItsAmountAndCountsInThePartysBalance()
        {
            Run("INSERT INTO Persons (ID, Name) VALUES (7, 'علی رضایی')");
            using (var form = new ReceiveAddForm(0, "dd"))
            {
                // With a single person in the table, index 1 selects person 7, as the list and the
                // balance check confirm.
                Save(form, ("personComboBox", "1"), ("amountTextBox", "250000"), ("descTextBox", "بابت فاکتور 12"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (var list = new FinancialListForm(DocTypes.Received, 0, ""))
            {
                list.Show();
                // The Activated handler is what loads the rows, so it is called directly after
                // Show.
                Call(list, "FinancialListForm_Activated");
                ListView view = Field<ListView>(list, "documentsListView");
                Assert.Equal(new[] { "علی رضایی" }, Column(view, 5));
                Assert.Equal(new[] { Utils.ToNumberStringList(250000, true) }, Column(view, 3));
            }
            Utils.OpenConnection();
            // The received 250000 raises person 7's balance by the same amount, giving 250000.
            Assert.Equal(250000, ItemCodes.GetAccountBalance(7));
            DatabaseHelper.MainConnection.Close();

            // a cost document takes its kind
            Run("INSERT INTO CostTypes (ID, Name) VALUES (3, 'اجاره')");
            using (var form = new CostAddForm(0, "cccc"))
                Save(form, ("typeComboBox", "1"), ("amountTextBox", "9000"));
            // Index 1 of the type box is cost type 3, the only type inserted.
            Assert.Equal(3, Scalar("SELECT CostTypeID FROM Cost WHERE CostTotal=9000"));
        }

        [Fact]
        public void ADocumentWithoutAmountOrACreditorWithoutPartyIsRefused()
        {
            Run("INSERT INTO Persons (ID, Name) VALUES (7, 'علی رضایی')");
            using (var form = new PayAddForm(0, "pmpm"))
                Assert.Equal(new[] { "مبلغ سند را وارد کنید." }, Messages(() => Save(form, ("personComboBox", "1"), ("amountTextBox", ""))));
            using (var form = new CreditorAddForm(0, "crcr"))
                Assert.Equal(new[] { "طرف حساب را انتخاب کنید." }, Messages(() => Save(form, ("amountTextBox", "1000"))));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Pay"));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Creditor"));
        }

        [Fact]
        public void AGroupOfPaymentsSavesADocumentForEachRow()
        {
            Run("INSERT INTO Persons (ID, Name) VALUES (7, 'علی رضایی'), (8, 'شرکت نمونه')");
            using (var form = new PayAddGroupForm())
            {
                form.Show();
                ((ComboBox)form.Controls["personComboBox"]).SelectedIndex = 1;
                form.Controls["amountTextBox"].Text = "1000";
                ((Button)form.Controls["addButton"]).PerformClick();
                ((ComboBox)form.Controls["personComboBox"]).SelectedIndex = 2;
                form.Controls["amountTextBox"].Text = "2000";
                ((Button)form.Controls["addButton"]).PerformClick();
                ((Button)form.Controls["saveButton"]).PerformClick();
            }
            // 1000 + 2000 gives the 3000 sum. The 2000 row belongs to person 7, so index 2 selects
            // person 7.
            Assert.Equal(3000.0, Scalar("SELECT SUM(PayTotal) FROM Pay"));
            Assert.Equal(2000.0, Scalar("SELECT PayTotal FROM Pay WHERE PersonID=7"));
        }

        [Fact]
        public void AnIssuedChequeRegisteredThroughItsFormIsListedAndCollected()
        {
            Run("INSERT INTO Persons (ID, Name) VALUES (7, 'تامین کننده')");
            using (var form = new BuyCheckAddForm(0, "0"))
            {
                // The due date is written in the numeric Persian form, three days from today.
                Save(form, ("numberTextBox", "501"), ("personComboBox", "1"), ("amountTextBox", "300000"), ("dateTextBox", PersianDateUtilities.PersianDateHelper.FormatPersianDateNumeric(Today.AddDays(3))));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (var list = new BuyCheckListForm(0, ""))
            {
                list.Show();
                Call(list, "BuyCheckListForm_Activated");
                ListView view = Field<ListView>(list, "ListView");
                Assert.Equal(new[] { "501" }, Column(view, 1));
                Assert.Equal(new[] { "تامین کننده" }, Column(view, 2));
                Assert.Equal(new[] { "قابل پاس كردن" }, Column(view, 9));
                view.Items[0].Selected = true;
                // Collecting raises exactly one message and turns the state column into "وصول
                // شده". In the table, the status goes from 1 to 2.
                Assert.Single(Messages(() => Call(list, "CollectedButton_Click")));
                Assert.Equal(new[] { "وصول شده" }, Column(view, 9));
            }
            Assert.Equal(2, Scalar("SELECT Status FROM BuyCheck WHERE cn='501'"));
        }

        [Fact]
        public void ABookOfFiveLeavesListsFiveNumberedLeavesAndTheOneIssued()
        {
            Run("INSERT INTO Checkbook (CheckbookID, CheckbookName) VALUES (1, 'ملت جاری')");
            using (var form = new ChecksheetGroupAddForm(1, "ملت جاری"))
            {
                // Starting at 100201 with 5 leaves gives leaves 1 to 5, numbered 100201 to 100205
                // consecutively.
                Save(form, ("numberTextBox", "100201"), ("secondTextBox", "5"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (var form = new ChecksheetGroupAddForm(1, "ملت جاری"))
                Assert.Single(Messages(() => Save(form, ("numberTextBox", "100301"), ("secondTextBox", "پنج"))));
            // an issued cheque on the second leaf takes its number and uses it up
            using (var form = new BuyCheckAddForm(0, "0"))
                Save(form, ("leafComboBox", "2"), ("amountTextBox", "5000"));
            Assert.Equal("100202", Scalar("SELECT cn FROM BuyCheck WHERE ChecksheetID=2 AND CheckbookID=1"));
            using (var list = new ChecksheetListForm(1, "ملت جاری"))
            {
                list.Show();
                ListView view = Field<ListView>(list, "listView");
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Column(view, 0));
                Assert.Equal(new[] { "100201", "100202", "100203", "100204", "100205" }, Column(view, 1));
                Assert.Equal(new[] { "صادر نشده", "بله", "صادر نشده", "صادر نشده", "صادر نشده" }, Column(view, 3));
            }
        }

        [Fact]
        public void AnExcelFileOfTwoReceivedChequesIsImportedAndItsBadRowsAreNamed()
        {
            Run("INSERT INTO Persons (ID, Name, PERSON_CODE) VALUES (7, 'علی رضایی', 101)");
            Run("INSERT INTO Banks (ID, Name, BankKind) VALUES (5, 'ملت', 2)");
            // The sheet has a header row and five cheque rows. Rows 1001 and 1002 are valid. Row
            // 1003 has an unknown person code (999), row 1004 has a text amount, and row 1005 has
            // account code 0, which matches no bank.
            string file = Path.Combine(_folder, "cheques.xlsx");
            using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
            {
                var sheet = package.Workbook.Worksheets.Add("چک ها");
                object[][] cells =
                {
                    new object[] { "شماره چک", "کد اشخاص", "تاریخ دریافت", "کد حساب", "تاریخ چک", "مبلغ" },
                    new object[] { "1001", "101", "1405/09/01", "5", "1405/10/01", 1500000.0 },
                    new object[] { "1002", "101", "1405/09/01", "5", "1405/11/01", 2500000.0 },
                    new object[] { "1003", "999", "1405/09/01", "5", "1405/11/01", 100.0 },
                    new object[] { "1004", "101", "1405/09/01", "5", "1405/11/01", "صد" },
                    new object[] { "1005", "101", "1405/09/01", "0", "1405/11/01", 100.0 },
                };
                // EPPlus cells are indexed from 1, hence the +1 on row and column.
                for (int r = 0; r < cells.Length; r++)
                    for (int c = 0; c < cells[r].Length; c++)
                        sheet.Cells[r + 1, c + 1].Value = cells[r][c];
                package.Save();
            }

            var results = new List<string>();
            // The timer finds the import wizard that the list's Excel button opens, and then
            // drives it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open is ValdaLor.Forms.ExcelImportWizardForm wizard)
                    {
                        // The timer is stopped first so that later ticks do not act on the wizard
                        // again while it is being driven.
                        timer.Stop();
                        wizard.Controls["fileTextBox"].Text = file;
                        ((Button)wizard.Controls["readButton"]).PerformClick();
                        ((Button)wizard.Controls["importButton"]).PerformClick();
                        // Column 13 holds each row's import result. It is read before the wizard
                        // closes.
                        results = Column((ListView)wizard.Controls["rowsListView"], 13);
                        wizard.Close();
                        return;
                    }
            };
            // The timer has to run before the handler is called, because the handler returns only
            // after the wizard closes.
            timer.Start();
            using (var list = new SellCheckListForm(0, ""))
            {
                list.Show();
                Call(list, "btnListViewExcel_Click");
            }
            timer.Dispose();

            Assert.Equal(new[] { "اضافه شد", "اضافه شد", "ناموفق: کد شخص یافت نشد", "«مبلغ» نادرست است", "ناموفق: حساب یافت نشد" }, results);
            // Only the two valid rows are saved, for person 7 at the bank with id 5: 1500000 +
            // 2500000 = 4000000.
            Assert.Equal(4000000.0, Scalar("SELECT SUM(CheckPrice) FROM SellCheck WHERE PersonID=7 AND BankName='ملت'"));
        }
    }
}
