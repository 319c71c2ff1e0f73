/*
 * The constructor lays out four text rows and an access grid. The grid has a read-only form-name
 * column followed by four check columns for view, add, edit and delete. On Load, one grid row is
 * added for each entry of UserAccess.AccessForms, in that order. SaveBtn_Click relies on that
 * order to pair row r with AccessForms[r] when it rebuilds the user's access list from the check
 * boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework
{
    // A user, new (id -1) or edited, with the rights on each form of UserAccess.AccessForms (view, add, edit, delete,
    // as far as the form has them), saved through User.Insert / User.Update: UserListForm lists what it saves.
    public class UserAddForm : LocalForm
    {
        private readonly int editingId;
        private readonly TextBox nameTextBox = new TextBox { Name = "nameTextBox" }, passTextBox = new TextBox { Name = "passTextBox", UseSystemPasswordChar = true },
            firstNameTextBox = new TextBox { Name = "firstNameTextBox" }, lastNameTextBox = new TextBox { Name = "lastNameTextBox" };
        /// <summary>
        /// The user cannot add rows, so the grid holds exactly one row per access form.
        /// </summary>
        private readonly DataGridView accessGrid = new DataGridView { Name = "accessGrid", AllowUserToAddRows = false, RowHeadersVisible = false, Location = new Point(10, 140), Size = new Size(560, 300) };
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Location = new Point(490, 450), Size = new Size(80, 28) };

        public UserAddForm(int id)
        {
            editingId = id;
            DialogLayout.AddRows(this, new[] { "نام کاربری :", "رمز عبور :", "نام :", "نام خانوادگی :" }, new Control[] { nameTextBox, passTextBox, firstNameTextBox, lastNameTextBox }, 470);
            accessGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "فرم", ReadOnly = true, Width = 220 });
            foreach (string right in new[] { "مشاهده", "جدید", "ویرایش", "حذف" })
                accessGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = right, Width = 80 });
            saveButton.Click += SaveBtn_Click;
            Controls.Add(accessGrid);
            DialogLayout.Frame(this, "کاربر", saveButton, 580, 490);
            Load += OnFormLoad;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // A new user (id -1) starts from an empty User; an existing user is read together with
            // its access list.
            User user = editingId == -1 ? new User() : User.Get(editingId);
            nameTextBox.Text = user.Name;
            passTextBox.Text = user.Password;
            firstNameTextBox.Text = user.FirstName;
            lastNameTextBox.Text = user.LastName;
            foreach (AccessForm form in UserAccess.AccessForms)
            {
                // This is the user's saved rights for this form, or null when none were stored.
                UserAccess access = user.AccessList.Find(a => a.FormTag == form.Tag);
                DataGridViewRow row = accessGrid.Rows[accessGrid.Rows.Add(form.NameFa)];
                for (int i = 0; i < 4; i++)
                {
                    // a right that the form does not have stays off
                    row.Cells[i + 1].ReadOnly = (form.AccessValue & (1 << i)) == 0;
                    // Bit i of AccessValue allows right i, in column order. For example,
                    // AccessValue 5 (binary 101) allows view and edit, while add and delete stay
                    // read-only and unchecked. When no rights were saved, a new user gets every
                    // allowed right checked and an existing user gets none.
                    row.Cells[i + 1].Value = !row.Cells[i + 1].ReadOnly && (access == null ? editingId == -1 : access.TypesEnable[i]);
                }
            }
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (nameTextBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("نام کاربری را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (User.CheckDuplicate(editingId, nameTextBox.Text))
            {
                MessageBoxFa.Show("این نام کاربری قبلا ثبت شده است.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // LockDateTime and IncDec are written empty on every save, and the access list is
            // built anew from the grid.
            User user = new User(editingId, nameTextBox.Text) { Password = passTextBox.Text, FirstName = firstNameTextBox.Text, LastName = lastNameTextBox.Text, LockDateTime = "", IncDec = "" };
            for (int r = 0; r < accessGrid.Rows.Count; r++)
            {
                UserAccess access = new UserAccess { FormTag = UserAccess.AccessForms[r].Tag };
                for (int i = 0; i < 4; i++)
                    access.TypesEnable[i] = (bool)accessGrid.Rows[r].Cells[i + 1].Value;
                user.AccessList.Add(access);
            }
            if (editingId == -1)
                User.Insert(user);
            else
                User.Update(user);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
