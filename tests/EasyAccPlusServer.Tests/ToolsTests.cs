/*
 * These tests drive the tools, text-message, history and about windows directly. Each test opens a
 * form with Open, sets its controls and reads labels, list views or the outbox file. The
 * constructor sets the licence state and seeds three persons and two groups before every test.
 * Buttons that open modal windows run inside WithDialogs, whose WinForms timer handles each dialog
 * while the click is still blocked in it. Sent messages are checked through SmsOutbox.txt, which
 * holds one line per message: the mobile number, a tab, then the text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PersianDateUtilities;
using App.Lookup;
using Database.Maintenance;
using EasyAccPlusServer.About;
using EasyAccPlusServer.Evidence;
using EasyAccPlusServer.Factor;
using EasyAccPlusServer.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The tools window (today's dates, unit conversion) and the text messages sent from a list and to a group.
    public class ToolsTests : FreshFolder
    {
        /// <summary>
        /// Sends are observed only through this file. The refusal test asserts the file does not
        /// exist, so a send that is refused must not create it.
        /// </summary>
        private string Outbox => Path.Combine(_folder, "SmsOutbox.txt");

        public ToolsTests()
        {
            // The licence state is set before anything else. The history test expects the About
            // window built from this state to read "not registered".
            global::AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager(LicenceKey);
            Start();
        }

        // Apart from the constructor: DatabaseHelper builds its connection from the settings loaded above.
        private static void Start()
        {
            StartDatabase();
            Utils.OpenConnection();
            // Persons 1 and 3 are in group 1 and person 2 is in group 2. Person 3 has no mobile,
            // so a send to group 1 produces exactly one message.
            DatabaseHelper.ExecuteNonQuery2("INSERT INTO Persons (ID, Name, Title, Mobile, GROUP_ID) VALUES (1, 'علی رضایی', 'آقای', '09121111111', 1), " +
                "(2, 'مینا کریمی', 'خانم', '09122222222', 2), (3, 'شرکت نمونه', '', '', 1)");
            DatabaseHelper.ExecuteNonQuery2("INSERT INTO PERSONGROUPS (ID, NAME) VALUES (1, 'مشتریان'), (2, 'تامین کنندگان')");
            // The connection is left closed. Tests that write rows reopen it with
            // Utils.OpenConnection and close it again afterwards.
            DatabaseHelper.MainConnection.Close();
        }

        private static T Open<T>(T form) where T : Form
        {
            // Show raises Load, and DoEvents processes the pending messages, so the controls are
            // built before the test sets or reads them.
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Runs the action; meanwhile does what the step says to each modal window it opens, and tells their texts.
        private static string WithDialogs(Action action, Action<Form> step)
        {
            string texts = "";
            // This is a System.Windows.Forms timer, so Tick runs on the UI thread. It fires only
            // while a message loop pumps, such as the modal loop the action is blocked in.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last modal form in OpenForms is taken as the dialog on top. A tick with no
                // modal form open does nothing.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null) return;
                // This gathers the Text of each top-level control and of its direct children, one
                // level deep only, joined by "|". Each handled tick adds one line.
                texts += string.Join("|", dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Prepend(c)).Select(c => c.Text)) + "\n";
                step(dialog);
            };
            timer.Start();
            // The action runs synchronously and returns only once every dialog it opened has been
            // closed by a step.
            action();
            // Disposing the timer stops it, so it cannot act on dialogs opened later in the same
            // test.
            timer.Dispose();
            return texts;
        }

        private static void Accept(Form dialog)
        {
            dialog.AcceptButton.PerformClick();
        }

        /// <summary>
        /// Find is called with searchAllChildren set to false, so only direct children of the form
        /// match. Indexing with [0] throws when no control has that name.
        /// </summary>
        private static T Named<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, false)[0];

        [Fact]
        public void ZamanFormShowsTodayAndASolarAndHijriDayComeOutRight()
        {
            ZamanForm form = Open(new ZamanForm());
            // Only the end of each label is checked, against the current Persian and Hijri years,
            // because the full text changes from day to day.
            Assert.EndsWith(new PersianCalendar().GetYear(DateTime.Today).ToString(), Field<Label>(form, "lblShamsiDate").Text);
            Assert.Equal(DateTime.Today.ToLongDateString(), Field<Label>(form, "lblDate").Text);
            Assert.EndsWith(new HijriCalendar().GetYear(DateTime.Today).ToString(), Field<Label>(form, "lblQomariDate").Text);
            form.Close();

            // A fixed day checks the Persian and Hijri day names and long-date formats against
            // known text, independent of today's date.
            DateTime day = new DateTime(2024, 7, 7);
            Assert.Equal("یکشنبه 17 تیر 1403", PersianDateHelper.GetPersianDayName(day) + " " + PersianDateHelper.FormatLongPersianDate(day));
            Assert.Equal("الاحد 1 محرم 1446", Zaman.GetQamariDay(day) + " " + Zaman.GetLongQamariDate(day));
        }

        [Fact]
        public void TheToolsWindowConvertsKilogramsToGramsAndBack()
        {
            MainToolsForm form = Open(new MainToolsForm());
            // In group 1, index 0 is kilograms and index 2 is grams, as the results show. 2 kg
            // gives "= 2000 g", and 1500 g gives "= 1.5 kg".
            Field<ComboBox>(form, "groupComboBox").SelectedIndex = 1;
            Field<ComboBox>(form, "fromComboBox").SelectedIndex = 0;
            Field<ComboBox>(form, "toComboBox").SelectedIndex = 2;
            // No button is clicked. Changing the value text is enough for the result label to be
            // recomputed.
            Field<TextBox>(form, "valueTextBox").Text = "2";
            Assert.Equal("= 2000 g", Field<Label>(form, "resultLabel").Text);

            Field<ComboBox>(form, "fromComboBox").SelectedIndex = 2;
            Field<ComboBox>(form, "toComboBox").SelectedIndex = 0;
            Field<TextBox>(form, "valueTextBox").Text = "1500";
            Assert.Equal("= 1.5 kg", Field<Label>(form, "resultLabel").Text);
            form.Close();
        }

        [Fact]
        public void TwoMessagesOfTheBuyInvoiceListReachTheOutbox()
        {
            Utils.OpenConnection();
            // The dates use the #yyyy-MM-dd# literal form. Invoices 501 and 502 are tied to
            // persons 1 and 2, whose mobiles become the recipients.
            DatabaseHelper.ExecuteNonQuery2("INSERT INTO Buy (BuyID, BuyNumber, BuyDate, PersonID, PersonName, BuyTotal, BuyDesc) VALUES " +
                "(1, '501', #" + DateTime.Today.ToString("yyyy-MM-dd") + "#, 1, 'علی رضایی', 9900, ''), (2, '502', #" + DateTime.Today.ToString("yyyy-MM-dd") + "#, 2, 'مینا کریمی', 5000, '')");
            DatabaseHelper.MainConnection.Close();
            FactorListForm list = Open(new FactorListForm(DocTypes.BuyFactor));
            // Selecting every row makes both invoices receive a message.
            foreach (ListViewItem item in Field<ListView>(list, "FactorListView").Items)
                item.Selected = true;

            // SendSmsClick is a non-public handler, so it is invoked through reflection with a
            // null sender. The step clicks send on the dialog and then closes it, which lets the
            // action return.
            WithDialogs(() => typeof(FactorListForm).GetMethod("SendSmsClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, EventArgs.Empty }),
                dialog => { Named<Button>(dialog, "sendButton").PerformClick(); dialog.Close(); });

            // the buy invoice's text with each invoice's number and amount
            Assert.Equal(new[] { "09121111111\tفاکتور 501: ۹۹۰۰", "09122222222\tفاکتور 502: ۵۰۰۰" }, File.ReadAllLines(Outbox).OrderBy(l => l));
            list.Close();
        }

        [Fact]
        public void AnIssuedChequesTextReachesItsPayeesMobileWithItsFigures()
        {
            // The due date is three days from today, and the same value is used for both date
            // columns.
            string day = "#" + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd") + "#";
            Utils.OpenConnection();
            // Status 1 and the payee name of person 1 give a cheque whose message goes to person
            // 1's mobile.
            DatabaseHelper.ExecuteNonQuery2("INSERT INTO BuyCheck (BltID, cn, Name, drclaccead, BankTitle, ChDate, AccDate, Amount, Status) VALUES (1, '123456', 'علی رضایی', 1, 'ملت', " + day + ", " + day + ", 120000, 1)");
            DatabaseHelper.MainConnection.Close();
            BuyCheckListForm list = Open(new BuyCheckListForm(0, ""));
            // The list is filled by its Activated handler, which is called here through reflection
            // rather than by activating the window.
            typeof(BuyCheckListForm).GetMethod("BuyCheckListForm_Activated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, EventArgs.Empty });
            Field<ListView>(list, "ListView").Items[0].Selected = true;

            WithDialogs(() => typeof(BuyCheckListForm).GetMethod("SmsButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, EventArgs.Empty }),
                dialog => { Named<Button>(dialog, "sendButton").PerformClick(); dialog.Close(); });
            // The expected text uses the application's own number and date formatting, so the test
            // follows those formats wherever they are defined.
            Assert.Equal(new[] { "09121111111\tچک ملت مبلغ " + Utils.ToNumberString(120000, true) + " سررسید " + PersianDateUtilities.PersianDateHelper.FormatDateForDisplay(DateTime.Today.AddDays(3)) }, File.ReadAllLines(Outbox));
            list.Close();
        }

        [Fact]
        public void AGroupsTextReachesItsMembersWithAMobileNumberUnderTheirNames()
        {
            SMSGroupSendForm form = Open(new SMSGroupSendForm());
            // Group 1 holds persons 1 and 3. Only person 1 has a mobile, which gives the one
            // message asserted below.
            Field<ComboBox>(form, "groupComboBox").SelectedItem = "مشتریان";
            // {0} is replaced by each recipient's name, as the expected outbox line shows.
            Field<TextBox>(form, "textBox").Text = "{0} گرامی، سلام";

            string said = WithDialogs(() => Named<Button>(form, "sendButton").PerformClick(), Accept);
            Assert.Contains("1 پیامک ارسال شد.", said);
            Assert.Equal(new[] { "09121111111\tعلی رضایی گرامی، سلام" }, File.ReadAllLines(Outbox));
        }

        [Fact]
        public void TheHistoryListsTheUpdateCheckUtilsRecordedAndTheAboutAndUpdateWindowsTellTheVersion()
        {
            Utils.OpenConnection();
            // CheckUpdates records at least one trace row. The history then shows "TableList" in
            // the second column of its first row.
            Utils.CheckUpdates();
            DatabaseHelper.MainConnection.Close();
            // The database version shown in the history and the program version shown in the
            // update window are both expected to equal this assembly's version.
            string version = typeof(MainToolsForm).Assembly.GetName().Version.ToString();

            HistoryForm history = Open(new HistoryForm());
            Assert.Equal("TableList", Named<ListView>(history, "traceList").Items[0].SubItems[1].Text);
            Assert.EndsWith("نسخه پایگاه داده: " + version, history.Controls[1].Text);
            Assert.Contains("وضعیت مجوز: ثبت نشده", Named<Label>(new AboutForm(), "textLabel").Text);
            Assert.Equal("نسخه برنامه: " + version + "\nبرنامه به روز است: نسخه جدیدتری منتشر نشده است.", Named<Label>(new UpdateForm(false), "textLabel").Text);
        }

        [Fact]
        public void EmptyTextsAreRefusedACommentTheVendorRefusesIsKeptUnsentAndNoNumberIsNotConverted()
        {
            SMSGroupSendForm group = Open(new SMSGroupSendForm());
            // A single space is refused in the same way as an empty text, so the text is checked
            // after whitespace is ignored.
            Field<TextBox>(group, "textBox").Text = " ";
            string said = WithDialogs(() => Named<Button>(group, "sendButton").PerformClick(), Accept);
            Assert.Contains(SMSSendingForm.EmptyText, said);

            // An empty message is not sent. Its row's fourth column shows EmptyText and no outbox
            // file is written.
            SMSSendingForm sending = Open(new SMSSendingForm(new System.Collections.Generic.List<SMSMessage> { new SMSMessage("شرکت نمونه", "021-1234", "") }));
            Named<Button>(sending, "sendButton").PerformClick();
            Assert.Equal(SMSSendingForm.EmptyText, Field<ListView>(sending, "messageList").Items[0].SubItems[3].Text);
            Assert.False(File.Exists(Outbox));

            CommentListForm comments = Open(new CommentListForm());
            Named<TextBox>(comments, "commentTextBox").Text = "گزارش سود ماهانه اضافه شود";
            said = WithDialogs(() => Named<Button>(comments, "sendButton").PerformClick(), Accept);
            Assert.Contains("ارسال نشد", said);
            // A comment whose send fails stays in the list, with its text and the "ارسال نشد"
            // state beside it.
            Assert.Equal(new[] { "گزارش سود ماهانه اضافه شود", "ارسال نشد" }, Named<ListView>(comments, "commentList").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(c => c.Text));

            MainToolsForm tools = Open(new MainToolsForm());
            Field<TextBox>(tools, "valueTextBox").Text = "دو";
            // A value that is not a number leaves the result label empty and shows no error.
            Assert.Equal("", Field<Label>(tools, "resultLabel").Text);
        }
    }
}
