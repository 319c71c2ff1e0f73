/*
 * Reads every person, then works out each balance while the year's documents still exist, then
 * empties the documents through ClearDocuments. After that it writes one opening document for each
 * non-zero balance. The order matters: the balances come from the very documents that
 * ClearDocuments deletes.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using AccountingRules;
using ValdaLor.Classes;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // Closes the financial year: each person's balance (SoftwareChecks.IsBalanceBelow's sum of the year's documents)
    // goes into the new year as one creditor or debtor document, the year's documents are emptied, the stock stays.
    public class NewYearForm : MaintenanceForm
    {
        public NewYearForm() : base("شروع سال مالی جدید",
            "اسناد سال جاری پاک می شود؛ مانده حساب اشخاص و موجودی کالاها به سال جدید منتقل می شود.", DatabaseHelper.BackupKind.BeforeYearClose)
        {
        }

        protected override string Work()
        {
            var persons = new List<KeyValuePair<int, string>>();
            // The persons are read in full and the reader is closed before the balance queries and
            // inserts run on the same connection.
            OleDbDataReader Dr = new OleDbCommand("SELECT ID, Name FROM Persons", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                persons.Add(new KeyValuePair<int, string>((int)Dr["ID"], Dr["Name"].ToString()));
            Dr.Close();
            var balances = new List<double>();
            foreach (var person in persons)
            {
                SoftwareChecks.IsBalanceBelow(person.Key, 0, 0);
                // The balance for the year is the difference the call leaves in the two static
                // fields. It is read straight after each call, before the next person's call
                // replaces it.
                balances.Add(SoftwareChecks.CurrentBalance - SoftwareChecks.PreviousBalance);
            }
            ClearDocuments();
            int id = 0;
            for (int i = 0; i < persons.Count; i++)
            {
                // A zero balance gets no document and does not advance the numbering.
                if (balances[i] == 0) continue;
                // Positive goes to Creditor, negative to Debtor with the absolute amount. For
                // example, -250 gives a Debtor document of 250.
                string table = balances[i] > 0 ? "Creditor" : "Debtor";
                // The column names are built from the table name, for example CreditorID,
                // CreditorDate and CreditorTotal.
                OleDbCommand Cmd = new OleDbCommand("INSERT INTO " + table + " (" + table + "ID, " + table + "Date, " + table + "Total, " + table
                    + "Desc, PersonID, PersonName, UserID) VALUES (?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
                // Both tables share one counter. Balances of +100, -50 and +30 give Creditor 1,
                // Debtor 2 and Creditor 3; the tables were just emptied, so the ids cannot clash.
                Cmd.Parameters.AddWithValue("@ID", ++id);
                Cmd.Parameters.AddWithValue("@Date", DateTime.Today);
                Cmd.Parameters.AddWithValue("@Total", Math.Abs(balances[i]));
                Cmd.Parameters.AddWithValue("@Desc", "مانده از سال قبل");
                Cmd.Parameters.AddWithValue("@PersonID", persons[i].Key);
                Cmd.Parameters.AddWithValue("@PersonName", persons[i].Value);
                Cmd.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                Cmd.ExecuteNonQuery();
            }
            // The id ends as the number of persons carried over.
            return "سال مالی جدید شروع شد. مانده " + id + " شخص و موجودی کالاها منتقل شد.";
        }
    }
}
