/*
 * Exercises the bank and product forms end to end against a new database. Each test shows real
 * forms, fills their controls through Field, invokes private click handlers by reflection through
 * Call, and checks list views, status labels and table rows through Scalar. Execute seeds values
 * the forms do not set. Answer arms a timer that clicks the next modal message box and reports its
 * text, so handlers that warn or ask can run unattended. Open forms, the current user and the
 * timer are application-wide or static state, which the constructor and Dispose reset around every
 * test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Lookup;
using Database.Maintenance;
using EasyAccPlusServer.Factor;
using EasyAccPlusServer.Framework;
using EasyAccPlusServer.Products;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // Banks and products on a new database: the bank list with its add form and delete guard, the product list with
    // its add form, search and filters, the price change and its history.
    public partial class BaseDataTests : FreshFolder
    {
        /// <summary>
        /// StartDatabase runs first so the forms and Scalar find a database. User 1 is the one
        /// whose ID the product save stores in UserId.
        /// </summary>
        public BaseDataTests()
        {
            StartDatabase();
            User.CurrentUser = new User(1, "admin");
        }

        /// <summary>
        /// ToArray takes a snapshot because disposing a form removes it from Application.OpenForms
        /// while the loop walks it. Resetting CurrentUser keeps one test's login from reaching the
        /// next.
        /// </summary>
        public override void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            User.CurrentUser = new User();
            base.Dispose();
        }

        /// <summary>
        /// This looks up a non-public instance method by name. A misspelled name makes GetMethod
        /// return null and the call fail with NullReferenceException. An exception thrown inside
        /// the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// The shared connection is opened, used and closed again so the next form opens it fresh.
        /// </summary>
        private static void Execute(string sql)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2(sql);
            DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// This holds the one timer still waiting for a box. A new Answer stops it, so two timers
        /// never click the same box.
        /// </summary>
        private static Timer answering;

        // Answers the next message box with the button of the given result, and tells its text (a box that no
        // earlier call's box came to is left to this one).
        private static Func<string> Answer(DialogResult result)
        {
            string text = null;
            answering?.Stop();
            Timer timer = answering = new Timer { Interval = 100 };
            // Tick runs on the UI thread from the modal box's own message loop, so it fires while
            // the handler that showed the box is still blocked inside it. It takes the last modal
            // form, joins the texts of its first control's children with "|", and clicks
            // CancelButton for No or AcceptButton for any other result. If no box appears, text
            // stays null.
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (box == null) return;
                timer.Stop();
                text = string.Join("|", box.Controls[0].Controls.Cast<Control>().Select(c => c.Text));
                ((Button)(result == DialogResult.No ? box.CancelButton : box.AcceptButton)).PerformClick();
            };
            timer.Start();
            // The returned function is read after the handler returns, by which time Tick has
            // filled text.
            return () => text;
        }

        private static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        private static void AddBank(string name, string branch)
        {
            // Id -1 opens the form for a new bank.
            BankAddForm add = new BankAddForm(-1);
            add.Show();
            Field<TextBox>(add, "nameTextBox").Text = name;
            Field<TextBox>(add, "branchTextBox").Text = branch;
            Call(add, "SaveBtn_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, add.DialogResult);
        }

        [Fact]
        public void ABankAddedThroughItsFormIsListedWithTheCashBoxAndTheRemaindersAreSummed()
        {
            AddBank("ملت", "شعبه مرکزی");
            Execute("UPDATE Banks SET Unchecked = 2500 WHERE Name = 'ملت'");

            BankListForm list = new BankListForm();
            list.Show();
            ListView lstLV = Field<ListView>(list, "lstLV");

            // The added bank is listed first and the built-in cash box second, and ts5 counts both
            // rows. The Unchecked value of 2500 set through Execute appears in the ts10 text.
            Assert.Equal(new[] { "ملت", "نقد" }, lstLV.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
            Assert.Equal("شعبه مرکزی", lstLV.Items[0].SubItems[6].Text);
            Assert.Contains("2500", Field<ToolStripStatusLabel>(list, "ts10").Text);
            Assert.Equal("2", Field<ToolStripStatusLabel>(list, "ts5").Text);
        }

        [Fact]
        public void TheDeleteGuardKeepsTheCashBoxAndAnAccountWithARemainderAndDeletesAnEmptyOne()
        {
            AddBank("ملت", "");
            AddBank("صادرات", "");
            Execute("UPDATE Banks SET Balance = 100 WHERE Name = 'ملت'");
            BankListForm list = new BankListForm();
            list.Show();
            ListView lstLV = Field<ListView>(list, "lstLV");

            // Each guarded row raises a warning that Answer dismisses with OK, and neither row is
            // deleted. The cash box's message contains پیش فرض, and the account given a Balance of
            // 100 gets one containing مانده.
            foreach (string name in new[] { "نقد", "ملت" })
            {
                lstLV.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == name).Selected = true;
                Func<string> message = Answer(DialogResult.OK);
                Call(list, "tsbDelete_Click", null, EventArgs.Empty);
                Assert.Contains(name == "نقد" ? "پیش فرض" : "مانده", message());
            }
            lstLV.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "صادرات").Selected = true;
            // Yes maps to AcceptButton and confirms deleting the account with no remainder.
            // Afterwards only the cash box and ملت remain, 2 rows in all.
            Answer(DialogResult.Yes);
            Call(list, "tsbDelete_Click", null, EventArgs.Empty);

            Assert.Equal(2, (int)Scalar("SELECT COUNT(*) FROM Banks"));
            Assert.Equal(0, (int)Scalar("SELECT COUNT(*) FROM Banks WHERE Name = 'صادرات'"));
        }

        [Fact]
        public void MakingAnAccountPublicAddsANoteToItsRemarksButTheDefaultCashBoxStaysAsItIs()
        {
            AddBank("ملت", "");
            Execute("UPDATE Banks SET Info = 'حساب جاری' WHERE Name = 'ملت'");
            BankListForm list = new BankListForm();
            list.Show();
            ListView lstLV = Field<ListView>(list, "lstLV");

            lstLV.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "نقد").Selected = true;
            // The cash box is refused with a message, and its Info stays empty. For ملت, the table
            // gets a new line appended to Info, while the list shows the two lines joined by two
            // spaces and a dash.
            Func<string> message = Answer(DialogResult.OK);
            Call(list, "tsbInfo_Click", null, EventArgs.Empty);
            Assert.Contains("پیش فرض", message());
            lstLV.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "ملت").Selected = true;
            Call(list, "tsbInfo_Click", null, EventArgs.Empty);

            Assert.Equal("حساب جاری" + Environment.NewLine + "عمومی شد.", Scalar("SELECT Info FROM Banks WHERE Name = 'ملت'"));
            Assert.Equal("", Scalar("SELECT Info FROM Banks WHERE ID = 0"));
            Assert.Equal("حساب جاری  - عمومی شد.", lstLV.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "ملت").SubItems[7].Text);
        }

        private static ProductAddForm OpenProduct(int code, string key)
        {
            // The first argument is the product id and the last a help key. In the test below the
            // same id 1 updates product 1 with the edit key and saves a new product 2 with the
            // copy key.
            ProductAddForm add = new ProductAddForm(code, 0, "", "", false, key);
            add.Show();
            return add;
        }

        private static void SaveProduct(ProductAddForm add, string name, string buy, string sale)
        {
            Field<TextBox>(add, "codeTextBox").Text = name;
            Field<TextBox>(add, "costNumericBox").Text = buy;
            Field<TextBox>(add, "priceNumericBox").Text = sale;
            Call(add, "SaveBtn_Click", null, EventArgs.Empty);
            // OK means SaveBtn_Click ran to its end. A failed validation leaves the result unset
            // and fails this assertion.
            Assert.Equal(DialogResult.OK, add.DialogResult);
        }

        [Fact]
        public void EditingReadsTheSavedProductBackAndACopyIsSavedAsANewProduct()
        {
            ProductAddForm add = OpenProduct(0, "ProductListAdd.HelpProNew");
            Field<TextBox>(add, "nameTextBox2").Text = "SN-7";
            Field<TextBox>(add, "minStockNumericBox").Text = "4";
            SaveProduct(add, "مداد", "1000", "1500");

            ProductAddForm edit = OpenProduct(1, "ProductListEdit.HelpProEdit");
            Assert.Equal("مداد", Field<TextBox>(edit, "codeTextBox").Text);
            Assert.Equal("SN-7", Field<TextBox>(edit, "nameTextBox2").Text);
            Assert.Equal("1000", Field<TextBox>(edit, "costNumericBox").Text);
            Assert.Equal("4", Field<TextBox>(edit, "minStockNumericBox").Text);
            Assert.Equal("عمومی", Field<ComboBox>(edit, "secondaryCompletionCombo").Text);
            SaveProduct(edit, "مداد سیاه", "1100", "1600");

            SaveProduct(OpenProduct(1, "ProductListCopy.HelpProCopy"), "مداد قرمز", "1200", "1700");

            Assert.Equal("مداد سیاه", Scalar("SELECT ProductName FROM Products WHERE ProductId = 1"));
            Assert.Equal(1600.0, Scalar("SELECT SellingPrice FROM Products WHERE ProductId = 1"));
            // Only the name and prices were retyped, so the copy keeps the CurrName read from
            // product 1. It takes the next id, 2.
            Assert.Equal("SN-7", Scalar("SELECT CurrName FROM Products WHERE ProductId = 2"));
            Assert.Equal("مداد قرمز", Scalar("SELECT ProductName FROM Products WHERE ProductId = 2"));

            // the inventory edition adds and edits a product with the columns it has
            AppState.ProgramSettings.SelectedSoftware = Constants.Softwares.Inventory;
            // finally restores AccountingPlus even if a save fails, because SelectedSoftware is
            // static and seen by every later test.
            try
            {
                add = OpenProduct(0, "ProductListAdd.HelpProNew");
                Field<TextBox>(add, "nameTextBox").Text = "نرم";
                SaveProduct(add, "پاک کن", "0", "0");
                // Products 1 and 2 already exist, so the new product gets id 3, which the edit
                // form then reopens.
                SaveProduct(OpenProduct(3, "ProductListEdit.HelpProEdit"), "پاک کن سفید", "0", "0");
            }
            finally
            {
                AppState.ProgramSettings.SelectedSoftware = Constants.Softwares.AccountingPlus;
            }
            Assert.Equal("پاک کن سفید", Scalar("SELECT ProductName FROM Products WHERE ProductId = 3"));
            Assert.Equal("نرم", Scalar("SELECT ItemDesc FROM Products WHERE ProductId = 3"));
        }

        [Fact]
        public void APriceChangeIsKeptAndShownInThePriceHistory()
        {
            SaveProduct(OpenProduct(0, "ProductListAdd.HelpProNew"), "مداد", "1000", "1500");
            ProductPriceForm price = new ProductPriceForm();
            price.Show();
            // The form's only text box holds the percentage. A value of 10 raises the buying price
            // from 1000 to 1100 and the selling price from 1500 to 1650.
            price.Controls[0].Controls.OfType<TextBox>().Single().Text = "10";
            Call(price, "SaveBtn_Click", null, EventArgs.Empty);

            Assert.Equal(1100.0, Scalar("SELECT BuyingPrice FROM Products WHERE ProductId = 1"));
            Assert.Equal(1650.0, Scalar("SELECT SellingPrice FROM Products WHERE ProductId = 1"));

            ShowPriceForm history = new ShowPriceForm(1);
            history.Show();
            string[][] rows = Field<ListView>(history, "lvList").Items.Cast<ListViewItem>().Select(Row).ToArray();
            // The history has six rows, with the last buying price first, shown twice as 1000. Row
            // 4's second cell shows 1500.
            Assert.Equal(6, rows.Length);
            Assert.Equal(new[] { "آخرین قیمت خرید", "1000", "1000" }, rows[0]);
            Assert.StartsWith("آخرین تغییر خرید [", rows[1][0]);
            Assert.Equal("1500", rows[4][1]);
        }
    }
}
