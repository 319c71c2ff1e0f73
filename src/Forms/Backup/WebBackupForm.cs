/*
 * Loads one tblDisplay field and splits it on Utils.SepRows, giving one value to each control in
 * turn, with one labelled row per control. Saving joins the controls back in the same order with
 * the first separator and stores the result. Then DisplayData is re-read so the program uses the
 * new values. "Send now" uses what is on screen, whether or not it has been saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // The web backup's settings that DatabaseHelper.RunWebAutoBackup follows on leaving the program (row 21 of
    // tblDisplay, in DisplayInfo.Read's order: on, days, FTP or mail, the FTP server and account, the mail server,
    // port, SSL, account, sender and receiver), and a backup sent now through WebBackupLoadingForm.
    public class WebBackupForm : BackupDialogForm
    {
        private readonly CheckBox autoCheckBox = new CheckBox { Text = "ارسال خودکار هنگام خروج از برنامه" }, sslCheckBox = new CheckBox { Text = "SSL" };
        /// <summary>
        /// Days run from 0 to 365 and the port from 1 to 65535. Setting NumericUpDown.Value outside
        /// these bounds throws, so a stored number beyond them stops the form from opening.
        /// </summary>
        private readonly NumericUpDown daysUpDown = new NumericUpDown { Maximum = 365 }, portUpDown = new NumericUpDown { Minimum = 1, Maximum = 65535 };
        private readonly ComboBox typeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Items = { "اف تی پی", "ایمیل" } };
        private readonly TextBox ftpServerTextBox = new TextBox(), ftpUserTextBox = new TextBox(), ftpPassTextBox = new TextBox { UseSystemPasswordChar = true },
            mailServerTextBox = new TextBox(), mailUserTextBox = new TextBox(), mailPassTextBox = new TextBox { UseSystemPasswordChar = true },
            senderTextBox = new TextBox(), receiverTextBox = new TextBox();
        /// <summary>
        /// The position in this array is the position in the stored value and in the captions.
        /// Reordering it would misread settings that are already saved.
        /// </summary>
        private readonly Control[] boxes;

        public WebBackupForm() : base("پشتیبان گیری اینترنتی", 440)
        {
            boxes = new Control[] { autoCheckBox, daysUpDown, typeComboBox, ftpServerTextBox, ftpUserTextBox, ftpPassTextBox,
                mailServerTextBox, portUpDown, sslCheckBox, mailUserTextBox, mailPassTextBox, senderTextBox, receiverTextBox };
            // The two check boxes get empty captions because they carry their own Text.
            string[] texts = { "", "هر چند روز :", "روش ارسال :", "سرور اف تی پی :", "نام کاربری :", "رمز عبور :",
                "سرور ایمیل :", "پورت :", "", "نام کاربری :", "رمز عبور :", "فرستنده :", "گیرنده :" };
            Utils.OpenConnection();
            // StringSplitOptions.None keeps empty fields, so a blank server still takes its slot:
            // "True||1" gives three entries. The stored value must hold at least as many fields as
            // there are boxes.
            string[] values = DatabaseHelper.ExecuteScalar2("SELECT Item23 FROM tblDisplay WHERE ID=21").ToString().Split(Utils.SepRows, StringSplitOptions.None);
            DatabaseHelper.MainConnection.Close();
            for (int i = 0; i < boxes.Length; i++)
            {
                // The rows are 30 pixels apart from y=12, so the thirteenth row sits at 372, just
                // above the buttons at 400.
                Row(texts[i], boxes[i], 12 + 30 * i);
                // Saving writes Checked.ToString(), which is "True" or "False", so comparing with
                // true.ToString() reads it back exactly.
                if (boxes[i] is CheckBox check) check.Checked = values[i] == true.ToString();
                else if (boxes[i] is NumericUpDown number) number.Value = int.Parse(values[i]);
                else if (boxes[i] is ComboBox combo) combo.SelectedIndex = int.Parse(values[i]);
                else boxes[i].Text = values[i];
            }
            AddButton("saveButton", "ذخیره", 210, 400, OnSaveClick);
            // Index 0 is FTP and anything else sends by mail. Only that method's fields go to
            // WebBackupLoadingForm.
            AddButton("sendButton", "ارسال اکنون", 100, 400, (s, e) => (typeComboBox.SelectedIndex == 0
                ? new WebBackupLoadingForm(ftpServerTextBox.Text.Trim(), ftpUserTextBox.Text, ftpPassTextBox.Text, true)
                : new WebBackupLoadingForm(mailServerTextBox.Text.Trim(), (int)portUpDown.Value, sslCheckBox.Checked, mailUserTextBox.Text,
                    mailPassTextBox.Text, senderTextBox.Text.Trim(), receiverTextBox.Text.Trim(), true)).ShowDialog());
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // Each value is written in the same form the constructor parses: a bool string, a
            // whole number, a list index, or trimmed text.
            string value = string.Join(Utils.SepRows[0], boxes.Select(box => box is CheckBox check ? check.Checked.ToString()
                : box is NumericUpDown number ? ((int)number.Value).ToString() : box is ComboBox combo ? combo.SelectedIndex.ToString() : box.Text.Trim()));
            Utils.OpenConnection();
            // The joined value goes in as a parameter, so separators or quotes in a password do
            // not change the SQL.
            System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand("UPDATE tblDisplay SET Item23=? WHERE ID=21", DatabaseHelper.MainConnection);
            Cmd.Parameters.AddWithValue("@Item23", value);
            Cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            Utils.DisplayData.Read();
            // OK tells the caller the settings were saved; "send now" leaves the dialog open.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
