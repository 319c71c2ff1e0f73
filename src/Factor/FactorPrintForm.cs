/*
 * Renders a stored invoice-like document as a printable page in an embedded browser, with print,
 * preview, page-setup and PDF export on a toolbar. The constructor fixes the document kind, table
 * prefix, titles and window width from its arguments. Choosing a paper size runs PrintMethod.
 * PrintMethod rebuilds the header, label and value lists, reads the item rows and then the
 * document row from the main OleDb connection, and computes per-row and overall totals. It then
 * passes everything to a receipt builder picked by layout and display settings, and the returned
 * text becomes the browser's document.
 */
namespace EasyAccPlusServer.Factor
{
    using Amounts;
    using AppState;
    using CheckReports;
    using Database.Maintenance;
    using EasyAccPlusServer;
    using EasyAccPlusServer.Properties;
    using ValdaLor.Classes;
    using static ValdaLor.Classes.Constants;
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using PersianDateUtilities;
    using StringTable2;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    public class FactorPrintForm : LocalForm
    {
        /// <summary>
        /// Column captions for the item table. Every layout fills exactly 13, and PrintMethod
        /// writes cells 0 to 12 into each row, so the two must stay the same length.
        /// </summary>
        private List<string> headers;
        /// <summary>
        /// One string array per printed item row, each as wide as headers. It is recreated by
        /// InitializeLabels, so repeated renders do not accumulate rows.
        /// </summary>
        private List<string[]> rows;
        /// <summary>
        /// Captions for the summary block, kept index-aligned with values. They are 16 entries for
        /// layouts 1 and 2 and 22 for layout 3 before any balance lines are appended in pairs.
        /// </summary>
        private List<string> labels;
        private List<string> values;
        /// <summary>
        /// Key of the document being printed. It is appended directly to every SQL text built here.
        /// </summary>
        private int docId;
        /// <summary>
        /// Page layout selector. Only 1, 2 and 3 get headers, labels and a builder. Layout 2 is the
        /// narrow thermal form and layout 3 uses officialTitle.
        /// </summary>
        private int layoutType;
        private DocTypes docType = DocTypes.Factor;
        /// <summary>
        /// Prefix joined into table and column names in every query. The constructor replaces it
        /// per document type, and other types keep this default.
        /// </summary>
        private string tablePrefix = StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087965983);
        private string title = "";
        private string officialTitle = "";
        /// <summary>
        /// financeSource and financeKey stay empty for PreSellFactor. PrintMethod never builds a
        /// finance section for that type, so they are not read in that case.
        /// </summary>
        private string financeSource = "";
        private string financeKey = "";
        private IContainer components;
        private ToolStripButton previewButton;
        private WebBrowser browser;
        private ToolStripButton printButton;
        private ToolStripButton pageSetupButton;
        private ToolStrip toolStrip;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripComboBox paperSizeComboBox;
        private ToolStripButton pdfButton;

        /// <summary>
        /// id, type and fm are stored before the paper-size combo is set. Setting SelectedIndex
        /// raises SelectedIndexChanged, wired in InitializeComponent, and that immediately renders
        /// the document using these fields.
        /// </summary>
        public FactorPrintForm(int id, int type, DocTypes fm)
        {
            this.InitializeComponent();
            ControlTools.SetFormFont(this);
            this.docId = id;
            this.layoutType = type;
            this.docType = fm;
            // Layout 2 shrinks the form to 36/75 of its designer width, so a 750-pixel-wide form
            // becomes 360. It also hides the paper combo, since a roll has no A4/A5 choice. Layout
            // 3 widens by 90/75, so 750 becomes 900.
            if (type == 2)
            {
                base.Size = new Size((base.Size.Width * 36) / 75, base.Size.Height);
                this.paperSizeComboBox.Visible = false;
                this.pdfButton.Text = StringTable.Lookup2(294726543 ^ -1062654092 ^ -785323697);
            }
            else if (type == 3)
            {
                base.Size = new Size((base.Size.Width * 90) / 75, base.Size.Height);
            }
            // Each known document kind sets its own window caption, table prefix, titles and
            // finance lookup keys. Kinds not listed keep the field defaults.
            switch (this.docType)
            {
                case DocTypes.BuyFactor:
                    this.Text = StringTable.Lookup2(~595789524 ^ -596768287);
                    this.tablePrefix = StringTable.Lookup2(-1731314867 << 2 ^ 1664725890);
                    this.title = StringTable.Lookup2(991211718 >> 6 ^ 15603051);
                    this.financeSource = StringTable.Lookup2(1249911370 ^ 1249985500);
                    this.financeKey = StringTable.Lookup2(742088190 ^ 741938608);
                    this.officialTitle = StringTable.Lookup2(-1731314867 << 2 ^ 1663704524);
                    break;

                case DocTypes.SellFactor:
                    this.Text = StringTable.Lookup2(65346761 >> 1 ^ 31489882);
                    this.tablePrefix = StringTable.Lookup2(1585647607 ^ 1585598683);
                    this.title = StringTable.Lookup2(228443958 ^ 228455338);
                    this.financeSource = StringTable.Lookup2(1078350760 ^ 1078407594);
                    this.financeKey = StringTable.Lookup2(-2010080951 ^ -2009935593);
                    this.officialTitle = StringTable.Lookup2(-700508925 << 3 ^ -1309107026);
                    break;

                case DocTypes.ReturnFactor:
                    this.Text = StringTable.Lookup2(-247109128 ^ -245917562);
                    this.tablePrefix = StringTable.Lookup2(-794325316 ^ -794366270);
                    this.title = StringTable.Lookup2(-1116577348 ^ -1116723638);
                    this.financeSource = StringTable.Lookup2(-607325066 ^ -607283596);
                    this.financeKey = StringTable.Lookup2(-761878056 >> 2 ^ -190324184);
                    this.officialTitle = StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148156803);
                    break;

                case DocTypes.BackFactor:
                    this.Text = StringTable.Lookup2(-1255741211 ^ -1254876423);
                    this.tablePrefix = StringTable.Lookup2(1814884123 ^ 1814924823);
                    this.title = StringTable.Lookup2(2083407048 ^ 2083261674);
                    this.financeSource = StringTable.Lookup2(-442758292 << 4 ^ 1505875798);
                    this.financeKey = StringTable.Lookup2(867187413 ^ 867332763);
                    this.officialTitle = StringTable.Lookup2(387941899 ^ 386757739);
                    break;

                case DocTypes.PreSellFactor:
                    this.Text = StringTable.Lookup2(1926490467 ^ 1925258203);
                    this.tablePrefix = StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725236262);
                    this.title = StringTable.Lookup2(~83055647 ^ -83172630);
                    this.officialTitle = StringTable.Lookup2(unchecked(-(1710557888)) ^ -1709701200);
                    break;
            }
            // Index 0 corresponds to A4 and index 1 to A5, matching isA4 in PrintMethod. If the
            // saved size is neither, SelectedIndex stays unset and nothing is rendered until the
            // user picks a size.
            if (Utils.DisplayData.PaperSize == PaperSizeType.A5)
            {
                this.paperSizeComboBox.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == PaperSizeType.A4)
            {
                this.paperSizeComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The key handler is attached on Load rather than in the designer code. The browser
        /// normally holds focus, so its PreviewKeyDown is where the shortcut keys arrive.
        /// </summary>
        private void FactorPrintForm_Load(object sender, EventArgs e)
        {
            this.browser.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Browser_PreviewKeyDown);
        }

        /// <summary>
        /// Esc closes the form. Ctrl+P opens the print dialog, Ctrl+Q opens print preview, and
        /// Ctrl+T runs the same path as the PDF button.
        /// </summary>
        private void Browser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
            else if (e.Control && (e.KeyCode == Keys.P))
            {
                this.browser.ShowPrintDialog();
            }
            else if (e.Control && (e.KeyCode == Keys.Q))
            {
                this.browser.ShowPrintPreviewDialog();
            }
            else if (e.Control && (e.KeyCode == Keys.T))
            {
                this.PdfButton_Click(sender, e);
            }
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            this.browser.ShowPrintDialog();
        }

        private void PreviewButton_Click(object sender, EventArgs e)
        {
            this.browser.ShowPrintPreviewDialog();
        }

        private void PageSetupButton_Click(object sender, EventArgs e)
        {
            this.browser.ShowPageSetupDialog();
        }

        /// <summary>
        /// Every paper-size change rebuilds the whole page from the database, because isA4 is read
        /// from the combo inside PrintMethod.
        /// </summary>
        private void PaperSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.browser.DocumentText = this.PrintMethod();
        }

        /// <summary>
        /// An empty DocumentText is treated as nothing to export, which happens when PrintMethod
        /// returns "" for an unmatched setting. In that case an error box is shown instead of
        /// calling the exporter.
        /// </summary>
        private void PdfButton_Click(object sender, EventArgs e)
        {
            if (this.browser.DocumentText != "")
            {
                Utils.ExportPdf(this.browser);
            }
            else
            {
                MessageBoxFa.Show(StringTable.Lookup2(~1660557078 ^ -1660084747), StringTable.Lookup2(1073497069 ^ 1073531569), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }

        /// <summary>
        /// Builds the complete page text. The call order is: reset the lists, read the items, close
        /// that reader, query balance and taxpayer id, then read the document row. An
        /// OleDbConnection serves only one open data reader at a time, so the item reader must be
        /// closed before the helper queries run on the same connection.
        /// </summary>
        public string PrintMethod()
        {
            int itemKind = 0;
            PrintTypes paperType = PrintTypes.A5;
            // isA4 follows the combo: index 1 means A5 and any other index, including an unset
            // one, keeps A4.
            bool isA4 = true;
            if (this.paperSizeComboBox.SelectedIndex == 1)
            {
                isA4 = false;
            }
            // Clearing and refilling headers, labels, values and rows here keeps each call
            // independent of the previous render.
            this.InitializeLabels();
            List<PrintRow> printRows = new List<PrintRow>();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(this.BuildItemsQuery(), DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                PrintRow item = new PrintRow();
                item.Number = int.Parse(reader[StringTable.Lookup2(9031849 ^ 9014377)].ToString());
                // Return documents take the item code from a different column than the other
                // kinds.
                if (this.docType == DocTypes.ReturnFactor)
                {
                    item.Code = reader[StringTable.Lookup2(-1612147698 ^ -1612134184)].ToString();
                }
                else
                {
                    item.Code = reader[StringTable.Lookup2(1814884123 ^ 1814731957)].ToString();
                }
                item.Prefix = reader[StringTable.Lookup2(-247109128 ^ -247122712)].ToString();
                item.Series = reader[StringTable.Lookup2(-1366920404 ^ -1366937636)].ToString();
                item.Suffix = reader[StringTable.Lookup2(1926490467 ^ 1926267875)].ToString().Trim();
                item.Unit = reader[StringTable.Lookup2(-1366920404 ^ -1367342900)].ToString().Trim();
                item.ItemName = ItemCodes.BuildItemName(item.Code, item.Series, item.Prefix, item.Suffix, item.Unit);
                item.Party = reader[StringTable.Lookup2(-1896047627 >> 3 ^ -236990902)].ToString();
                item.Quantity = double.Parse(reader[StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156699263)].ToString());
                item.UnitPrice = double.Parse(reader[StringTable.Lookup2(548073628 ^ 548177034)].ToString());
                item.Discount = double.Parse(reader[StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558557217)].ToString());
                item.Tax = double.Parse(reader[StringTable.Lookup2(991211718 >> 6 ^ 15345311)].ToString());
                // Worked example: quantity 2 at 500 gives Gross 1000. A discount of 100 gives Net
                // 900, a tax of 81 gives Total 981, DiscountPercent 10 and TaxPercent 9, since tax
                // is measured against the net amount.
                item.Gross = item.Quantity * item.UnitPrice;
                item.Net = item.Gross - item.Discount;
                item.Total = (item.Gross - item.Discount) + item.Tax;
                item.DiscountPercent = (item.Discount * 100.0) / item.Gross;
                item.TaxPercent = (item.Tax * 100.0) / item.Net;
                // Both stay 0 for a zero or negative quantity so the division is skipped. With
                // quantity 2 and discount 100, NetUnitPrice is 100/2 = 50 and UnitProfit is 500 -
                // 50 = 450.
                item.NetUnitPrice = 0.0;
                item.UnitProfit = 0.0;
                if (item.Quantity > 0.0)
                {
                    item.NetUnitPrice = item.Discount / item.Quantity;
                    item.UnitProfit = item.UnitPrice - item.NetUnitPrice;
                }
                item.DiscountNote = "";
                item.TaxNote = "";
                // Percentage notes are added only when ShowPercent is 2 and the amount is
                // positive. Otherwise the notes stay empty, and the cells later print just the
                // number.
                if (Utils.DisplayData.ShowPercent == 2)
                {
                    if (item.Discount > 0.0)
                    {
                        item.DiscountNote = StringTable.Lookup2(-190555045 >> 5 ^ -5957756) + Utils.ToNumberString(item.DiscountPercent, false) + StringTable.Lookup2(-2056243023 ^ -2056253985);
                    }
                    if (item.Tax > 0.0)
                    {
                        item.TaxNote = StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126227926) + Utils.ToNumberString(item.TaxPercent, false) + StringTable.Lookup2(548073628 ^ 548062706);
                    }
                }
                printRows.Add(item);
                // Only sell and pre-sell documents read the extra column. It drives
                // UpdateItemKind, whose final state later selects the title and item-column
                // header.
                if ((this.docType == DocTypes.SellFactor) || (this.docType == DocTypes.PreSellFactor))
                {
                    string s = reader[StringTable.Lookup2(-1255741211 ^ -1255754251)].ToString();
                    itemKind = this.UpdateItemKind(itemKind, s);
                }
            }
            reader.Close();
            // balance stays 0 unless this is a sell document and the selected software is not
            // Factor, Asset or Taxpayer. GetPartyBalance can also return 0 when no balance display
            // setting is on.
            double balance = 0.0;
            if ((ProgramSettings.SelectedSoftware != Softwares.Factor) && (ProgramSettings.SelectedSoftware != Softwares.Asset) && (ProgramSettings.SelectedSoftware != Softwares.Taxpayer) && (this.docType == DocTypes.SellFactor))
            {
                balance = this.GetPartyBalance();
            }
            // taxpayerId is filled only for sell or back documents when TpUID is 2, outside the
            // Factor and Asset software. Otherwise the value slot still gets an empty string so
            // labels and values stay aligned.
            string taxpayerId = "";
            if ((ProgramSettings.SelectedSoftware != Softwares.Factor) && (ProgramSettings.SelectedSoftware != Softwares.Asset))
            {
                if (((this.docType == DocTypes.SellFactor) || (this.docType == DocTypes.BackFactor)) && (Utils.DisplayData.TpUID == 2))
                {
                    taxpayerId = this.GetTaxpayerId();
                }
            }
            // Reads the single document row joined through the prefixed tables. The code calls
            // Read once and indexes the row directly, so it relies on a row existing for docId.
            reader = new OleDbCommand(StringTable.Lookup2(545179590 ^ 545112606) + this.tablePrefix + StringTable.Lookup2(9031849 ^ 9413853) + this.tablePrefix + StringTable.Lookup2(-575178223 ^ -575599557) + this.tablePrefix + StringTable.Lookup2(~-673457799 ^ 673337580) + this.tablePrefix + StringTable.Lookup2(-1517188674 ^ -1516765318) + this.docId, DatabaseHelper.MainConnection).ExecuteReader();
            reader.Read();
            string partyName = reader[StringTable.Lookup2(-1834888706 ^ -1834804462)].ToString();
            // When the second name column is non-empty, it is placed in front of the party name
            // with a fixed separator.
            if (reader[StringTable.Lookup2(-1612147698 ^ -1612017316)].ToString() != "")
            {
                partyName = reader[StringTable.Lookup2(-1125710762 ^ -1125842684)].ToString() + StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710564070) + partyName;
            }
            // paperType only affects how the address is formatted. It is Thermal for layout 2 and
            // A5 otherwise, independent of the A4/A5 combo.
            if (this.layoutType == 2)
            {
                paperType = PrintTypes.Thermal;
            }
            string address = ReceiptPrinting.ReceiptBuilder.FormatAddress(partyName, reader[StringTable.Lookup2(1073497069 ^ 1073401129)].ToString(), reader[StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086869145)].ToString(), reader[StringTable.Lookup2(1883453594 ^ 1883617168)].ToString(), paperType);
            double totalQuantity = 0.0;
            double totalGross = 0.0;
            double totalDiscount = 0.0;
            double totalNet = 0.0;
            double totalTax = 0.0;
            double totalAmount = 0.0;
            bool sameParty = true;
            bool firstRow = true;
            string firstParty = "";
            // For each item, builds the 13 display cells, adds the row to the running totals, and
            // records whether all rows share the first row's Party. Cell 6 and cell 9 both carry
            // the discount note, and cell 11 carries the tax note.
            for (int i = 0; i < printRows.Count; i++)
            {
                string[] source = new string[this.headers.Count];
                source[0] = (i + 1).ToString();
                source[1] = printRows[i].Number.ToString();
                source[2] = printRows[i].ItemName;
                source[3] = Utils.ToNumberString(printRows[i].Quantity, false);
                source[4] = printRows[i].Party;
                source[5] = Utils.ToNumberString(printRows[i].UnitPrice, true);
                source[6] = Utils.ToNumberString(printRows[i].NetUnitPrice, true) + printRows[i].DiscountNote;
                source[7] = Utils.ToNumberString(printRows[i].UnitProfit, true);
                source[8] = Utils.ToNumberString(printRows[i].Gross, true);
                source[9] = Utils.ToNumberString(printRows[i].Discount, true) + printRows[i].DiscountNote;
                source[10] = Utils.ToNumberString(printRows[i].Net, true);
                source[11] = Utils.ToNumberString(printRows[i].Tax, true) + printRows[i].TaxNote;
                source[12] = Utils.ToNumberString(printRows[i].Total, true);
                totalQuantity += printRows[i].Quantity;
                totalGross += printRows[i].Gross;
                totalDiscount += printRows[i].Discount;
                totalNet += printRows[i].Net;
                totalTax += printRows[i].Tax;
                totalAmount += printRows[i].Total;
                if (firstRow)
                {
                    firstParty = printRows[i].Party;
                    firstRow = false;
                }
                if (firstParty != printRows[i].Party)
                {
                    sameParty = false;
                }
                // Copies the cells one-for-one into a fresh array sized by headers.Count, which is
                // 13 for every layout, so source and item line up index by index.
                int index = 0;
                string[] item = new string[this.headers.Count];
                for (int j = 0; j < this.headers.Count; j++)
                {
                    item[index] = source[j];
                    index++;
                }
                this.rows.Add(item);
            }
            // A quantity total is reported only when every row has the same Party. For example,
            // rows with parties A, A and B print a total quantity of 0.
            if (!sameParty)
            {
                totalQuantity = 0.0;
            }
            double docDiscount = double.Parse(reader[this.tablePrefix + StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878009433)].ToString());
            double docAddition = double.Parse(reader[this.tablePrefix + StringTable.Lookup2(742088190 ^ 742206252)].ToString());
            double docPayable = double.Parse(reader[this.tablePrefix + StringTable.Lookup2(~83055647 ^ -83174084)].ToString());
            // Rebuilds the pre-adjustment amount from the stored figures. Payable 900, discount
            // 150 and addition 50 give a gross of 1000, so discount% = 150*100/1000 = 15 and
            // addition% = 50*100/(1000-150) ≈ 5.88.
            double grossAmount = (docPayable + docDiscount) - docAddition;
            string discountNote = "";
            string additionNote = "";
            if (Utils.DisplayData.ShowPercent == 2)
            {
                double discountPercent = 0.0;
                if (docDiscount != 0.0)
                {
                    discountPercent = (docDiscount * 100.0) / grossAmount;
                    discountNote = StringTable.Lookup2(-575178223 ^ -575189129) + Utils.ToNumberString(discountPercent, false) + StringTable.Lookup2(991211718 >> 6 ^ 15493037);
                }
                double additionPercent = 0.0;
                if (docAddition != 0.0)
                {
                    additionPercent = (docAddition * 100.0) / (grossAmount - docDiscount);
                    additionNote = StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567466605) + Utils.ToNumberString(additionPercent, false) + StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927174153);
                }
            }
            // The words version of the amount is taken from its own prefixed column, not from
            // docPayable, then followed by the currency label.
            string amountInWords = PersianDateHelper.NumberToWords(double.Parse(reader[this.tablePrefix + StringTable.Lookup2(~1660557078 ^ -1660707275)].ToString()));
            // values must be appended in exactly the order InitializeLabels added the matching
            // labels. Any insertion here must be mirrored there.
            this.values.Add(reader[this.tablePrefix + StringTable.Lookup2(-575178223 ^ -574735971)].ToString());
            this.values.Add(PersianDateHelper.FormatDateForDisplay(DateTime.Parse(reader[this.tablePrefix + StringTable.Lookup2(unchecked(-(1149881379)) ^ -1150283203)].ToString())));
            // Layout 3 puts seven separate party fields where the other layouts use one formatted
            // address, which keeps its 22 values aligned with its 22 labels.
            if (this.layoutType == 3)
            {
                this.values.Add(partyName);
                this.values.Add(reader[StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372182930)].ToString());
                this.values.Add(reader[StringTable.Lookup2(-2056243023 ^ -2055821171)].ToString());
                this.values.Add(reader[StringTable.Lookup2(-1455774207 ^ -1455671707)].ToString());
                this.values.Add(reader[StringTable.Lookup2(1814884123 ^ 1814716521)].ToString());
                this.values.Add(reader[StringTable.Lookup2(-1334629016 ^ -1334467668)].ToString());
                this.values.Add(reader[StringTable.Lookup2(421746434 ^ 421910536)].ToString());
                // A flag column on the document row switches captions 2, 4 and 5 between two
                // wordings. Only the labels change; the values read above stay the same.
                if (reader[StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596385585)].ToString() == StringTable.Lookup2(-1199303703 ^ -1199092211))
                {
                    this.labels[2] = StringTable.Lookup2(-1455774207 ^ -1455623879);
                    this.labels[4] = StringTable.Lookup2(1883453594 ^ 1883598796);
                    this.labels[5] = StringTable.Lookup2(545179590 ^ 544772266);
                }
                else
                {
                    this.labels[2] = StringTable.Lookup2(1073497069 ^ 1073353975);
                    this.labels[4] = StringTable.Lookup2(-1731314867 << 2 ^ 1664763076);
                    this.labels[5] = StringTable.Lookup2(-671886171 ^ -672039259);
                }
            }
            else
            {
                this.values.Add(address);
            }
            this.values.Add(Utils.ToNumberString(totalAmount, true));
            this.values.Add(Utils.ToNumberString(docDiscount, true) + discountNote);
            this.values.Add(Utils.ToNumberString(docAddition, true) + additionNote);
            this.values.Add(Utils.ToNumberString(docPayable, true));
            this.values.Add(amountInWords + StringTable.Lookup2(~1660557078 ^ -1660567373) + CurrencyLabel.Currency);
            this.values.Add(reader[this.tablePrefix + StringTable.Lookup2(-2056243023 ^ -2055636179)].ToString());
            this.values.Add(Utils.ToNumberString(totalQuantity, false));
            this.values.Add(Utils.ToNumberString(totalGross, true));
            this.values.Add(Utils.ToNumberString(totalDiscount, true));
            // This combines the discounts from the item rows with the document-level discount.
            this.values.Add(Utils.ToNumberString(totalDiscount + docDiscount, true));
            this.values.Add(Utils.ToNumberString(totalNet, true));
            this.values.Add(Utils.ToNumberString(totalTax, true));
            this.values.Add(taxpayerId);
            if ((ProgramSettings.SelectedSoftware != Softwares.Factor) && (ProgramSettings.SelectedSoftware != Softwares.Taxpayer) && (this.docType == DocTypes.SellFactor))
            {
                // The (long) cast truncates toward zero, so a balance between -1 and 1 shows no
                // balance line. A negative balance is printed as its positive magnitude under a
                // different caption from a positive one.
                if ((long)balance < 0L)
                {
                    // FactorDebtor and FactorDebtorLetter independently add the numeric and the
                    // in-words line. Each adds one label and one value together, so the two lists
                    // stay parallel.
                    if (Utils.DisplayData.FactorDebtor == 2)
                    {
                        this.labels.Add(StringTable.Lookup2(-1420702437 << 6 ^ -730631762) + CurrencyLabel.Currency + StringTable.Lookup2(~595789524 ^ -595800393));
                        this.values.Add(Utils.ToNumberString(balance * -1.0, true));
                    }
                    if (Utils.DisplayData.FactorDebtorLetter == 2)
                    {
                        string balanceInWords = PersianDateHelper.NumberToWords(balance * -1.0);
                        // The roll layout prints the in-words balance without a caption, and the
                        // empty label keeps the index pairing.
                        if (this.layoutType == 2)
                        {
                            this.labels.Add("");
                        }
                        else
                        {
                            this.labels.Add(StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572901911));
                        }
                        this.values.Add(balanceInWords + StringTable.Lookup2(~1736524703 ^ -1736534982) + CurrencyLabel.Currency);
                    }
                }
                else if ((long)balance > 0L)
                {
                    if (Utils.DisplayData.FactorDebtor == 2)
                    {
                        this.labels.Add(StringTable.Lookup2(-794325316 ^ -794314388) + CurrencyLabel.Currency + StringTable.Lookup2(380356943 ^ 380370643));
                        this.values.Add(Utils.ToNumberString(balance, true));
                    }
                    if (Utils.DisplayData.FactorDebtorLetter == 2)
                    {
                        string balanceInWords = PersianDateHelper.NumberToWords(balance);
                        if (this.layoutType == 2)
                        {
                            this.labels.Add("");
                        }
                        else
                        {
                            this.labels.Add(StringTable.Lookup2(unchecked(-(-994077217)) ^ 994071075));
                        }
                        this.values.Add(balanceInWords + StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186134983) + CurrencyLabel.Currency);
                    }
                }
            }
            string financeSection = "";
            // A finance section is built only for non-pre-sell documents when at least one of the
            // three finance or debtor settings is 2. It is built while the document reader is
            // still open and before the connection is closed.
            if (this.docType != DocTypes.PreSellFactor)
            {
                if (((Utils.DisplayData.FactorFinance == 2) || (Utils.DisplayData.FactorFinanceDebtor == 2)) || (Utils.DisplayData.PreDebtor == 2))
                {
                    financeSection = this.BuildFinanceSection(isA4, docPayable, balance);
                }
            }
            // The document reader and the main connection are closed only after every column,
            // including those read for the finance section, has been taken.
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            // For sell and pre-sell documents outside layout 3, the title is reassigned before any
            // prefix is added, so repeated renders do not stack the pre-sell prefix.
            if (this.layoutType != 3)
            {
                if ((this.docType == DocTypes.SellFactor) || (this.docType == DocTypes.PreSellFactor))
                {
                    this.title = StringTable.Lookup2(-1455774207 ^ -1455624507);
                    string itemHeader = StringTable.Lookup2(1926490467 ^ 1926616673);
                    string rollItemHeader = StringTable.Lookup2(387941899 ^ 387571611);
                    // itemKind 1 or 2 means every row agreed on the extra column being filled or
                    // empty, and that picks a specific title and header. Kind 0 (no rows) or 3
                    // (mixed) keeps the defaults set just above.
                    if (itemKind == 1)
                    {
                        this.title = StringTable.Lookup2(-2070451564 ^ -2070454776);
                        itemHeader = StringTable.Lookup2(-1255741211 ^ -1255747375);
                        rollItemHeader = StringTable.Lookup2(-581114260 << 3 ^ -353957080);
                    }
                    else if (itemKind == 2)
                    {
                        this.title = StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585353989);
                        itemHeader = StringTable.Lookup2(-2056243023 ^ -2056084099);
                        rollItemHeader = StringTable.Lookup2(-1255741211 ^ -1255901873);
                    }
                    // Only header 2, the item column, is replaced; the narrow roll layout gets its
                    // own shorter caption.
                    if (this.layoutType == 2)
                    {
                        this.headers[2] = rollItemHeader;
                    }
                    else
                    {
                        this.headers[2] = itemHeader;
                    }
                    if (this.docType == DocTypes.PreSellFactor)
                    {
                        this.title = StringTable.Lookup2(1365481352 ^ 1366385866) + this.title;
                    }
                }
            }
            // Layout 1 picks a builder from the A4 or A5 setting: values 5, 6 or 7 use
            // BuildReceipt and anything else uses BuildInvoiceText2, both given the paper flag.
            if (this.layoutType == 1)
            {
                if (isA4)
                {
                    if (((Utils.DisplayData.FactorA4 == 5) || (Utils.DisplayData.FactorA4 == 6)) || (Utils.DisplayData.FactorA4 == 7))
                    {
                        return App.Invoicing.ReceiptBuilder.BuildReceipt(this.title, this.headers, this.rows, isA4, this.labels, this.values, financeSection);
                    }
                    return App.Invoicing.ReceiptBuilder.BuildInvoiceText2(this.title, this.headers, this.rows, isA4, this.labels, this.values, financeSection);
                }
                if (((Utils.DisplayData.FactorA5 == 5) || (Utils.DisplayData.FactorA5 == 6)) || (Utils.DisplayData.FactorA5 == 7))
                {
                    return App.Invoicing.ReceiptBuilder.BuildReceipt(this.title, this.headers, this.rows, isA4, this.labels, this.values, financeSection);
                }
                return App.Invoicing.ReceiptBuilder.BuildInvoiceText2(this.title, this.headers, this.rows, isA4, this.labels, this.values, financeSection);
            }
            // For layouts 2 and 3, a setting outside 2 to 7 matches no branch and falls through to
            // the empty result. An empty result makes the PDF button show its error.
            if (this.layoutType == 2)
            {
                if (((Utils.DisplayData.FactorRoll == 2) || (Utils.DisplayData.FactorRoll == 3)) || (Utils.DisplayData.FactorRoll == 4))
                {
                    return App.Invoicing.ReceiptBuilder.BuildReceipt(this.title, this.headers, this.rows, this.labels, this.values, financeSection);
                }
                if (((Utils.DisplayData.FactorRoll == 5) || (Utils.DisplayData.FactorRoll == 6)) || (Utils.DisplayData.FactorRoll == 7))
                {
                    return App.Invoicing.ReceiptBuilder.BuildPrintText(this.title, this.headers, this.rows, this.labels, this.values, financeSection);
                }
            }
            else if (this.layoutType == 3)
            {
                // The official layout always uses officialTitle rather than title, which is why
                // the title adjustments above skip layout 3.
                if (((Utils.DisplayData.FactorRasmi == 2) || (Utils.DisplayData.FactorRasmi == 3)) || (Utils.DisplayData.FactorRasmi == 4))
                {
                    return App.Invoicing.ReceiptBuilder.BuildInvoiceText(this.officialTitle, this.headers, this.rows, isA4, this.labels, this.values, financeSection);
                }
                if (((Utils.DisplayData.FactorRasmi == 5) || (Utils.DisplayData.FactorRasmi == 6)) || (Utils.DisplayData.FactorRasmi == 7))
                {
                    return App.Invoicing.ReceiptBuilder.BuildInvoiceHtml(this.officialTitle, this.headers, this.rows, isA4, this.labels, this.values, financeSection);
                }
            }
            return "";
        }

        /// <summary>
        /// Resets all four lists and fills 13 table headers plus the summary labels for the current
        /// layout. The third label depends on whether the document is a buy or return one. The tax
        /// header and tax label come from the configured TaxText rather than the string table.
        /// </summary>
        private void InitializeLabels()
        {
            this.headers = new List<string>();
            this.labels = new List<string>();
            this.values = new List<string>();
            this.rows = new List<string[]>();
            if (this.layoutType == 1)
            {
                this.headers.Add(StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878413853));
                this.headers.Add(StringTable.Lookup2(65346761 >> 1 ^ 32683524));
                this.headers.Add(StringTable.Lookup2(-118033059 ^ -118043287));
                this.headers.Add(StringTable.Lookup2(~-1844887625 ^ 1844901946));
                this.headers.Add(StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086741309));
                this.headers.Add(StringTable.Lookup2(1078350760 ^ 1078356772));
                this.headers.Add(StringTable.Lookup2(-764666117 ^ -764664231));
                this.headers.Add(StringTable.Lookup2(-1199303703 ^ -1199297709));
                this.headers.Add(StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086741355));
                this.headers.Add(StringTable.Lookup2(~1937898827 ^ -1937884580));
                this.headers.Add(StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560433984));
                this.headers.Add(Utils.DisplayData.TaxText);
                this.headers.Add(StringTable.Lookup2(-700508925 << 3 ^ -1309110014) + CurrencyLabel.Currency + StringTable.Lookup2(1585647607 ^ 1585657963));
                this.labels.Add(StringTable.Lookup2(1585647607 ^ 1585657551));
                this.labels.Add(StringTable.Lookup2(228443958 ^ 228458108));
                if ((this.docType == DocTypes.BuyFactor) || (this.docType == DocTypes.ReturnFactor))
                {
                    this.labels.Add(StringTable.Lookup2(421746434 ^ 421752414));
                }
                else
                {
                    this.labels.Add(StringTable.Lookup2(1655295272 ^ 1655305306));
                }
                this.labels.Add(StringTable.Lookup2(-575178223 ^ -575192169));
                this.labels.Add(StringTable.Lookup2(-522773462 ^ -522771014) + CurrencyLabel.Currency + StringTable.Lookup2(712108258 ^ 712105854));
                this.labels.Add(Utils.DisplayData.TaxText + StringTable.Lookup2(-1532040164 ^ -1532044934) + CurrencyLabel.Currency + StringTable.Lookup2(-2056243023 ^ -2056253651));
                this.labels.Add(StringTable.Lookup2(1926490467 ^ 1926484161) + CurrencyLabel.Currency + StringTable.Lookup2(-1334629016 ^ -1334633740));
                this.labels.Add(StringTable.Lookup2(351298583 << 5 ^ -1643332778));
                this.labels.Add(StringTable.Lookup2(548073628 ^ 548063560));
                this.labels.Add(StringTable.Lookup2(1365481352 ^ 1365487200));
                this.labels.Add(StringTable.Lookup2(227547877 >> 5 ^ 7125289));
                this.labels.Add(StringTable.Lookup2(-522773462 ^ -522770890));
                this.labels.Add(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927173979) + CurrencyLabel.Currency + StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107384965));
                this.labels.Add(StringTable.Lookup2(-1125710762 ^ -1125695940));
                this.labels.Add(StringTable.Lookup2(227547877 >> 5 ^ 7125575));
                this.labels.Add(StringTable.Lookup2(691132387 ^ 691137873));
            }
            else if (this.layoutType == 2)
            {
                this.headers.Add(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731612699));
                this.headers.Add(StringTable.Lookup2(~-634742482 ^ 634739765));
                this.headers.Add(StringTable.Lookup2(-118033059 ^ -118043371));
                this.headers.Add(StringTable.Lookup2(-247109128 ^ -247115382));
                this.headers.Add(StringTable.Lookup2(~1660557078 ^ -1660563351));
                this.headers.Add(StringTable.Lookup2(-1116577348 ^ -1116578992));
                this.headers.Add(StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878413501));
                this.headers.Add(StringTable.Lookup2(-442758292 << 4 ^ 1505791432));
                this.headers.Add(StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710568042));
                this.headers.Add(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731611623));
                this.headers.Add(StringTable.Lookup2(1875642110 >> 1 ^ 937834591));
                this.headers.Add(Utils.DisplayData.TaxText);
                this.headers.Add(StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572903051));
                this.labels.Add(StringTable.Lookup2(-607325066 ^ -607335090));
                this.labels.Add(StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558445905));
                if ((this.docType == DocTypes.BuyFactor) || (this.docType == DocTypes.ReturnFactor))
                {
                    this.labels.Add(StringTable.Lookup2(-826427665 ^ -826437709));
                }
                else
                {
                    this.labels.Add(StringTable.Lookup2(-466206838 ^ -466221320));
                }
                this.labels.Add(StringTable.Lookup2(-1199303703 ^ -1199297937));
                this.labels.Add(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585480827) + CurrencyLabel.Currency + StringTable.Lookup2(~-1491170171 ^ 1491158246));
                this.labels.Add(Utils.DisplayData.TaxText + StringTable.Lookup2(-442908773 ^ -442922243) + CurrencyLabel.Currency + StringTable.Lookup2(-1731314867 << 2 ^ 1664670376));
                this.labels.Add(StringTable.Lookup2(-1761139742 ^ -1761142208) + CurrencyLabel.Currency + StringTable.Lookup2(561009114 ^ 561014342));
                // This empty label holds the slot for the address value so layout 2 keeps the same
                // 16-entry alignment as layout 1.
                this.labels.Add("");
                this.labels.Add(StringTable.Lookup2(-1457249936 ^ -1457251806));
                this.labels.Add(StringTable.Lookup2(~1937898827 ^ -1937884324));
                this.labels.Add(StringTable.Lookup2(421746434 ^ 421752572));
                this.labels.Add(StringTable.Lookup2(-328072437 ^ -328058601));
                this.labels.Add(StringTable.Lookup2(-1896047627 >> 3 ^ -237000382) + CurrencyLabel.Currency + StringTable.Lookup2(421746434 ^ 421748894));
                this.labels.Add(StringTable.Lookup2(387941899 ^ 387955809));
                this.labels.Add(StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149892275));
                this.labels.Add(StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126226946));
            }
            else if (this.layoutType == 3)
            {
                this.headers.Add(StringTable.Lookup2(~-634742482 ^ 634740357));
                this.headers.Add(StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156320229));
                this.headers.Add(StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710567896));
                this.headers.Add(StringTable.Lookup2(730095703 ^ 730094553));
                this.headers.Add(StringTable.Lookup2(387941899 ^ 387956363));
                this.headers.Add(StringTable.Lookup2(545179590 ^ 545193802));
                this.headers.Add(StringTable.Lookup2(387941899 ^ 387956393));
                this.headers.Add(StringTable.Lookup2(1038698295 ^ 1038712717));
                this.headers.Add(StringTable.Lookup2(1883453594 ^ 1883439180));
                this.headers.Add(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595956279));
                this.headers.Add(StringTable.Lookup2(561009114 ^ 561015084));
                this.headers.Add(Utils.DisplayData.TaxText);
                this.headers.Add(StringTable.Lookup2(-826427665 ^ -826437643) + CurrencyLabel.Currency + StringTable.Lookup2(387309567 << 6 ^ -982005668));
                this.labels.Add(StringTable.Lookup2(691132387 ^ 691137569));
                this.labels.Add(StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156335413));
                this.labels.Add(StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332610859));
                this.labels.Add(StringTable.Lookup2(-2028777786 >> 6 ^ -31689017));
                this.labels.Add(StringTable.Lookup2(-2070451564 ^ -2070456690));
                this.labels.Add(StringTable.Lookup2(1728190951 ^ 1728194015));
                this.labels.Add(StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291787969));
                this.labels.Add(StringTable.Lookup2(712108258 ^ 712103014));
                this.labels.Add(StringTable.Lookup2(1243677558 ^ 1243693020));
                this.labels.Add(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595956763));
                this.labels.Add(StringTable.Lookup2(297763347 ^ 297778051) + CurrencyLabel.Currency + StringTable.Lookup2(-700508925 << 3 ^ -1309106300));
                this.labels.Add(Utils.DisplayData.TaxText + StringTable.Lookup2(-412943771 >> 3 ^ -51615190) + CurrencyLabel.Currency + StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156323353));
                this.labels.Add(StringTable.Lookup2(-1834888706 ^ -1834882980) + CurrencyLabel.Currency + StringTable.Lookup2(1598480113 << 3 ^ -97075180));
                this.labels.Add(StringTable.Lookup2(991211718 >> 6 ^ 15494005));
                this.labels.Add(StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156319825));
                this.labels.Add(StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491795104));
                this.labels.Add(StringTable.Lookup2(1642814435 ^ 1642816029));
                this.labels.Add(StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149087835));
                this.labels.Add(StringTable.Lookup2(-442908773 ^ -442923609) + CurrencyLabel.Currency + StringTable.Lookup2(1334450061 ^ 1334452241));
                this.labels.Add(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927173901));
                this.labels.Add(StringTable.Lookup2(244919069 ^ 244912525));
                this.labels.Add(StringTable.Lookup2(351298583 << 5 ^ -1643333550));
            }
        }

        /// <summary>
        /// Builds the item query by joining the table prefix into four places and filtering on
        /// docId. A trailing clause, also prefixed, follows the filter.
        /// </summary>
        private string BuildItemsQuery()
        {
            return (StringTable.Lookup2(421746434 ^ 421548762) + this.tablePrefix + StringTable.Lookup2(-190555045 >> 5 ^ -4730452) + this.tablePrefix + StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1934222313) + this.tablePrefix + StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 798662231) + this.tablePrefix + StringTable.Lookup2(-1455774207 ^ -1455632187) + this.docId.ToString()) + StringTable.Lookup2(1999451688 ^ -1784735234 ^ -492775504) + this.tablePrefix + StringTable.Lookup2(1442047641 ^ 1442490503);
        }

        /// <summary>
        /// Three-state fold over the extra column of each row. The first row sets 1 if non-empty
        /// and 2 if empty, and any later disagreement moves to 3, which is never left. For example,
        /// "x", "", "x" gives 1, then 3, then 3.
        /// </summary>
        private int UpdateItemKind(int kind, string value)
        {
            switch (kind)
            {
                case 0:
                    if (value != "")
                    {
                        return 1;
                    }
                    return 2;

                case 1:
                    if (value == "")
                    {
                        kind = 3;
                    }
                    break;

                case 2:
                    if (value != "")
                    {
                        kind = 3;
                    }
                    break;
            }
            return kind;
        }

        /// <summary>
        /// Queries only when one of the three debtor settings is 2 and returns 0 otherwise. It
        /// reads an account id from the document's row, parses it as an int, and asks ItemCodes for
        /// that account's balance.
        /// </summary>
        private double GetPartyBalance()
        {
            double num = 0.0;
            if (((Utils.DisplayData.FactorDebtor == 2) || (Utils.DisplayData.FactorDebtorLetter == 2)) || (Utils.DisplayData.PreDebtor == 2))
            {
                string s = "";
                OleDbDataReader reader = new OleDbCommand(StringTable.Lookup2(227547877 >> 5 ^ 6561023) + this.docId, DatabaseHelper.MainConnection).ExecuteReader();
                reader.Read();
                s = reader[StringTable.Lookup2(~-673457799 ^ 673587208)].ToString();
                reader.Close();
                num = ItemCodes.GetAccountBalance(int.Parse(s));
            }
            return num;
        }

        /// <summary>
        /// Returns an empty string when the query finds no row, so callers can place the result
        /// straight into values.
        /// </summary>
        private string GetTaxpayerId()
        {
            string str = "";
            OleDbDataReader reader = new OleDbCommand(StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 561335094) + this.tablePrefix + StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1877250881) + this.docId, DatabaseHelper.MainConnection).ExecuteReader();
            if (reader.Read())
            {
                str = reader[StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 818531892)].ToString();
            }
            reader.Close();
            return str;
        }

        /// <summary>
        /// Uses the same setting checks as PrintMethod's builder choice, so the finance part
        /// matches the page style. Roll settings 2 to 4 take the variant builder; for A4/A5,
        /// settings 5 to 7 take the English report. Every path passes the document keys, payable
        /// and balance.
        /// </summary>
        private string BuildFinanceSection(bool isA4, double payable, double balance)
        {
            if (this.layoutType == 2)
            {
                if (((Utils.DisplayData.FactorRoll == 2) || (Utils.DisplayData.FactorRoll == 3)) || (Utils.DisplayData.FactorRoll == 4))
                {
                    return CheckReportBuilder.BuildFinanceSectionVariant(this.docId, this.tablePrefix, this.financeSource, this.financeKey, payable, balance);
                }
                return CheckReportBuilder.BuildFinanceSection(this.docId, this.tablePrefix, this.financeSource, this.financeKey, payable, balance);
            }
            if (isA4)
            {
                if (((Utils.DisplayData.FactorA4 == 5) || (Utils.DisplayData.FactorA4 == 6)) || (Utils.DisplayData.FactorA4 == 7))
                {
                    return CheckReportBuilder.BuildFinanceReportEnglish(this.docId, this.tablePrefix, this.financeSource, this.financeKey, isA4, payable, balance);
                }
                return CheckReportBuilder.BuildFinanceReport(this.docId, this.tablePrefix, this.financeSource, this.financeKey, isA4, payable, balance);
            }
            if (((Utils.DisplayData.FactorA5 == 5) || (Utils.DisplayData.FactorA5 == 6)) || (Utils.DisplayData.FactorA5 == 7))
            {
                return CheckReportBuilder.BuildFinanceReportEnglish(this.docId, this.tablePrefix, this.financeSource, this.financeKey, isA4, payable, balance);
            }
            return CheckReportBuilder.BuildFinanceReport(this.docId, this.tablePrefix, this.financeSource, this.financeKey, isA4, payable, balance);
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only when disposing is
        /// true, then the base form cleans up its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the browser and the toolbar with its five items and wires every click and change
        /// handler. The combo's SelectedIndexChanged hook set here is what lets the constructor's
        /// SelectedIndex assignment trigger the first render. The toolbar is added after the
        /// browser, so it docks to the top and the filled browser takes the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FactorPrintForm));
            this.browser = new WebBrowser();
            this.toolStrip = new ToolStrip();
            this.printButton = new ToolStripButton();
            this.previewButton = new ToolStripButton();
            this.pageSetupButton = new ToolStripButton();
            this.toolStripSeparator = new ToolStripSeparator();
            this.paperSizeComboBox = new ToolStripComboBox();
            this.pdfButton = new ToolStripButton();
            this.toolStrip.SuspendLayout();
            base.SuspendLayout();
            this.browser.Dock = DockStyle.Fill;
            this.browser.Location = new Point(0, 25);
            this.browser.MinimumSize = new Size(20, 20);
            this.browser.Name = StringTable.Lookup2(65346761 >> 1 ^ 32680096);
            this.browser.Size = new Size(734, 387);
            this.browser.TabIndex = 6;
            this.toolStrip.Font = new System.Drawing.Font(StringTable.Lookup2(1655295272 ^ 1655295552), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.printButton, this.previewButton, this.pageSetupButton, this.toolStripSeparator, this.paperSizeComboBox, this.pdfButton });
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = StringTable.Lookup2(930200866 ^ 930157798);
            this.toolStrip.Size = new Size(734, 25);
            this.toolStrip.TabIndex = 5;
            this.toolStrip.Text = StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088481830);
            this.printButton.Image = Resources.Print_16;
            this.printButton.ImageTransparentColor = Color.Magenta;
            this.printButton.Name = StringTable.Lookup2(1883453594 ^ 1884015880);
            this.printButton.Size = new Size(49, 22);
            this.printButton.Text = StringTable.Lookup2(573681882 << 4 ^ 588506844);
            this.printButton.ToolTipText = StringTable.Lookup2(334087815 << 3 ^ -1622745154);
            this.printButton.Click += new EventHandler(this.PrintButton_Click);
            this.previewButton.Image = Resources.PrintPreview_16;
            this.previewButton.ImageTransparentColor = Color.Magenta;
            this.previewButton.Name = StringTable.Lookup2(-1731314867 << 2 ^ 1664151548);
            this.previewButton.Size = new Size(87, 22);
            this.previewButton.Text = StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585987775);
            this.previewButton.ToolTipText = StringTable.Lookup2(-1334629016 ^ -1334061054);
            this.previewButton.Click += new EventHandler(this.PreviewButton_Click);
            this.pageSetupButton.Image = Resources.PrintSetup_16;
            this.pageSetupButton.ImageTransparentColor = Color.Magenta;
            this.pageSetupButton.Name = StringTable.Lookup2(2119356491 ^ 2119881455);
            this.pageSetupButton.Size = new Size(101, 22);
            this.pageSetupButton.Text = StringTable.Lookup2(1655295272 ^ 1654732950);
            this.pageSetupButton.Click += new EventHandler(this.PageSetupButton_Click);
            this.toolStripSeparator.Name = StringTable.Lookup2(~-426912845 ^ 427457458);
            this.toolStripSeparator.Size = new Size(6, 25);
            this.paperSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.paperSizeComboBox.FlatStyle = FlatStyle.Standard;
            this.paperSizeComboBox.Font = new System.Drawing.Font(StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819672178), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.paperSizeComboBox.Items.AddRange(new object[] { StringTable.Lookup2(1984809768 ^ 1984818950), StringTable.Lookup2(545179590 ^ 545186096) });
            this.paperSizeComboBox.Name = StringTable.Lookup2(~83055647 ^ -83599814);
            this.paperSizeComboBox.Size = new Size(100, 25);
            this.paperSizeComboBox.SelectedIndexChanged += new EventHandler(this.PaperSizeComboBox_SelectedIndexChanged);
            this.pdfButton.Image = Resources.Pdf_16;
            this.pdfButton.ImageTransparentColor = Color.Magenta;
            this.pdfButton.Name = StringTable.Lookup2(-1255741211 ^ -1255216065);
            this.pdfButton.Size = new Size(92, 22);
            this.pdfButton.Text = StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149319713);
            this.pdfButton.ToolTipText = StringTable.Lookup2(~1950041113 ^ -1949544968);
            this.pdfButton.Click += new EventHandler(this.PdfButton_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(734, 412);
            base.Controls.Add(this.browser);
            base.Controls.Add(this.toolStrip);
            base.Icon = (Icon) manager.GetObject(StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645889281));
            base.Name = StringTable.Lookup2(-412943771 >> 3 ^ -50420112);
            this.Text = StringTable.Lookup2(1073497069 ^ 1072607955);
            base.Load += new EventHandler(this.FactorPrintForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Holds one item row's raw database fields and the amounts PrintMethod derives from them
        /// before they are formatted into table cells.
        /// </summary>
        private class PrintRow
        {
            public int Number;
            public string Prefix;
            public string Series;
            public string Code;
            public string Suffix;
            public string Unit;
            /// <summary>
            /// Composed by ItemCodes.BuildItemName from Code, Series, Prefix, Suffix and Unit.
            /// </summary>
            public string ItemName;
            /// <summary>
            /// Compared across rows to decide whether a combined quantity total is printed.
            /// </summary>
            public string Party;
            public double Quantity;
            public double UnitPrice;
            public double Discount;
            /// <summary>
            /// Percent of Gross. It is used only inside DiscountNote when the percent display
            /// setting is 2.
            /// </summary>
            public double DiscountPercent;
            public double NetUnitPrice;
            public double UnitProfit;
            public double Tax;
            /// <summary>
            /// Percent of Net, not of Gross. It is used only inside TaxNote.
            /// </summary>
            public double TaxPercent;
            public double Gross;
            public double Net;
            public double Total;
            /// <summary>
            /// Either empty or a formatted percentage appended after the matching amount in the
            /// table cells.
            /// </summary>
            public string DiscountNote;
            public string TaxNote;
        }
    }
}
