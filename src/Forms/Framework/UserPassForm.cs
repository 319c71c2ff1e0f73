/*
 * Changes one user's password. The user is read again at save time, and the typed current password
 * is compared with the stored one, then the new password with its repeat. The first mismatch is
 * shown and stops the save. Only Password is changed on the loaded User before User.Update, so the
 * other fields are written back as they were read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework
{
    // A user's password: the old one must match before the new one (typed twice) is saved through User.Update.
    public class UserPassForm : LocalForm
    {
        private readonly int userId;
        private readonly TextBox oldTextBox = new TextBox { Name = "oldTextBox" }, newTextBox = new TextBox { Name = "newTextBox" }, repeatTextBox = new TextBox { Name = "repeatTextBox" };
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Location = new Point(190, 110), Size = new Size(80, 28) };

        public UserPassForm(int userId)
        {
            this.userId = userId;
            TextBox[] boxes = { oldTextBox, newTextBox, repeatTextBox };
            foreach (TextBox box in boxes)
                box.UseSystemPasswordChar = true;
            DialogLayout.AddRows(this, new[] { "رمز فعلی :", "رمز جدید :", "تکرار رمز جدید :" }, boxes);
            saveButton.Click += SaveBtn_Click;
            DialogLayout.Frame(this, "تغییر رمز عبور", saveButton, 390, 150);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            User user = User.Get(userId);
            // An empty new password is accepted when the repeat box is empty too.
            string error = user.Password != oldTextBox.Text ? "رمز فعلی درست نیست." : newTextBox.Text != repeatTextBox.Text ? "تکرار رمز جدید با آن یکسان نیست." : "";
            if (error != "")
            {
                MessageBoxFa.Show(error, "تغییر رمز عبور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            user.Password = newTextBox.Text;
            User.Update(user);
            MessageBoxFa.Show("رمز عبور تغییر کرد.", "تغییر رمز عبور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
