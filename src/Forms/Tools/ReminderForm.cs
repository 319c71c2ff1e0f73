/*
 * Reads the due, unread reminders into the list when the form loads and keeps each row's ID in its
 * item's Tag. The button writes InUser=1 for every listed ID over one opened connection, then
 * closes the form. Closing the form any other way leaves the reminders unread, so they appear
 * again.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Database.Maintenance;
using PersianDateUtilities;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Tools
{
    // The unread reminders whose date has come, shown at the start; "read" marks them (InUser 1) so that the next
    // start does not show them again.
    public class ReminderForm : LocalForm
    {
        private readonly ListView lstLV = new ListView { Name = "lstLV", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly Button readButton = new Button { Name = "readButton", Text = "خوانده شد", Dock = DockStyle.Bottom, Height = 30 };

        public ReminderForm()
        {
            Text = "یادآوری";
            lstLV.Columns.Add("تاریخ", 100);
            lstLV.Columns.Add("عنوان", 200);
            lstLV.Columns.Add("توضیحات", 300);
            readButton.Click += delegate
            {
                Utils.OpenConnection();
                // Only the rows loaded at start are marked, with one UPDATE for each row.
                foreach (ListViewItem item in lstLV.Items)
                    DatabaseHelper.ExecuteNonQuery2("UPDATE Reminder SET InUser=1 WHERE ID=" + item.Tag);
                DatabaseHelper.MainConnection.Close();
                Close();
            };
            Controls.Add(lstLV);
            Controls.Add(readButton);
            ClientSize = new Size(620, 300);
            ControlTools.SetFormFont(this);
            Load += delegate { ListFill(); };
        }

        private void ListFill()
        {
            Utils.OpenConnection();
            OleDbCommand Cmd = new OleDbCommand("SELECT * FROM Reminder WHERE InUser=0 AND RemDate<? ORDER BY RemDate", DatabaseHelper.MainConnection);
            // RemDate before tomorrow's midnight takes every reminder dated today or earlier,
            // whatever its time of day: on the 10th, a reminder for the 10th at 15:00 is shown and
            // one for the 11th is not.
            Cmd.Parameters.AddWithValue("@RemDate", DateTime.Today.AddDays(1));
            OleDbDataReader Dr = Cmd.ExecuteReader();
            // The ID kept in Tag is what the read button later puts into each UPDATE.
            while (Dr.Read())
                lstLV.Items.Add(new ListViewItem(new[] { PersianDateHelper.FormatDateForDisplay((DateTime)Dr["RemDate"]), Dr["Title"].ToString(), Dr["Description"].ToString() }) { Tag = Dr["ID"] });
            Dr.Close();
            DatabaseHelper.MainConnection.Close();
        }
    }
}
