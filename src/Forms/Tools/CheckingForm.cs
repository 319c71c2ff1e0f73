using System;
using System.Drawing;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Tools
{
    // The documents' check: for each kind of invoice, the invoices whose total is not their lines' sum less the
    // invoice's discount plus its tax (as the invoice lists add them up), the lines of no invoice and the lines of a
    // deleted product; and the stock rows of deleted products. Each with the number of rows found.
    public class CheckingForm : LocalForm
    {
        private static readonly string[] Kinds = { "Buy", "Sell", "Back", "Return" };
        private static readonly string[] KindNames = { "فاکتور خرید", "فاکتور فروش", "برگشت از خرید", "برگشت از فروش" };
        private readonly ListView lstLV = new ListView { Name = "lstLV", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public CheckingForm()
        {
            Text = "بررسی اسناد";
            lstLV.Columns.Add("بررسی", 420);
            lstLV.Columns.Add("تعداد", 80);
            Controls.Add(lstLV);
            ClientSize = new Size(520, 400);
            StartPosition = FormStartPosition.CenterParent;
            ControlTools.SetFormFont(this);
            Load += delegate { ListFill(); };
        }

        private void ListFill()
        {
            Utils.OpenConnection();
            for (int i = 0; i < Kinds.Length; i++)
            {
                string t = Kinds[i];
                Add(KindNames[i] + " که مبلغ کل آن با جمع اقلامش یکی نیست", "SELECT COUNT(*) FROM [" + t + "] F LEFT JOIN (SELECT " + t + "ID, SUM(Quantity * Price - Discount + Tax) AS Net FROM "
                    + t + "goods GROUP BY " + t + "ID) G ON F." + t + "ID = G." + t + "ID WHERE ABS(F." + t + "Total - (iif(G.Net IS NULL, 0, G.Net) - F." + t + "Discount + F." + t + "Tax)) > 0.01");
                Add("اقلام " + KindNames[i] + " بدون فاکتور", "SELECT COUNT(*) FROM " + t + "goods WHERE " + t + "ID NOT IN (SELECT " + t + "ID FROM [" + t + "])");
                Add("اقلام " + KindNames[i] + " با کالای حذف شده", "SELECT COUNT(*) FROM " + t + "goods WHERE ProductID NOT IN (SELECT ProductId FROM Products)");
            }
            Add("موجودی انبار کالاهای حذف شده", "SELECT COUNT(*) FROM Stock WHERE ProCode NOT IN (SELECT ProductId FROM Products)");
            DatabaseHelper.MainConnection.Close();
        }

        private void Add(string caption, string sql)
        {
            lstLV.Items.Add(new ListViewItem(new[] { caption, Convert.ToString(DatabaseHelper.ExecuteScalar2(sql)) }));
        }
    }
}
