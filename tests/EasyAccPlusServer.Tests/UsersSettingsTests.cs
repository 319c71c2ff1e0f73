/*
 * Drives the user, password, settings, reminder, profile, print-setting and data-check windows
 * against a new database for each test. User 1, named admin, is signed in at the start, and a
 * blank user is put back on Dispose. Private handlers are called by reflection through Call and
 * Click, and controls are found by name at any depth through Field. Dialogs runs an action while a
 * timer answers the modal windows it opens. It returns the texts of plain message windows, so
 * refusals can be compared word for word. Saved results are then reread through User,
 * Utils.InitValues or SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Lookup;
using Database.Maintenance;
using EasyAccPlusServer.Framework;
using EasyAccPlusServer.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // Users and their rights, the password, the settings window and the reminders, each on a new database.
    public class UsersSettingsTests : FreshFolder
    {
        public UsersSettingsTests()
        {
            StartDatabase();
            User.CurrentUser = new User(1, "admin");
            AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager("");
        }

        public override void Dispose()
        {
            // The signed-in user is static, so it is reset here; otherwise the next test would
            // start as this test's user.
            User.CurrentUser = new User();
            base.Dispose();
        }

        /// <summary>
        /// Looks for public and non-public instance methods alike, passes the arguments as given
        /// and returns the method's result.
        /// </summary>
        private static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);

        /// <summary>
        /// Calls a handler with the null sender and EventArgs.Empty that the helper passes for a
        /// click.
        /// </summary>
        private static void Click(object form, string name) => Call(form, name, null, EventArgs.Empty);

        /// <summary>
        /// Hides the base Field. Controls.Find searches every nested control and the first match is
        /// cast to T, so a missing name throws at [0]. ToolStrip items are not controls and cannot
        /// be found this way.
        /// </summary>
        private static new T Field<T>(object form, string name) where T : Control =>
            (T)((Control)form).Controls.Find(name, true)[0];

        // Runs the action; the newest dialog it opens goes to answer, a message is accepted and its text returned.
        private static List<string> Dialogs(Action action, Action<Form> answer = null)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // On each tick the last visible modal form in OpenForms is taken, which is the
                // newest dialog.
                Form open = null;
                foreach (Form form in Application.OpenForms)
                    if (form.Modal && form.Visible) open = form;
                if (open == null) return;
                // A form of any derived type goes to answer, which must then have been given or
                // the call throws. Only a plain Form is read as a message.
                if (open.GetType() != typeof(Form)) { answer(open); return; }
                // The text comes from the second control inside the dialog's first control, and
                // the accept button closes the dialog. The timer keeps running, so every message
                // of the same action is collected, in order.
                messages.Add(open.Controls[0].Controls[1].Text);
                open.AcceptButton.PerformClick();
            };
            timer.Start();
            action();
            timer.Dispose();
            return messages;
        }

        [Fact]
        public void AUserSavedWithAViewRightDeniedIsReadBackAtTheStartAndTheMainWindowHidesThatForm()
        {
            using (var form = new UserAddForm(-1))
            {
                // The load handler is called directly because the form is never shown, and it
                // fills the access grid before the grid is edited.
                Click(form, "OnFormLoad");
                Field<TextBox>(form, "nameTextBox").Text = "sara";
                // The row is located by the position of the PersonListForm entry in
                // UserAccess.AccessForms, so the grid must list rights in that array's order.
                // Unchecking column 1 denies the view.
                Field<DataGridView>(form, "accessGrid").Rows[Array.FindIndex(UserAccess.AccessForms, f => f.Tag == "PersonListForm")].Cells[1].Value = false;
                Click(form, "SaveBtn_Click");
            }
            // Makes the new user the default, with its ID read back by name from tbl_Users.
            User.SetDefault((int)Scalar("SELECT ID FROM tbl_Users WHERE Name='sara'"));

            // as Program.Start reads the user, then MainForm's load applies the rights
            User.CurrentUser = User.GetDefaultFirst();
            Assert.Equal("sara", User.CurrentUser.Name);
            using (var main = new MainForm())
            {
                Call(main, "ApplyUserAccess");
                Func<string, bool> available = name => ((ToolStripItem)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Available;
                // The denied PersonListForm right hides customersMenu, while remindersMenu, whose
                // right was left on, stays available.
                Assert.False(available("customersMenu"));
                Assert.True(available("remindersMenu"));
            }
        }

        [Fact]
        public void AUserWithAnEmptyOrATakenNameIsRefused()
        {
            using (var form = new UserAddForm(-1))
            {
                Click(form, "OnFormLoad");
                // The first save, with an empty name, is refused. "admin " with a trailing space
                // is then refused as the existing admin, so the space is not treated as a new
                // name, and the user count stays 1.
                Assert.Equal(new[] { "نام کاربری را وارد کنید." }, Dialogs(() => Click(form, "SaveBtn_Click")));
                Field<TextBox>(form, "nameTextBox").Text = "admin ";
                Assert.Equal(new[] { "این نام کاربری قبلا ثبت شده است." }, Dialogs(() => Click(form, "SaveBtn_Click")));
            }
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM tbl_Users")));
        }

        [Fact]
        public void ThePasswordChangesOnlyWhenTheOldOneMatchesAndTheNewOneIsTypedTwiceAlike()
        {
            using (var form = new UserPassForm(1))
            {
                // Each attempt fills the three boxes and returns the messages its save showed.
                Func<string, string, string, List<string>> change = (old, pass, repeat) =>
                {
                    Field<TextBox>(form, "oldTextBox").Text = old;
                    Field<TextBox>(form, "newTextBox").Text = pass;
                    Field<TextBox>(form, "repeatTextBox").Text = repeat;
                    return Dialogs(() => Click(form, "SaveBtn_Click"));
                };
                // A wrong current password is refused. The user starts with an empty password, so
                // "" counts as the right one.
                Assert.Equal(new[] { "رمز فعلی درست نیست." }, change("x", "123", "123"));
                // This attempt gives the right current password, so it is the repeat check that
                // refuses it. After both refusals the stored password is still empty.
                Assert.Equal(new[] { "تکرار رمز جدید با آن یکسان نیست." }, change("", "123", "124"));
                Assert.Equal("", User.Get(1).Password);
                // Only the attempt that passes both checks stores "123".
                Assert.Equal(new[] { "رمز عبور تغییر کرد." }, change("", "123", "123"));
            }
            Assert.Equal("123", User.Get(1).Password);
        }

        [Fact]
        public void ADisplaySettingHoldsAfterARestartAndTheWindowOpensOnTheTabItsCallerNames()
        {
            using (var form = new MainSettingsForm(0))
            {
                // Font index 6 and toolbar index 0 are saved. After InitValues reloads them, the
                // font reads back as 6 and toolbar index 0 reads back as image size 1.
                Field<ComboBox>(form, "fontBox").SelectedIndex = 6;
                Field<ComboBox>(form, "toolbarBox").SelectedIndex = 0;
                Call(form, "SaveDisplay");
            }
            Utils.InitValues();   // as the start reads them
            Assert.Equal(6, Utils.DisplayData.SoftwareFontIndex);
            Assert.Equal(1, Utils.DisplayData.MainToolbarImageSize);

            // Opening the window with 8 selects the tab whose first control is PatternSettings.
            using (var form = new MainSettingsForm(8))
                Assert.IsType<ValdaLor.SettingsUC.PatternSettings>(Field<TabControl>(form, "tabs").SelectedTab.Controls[0]);
        }

        [Fact]
        public void ADueReminderIsShownAtTheStartUntilReadAndALaterOneWaits()
        {
            using (var list = new ReminderListForm())
            {
                // One reminder is due today, written as the Persian numeric form of
                // DateTime.Today, and one is dated 1499/01/01. OpenAddForm(-1) opens a new add
                // form as a dialog, which the answer fills and saves.
                foreach (string[] reminder in new[] { new[] { "تماس با مشتری", PersianDateUtilities.PersianDateHelper.FormatPersianDateNumeric(DateTime.Today) }, new[] { "تمدید بیمه", "1499/01/01" } })
                    Dialogs(() => Call(list, "OpenAddForm", -1), add =>
                    {
                        Field<TextBox>(add, "Title").Text = reminder[0];
                        Field<TextBox>(add, "RemDate").Text = reminder[1];
                        Field<Button>(add, "saveButton").PerformClick();
                    });
                // a date that is none is refused
                using (var add = new TableAddForm(list, -1))
                {
                    Field<TextBox>(add, "Title").Text = "بد";
                    Field<TextBox>(add, "RemDate").Text = "1405/13/40";
                    // Month 13 and day 40 make 1405/13/40 no date, so only the format hint is
                    // shown. The form is built directly so its message can be collected.
                    Assert.Equal(new[] { "تاریخ را به شکل 1403/01/15 وارد کنید." }, Dialogs(() => Click(add, "SaveBtn_Click")));
                }
            }
            // Both saved reminders start unread, with InUser 0, and the refused one was not
            // stored.
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Reminder WHERE InUser=0")));

            using (var form = new ReminderForm())
            {
                form.Show();
                ListView rows = Field<ListView>(form, "lstLV");
                // The start window lists only the due reminder, which is read in the next step.
                Assert.Equal("تماس با مشتری", Assert.Single(rows.Items.Cast<ListViewItem>()).SubItems[1].Text);
                Field<Button>(form, "readButton").PerformClick();
            }
            // After read, only the later reminder still has InUser 0, so reading changed the due
            // reminder's state.
            Assert.Equal("تمدید بیمه", Scalar("SELECT Title FROM Reminder WHERE InUser=0"));
        }
    
        [Fact]
        public void TheShopsDetailsAndThePrintHeaderAreKeptWhereThePrintsReadThem()
        {
            using (var form = new EasyAccPlusServer.About.ProfileForm())
            {
                // The shop's name and phone are stored through the profile window. The print
                // settings below then choose paper index 1 and leave the phone out of the header.
                Field<TextBox>(form, "nameTextBox").Text = "فروشگاه نمونه";
                Field<TextBox>(form, "telTextBox").Text = "تلفن داخلی";
                Click(form, "SaveBtn_Click");
            }
            using (var form = new EasyAccPlusServer.Setting.PrintSettingForm())
            {
                Field<ComboBox>(form, "paperBox").SelectedIndex = 1;
                Field<CheckBox>(form, "telBox").Checked = false;
                Click(form, "SaveBtn_Click");
            }
            Utils.InitValues();
            // BuildContactBlock is private and static, so it is called by reflection with the
            // reloaded fonts and "100". The header keeps the name and drops the phone.
            string header = (string)typeof(MainForm).Assembly.GetType("ReceiptPrinting.ReceiptBuilder").GetMethod("BuildContactBlock", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { Utils.DisplayData.Fonts, "100" });
            Assert.Contains("فروشگاه نمونه", header);
            Assert.DoesNotContain("تلفن داخلی", header);
            Assert.Equal(1, Utils.DisplayData.PaperSize);
        }

        [Fact]
        public void TheCheckCountsTheInvoicesWhoseTotalIsNotTheirLinesAndTheStockOfDeletedProducts()
        {
            Utils.OpenConnection();
            // Sale 1 has one line of 2 × 200 = 400, less its discount of 20, which gives 380 and
            // matches its total. Sale 2 has the same line but a total of 500, so only it is
            // counted. The stock row names product code 999, which the asserts count as a deleted
            // product.
            foreach (string sql in new[] { "INSERT INTO [Sell] (SellID, SellTotal, SellDiscount, SellTax) VALUES (1, 380, 20, 0)", "INSERT INTO [Sell] (SellID, SellTotal, SellDiscount, SellTax) VALUES (2, 500, 0, 0)",
                "INSERT INTO Sellgoods (ID, SellID, ProductID, Quantity, Price, Discount, Tax) VALUES (1, 1, 0, 2, 200, 0, 0)", "INSERT INTO Sellgoods (ID, SellID, ProductID, Quantity, Price, Discount, Tax) VALUES (2, 2, 0, 2, 200, 0, 0)",
                "INSERT INTO Stock (ProCode, StoreID, Qty1) VALUES (999, 1, 5)" })
                DatabaseHelper.ExecuteNonQuery2(sql);
            DatabaseHelper.MainConnection.Close();
            using (var form = new CheckingForm())
            {
                form.Show();
                // Each row's text is a check's title and its second subitem that check's count. No
                // buy invoices were written, so their count is 0.
                var counts = Field<ListView>(form, "lstLV").Items.Cast<ListViewItem>().ToDictionary(item => item.Text, item => item.SubItems[1].Text);
                Assert.Equal("1", counts["فاکتور فروش که مبلغ کل آن با جمع اقلامش یکی نیست"]);
                Assert.Equal("0", counts["فاکتور خرید که مبلغ کل آن با جمع اقلامش یکی نیست"]);
                Assert.Equal("1", counts["موجودی انبار کالاهای حذف شده"]);
            }
        }
    }
}
