/*
 * Reads every product from the Products table into a picker when the form is built. The user then
 * appends picked products with a positive count as rows, which are kept both in a list and in a
 * grid. On save, those rows become lines written as one Exit store document through
 * FactorAddForm.WriteStoreDoc, dated today. The row list is the only state the add and save
 * handlers share; the grid just mirrors it. The shared main connection is opened before each
 * database step and closed after it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Database.Maintenance;
using EasyAccPlusServer.Factor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Storehouse
{
    // The quick warehouse exit (MainForm's OpenExitAddFast): products picked by name (StockItem) with their count make
    // the rows (ExportRow: code, name, barcode, count) of one Exit document from the first store, with no party.
    public partial class ExitAddFastForm : LocalForm
    {
        /// <summary>
        /// Holds added rows in the order they were added, duplicates included; save reads this
        /// list, never the grid.
        /// </summary>
        private readonly List<ExportRow> rows = new List<ExportRow>();
        private readonly ComboBox productCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(480, 40), Width = 250 };
        private readonly TextBox countBox = new TextBox { Text = "1", Location = new Point(330, 40), Width = 80 };
        private readonly Button addButton = new Button { Text = "افزودن", Location = new Point(240, 38), Width = 80 };
        private readonly ListView rowsView = new ListView { View = View.Details, FullRowSelect = true, Location = new Point(10, 75), Size = new Size(780, 360) };
        private readonly ToolStripButton saveButton = new ToolStripButton("ذخیره");

        public ExitAddFastForm()
        {
            Text = "خروج سریع کالا";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ClientSize = new Size(800, 450);
            ToolStrip tools = new ToolStrip();
            tools.Items.Add(saveButton);
            tools.Items.Add("انصراف", null, (s, e) => Close());
            saveButton.Click += OnSaveClick;
            addButton.Click += OnAddClick;
            foreach (string column in new[] { "کد کالا", "نام کالا", "بارکد", "تعداد" })
                rowsView.Columns.Add(column, column == "نام کالا" ? 300 : 120);
            Controls.AddRange(new Control[] { new Label { Text = "کالا :", Location = new Point(740, 43), AutoSize = true }, productCombo,
                new Label { Text = "تعداد :", Location = new Point(420, 43), AutoSize = true }, countBox, addButton, rowsView, tools });
            ControlTools.SetFormFont(this);

            // The reader runs on DatabaseHelper.MainConnection, so the connection must be opened
            // first and is closed only after the reader is closed.
            Utils.OpenConnection();
            OleDbDataReader Dr = new OleDbCommand("SELECT ProductId, ProductName, BarcodeNumber, SellingPrice FROM Products ORDER BY ProductName", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                productCombo.Items.Add(new StockItem { Id = (int)Dr["ProductId"], Code = Dr["ProductId"].ToString(), Name = Dr["ProductName"].ToString(), Barcode = Dr["BarcodeNumber"].ToString(),
                    Price = double.Parse(Dr["SellingPrice"].ToString()) });
            Dr.Close();
            DatabaseHelper.MainConnection.Close();
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            double count;
            // Nothing is added without a selection, and the count must parse as a number above
            // zero: "0" or "abc" is silently ignored, while "2.5" is accepted.
            if (productCombo.SelectedItem == null || !double.TryParse(countBox.Text, out count) || count <= 0) return;
            StockItem item = (StockItem)productCombo.SelectedItem;
            // The count is kept as text and parsed again on save, so the row list holds only
            // strings.
            ExportRow row = new ExportRow { Column1 = item.Code, Column2 = item.Name, Column3 = item.Barcode, Column4 = count.ToString() };
            rows.Add(row);
            rowsView.Items.Add(new ListViewItem(new[] { row.Column1, row.Column2, row.Column3, row.Column4 }));
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // An empty list shows a message and leaves the form open, so no document is written.
            if (rows.Count == 0)
            {
                MessageBoxFa.Show("هیچ کالایی وارد نشده است.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // Each row becomes one line with ProductID from Column1 and Quantity from Column4, so
            // a product added twice yields two lines.
            List<FactorAddForm.Line> lines = rows.ConvertAll(r => new FactorAddForm.Line { ProductID = int.Parse(r.Column1), Name = r.Column2, Quantity = double.Parse(r.Column4) });
            Utils.OpenConnection();
            FactorAddForm.WriteStoreDoc("Exit", (int)Constants.FactorPatterns.Exit, 0, 0, "", DateTime.Today, lines);
            DatabaseHelper.MainConnection.Close();
            // The form closes only after the write and the connection close have returned.
            Close();
        }

        struct StockItem	//子结构
        {
            public int Id;
            public string Name;
            public string Category;
            public string Code;
            public string Barcode;
            public string Description;
            public string Location;
            public int SortOrder;
            public double Price;
            public string Specification;
            public string Remark;

            /// <summary>
            /// The combo box displays items through ToString, so the picker lists product names.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        struct ExportRow
        {
            public string Column1;
            public string Column2;
            public string Column3;
            public string Column4;
            public string Column5;
        }
    }
}
