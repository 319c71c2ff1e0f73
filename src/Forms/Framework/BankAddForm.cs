/*
 * When editing, loads one Banks row into six inputs and a check box. On save it writes them back
 * with an UPDATE, or for a new account with an INSERT carrying a new ID and the current user's ID.
 * The kind combo's three items map by position onto the stored BankKind codes in kinds.
 * InitializeComponent builds the controls and hooks up OnFormLoad and the buttons.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Framework
{
    // A bank account or cash box, new (id -1) or edited: BankListForm lists what it saves.
    public class BankAddForm : LocalForm
    {
        private int editingBankId;
        /// <summary>
        /// Parallel to kindComboBox's items: item 0 is stored as 1, item 1 as 2 and item 2 as 4.
        /// </summary>
        private static readonly int[] kinds = { 1, 2, 4 };

        public BankAddForm(int id)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            editingBankId = id;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // A new account defaults to the second item, kind 2.
            kindComboBox.SelectedIndex = 1;
            if (editingBankId == -1) return;

            Utils.OpenConnection();
            OleDbDataReader Dr = new OleDbCommand("SELECT * FROM Banks WHERE ID=" + editingBankId, DatabaseHelper.MainConnection).ExecuteReader();
            if (Dr.Read())
            {
                nameTextBox.Text = Dr["Name"].ToString();
                longNameTextBox.Text = Dr["OPTLongName"].ToString();
                shortNameTextBox.Text = Dr["ShortName"].ToString();
                branchTextBox.Text = Dr["Branch"].ToString();
                infoTextBox.Text = Dr["Info"].ToString();
                // A stored BankKind that is not in kinds gives IndexOf -1, which Math.Max turns
                // into item 0. That row is then shown and resaved as kind 1.
                kindComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(kinds, (int)Dr["BankKind"]));
                showCheckBox.Checked = (bool)Dr["Show"];
            }
            Dr.Close();
            DatabaseHelper.MainConnection.Close();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (nameTextBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("نام حساب را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            Utils.OpenConnection();
            string Sql = "UPDATE Banks SET Name=?, OPTLongName=?, ShortName=?, Branch=?, Info=?, BankKind=?, Show=? WHERE ID=?";
            int id = editingBankId;
            // A new ID is the table's largest ID plus one, so with IDs up to 12 the new account
            // gets 13.
            if (editingBankId == -1)
            {
                Sql = "INSERT INTO Banks (Name, OPTLongName, ShortName, Branch, Info, BankKind, Show, ID, UserID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
                id = (int)DatabaseHelper.ExecuteScalar2("SELECT MAX(ID) FROM Banks") + 1;
            }
            OleDbCommand Cmd = new OleDbCommand(Sql, DatabaseHelper.MainConnection);
            // The parameters are added in the order of the ? marks, which OleDb matches by
            // position, not by name. UserID fills the ninth mark, which exists only in the INSERT.
            Cmd.Parameters.AddWithValue("@Name", nameTextBox.Text.Trim());
            Cmd.Parameters.AddWithValue("@OPTLongName", longNameTextBox.Text.Trim());
            Cmd.Parameters.AddWithValue("@ShortName", shortNameTextBox.Text.Trim());
            Cmd.Parameters.AddWithValue("@Branch", branchTextBox.Text.Trim());
            Cmd.Parameters.AddWithValue("@Info", infoTextBox.Text.Trim());
            Cmd.Parameters.AddWithValue("@BankKind", kinds[kindComboBox.SelectedIndex]);
            Cmd.Parameters.AddWithValue("@Show", showCheckBox.Checked);
            Cmd.Parameters.AddWithValue("@ID", id);
            if (editingBankId == -1)
                Cmd.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
            Cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private Label nameLabel, longNameLabel, shortNameLabel, branchLabel, kindLabel, infoLabel;
        private TextBox nameTextBox, longNameTextBox, shortNameTextBox, branchTextBox, infoTextBox;
        private ComboBox kindComboBox;
        private CheckBox showCheckBox;
        private Button saveButton, cancelButton;

        /// <summary>
        /// Rows sit 30 pixels apart, starting at y 12. infoTextBox is resized to 50 high after the
        /// loop, which is why the check box sits at 222 and the buttons at 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.longNameLabel = new Label();
            this.shortNameLabel = new Label();
            this.branchLabel = new Label();
            this.kindLabel = new Label();
            this.infoLabel = new Label();
            this.nameTextBox = new TextBox();
            this.longNameTextBox = new TextBox();
            this.shortNameTextBox = new TextBox();
            this.branchTextBox = new TextBox();
            this.infoTextBox = new TextBox();
            this.kindComboBox = new ComboBox();
            this.showCheckBox = new CheckBox();
            this.saveButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            Label[] labels = { nameLabel, longNameLabel, shortNameLabel, branchLabel, kindLabel, infoLabel };
            string[] texts = { "نام حساب :", "نام کامل :", "نام کوتاه :", "شعبه :", "نوع حساب :", "توضیحات :" };
            Control[] boxes = { nameTextBox, longNameTextBox, shortNameTextBox, branchTextBox, kindComboBox, infoTextBox };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(280, 15 + 30 * i);
                labels[i].Size = new Size(80, 20);
                labels[i].Text = texts[i];
                boxes[i].Location = new Point(20, 12 + 30 * i);
                boxes[i].Size = new Size(250, 22);
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            // 
            // kindComboBox
            // 
            this.kindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kindComboBox.Items.AddRange(new object[] { "صندوق", "بانک", "تنخواه گردان" });
            // 
            // infoTextBox
            // 
            this.infoTextBox.Multiline = true;
            this.infoTextBox.Size = new Size(250, 50);
            // 
            // showCheckBox
            // 
            this.showCheckBox.Checked = true;
            this.showCheckBox.Location = new Point(170, 222);
            this.showCheckBox.Size = new Size(100, 22);
            this.showCheckBox.Text = "فعال";
            // 
            // saveButton
            // 
            this.saveButton.Location = new Point(190, 255);
            this.saveButton.Size = new Size(80, 28);
            this.saveButton.Text = "ذخیره";
            this.saveButton.Click += new EventHandler(this.SaveBtn_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(100, 255);
            this.cancelButton.Size = new Size(80, 28);
            this.cancelButton.Text = "انصراف";
            this.cancelButton.Click += new EventHandler(this.OnCancelClick);
            // 
            // BankAddForm
            // 
            this.AcceptButton = this.saveButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(380, 295);
            this.Controls.Add(this.showCheckBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankAddForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "حساب بانکی";
            this.Load += new EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);
        }
    }
}
