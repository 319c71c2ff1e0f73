using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    // Settings tab: the taxpayers' system (سامانه مودیان): the memory ID of the seller and whether invoices print
    // the tax ID, kept where DisplayInfo reads them (the company row 10 of [tblDisplay], TpUID among the shown values).
    public class MovadianSettings : UserControl
    {
        private readonly TextBox yektaBox = new TextBox { Dock = DockStyle.Top };
        private readonly CheckBox tpUidBox = new CheckBox { Text = "چاپ شناسه مالیاتی روی فاکتور", Dock = DockStyle.Top, RightToLeft = RightToLeft.Yes };
        private readonly Button saveButton = new Button { Text = "ذخیره", Dock = DockStyle.Bottom };

        public MovadianSettings()
        {
            saveButton.Click += delegate { Save(); };
            Controls.Add(tpUidBox);
            Controls.Add(yektaBox);
            Controls.Add(new Label { Text = "شناسه یکتای حافظه مالیاتی:", Dock = DockStyle.Top, RightToLeft = RightToLeft.Yes });
            Controls.Add(saveButton);
        }

        public void Init()
        {
            yektaBox.Text = Utils.DisplayData.YektaTax;
            tpUidBox.Checked = Utils.DisplayData.TpUID == 2;
        }

        private void Save()
        {
            DisplayInfo data = Utils.DisplayData;
            string company = string.Join(Utils.SepRow, data.PostalCodeText, data.NationalCodeText, data.ShShText, data.EconomicalCodeText,
                data.SellerText, data.CompanyType, yektaBox.Text.Trim());
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2("UPDATE tblDisplay SET Item11='" + company.Replace("'", "''") + "' WHERE ID=10");
            DatabaseHelper.MainConnection.Close();
            data.TpUID = tpUidBox.Checked ? 2 : 1;
            data.Save();
            Utils.ReadDisplayInfo();
        }
    }
}
