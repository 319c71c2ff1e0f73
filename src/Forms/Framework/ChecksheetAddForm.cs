/*
 * Edits one cheque leaf's serial and second value, or adds leaves to a cheque book, through one
 * dialog. Its save handler checks the cheque number, opens the connection around the virtual Save,
 * and sets OK only when Save returns true. AddLeaf is the shared insert: it numbers each new leaf
 * after the book's current count, so the group form can call it repeatedly. ChecksheetGroupAddForm
 * reuses the same layout but reads the second box as a leaf count.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Framework
{
    // A leaf of a cheque book (ChecksheetListForm's new and edit), after BankAddForm: its cheque number and Sayad id;
    // a new leaf takes the book's next leaf number (ChecksheetNo).
    public class ChecksheetAddForm : LocalForm
    {
        private readonly int editingId;
        protected readonly int CheckbookId;
        protected readonly TextBox numberTextBox = new TextBox { Name = "numberTextBox" };
        protected readonly TextBox secondTextBox = new TextBox { Name = "secondTextBox" };
        protected readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Bounds = new Rectangle(190, 80, 80, 28) };

        /// <summary>
        /// The public form captions its second box for the Sayad id. The protected constructor lets
        /// a subclass give that box another meaning.
        /// </summary>
        public ChecksheetAddForm(int id, int cbID, string cbName) : this(id, cbID, cbName, "شناسه صیادی :")
        {
        }

        protected ChecksheetAddForm(int id, int cbID, string cbName, string secondCaption)
        {
            editingId = id;
            CheckbookId = cbID;
            DialogLayout.AddRows(this, new[] { "شماره چک :", secondCaption }, new Control[] { numberTextBox, secondTextBox });
            saveButton.Click += (s, e) =>
            {
                if (numberTextBox.Text.Trim() == "")
                {
                    MessageBoxFa.Show("شماره چک را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return;
                }
                Utils.OpenConnection();
                bool saved = Save();
                DatabaseHelper.MainConnection.Close();
                // A false Save leaves the dialog open so the input can be corrected; setting
                // DialogResult on a modal form closes it.
                if (saved)
                    DialogResult = DialogResult.OK;
            };
            DialogLayout.Frame(this, "برگ چک - " + cbName, saveButton, 380, 120);
            Load += (s, e) =>
            {
                // An id of 0 marks a new leaf, so there is nothing to load.
                if (editingId == 0) return;
                Utils.OpenConnection();
                OleDbDataReader Dr = new OleDbCommand("SELECT * FROM Checksheet WHERE ChecksheetID=" + editingId, DatabaseHelper.MainConnection).ExecuteReader();
                if (Dr.Read())
                {
                    numberTextBox.Text = Dr["ChecksheetSerial"].ToString();
                    secondTextBox.Text = Dr["ChecksheetSayyad"].ToString();
                }
                Dr.Close();
                DatabaseHelper.MainConnection.Close();
            };
        }

        // Adds a leaf after the book's last one (the connection is open).
        protected void AddLeaf(string number, string sayyad)
        {
            // ChecksheetNo is the book's leaf count plus one, stored as text, so a book with 3
            // leaves gives the new leaf "4".
            object no = DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM Checksheet WHERE CheckbookID=" + CheckbookId);
            OleDbCommand Cmd = new OleDbCommand("INSERT INTO Checksheet (ChecksheetID, CheckbookID, ChecksheetNo, ChecksheetSerial, ChecksheetSayyad) VALUES (?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
            // Parameters are bound by position, in the order of the column list.
            Cmd.Parameters.AddWithValue("?", DatabaseHelper.GetNextSequence("Checksheet", "ChecksheetID"));
            Cmd.Parameters.AddWithValue("?", CheckbookId);
            Cmd.Parameters.AddWithValue("?", (Convert.ToInt32(no) + 1).ToString());
            Cmd.Parameters.AddWithValue("?", number);
            Cmd.Parameters.AddWithValue("?", sayyad);
            Cmd.ExecuteNonQuery();
        }

        protected virtual bool Save()
        {
            if (editingId == 0)
            {
                AddLeaf(numberTextBox.Text.Trim(), secondTextBox.Text.Trim());
                return true;
            }
            // An edit changes only the serial and the Sayad id; the leaf's book and ChecksheetNo
            // stay as they were.
            OleDbCommand Cmd = new OleDbCommand("UPDATE Checksheet SET ChecksheetSerial=?, ChecksheetSayyad=? WHERE ChecksheetID=?", DatabaseHelper.MainConnection);
            Cmd.Parameters.AddWithValue("?", numberTextBox.Text.Trim());
            Cmd.Parameters.AddWithValue("?", secondTextBox.Text.Trim());
            Cmd.Parameters.AddWithValue("?", editingId);
            Cmd.ExecuteNonQuery();
            return true;
        }
    }

    // Several leaves in one go (ChecksheetListForm's group add): from the first cheque number, as many leaves as asked,
    // numbered on.
    public class ChecksheetGroupAddForm : ChecksheetAddForm
    {
        public ChecksheetGroupAddForm(int cbID, string cbName) : base(0, cbID, cbName, "تعداد برگ :")
        {
        }

        protected override bool Save()
        {
            // The cheque number must parse as a long and the count as a positive int, or nothing
            // is inserted.
            if (!long.TryParse(numberTextBox.Text.Trim(), out long first) || !int.TryParse(secondTextBox.Text.Trim(), out int count) || count <= 0)
            {
                MessageBoxFa.Show("شماره چک و تعداد برگ باید عدد باشند.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            for (int i = 0; i < count; i++)
                AddLeaf((first + i).ToString(), "");
            return true;
        }
    }
}
