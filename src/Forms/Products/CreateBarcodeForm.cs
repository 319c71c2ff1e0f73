/*
 * A subclass passes its own Products column, first number and captions through the protected
 * constructor; the default constructor fills Barcode starting at 1000000. On save, the ids of
 * products whose column is empty are collected first, and then each one gets a single UPDATE with
 * the next number.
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
    // Gives the products that have no barcode one (ProductListForm's barcode button): numbers counted up from
    // the first, in the order of the products' codes. CreateSerialForm does the same for the serial numbers.
    public class CreateBarcodeForm : LocalForm
    {
        private readonly TextBox startTextBox = new TextBox { Dock = DockStyle.Top };
        /// <summary>
        /// This is the Products column that is read and written; it is joined directly into the SQL
        /// text.
        /// </summary>
        private readonly string column;

        public CreateBarcodeForm()
            : this("Barcode", "1000000", "اولین بارکد کالاهای بدون بارکد :", "ایجاد بارکد")
        {
        }

        protected CreateBarcodeForm(string column, string start, string caption, string title)
        {
            this.column = column;
            startTextBox.Text = start;
            Button saveButton = new Button { Text = "ایجاد", Dock = DockStyle.Bottom };
            saveButton.Click += SaveBtn_Click;
            Controls.Add(startTextBox);
            Controls.Add(new Label { Text = caption, Dock = DockStyle.Top, Height = 30 });
            Controls.Add(saveButton);
            AcceptButton = saveButton;
            ClientSize = new Size(320, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
            ControlTools.SetFormFont(this);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            long number;
            // A start value that is not a whole number stops the save here, and nothing is
            // written.
            if (!long.TryParse(startTextBox.Text, out number))
            {
                MessageBoxFa.Show("شماره عددی وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.OpenConnection();
            List<int> ids = new List<int>();
            // Only an empty string matches. A NULL does not equal '' in SQL, so products whose
            // column is NULL are not numbered.
            OleDbDataReader Dr = new OleDbCommand("SELECT ProductId FROM Products WHERE " + column + "='' ORDER BY ProductId", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                ids.Add((int)Dr[0]);
            Dr.Close();
            // The number is post-incremented: with a start of 1000000 and products 4, 7 and 9,
            // they get 1000000, 1000001 and 1000002.
            foreach (int id in ids)
                DatabaseHelper.ExecuteNonQuery2("UPDATE Products SET " + column + "='" + number++ + "' WHERE ProductId=" + id);
            DatabaseHelper.MainConnection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
