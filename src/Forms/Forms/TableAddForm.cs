/*
 * Builds one label-and-input row for each field of the owning TableListForm. On load it fills the
 * combo choices and, when editing, the stored row. On save it checks every field, then inserts or
 * updates the row with positional OleDb parameters. boxes and values run parallel to
 * list.FieldList: values[i] stays null for a text box, and for a combo box it holds each item's
 * kept value in item order. The dialog returns OK only after the row is written.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Database.Maintenance;
using PersianDateUtilities;

namespace ValdaLor.Forms
{
    // A row of a base list, new (id -1) or edited, after BankAddForm: a box for each field of its list; saved with
    // the next free key and the list's fixed columns, so that the list reloads it.
    public class TableAddForm : LocalForm
    {
        private readonly TableListForm list;
        private readonly int editingId;
        private readonly Control[] boxes;
        private readonly List<string>[] values;
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Size = new Size(80, 28) };
        private readonly Button cancelButton = new Button { Text = "انصراف", Size = new Size(80, 28), DialogResult = DialogResult.Cancel };

        public TableAddForm(TableListForm list, int id)
        {
            this.list = list;
            editingId = id;
            TableField[] fields = list.FieldList;
            boxes = new Control[fields.Length];
            values = new List<string>[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = fields[i].Caption + " :", Location = new Point(280, 15 + 30 * i), Size = new Size(90, 20) });
                // Only a field with a Choices query gets a drop-down list that cannot be typed in.
                // Each row sits 30 pixels below the one before.
                boxes[i] = fields[i].Choices == null ? new TextBox() : (Control)new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                boxes[i].Name = fields[i].Column;
                boxes[i].Location = new Point(20, 12 + 30 * i);
                boxes[i].Size = new Size(250, 22);
                // A date field starts at today's date. On edit, OnFormLoad overwrites it with the
                // stored value.
                if (fields[i].Date) boxes[i].Text = PersianDateHelper.FormatPersianDateNumeric(DateTime.Today);
                Controls.Add(boxes[i]);
            }
            saveButton.Location = new Point(190, 20 + 30 * fields.Length);
            cancelButton.Location = new Point(100, 20 + 30 * fields.Length);
            saveButton.Click += SaveBtn_Click;
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            AcceptButton = saveButton;
            CancelButton = cancelButton;
            ClientSize = new Size(380, 60 + 30 * fields.Length);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = list.Text;
            ControlTools.SetFormFont(this);
            Load += OnFormLoad;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            TableField[] fields = list.FieldList;
            // ChoiceNames and the row query both run on MainConnection, so the connection is
            // opened first and closed at the end.
            Utils.OpenConnection();
            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i].Choices == null) continue;
                values[i] = new List<string>();
                foreach (KeyValuePair<string, string> choice in TableListForm.ChoiceNames(fields[i].Choices))
                {
                    // Keys and names are added in the same enumeration order, so combo index n
                    // maps to values[i][n]. A key the query returns twice appears once, with the
                    // dictionary keeping the last name.
                    values[i].Add(choice.Key);
                    ((ComboBox)boxes[i]).Items.Add(choice.Value);
                }
                if (values[i].Count > 0) ((ComboBox)boxes[i]).SelectedIndex = 0;
            }
            if (editingId != -1)
            {
                OleDbDataReader Dr = new OleDbCommand("SELECT * FROM " + list.TableName + " WHERE " + list.KeyName + "=" + editingId, DatabaseHelper.MainConnection).ExecuteReader();
                if (Dr.Read())
                    for (int i = 0; i < fields.Length; i++)
                    {
                        // A text field shows the stored value, with a DateTime shown as a numeric
                        // Persian date. A combo selects the item whose kept value matches. A
                        // stored value not among the choices gives IndexOf -1, leaving nothing
                        // selected, which the save then reads as an empty string.
                        if (values[i] == null) boxes[i].Text = Dr[fields[i].Column] is DateTime date ? PersianDateHelper.FormatPersianDateNumeric(date) : Dr[fields[i].Column].ToString();
                        else ((ComboBox)boxes[i]).SelectedIndex = values[i].IndexOf(Dr[fields[i].Column].ToString());
                    }
                Dr.Close();
            }
            DatabaseHelper.MainConnection.Close();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            TableField[] fields = list.FieldList;
            List<string> columns = new List<string>();
            List<object> data = new List<object>();
            for (int i = 0; i < fields.Length; i++)
            {
                // For a combo box, the kept value is what gets checked and saved, not the shown
                // name. Typed text is trimmed.
                string text = values[i] == null ? boxes[i].Text.Trim() : ((ComboBox)boxes[i]).SelectedIndex < 0 ? "" : values[i][((ComboBox)boxes[i]).SelectedIndex];
                if (fields[i].Required && text == "")
                {
                    MessageBoxFa.Show(fields[i].Caption + " را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return;
                }
                // An empty number field counts as 0, both here and in the stored value, so ""
                // saves as 0 unless the field is Required.
                if (fields[i].Number && !double.TryParse(text == "" ? "0" : text, out _))
                {
                    MessageBoxFa.Show(fields[i].Caption + " باید عدد باشد.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return;
                }
                if (fields[i].Date && !PersianDateHelper.IsValidPersianDate(text))
                {
                    MessageBoxFa.Show(fields[i].Caption + " را به شکل 1403/01/15 وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return;
                }
                columns.Add(fields[i].Column);
                // Positions in data match positions in columns. A date is stored as the parsed
                // date, a number field or any combo field as a double (choice key "3" becomes
                // 3.0), and anything else as the trimmed text.
                data.Add(fields[i].Date ? PersianDateHelper.ParsePersianDate(text) : fields[i].Number || values[i] != null ? (object)double.Parse(text == "" ? "0" : text) : text);
            }
            // Only when the first field is Required is its value passed to RecordExists2, together
            // with that column, the key column and editingId.
            if (fields[0].Required && DatabaseHelper.RecordExists2(list.TableName, fields[0].Column, (string)data[0], null, null, list.KeyName, editingId))
            {
                MessageBoxFa.Show(fields[0].Caption + " تکراری است.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            Utils.OpenConnection();
            int id = editingId;
            string Sql;
            if (editingId == -1)
            {
                object max = DatabaseHelper.ExecuteScalar2("SELECT MAX(" + list.KeyName + ") FROM " + list.TableName);
                // A new key is one more than the largest in the table, or 1 when the table is
                // empty and MAX gives DBNull. For example, a largest key of 7 gives 8.
                id = (max == DBNull.Value || max == null ? 0 : Convert.ToInt32(max)) + 1;
                // Only inserts add the list's fixed columns; an update leaves them as stored.
                foreach (KeyValuePair<string, object> pair in list.FixedValues)
                {
                    columns.Add(pair.Key);
                    data.Add(pair.Value);
                }
                columns.Add(list.KeyName);
                Sql = "INSERT INTO " + list.TableName + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.ConvertAll(c => "?")) + ")";
            }
            else
                Sql = "UPDATE " + list.TableName + " SET " + string.Join(", ", columns.ConvertAll(c => c + "=?")) + " WHERE " + list.KeyName + "=?";
            // OleDb binds ? by position, so the id added last is the key column's value in the
            // INSERT and the WHERE value in the UPDATE. With fields Name and Unit and one fixed
            // column, an insert sends Name, Unit, fixed, id.
            data.Add(id);
            OleDbCommand Cmd = new OleDbCommand(Sql, DatabaseHelper.MainConnection);
            for (int i = 0; i < data.Count; i++)
                Cmd.Parameters.AddWithValue("@p" + i, data[i]);
            Cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
