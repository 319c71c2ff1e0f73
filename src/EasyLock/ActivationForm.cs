/*
 * Two stores receive the licence, in a fixed order: ex_Param rows through the connection the
 * caller passed, then the DataPos table through DatabaseHelper.ConDB. The constructor fills the
 * customer box from the licence and the read-only id box from GenerateHardwareId.
 * activateButton_Click runs the check, shows ResultMessage's text on any answer but OK, and only
 * after both stores are written sets the licence's wordLicense and the dialog's OK result.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using App.Licensing;
using Database.Maintenance;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace ValdaLor.EasyLock
{
    // Activation (at the start, when the database holds no licence) or extension (from the menu) of the
    // licence: the customer number and the activation code that the vendor issued for this computer's id,
    // which the form shows. The code must pass LicenseManager.ValidateActivationCode; it is then kept where
    // the licence checks read it (ex_Param of the database, DataPos of the local database) and the form
    // closes with OK. Closing it any other way leaves the licence as it was.
    internal class ActivationForm : LocalForm
    {
        /// <summary>
        /// The caller's LicenseManager; its wordLicense is changed here only after a successful
        /// save.
        /// </summary>
        private readonly LicenseManager license;
        /// <summary>
        /// The connection that holds ex_Param; the form opens and closes it itself, so it must
        /// reach the form closed.
        /// </summary>
        private readonly OleDbConnection connection;

        private TextBox customerTextBox;
        private TextBox codeTextBox;
        private TextBox computerIdTextBox;

        public ActivationForm(ActivationType type, LicenseManager license, OleDbConnection connection)
        {
            this.license = license;
            this.connection = connection;
            InitializeComponent();
            Text = type == ActivationType.Activation ? "فعال سازی نرم افزار" : "تمدید اعتبار نرم افزار";
            customerTextBox.Text = license.wordLicense;
            computerIdTextBox.Text = LicenseManager.GenerateHardwareId();
        }

        private void InitializeComponent()
        {
            customerTextBox = new TextBox { Location = new Point(20, 20), Size = new Size(300, 24), MaxLength = 7 };
            codeTextBox = new TextBox { Location = new Point(20, 56), Size = new Size(300, 24), MaxLength = 64 };
            computerIdTextBox = new TextBox { Location = new Point(20, 92), Size = new Size(300, 24), ReadOnly = true };
            Button activateButton = new Button { Text = "فعال سازی", Location = new Point(120, 136), Size = new Size(100, 30) };
            Button cancelButton = new Button { Text = "انصراف", Location = new Point(20, 136), Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            activateButton.Click += activateButton_Click;

            Controls.Add(new Label { Text = "شماره مشتری", Location = new Point(330, 23), AutoSize = true });
            Controls.Add(new Label { Text = "کد فعال سازی", Location = new Point(330, 59), AutoSize = true });
            Controls.Add(new Label { Text = "شناسه رایانه", Location = new Point(330, 95), AutoSize = true });
            Controls.AddRange(new Control[] { customerTextBox, codeTextBox, computerIdTextBox, activateButton, cancelButton });

            AcceptButton = activateButton;
            CancelButton = cancelButton;
            ClientSize = new Size(440, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            // Both values are trimmed before the check, so the values saved are the trimmed ones
            // the check accepted.
            string customer = customerTextBox.Text.Trim();
            string code = codeTextBox.Text.Trim();
            ActivationResult result = license.ValidateActivationCode(code, customer);
            if (result != ActivationResult.OK)
            {
                MessageBoxFa.Show(ResultMessage(result), "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            // If any step fails, both connections are closed and the dialog stays open for another
            // try.
            try
            {
                connection.Open();
                // OLE DB binds "?" by position, so only the order of the added parameters matters,
                // not the name "@pValue".
                SaveParam(connection, "UPDATE ex_Param SET pValue=? WHERE pName='falseParam4'", customer);
                SaveParam(connection, "UPDATE ex_Param SET pValue=? WHERE pName='falseParam5'", code);
                connection.Close();
                DatabaseHelper.ConDB.Open();
                // With no WHERE, every row of DataPos receives the customer number and code.
                OleDbCommand command = new OleDbCommand("UPDATE DataPos SET UCode=?, ACode=?", DatabaseHelper.ConDB);
                command.Parameters.AddWithValue("@UCode", customer);
                command.Parameters.AddWithValue("@ACode", code);
                command.ExecuteNonQuery();
                DatabaseHelper.ConDB.Close();
            }
            catch
            {
                connection.Close();
                DatabaseHelper.ConDB.Close();
                MessageBoxFa.Show("ذخیره مجوز نرم افزار انجام نشد. دوباره تلاش کنید.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            license.wordLicense = customer;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private static void SaveParam(OleDbConnection conn, string sql, string value)
        {
            OleDbCommand command = new OleDbCommand(sql, conn);
            command.Parameters.AddWithValue("@pValue", value);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// OK never reaches this method, because the click returns before calling it on OK;
        /// Not_Match and any other value get the default text.
        /// </summary>
        private static string ResultMessage(ActivationResult result)
        {
            switch (result)
            {
                case ActivationResult.computer_Not_Match:
                    return "کد فعال سازی برای این رایانه صادر نشده است.";
                case ActivationResult.uniq_number_Not_Match:
                    return "کد فعال سازی برای این شماره مشتری صادر نشده است.";
                case ActivationResult.Expired:
                    return "تاریخ رایانه از آخرین اجرای نرم افزار عقب تر است. تاریخ رایانه را درست کنید.";
                case ActivationResult.Expired_but_Extend:
                    return "مدت اعتبار این کد فعال سازی به پایان رسیده است.";
                default:
                    return "کد فعال سازی نادرست است.";
            }
        }
    }
}
