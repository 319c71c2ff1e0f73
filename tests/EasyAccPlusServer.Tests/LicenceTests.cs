/*
 * Tests the start's licence check without ever producing a code that passes on this computer. The
 * first test drives the activation window through a polling timer while CheckLicenseStatus blocks,
 * and expects a refusal and no registration. The second builds a code with the test's key for a
 * hardware id that differs from this computer's, and expects a computer mismatch.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Licensing;
using App.Lookup;
using Database.Maintenance;
using ValdaLor.Code;
using ValdaLor.EasyLock;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The licence check at the start. No test makes a code that passes on this computer: the codes below are
    // made up, or built with a key of the test's own for another computer's id.
    public class LicenceTests : FreshFolder
    {
        /// <summary>
        /// The same key is passed to Encrypt and to the validating LicenseManager, so only the
        /// computer id can fail to match.
        /// </summary>
        private const string TestKey = "a key of the test, not the program's";

        [Fact]
        public void AFreshDatabaseIsNotRegisteredAndTheStartRefusesAMadeUpCode()
        {
            StartDatabase();
            var licence = new LicenseManager(AppState.ProgramSettings.LookupTextEight);
            bool formShown = false, refused = false;
            var timer = new Timer { Interval = 200 };
            // The tick runs inside the modal loops that CheckLicenseStatus opens. It checks for
            // the error box first. It fills the activation form only once, and it closes that form
            // after a refusal so the check can return.
            timer.Tick += (s, e) =>
            {
                Form error = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "خطا");
                ActivationForm form = Application.OpenForms.OfType<ActivationForm>().FirstOrDefault();
                if (error != null)
                {
                    refused = true;
                    error.Close();
                }
                else if (form != null && !formShown)
                {
                    formShown = true;
                    TextBox[] boxes = form.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = "1234567";
                    boxes[1].Text = new string('A', 64);
                    // The click goes through BeginInvoke, so the click and the error box it opens
                    // run after this tick returns and not inside it.
                    form.BeginInvoke((Action)form.AcceptButton.PerformClick);
                }
                else if (form != null && refused)
                {
                    form.Close();
                }
            };
            timer.Start();

            bool started = licence.CheckLicenseStatus(DatabaseHelper.MainConnection);
            timer.Dispose();

            Assert.True(formShown);
            Assert.True(refused);
            Assert.False(started);
            Assert.False(licence.IsRegistered);
        }

        [Fact]
        public void ACodeForAnotherComputerIdDoesNotMatchThisComputer()
        {
            string otherComputer = new string('0', 25);
            Assert.NotEqual(otherComputer, LicenseManager.GenerateHardwareId());
            // The plain text is the serial, a second number and the computer id. Each '+' in the
            // encrypted text is replaced with '-' before validating.
            string code = LicenseManager.Encrypt("1234567" + "87654" + otherComputer, TestKey).Replace("+", "-");

            Assert.Equal(ActivationResult.computer_Not_Match, new LicenseManager(TestKey).ValidateActivationCode(code, "1234567"));
        }
    }
}
