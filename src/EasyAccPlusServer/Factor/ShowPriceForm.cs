/*
 * Shows a product's purchase and sale price changes in a small read-only list window. The
 * constructor stores the product id. The Load handler reads the product row and its price-history
 * rows over the shared main connection, then passes each value pair to AddListData, which appends
 * one colored row per pair. Buy rows come first in light green, sale rows follow in pink, and
 * pressing Escape closes the window.
 */
namespace EasyAccPlusServer.Factor
{
    using Database.Maintenance;
    using ValdaLor.Classes;
    using ValdaLor.Code;
    using ValdaLor.Forms;
    using PersianDateUtilities;
    using System;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class ShowPriceForm : LocalForm
    {
        /// <summary>
        /// Product id fixed at construction and used in every query of the Load handler.
        /// </summary>
        private int id;
        private IContainer components;
        private ListView lvList;
        private ColumnHeader colType;
        private ColumnHeader colSaleName;
        private ColumnHeader colBuyName;

        /// <summary>
        /// InitializeComponent must run first because lvList exists only after it; the font and
        /// currency formatting then apply to the created list.
        /// </summary>
        public ShowPriceForm(int id)
        {
            this.InitializeComponent();
            ControlTools.SetFormFont(this);
            Utils.EditListViewCurrency(ref this.lvList);
            this.id = id;
        }

        private void ShowPriceForm_Load(object sender, EventArgs e)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            // -1 marks a history value that was not read, and AddListData prints dashes for any
            // row whose first value is -1. The product-row values start at 0 instead, so a missing
            // product shows zeros rather than dashes.
            double num5 = -1.0;
            double num6 = -1.0;
            double num7 = -1.0;
            double num8 = -1.0;
            double num9 = -1.0;
            double num10 = -1.0;
            double num11 = -1.0;
            double num12 = -1.0;
            // The change dates default to today, but each is shown only when the matching history
            // value was read.
            DateTime today = DateTime.Today;
            DateTime time2 = DateTime.Today;
            // One connection serves all five readers, so each reader is closed before the next
            // command runs, and the connection is closed once all reads finish.
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM Products WHERE ID=" + this.id, DatabaseHelper.MainConnection).ExecuteReader();
            if (reader.Read())
            {
                num = double.Parse(reader["P_Buy_Last"].ToString());
                // The second value is the current price minus the recorded change; for example,
                // P_Buy_Now 1200 and P_Buy_Change 200 give 1000.
                num2 = double.Parse(reader["P_Buy_Now"].ToString()) - double.Parse(reader["P_Buy_Change"].ToString());
                num3 = double.Parse(reader["P_Sale_Last"].ToString());
                num4 = double.Parse(reader["P_Sale_Now"].ToString()) - double.Parse(reader["P_Sale_Change"].ToString());
            }
            reader.Close();
            // Descending ID puts the newest history row first, and only that row is read.
            reader = new OleDbCommand("SELECT * FROM PRICEHISTORY WHERE ProductId=" + this.id + " ORDER BY ID DESC", DatabaseHelper.MainConnection).ExecuteReader();
            if (reader.Read())
            {
                num5 = double.Parse(reader["P_Buy_Before"].ToString());
                num6 = double.Parse(reader["P_Buy_Now"].ToString()) - double.Parse(reader["P_Buy_Change"].ToString());
                today = (DateTime) reader["P_Buy_Change_DateTime"];
            }
            reader.Close();
            reader = new OleDbCommand("SELECT * FROM PRICEHISTORY WHERE ProductId=" + this.id + " ORDER BY ID DESC", DatabaseHelper.MainConnection).ExecuteReader();
            if (reader.Read())
            {
                num7 = double.Parse(reader["P_Sale_Before"].ToString());
                num8 = double.Parse(reader["P_Sale_Now"].ToString()) - double.Parse(reader["P_Sale_Change"].ToString());
                time2 = (DateTime) reader["P_Sale_Change_DateTime"];
            }
            reader.Close();
            // Without ORDER BY, the row read is whichever one the provider returns first. The
            // empty-string check leaves the -1 placeholders when P_Buy_Now holds no value.
            reader = new OleDbCommand("SELECT * FROM PRICEHISTORY WHERE ProductId=" + this.id, DatabaseHelper.MainConnection).ExecuteReader();
            if (reader.Read() && (reader["P_Buy_Now"].ToString() != ""))
            {
                num9 = double.Parse(reader["P_Buy_Before"].ToString());
                num10 = double.Parse(reader["P_Buy_Now"].ToString()) - double.Parse(reader["P_Buy_Change"].ToString());
            }
            reader.Close();
            reader = new OleDbCommand("SELECT * FROM PRICEHISTORY WHERE ProductId=" + this.id, DatabaseHelper.MainConnection).ExecuteReader();
            if (reader.Read() && (reader["P_Sale_Now"].ToString() != ""))
            {
                num11 = double.Parse(reader["P_Sale_Before"].ToString());
                num12 = double.Parse(reader["P_Sale_Now"].ToString()) - double.Parse(reader["P_Sale_Change"].ToString());
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            string pStr = "آخرین تغییر خرید";
            // The date suffix is added only when num5 differs from -1, so no date appears when no
            // history row was read.
            if (num5 != -1.0)
            {
                pStr = pStr + " [" + PersianDateHelper.FormatDateForDisplay(today) + "]";
            }
            string sStr = "آخرین تغییر فروش";
            if (num7 != -1.0)
            {
                sStr = sStr + " [" + PersianDateHelper.FormatDateForDisplay(time2) + "]";
            }
            // Rows are added in a fixed order: three buy rows in group 1, then three sale rows in
            // group 2.
            this.AddListData("آخرین قیمت خرید", num, num2, 1);
            this.AddListData(pStr, num5, num6, 1);
            this.AddListData("تغییر خرید", num9, num10, 1);
            this.AddListData("آخرین قیمت فروش", num3, num4, 2);
            this.AddListData(sStr, num7, num8, 2);
            this.AddListData("تغییر فروش", num11, num12, 2);
        }

        /// <summary>
        /// Val1 fills the second column and Val2 the third. Only Val1 is tested for the -1 marker,
        /// so a missing pair shows placeholders in both columns. Group 2 gets a pink background and
        /// a trailing dash on placeholders; any other group gets light green.
        /// </summary>
        private void AddListData(string Label, double Val1, double Val2, int GroupNum)
        {
            Color lightGreen = Color.LightGreen;
            string str2 = "";
            if (GroupNum == 2)
            {
                lightGreen = Color.Pink;
                str2 = "-";
            }
            string[] items = new string[] { Label, "", "" };
            if (Val1 == -1.0)
            {
                items[1] = "---- " + str2;
                items[2] = "---- " + str2;
            }
            else
            {
                items[1] = Utils.ToNumberStringList(Val1, true);
                items[2] = Utils.ToNumberStringList(Val2, true);
            }
            ListViewItem item = new ListViewItem(items) {
                BackColor = lightGreen
            };
            this.lvList.Items.Add(item);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form receives Escape even while the
        /// list view has focus.
        /// </summary>
        private void ShowPriceForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a docked, details-view list with three columns and wires the Load and KeyDown
        /// handlers. The form icon is taken from the form's own resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowPriceForm));
            this.lvList = new ListView();
            this.colType = new ColumnHeader();
            this.colSaleName = new ColumnHeader();
            this.colBuyName = new ColumnHeader();
            base.SuspendLayout();
            this.lvList.Columns.AddRange(new ColumnHeader[] { this.colType, this.colSaleName, this.colBuyName });
            this.lvList.Dock = DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.HideSelection = false;
            this.lvList.Location = new Point(0, 0);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.RightToLeftLayout = true;
            this.lvList.Size = new Size(0x1e4, 0xd3);
            this.lvList.TabIndex = 0x1f;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = View.Details;
            this.colType.Text = "نوع قیمت";
            this.colType.Width = 210;
            this.colSaleName.Text = "فروش";
            this.colSaleName.Width = 120;
            this.colBuyName.Text = "خرید";
            this.colBuyName.Width = 120;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1e4, 0xd3);
            base.Controls.Add(this.lvList);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new Size(500, 250);
            base.Name = "ShowPriceForm";
            this.Text = "شرح تغییرات قیمت";
            base.Load += new EventHandler(this.ShowPriceForm_Load);
            base.KeyDown += new KeyEventHandler(this.ShowPriceForm_KeyDown);
            base.ResumeLayout(false);
        }
    }
}
