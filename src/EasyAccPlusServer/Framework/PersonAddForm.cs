/*
 * Validates and edits one person record. TabForm_Validating checks each field when its control is
 * validated. Checks that fail switch the tab control to the page that holds the field, where one
 * is set, and report an error string. Selection handlers show or hide the salary and insurance
 * pages, fill the group code, and swap labels for the person type. Picture buttons copy a chosen
 * photo into the application directory or delete a stored one. Duplicate checks and photo deletion
 * share the personId field, and pickedPhoto is shared by the two picture handlers.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using ValdaLor.Controls;
using ValdaLor.Classes;
using ValdaLor.Forms;

using AppState;
using Database.Maintenance;
using StringTable2;

namespace EasyAccPlusServer.Framework
{
    public partial class PersonAddForm : LocalForm
    {
        /// <summary>
        /// Each branch matches e.Control.Name against a looked-up string and sets PerformDefault to
        /// false. On failure it sets ErrorString, clears ValidateOK and returns at once, so only
        /// the first failing rule is reported. A control that matches no branch leaves e untouched.
        /// </summary>
        private void TabForm_Validating(object sender, ValidateProEventArgs e)
        {
            if (e.Control.Name == StringTable.Lookup2(30538))
            {
                e.PerformDefault = false;
                if (nameTextBox.Text.Trim() == "")
                {
                    tabs.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(538474);
                    e.ValidateOK = false;
                    return;
                }
                else
                {
                    // The duplicate lookup runs only when last name and mobile are both blank. It
                    // checks the trimmed name with empty strings for the other two fields, passing
                    // this.personId as the final argument.
                    if (lastNameTextBox.Text.Trim() == "" && mobileTextBox.Text.Trim() == "" &&
                        DatabaseHelper.RecordExists2(StringTable.Lookup2(1161674), StringTable.Lookup2(132458),
                            nameTextBox.Text.Trim(), StringTable.Lookup2(132514), "",
                            StringTable.Lookup2(132388), "", StringTable.Lookup2(132750), this.personId))
                    {
                        tabs.SelectedIndex = 0;
                        e.ErrorString = StringTable.Lookup2(538568);
                        e.ValidateOK = false;
                        return;
                    }
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1162640))
            {
                e.PerformDefault = false;
                // Last name is required only under two LookupTextTen settings and only when
                // TabCount is exactly 4. TabCount changes when kindComboBox_SelectedIndexChanged
                // removes or re-adds two pages, so this rule depends on the selected kind.
                if (ProgramSettings.LookupTextTen == StringTable.Lookup2(1162672) ||
                    ProgramSettings.LookupTextTen == StringTable.Lookup2(1162688))
                {
                    if (tabs.TabCount == 4 && lastNameTextBox.Text.Trim() == "")
                    {
                        tabs.SelectedIndex = 0;
                        e.ErrorString = StringTable.Lookup2(538474);
                        e.ValidateOK = false;
                        return;
                    }
                }

                // When mobile is blank, the name and last name pair is checked for duplicates,
                // with an empty mobile value.
                if (mobileTextBox.Text.Trim() == "" && DatabaseHelper.RecordExists2(StringTable.Lookup2(1161674),
                        StringTable.Lookup2(132458), nameTextBox.Text.Trim(), StringTable.Lookup2(132514),
                        lastNameTextBox.Text.Trim(), StringTable.Lookup2(132388), "",
                        StringTable.Lookup2(132750), this.personId))
                {
                    tabs.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(538568);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(81806))
            {
                e.PerformDefault = false;
                // This branch always runs the lookup on all three trimmed values. It passes a
                // different column name before personId than the two branches above, and it
                // reports its own message.
                if (DatabaseHelper.RecordExists2(StringTable.Lookup2(1161674), StringTable.Lookup2(132458),
                        nameTextBox.Text.Trim(), StringTable.Lookup2(132514),
                        lastNameTextBox.Text.Trim(), StringTable.Lookup2(132388),
                        mobileTextBox.Text.Trim(), StringTable.Lookup2(145134), this.personId))
                {
                    tabs.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(1162724);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1162860))
            {
                e.PerformDefault = false;
                // The code must be non-blank first. Only then is it checked for uniqueness through
                // the single-column RecordExists.
                if (codeTextBox.Text.Trim() == "")
                {
                    tabs.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(538474);
                    e.ValidateOK = false;
                    return;
                }
                else if (DatabaseHelper.RecordExists(StringTable.Lookup2(1161674), StringTable.Lookup2(429716),
                    codeTextBox.Text.Trim(), StringTable.Lookup2(132750), this.personId))
                {
                    tabs.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(1162884);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1162992))
            {
                e.PerformDefault = false;
                if (salaryTextBox.Text.Trim() == "")
                {
                    // Salary fields sit on tab index 2, so errors switch to that page.
                    tabs.SelectedIndex = 2;
                    e.ErrorString = StringTable.Lookup2(538474);
                    e.ValidateOK = false;
                    return;
                }

                // Only parse success matters here, and outDec is not used afterwards.
                int outDec;
                // int.TryParse with default styles accepts only an optional sign and digits, with
                // surrounding whitespace allowed. "1500" passes, while "1500.5" and "1,500" both
                // fail.
                if (!int.TryParse(salaryTextBox.Text.Trim(), out outDec))
                {
                    tabs.SelectedIndex = 2;
                    e.ErrorString = StringTable.Lookup2(3168);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1163018))
            {
                e.PerformDefault = false;
                // National code is optional and checked for uniqueness only when non-blank. This
                // branch leaves the selected tab unchanged.
                if (nationalCodeTextBox.Text.Trim() != "" && DatabaseHelper.RecordExists(StringTable.Lookup2(1161674),
                        StringTable.Lookup2(431184), nationalCodeTextBox.Text.Trim(), StringTable.Lookup2(132750),
                        this.personId))
                {
                    e.ErrorString = StringTable.Lookup2(1163036);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1163148))
            {
                e.PerformDefault = false;
                // The only check is length: the group code must be blank or exactly six characters
                // after trimming. "12345" fails and "A1B2C3" passes, because digits are not
                // checked.
                if (groupCodeTextBox.Text.Trim() != "" && groupCodeTextBox.Text.Trim().Length != 6)
                {
                    e.ErrorString = StringTable.Lookup2(3168);
                    e.ValidateOK = false;
                    return;
                }
            }
        }

        private void kindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is used directly as an index into personKinds, so the two must list
            // kinds in the same order.
            var val = personKinds[kindComboBox.SelectedIndex].Kind;

            // Both pages are removed before any re-add, so they cannot appear twice. When re-added
            // for kind 2 they go at the end of the tab list.
            tabs.TabPages.Remove(salaryPage);
            tabs.TabPages.Remove(insurancePage);
            salaryTextBox.Enabled = false;
            insuranceTextBox.Enabled = false;
            if (val == 2)
            {
                tabs.TabPages.Add(salaryPage);
                tabs.TabPages.Add(insurancePage);
                salaryTextBox.Enabled = true;
                insuranceTextBox.Enabled = true;
            }
        }


        private void btnSelectPic_Click(object sender, EventArgs e)
        {
            if (this.photoDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is copied to one fixed path under AppDirectory, overwriting any
                // earlier copy. Each new pick therefore replaces the previous one.
                File.Copy(this.photoDialog.FileName, ProgramSettings.AppDirectory + StringTable.Lookup2(1163172), true);
                // The picture box and pickedPhoto both point at the copy, not at the original
                // file.
                this.pickedPhoto = this.photoPictureBox.ImageLocation = ProgramSettings.AppDirectory + StringTable.Lookup2(1163172);
            }
        }

        private void btnDeletePic_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            if (MessageBoxFa.Show(StringTable.Lookup2(1163210), StringTable.Lookup2(1780), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                // The deleted path is built from personId between two looked-up strings. The
                // picture is then reset to the Emp resource and pickedPhoto is cleared.
                File.Delete(ProgramSettings.AppDirectory + StringTable.Lookup2(1161786) + this.personId.ToString() + StringTable.Lookup2(470642));
                this.photoPictureBox.Image = Properties.Resources.Emp;
                this.pickedPhoto = "";
            }
        }

        private void cardholderform1_Load_1(object sender, EventArgs e)
        {
        }

        private void btnGetKeyCard_Click(object sender, EventArgs e)
        {
            // The button stays disabled while a code is generated, so repeated clicks cannot start
            // a second generation meanwhile.
            keyCardButton.Enabled = false;
            ValdaLor.Code.Utils.OpenConnection();
            // Generation uses the Member factor pattern over the looked-up table and columns.
            // MainConnection is closed right after.
            codeTextBox.Text = DatabaseHelper.GenerateFactorNumber(StringTable.Lookup2(1161674), StringTable.Lookup2(132750),
                StringTable.Lookup2(431096), StringTable.Lookup2(429716),
                ValdaLor.Classes.Constants.FactorPatterns.Member);
            DatabaseHelper.MainConnection.Close();
            keyCardButton.Enabled = true;
        }


        private void groupComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IsSelectedGroup chooses the matching entry from personGroups. Its GroupId is
            // formatted with a looked-up format string.
            groupCodeTextBox.Text = personGroups.Find(new Predicate<PersonEntry>(IsSelectedGroup)).GroupId.ToString(StringTable.Lookup2(446996));
        }

        private void personTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index other than 1 restores the default labels and re-enables last name and
            // title.
            if (personTypeComboBox.SelectedIndex != 1)
            {
                nameLabel.Text = StringTable.Lookup2(30584);
                nationalCodeLabel.Text = StringTable.Lookup2(1163272);
                lastNameLabel.Enabled = lastNameTextBox.Enabled = true;
                titleComboBox.Enabled = true;
            }
            else
            {
                if (this.personTypeComboBox.SelectedIndex == 1)
                {
                    nameLabel.Text = StringTable.Lookup2(1163292);
                    nationalCodeLabel.Text = StringTable.Lookup2(1163314);
                    lastNameLabel.Enabled = lastNameTextBox.Enabled = false;
                    // The title is forced to index 0 before the combo is disabled, so a disabled
                    // combo never keeps an earlier choice.
                    titleComboBox.SelectedIndex = 0;
                    titleComboBox.Enabled = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, and only when the designer created
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
