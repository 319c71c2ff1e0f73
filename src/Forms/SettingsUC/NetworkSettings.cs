/*
 * Init shows the stored server folder and mode from DatabaseHelper. Save writes both back to the
 * local database's TblNetwork and then tells the user they take effect at the next start.
 */
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    // Settings tab: the database of the network (the folder of the server) that the program opens instead of its
    // own, kept in [TblNetwork]; it applies from the next start.
    public class NetworkSettings : UserControl
    {
        private readonly CheckBox localModeBox = new CheckBox { Text = "کار با پایگاه داده شبکه", Dock = DockStyle.Top, RightToLeft = RightToLeft.Yes };
        private readonly TextBox serverBox = new TextBox { Dock = DockStyle.Top };
        private readonly Label serverLabel = new Label { Text = "پوشه پایگاه داده روی سرور:", Dock = DockStyle.Top, RightToLeft = RightToLeft.Yes };
        private readonly Button saveButton = new Button { Text = "ذخیره", Dock = DockStyle.Bottom };

        public NetworkSettings()
        {
            saveButton.Click += delegate { Save(); };
            Controls.Add(serverBox);
            Controls.Add(serverLabel);
            // Top-docked controls added later sit higher, so the check box shows first, then the
            // label, then the text box.
            Controls.Add(localModeBox);
            Controls.Add(saveButton);
        }

        public void Init()
        {
            serverBox.Text = DatabaseHelper.ServerName;
            localModeBox.Checked = DatabaseHelper.IsLocalMode;
        }

        private void Save()
        {
            Utils.OpenConnectionLocal();
            // The UPDATE has no WHERE, so every row of TblNetwork gets the folder, with its quotes
            // doubled. Local gets the bool's text, True or False.
            DatabaseHelper.ExecuteNonQueryLocal("UPDATE TblNetwork SET pValue='" + serverBox.Text.Trim().Replace("'", "''") + "', Local=" + localModeBox.Checked);
            DatabaseHelper.LocalConnection.Close();
            MessageBoxFa.Show("تنظیمات شبکه از اجرای بعدی برنامه به کار می رود.", "شبکه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }
    }
}
