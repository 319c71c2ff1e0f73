using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AppState;
using Database.Maintenance;
using StringTable2;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyAccPlusServer.Framework
{
    // One entry of the form's lists: a kind of person (QgvMaQyFmJM: its ISPERSON value, 2 an employee with the salary
    // and insurance pages) or a person group (GjhMafPHZNk: its number, shown as the group's code).
    public class PersonEntry
    {
        public int QgvMaQyFmJM, GjhMafPHZNk;
        public string Name;
        public override string ToString() { return Name; }
    }

    // The rest of PersonAddForm (its logic part is PersonAddForm.cs): the constructor, the fields under the names the
    // logic part uses, the load of a person and the save, which first runs the logic part's validation of each box.
    public partial class PersonAddForm
    {
        private int RUOhcjD6nbI;
        private string K4ZhcTu7egt = "";
        private System.ComponentModel.IContainer HQ7hc3BMLCU = new System.ComponentModel.Container();
        private readonly List<PersonEntry> M0Chciku1Uv = new List<PersonEntry>
        {
            new PersonEntry { QgvMaQyFmJM = 1, Name = "مشتری" }, new PersonEntry { QgvMaQyFmJM = 3, Name = "تامین کننده" },
            new PersonEntry { QgvMaQyFmJM = 2, Name = "کارمند" }
        };
        private readonly List<PersonEntry> zDWhc1QlOcr = new List<PersonEntry>();
        private readonly TabControl RDchxxDDq2H = new TabControl { Dock = DockStyle.Top, Height = 345 };
        private readonly TabPage mainPage = new TabPage("مشخصات"), contactPage = new TabPage("تماس و عکس"),
            WAGhxOr8WUo = new TabPage("حقوق"), evvhbQmmFYj = new TabPage("بیمه");
        private readonly ComboBox NTLhbEYbsAp = new ComboBox(), an1hxBAOsQ0 = new ComboBox(), Ov0hxfHm1eO = new ComboBox(), groupComboBox = new ComboBox();
        private readonly TextBox FTGhcImPZPa = new TextBox(), SKMhxkJJDno = new TextBox(), Tt8hbioHhVd = new TextBox(),
            FK1hcYmWIUX = new TextBox(), kmThxzb6HPW = new TextBox(), d7bhbAvEIpg = new TextBox { ReadOnly = true },
            telTextBox = new TextBox(), faxTextBox = new TextBox(), postalTextBox = new TextBox(), economicTextBox = new TextBox(),
            addressTextBox = new TextBox(), h9uhxTnCWUc = new TextBox(), mn7hbnZmK5X = new TextBox();
        private readonly Label LyUhcXcGqeq = new Label(), oB3hxnwpiC4 = new Label { Text = "نام خانوادگی :" }, RSVhxAw9tm3 = new Label();
        private readonly Button X7UhbvHNY1h = new Button { Text = "شماره کارت", Size = new Size(80, 24) };
        private readonly PictureBox wOUhx3iIh3K = new PictureBox { Location = new Point(20, 190), Size = new Size(120, 120), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly OpenFileDialog nGuhxooOjd5 = new OpenFileDialog { Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp" };
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Size = new Size(80, 28) };

        public PersonAddForm(int id)
        {
            RUOhcjD6nbI = id;
            InitializeComponent();
            ControlTools.SetFormFont(this);
        }

        // A label and its box on the row-th line of a page.
        private static void Place(Control page, int row, Label label, string caption, Control box)
        {
            if (caption != null) label.Text = caption;
            label.Location = new Point(280, 15 + 30 * row);
            label.Size = new Size(90, 20);
            box.Location = new Point(20, 12 + 30 * row);
            box.Width = 250;
            page.Controls.Add(label);
            page.Controls.Add(box);
        }

        private void InitializeComponent()
        {
            foreach (ComboBox combo in new[] { NTLhbEYbsAp, an1hxBAOsQ0, Ov0hxfHm1eO, groupComboBox })
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
            NTLhbEYbsAp.Items.AddRange(new object[] { "حقیقی", "حقوقی" });
            an1hxBAOsQ0.Items.AddRange(new object[] { "", "آقای", "خانم" });
            Ov0hxfHm1eO.Items.AddRange(M0Chciku1Uv.ToArray());
            FTGhcImPZPa.Name = StringTable.Lookup2(30538);
            SKMhxkJJDno.Name = StringTable.Lookup2(1162640);
            FK1hcYmWIUX.Name = StringTable.Lookup2(81806);
            kmThxzb6HPW.Name = StringTable.Lookup2(1162860);
            h9uhxTnCWUc.Name = StringTable.Lookup2(1162992);
            Tt8hbioHhVd.Name = StringTable.Lookup2(1163018);
            d7bhbAvEIpg.Name = StringTable.Lookup2(1163148);
            addressTextBox.Multiline = true;
            addressTextBox.Height = 50;

            Place(mainPage, 0, new Label(), "نوع :", NTLhbEYbsAp);
            Place(mainPage, 1, new Label(), "عنوان :", an1hxBAOsQ0);
            Place(mainPage, 2, LyUhcXcGqeq, null, FTGhcImPZPa);
            Place(mainPage, 3, oB3hxnwpiC4, null, SKMhxkJJDno);
            Place(mainPage, 4, RSVhxAw9tm3, null, Tt8hbioHhVd);
            Place(mainPage, 5, new Label(), "موبایل :", FK1hcYmWIUX);
            Place(mainPage, 6, new Label(), "کد :", kmThxzb6HPW);
            kmThxzb6HPW.Width = 160;
            X7UhbvHNY1h.Location = new Point(190, 191);
            mainPage.Controls.Add(X7UhbvHNY1h);
            Place(mainPage, 7, new Label(), "طرف حساب :", Ov0hxfHm1eO);
            Place(mainPage, 8, new Label(), "گروه :", groupComboBox);
            Place(mainPage, 9, new Label(), "کد گروه :", d7bhbAvEIpg);
            Place(contactPage, 0, new Label(), "تلفن :", telTextBox);
            Place(contactPage, 1, new Label(), "فکس :", faxTextBox);
            Place(contactPage, 2, new Label(), "کد پستی :", postalTextBox);
            Place(contactPage, 3, new Label(), "کد اقتصادی :", economicTextBox);
            Place(contactPage, 4, new Label(), "آدرس :", addressTextBox);
            Button selectPic = new Button { Text = "انتخاب عکس", Location = new Point(150, 200), Size = new Size(90, 26) };
            Button deletePic = new Button { Text = "حذف عکس", Location = new Point(150, 230), Size = new Size(90, 26) };
            wOUhx3iIh3K.Image = Properties.Resources.Emp;
            contactPage.Controls.AddRange(new Control[] { selectPic, deletePic, wOUhx3iIh3K });
            Place(WAGhxOr8WUo, 0, new Label(), "حقوق ماهانه :", h9uhxTnCWUc);
            Place(evvhbQmmFYj, 0, new Label(), "شماره بیمه :", mn7hbnZmK5X);
            RDchxxDDq2H.TabPages.AddRange(new[] { mainPage, contactPage, WAGhxOr8WUo, evvhbQmmFYj });

            Button cancelButton = new Button { Text = "انصراف", Size = new Size(80, 28), Location = new Point(100, 355), DialogResult = DialogResult.Cancel };
            saveButton.Location = new Point(190, 355);
            Controls.AddRange(new Control[] { RDchxxDDq2H, saveButton, cancelButton });
            AcceptButton = saveButton;
            CancelButton = cancelButton;
            ClientSize = new Size(390, 395);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "شخص";

            NTLhbEYbsAp.SelectedIndexChanged += comboBox8_SelectedIndexChanged;
            Ov0hxfHm1eO.SelectedIndexChanged += TabForm_Load_1;
            groupComboBox.SelectedIndexChanged += SelectedIndexChanged1;
            X7UhbvHNY1h.Click += btnGetKeyCard_Click;
            selectPic.Click += Click1;
            deletePic.Click += btnDeletePic_Click;
            saveButton.Click += SaveBtn_Click;
            Load += OnFormLoad;
            Load += TabForm_Load_1;
        }

        private bool ErhhcEHRIvI(PersonEntry entry)
        {
            return zDWhc1QlOcr.IndexOf(entry) == groupComboBox.SelectedIndex;
        }

        private string PhotoPath => ProgramSettings.AppDirectory + StringTable.Lookup2(1161786) + RUOhcjD6nbI + StringTable.Lookup2(470642);

        private void OnFormLoad(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            OleDbDataReader Dr = new OleDbCommand("SELECT ID, NAME FROM PERSONGROUPS ORDER BY NAME", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                zDWhc1QlOcr.Add(new PersonEntry { GjhMafPHZNk = Convert.ToInt32(Dr["ID"]), Name = Dr["NAME"].ToString() });
            Dr.Close();
            groupComboBox.Items.AddRange(zDWhc1QlOcr.ToArray());
            NTLhbEYbsAp.SelectedIndex = 0;
            an1hxBAOsQ0.SelectedIndex = 0;
            Ov0hxfHm1eO.SelectedIndex = 0;
            if (groupComboBox.Items.Count > 0) groupComboBox.SelectedIndex = 0;
            if (RUOhcjD6nbI != -1)
            {
                Dr = new OleDbCommand("SELECT * FROM Persons WHERE ID=" + RUOhcjD6nbI, DatabaseHelper.MainConnection).ExecuteReader();
                if (Dr.Read())
                {
                    NTLhbEYbsAp.SelectedIndex = Math.Max(0, NTLhbEYbsAp.Items.IndexOf(Dr["PersonType"].ToString()));
                    an1hxBAOsQ0.SelectedIndex = Math.Max(0, an1hxBAOsQ0.Items.IndexOf(Dr["Title"].ToString()));
                    Ov0hxfHm1eO.SelectedIndex = Math.Max(0, M0Chciku1Uv.FindIndex(k => k.QgvMaQyFmJM.ToString() == Dr["ISPERSON"].ToString()));
                    groupComboBox.SelectedIndex = zDWhc1QlOcr.FindIndex(g => g.GjhMafPHZNk.ToString() == Dr["GROUP_ID"].ToString());
                    FTGhcImPZPa.Text = Dr["PersonName"].ToString();
                    SKMhxkJJDno.Text = Dr["PersonLastName"].ToString();
                    Tt8hbioHhVd.Text = Dr["NationalCode"].ToString();
                    FK1hcYmWIUX.Text = Dr["Mobile"].ToString();
                    kmThxzb6HPW.Text = Dr["PERSON_CODE"].ToString();
                    telTextBox.Text = Dr["Tel"].ToString();
                    faxTextBox.Text = Dr["Fax"].ToString();
                    postalTextBox.Text = Dr["PostalCode"].ToString();
                    economicTextBox.Text = Dr["EconomicCode"].ToString();
                    addressTextBox.Text = Dr["Address"].ToString();
                    h9uhxTnCWUc.Text = Dr["Salary"].ToString();
                    mn7hbnZmK5X.Text = Dr["InsuranceNo"].ToString();
                }
                Dr.Close();
                if (File.Exists(PhotoPath)) wOUhx3iIh3K.ImageLocation = PhotoPath;
            }
            DatabaseHelper.MainConnection.Close();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            foreach (Control box in new Control[] { FTGhcImPZPa, SKMhxkJJDno, FK1hcYmWIUX, kmThxzb6HPW, h9uhxTnCWUc, Tt8hbioHhVd, d7bhbAvEIpg })
            {
                ValidateProEventArgs check = new ValidateProEventArgs(box);
                if (box.Enabled) TabForm_Validating(this, check);
                if (!check.ValidateOK)
                {
                    MessageBoxFa.Show(check.ErrorString, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return;
                }
            }

            Utils.OpenConnection();
            int id = RUOhcjD6nbI;
            string Sql = "UPDATE Persons SET Name=?, PersonName=?, PersonLastName=?, Title=?, PersonType=?, ISPERSON=?, GROUP_ID=?, NationalCode=?, Mobile=?, PERSON_CODE=?, Tel=?, Fax=?, PostalCode=?, EconomicCode=?, Address=?, Salary=?, InsuranceNo=? WHERE ID=?";
            if (id == -1)
            {
                Sql = "INSERT INTO Persons (Name, PersonName, PersonLastName, Title, PersonType, ISPERSON, GROUP_ID, NationalCode, Mobile, PERSON_CODE, Tel, Fax, PostalCode, EconomicCode, Address, Salary, InsuranceNo, ID, RegDate) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                object max = DatabaseHelper.ExecuteScalar2("SELECT MAX(ID) FROM Persons");
                id = (max == DBNull.Value || max == null ? 0 : Convert.ToInt32(max)) + 1;
            }
            OleDbCommand Cmd = new OleDbCommand(Sql, DatabaseHelper.MainConnection);
            object[] values = { (FTGhcImPZPa.Text.Trim() + " " + SKMhxkJJDno.Text.Trim()).Trim(), FTGhcImPZPa.Text.Trim(), SKMhxkJJDno.Text.Trim(),
                an1hxBAOsQ0.Text, NTLhbEYbsAp.Text, M0Chciku1Uv[Ov0hxfHm1eO.SelectedIndex].QgvMaQyFmJM,
                groupComboBox.SelectedIndex < 0 ? 0 : zDWhc1QlOcr[groupComboBox.SelectedIndex].GjhMafPHZNk, Tt8hbioHhVd.Text.Trim(),
                FK1hcYmWIUX.Text.Trim(), kmThxzb6HPW.Text.Trim(), telTextBox.Text.Trim(), faxTextBox.Text.Trim(), postalTextBox.Text.Trim(),
                economicTextBox.Text.Trim(), addressTextBox.Text.Trim(), h9uhxTnCWUc.Enabled ? int.Parse(h9uhxTnCWUc.Text.Trim()) : 0, mn7hbnZmK5X.Text.Trim(), id };
            foreach (object value in values)
                Cmd.Parameters.AddWithValue("@p", value);
            if (RUOhcjD6nbI == -1)
                Cmd.Parameters.AddWithValue("@RegDate", DateTime.Now);
            Cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();

            RUOhcjD6nbI = id;
            if (K4ZhcTu7egt != "" && K4ZhcTu7egt != PhotoPath)
                File.Copy(K4ZhcTu7egt, PhotoPath, true);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
