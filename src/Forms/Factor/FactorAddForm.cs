/*
 * Edits one invoice in a form built in code. Load fills the person, product and bank choices, then
 * reads the stored header, lines and payments when an id is given. The lines live in the lines
 * list, and each add, remove, discount change or tax change redraws the list view and the payable
 * total through ShowLines. Saving rewrites the whole invoice: an edit first deletes its header,
 * lines, payments and linked warehouse documents, then inserts them again under the same id, while
 * a new or copied invoice takes the next sequence id. WriteStoreDoc is public and static and needs
 * only an open connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using AppState;
using Database.Maintenance;
using EasyAccPlusServer.Storehouse;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Factor
{
    // An invoice of one kind (the table: Sell, Buy, Return, Back; a pre-sell is a Sell row with SellPre), new (id 0),
    // edited, or copied (table "Copy"): party, date, number, lines, discount, tax and payments (cash, bank, cheque),
    // saved in <kind>, <kind>goods and the payment table (Finance) that FactorListForm and FactorPrintForm read; with
    // automatic warehouse documents (AutoStore 2) also its Enter/Exit/InBack/OutBack document. The quick sale shows
    // only a product code or barcode box, the lines and the total, which it takes in cash.
    public class FactorAddForm : LocalForm
    {
        // A line of the invoice or of a warehouse document.
        public class Line
        {
            public int ProductID;
            public string Name, Unit;
            public double Quantity, Price, Discount;
            /// <summary>
            /// Discount is an amount for the whole line, not per unit: 3 at 100 with discount 20
            /// gives 280.
            /// </summary>
            public double Total { get { return Quantity * Price - Discount; } }
        }

        /// <summary>
        /// A choice in productCombo, whose ToString supplies the text the combo shows. Price is the
        /// selling price for Sell and Return and the buying price otherwise, fixed when the form
        /// loads.
        /// </summary>
        private class Product
        {
            public int Id;
            public string Name, Unit, Barcode;
            public double Price;
            public override string ToString() { return Name; }
        }

        /// <summary>
        /// Kinds, StoreTables and StorePatterns are parallel, so the kind's index picks everything:
        /// Buy goes with Enter and 4, Sell with Exit and 5, Back with OutBack and 9, Return with
        /// InBack and 8. The same index is cast to FactorPatterns for the invoice number, so kind
        /// must be one of these four.
        /// </summary>
        private static readonly string[] Kinds = { "Buy", "Sell", "Back", "Return" };
        private static readonly string[] StoreTables = { "Enter", "Exit", "OutBack", "InBack" };
        private static readonly int[] StorePatterns = { 4, 5, 9, 8 };
        private readonly string kind;
        private readonly bool pre, copy, quick;
        /// <summary>
        /// Holds 0 for a new invoice. OnSaveClick replaces it with the next sequence id for new and
        /// copied invoices, so the saved rows all share one id.
        /// </summary>
        private int factorId;
        /// <summary>
        /// Both are read from the loaded row and written back on save. A copy writes star false,
        /// and writes sent only through automatic warehouse documents.
        /// </summary>
        private bool star, sent;
        private readonly List<Line> lines = new List<Line>();

        public FactorAddForm(string kind, bool pre, int id, string table, bool quick, string caption)
        {
            this.kind = kind;
            this.pre = pre;
            this.quick = quick;
            factorId = id;
            // Any table value other than "Copy" means new or edit, decided by id alone.
            copy = table == "Copy";
            InitializeComponent();
            Text = caption;
            ControlTools.SetFormFont(this);
            partyLabel.Text = kind == "Buy" || kind == "Back" ? "فروشنده :" : "خریدار :";
            // The pre-sell and the quick sale hide the payment fields. The quick sale still
            // records its total as cash when it is saved.
            paymentBox.Visible = !pre && !quick;
            codeLabel.Visible = codeBox.Visible = quick;
            Load += OnFormLoad;
        }

        private bool SellSide { get { return kind == "Sell" || kind == "Return"; } }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Persian date display is used unless the date language setting is 1.
            dateBox.UsePersianFormat = Utils.DisplayData.DateLanguage != 1;
            dateBox.Value = DateTime.Today;
            Utils.OpenConnection();
            OleDbDataReader Dr = new OleDbCommand("SELECT ID, Name FROM Persons ORDER BY Name", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                personCombo.Items.Add(new Entity((int)Dr["ID"], Dr["Name"].ToString()));
            Dr.Close();
            Dr = new OleDbCommand("SELECT ProductId, ProductName, Unit, BarcodeNumber, BuyingPrice, SellingPrice FROM Products ORDER BY ProductName", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                productCombo.Items.Add(new Product { Id = (int)Dr["ProductId"], Name = Dr["ProductName"].ToString(), Unit = Dr["Unit"].ToString(), Barcode = Dr["BarcodeNumber"].ToString(),
                    Price = double.Parse(Dr[SellSide ? "SellingPrice" : "BuyingPrice"].ToString()) });
            Dr.Close();
            // Only banks with an ID above 0 are offered.
            Dr = new OleDbCommand("SELECT ID, Name FROM Banks WHERE ID > 0 ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                bankCombo.Items.Add(new Entity((int)Dr["ID"], Dr["Name"].ToString()));
            Dr.Close();
            // Edits and copies both load the stored invoice. A copy then gets a fresh number
            // below, so it keeps the lines and payments but not the number.
            if (factorId > 0)
                LoadFactor();
            if (factorId == 0 || copy)
                numberBox.Text = DatabaseHelper.GenerateFactorNumber(kind, kind + "ID", kind + "Date", kind + "Number", (Constants.FactorPatterns)Array.IndexOf(Kinds, kind));
            DatabaseHelper.MainConnection.Close();
            // The quick sale preselects the first person so it can be saved without choosing a
            // party.
            if (quick && personCombo.Items.Count > 0 && personCombo.SelectedIndex < 0)
                personCombo.SelectedIndex = 0;
            ShowLines();
        }

        private void LoadFactor()
        {
            OleDbDataReader Dr = new OleDbCommand("SELECT * FROM [" + kind + "] WHERE " + kind + "ID=" + factorId, DatabaseHelper.MainConnection).ExecuteReader();
            if (Dr.Read())
            {
                numberBox.Text = Dr[kind + "Number"].ToString();
                dateBox.Value = (DateTime)Dr[kind + "Date"];
                // The party is matched by ID; if no combo item matches, the selection stays empty
                // and saving is refused until one is chosen.
                int person = int.Parse(Dr["PersonID"].ToString());
                foreach (Entity p in personCombo.Items)
                    if (p.ID == person) personCombo.SelectedItem = p;
                descBox.Text = Dr[kind + "Desc"].ToString();
                factorDiscountBox.Text = Dr[kind + "Discount"].ToString();
                taxBox.Text = Dr[kind + "Tax"].ToString();
                star = (bool)Dr[kind + "Star"];
                sent = (bool)Dr["Sent"];
            }
            Dr.Close();
            Dr = new OleDbCommand("SELECT * FROM " + kind + "goods WHERE " + kind + "ID=" + factorId + " ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                lines.Add(new Line { ProductID = (int)Dr["ProductID"], Name = Dr["ProductName"].ToString(), Unit = Dr["Unit"].ToString(), Quantity = Convert.ToDouble(Dr["Quantity"]),
                    Price = Convert.ToDouble(Dr["Price"]), Discount = Convert.ToDouble(Dr["Discount"]) });
            Dr.Close();
            // A pre-sell has no payments to load.
            if (pre) return;
            foreach (Finance f in Finance.FinanceFill(kind, factorId))
            {
                // Payments are summed into the boxes by type: BuyFin3 to cheque, BuyFin2 to bank,
                // any other to cash. For example, cash payments of 100 and 50 show 150.
                TextBox box = f.FinanceType == "BuyFin3" ? checkBox : f.FinanceType == "BuyFin2" ? bankBox : cashBox;
                box.Text = (Number(box) + f.FinancePrice).ToString();
                foreach (Entity b in bankCombo.Items)
                    if (f.FinanceType == "BuyFin2" && b.ID == f.BankID) bankCombo.SelectedItem = b;
                // Only the first cheque of a payment fills the number and due date, and a later
                // cheque payment overwrites them.
                if (f.CheckList != null && f.CheckList.Count > 0)
                {
                    checkNumberBox.Text = f.CheckList[0].CheckNumber;
                    checkDatePicker.Value = f.CheckList[0].CheckDate;
                }
            }
        }

        /// <summary>
        /// Strips thousands separators and falls back to 0 on empty or unparsable text, so "1,250"
        /// gives 1250 and "abc" gives 0.
        /// </summary>
        private static double Number(TextBox box)
        {
            double value;
            return double.TryParse(box.Text.Replace(",", ""), out value) ? value : 0;
        }

        /// <summary>
        /// Sums the line totals, subtracts the invoice discount and adds tax. For example, lines of
        /// 280 and 500 with discount 30 and tax 70 give 820.
        /// </summary>
        private double Total()
        {
            double sum = 0;
            foreach (Line line in lines)
                sum += line.Total;
            return sum - Number(factorDiscountBox) + Number(taxBox);
        }

        private void ShowLines()
        {
            linesView.Items.Clear();
            // Rows are numbered from 1 in list order, so a list view index is also the index into
            // lines.
            for (int i = 0; i < lines.Count; i++)
                linesView.Items.Add(new ListViewItem(new[] { (i + 1).ToString(), lines[i].ProductID.ToString(), lines[i].Name, Utils.ToNumberStringList(lines[i].Quantity, false),
                    Utils.ToNumberStringList(lines[i].Price, true), Utils.ToNumberStringList(lines[i].Discount, true), Utils.ToNumberStringList(lines[i].Total, true) }));
            totalLabel.Text = "قابل پرداخت: " + Utils.ToNumberStringList(Total(), true) + " " + CurrencyLabel.Currency;
        }

        private void AddLine(Product product, double quantity, double price, double discount)
        {
            // Merges a line with the same product and the same unit price by summing quantity and
            // discount. For example, adding 2 at 100 to an existing 3 at 100 gives one line of 5;
            // a different price makes a new line.
            Line line = lines.Find(l => l.ProductID == product.Id && l.Price == price);
            if (line == null)
                lines.Add(new Line { ProductID = product.Id, Name = product.Name, Unit = product.Unit, Quantity = quantity, Price = price, Discount = discount });
            else
            {
                line.Quantity += quantity;
                line.Discount += discount;
            }
            ShowLines();
        }

        private void OnProductChanged(object sender, EventArgs e)
        {
            if (productCombo.SelectedItem != null)
                priceBox.Text = ((Product)productCombo.SelectedItem).Price.ToString();
        }

        private void OnAddLineClick(object sender, EventArgs e)
        {
            // Nothing is added without a product or with a count of 0 or less.
            if (productCombo.SelectedItem == null || Number(countBox) <= 0) return;
            AddLine((Product)productCombo.SelectedItem, Number(countBox), Number(priceBox), Number(discountBox));
            // The discount is reset after each add so it is not repeated; count and price are
            // kept.
            discountBox.Text = "0";
        }

        private void OnRemoveLineClick(object sender, EventArgs e)
        {
            if (linesView.SelectedIndices.Count == 0) return;
            // MultiSelect is off, so the first selected index is the only one, and it indexes
            // lines directly.
            lines.RemoveAt(linesView.SelectedIndices[0]);
            ShowLines();
        }

        // The quick sale: Enter in the code box adds one of the product whose code or barcode it is.
        private void OnCodeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            string code = codeBox.Text.Trim();
            foreach (Product product in productCombo.Items)
                if (product.Id.ToString() == code || product.Barcode != "" && product.Barcode == code)
                {
                    AddLine(product, 1, product.Price, 0);
                    codeBox.Text = "";
                    return;
                }
            MessageBoxFa.Show("کالایی با این کد یا بارکد نیست.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            Entity party = personCombo.SelectedItem as Entity;
            if (party == null)
            {
                MessageBoxFa.Show("طرف حساب فاکتور را انتخاب کنید.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (lines.Count == 0)
            {
                MessageBoxFa.Show("هیچ کالایی در فاکتور وارد نشده است.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            double total = Total();
            // The quick sale takes the whole total as cash whatever the boxes hold.
            double cash = quick ? total : Number(cashBox), bank = Number(bankBox), check = Number(checkBox);
            // A pre-sell records no payment at all.
            if (pre) cash = bank = check = 0;
            DateTime date = dateBox.Value ?? DateTime.Today;
            Utils.OpenConnection();
            string storeTable = StoreTables[Array.IndexOf(Kinds, kind)];
            // Warehouse documents are written only for non-pre invoices, with AutoStore 2, under
            // the AccountingPlus or AS software.
            bool autoStore = !pre && Utils.DisplayData.AutoStore == 2 && (ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == Constants.Softwares.AS);
            if (factorId == 0 || copy)
                factorId = DatabaseHelper.GetNextSequence("[" + kind + "]", kind + "ID");
            else
            {
                // An edit is saved by deleting and re-inserting under the same id: payments first,
                // then the header and lines.
                if (!pre) Finance.FinanceDelete(kind, factorId);
                DatabaseHelper.ExecuteNonQuery2("DELETE FROM [" + kind + "] WHERE " + kind + "ID=" + factorId);
                DatabaseHelper.ExecuteNonQuery2("DELETE FROM " + kind + "goods WHERE " + kind + "ID=" + factorId);
                object doc;
                // Deletes each warehouse document linked by FactorID until the query finds none,
                // so each Delete call must remove the document it is given.
                while (autoStore && (doc = DatabaseHelper.ExecuteScalar2("SELECT " + storeTable + "ID FROM [" + storeTable + "] WHERE FactorID=" + factorId)) != null)
                    WarehouseAddForm.Delete(storeTable, (int)doc);
            }
            double paid = cash + bank + check;
            OleDbCommand Cmd = new OleDbCommand("INSERT INTO [" + kind + "] (" + kind + "ID, " + kind + "Number, " + kind + "Date, PersonID, PersonName, " + kind + "Desc, " + kind + "Discount, "
                + kind + "Tax, " + kind + "Total, " + kind + "Star, " + kind + "Pre, FactorCommitment, Send1, Send2, Send3, FactorProject, Sent, UserID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
            // OLE DB parameters are positional, so these values must follow the column list.
            // FactorCommitment is 1 when anything is paid, Send1 is the amount paid and Send2 the
            // total. Send3 is 1 with a cheque, -1 with a bank payment and no cheque, and 0
            // otherwise; FactorProject gets the cheque number. For example, cash 500 and bank 300
            // give paid 800 and Send3 -1.
            foreach (object value in new object[] { factorId, numberBox.Text.Trim(), date, party.ID, party.Name, descBox.Text, Number(factorDiscountBox), Number(taxBox), total, star && !copy, pre,
                paid > 0 ? 1 : 0, paid, total, check > 0 ? 1 : bank > 0 ? -1 : 0, check > 0 ? checkNumberBox.Text : "", autoStore || sent && !copy, User.CurrentUser.ID })
                Cmd.Parameters.AddWithValue("", value);
            Cmd.ExecuteNonQuery();
            // One sequence value is fetched and then incremented locally, so the lines get
            // consecutive IDs.
            int lineId = DatabaseHelper.GetNextSequence(kind + "goods", "ID");
            foreach (Line line in lines)
            {
                // Group, subgroup, serial and description are stored blank, and line tax is stored
                // as 0.
                Cmd = new OleDbCommand("INSERT INTO " + kind + "goods (ID, " + kind + "ID, ProductID, ProductName, GroupName, SubGroupName, SerialNumber, Description, Unit, Quantity, Price, Discount, Tax) "
                    + "VALUES (?, ?, ?, ?, '', '', '', '', ?, ?, ?, ?, 0)", DatabaseHelper.MainConnection);
                foreach (object value in new object[] { lineId++, factorId, line.ProductID, line.Name, line.Unit, line.Quantity, line.Price, line.Discount })
                    Cmd.Parameters.AddWithValue("", value);
                Cmd.ExecuteNonQuery();
            }
            // The BuyFin1, BuyFin2 and BuyFin3 types are used for every kind of invoice. A bank
            // payment with no account chosen gets BankID 0.
            List<Finance> payments = new List<Finance>();
            Entity bankAccount = bankCombo.SelectedItem as Entity;
            if (cash > 0) payments.Add(new Finance { FinanceType = "BuyFin1", FinancePrice = cash, BankID = -1, BankName = "" });
            if (bank > 0) payments.Add(new Finance { FinanceType = "BuyFin2", FinancePrice = bank, BankID = bankAccount == null ? 0 : bankAccount.ID, BankName = bankAccount == null ? "" : bankAccount.Name });
            if (check > 0)
                payments.Add(new Finance { FinanceType = "BuyFin3", FinancePrice = check, BankID = -1, BankName = "", CheckList = new List<Check> { new Check { CheckNumber = checkNumberBox.Text.Trim(),
                    CheckDate = checkDatePicker.Value.Date, CheckPrice = check, CheckStatus = SellSide ? "1" : "0", CheckType = "", CheckDesc = "", CheckTo = "", BankName = "" } } });
            foreach (Finance payment in payments)
            {
                payment.FinanceDate = date;
                payment.FinanceDesc = payment.FinancePeygiri = "";
            }
            // The payment list may be empty, for example for a pre-sell or an unpaid invoice.
            Finance.FinanceAdd(kind, factorId, payments, party.ID, party.Name);
            if (autoStore)
                WriteStoreDoc(storeTable, StorePatterns[Array.IndexOf(Kinds, kind)], factorId, party.ID, party.Name, date, lines);
            DatabaseHelper.MainConnection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }

        // A warehouse document (Enter, Exit, InBack, OutBack) of the lines, in the first store, for an invoice (factorId,
        // 0 for none), moving the stock as WarehouseAddForm does; the connection stays open.
        public static void WriteStoreDoc(string table, int pattern, int factorId, int personId, string personName, DateTime date, List<Line> docLines)
        {
            int docId = DatabaseHelper.GetNextSequence("[" + table + "]", table + "ID");
            // The document goes to the store with the lowest ID. With no store, the lines get
            // StoreID 0 and an empty name.
            object storeId = DatabaseHelper.ExecuteScalar2("SELECT TOP 1 ID FROM Stores ORDER BY ID");
            object storeName = DatabaseHelper.ExecuteScalar2("SELECT TOP 1 Name FROM Stores ORDER BY ID");
            OleDbCommand Cmd = new OleDbCommand("INSERT INTO [" + table + "] (" + table + "ID, " + table + "Number, PersonID, PersonName, " + table + "Date, FactorID, UserID) VALUES (?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
            // The document gets its own number from the pattern, independent of the invoice
            // number.
            foreach (object value in new object[] { docId, DatabaseHelper.GenerateFactorNumber(table, table + "ID", table + "Date", table + "Number", (Constants.FactorPatterns)pattern),
                personId, personName, date, factorId, User.CurrentUser.ID })
                Cmd.Parameters.AddWithValue("", value);
            Cmd.ExecuteNonQuery();
            // As in OnSaveClick, line IDs run on from one sequence value.
            int lineId = DatabaseHelper.GetNextSequence(table + "goods", "ID");
            foreach (Line line in docLines)
            {
                Cmd = new OleDbCommand("INSERT INTO " + table + "goods (ID, " + table + "ID, ProductID, ProductName, Quantity, StoreID, StoreName, Description) VALUES (?, ?, ?, ?, ?, ?, ?, '')", DatabaseHelper.MainConnection);
                foreach (object value in new object[] { lineId++, docId, line.ProductID, line.Name, line.Quantity, storeId ?? 0, storeName ?? "" })
                    Cmd.Parameters.AddWithValue("", value);
                Cmd.ExecuteNonQuery();
            }
            WarehouseAddForm.MoveLines(table, docId, 1);
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private ToolStrip toolStrip;
        private ToolStripButton saveButton, cancelButton;
        private ToolStripEasyDateTime dateBox;
        private ToolStripTextBox numberBox;
        private Label partyLabel, codeLabel, totalLabel;
        private ComboBox personCombo, productCombo, bankCombo;
        private TextBox codeBox, countBox, priceBox, discountBox, factorDiscountBox, taxBox, descBox, cashBox, bankBox, checkBox, checkNumberBox;
        private DateTimePicker checkDatePicker;
        private Button addLineButton, removeLineButton;
        private ListView linesView;
        private GroupBox paymentBox;

        private static Label Caption(Control parent, string text, int x, int y)
        {
            // Labels sit 3 pixels below the given y so they line up with the boxes placed at the
            // same y.
            Label label = new Label { Text = text, Location = new Point(x, y + 3), AutoSize = true };
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Places, sizes and adds the control, then returns it typed so it can be assigned straight
        /// to a field.
        /// </summary>
        private static T Box<T>(Control parent, T box, int x, int y, int width) where T : Control
        {
            box.Location = new Point(x, y);
            box.Width = width;
            parent.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ClientSize = new Size(820, 560);
            StartPosition = FormStartPosition.CenterParent;
            toolStrip = new ToolStrip();
            saveButton = new ToolStripButton("ذخیره", null, OnSaveClick);
            cancelButton = new ToolStripButton("انصراف", null, OnCancelClick);
            dateBox = new ToolStripEasyDateTime();
            numberBox = new ToolStripTextBox { Width = 100 };
            toolStrip.Items.AddRange(new ToolStripItem[] { saveButton, cancelButton, new ToolStripSeparator(), new ToolStripLabel("تاریخ :"), dateBox, new ToolStripLabel("شماره :"), numberBox });
            Controls.Add(toolStrip);

            partyLabel = Caption(this, "", 720, 40);
            personCombo = Box(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 470, 40, 240);
            codeLabel = Caption(this, "کد یا بارکد :", 380, 40);
            codeBox = Box(this, new TextBox(), 160, 40, 210);
            codeBox.KeyDown += OnCodeKeyDown;

            Caption(this, "کالا :", 760, 75);
            productCombo = Box(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 560, 75, 190);
            productCombo.SelectedIndexChanged += OnProductChanged;
            Caption(this, "تعداد :", 510, 75);
            countBox = Box(this, new TextBox { Text = "1" }, 450, 75, 55);
            Caption(this, "قیمت واحد :", 380, 75);
            priceBox = Box(this, new TextBox { Text = "0" }, 290, 75, 85);
            Caption(this, "تخفیف :", 240, 75);
            discountBox = Box(this, new TextBox { Text = "0" }, 160, 75, 75);
            addLineButton = Box(this, new Button { Text = "افزودن" }, 85, 73, 70);
            addLineButton.Click += OnAddLineClick;
            removeLineButton = Box(this, new Button { Text = "حذف ردیف" }, 10, 73, 70);
            removeLineButton.Click += OnRemoveLineClick;

            linesView = Box(this, new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Height = 230 }, 10, 105, 800);
            foreach (string column in new[] { "ردیف", "کد کالا", "نام کالا", "تعداد", "قیمت واحد", "تخفیف", "مبلغ کل" })
                linesView.Columns.Add(column, column == "نام کالا" ? 220 : 90);

            Caption(this, "تخفیف فاکتور :", 720, 345);
            factorDiscountBox = Box(this, new TextBox { Text = "0" }, 610, 345, 100);
            Caption(this, "مالیات :", 550, 345);
            taxBox = Box(this, new TextBox { Text = "0" }, 440, 345, 100);
            factorDiscountBox.TextChanged += (s, e) => ShowLines();
            taxBox.TextChanged += (s, e) => ShowLines();
            totalLabel = Caption(this, "", 10, 345);
            totalLabel.Font = new Font(Font, FontStyle.Bold);
            Caption(this, "توضیحات :", 740, 378);
            descBox = Box(this, new TextBox(), 10, 378, 720);

            paymentBox = Box(this, new GroupBox { Text = "پرداخت", Height = 140 }, 10, 410, 800);
            Caption(paymentBox, "نقدی :", 720, 25);
            cashBox = Box(paymentBox, new TextBox { Text = "0" }, 590, 25, 120);
            Caption(paymentBox, "بانک :", 720, 60);
            bankBox = Box(paymentBox, new TextBox { Text = "0" }, 590, 60, 120);
            Caption(paymentBox, "حساب :", 540, 60);
            bankCombo = Box(paymentBox, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 380, 60, 150);
            Caption(paymentBox, "چک :", 720, 95);
            checkBox = Box(paymentBox, new TextBox { Text = "0" }, 590, 95, 120);
            Caption(paymentBox, "شماره چک :", 520, 95);
            checkNumberBox = Box(paymentBox, new TextBox(), 380, 95, 130);
            Caption(paymentBox, "سررسید :", 320, 95);
            checkDatePicker = Box(paymentBox, new DateTimePicker { Format = DateTimePickerFormat.Short }, 180, 95, 130);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
