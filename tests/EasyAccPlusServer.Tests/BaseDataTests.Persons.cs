/*
 * Tests drive the real forms the way a user would. Field fills their private controls, Call runs
 * their private click handlers, and Answer answers any message box they raise. Answer is set up
 * before the click, because the box blocks the handler until it is answered. Execute seeds the
 * rows the forms refer to. Results are read back from list rows through Row or from the tables
 * through Scalar. SavePerson, AddRow and Delete wrap these steps for PersonAddForm, the shared
 * TableAddForm and a list's delete button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using EasyAccPlusServer.Framework;
using EasyAccPlusServer.Report;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // Persons (the first commit's PersonAddForm and the person list) and the base lists of the shared TableListForm.
    public partial class BaseDataTests
    {
        // Saves a person through PersonAddForm (its own validation first); returns the message it refused with, or null.
        private static string SavePerson(int id, string name, string lastName = "", string mobile = "", string nationalCode = "", int kind = 0, string salary = "")
        {
            // An id of -1 opens the form for a new person; any other id edits that stored person,
            // as the edits of IDs 1 and 2 below show.
            PersonAddForm add = new PersonAddForm(id);
            add.Show();
            Field<TextBox>(add, "nameTextBox").Text = name;
            Field<TextBox>(add, "lastNameTextBox").Text = lastName;
            Field<TextBox>(add, "mobileTextBox").Text = mobile;
            Field<TextBox>(add, "nationalCodeTextBox").Text = nationalCode;
            // Kind 2 is the kind whose salary text is checked, as the refused non-numeric salary
            // in the second test shows.
            Field<ComboBox>(add, "kindComboBox").SelectedIndex = kind;
            Field<TextBox>(add, "salaryTextBox").Text = salary;
            // Only a new person asks for a card number; the first test expects the first one to be
            // 1001.
            if (id == -1) Call(add, "btnGetKeyCard_Click", null, EventArgs.Empty);
            // Armed before the click, because a refusal shows a modal box that holds SaveBtn_Click
            // until the timer answers it with OK.
            Func<string> message = Answer(DialogResult.OK);
            Call(add, "SaveBtn_Click", null, EventArgs.Empty);
            // The form reports a save only by setting DialogResult to OK; any other value means a
            // box refused it, and that box's text is returned.
            bool saved = add.DialogResult == DialogResult.OK;
            add.Dispose();
            return saved ? null : message();
        }

        /// <summary>
        /// Creates and shows a list form of the given type, which the tests then read and drive
        /// through its private fields.
        /// </summary>
        private static T ShowList<T>() where T : TableListForm, new()
        {
            T list = new T();
            list.Show();
            return list;
        }

        /// <summary>
        /// Saves one row through the list's TableAddForm: id -1 adds, an existing id edits that
        /// row; column names the control to fill, and ListFill reloads the list so the text shows.
        /// </summary>
        private static void AddRow(TableListForm list, int id, string column, string text)
        {
            TableAddForm add = new TableAddForm(list, id);
            add.Show();
            add.Controls.Find(column, false)[0].Text = text;
            Call(add, "SaveBtn_Click", null, EventArgs.Empty);
            list.ListFill();
        }

        // Deletes the list's row that holds the text; returns the message of a refusal, or null.
        private static string Delete(TableListForm list, string text)
        {
            ListView rows = Field<ListView>(list, "lstLV");
            // The first row any of whose cells contains the text is selected; if no row matches,
            // First throws.
            rows.Items.Cast<ListViewItem>().First(i => Row(i).Contains(text)).Selected = true;
            // Yes answers whichever box the delete raises: the confirmation, which lets the delete
            // go on, or a refusal.
            Func<string> message = Answer(DialogResult.Yes);
            Field<ToolStripButton>(list, "tsbDelete").PerformClick();
            // Text holding the confirmation question means the delete was asked and went ahead, so
            // null is returned; any other text is the refusal.
            return message().Contains("حذف انجام گردد") ? null : message();
        }

        [Fact]
        public void APersonSavedThroughPersonAddFormIsListedWithItsCardNumberAndOfferedAsTheSellInvoicesParty()
        {
            // Seeds the group whose name the person's row is expected to show.
            Execute("INSERT INTO PERSONGROUPS VALUES (1, 'عمده')");
            Assert.Null(SavePerson(-1, "علی", "رضایی", "09120000001"));
            // A sell invoice of 5000 for person 1 gives the row's balance cell its value.
            Execute("INSERT INTO Sell (SellID, SellNumber, SellDate, PersonID, PersonName, SellTotal, SellPre) VALUES (1, '1', '2026-01-01', 1, 'علی رضایی', 5000, FALSE)");

            PersonListForm list = ShowList<PersonListForm>();
            Assert.Equal(new[] { "1001", "علی رضایی", "عمده", "", "09120000001", "5000 بدهکار" }, Row(Field<ListView>(list, "lstLV").Items[0]));

            // The sell-invoice report offers the saved person among the names of its first filter.
            AllFactorReportForm invoices = new AllFactorReportForm(DocTypes.SellFactor);
            invoices.Show();
            Assert.Contains("علی رضایی", Field<ToolStripComboBox>(invoices, "FirstFilterBox").Items.Cast<object>().Select(p => p.ToString()));
        }

        [Fact]
        public void PersonAddFormRefusesWhatItsValidationRefusesAndSavesAnEdit()
        {
            // A name made only of a space counts as empty.
            Assert.Contains("لطفا این قسمت را پر کنید.", SavePerson(-1, " "));
            Assert.Null(SavePerson(-1, "علی", nationalCode: "0012345678"));
            // Saving the same name again is refused by name, and a different name with the saved
            // national code is refused by that code.
            Assert.Contains("شخصی با این نام قبلا ثبت شده است", SavePerson(-1, "علی"));
            Assert.Contains("کد ملی قبلا", SavePerson(-1, "رضا", nationalCode: "0012345678"));
            Assert.Contains("مقدار وارد شده معتبر نیست.", SavePerson(-1, "رضا", kind: 2, salary: "بسیار"));
            // This valid save becomes the person with ID 2, whom the code clash below edits.
            Assert.Null(SavePerson(-1, "رضا", kind: 2, salary: "15000000"));
            // Giving person 2 the code 1001, which person 1 got, makes an edit of person 2 fail on
            // a duplicate code; 1002 is written back afterwards.
            Execute("UPDATE Persons SET PERSON_CODE = 1001 WHERE ID = 2");
            Assert.Contains("این کد قبلا", SavePerson(2, "رضا", salary: "15000000"));
            Execute("UPDATE Persons SET PERSON_CODE = 1002 WHERE ID = 2");

            Assert.Null(SavePerson(1, "علی", "احمدی", nationalCode: "0012345678"));
            // The stored Name is the first name and the last name joined by a space.
            Assert.Equal("علی احمدی", Scalar("SELECT Name FROM Persons WHERE ID = 1"));
            Assert.Equal(15000000, Convert.ToInt32(Scalar("SELECT Salary FROM Persons WHERE ID = 2")));
        }

        [Fact]
        public void APhotoPickedIsKeptWithThePersonAndDeletedOnRequest()
        {
            // The picture is written to the app folder, and its path is set on the private
            // pickedPhoto field instead of going through a picking dialog.
            string picked = Path.Combine(AppState.ProgramSettings.AppDirectory, "PersonTemp.jpg");
            new Bitmap(20, 20).Save(picked);
            PersonAddForm add = new PersonAddForm(-1);
            add.Show();
            Field<TextBox>(add, "nameTextBox").Text = "علی";
            Field<TextBox>(add, "codeTextBox").Text = "7";
            add.GetType().GetField("pickedPhoto", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(add, picked);
            Call(add, "SaveBtn_Click", null, EventArgs.Empty);
            // On save the photo is kept under a name made from the new person's ID, 1 here.
            string kept = Path.Combine(AppState.ProgramSettings.AppDirectory, "Person1.jpg");
            Assert.True(File.Exists(kept));

            PersonAddForm edit = new PersonAddForm(1);
            edit.Show();
            Assert.Equal(kept, Path.GetFullPath(Field<PictureBox>(edit, "photoPictureBox").ImageLocation));
            // The delete asks first, and Yes lets it remove the file.
            Answer(DialogResult.Yes);
            Call(edit, "btnDeletePic_Click", null, EventArgs.Empty);
            Assert.False(File.Exists(kept));
        }

        [Fact]
        public void ACostTypeAddedThroughTheSharedListIsTheTypeACostDocumentNamesAndIsFoundBySearch()
        {
            CostTypeListForm list = ShowList<CostTypeListForm>();
            // The two new rows get IDs 1 and 2, and the third call edits row 2 instead of adding
            // one.
            AddRow(list, -1, "Name", "اجاره");
            AddRow(list, -1, "Name", "حمل و نقل");
            AddRow(list, 2, "Name", "کرایه حمل");
            Func<string> message = Answer(DialogResult.OK);
            // A form saved with nothing typed is refused through the OK-answered box.
            TableAddForm empty = new TableAddForm(list, -1);
            empty.Show();
            Call(empty, "SaveBtn_Click", null, EventArgs.Empty);
            Assert.Contains("را وارد کنید", message());

            // Setting the search text alone filters the list, with no button pressed.
            Field<ToolStripTextBox>(list, "searchBox").Text = "کرایه";
            Assert.Equal(new[] { "کرایه حمل" }, Field<ListView>(list, "lstLV").Items.Cast<ListViewItem>().Select(i => i.Text));
            // The Cost row names type 2, so the join returns the edited name.
            Execute("INSERT INTO Cost (CostID, CostTotal, CostTypeID) VALUES (1, 700, 2)");
            Assert.Equal("کرایه حمل", Scalar("SELECT T.Name FROM Cost C INNER JOIN CostTypes T ON T.ID = C.CostTypeID"));
        }

        [Fact]
        public void WhatADocumentOrAPersonUsesIsNotDeletedAndWhatNothingUsesIs()
        {
            Execute("INSERT INTO PERSONGROUPS VALUES (1, 'عمده'), (2, 'خرده')");
            // Person 2 has group 0, so no one uses group 2.
            Execute("INSERT INTO Persons (ID, Name, GROUP_ID) VALUES (1, 'علی', 1), (2, 'رضا', 0)");
            // The receipt refers to person 1 and the cost below to type 1; these references are
            // what block the deletes.
            Execute("INSERT INTO Receive (ReceiveID, ReceiveTotal, PersonID) VALUES (1, 100, 1)");
            Execute("INSERT INTO CostTypes VALUES (1, 'اجاره'), (2, 'حمل')");
            Execute("INSERT INTO Cost (CostID, CostTotal, CostTypeID) VALUES (1, 700, 1)");

            foreach (TableListForm list in new TableListForm[] { ShowList<PersonListForm>(), ShowList<PersonGroupListForm>(), ShowList<CostTypeListForm>() })
            {
                // For each list, the first name is the row that a document or a person refers to,
                // and the second is a row nothing refers to.
                string used = list is PersonListForm ? "علی" : list is PersonGroupListForm ? "عمده" : "اجاره";
                string unused = list is PersonListForm ? "رضا" : list is PersonGroupListForm ? "خرده" : "حمل";
                Assert.Contains("قابل حذف نیست", Delete(list, used));
                Assert.Null(Delete(list, unused));
                // After one refusal and one delete, the used row is the only row left.
                Assert.Contains(used, Row(Assert.Single(Field<ListView>(list, "lstLV").Items.Cast<ListViewItem>())));
            }
        }
    }
}
