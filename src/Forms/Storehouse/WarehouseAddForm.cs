/*
 * Edits one warehouse document in memory and writes it in one pass on save. The load step fills
 * three combo boxes with parallel lists of IDs. It then copies the date, person and lines from the
 * edited document or from the linked invoice. Lines live only in the list view until SaveBtn_Click
 * runs. Saving removes an edited document through Delete, inserts the header and lines again under
 * the same ID, and calls MoveLines to apply their stock. Run, MoveStock, MoveLines and Delete are
 * static and use DatabaseHelper.MainConnection, which the caller must have open.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Storehouse
{
    // A warehouse document (enter, exit, in-back, out-back), new (id -1) or edited, after BankAddForm: number, date,
    // party, store and lines, saved in <Table> and <Table>goods (the store on each line) as WarehouseReportForm reads
    // them, with each product's Stock in the store raised (enter, in-back) or lowered (exit, out-back). For an invoice
    // (factorId, from FactorListForm) it starts from the invoice's party, date and lines. WarehouseListForm lists it.
    public class WarehouseAddForm : LocalForm
    {
        /// <summary>
        /// Maps each document table to the invoice table that a new document copies from. The keys
        /// must match Table, since a new document with factorId above 0 looks itself up here.
        /// </summary>
        private static readonly Dictionary<string, string> invoices = new Dictionary<string, string> { { "Enter", "Buy" }, { "Exit", "Sell" }, { "InBack", "Return" }, { "OutBack", "Back" } };
        /// <summary>
        /// The header table's name. The lines table is Table plus goods, and the header columns use
        /// it as a prefix, such as EnterID and EnterDate.
        /// </summary>
        private readonly string Table;
        private readonly int editingId;
        /// <summary>
        /// Not readonly: loading an edited document replaces it with that document's FactorID, so
        /// saving keeps the link.
        /// </summary>
        private int factorId;
        /// <summary>
        /// Each list holds IDs as strings at the same index as the matching combo box item. Persons
        /// gets a 0 for a blank first entry.
        /// </summary>
        private readonly List<string> stores = new List<string>(), persons = new List<string>(), products = new List<string>();
        private readonly TextBox numberTextBox = new TextBox(), quantityTextBox = new TextBox { Text = "1" }, descriptionTextBox = new TextBox();
        private readonly ComboBox storeComboBox = new ComboBox(), personComboBox = new ComboBox(), productComboBox = new ComboBox();
        private readonly ToolStripEasyDateTime dateBox = new ToolStripEasyDateTime { UsePersianFormat = true };
        private readonly ListView linesListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
        private readonly Button addLineButton = new Button { Text = "افزودن", Size = new Size(70, 24) }, removeLineButton = new Button { Text = "حذف ردیف", Size = new Size(80, 24) };
        private readonly ToolStripButton saveButton = new ToolStripButton("ذخیره"), cancelButton = new ToolStripButton("انصراف");

        public WarehouseAddForm(string table, string title, int id, int factorId)
        {
            Table = table;
            Text = title;
            editingId = id;
            this.factorId = factorId;
            Panel top = new Panel { Dock = DockStyle.Top, Height = 95 };
            string[] captions = { "شماره :", "انبار :", "طرف حساب :", "کالا :", "تعداد :", "توضیحات :" };
            Control[] boxes = { numberTextBox, storeComboBox, personComboBox, productComboBox, quantityTextBox, descriptionTextBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                // Fields go in three columns 250 pixels apart and two rows 30 apart. Quantity, at
                // i 4, puts its box at x 340, y 35.
                top.Controls.Add(new Label { Text = captions[i], Location = new Point(5 + 250 * (i % 3), 8 + 30 * (i / 3)), Size = new Size(85, 20) });
                boxes[i].Location = new Point(90 + 250 * (i % 3), 5 + 30 * (i / 3));
                boxes[i].Size = new Size(145, 22);
                top.Controls.Add(boxes[i]);
            }
            foreach (ComboBox box in new[] { storeComboBox, personComboBox, productComboBox })
                box.DropDownStyle = ComboBoxStyle.DropDownList;
            addLineButton.Location = new Point(585, 65);
            removeLineButton.Location = new Point(660, 65);
            top.Controls.Add(addLineButton);
            top.Controls.Add(removeLineButton);
            linesListView.Columns.Add("کالا", 250);
            linesListView.Columns.Add("تعداد", 80);
            linesListView.Columns.Add("توضیحات", 250);
            ToolStrip ts = new ToolStrip();
            ts.Items.AddRange(new ToolStripItem[] { saveButton, cancelButton, new ToolStripSeparator(), new ToolStripLabel("تاریخ :"), dateBox });
            Controls.Add(linesListView);
            Controls.Add(top);
            Controls.Add(ts);
            addLineButton.Click += AddLineClick;
            removeLineButton.Click += (s, e) => { if (linesListView.SelectedItems.Count > 0) linesListView.Items.Remove(linesListView.SelectedItems[0]); };
            saveButton.Click += SaveBtn_Click;
            cancelButton.Click += (s, e) => Close();
            ClientSize = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;
            ControlTools.SetFormFont(this);
            Load += OnFormLoad;
        }

        private static void Fill(ComboBox box, List<string> values, string query)
        {
            // Key is the ID and Value is the shown name, which keeps the list and the combo box in
            // step.
            foreach (KeyValuePair<string, string> choice in TableListForm.ChoiceNames(query))
            {
                values.Add(choice.Key);
                box.Items.Add(choice.Value);
            }
        }

        private void AddLine(object productId, string name, double quantity, string description)
        {
            // The product ID rides in Tag. The quantity is stored as text and parsed back on save
            // with the same current culture.
            linesListView.Items.Add(new ListViewItem(new[] { name, quantity.ToString(), description }) { Tag = Convert.ToInt32(productId) });
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            persons.Add("0");
            personComboBox.Items.Add("");
            Fill(storeComboBox, stores, "SELECT ID, Name FROM Stores ORDER BY ID");
            Fill(personComboBox, persons, "SELECT ID, Name FROM Persons ORDER BY Name");
            Fill(productComboBox, products, "SELECT ProductId, ProductName FROM Products ORDER BY ProductName");
            if (stores.Count > 0) storeComboBox.SelectedIndex = 0;
            if (products.Count > 0) productComboBox.SelectedIndex = 0;
            personComboBox.SelectedIndex = 0;
            dateBox.Value = DateTime.Today;
            // The number shown is the next sequence at load time. An edited document's stored
            // number replaces it below.
            numberTextBox.Text = DatabaseHelper.GetNextSequence("[" + Table + "]", Table + "ID").ToString();
            // an edited document, or the invoice a new one is issued for
            string source = editingId != -1 ? Table : factorId > 0 ? invoices[Table] : null;
            int sourceId = editingId != -1 ? editingId : factorId;
            // For a new Exit from invoice 12, source is Sell. The header then comes from Sell
            // where SellID is 12, and the lines come from Sellgoods.
            if (source != null)
            {
                OleDbDataReader Dr = new OleDbCommand("SELECT * FROM [" + source + "] WHERE " + source + "ID=" + sourceId, DatabaseHelper.MainConnection).ExecuteReader();
                if (Dr.Read())
                {
                    dateBox.Value = (DateTime)Dr[source + "Date"];
                    // A person not in the list falls back to index 0, the blank entry.
                    personComboBox.SelectedIndex = Math.Max(0, persons.IndexOf(Dr["PersonID"].ToString()));
                    if (editingId != -1)
                    {
                        numberTextBox.Text = Dr[Table + "Number"].ToString();
                        factorId = Convert.ToInt32(Dr["FactorID"]);
                    }
                }
                Dr.Close();
                Dr = new OleDbCommand("SELECT * FROM " + source + "goods WHERE " + source + "ID=" + sourceId + " ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
                while (Dr.Read())
                {
                    AddLine(Dr["ProductID"], Dr["ProductName"].ToString(), Convert.ToDouble(Dr["Quantity"]), Dr["Description"].ToString());
                    // The store is taken from each line, so the last line's store wins. A store
                    // that no longer exists gives index -1, which save then refuses.
                    if (editingId != -1) storeComboBox.SelectedIndex = stores.IndexOf(Dr["StoreID"].ToString());
                }
                Dr.Close();
            }
            DatabaseHelper.MainConnection.Close();
        }

        private void AddLineClick(object sender, EventArgs e)
        {
            // Rejects a missing product or a quantity that is not a number above zero.
            if (productComboBox.SelectedIndex < 0 || !double.TryParse(quantityTextBox.Text, out double quantity) || quantity <= 0)
            {
                MessageBoxFa.Show("کالا و تعداد را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            AddLine(products[productComboBox.SelectedIndex], productComboBox.Text, quantity, descriptionTextBox.Text.Trim());
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (storeComboBox.SelectedIndex < 0)
            {
                MessageBoxFa.Show("انبار را انتخاب کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (linesListView.Items.Count == 0)
            {
                MessageBoxFa.Show("کالایی در سند وارد نشده است.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            Utils.OpenConnection();
            // An edited document is deleted first, which takes its stock back while its old lines
            // still exist, and is then inserted again under the same ID.
            int id = editingId;
            if (id == -1)
                id = DatabaseHelper.GetNextSequence("[" + Table + "]", Table + "ID");
            else
                Delete(Table, id);
            // A missing date falls back to today. The person ID is the parsed list entry, which is
            // 0 for the blank entry.
            Run("INSERT INTO [" + Table + "] (" + Table + "ID, " + Table + "Number, " + Table + "Date, PersonID, PersonName, FactorID, UserID) VALUES (?, ?, ?, ?, ?, ?, ?)",
                id, numberTextBox.Text.Trim(), dateBox.Value ?? DateTime.Today, int.Parse(persons[personComboBox.SelectedIndex]), personComboBox.Text, factorId, User.CurrentUser.ID);
            // Line IDs start at the next free ID and rise by one per line. Every line takes the
            // single store chosen in the box.
            int row = DatabaseHelper.GetNextSequence(Table + "goods", "ID");
            foreach (ListViewItem item in linesListView.Items)
                Run("INSERT INTO " + Table + "goods (ID, " + Table + "ID, ProductID, ProductName, Quantity, StoreID, StoreName, Description) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                    row++, id, (int)item.Tag, item.Text, double.Parse(item.SubItems[1].Text), int.Parse(stores[storeComboBox.SelectedIndex]), storeComboBox.Text, item.SubItems[2].Text);
            // Runs after the lines are inserted, since it reads them back from the table to raise
            // or lower stock.
            MoveLines(Table, id, 1);
            DatabaseHelper.MainConnection.Close();

            DialogResult = DialogResult.OK;
            Close();
        }

        internal static int Run(string sql, params object[] values)
        {
            // OleDb binds the ? marks by position, so the names @p0, @p1 are only labels and the
            // values must follow the SQL's order. Returns the count of rows changed.
            OleDbCommand Cmd = new OleDbCommand(sql, DatabaseHelper.MainConnection);
            for (int i = 0; i < values.Length; i++)
                Cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return Cmd.ExecuteNonQuery();
        }

        // A product's stock in a store, raised (or lowered) by quantity.
        internal static void MoveStock(int productId, int storeId, double quantity)
        {
            // When no Stock row exists for the product and store, one is inserted holding quantity
            // as its start value. An exit of 3 from empty stock therefore leaves -3.
            if (Run("UPDATE Stock SET Qty1 = Qty1 + ? WHERE ProCode = ? AND StoreID = ?", quantity, productId, storeId) == 0)
                Run("INSERT INTO Stock (Qty1, ProCode, StoreID) VALUES (?, ?, ?)", quantity, productId, storeId);
        }

        // The stock of a document's lines: direction 1 as the document moves it, -1 taken back.
        internal static void MoveLines(string table, int id, int direction)
        {
            // Enter and InBack raise stock and the others lower it. For Exit with direction 1, a
            // line of 4 moves -4; with direction -1 it moves +4.
            int sign = table == "Enter" || table == "InBack" ? direction : -direction;
            // The lines are buffered and the reader is closed before MoveStock runs its commands
            // on the same connection.
            List<object[]> lines = new List<object[]>();
            OleDbDataReader Dr = new OleDbCommand("SELECT ProductID, StoreID, Quantity FROM " + table + "goods WHERE " + table + "ID=" + id, DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                lines.Add(new[] { Dr[0], Dr[1], Dr[2] });
            Dr.Close();
            foreach (object[] line in lines)
                MoveStock(Convert.ToInt32(line[0]), Convert.ToInt32(line[1]), sign * Convert.ToDouble(line[2]));
        }

        // A document and its lines gone, their stock taken back.
        internal static void Delete(string table, int id)
        {
            // Stock is taken back first, while the lines can still be read. Then the lines are
            // deleted, then the header.
            MoveLines(table, id, -1);
            DatabaseHelper.ExecuteNonQuery2("DELETE FROM " + table + "goods WHERE " + table + "ID=" + id);
            DatabaseHelper.ExecuteNonQuery2("DELETE FROM [" + table + "] WHERE " + table + "ID=" + id);
        }
    }
}
