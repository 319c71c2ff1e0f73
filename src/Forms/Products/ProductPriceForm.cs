/*
 * Lets the user pick which price, percent or amount, and a nonzero change, then rewrites the
 * prices of every row read from Products in one click. SaveBtn_Click reads all products, computes
 * each new price through NewPrice, updates the product row and inserts a PRICEHISTORY row with ids
 * continuing from the current maximum, then closes with DialogResult.OK.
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

namespace EasyAccPlusServer.Products
{
    // Changes the buy and/or sell price of every product by a percent or an amount (ProductListForm's price button);
    // each change is kept in PRICEHISTORY and on the product (P_Buy_Last/P_Buy_Change ...) for ShowPriceForm.
    public class ProductPriceForm : LocalForm
    {
        /// <summary>
        /// Index 0 changes both prices, 1 only the buy price, 2 only the sell price; SaveBtn_Click
        /// depends on this order.
        /// </summary>
        private readonly ComboBox priceComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Index 0 reads the value as a percent, 1 as an amount; NewPrice checks this index.
        /// </summary>
        private readonly ComboBox modeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox valueTextBox = new TextBox { Text = "0" };

        public ProductPriceForm()
        {
            priceComboBox.Items.AddRange(new object[] { "قیمت خرید و فروش", "قیمت خرید", "قیمت فروش" });
            modeComboBox.Items.AddRange(new object[] { "درصد افزایش", "مبلغ افزایش" });
            priceComboBox.SelectedIndex = modeComboBox.SelectedIndex = 0;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            string[] captions = { "تغییر :", "روش :", "مقدار (منفی برای کاهش) :" };
            Control[] boxes = { priceComboBox, modeComboBox, valueTextBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                table.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Right }, 0, i);
                boxes[i].Dock = DockStyle.Fill;
                table.Controls.Add(boxes[i], 1, i);
            }
            Button saveButton = new Button { Text = "اعمال" };
            saveButton.Click += SaveBtn_Click;
            table.Controls.Add(saveButton, 1, 3);
            Controls.Add(table);
            AcceptButton = saveButton;
            ClientSize = new Size(360, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تغییر قیمت کالا و خدمات";
            ControlTools.SetFormFont(this);
        }

        /// <summary>
        /// Percent mode scales and amount mode adds, then Math.Round rounds to a whole number,
        /// halves to even. E.g. 1000 at 10 gives 1100 and at -25 gives 750; 1005 at 5 percent gives
        /// 1055.25, stored as 1055.
        /// </summary>
        private double NewPrice(double price, double value)
        {
            return Math.Round(modeComboBox.SelectedIndex == 0 ? price * (100 + value) / 100 : price + value);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            double value;
            // Non-numeric text or zero stops here with a message, and nothing is written.
            if (!double.TryParse(valueTextBox.Text, out value) || value == 0)
            {
                MessageBoxFa.Show("مقدار تغییر را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            bool buy = priceComboBox.SelectedIndex != 2, sale = priceComboBox.SelectedIndex != 1;

            Utils.OpenConnection();
            // Products are read into memory and the reader is closed before any update, so no
            // reader is left open on MainConnection while the commands below use it; slot 0 holds
            // the id.
            List<double[]> products = new List<double[]>();
            OleDbDataReader Dr = new OleDbCommand("SELECT ProductId, BuyingPrice, SellingPrice FROM Products", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                products.Add(new[] { (int)Dr["ProductId"], double.Parse(Dr["BuyingPrice"].ToString()), double.Parse(Dr["SellingPrice"].ToString()) });
            Dr.Close();
            int historyId = 0;
            try
            {
                // History ids continue after the largest one. If the query yields no number, as on
                // an empty table, the exception is swallowed and the first row inserted gets ID 1.
                historyId = (int)DatabaseHelper.ExecuteScalar2("SELECT MAX(ID) FROM PRICEHISTORY");
            }
            catch { }
            foreach (double[] p in products)
            {
                // A price that isn't chosen keeps its value, so its change below is 0.
                double buyNow = buy ? NewPrice(p[1], value) : p[1], saleNow = sale ? NewPrice(p[2], value) : p[2];
                // Both prices are written even when only one is chosen: the other gets its own
                // value as P_..._Last and 0 as its change. OleDb binds the ? placeholders by
                // position, so the parameters must be added in this order.
                OleDbCommand Cmd = new OleDbCommand("UPDATE Products SET BuyingPrice=?, P_Buy_Last=?, P_Buy_Change=?, SellingPrice=?, P_Sale_Last=?, P_Sale_Change=? WHERE ProductId=?", DatabaseHelper.MainConnection);
                Cmd.Parameters.AddWithValue("@BuyingPrice", buyNow);
                Cmd.Parameters.AddWithValue("@P_Buy_Last", p[1]);
                Cmd.Parameters.AddWithValue("@P_Buy_Change", buyNow - p[1]);
                Cmd.Parameters.AddWithValue("@SellingPrice", saleNow);
                Cmd.Parameters.AddWithValue("@P_Sale_Last", p[2]);
                Cmd.Parameters.AddWithValue("@P_Sale_Change", saleNow - p[2]);
                Cmd.Parameters.AddWithValue("@ProductId", (int)p[0]);
                Cmd.ExecuteNonQuery();

                Cmd = new OleDbCommand("INSERT INTO PRICEHISTORY (ID, ProductId, P_Buy_Before, P_Buy_Now, P_Buy_Change, P_Buy_Change_DateTime, P_Sale_Before, P_Sale_Now, P_Sale_Change, P_Sale_Change_DateTime) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
                // Each product takes the next id; the row repeats the update's before, now and
                // change values.
                Cmd.Parameters.AddWithValue("@ID", ++historyId);
                Cmd.Parameters.AddWithValue("@ProductId", (int)p[0]);
                Cmd.Parameters.AddWithValue("@P_Buy_Before", p[1]);
                Cmd.Parameters.AddWithValue("@P_Buy_Now", buyNow);
                Cmd.Parameters.AddWithValue("@P_Buy_Change", buyNow - p[1]);
                Cmd.Parameters.AddWithValue("@P_Buy_Change_DateTime", DateTime.Now);
                Cmd.Parameters.AddWithValue("@P_Sale_Before", p[2]);
                Cmd.Parameters.AddWithValue("@P_Sale_Now", saleNow);
                Cmd.Parameters.AddWithValue("@P_Sale_Change", saleNow - p[2]);
                Cmd.Parameters.AddWithValue("@P_Sale_Change_DateTime", DateTime.Now);
                Cmd.ExecuteNonQuery();
            }
            DatabaseHelper.MainConnection.Close();
            // OK is set only after every product has been written.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
