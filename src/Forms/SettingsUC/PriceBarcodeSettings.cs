/*
 * Loads the scale-barcode settings from PriceBarcodes into a check box and five number boxes. Save
 * joins them with Utils.SepRow into one string and writes it to Item22 of row 20 in tblDisplay,
 * then calls Utils.ReadDisplayInfo. The joined parts run in this order: enable flag, product,
 * amount, prefix digits, price digits, suffix digits.
 */
using System.Globalization;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    // Settings tab: the barcode of the label scales (PriceBarcodes): the product, its amount and the parts of the
    // barcode, kept in row 20 of [tblDisplay] as DisplayInfo reads it.
    public class PriceBarcodeSettings : UserControl
    {
        private readonly CheckBox enableBox = new CheckBox { Text = "خواندن قیمت از بارکد ترازو", Dock = DockStyle.Top, RightToLeft = RightToLeft.Yes };
        private readonly NumericUpDown productBox = Number("کد کالا");
        private readonly NumericUpDown amountBox = Number("مقدار");
        private readonly NumericUpDown preCountBox = Number("تعداد رقم پیشوند");
        private readonly NumericUpDown countBox = Number("تعداد رقم قیمت");
        private readonly NumericUpDown postCountBox = Number("تعداد رقم پسوند");
        private readonly Button saveButton = new Button { Text = "ذخیره", Dock = DockStyle.Bottom };

        private static NumericUpDown Number(string caption)
        {
            // The Tag carries the caption that the constructor turns into the box's label. The
            // minimum stays at the default 0.
            return new NumericUpDown { Dock = DockStyle.Top, Maximum = 1000000000, Tag = caption };
        }

        public PriceBarcodeSettings()
        {
            saveButton.Click += delegate { Save(); };
            // Each label is added after its box so it sits above it. The list runs from the last
            // box up, so product shows first under the check box.
            foreach (NumericUpDown box in new[] { postCountBox, countBox, preCountBox, amountBox, productBox })
            {
                Controls.Add(box);
                Controls.Add(new Label { Text = (string)box.Tag, Dock = DockStyle.Top, RightToLeft = RightToLeft.Yes });
            }
            Controls.Add(enableBox);
            Controls.Add(saveButton);
        }

        public void Init()
        {
            enableBox.Checked = PriceBarcodes.PriceBarcodeEnable;
            productBox.Value = PriceBarcodes.ProductID;
            // Setting Value outside 0 to 1,000,000,000 throws ArgumentOutOfRangeException.
            amountBox.Value = (decimal)PriceBarcodes.ProductAmount;
            preCountBox.Value = PriceBarcodes.BarcodePreCount;
            countBox.Value = PriceBarcodes.BarcodeCount;
            postCountBox.Value = PriceBarcodes.BarcodePostCount;
        }

        private void Save()
        {
            // Product and amount use the invariant culture, so a fraction is written with a dot.
            // The flag is written as True or False.
            string value = string.Join(Utils.SepRow, enableBox.Checked.ToString(), productBox.Value.ToString(CultureInfo.InvariantCulture),
                amountBox.Value.ToString(CultureInfo.InvariantCulture), preCountBox.Value.ToString(), countBox.Value.ToString(), postCountBox.Value.ToString());
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2("UPDATE tblDisplay SET Item22='" + value + "' WHERE ID=20");
            DatabaseHelper.MainConnection.Close();
            Utils.ReadDisplayInfo();
        }
    }
}
