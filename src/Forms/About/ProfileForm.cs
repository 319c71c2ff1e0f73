/*
 * The constructor fills the boxes from Utils.DisplayData and the picture from Logo.jpg. Saving
 * writes the three texts to tblDisplay, writes the picture as Logo.jpg, reloads DisplayData
 * through Utils.ReadDisplayInfo, and closes with OK.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAccPlusServer.About
{
    // The shop's details that the prints put at the top of a page (ReceiptBuilder.BuildContactBlock): its name,
    // phone and address (rows 1-3 of tblDisplay, DisplayInfo's NameText, TelText, AddressText) and its logo
    // (Logo.jpg in the program's folder).
    public class ProfileForm : LocalForm
    {
        private readonly TextBox nameTextBox = new TextBox { Name = "nameTextBox" }, telTextBox = new TextBox { Name = "telTextBox" }, addressTextBox = new TextBox { Name = "addressTextBox" };
        private readonly PictureBox logoBox = new PictureBox { Location = new Point(20, 105), Size = new Size(120, 90), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly Button logoButton = new Button { Name = "logoButton", Text = "انتخاب آرم", Location = new Point(150, 105), Size = new Size(120, 28) };
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Location = new Point(190, 210), Size = new Size(80, 28) };
        /// <summary>
        /// The logo's fixed place, both read and written here.
        /// </summary>
        private string LogoPath => Path.Combine(AppState.ProgramSettings.AppDirectory, "Logo.jpg");

        public ProfileForm()
        {
            DialogLayout.AddRows(this, new[] { "نام فروشگاه :", "تلفن :", "نشانی :" }, new Control[] { nameTextBox, telTextBox, addressTextBox });
            nameTextBox.Text = Utils.DisplayData.NameText;
            telTextBox.Text = Utils.DisplayData.TelText;
            addressTextBox.Text = Utils.DisplayData.AddressText;
            if (File.Exists(LogoPath))
                using (Image image = Image.FromFile(LogoPath)) logoBox.Image = new Bitmap(image);
            logoButton.Click += delegate
            {
                OpenFileDialog dialog = new OpenFileDialog { Filter = "تصویر|*.jpg;*.jpeg;*.png;*.bmp;*.gif" };
                if (dialog.ShowDialog() == DialogResult.OK)
                    using (Image image = Image.FromFile(dialog.FileName)) logoBox.Image = new Bitmap(image);
            };
            saveButton.Click += SaveBtn_Click;
            Controls.AddRange(new Control[] { logoBox, logoButton });
            DialogLayout.Frame(this, "مشخصات فروشگاه", saveButton, 380, 250);
        }

        /// <summary>
        /// Box i goes to column Item(i+1) of row i+1: the name to Item1 of row 1, the phone to
        /// Item2 of row 2, the address to Item3 of row 3.
        /// </summary>
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            TextBox[] boxes = { nameTextBox, telTextBox, addressTextBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                OleDbCommand Cmd = new OleDbCommand("UPDATE tblDisplay SET Item" + (i + 1) + "=? WHERE ID=" + (i + 1), DatabaseHelper.MainConnection);
                Cmd.Parameters.AddWithValue("@Item", boxes[i].Text.Trim());
                Cmd.ExecuteNonQuery();
            }
            DatabaseHelper.MainConnection.Close();
            // The picture is always written as JPEG under Logo.jpg, whatever format the chosen
            // file had.
            if (logoBox.Image != null)
                logoBox.Image.Save(LogoPath, ImageFormat.Jpeg);
            // Re-reading tblDisplay makes later prints use the new texts.
            Utils.ReadDisplayInfo();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
