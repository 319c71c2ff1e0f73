using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // The administrator's database tools (optimise, reset, new year): what the tool does, then, asked once, a
    // backup of the tool's kind and the tool's work on the database, and its result.
    public abstract class MaintenanceForm : BackupDialogForm
    {
        private readonly DatabaseHelper.BackupKind kind;

        private protected MaintenanceForm(string title, string text, DatabaseHelper.BackupKind kind) : base(title, 130)
        {
            this.kind = kind;
            Controls.Add(new Label { Text = text, Location = new Point(10, 12), Size = new Size(400, 70) });
            AddButton("runButton", "اجرا", 210, 90, (s, e) =>
            {
                if (MessageBoxFa.Show("پیش از اجرا از اطلاعات پشتیبان گرفته می شود. ادامه می دهید؟", "پیام", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                    return;
                MessageBoxFa.Show(Run(), "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Close();
            });
            CancelButton = AddButton("cancelButton", "انصراف", 100, 90, null);
            ((Button)CancelButton).DialogResult = DialogResult.Cancel;
        }

        // The tool's work on the open connection; the result for the user.
        protected abstract string Work();

        private string Run()
        {
            DatabaseHelper.CreateBackup(kind);
            Utils.OpenConnection();
            string result = Work();
            DatabaseHelper.MainConnection.Close();
            return result;
        }

        // Empties the documents of the year: invoices, their payments and warehouse documents, financial documents,
        // cheques, transfers, transits, requests and productions.
        protected static void ClearDocuments()
        {
            foreach (string table in new[] { "Buy", "Buygoods", "Sell", "Sellgoods", "[Return]", "Returngoods", "Back", "Backgoods",
                "OrderFinance", "BuyFinance", "[Enter]", "Entergoods", "[Exit]", "Exitgoods", "InBack", "InBackgoods", "OutBack", "OutBackgoods",
                "Receive", "Pay", "Fund", "Harvest", "Income", "Cost", "Creditor", "Debtor", "Wage", "BuyCheck", "BuyCheckImages", "SellCheck",
                "MoadianFactors", "Transfer", "Transit", "Request", "Manufacture" })
                DatabaseHelper.ExecuteNonQuery2("DELETE FROM " + table);
        }
    }
}
