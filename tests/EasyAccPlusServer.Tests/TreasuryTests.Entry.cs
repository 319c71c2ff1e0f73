using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Amounts;
using Database.Maintenance;
using EasyAccPlusServer.Financial;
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
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open.GetType() == typeof(Form) && open.AcceptButton != null)
                    {
                        texts.Add(open.Controls[0].Controls[1].Text);
                        open.AcceptButton.PerformClick();
                        return;
                    }
            };
            timer.Start();
            action();
            timer.Dispose();
            return texts;
        }

        private static void Save(Form form, params (string box, string text)[] values)
        {
            form.Show();
            foreach (var (box, text) in values)
            {
                Control control = Field<Control>(form, box);
                if (control is ComboBox combo) combo.SelectedIndex = int.Parse(text);
                else control.Text = text;
            }
            Field<Button>(form, "saveButton").PerformClick();
        }

        [Fact]
        public void AReceivedDocumentIsListedWithItsAmountAndCountsInThePartysBalance()
        {
            Run("INSERT INTO Persons (ID, Name) VALUES (7, 'علی رضایی')");
            using (var form = new ReceiveAddForm(0, "dd"))
            {
                Save(form, ("personComboBox", "1"), ("amountTextBox", "250000"), ("descTextBox", "بابت فاکتور 12"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (var list = new FinancialListForm(DocTypes.Received, 0, ""))
            {
                list.Show();
                Call(list, "FinancialListForm_Activated");
                ListView view = Field<ListView>(list, "documentsListView");
                Assert.Equal(new[] { "علی رضایی" }, Column(view, 5));
                Assert.Equal(new[] { Utils.ToNumberStringList(250000, true) }, Column(view, 3));
            }
            Utils.OpenConnection();
            Assert.Equal(250000, ItemCodes.GetAccountBalance(7));
            DatabaseHelper.MainConnection.Close();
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
                Field<ComboBox>(form, "personComboBox").SelectedIndex = 1;
                Field<TextBox>(form, "amountTextBox").Text = "1000";
                ((Button)form.Controls["addButton"]).PerformClick();
                Field<ComboBox>(form, "personComboBox").SelectedIndex = 2;
                Field<TextBox>(form, "amountTextBox").Text = "2000";
                ((Button)form.Controls["addButton"]).PerformClick();
                Field<Button>(form, "saveButton").PerformClick();
            }
            Assert.Equal(3000.0, Scalar("SELECT SUM(PayTotal) FROM Pay"));
            Assert.Equal(2000.0, Scalar("SELECT PayTotal FROM Pay WHERE PersonID=7"));
        }
    }
}
