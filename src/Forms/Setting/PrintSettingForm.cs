/*
 * Shows the print settings of Utils.DisplayData in two drop-down lists and four check boxes. On
 * save it writes them back into that object, saves it and rereads it, and nothing is written
 * before then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Setting
{
    // The print settings that FactorPrintForm and ReceiptBuilder read from DisplayInfo: the paper (PaperSize 2 A4,
    // 1 A5) and the page's header: where the logo stands (Logo 1-5) and whether the shop's name, phone, address and
    // the date print (2 yes, 1 no).
    public class PrintSettingForm : LocalForm
    {
        private readonly ComboBox paperBox = new ComboBox { Name = "paperBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox logoBox = new ComboBox { Name = "logoBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox[] showBoxes = new CheckBox[4];
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Location = new Point(190, 200), Size = new Size(80, 28) };

        public PrintSettingForm()
        {
            DisplayInfo data = Utils.DisplayData;
            paperBox.Items.AddRange(new object[] { "A4", "A5" });
            // Any PaperSize but A5 shows as A4.
            paperBox.SelectedIndex = data.PaperSize == PaperSizeType.A5 ? 1 : 0;
            logoBox.Items.AddRange(new object[] { "بدون آرم", "آرم بالای نام", "آرم زیر نام", "آرم سمت چپ نام", "آرم سمت راست نام" });
            // Logo 1-5 maps to indexes 0-4 and is clamped, so Logo 0 shows index 0 and Logo 9
            // shows index 4.
            logoBox.SelectedIndex = Math.Max(0, Math.Min(data.Logo - 1, 4));
            DialogLayout.AddRows(this, new[] { "اندازه کاغذ :", "آرم سربرگ :" }, new Control[] { paperBox, logoBox });
            string[] names = { "nameBox", "telBox", "addressBox", "dateBox" };
            string[] texts = { "چاپ نام فروشگاه", "چاپ تلفن", "چاپ نشانی", "چاپ تاریخ" };
            // The three arrays are read in step by index, in the same order SaveBtn_Click uses for
            // showBoxes.
            int[] values = { data.Name, data.Tel, data.Address, data.PrintDate };
            for (int i = 0; i < showBoxes.Length; i++)
            {
                // Only a stored 2 checks a box. The boxes stack 28 pixels apart, from y 75 to 159.
                showBoxes[i] = new CheckBox { Name = names[i], Text = texts[i], Checked = values[i] == 2, Location = new Point(120, 75 + 28 * i), Size = new Size(150, 22) };
                Controls.Add(showBoxes[i]);
            }
            saveButton.Click += SaveBtn_Click;
            DialogLayout.Frame(this, "تنظیمات چاپ", saveButton, 380, 240);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            DisplayInfo data = Utils.DisplayData;
            data.PaperSize = paperBox.SelectedIndex == 0 ? PaperSizeType.A4 : PaperSizeType.A5;
            // Index 0-4 saves as Logo 1-5, which undoes the constructor's mapping.
            data.Logo = logoBox.SelectedIndex + 1;
            // An unchecked box saves 1, so any stored value other than 2 becomes 1 once saved.
            data.Name = showBoxes[0].Checked ? 2 : 1;
            data.Tel = showBoxes[1].Checked ? 2 : 1;
            data.Address = showBoxes[2].Checked ? 2 : 1;
            data.PrintDate = showBoxes[3].Checked ? 2 : 1;
            data.Save();
            Utils.ReadDisplayInfo();
            // OK tells the caller that the settings were saved.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
