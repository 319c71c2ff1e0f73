/*
 * Builds one row per field, fills the person and bank lists on load, and for issued cheques also
 * the unused cheque-book leaves. When an id is given it copies that row into the controls. Saving
 * checks the number, amount and due date, then writes the ten columns by position through an
 * UPDATE or an INSERT. If an issued cheque picked a leaf, it is linked to that leaf and the leaf
 * is marked used.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Database.Maintenance;
using EasyAccPlusServer.Financial;
using PersianDateUtilities;

namespace EasyAccPlusServer.Evidence
{
    // A cheque of a register, after BankAddForm: number, bank, party, amount, due date, state and description, in the
    // columns the register lists (Cols: table, key, number, bank id and name, party id and name, amount, due date,
    // registration date, state, description). New for id 0; for an id, edited, or copied as a new cheque for the
    // modes "-1"/"Copy", or, for "spend", a received cheque passed on as an issued one.
    public class CheckAddForm : LocalForm
    {
        /// <summary>
        /// The two arrays must keep the same order, because loading and saving read them by
        /// position, for example [4] for the bank name and [10] for the state.
        /// </summary>
        internal static readonly string[] BuyCols = { "BuyCheck", "BltID", "cn", "drclacc", "BankTitle", "drclaccead", "Name", "Amount", "ChDate", "AccDate", "Status", "BlnDetails" };
        internal static readonly string[] SellCols = { "SellCheck", "SellCheckID", "SellCheckNumber", "BankID", "BankName", "PersonID", "PersonName", "CheckPrice", "CheckDate", "CheckDate2", "CheckStatus", "CheckDesc" };
        private readonly string[] Cols;
        /// <summary>
        /// Maps the state list's index to the stored code. For an issued cheque the second item
        /// saves 0 and the last saves 4; received cheques save 1 to 4.
        /// </summary>
        private readonly int[] states;
        /// <summary>
        /// editingId is non-zero only for the modes "1" and "edit". sourceId is the row read from
        /// for edit, copy and spend alike.
        /// </summary>
        private readonly int editingId, sourceId;
        private readonly bool spend;
        /// <summary>
        /// The registration date is taken from the row only when editing, so copies and spent
        /// cheques are registered today.
        /// </summary>
        private DateTime registered = DateTime.Today;
        /// <summary>
        /// Each id list is read by its combo's SelectedIndex, so it must stay in step with the
        /// combo's items. The leading 0 is the id for index 0.
        /// </summary>
        private readonly List<int> personIds = new List<int> { 0 }, bankIds = new List<int> { 0 };
        private readonly TextBox numberTextBox = new TextBox { Name = "numberTextBox" }, amountTextBox = new TextBox { Name = "amountTextBox" }, dateTextBox = new TextBox { Name = "dateTextBox" }, descTextBox = new TextBox { Name = "descTextBox" };
        private readonly ComboBox bankComboBox = new ComboBox { Name = "bankComboBox", DropDownStyle = ComboBoxStyle.DropDownList },
            personComboBox = new ComboBox { Name = "personComboBox", DropDownStyle = ComboBoxStyle.DropDownList }, stateComboBox = new ComboBox { Name = "stateComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox leafComboBox = new ComboBox { Name = "leafComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly List<int> leafIds = new List<int> { 0 };
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Size = new Size(80, 28) };

        public CheckAddForm(int id, string mode, bool issued)
        {
            Cols = issued ? BuyCols : SellCols;
            spend = mode == "spend";
            sourceId = id;
            editingId = mode == "1" || mode == "edit" ? id : 0;
            // Both arrays hold four codes to match the four items added to the state list below.
            states = issued ? new[] { 1, 0, 2, 4 } : new[] { 1, 2, 3, 4 };
            stateComboBox.Items.AddRange(issued ? new object[] { "قابل پاس كردن", "معوق", "وصول شده", "واريز شده" } : new object[] { "در صندوق", "در بانک", "وصول شده", "برگشت خورده" });
            List<string> captions = new List<string> { "شماره چک :", "بانک :", "طرف حساب :", "مبلغ :", "تاریخ سررسید :", "وضعیت :", "توضیحات :" };
            List<Control> boxes = new List<Control> { numberTextBox, bankComboBox, personComboBox, amountTextBox, dateTextBox, stateComboBox, descTextBox };
            if (issued)
            {
                // an issued cheque may take a leaf of a cheque book, whose number it takes
                captions.Add("برگ دسته چک :");
                boxes.Add(leafComboBox);
                leafComboBox.SelectedIndexChanged += (s, e) => { if (leafComboBox.SelectedIndex > 0) numberTextBox.Text = leafComboBox.Text; };
            }
            DialogLayout.AddRows(this, captions.ToArray(), boxes.ToArray());
            // The button goes below the last row: 8 rows for an issued cheque put it at y=260, in
            // a form 300 high.
            saveButton.Location = new Point(190, 20 + 30 * boxes.Count);
            saveButton.Click += SaveBtn_Click;
            DialogLayout.Frame(this, issued ? "چک پرداختی" : "چک دریافتی", saveButton, 380, 60 + 30 * boxes.Count);
            Load += OnFormLoad;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            dateTextBox.Text = PersianDateHelper.FormatPersianDateNumeric(DateTime.Today);
            stateComboBox.SelectedIndex = 0;
            Utils.OpenConnection();
            FinancialAddForm.Fill(personComboBox, personIds, "SELECT ID, Name FROM Persons ORDER BY Name");
            FinancialAddForm.Fill(bankComboBox, bankIds, "SELECT ID, Name FROM Banks ORDER BY ID");
            // A reference comparison is enough, because Cols is always set to one of the two
            // static arrays.
            if (Cols == BuyCols)
                FinancialAddForm.Fill(leafComboBox, leafIds, "SELECT ChecksheetID, ChecksheetSerial FROM Checksheet WHERE ChecksheetUsed=FALSE ORDER BY ChecksheetID");
            // A spent cheque is read from the received-cheque register but saved through Cols.
            // This works because both column arrays line up by position.
            string[] from = spend ? SellCols : Cols;
            if (sourceId != 0)
            {
                OleDbDataReader Dr = new OleDbCommand("SELECT * FROM " + from[0] + " WHERE " + from[1] + "=" + sourceId, DatabaseHelper.MainConnection).ExecuteReader();
                if (Dr.Read())
                {
                    numberTextBox.Text = Dr[from[2]].ToString();
                    // The bank is matched by the name shown in the list, the person by id. A value
                    // not found gives IndexOf -1, which Math.Max turns into the first item.
                    bankComboBox.SelectedIndex = Math.Max(0, bankComboBox.Items.IndexOf(Dr[from[4]].ToString()));
                    personComboBox.SelectedIndex = Math.Max(0, personIds.IndexOf(Convert.ToInt32(Dr[from[5]])));
                    amountTextBox.Text = Dr[from[7]].ToString();
                    dateTextBox.Text = PersianDateHelper.FormatPersianDateNumeric((DateTime)Dr[from[8]]);
                    if (editingId != 0) registered = (DateTime)Dr[from[9]];
                    // A spent cheque keeps the first state, so it starts as an issued cheque "to
                    // be paid".
                    if (!spend) stateComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(states, Convert.ToInt32(Dr[from[10]])));
                    descTextBox.Text = Dr[from[11]].ToString();
                }
                Dr.Close();
            }
            DatabaseHelper.MainConnection.Close();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            // Persian digits are changed to Latin ones before the date and amount are checked.
            // Only the first failing check is shown.
            string date = PersianDateHelper.ToLatinDigits(dateTextBox.Text), message = null;
            double amount = 0;
            if (numberTextBox.Text.Trim() == "")
                message = "شماره چک را وارد کنید.";
            else if (!double.TryParse(PersianDateHelper.ToLatinDigits(amountTextBox.Text), out amount) || amount <= 0)
                message = "مبلغ چک را وارد کنید.";
            else if (!PersianDateHelper.IsValidPersianDate(date))
                message = "تاریخ سررسید صحیح نیست.";
            if (message != null)
            {
                MessageBoxFa.Show(message, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            Utils.OpenConnection();
            int id = editingId;
            // This gives 12 names: the ten data columns, then UserID, then the key. For SellCheck
            // it is "SellCheckNumber, BankID, ..., CheckDesc, UserID, SellCheckID".
            string columns = string.Join(", ", Cols, 2, 10) + ", UserID, " + Cols[1];
            // Each comma becomes "=?," and a final "=?" closes the last name, giving "a=?, b=?,
            // ..., key=?". The key is set to its own unchanged id.
            string Sql = "UPDATE " + Cols[0] + " SET " + columns.Replace(",", "=?,") + "=? WHERE " + Cols[1] + "=" + id;
            if (editingId == 0)
            {
                // A new cheque gets its id before the insert. That id is also used below to link
                // the leaf.
                id = DatabaseHelper.GetNextSequence(Cols[0], Cols[1]);
                Sql = "INSERT INTO " + Cols[0] + " (" + columns + ") VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            }
            OleDbCommand Cmd = new OleDbCommand(Sql, DatabaseHelper.MainConnection);
            // OleDb binds parameters by position, not by name. These 12 values must follow the
            // order of the column list exactly.
            object[] values = { numberTextBox.Text.Trim(), bankIds[bankComboBox.SelectedIndex], bankComboBox.Text, personIds[personComboBox.SelectedIndex], personComboBox.Text,
                amount, PersianDateHelper.ParsePersianDate(date), registered, states[stateComboBox.SelectedIndex], descTextBox.Text.Trim(), User.CurrentUser.ID, id };
            foreach (object value in values)
                Cmd.Parameters.AddWithValue("?", value);
            Cmd.ExecuteNonQuery();
            // Math.Max turns an empty selection (-1) into index 0, whose id 0 means no leaf. The
            // received-cheque form never fills the leaf list, so it always lands here with 0.
            int leaf = leafIds[Math.Max(0, leafComboBox.SelectedIndex)];
            if (leaf > 0)
            {
                // BuyCheck is named directly because only the issued-cheque form can choose a leaf
                // above 0. The cheque takes the leaf's cheque book from Checksheet.
                DatabaseHelper.ExecuteNonQuery2("UPDATE BuyCheck SET ChecksheetID=" + leaf + ", CheckbookID=(SELECT CheckbookID FROM Checksheet WHERE ChecksheetID=" + leaf + ") WHERE BltID=" + id);
                DatabaseHelper.ExecuteNonQuery2("UPDATE Checksheet SET ChecksheetUsed=TRUE WHERE ChecksheetID=" + leaf);
            }
            DatabaseHelper.MainConnection.Close();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
