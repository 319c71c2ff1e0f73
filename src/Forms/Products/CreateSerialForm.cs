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
    // Gives the products that have no serial number one (ProductListForm's serial button): numbers counted up from
    // the first, in the order of the products' codes.
    public class CreateSerialForm : LocalForm
    {
        private readonly TextBox startTextBox = new TextBox { Text = "1000", Dock = DockStyle.Top };

        public CreateSerialForm()
        {
            Button saveButton = new Button { Text = "ایجاد", Dock = DockStyle.Bottom };
            saveButton.Click += SaveBtn_Click;
            Controls.Add(startTextBox);
            Controls.Add(new Label { Text = "اولین شماره سریال کالاهای بدون شماره سریال :", Dock = DockStyle.Top, Height = 30 });
            Controls.Add(saveButton);
            AcceptButton = saveButton;
            ClientSize = new Size(320, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ایجاد شماره سریال";
            ControlTools.SetFormFont(this);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            long number;
            if (!long.TryParse(startTextBox.Text, out number))
            {
                MessageBoxFa.Show("شماره عددی وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.OpenConnection();
            List<int> ids = new List<int>();
            OleDbDataReader Dr = new OleDbCommand("SELECT ProductId FROM Products WHERE CurrName='' ORDER BY ProductId", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                ids.Add((int)Dr[0]);
            Dr.Close();
            foreach (int id in ids)
                DatabaseHelper.ExecuteNonQuery2("UPDATE Products SET CurrName='" + number++ + "' WHERE ProductId=" + id);
            DatabaseHelper.MainConnection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
