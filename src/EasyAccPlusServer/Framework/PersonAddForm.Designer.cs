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
    // One entry of the form's lists: a kind of person (Kind: its ISPERSON value, 2 an employee with the salary
    // and insurance pages) or a person group (GroupId: its number, shown as the group's code).
    public class PersonEntry
    {
        public int Kind, GroupId;
        public string Name;
        public override string ToString() { return Name; }
    }

    // The rest of PersonAddForm (its logic part is PersonAddForm.cs): the constructor, the fields under the names the
    // logic part uses, the load of a person and the save, which first runs the logic part's validation of each box.
    public partial class PersonAddForm
    {
        private int personId;
        private string pickedPhoto = "";
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        private readonly List<PersonEntry> personKinds = new List<PersonEntry>
        {
            new PersonEntry { Kind = 1, Name = "مشتری" }, new PersonEntry { Kind = 3, Name = "تامین کننده" },
            new PersonEntry { Kind = 2, Name = "کارمند" }
        };
        private readonly List<PersonEntry> personGroups = new List<PersonEntry>();
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Top, Height = 345 };
        private readonly TabPage mainPage = new TabPage("مشخصات"), contactPage = new TabPage("تماس و عکس"),
            salaryPage = new TabPage("حقوق"), insurancePage = new TabPage("بیمه");
        private readonly ComboBox personTypeComboBox = new ComboBox(), titleComboBox = new ComboBox(), kindComboBox = new ComboBox(), groupComboBox = new ComboBox();
        private readonly TextBox nameTextBox = new TextBox(), lastNameTextBox = new TextBox(), nationalCodeTextBox = new TextBox(),
            mobileTextBox = new TextBox(), codeTextBox = new TextBox(), groupCodeTextBox = new TextBox { ReadOnly = true },
            telTextBox = new TextBox(), faxTextBox = new TextBox(), postalTextBox = new TextBox(), economicTextBox = new TextBox(),
            addressTextBox = new TextBox(), salaryTextBox = new TextBox(), insuranceTextBox = new TextBox();
        private readonly Label nameLabel = new Label(), lastNameLabel = new Label { Text = "نام خانوادگی :" }, nationalCodeLabel = new Label();
        private readonly Button keyCardButton = new Button { Text = "شماره کارت", Size = new Size(80, 24) };
        private readonly PictureBox photoPictureBox = new PictureBox { Location = new Point(20, 190), Size = new Size(120, 120), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly OpenFileDialog photoDialog = new OpenFileDialog { Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp" };
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Size = new Size(80, 28) };

        public PersonAddForm(int id)
        {
            personId = id;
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
            foreach (ComboBox combo in new[] { personTypeComboBox, titleComboBox, kindComboBox, groupComboBox })
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
            personTypeComboBox.Items.AddRange(new object[] { "حقیقی", "حقوقی" });
            titleComboBox.Items.AddRange(new object[] { "", "آقای", "خانم" });
            kindComboBox.Items.AddRange(personKinds.ToArray());
            nameTextBox.Name = StringTable.Lookup2(30538);
            lastNameTextBox.Name = StringTable.Lookup2(1162640);
            mobileTextBox.Name = StringTable.Lookup2(81806);
            codeTextBox.Name = StringTable.Lookup2(1162860);
            salaryTextBox.Name = StringTable.Lookup2(1162992);
            nationalCodeTextBox.Name = StringTable.Lookup2(1163018);
            groupCodeTextBox.Name = StringTable.Lookup2(1163148);
            addressTextBox.Multiline = true;
            addressTextBox.Height = 50;

            Place(mainPage, 0, new Label(), "نوع :", personTypeComboBox);
            Place(mainPage, 1, new Label(), "عنوان :", titleComboBox);
            Place(mainPage, 2, nameLabel, null, nameTextBox);
            Place(mainPage, 3, lastNameLabel, null, lastNameTextBox);
            Place(mainPage, 4, nationalCodeLabel, null, nationalCodeTextBox);
            Place(mainPage, 5, new Label(), "موبایل :", mobileTextBox);
            Place(mainPage, 6, new Label(), "کد :", codeTextBox);
            codeTextBox.Width = 160;
            keyCardButton.Location = new Point(190, 191);
            mainPage.Controls.Add(keyCardButton);
            Place(mainPage, 7, new Label(), "طرف حساب :", kindComboBox);
            Place(mainPage, 8, new Label(), "گروه :", groupComboBox);
            Place(mainPage, 9, new Label(), "کد گروه :", groupCodeTextBox);
            Place(contactPage, 0, new Label(), "تلفن :", telTextBox);
            Place(contactPage, 1, new Label(), "فکس :", faxTextBox);
            Place(contactPage, 2, new Label(), "کد پستی :", postalTextBox);
            Place(contactPage, 3, new Label(), "کد اقتصادی :", economicTextBox);
            Place(contactPage, 4, new Label(), "آدرس :", addressTextBox);
            Button selectPic = new Button { Text = "انتخاب عکس", Location = new Point(150, 200), Size = new Size(90, 26) };
            Button deletePic = new Button { Text = "حذف عکس", Location = new Point(150, 230), Size = new Size(90, 26) };
            photoPictureBox.Image = Properties.Resources.Emp;
            contactPage.Controls.AddRange(new Control[] { selectPic, deletePic, photoPictureBox });
            Place(salaryPage, 0, new Label(), "حقوق ماهانه :", salaryTextBox);
            Place(insurancePage, 0, new Label(), "شماره بیمه :", insuranceTextBox);
            tabs.TabPages.AddRange(new[] { mainPage, contactPage, salaryPage, insurancePage });

            Button cancelButton = new Button { Text = "انصراف", Size = new Size(80, 28), Location = new Point(100, 355), DialogResult = DialogResult.Cancel };
            saveButton.Location = new Point(190, 355);
            Controls.AddRange(new Control[] { tabs, saveButton, cancelButton });
            AcceptButton = saveButton;
            CancelButton = cancelButton;
            ClientSize = new Size(390, 395);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "شخص";

            personTypeComboBox.SelectedIndexChanged += personTypeComboBox_SelectedIndexChanged;
            kindComboBox.SelectedIndexChanged += kindComboBox_SelectedIndexChanged;
            groupComboBox.SelectedIndexChanged += groupComboBox_SelectedIndexChanged;
            keyCardButton.Click += btnGetKeyCard_Click;
            selectPic.Click += btnSelectPic_Click;
            deletePic.Click += btnDeletePic_Click;
            saveButton.Click += SaveBtn_Click;
            Load += OnFormLoad;
            Load += kindComboBox_SelectedIndexChanged;
        }

        private bool IsSelectedGroup(PersonEntry entry)
        {
            return personGroups.IndexOf(entry) == groupComboBox.SelectedIndex;
        }

        private string PhotoPath => ProgramSettings.AppDirectory + StringTable.Lookup2(1161786) + personId + StringTable.Lookup2(470642);

        private void OnFormLoad(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            OleDbDataReader Dr = new OleDbCommand("SELECT ID, NAME FROM PERSONGROUPS ORDER BY NAME", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                personGroups.Add(new PersonEntry { GroupId = Convert.ToInt32(Dr["ID"]), Name = Dr["NAME"].ToString() });
            Dr.Close();
            groupComboBox.Items.AddRange(personGroups.ToArray());
            personTypeComboBox.SelectedIndex = 0;
            titleComboBox.SelectedIndex = 0;
            kindComboBox.SelectedIndex = 0;
            if (groupComboBox.Items.Count > 0) groupComboBox.SelectedIndex = 0;
            if (personId != -1)
            {
                Dr = new OleDbCommand("SELECT * FROM Persons WHERE ID=" + personId, DatabaseHelper.MainConnection).ExecuteReader();
                if (Dr.Read())
                {
                    personTypeComboBox.SelectedIndex = Math.Max(0, personTypeComboBox.Items.IndexOf(Dr["PersonType"].ToString()));
                    titleComboBox.SelectedIndex = Math.Max(0, titleComboBox.Items.IndexOf(Dr["Title"].ToString()));
                    kindComboBox.SelectedIndex = Math.Max(0, personKinds.FindIndex(k => k.Kind.ToString() == Dr["ISPERSON"].ToString()));
                    groupComboBox.SelectedIndex = personGroups.FindIndex(g => g.GroupId.ToString() == Dr["GROUP_ID"].ToString());
                    nameTextBox.Text = Dr["PersonName"].ToString();
                    lastNameTextBox.Text = Dr["PersonLastName"].ToString();
                    nationalCodeTextBox.Text = Dr["NationalCode"].ToString();
                    mobileTextBox.Text = Dr["Mobile"].ToString();
                    codeTextBox.Text = Dr["PERSON_CODE"].ToString();
                    telTextBox.Text = Dr["Tel"].ToString();
                    faxTextBox.Text = Dr["Fax"].ToString();
                    postalTextBox.Text = Dr["PostalCode"].ToString();
                    economicTextBox.Text = Dr["EconomicCode"].ToString();
                    addressTextBox.Text = Dr["Address"].ToString();
                    salaryTextBox.Text = Dr["Salary"].ToString();
                    insuranceTextBox.Text = Dr["InsuranceNo"].ToString();
                }
                Dr.Close();
                if (File.Exists(PhotoPath)) photoPictureBox.ImageLocation = PhotoPath;
            }
            DatabaseHelper.MainConnection.Close();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            foreach (Control box in new Control[] { nameTextBox, lastNameTextBox, mobileTextBox, codeTextBox, salaryTextBox, nationalCodeTextBox, groupCodeTextBox })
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
            int id = personId;
            string Sql = "UPDATE Persons SET Name=?, PersonName=?, PersonLastName=?, Title=?, PersonType=?, ISPERSON=?, GROUP_ID=?, NationalCode=?, Mobile=?, PERSON_CODE=?, Tel=?, Fax=?, PostalCode=?, EconomicCode=?, Address=?, Salary=?, InsuranceNo=? WHERE ID=?";
            if (id == -1)
            {
                Sql = "INSERT INTO Persons (Name, PersonName, PersonLastName, Title, PersonType, ISPERSON, GROUP_ID, NationalCode, Mobile, PERSON_CODE, Tel, Fax, PostalCode, EconomicCode, Address, Salary, InsuranceNo, ID, RegDate) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                object max = DatabaseHelper.ExecuteScalar2("SELECT MAX(ID) FROM Persons");
                id = (max == DBNull.Value || max == null ? 0 : Convert.ToInt32(max)) + 1;
            }
            OleDbCommand Cmd = new OleDbCommand(Sql, DatabaseHelper.MainConnection);
            object[] values = { (nameTextBox.Text.Trim() + " " + lastNameTextBox.Text.Trim()).Trim(), nameTextBox.Text.Trim(), lastNameTextBox.Text.Trim(),
                titleComboBox.Text, personTypeComboBox.Text, personKinds[kindComboBox.SelectedIndex].Kind,
                groupComboBox.SelectedIndex < 0 ? 0 : personGroups[groupComboBox.SelectedIndex].GroupId, nationalCodeTextBox.Text.Trim(),
                mobileTextBox.Text.Trim(), codeTextBox.Text.Trim(), telTextBox.Text.Trim(), faxTextBox.Text.Trim(), postalTextBox.Text.Trim(),
                economicTextBox.Text.Trim(), addressTextBox.Text.Trim(), salaryTextBox.Enabled ? int.Parse(salaryTextBox.Text.Trim()) : 0, insuranceTextBox.Text.Trim(), id };
            foreach (object value in values)
                Cmd.Parameters.AddWithValue("@p", value);
            if (personId == -1)
                Cmd.Parameters.AddWithValue("@RegDate", DateTime.Now);
            Cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();

            personId = id;
            if (pickedPhoto != "" && pickedPhoto != PhotoPath)
                File.Copy(pickedPhoto, PhotoPath, true);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
