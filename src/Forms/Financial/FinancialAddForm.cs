/*
 * Enters, edits or copies one row of a financial table whose name the caller passes, with each
 * column name formed by prefixing that name. The constructor uses the table name to decide whether
 * the bank box is used (it is disabled for Creditor and Debtor) and whether a type row appears
 * (Cost and Income). On load the boxes are filled and any source row is shown. ReadEntry then
 * checks the input and gives an ordered object array, and SaveEntry binds that array to an UPDATE
 * or an INSERT. FinancialAddGroupForm reuses both methods to insert many rows in one go.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Database.Maintenance;
using PersianDateUtilities;

namespace EasyAccPlusServer.Financial
{
    // A financial document of one kind, new (id 0) or edited, after BankAddForm: its table is FinancialListForm's form
    // tag (Receive, Pay, Fund, Harvest, Income, Cost, Creditor, Debtor) with the columns <tag>ID, <tag>Date, <tag>Total,
    // <tag>Desc, AccTitle (the bank or cash box; a creditor's or debtor's party), CounterTitle and PersonID/PersonName
    // (the party). The list, the print and the party's balance (SoftwareChecks.IsBalanceBelow) read it back.
    public class FinancialAddForm : LocalForm
    {
        /// <summary>
        /// Both the table name and the prefix of every column name.
        /// </summary>
        protected readonly string Table;
        /// <summary>
        /// editingId 0 means the save inserts a new row; sourceId is the row shown when the form
        /// loads.
        /// </summary>
        private readonly int editingId, sourceId;
        private readonly bool partyOnly, typed;
        /// <summary>
        /// Both id lists start with 0 so that combo index i maps to ids[i], with index 0 as the
        /// blank choice.
        /// </summary>
        private readonly List<int> typeIds = new List<int> { 0 };
        private readonly ComboBox typeComboBox = new ComboBox { Name = "typeComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly List<int> personIds = new List<int> { 0 };
        protected readonly ComboBox personComboBox = new ComboBox { Name = "personComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        protected readonly ComboBox bankComboBox = new ComboBox { Name = "bankComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        protected readonly TextBox dateTextBox = new TextBox { Name = "dateTextBox" };
        protected readonly TextBox amountTextBox = new TextBox { Name = "amountTextBox" };
        protected readonly TextBox descTextBox = new TextBox { Name = "descTextBox" };
        protected readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Size = new Size(80, 28) };

        public FinancialAddForm(int id, string table, string title, string mode = "")
        {
            Table = table;
            // a copy ("copy") reads the document under the id and is saved as a new one
            sourceId = id;
            // For example, id 7 in mode "copy" loads row 7 but saves it as a new row.
            editingId = mode == "copy" ? 0 : id;
            partyOnly = table == "Creditor" || table == "Debtor";
            typed = table == "Cost" || table == "Income";
            // a cost or income document also takes its kind (CostTypes, IncomeTypes: <tag>TypeID)
            int rows = typed ? 6 : 5;
            DialogLayout.AddRows(this, new[] { "تاریخ :", "طرف حساب :", "صندوق / بانک :", "مبلغ :", "توضیحات :", "نوع :" },
                new Control[] { dateTextBox, personComboBox, bankComboBox, amountTextBox, descTextBox, typeComboBox }.Take(rows).ToArray());
            bankComboBox.Enabled = !partyOnly;
            // The button and frame grow by 30 per row: with 5 rows the button sits at y 170 and
            // the frame is 210 high.
            saveButton.Location = new Point(190, 20 + 30 * rows);
            saveButton.Click += (s, e) => SaveClick();
            DialogLayout.Frame(this, title, saveButton, 380, 60 + 30 * rows);
            Load += OnFormLoad;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            dateTextBox.Text = PersianDateHelper.FormatPersianDateNumeric(DateTime.Today);
            Utils.OpenConnection();
            Fill(personComboBox, personIds, "SELECT ID, Name FROM Persons ORDER BY Name");
            foreach (string bank in TableListForm.ChoiceNames("SELECT ID, Name FROM Banks ORDER BY ID").Values)
                bankComboBox.Items.Add(bank);
            // Bank names are stored without ids; an edited row's AccTitle is later matched by
            // text, and a name not in the list leaves the box with no selection.
            if (bankComboBox.Items.Count > 0) bankComboBox.SelectedIndex = 0;
            if (typed) Fill(typeComboBox, typeIds, "SELECT ID, Name FROM " + Table + "Types ORDER BY Name");
            if (sourceId != 0)
            {
                OleDbDataReader Dr = new OleDbCommand("SELECT * FROM " + Table + " WHERE " + Table + "ID=" + sourceId, DatabaseHelper.MainConnection).ExecuteReader();
                if (Dr.Read())
                {
                    dateTextBox.Text = PersianDateHelper.FormatPersianDateNumeric((DateTime)Dr[Table + "Date"]);
                    // A PersonID not in the list falls back to the blank choice through Math.Max.
                    personComboBox.SelectedIndex = Math.Max(0, personIds.IndexOf(Convert.ToInt32(Dr["PersonID"])));
                    if (!partyOnly) bankComboBox.SelectedIndex = bankComboBox.Items.IndexOf(Dr["AccTitle"].ToString());
                    amountTextBox.Text = Dr[Table + "Total"].ToString();
                    descTextBox.Text = Dr[Table + "Desc"].ToString();
                    if (typed) typeComboBox.SelectedIndex = Math.Max(0, typeIds.IndexOf(Convert.ToInt32(Dr[Table + "TypeID"])));
                }
                Dr.Close();
            }
            DatabaseHelper.MainConnection.Close();
        }

        // Fills the box with a blank choice (id 0) and the query's names, keeping their ids (the connection is open).
        internal static void Fill(ComboBox box, List<int> ids, string query)
        {
            // The blank item pairs with the 0 already in ids; Fill only appends, so each box is
            // filled once per load.
            box.Items.Add("");
            foreach (KeyValuePair<string, string> pair in TableListForm.ChoiceNames(query))
            {
                ids.Add(int.Parse(pair.Key));
                box.Items.Add(pair.Value);
            }
            box.SelectedIndex = 0;
        }

        // The entered document when it is whole; otherwise says what is missing and gives null.
        protected object[] ReadEntry()
        {
            // Checks run in order (date, then an amount above 0, then a party for Creditor or
            // Debtor), and only the first failing message is shown.
            string message = null;
            double amount = 0;
            if (!PersianDateHelper.IsValidPersianDate(PersianDateHelper.ToLatinDigits(dateTextBox.Text)))
                message = "تاریخ سند صحیح نیست.";
            else if (!double.TryParse(PersianDateHelper.ToLatinDigits(amountTextBox.Text), out amount) || amount <= 0)
                message = "مبلغ سند را وارد کنید.";
            else if (partyOnly && personComboBox.SelectedIndex <= 0)
                message = "طرف حساب را انتخاب کنید.";
            if (message != null)
            {
                MessageBoxFa.Show(message, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return null;
            }
            string person = personComboBox.SelectedIndex > 0 ? personComboBox.Text : "";
            // Values in order: date, amount, description, AccTitle (the party name for Creditor or
            // Debtor, otherwise the bank text), AccType (2 for Creditor, otherwise 1),
            // CounterTitle, PersonID (0 when blank) and PersonName; this order must match
            // SaveEntry's columns.
            object[] entry = { PersianDateHelper.ParsePersianDate(PersianDateHelper.ToLatinDigits(dateTextBox.Text)), amount, descTextBox.Text.Trim(),
                partyOnly ? person : bankComboBox.Text, Table == "Creditor" ? 2 : 1, partyOnly ? "" : person, personIds[personComboBox.SelectedIndex], person };
            return typed ? entry.Concat(new object[] { typeIds[typeComboBox.SelectedIndex] }).ToArray() : entry;
        }

        // Writes one document (its values as ReadEntry gives them) under the id, or under the next free one for 0;
        // the connection is open.
        protected void SaveEntry(object[] entry, int id)
        {
            // UserID and the id column come last because SaveEntry binds them itself, after the
            // entry's values.
            string columns = Table + "Date, " + Table + "Total, " + Table + "Desc, AccTitle, AccType, CounterTitle, PersonID, PersonName, "
                + (typed ? Table + "TypeID, " : "") + "UserID, " + Table + "ID";
            // Replace turns "a, b, c" into "a=?, b=?, c" and the trailing "=?" completes it,
            // giving for example "UPDATE Cost SET CostDate=?, ... CostID=? WHERE CostID=?".
            string Sql = "UPDATE " + Table + " SET " + columns.Replace(",", "=?,") + "=? WHERE " + Table + "ID=?";
            if (id == 0)
            {
                // Id 0 takes the next sequence number and switches to an INSERT with one
                // placeholder per column.
                id = DatabaseHelper.GetNextSequence(Table, Table + "ID");
                Sql = "INSERT INTO " + Table + " (" + columns + ") VALUES (" + string.Join(", ", columns.Split(',').Select(c => "?")) + ")";
            }
            OleDbCommand Cmd = new OleDbCommand(Sql, DatabaseHelper.MainConnection);
            // OleDb binds parameters by position, so their order is the entry values, then the
            // user, then the id, and for an UPDATE the id again for the WHERE clause.
            foreach (object value in entry)
                Cmd.Parameters.AddWithValue("?", value);
            Cmd.Parameters.AddWithValue("?", User.CurrentUser.ID);
            Cmd.Parameters.AddWithValue("?", id);
            if (Sql.StartsWith("UPDATE")) Cmd.Parameters.AddWithValue("?", id);
            Cmd.ExecuteNonQuery();
        }

        protected virtual void SaveClick()
        {
            // Input is checked before the connection opens; invalid input keeps the dialog open.
            object[] entry = ReadEntry();
            if (entry == null) return;
            Utils.OpenConnection();
            SaveEntry(entry, editingId);
            DatabaseHelper.MainConnection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    // Several documents of one kind in one go: each party, amount and description is added to the list below, and
    // saving writes a document for each row.
    public class FinancialAddGroupForm : FinancialAddForm
    {
        private readonly ListView rowsListView = new ListView { Name = "rowsListView", View = View.Details, FullRowSelect = true, Location = new Point(20, 210), Size = new Size(340, 150) };
        /// <summary>
        /// Each stored entry is in ReadEntry's order, ready for SaveEntry.
        /// </summary>
        private readonly List<object[]> rows = new List<object[]>();

        /// <summary>
        /// Id 0 makes every row a new insert; Enter triggers the add button rather than the save
        /// button.
        /// </summary>
        public FinancialAddGroupForm(string table, string title) : base(0, table, title)
        {
            Button addButton = new Button { Name = "addButton", Text = "افزودن", Size = new Size(80, 28), Location = new Point(10, 170) };
            addButton.Click += (s, e) => AddRow();
            rowsListView.Columns.Add("طرف حساب", 140);
            rowsListView.Columns.Add("مبلغ", 100);
            rowsListView.Columns.Add("توضیحات", 100);
            Controls.Add(addButton);
            Controls.Add(rowsListView);
            ClientSize = new Size(380, 375);
            AcceptButton = addButton;
        }

        private void AddRow()
        {
            object[] entry = ReadEntry();
            if (entry == null) return;
            rows.Add(entry);
            rowsListView.Items.Add(new ListViewItem(new[] { personComboBox.Text, Utils.ToNumberStringList((double)entry[1], true), (string)entry[2] }));
            // Only the amount and description are cleared; the date, party and bank carry over to
            // the next row.
            amountTextBox.Text = descTextBox.Text = "";
            personComboBox.Focus();
        }

        protected override void SaveClick()
        {
            if (rows.Count == 0)
            {
                MessageBoxFa.Show("هیچ سندی به لیست اضافه نشده است.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.OpenConnection();
            // Each row is saved with id 0, so every row gets its own new sequence number.
            foreach (object[] entry in rows)
                SaveEntry(entry, 0);
            DatabaseHelper.MainConnection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
