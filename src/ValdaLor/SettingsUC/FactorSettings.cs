/*
 * Shows a settings panel where the user picks one of four invoice print layouts and one of six
 * options for it, and renders a live preview of a sample invoice in an embedded browser. Init
 * copies the stored choices from DisplayData into the four combo boxes and checks radA5. That
 * raises rad_CheckedChanged, which records the print kind in TackUchKindPrn and calls FillArrays.
 * FillArrays calls FillIt to rebuild the shared Headers, Lefts, Vals and FactorItems lists, adds
 * three fixed sample lines and their totals, and passes everything to a ReceiptBuilder method
 * chosen by the checked radio and its combo index. Combo changes re-render against pending values
 * without keeping them. Only btnOptions writes the choices back and saves them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Controls;
using PersianDateUtilities;
using static ValdaLor.Code.Utils;

namespace ValdaLor.SettingsUC {
    /// <summary>
    /// Keeps its state in private fields shared by all handlers, so FillIt must always run before
    /// the rest of FillArrays reads the lists.
    /// </summary>
    public class FactorSettings : UserControl {
        /// <summary>
        /// Column titles for the preview table. FillIt recreates this list on every render with 13
        /// entries, one per index of the row arrays built in FillArrays.
        /// </summary>
        private List<string> Headers;
        /// <summary>
        /// One string array per sample line. FillIt creates a new list each time, so rows from an
        /// earlier preview never carry over.
        /// </summary>
        private List<string[]> FactorItems;
        /// <summary>
        /// Labels for the summary section. The count depends on the print kind, and each entry
        /// pairs by position with an entry in Vals.
        /// </summary>
        private List<string> Lefts;
        /// <summary>
        /// Values for the summary section, added in FillArrays in the same order as the Lefts
        /// labels from FillIt.
        /// </summary>
        private List<string> Vals;
        /// <summary>
        /// Print kind set by rad_CheckedChanged: 1 for radA5 or rad9x3, 2 for radThermal, 3 for
        /// radBayData. It starts at 0, and FillIt adds headers only for 1 to 3.
        /// </summary>
        private int TackUchKindPrn;
        /// <summary>
        /// Stays false until Init has set all four combos, so their SelectedIndexChanged events do
        /// not render a preview before a print kind exists.
        /// </summary>
        private bool EduchLoaded;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private GroupBox gbPrint;
        private ComboBox cmbBayData;
        private ComboBox cmbRoll;
        private ComboBox cmbPage2;
        private ComboBox cmbPage1;
        private RadioButton radThermal;
        private RadioButton rad9x3;
        private RadioButton radBayData;
        private RadioButton radA5;
        private Button btnOptions;
        private GroupBox gbOptions;
        private WebBrowser wbPrint;
        /// <summary>
        /// Stays SellFactor in this control. FillIt and FillArrays branch on it to choose one label
        /// in Lefts, whether balance rows may appear, and whether the normal header is replaced.
        /// </summary>
        DocTypes docType = DocTypes.SellFactor;
        /// <summary>
        /// Header text for the radA5, rad9x3 and radThermal previews. FillArrays overwrites this
        /// field for sell and pre-sell documents, and the new text stays for later renders.
        /// </summary>
        string sFactoNormalHeader = StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588986684);
        /// <summary>
        /// Header text used only by the radBayData preview branches at the end of FillArrays.
        /// </summary>
        string sFactoLaserHeader = StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935352043);

        /// <summary>
        /// Builds the controls only. Init must be called afterwards to load the stored choices and
        /// produce the first preview.
        /// </summary>
        public FactorSettings() {
            InitializeComponents();
        }

        /// <summary>
        /// Stored values are the combo index plus 2. For example, a stored FactorA4 of 5 selects
        /// cmbPage1 index 3, and values 2 to 7 cover the six items. The combos are set while
        /// EduchLoaded is still false, so their change handler does nothing yet. Checking radA5
        /// last raises rad_CheckedChanged, which sets the print kind and renders. If radA5 is
        /// already checked, no event is raised and no new preview is drawn.
        /// </summary>
        public void Init() {
            cmbPage1.SelectedIndex = DisplayData.FactorA4 - 2;
            cmbPage2.SelectedIndex = DisplayData.FactorA5 - 2;
            cmbRoll.SelectedIndex = DisplayData.FactorRoll - 2;
            cmbBayData.SelectedIndex = DisplayData.FactorRasmi - 2;
            EduchLoaded = true;
            radA5.Checked = true;
        }

        /// <summary>
        /// Shared by all four radios, so it may run for both the button being unchecked and the one
        /// being checked. Each time it reads whichever radio is currently checked. All combos are
        /// disabled first and then only the paired one is enabled: radA5 enables cmbPage1, rad9x3
        /// enables cmbPage2, radThermal enables cmbRoll and radBayData enables cmbBayData. If no
        /// radio is checked, all combos stay disabled and TackUchKindPrn keeps its previous value.
        /// </summary>
        void rad_CheckedChanged(object sender, EventArgs e) {
            cmbRoll.Enabled = cmbBayData.Enabled = false;
            cmbPage2.Enabled = cmbPage1.Enabled = cmbPage1.Enabled = false;
            if (radA5.Checked) {
                cmbPage1.Enabled = true;
                TackUchKindPrn = 1;
            }
            else if (rad9x3.Checked) {
                cmbPage2.Enabled = true;
                TackUchKindPrn = 1;
            }
            else if (radThermal.Checked) {
                cmbRoll.Enabled = true;
                TackUchKindPrn = 2;
            }
            else if (radBayData.Checked) {
                cmbBayData.Enabled = true;
                TackUchKindPrn = 3;
            }
            // Re-renders on every radio change, whether or not EduchLoaded is set.
            FillArrays();
        }

        /// <summary>
        /// Previews unsaved combo choices. The four stored settings are saved in locals, replaced
        /// with the combo indexes plus 2, used for a render, and then put back. Code reached from
        /// FillArrays that reads these DisplayData values therefore sees the pending choice, while
        /// the stored settings change only through btnOptions. Example: picking cmbRoll index 4
        /// sets FactorRoll to 6 for the render, then restores the old value.
        /// </summary>
        void cmb_SelectedIndexChanged(object sender, EventArgs e) {
            if (EduchLoaded) {
                int iOldA4 = DisplayData.FactorA4;
                int iOldA5 = DisplayData.FactorA5;
                int iOldRoll = DisplayData.FactorRoll;
                int iOldRasmi = DisplayData.FactorRasmi;
                DisplayData.FactorA4 = cmbPage1.SelectedIndex + 2;
                DisplayData.FactorA5 = cmbPage2.SelectedIndex + 2;
                DisplayData.FactorRoll = cmbRoll.SelectedIndex + 2;
                DisplayData.FactorRasmi = cmbBayData.SelectedIndex + 2;
                FillArrays();
                DisplayData.FactorA4 = iOldA4;
                DisplayData.FactorA5 = iOldA5;
                DisplayData.FactorRoll = iOldRoll;
                DisplayData.FactorRasmi = iOldRasmi;
            }
        }

        /// <summary>
        /// Saves all four combos, not only the one for the checked radio. Each value is written
        /// both as an int property and as a string in the ShowValues slot for it: FactorA4 in 73,
        /// FactorA5 in 74, FactorRoll in 75 and FactorRasmi in 76. SaveValues is then called and an
        /// information box is shown. Example: cmbPage2 index 0 stores FactorA5 as 2 and
        /// ShowValues[74] as "2".
        /// </summary>
        void btnOptions_Click(object sender, EventArgs e) {
            DisplayData.FactorA4 = cmbPage1.SelectedIndex + 2;
            DisplayData.ShowValues[73] = DisplayData.FactorA4.ToString();

            DisplayData.FactorA5 = cmbPage2.SelectedIndex + 2;
            DisplayData.ShowValues[74] = DisplayData.FactorA5.ToString();

            DisplayData.FactorRoll = cmbRoll.SelectedIndex + 2;
            DisplayData.ShowValues[75] = DisplayData.FactorRoll.ToString();

            DisplayData.FactorRasmi = cmbBayData.SelectedIndex + 2;
            DisplayData.ShowValues[76] = DisplayData.FactorRasmi.ToString();

            DisplayData.SaveValues();
            MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190477884), StringTable2.StringTable.Lookup2(1243677558 ^ 1243678082), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Builds the whole preview. It resets the lists through FillIt, fills three fixed sample
        /// lines, converts them to 13-column rows and sums them, fills the summary values, may
        /// adjust headers, and finally sets wbPrint.DocumentText from one ReceiptBuilder method.
        /// </summary>
        private void FillArrays() {
            // Must come first, because the row arrays below are sized by Headers.Count and the
            // value order below follows the label order that FillIt sets.
            FillIt();
            var _Lines = new List<InvoiceLine>();

            //Sample item 1
            var _Line = new InvoiceLine();
            // First sample line, with quantity 1, unit price 40000, discount 2500 and tax 1000.
            // Its description is built by BuildDescription from the five text parts.
            _Line.ItemCode = 12;
            _Line.Name = StringTable2.StringTable.Lookup2(-1612147698 ^ -1612144416);
            _Line.Category = StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353958296);
            _Line.Brand = StringTable2.StringTable.Lookup2(-575178223 ^ -575189243);
            _Line.Model = StringTable2.StringTable.Lookup2(691132387 ^ 691135185);
            _Line.Color = StringTable2.StringTable.Lookup2(994077217 ^ 994074399);
            _Line.Description = Amounts.ItemCodes.BuildDescription(_Line.Name, _Line.Category, _Line.Brand, _Line.Model, _Line.Color);
            _Line.Unit = StringTable2.StringTable.Lookup2(348852848 ^ 348854120);
            _Line.Quantity = 1;
            _Line.UnitPrice = 40000;
            _Line.Discount = 2500;
            _Line.Tax = 1000;
            // Worked numbers for this line: gross 1 × 40000 = 40000, net 40000 − 2500 = 37500,
            // total 37500 + 1000 = 38500. The discount percent is 2500 × 100 / 40000 = 6.25, and
            // the tax percent is 1000 × 100 / 37500 ≈ 2.67, taken against the net amount, not the
            // gross.
            _Line.GrossAmount = _Line.Quantity * _Line.UnitPrice;
            _Line.NetAmount = _Line.GrossAmount - _Line.Discount;
            _Line.TotalAmount = _Line.GrossAmount - _Line.Discount + _Line.Tax;
            _Line.DiscountPercent = _Line.Discount * 100 / _Line.GrossAmount;
            _Line.TaxPercent = _Line.Tax * 100 / _Line.NetAmount;
            _Line.UnitDiscount = 0;
            _Line.NetUnitPrice = 0;
            // The quantity check keeps the per-unit division from running on zero quantity, in
            // which case both per-unit fields stay 0. Here the unit discount is 2500 / 1 = 2500
            // and the net unit price is 40000 − 2500 = 37500.
            if (_Line.Quantity > 0) {
                _Line.UnitDiscount = _Line.Discount / _Line.Quantity;
                _Line.NetUnitPrice = _Line.UnitPrice - _Line.UnitDiscount;
            }
            _Line.DiscountLabel = "";
            _Line.TaxLabel = "";
            // Percent labels are added only when ShowPercent is 2, and each only when its amount
            // is above zero. Otherwise they stay empty strings, which is what the row cells
            // append.
            if (DisplayData.ShowPercent == 2) {
                if (_Line.Discount > 0)
                    _Line.DiscountLabel = StringTable2.StringTable.Lookup2(1585647607 ^ 1585658513) + Utils.ToNumberString(_Line.DiscountPercent, false) + StringTable2.StringTable.Lookup2(-533453086 ^ -533458036);
                if (_Line.Tax > 0)
                    _Line.TaxLabel = StringTable2.StringTable.Lookup2(-2070808395 + 921730308 ^ -1149091617) + Utils.ToNumberString(_Line.TaxPercent, false) + StringTable2.StringTable.Lookup2(-728225929 + -839235714 ^ -1567466597);
            }
            _Lines.Add(_Line);

            //Sample item 2
            _Line = new InvoiceLine();
            // Second sample line, with quantity 3, unit price 5000, no discount, tax 450 and an
            // empty color.
            _Line.ItemCode = 4;
            _Line.Name = StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909412435);
            _Line.Category = StringTable2.StringTable.Lookup2(1334450061 ^ 1334452751);
            _Line.Brand = StringTable2.StringTable.Lookup2(~-426912845 ^ 426907992);
            _Line.Model = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070454474);
            _Line.Color = "";
            _Line.Description = Amounts.ItemCodes.BuildDescription(_Line.Name, _Line.Category, _Line.Brand, _Line.Model, _Line.Color);
            _Line.Unit = StringTable2.StringTable.Lookup2(~-634742482 ^ 634741705);
            _Line.Quantity = 3;
            _Line.UnitPrice = 5000;
            _Line.Discount = 0;
            _Line.Tax = 450;
            // Gross 3 × 5000 = 15000, net 15000, total 15450, discount percent 0, tax percent 450
            // × 100 / 15000 = 3. The unit discount is 0 / 3 = 0 and the net unit price is 5000.
            _Line.GrossAmount = _Line.Quantity * _Line.UnitPrice;
            _Line.NetAmount = _Line.GrossAmount - _Line.Discount;
            _Line.TotalAmount = _Line.GrossAmount - _Line.Discount + _Line.Tax;
            _Line.DiscountPercent = _Line.Discount * 100 / _Line.GrossAmount;
            _Line.TaxPercent = _Line.Tax * 100 / _Line.NetAmount;
            _Line.UnitDiscount = 0;
            _Line.NetUnitPrice = 0;
            if (_Line.Quantity > 0) {
                _Line.UnitDiscount = _Line.Discount / _Line.Quantity;
                _Line.NetUnitPrice = _Line.UnitPrice - _Line.UnitDiscount;
            }
            _Line.DiscountLabel = "";
            _Line.TaxLabel = "";
            if (DisplayData.ShowPercent == 2) {
                // With no discount, the discount label stays empty even when ShowPercent is 2.
                // Only the tax label can be filled.
                if (_Line.Discount > 0)
                    _Line.DiscountLabel = StringTable2.StringTable.Lookup2(-1255741211 ^ -1255744125) + Utils.ToNumberString(_Line.DiscountPercent, false) + StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491158548);
                if (_Line.Tax > 0)
                    _Line.TaxLabel = StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491158556) + Utils.ToNumberString(_Line.TaxPercent, false) + StringTable2.StringTable.Lookup2(-764666117 ^ -764662891);
            }
            _Lines.Add(_Line);

            //Sample item 3
            _Line = new InvoiceLine();
            // Third sample line, with quantity 2, unit price 10000, discount 4000 and no tax.
            _Line.ItemCode = 6;
            _Line.Name = StringTable2.StringTable.Lookup2(228443958 ^ 228455064);
            _Line.Category = StringTable2.StringTable.Lookup2(~1736524703 ^ -1736537630);
            _Line.Brand = StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730631212);
            _Line.Model = StringTable2.StringTable.Lookup2(421746434 ^ 421749436);
            _Line.Color = "";
            _Line.Description = Amounts.ItemCodes.BuildDescription(_Line.Name, _Line.Category, _Line.Brand, _Line.Model, _Line.Color);
            _Line.Unit = StringTable2.StringTable.Lookup2(-118033059 ^ -118034363);
            _Line.Quantity = 2;
            _Line.UnitPrice = 10000;
            _Line.Discount = 4000;
            _Line.Tax = 0;
            // Gross 20000, net 16000, total 16000, discount percent 4000 × 100 / 20000 = 20, tax
            // percent 0. The unit discount is 4000 / 2 = 2000 and the net unit price is 8000.
            _Line.GrossAmount = _Line.Quantity * _Line.UnitPrice;
            _Line.NetAmount = _Line.GrossAmount - _Line.Discount;
            _Line.TotalAmount = _Line.GrossAmount - _Line.Discount + _Line.Tax;
            _Line.DiscountPercent = _Line.Discount * 100 / _Line.GrossAmount;
            _Line.TaxPercent = _Line.Tax * 100 / _Line.NetAmount;
            _Line.UnitDiscount = 0;
            _Line.NetUnitPrice = 0;
            if (_Line.Quantity > 0) {
                _Line.UnitDiscount = _Line.Discount / _Line.Quantity;
                _Line.NetUnitPrice = _Line.UnitPrice - _Line.UnitDiscount;
            }
            _Line.DiscountLabel = "";
            _Line.TaxLabel = "";
            if (DisplayData.ShowPercent == 2) {
                // Here only the discount label can be filled, because the tax is 0.
                if (_Line.Discount > 0)
                    _Line.DiscountLabel = StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505788838) + Utils.ToNumberString(_Line.DiscountPercent, false) + StringTable2.StringTable.Lookup2(742088190 ^ 742090896);
                if (_Line.Tax > 0)
                    _Line.TaxLabel = StringTable2.StringTable.Lookup2(~-634742482 ^ 634737591) + Utils.ToNumberString(_Line.TaxPercent, false) + StringTable2.StringTable.Lookup2(-118033059 ^ -118046669);
            }
            _Lines.Add(_Line);

            // A zero balance takes neither the negative nor the positive branch further down, so
            // the preview shows no balance rows. A nonzero value would add them, subject to
            // FactorDebtor and FactorDebtorLetter.
            long Payment = 0;
            string sPerson = StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774742654);
            // The print type affects only the formatted person block. It is Thermal for kind 2 and
            // A5 otherwise, including kind 3, where this block is not used.
            PrintTypes printType = PrintTypes.A5;
            if (TackUchKindPrn == 2) printType = PrintTypes.Thermal;
            // Formats the sample person with several looked-up fields into one block, which
            // appears in Vals only for kinds 1 and 2.
            string sPersonInfo = ReceiptPrinting.ReceiptBuilder.FormatAddressAndPerson(sPerson, StringTable2.StringTable.Lookup2(244919069 ^ 244915953), StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97074802), StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595953597), printType, StringTable2.StringTable.Lookup2(730095703 ^ 730093045), StringTable2.StringTable.Lookup2(244919069 ^ 244915639));

            // Running totals: _Tot1 quantity, _Tot2 gross, _Tot3 discount, _Tot4 net, _Tot5 tax,
            // _Tot6 total. For the three sample lines they come to 6, 75000, 6500, 68500, 1450 and
            // 69950.
            double _Tot1 = 0; double _Tot2 = 0; double _Tot3 = 0; double _Tot4 = 0; double _Tot5 = 0; double _Tot6 = 0;
            // txt holds the unit of the first line. Any later line with a different unit clears
            // bSingleCurrency, and the quantity total is then shown as zero.
            string txt = ""; bool bSingleCurrency = true; //Check if all items use a single unit
            bool bFirst = true; //Remember the unit of the first item
            for (int ii = 0; ii < _Lines.Count; ii++) {
                //DataRepeatable
                string[] _DataRepeatable = new string[Headers.Count];
                _DataRepeatable[0] = (ii + 1).ToString();
                _DataRepeatable[1] = _Lines[ii].ItemCode.ToString();
                _DataRepeatable[2] = _Lines[ii].Description;
                _DataRepeatable[3] = Utils.ToNumberString(_Lines[ii].Quantity, false);
                _DataRepeatable[4] = _Lines[ii].Unit;
                _DataRepeatable[5] = Utils.ToNumberString(_Lines[ii].UnitPrice, true);
                _DataRepeatable[6] = Utils.ToNumberString(_Lines[ii].UnitDiscount, true) + _Lines[ii].DiscountLabel;
                _DataRepeatable[7] = Utils.ToNumberString(_Lines[ii].NetUnitPrice, true);
                _DataRepeatable[8] = Utils.ToNumberString(_Lines[ii].GrossAmount, true);
                _DataRepeatable[9] = Utils.ToNumberString(_Lines[ii].Discount, true) + _Lines[ii].DiscountLabel;
                _DataRepeatable[10] = Utils.ToNumberString(_Lines[ii].NetAmount, true);
                _DataRepeatable[11] = Utils.ToNumberString(_Lines[ii].Tax, true) + _Lines[ii].TaxLabel;
                _DataRepeatable[12] = Utils.ToNumberString(_Lines[ii].TotalAmount, true);
                _Tot1 += _Lines[ii].Quantity;
                _Tot2 += _Lines[ii].GrossAmount;
                _Tot3 += _Lines[ii].Discount;
                _Tot4 += _Lines[ii].NetAmount;
                _Tot5 += _Lines[ii].Tax;
                _Tot6 += _Lines[ii].TotalAmount;
                if (bFirst) {
                    txt = _Lines[ii].Unit;
                    bFirst = false;
                }
                if (txt != _Lines[ii].Unit) bSingleCurrency = false;

                // Copies every cell by position into a new array, so each line added to
                // FactorItems has its own array of Headers.Count entries.
                string[] _DataRow = new string[Headers.Count];
                int iRow = 0;
                for (int i2 = 0; i2 < Headers.Count; i2++) {
                    _DataRow[iRow] = _DataRepeatable[i2];
                    iRow++;
                }
                FactorItems.Add(_DataRow);
            }
            // Mixed units make a quantity sum meaningless, so the summary then shows 0 in its
            // place.
            if (!bSingleCurrency) _Tot1 = 0;

            // Fixed invoice-level sample figures. D138 is the total after line discounts: 75000 −
            // 6500 = 68500. D139 subtracts D76 and adds D141: 68500 − 500 + 6120 = 74120.
            double D76 = 500; double D141 = 6120;
            double D138 = _Tot2 - _Tot3; double D139 = D138 - D76 + D141;
            string sPercent1 = ""; string sPercent2 = "";
            // Percent texts appear only when ShowPercent is 2, and each only for a nonzero amount,
            // which also keeps a zero value from being divided. D77 = 500 × 100 / 68500 ≈ 0.73.
            // D136 is taken against the amount after D76: 6120 × 100 / 68000 = 9.
            if (DisplayData.ShowPercent == 2) {
                double D77 = 0;
                if (D76 != 0) {
                    D77 = D76 * 100 / D138;
                    sPercent1 = StringTable2.StringTable.Lookup2(-1116577348 ^ -1116580646) + Utils.ToNumberString(D77, false) + StringTable2.StringTable.Lookup2(1883453594 ^ 1883442676);
                }
                double D136 = 0;
                if (D141 != 0) {
                    D136 = D141 * 100 / (D138 - D76);
                    sPercent2 = StringTable2.StringTable.Lookup2(-1432625342 ^ -1432622556) + Utils.ToNumberString(D136, false) + StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774742746);
                }
            }
            // Final is the NumberToWords result for D139, later followed by a looked-up text and
            // the currency label.
            string Final = PersianDateHelper.NumberToWords(D139);

            //Totals
            Vals.Add(StringTable2.StringTable.Lookup2(297763347 ^ 297776337));
            // Vals is filled in the same order and to the same count as the Lefts from FillIt: 16
            // entries for kinds 1 and 2, and 22 for kind 3, where seven separate person fields
            // replace the single formatted block. The first two entries are a looked-up text and
            // today's date.
            Vals.Add(PersianDateHelper.FormatDateForDisplay(DateTime.Today));
            if (TackUchKindPrn == 3) {
                Vals.Add(sPerson);
                Vals.Add(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15492115));
                Vals.Add(StringTable2.StringTable.Lookup2(1365481352 ^ 1365483876));
                Vals.Add(StringTable2.StringTable.Lookup2(691132387 ^ 691134695));
                Vals.Add(StringTable2.StringTable.Lookup2(~83055647 ^ -83059476));
                Vals.Add(StringTable2.StringTable.Lookup2(-1366920404 ^ -1366931776));
                Vals.Add(StringTable2.StringTable.Lookup2(-1125710762 ^ -1125698954));
            }
            else {
                Vals.Add(sPersonInfo);
            }
            // Next come the grand total (69950 for the samples), D76 with its optional percent,
            // D141 with its optional percent and D139 (74120).
            Vals.Add(Utils.ToNumberString(_Tot6, true));
            Vals.Add(Utils.ToNumberString(D76, true) + sPercent1);
            Vals.Add(Utils.ToNumberString(D141, true) + sPercent2);
            Vals.Add(Utils.ToNumberString(D139, true));
            // In kind 2 this value is the eighth entry and pairs with the empty eighth label from
            // FillIt.
            Vals.Add(Final + StringTable2.StringTable.Lookup2(-2056243023 ^ -2056253205) + CurrencyLabel.Currency);
            Vals.Add(StringTable2.StringTable.Lookup2(-522773462 ^ -522769652));
            // The quantity total, or 0 when the units differ.
            Vals.Add(Utils.ToNumberString(_Tot1, false));
            Vals.Add(Utils.ToNumberString(_Tot2, true));
            Vals.Add(Utils.ToNumberString(_Tot3, true));
            // Total discount shown here is the line discounts plus D76: 6500 + 500 = 7000.
            Vals.Add(Utils.ToNumberString(_Tot3 + D76, true));
            Vals.Add(Utils.ToNumberString(_Tot4, true));
            Vals.Add(Utils.ToNumberString(_Tot5, true));
            // An empty final value keeps the count equal to the number of labels.
            Vals.Add("");

            // Balance rows are considered only for a sell document and only when the selected
            // software is neither Factor nor Taxpayer. Each row adds one label and one value
            // together, so the two lists keep equal length.
            if (AppState.ProgramSettings.SelectedSoftware != Softwares.Factor && AppState.ProgramSettings.SelectedSoftware != Softwares.Taxpayer && docType == DocTypes.SellFactor) {
                if (Payment < 0) {
                    // A negative balance is made positive before display. The sign instead selects
                    // a different pair of label texts from the positive branch.
                    Payment *= -1;
                    if (DisplayData.FactorDebtor == 2) {
                        Lefts.Add(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080849882) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491644854));
                        Vals.Add(Utils.ToNumberString((double)Payment, true));
                    }
                    // The FactorDebtorLetter setting adds a second row with the NumberToWords text
                    // of the balance, the same way the grand total is shown.
                    if (DisplayData.FactorDebtorLetter == 2) {
                        string FinalPay2 = PersianDateHelper.NumberToWords(Payment);
                        Lefts.Add(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353958718));
                        Vals.Add(FinalPay2 + StringTable2.StringTable.Lookup2(-1710557888 ^ -1710564070) + CurrencyLabel.Currency);
                    }
                }
                else if (Payment > 0) {
                    if (DisplayData.FactorDebtor == 2) {
                        Lefts.Add(StringTable2.StringTable.Lookup2(-247109128 ^ -247112152) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(994077217 ^ 994074045));
                        Vals.Add(Utils.ToNumberString((double)Payment, true));
                    }
                    if (DisplayData.FactorDebtorLetter == 2) {
                        string FinalPay2 = PersianDateHelper.NumberToWords(Payment);
                        Lefts.Add(StringTable2.StringTable.Lookup2(1073497069 ^ 1073511407));
                        Vals.Add(FinalPay2 + StringTable2.StringTable.Lookup2(~83055647 ^ -83065926) + CurrencyLabel.Currency);
                    }
                }
            }

            // Runs after the rows are built, so it changes only the header texts. For sell and
            // pre-sell documents outside kind 3, it replaces the normal header and the description
            // column title at index 2. Kind 2 gets one tag and kind 1 the other.
            if (TackUchKindPrn != 3) {
                if (docType == DocTypes.SellFactor || docType == DocTypes.PreSellFactor) {
                    sFactoNormalHeader = StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558442631);
                    string sTagN = StringTable2.StringTable.Lookup2(-607325066 ^ -607335358);
                    string sTagL = StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595957205);
                    if (TackUchKindPrn == 2) Headers[2] = sTagL;
                    else Headers[2] = sTagN;
                }
            }

            // The output method depends on the checked radio and its combo index. For radA5 and
            // rad9x3, indexes 3 to 5 use BuildReceipt and any other index uses BuildInvoiceText2,
            // with the boolean true for radA5 and false for rad9x3.
            if (radA5.Checked) {
                if (cmbPage1.SelectedIndex == 3 || cmbPage1.SelectedIndex == 4 || cmbPage1.SelectedIndex == 5) {
                    wbPrint.DocumentText = App.Invoicing.ReceiptBuilder.BuildReceipt(sFactoNormalHeader, Headers, FactorItems, true, Lefts, Vals, "");
                }
                else
                    wbPrint.DocumentText = App.Invoicing.ReceiptBuilder.BuildInvoiceText2(sFactoNormalHeader, Headers, FactorItems, true, Lefts, Vals, "");
            }
            else if (rad9x3.Checked) {
                if (cmbPage2.SelectedIndex == 3 || cmbPage2.SelectedIndex == 4 || cmbPage2.SelectedIndex == 5) {
                    wbPrint.DocumentText = App.Invoicing.ReceiptBuilder.BuildReceipt(sFactoNormalHeader, Headers, FactorItems, false, Lefts, Vals, "");
                }
                else
                    wbPrint.DocumentText = App.Invoicing.ReceiptBuilder.BuildInvoiceText2(sFactoNormalHeader, Headers, FactorItems, false, Lefts, Vals, "");
            }
            else if (radThermal.Checked) {
                // radThermal uses the BuildReceipt overload without the boolean for indexes 0 to 2
                // and BuildPrintText for 3 to 5. Any other index, such as −1, leaves the previous
                // preview in place.
                if (cmbRoll.SelectedIndex == 0 || cmbRoll.SelectedIndex == 1 || cmbRoll.SelectedIndex == 2) {
                    wbPrint.DocumentText = App.Invoicing.ReceiptBuilder.BuildReceipt(sFactoNormalHeader, Headers, FactorItems, Lefts, Vals, "");
                }
                else if (cmbRoll.SelectedIndex == 3 || cmbRoll.SelectedIndex == 4 || cmbRoll.SelectedIndex == 5) {
                    wbPrint.DocumentText = App.Invoicing.ReceiptBuilder.BuildPrintText(sFactoNormalHeader, Headers, FactorItems, Lefts, Vals, "");
                }
            }
            else if (radBayData.Checked) {
                // radBayData is the only branch that uses the other header, with BuildInvoiceText
                // for indexes 0 to 2 and BuildInvoiceHtml for 3 to 5. As with thermal, an unlisted
                // index leaves the page unchanged.
                if (cmbBayData.SelectedIndex == 0 || cmbBayData.SelectedIndex == 1 || cmbBayData.SelectedIndex == 2) {
                    wbPrint.DocumentText = App.Invoicing.ReceiptBuilder.BuildInvoiceText(sFactoLaserHeader, Headers, FactorItems, true, Lefts, Vals, "");
                }
                else if (cmbBayData.SelectedIndex == 3 || cmbBayData.SelectedIndex == 4 || cmbBayData.SelectedIndex == 5) {
                    wbPrint.DocumentText = App.Invoicing.ReceiptBuilder.BuildInvoiceHtml(sFactoLaserHeader, Headers, FactorItems, true, Lefts, Vals, "");
                }
            }
        }

        /// <summary>
        /// Creates fresh lists on every call, then adds 13 column titles and the summary labels for
        /// the current print kind. Kinds 1 and 2 get 16 labels and kind 3 gets 22. For any other
        /// kind value, all four lists stay empty.
        /// </summary>
        private void FillIt() {
            Headers = new List<string>();
            Lefts = new List<string>();
            Vals = new List<string>();
            FactorItems = new List<string[]>();

            // Kind 1 serves both radA5 and rad9x3. Index 11 takes TaxText so it lines up with the
            // tax cell in each row, and the last title wraps the currency label to match the total
            // column.
            if (TackUchKindPrn == 1) {
                Headers.Add(StringTable2.StringTable.Lookup2(-794325316 ^ -794315032));
                Headers.Add(StringTable2.StringTable.Lookup2(228443958 ^ 228458326));
                Headers.Add(StringTable2.StringTable.Lookup2(-729601527 ^ -729607619));
                Headers.Add(StringTable2.StringTable.Lookup2(1146942448 ^ 1146932098));
                Headers.Add(StringTable2.StringTable.Lookup2(1642814435 ^ 1642816355));
                Headers.Add(StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664669112));
                Headers.Add(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455776093));
                Headers.Add(StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731611573));
                Headers.Add(StringTable2.StringTable.Lookup2(-1489958871 ^ -1489948417));
                Headers.Add(StringTable2.StringTable.Lookup2(~83055647 ^ -83062008));
                Headers.Add(StringTable2.StringTable.Lookup2(1984809768 ^ 1984820190));
                Headers.Add(DisplayData.TaxText);
                Headers.Add(StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937835109) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-794325316 ^ -794314464));

                Lefts.Add(StringTable2.StringTable.Lookup2(~83055647 ^ -83062056));
                Lefts.Add(StringTable2.StringTable.Lookup2(-1332624635 ^ -1332610481));
                // Only the third label depends on the document type: buy and return documents use
                // one text, all others another.
                if (docType == DocTypes.BuyFactor || docType == DocTypes.ReturnFactor) {
                    Lefts.Add(StringTable2.StringTable.Lookup2(-664621423 ^ -664627251));
                }
                else {
                    Lefts.Add(StringTable2.StringTable.Lookup2(712108258 ^ 712102288));
                }
                Lefts.Add(StringTable2.StringTable.Lookup2(~-426912845 ^ 426907082));
                // Labels for the money rows wrap CurrencyLabel.Currency between two looked-up
                // pieces, and the tax label starts with TaxText.
                Lefts.Add(StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5956750) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-1125710762 ^ -1125698614));
                Lefts.Add(DisplayData.TaxText + StringTable2.StringTable.Lookup2(-1489958871 ^ -1489945265) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-664621423 ^ -664626931));
                Lefts.Add(StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730628254) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97075180));
                Lefts.Add(StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 560433664));
                Lefts.Add(StringTable2.StringTable.Lookup2(-2070451564 ^ -2070457536));
                Lefts.Add(StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126226776));
                Lefts.Add(StringTable2.StringTable.Lookup2(-247109128 ^ -247115770));
                Lefts.Add(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844902484));
                Lefts.Add(StringTable2.StringTable.Lookup2(~-426912845 ^ 426907248) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(1073497069 ^ 1073509489));
                Lefts.Add(StringTable2.StringTable.Lookup2(-1366920404 ^ -1366931130));
                Lefts.Add(StringTable2.StringTable.Lookup2(~595789524 ^ -595803205));
                Lefts.Add(StringTable2.StringTable.Lookup2(-2010080951 ^ -2010078213));
            }
            else if (TackUchKindPrn == 2) {
                Headers.Add(StringTable2.StringTable.Lookup2(-1078188147 ^ -1078197095));
                Headers.Add(StringTable2.StringTable.Lookup2(-607325066 ^ -607334766));
                Headers.Add(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491159858));
                Headers.Add(StringTable2.StringTable.Lookup2(1418345285 + -1906453591 ^ -488098148));
                Headers.Add(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133735504));
                Headers.Add(StringTable2.StringTable.Lookup2(545179590 ^ 545193258));
                Headers.Add(StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32683152));
                Headers.Add(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15493579));
                Headers.Add(StringTable2.StringTable.Lookup2(-764666117 ^ -764664275));
                Headers.Add(StringTable2.StringTable.Lookup2(-826427665 ^ -826438137));
                Headers.Add(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457251760));
                Headers.Add(DisplayData.TaxText);
                Headers.Add(StringTable2.StringTable.Lookup2(889421835 ^ 889436981));

                Lefts.Add(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080846220));
                Lefts.Add(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491795006));
                if (docType == DocTypes.BuyFactor || docType == DocTypes.ReturnFactor) {
                    Lefts.Add(StringTable2.StringTable.Lookup2(-533453086 ^ -533454914));
                }
                else {
                    Lefts.Add(StringTable2.StringTable.Lookup2(421746434 ^ 421752432));
                }
                Lefts.Add(StringTable2.StringTable.Lookup2(~1950041113 ^ -1950055840));
                Lefts.Add(StringTable2.StringTable.Lookup2(~595789524 ^ -595803973) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(1107389721 ^ 1107384965));
                Lefts.Add(DisplayData.TaxText + StringTable2.StringTable.Lookup2(-2010080951 ^ -2010076113) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-2070451564 ^ -2070455032));
                Lefts.Add(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353957182) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(1984809768 ^ 1984822452));
                // This empty label pairs with the NumberToWords value of the total, which is the
                // eighth entry in Vals.
                Lefts.Add("");
                Lefts.Add(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7125893));
                Lefts.Add(StringTable2.StringTable.Lookup2(491623126 - -305845115 ^ 797466553));
                Lefts.Add(StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572903499));
                Lefts.Add(StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588986300));
                Lefts.Add(StringTable2.StringTable.Lookup2(-884483533 + -407305430 ^ -1291786399) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(867187413 ^ 867175753));
                Lefts.Add(StringTable2.StringTable.Lookup2(-1725192970 ^ -1725194596));
                Lefts.Add(StringTable2.StringTable.Lookup2(-522773462 ^ -522770758));
                Lefts.Add(StringTable2.StringTable.Lookup2(-1334629016 ^ -1334634534));
            }
            else if (TackUchKindPrn == 3) {
                Headers.Add(StringTable2.StringTable.Lookup2(~1937898827 ^ -1937884448));
                Headers.Add(StringTable2.StringTable.Lookup2(-533453086 ^ -533455230));
                Headers.Add(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31689133));
                Headers.Add(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353957650));
                Headers.Add(StringTable2.StringTable.Lookup2(1073497069 ^ 1073511277));
                Headers.Add(StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664669112));
                Headers.Add(StringTable2.StringTable.Lookup2(555039978 + 1117945169 ^ 1672970905));
                Headers.Add(StringTable2.StringTable.Lookup2(9031849 ^ 9037843));
                Headers.Add(StringTable2.StringTable.Lookup2(691132387 ^ 691138357));
                Headers.Add(StringTable2.StringTable.Lookup2(-1116577348 ^ -1116579306));
                Headers.Add(StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585480989));
                Headers.Add(DisplayData.TaxText);
                Headers.Add(StringTable2.StringTable.Lookup2(1814884123 ^ 1814877697) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(691132387 ^ 691134591));

                Lefts.Add(StringTable2.StringTable.Lookup2(-1149881379 ^ -1149892577));
                Lefts.Add(StringTable2.StringTable.Lookup2(-764666117 ^ -764667317));
                Lefts.Add(StringTable2.StringTable.Lookup2(-442908773 ^ -442923957));
                Lefts.Add(StringTable2.StringTable.Lookup2(-1332624635 ^ -1332610823));
                Lefts.Add(StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588984762));
                Lefts.Add(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7126255));
                Lefts.Add(StringTable2.StringTable.Lookup2(-533453086 ^ -533456256));
                Lefts.Add(StringTable2.StringTable.Lookup2(1107389721 ^ 1107382685));
                Lefts.Add(StringTable2.StringTable.Lookup2(41454543 + -1413993817 ^ -1372550436));
                Lefts.Add(StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585480813));
                Lefts.Add(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909411509) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834883486));
                Lefts.Add(DisplayData.TaxText + StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595953915) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664670376));
                Lefts.Add(StringTable2.StringTable.Lookup2(1642814435 ^ 1642816065) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(1878420041 ^ 1878416853));
                Lefts.Add(StringTable2.StringTable.Lookup2(41454543 + -1413993817 ^ -1372549184));
                Lefts.Add(StringTable2.StringTable.Lookup2(-522773462 ^ -522770946));
                Lefts.Add(StringTable2.StringTable.Lookup2(-1326812496 ^ -1326822568));
                Lefts.Add(StringTable2.StringTable.Lookup2(1585647607 ^ 1585657353));
                Lefts.Add(StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731610899));
                Lefts.Add(StringTable2.StringTable.Lookup2(387941899 ^ 387955767) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927174907));
                Lefts.Add(StringTable2.StringTable.Lookup2(~1736524703 ^ -1736538614));
                Lefts.Add(StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086741805));
                Lefts.Add(StringTable2.StringTable.Lookup2(561009114 ^ 561015656));
            }
        }

        #region Designer Generated Codes

        /// <summary>
        /// Releases the components container when disposing, then lets the base control release its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in a right-to-left split view. The left panel has a fixed width and
        /// holds the radios and combos, and the right panel holds the preview browser and the save
        /// button. Layout is suspended for the whole setup and resumed at the end, so controls are
        /// not laid out one by one.
        /// </summary>
        private void InitializeComponents() {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbPrint = new System.Windows.Forms.GroupBox();
            this.cmbBayData = new System.Windows.Forms.ComboBox();
            this.cmbRoll = new System.Windows.Forms.ComboBox();
            this.cmbPage2 = new System.Windows.Forms.ComboBox();
            this.cmbPage1 = new System.Windows.Forms.ComboBox();
            this.radThermal = new System.Windows.Forms.RadioButton();
            this.rad9x3 = new System.Windows.Forms.RadioButton();
            this.radBayData = new System.Windows.Forms.RadioButton();
            this.radA5 = new System.Windows.Forms.RadioButton();
            this.btnOptions = new System.Windows.Forms.Button();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.wbPrint = new System.Windows.Forms.WebBrowser();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Fixing the first panel and the splitter means resizing the control changes only the
            // preview side.
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588983892);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.gbPrint);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.btnOptions);
            this.splitContainer1.Panel2.Controls.Add(this.gbOptions);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(900, 500);
            this.splitContainer1.SplitterDistance = 400;
            this.splitContainer1.TabIndex = 1;
            // 
            // gbPrint
            // 
            this.gbPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // All four radios share this group box, so checking one unchecks the others. Each
            // radio sits level with the combo it enables.
            this.gbPrint.Controls.Add(this.cmbBayData);
            this.gbPrint.Controls.Add(this.cmbRoll);
            this.gbPrint.Controls.Add(this.cmbPage2);
            this.gbPrint.Controls.Add(this.cmbPage1);
            this.gbPrint.Controls.Add(this.radThermal);
            this.gbPrint.Controls.Add(this.rad9x3);
            this.gbPrint.Controls.Add(this.radBayData);
            this.gbPrint.Controls.Add(this.radA5);
            this.gbPrint.Location = new System.Drawing.Point(29, 9);
            this.gbPrint.Name = StringTable2.StringTable.Lookup2(~-426912845 ^ 426913440);
            this.gbPrint.Size = new System.Drawing.Size(360, 151);
            this.gbPrint.TabIndex = 0;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927172517);
            // 
            // cmbBayData
            // 
            this.cmbBayData.AccessibleName = StringTable2.StringTable.Lookup2(-1326812496 ^ -1326821782);
            // Drop-down-list style prevents typed entries, so SelectedIndex stays −1 or one of the
            // six items, 0 to 5, which map to stored values 2 to 7.
            this.cmbBayData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBayData.FormattingEnabled = true;
            this.cmbBayData.Items.AddRange(new object[] {
            StringTable2.StringTable.Lookup2(-464329321 + 1110244882 ^ 645914461),
            StringTable2.StringTable.Lookup2(1249911370 ^ 1249910606),
            StringTable2.StringTable.Lookup2(1926490467 ^ 1926485111),
            StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643331644),
            StringTable2.StringTable.Lookup2(-1432625342 ^ -1432624640),
            StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476254195)});
            this.cmbBayData.Location = new System.Drawing.Point(90, 114);
            this.cmbBayData.Name = StringTable2.StringTable.Lookup2(~595789524 ^ -595803051);
            this.cmbBayData.Size = new System.Drawing.Size(140, 21);
            this.cmbBayData.TabIndex = 1;
            // Every combo uses the same handler, which reads all four combos rather than the
            // sender.
            this.cmbBayData.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // cmbRoll
            // 
            this.cmbRoll.AccessibleName = StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491160808);
            // cmbRoll has six items. The thermal branch of FillArrays splits them into indexes 0
            // to 2 and 3 to 5.
            this.cmbRoll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoll.FormattingEnabled = true;
            this.cmbRoll.Items.AddRange(new object[] {
            StringTable2.StringTable.Lookup2(1348571757 ^ 1348579293),
            StringTable2.StringTable.Lookup2(-1834888706 ^ -1834882006),
            StringTable2.StringTable.Lookup2(1926490467 ^ 1926485147),
            StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51617456),
            StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622275464),
            StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588985284)});
            this.cmbRoll.Location = new System.Drawing.Point(90, 85);
            this.cmbRoll.Name = StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086740789);
            this.cmbRoll.Size = new System.Drawing.Size(140, 21);
            this.cmbRoll.TabIndex = 1;
            this.cmbRoll.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // cmbPage2
            // 
            this.cmbPage2.AccessibleName = StringTable2.StringTable.Lookup2(-1532040164 ^ -1532046714);
            // cmbPage2 pairs with rad9x3 and is stored as FactorA5.
            this.cmbPage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage2.FormattingEnabled = true;
            this.cmbPage2.Items.AddRange(new object[] {
            StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32682640),
            StringTable2.StringTable.Lookup2(-575178223 ^ -575191275),
            StringTable2.StringTable.Lookup2(-2070808395 + 921730308 ^ -1149089619),
            StringTable2.StringTable.Lookup2(-247109128 ^ -247113912),
            StringTable2.StringTable.Lookup2(9031849 ^ 9039481),
            StringTable2.StringTable.Lookup2(-1332624635 ^ -1332609547)});
            this.cmbPage2.Location = new System.Drawing.Point(90, 56);
            this.cmbPage2.Name = StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31690197);
            this.cmbPage2.Size = new System.Drawing.Size(140, 21);
            this.cmbPage2.TabIndex = 1;
            this.cmbPage2.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // cmbPage1
            // 
            this.cmbPage1.AccessibleName = StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850405311);
            // cmbPage1 pairs with radA5 and is stored as FactorA4.
            this.cmbPage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage1.FormattingEnabled = true;
            this.cmbPage1.Items.AddRange(new object[] {
            StringTable2.StringTable.Lookup2(555039978 + 1117945169 ^ 1672971983),
            StringTable2.StringTable.Lookup2(-442908773 ^ -442924385),
            StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622275796),
            StringTable2.StringTable.Lookup2(421746434 ^ 421751218),
            StringTable2.StringTable.Lookup2(-1457249936 ^ -1457250400),
            StringTable2.StringTable.Lookup2(-1199303703 ^ -1199297255)});
            this.cmbPage1.Location = new System.Drawing.Point(90, 27);
            this.cmbPage1.Name = StringTable2.StringTable.Lookup2(1418345285 + -1906453591 ^ -488099366);
            this.cmbPage1.Size = new System.Drawing.Size(140, 21);
            this.cmbPage1.TabIndex = 1;
            this.cmbPage1.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // radBayData
            // 
            this.radBayData.AutoSize = true;
            // Each radio's CheckedChanged is wired to rad_CheckedChanged, so a switch between two
            // radios may call it twice.
            this.radBayData.Location = new System.Drawing.Point(246, 115);
            this.radBayData.Name = StringTable2.StringTable.Lookup2(712108258 ^ 712103744);
            this.radBayData.Size = new System.Drawing.Size(91, 17);
            this.radBayData.TabIndex = 0;
            this.radBayData.Text = StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 560434188);
            this.radBayData.UseVisualStyleBackColor = true;
            this.radBayData.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // radThermal
            // 
            this.radThermal.AutoSize = true;
            this.radThermal.Location = new System.Drawing.Point(246, 86);
            this.radThermal.Name = StringTable2.StringTable.Lookup2(-1326812496 ^ -1326821902);
            this.radThermal.Size = new System.Drawing.Size(91, 17);
            this.radThermal.TabIndex = 0;
            this.radThermal.Text = StringTable2.StringTable.Lookup2(9031849 ^ 9039857);
            this.radThermal.UseVisualStyleBackColor = true;
            this.radThermal.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // rad9x3
            // 
            this.rad9x3.AutoSize = true;
            this.rad9x3.Location = new System.Drawing.Point(266, 57);
            this.rad9x3.Name = StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731611767);
            this.rad9x3.Size = new System.Drawing.Size(71, 17);
            this.rad9x3.TabIndex = 0;
            this.rad9x3.Text = StringTable2.StringTable.Lookup2(-1125710762 ^ -1125696548);
            this.rad9x3.UseVisualStyleBackColor = true;
            this.rad9x3.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // radA5
            // 
            this.radA5.AutoSize = true;
            this.radA5.Location = new System.Drawing.Point(266, 28);
            this.radA5.Name = StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -236999512);
            this.radA5.Size = new System.Drawing.Size(71, 17);
            this.radA5.TabIndex = 0;
            this.radA5.Text = StringTable2.StringTable.Lookup2(-1125710762 ^ -1125696578);
            this.radA5.UseVisualStyleBackColor = true;
            this.radA5.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
            // 
            // btnOptions
            // 
            this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // Anchored bottom-left, so the save button stays under the preview when the control
            // grows.
            this.btnOptions.Location = new System.Drawing.Point(12, 451);
            this.btnOptions.Name = StringTable2.StringTable.Lookup2(297763347 ^ 297772177);
            this.btnOptions.Size = new System.Drawing.Size(120, 37);
            this.btnOptions.TabIndex = 1;
            this.btnOptions.Text = StringTable2.StringTable.Lookup2(-1489958871 ^ -1489948999);
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // gbOptions
            // 
            this.gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // Anchored on all sides, so the preview area grows with the panel, and the browser
            // inside fills it.
            this.gbOptions.Controls.Add(this.wbPrint);
            this.gbOptions.Location = new System.Drawing.Point(12, 12);
            this.gbOptions.Name = StringTable2.StringTable.Lookup2(1078350760 ^ 1078349956);
            this.gbOptions.Size = new System.Drawing.Size(481, 433);
            this.gbOptions.TabIndex = 0;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585483243);
            // 
            // wbPrint
            // 
            this.wbPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            // The preview browser only receives DocumentText strings from FillArrays. It is never
            // navigated to an address here.
            this.wbPrint.Location = new System.Drawing.Point(3, 17);
            this.wbPrint.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbPrint.Name = StringTable2.StringTable.Lookup2(-533453086 ^ -533463002);
            this.wbPrint.Size = new System.Drawing.Size(475, 413);
            this.wbPrint.TabIndex = 0;
            // 
            // FactorSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // The font is created with a looked-up family name at 8.25 points. Right-to-left is
            // set for the whole control.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-442908773 ^ -442909453), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = StringTable2.StringTable.Lookup2(1348571757 ^ 1348588145);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(900, 500);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.gbOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds one sample line, with its raw values and derived amounts as doubles. FillArrays
        /// sets every field itself and turns the needed ones into strings for the row cells, so no
        /// defaults or logic live here.
        /// </summary>
        private class InvoiceLine {
            public int ItemCode;
            public string Brand;
            public string Category;
            public string Name;
            public string Model;
            public string Color;
            public string Description;
            public string Unit;
            public double Quantity;
            public double UnitPrice;
            public double Discount;
            public double DiscountPercent;
            public double UnitDiscount;
            public double NetUnitPrice;
            public double Tax;
            public double TaxPercent;
            public double GrossAmount;
            public double NetAmount;
            public double TotalAmount;
            public string DiscountLabel;
            public string TaxLabel;
        }
    }
}
