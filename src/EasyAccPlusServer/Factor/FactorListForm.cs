/*
 * Shows a list of factor documents of one type in a ListView, with toolbars for creating, editing,
 * printing and filtering them. The constructor takes the document type and adapts the title, icon,
 * column captions, button visibility and the access tag it checks to that type. On load the form
 * drops columns that don't apply to the selected software or that the user has hidden, fixes tax
 * captions, records the remaining column names and then loads the rows. BuildSortText turns the
 * saved two-level sort setting for this form into an SQL order-by suffix.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using System.Collections.Generic;
using ValdaLor;

namespace EasyAccPlusServer.Factor
{
    public partial class FactorListForm : LocalForm
    {

        /// <summary>
        /// Access rights for this document type; the constructor sets it once from DocumentNo, with
        /// a separate tag for pre-sell factors.
        /// </summary>
        private UserAccess currentAccess;
        List<ListViewItem> AllItems = new List<ListViewItem>();
        private double TotalAmount = 0;
        List<string> ColumnNames = new List<string>();
        /// <summary>
        /// Prefix of the access tag built at the end of the constructor; it stays "Factor" unless
        /// the switch there matches the document type.
        /// </summary>
        string DocumentNo = "Factor";
        /// <summary>
        /// Overwritten by the constructor argument before anything reads it.
        /// </summary>
        DocTypes docType = DocTypes.Factor;
        List<SMSMessage> pendingMessages = new List<SMSMessage>();

        private ColumnHeader colBuyerName;
        private StatusStrip statusBar;
        private ToolStripStatusLabel statusRecordCount;
        private ToolStripStatusLabel CountLabel;
        private ColumnHeader colDocNumber;
        private ColumnHeader colDocDate;
        private ToolStripTextBox SearchBox;
        private ToolStrip mainToolbar;
        private ToolStripLabel toolbarTitleLabel;
        private ToolStripButton RefreshButton;
        private ColumnHeader colFactorDate;
        private ColumnHeader colStatus;
        private ToolStrip FilterStrip;
        private ToolStripButton NewFactorButton;
        private ToolStripButton EditButton;
        private ToolStripButton DeleteButton;
        private ListView FactorListView;
        private ToolStripButton PrintButton;
        private ColumnHeader colTaxNumber;
        private ColumnHeader colCustomer;
        private ColumnHeader colDescription;
        private ToolStripLabel fromDateLabel;
        private ToolStripLabel toDateLabel;
        private ToolStripLabel periodLabel;
        private ToolStripComboBox periodComboBox;
        private ColumnHeader colBranch;
        private ColumnHeader colWarehouse;
        private ToolStripButton PrintFishButton;
        private ToolStripEasyDateTime StartDatePicker;
        private ToolStripEasyDateTime EndDatePicker;
        private ToolStripButton printSettingsButton;
        private ColumnHeader colTotal;
        private ToolStripButton WarehouseDocumentButton;
        private ToolStripButton PrintOfficialButton;
        private ToolStripStatusLabel leftStatusLabel;
        private ToolStripStatusLabel TotalLabel;
        private ToolStripButton CopyButton;
        private ToolStripButton SMSButton;
        private ToolStripButton PrintDocumentButton;
        private ToolStripButton ConvertFactorButton;
        private ToolStripButton ShowAllButton;
        private ToolStripLabel MoreLabel;
        private ToolStripButton PostPrintButton;
        private ToolStripButton ToggleToolbarButton;
        private ToolStripButton AutoSizeColumnsButton;
        private ToolStripButton FinancialDocumentsButton;
        private ToolStripButton ProfitReportButton;
        private ColumnHeader colCheck;
        private ColumnHeader colSerial;
        private ColumnHeader colRemark;
        private ImageList listImages;
        private ColumnHeader colStock;
        private ToolStripButton StarButton;
        private ToolStripComboBox SentComboBox;
        private ToolStripButton ColumnSettingButton;

        public FactorListForm(DocTypes fm)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            // A toolbar image size of 1 selects small icons; the type-specific buttons below are
            // then swapped to 16-pixel images for the same reason.
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(FilterStrip);
            docType = fm;
            // Types not listed here keep the designer's title, buttons and the "Factor" access
            // prefix.
            switch (docType)
            {
                case DocTypes.BuyFactor:
                    Text = StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784677897);
                    // The chained assignment disables FinancialDocumentsButton but leaves its
                    // visibility as it was; only PostPrintButton is hidden by this line.
                    PostPrintButton.Visible = PostPrintButton.Enabled = FinancialDocumentsButton.Enabled = false;
                    ConvertFactorButton.Visible = ConvertFactorButton.Enabled = false;
                    ProfitReportButton.Visible = ProfitReportButton.Enabled = false;
                    DocumentNo = StringTable2.StringTable.Lookup2(-2012406903 ^ -2012461761);
                    // Columns 3 and 13 are relabelled by fixed position, so this depends on the
                    // designer's column order before OnFormLoad removes any columns.
                    FactorListView.Columns[3].Text = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491775516);
                    FactorListView.Columns[13].Text = StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672810995);
                    Icon = Properties.Resources.down_48;
                    WarehouseDocumentButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        WarehouseDocumentButton.Image = Properties.Resources.Down_16;
                    // HasAccess is called with false as its second argument; a button the user has
                    // no right to use is both disabled and hidden.
                    if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(244919069 ^ 245069735)).HasAccess(AccessRules.View, false))
                        FinancialDocumentsButton.Enabled = FinancialDocumentsButton.Visible = false;
                    if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291679863)).HasAccess(AccessRules.Add, false))
                        WarehouseDocumentButton.Enabled = WarehouseDocumentButton.Visible = false;
                    break;
                case DocTypes.SellFactor:
                    Text = StringTable2.StringTable.Lookup2(1334450061 ^ 1334366369);
                    ConvertFactorButton.Visible = ConvertFactorButton.Enabled = false;
                    DocumentNo = StringTable2.StringTable.Lookup2(9031849 ^ 8949637);
                    Icon = Properties.Resources.up_48;
                    FinancialDocumentsButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        FinancialDocumentsButton.Image = Properties.Resources.Down_16;
                    if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(-533453086 ^ -533300682)).HasAccess(AccessRules.View, false))
                        FinancialDocumentsButton.Enabled = FinancialDocumentsButton.Visible = false;
                    if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(730095703 ^ 730217125)).HasAccess(AccessRules.Add, false))
                        WarehouseDocumentButton.Enabled = WarehouseDocumentButton.Visible = false;
                    break;
                case DocTypes.ReturnFactor:
                    Text = StringTable2.StringTable.Lookup2(387941899 ^ 387793239);
                    PostPrintButton.Visible = PostPrintButton.Enabled = FinancialDocumentsButton.Enabled = false;
                    ConvertFactorButton.Visible = ConvertFactorButton.Enabled = false;
                    ProfitReportButton.Visible = ProfitReportButton.Enabled = false;
                    DocumentNo = StringTable2.StringTable.Lookup2(1146942448 ^ 1146983310);
                    FactorListView.Columns[3].Text = StringTable2.StringTable.Lookup2(-607325066 ^ -607354598);
                    Icon = Properties.Resources.up_48;
                    FinancialDocumentsButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        FinancialDocumentsButton.Image = Properties.Resources.Down_16;
                    if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(~83055647 ^ -82905292)).HasAccess(AccessRules.View, false))
                        FinancialDocumentsButton.Enabled = FinancialDocumentsButton.Visible = false;
                    if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156443275)).HasAccess(AccessRules.Add, false))
                        WarehouseDocumentButton.Enabled = WarehouseDocumentButton.Visible = false;
                    break;
                case DocTypes.BackFactor:
                    Text = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937739505);
                    PostPrintButton.Visible = PostPrintButton.Enabled = FinancialDocumentsButton.Enabled = false;
                    ConvertFactorButton.Visible = ConvertFactorButton.Enabled = false;
                    ProfitReportButton.Visible = ProfitReportButton.Enabled = false;
                    DocumentNo = StringTable2.StringTable.Lookup2(730095703 ^ 730136923);
                    FactorListView.Columns[13].Text = StringTable2.StringTable.Lookup2(1348571757 ^ 1348680101);
                    Icon = Properties.Resources.down_48;
                    WarehouseDocumentButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        WarehouseDocumentButton.Image = Properties.Resources.Down_16;
                    if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(387941899 ^ 387832497)).HasAccess(AccessRules.View, false))
                        FinancialDocumentsButton.Enabled = FinancialDocumentsButton.Visible = false;
                    if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156443307)).HasAccess(AccessRules.Add, false))
                        WarehouseDocumentButton.Enabled = WarehouseDocumentButton.Visible = false;
                    break;
                case DocTypes.PreSellFactor:
                    Text = StringTable2.StringTable.Lookup2(-2056243023 ^ -2056061071);
                    // A pre-sell factor has no warehouse, financial, document-print, post-print or
                    // profit actions, so all of them are switched off here and no access check is
                    // made for them.
                    WarehouseDocumentButton.Visible = WarehouseDocumentButton.Enabled = false;
                    PostPrintButton.Visible = PostPrintButton.Enabled = FinancialDocumentsButton.Enabled = false;
                    PrintDocumentButton.Visible = PrintDocumentButton.Enabled = false;
                    ProfitReportButton.Visible = ProfitReportButton.Enabled = false;
                    FinancialDocumentsButton.Visible = FinancialDocumentsButton.Enabled = false;
                    DocumentNo = StringTable2.StringTable.Lookup2(-794325316 ^ -794373744);
                    Icon = Properties.Resources.Up_Orange_48;
                    break;
            }
            // The access tag combines the type-specific DocumentNo with a common suffix, so each
            // document type is checked against its own rights.
            currentAccess = UserAccess.GetFromTag(DocumentNo + StringTable2.StringTable.Lookup2(1107389721 ^ 1107831933));
            // Pre-sell factors replace the tag built above with one of their own.
            if (docType == DocTypes.PreSellFactor)
                currentAccess = UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850250587));
            // These two checks run for every document type, after the switch, so they can hide
            // buttons the switch left visible.
            if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372555334)).HasAccess(AccessRules.View, false))
                printSettingsButton.Enabled = printSettingsButton.Visible = false;
            if (!UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784704591)).HasAccess(AccessRules.View, false))
                ProfitReportButton.Enabled = ProfitReportButton.Visible = false;
        }

        /// <summary>
        /// Runs the column setup in a fixed order: software-based removals, tax caption
        /// replacement, then user-hidden columns, and only after that loads the rows.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // The filter carries the column index being tested, so its MatchesColumnName method
            // can serve as the predicate for FindIndex further down.
            ColumnFilter filter = new ColumnFilter();
            filter.Owner = this;
            listImages.Images.Add(StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672488965), Properties.Resources.star);
            SentComboBox.SelectedIndex = 0;
            periodComboBox.SelectedIndex = 0;
            // The default range covers the last seven days; if today is the 10th, the start date
            // is the 3rd and the end date is the 10th.
            StartDatePicker.Value = DateTime.Today.AddDays(-7);
            EndDatePicker.Value = DateTime.Today;
            // A date language of 1 switches both pickers away from the Persian calendar format.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                StartDatePicker.UsePersianFormat = false;
                EndDatePicker.UsePersianFormat = false;
            }
            Utils.EditListViewCurrency(ref FactorListView);
            // && binds tighter than ||, so this runs for pre-sell factors, or for any software
            // other than AccountingPlus and AS.
            if (docType == DocTypes.PreSellFactor || AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.AccountingPlus && AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.AS)
            {
                // Column 14 goes before column 13 in the next block; removing 13 first would shift
                // the other column into position 13 and remove the wrong one.
                FactorListView.Columns.RemoveAt(14);
                WarehouseDocumentButton.Visible = WarehouseDocumentButton.Enabled = false;
            }
            if (docType == DocTypes.PreSellFactor || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Factor || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Asset || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Taxpayer)
            {
                FactorListView.Columns.RemoveAt(13);
                PrintDocumentButton.Visible = PrintDocumentButton.Enabled = false;
                FinancialDocumentsButton.Visible = FinancialDocumentsButton.Enabled = false;
            }
            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Taxpayer)
                ProfitReportButton.Enabled = ProfitReportButton.Visible = false;
            for (int i = 0; i < FactorListView.Columns.Count; i++)
            {
                // Only columns with a caption are processed; the tax placeholder in each caption
                // is replaced with the configured tax text before the name is stored.
                if (FactorListView.Columns[i].Text != "")
                {
                    FactorListView.Columns[i].Text = FactorListView.Columns[i].Text.Replace(StringTable2.StringTable.Lookup2(742088190 ^ 741479124), Utils.DisplayData.TaxText);
                    // ColumnNames is filled after the software-based removals but before the
                    // user-hidden columns are dropped, so it still holds the names of hidden
                    // columns.
                    ColumnNames.Add(FactorListView.Columns[i].Text);
                }
            }
            // The connection is closed as soon as the hidden-column list has been read, before the
            // list view is changed.
            Utils.OpenConnection();
            List<CustomShow> hiddenColumns = CustomShow.GetList(Text);
            Database.Maintenance.DatabaseHelper.MainConnection.Close();
            // The loop walks from the last column down to index 1. Removing a column then shifts
            // only columns already checked, and column 0 is never removed.
            for (filter.ColumnIndex = FactorListView.Columns.Count - 1; filter.ColumnIndex >= 1; filter.ColumnIndex--)
            {
                if (hiddenColumns.FindIndex(filter.MatchesColumnName) >= 0)
                    FactorListView.Columns.RemoveAt(filter.ColumnIndex);
            }
            // Runs last so the rows are built against the final set of columns.
            LoadFactors();
        }

        /// <summary>
        /// Returns an empty string when neither sort level resolves to a field. Otherwise it
        /// returns " order by " followed by one or two fields, each with " desc" when that level is
        /// not ascending.
        /// </summary>
        private string BuildSortText()
        {
            CustomSort cs = CustomSort.Get(Text);
            string field1 = cs.Level1Name;
            string field2 = cs.Level2Name;
            // A level name that contains a space after its first character is shortened before it
            // is resolved; a name with no space is used as it is.
            int i = field1.IndexOf(" ");
            if (i > 0) field1 = field1.Substring(0, i - 1);
            i = field2.IndexOf(" ");
            if (i > 0) field2 = field2.Substring(0, i - 1);
            string fld1 = ResolveTaxLabel(field1);
            string fld2 = ResolveTaxLabel(field2);
            // Returning early keeps a bare " order by " out of the query when no sort is
            // configured.
            if (fld1 == "" && fld2 == "") return "";
            string res = " order by ";
            if (fld1 != "")
            {
                res += fld1;
                if (!cs.Level1Asc)
                    res += " desc";
            }
            // The comma is added only when both levels resolved. For example, level 1 resolving to
            // A descending and level 2 to B ascending gives " order by A desc, B", and level 1
            // empty with B descending gives " order by B desc".
            if (fld1 != "" && fld2 != "")
                res += ", ";
            if (fld2 != "")
            {
                res += fld2;
                if (!cs.Level2Asc)
                    res += " desc";
            }
            return res;
        }
    }
}
