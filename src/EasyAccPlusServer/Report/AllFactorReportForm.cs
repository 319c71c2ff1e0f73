/*
 * Configures a factor report form for one document type and prepares its two sort-and-column
 * panels: the main column list with its level combos, and the detail column list with its own
 * pair. The constructor sets the title and the detail title, and rewrites column captions for that
 * type. LoadReportData then fills the filter combos from the PERSONS, PERSONGROUPS and CASHES
 * tables, checks every column, copies captions into the sort combos, and applies saved sort and
 * column settings keyed by the two titles. The captions must be final before LoadReportData runs,
 * because saved settings are matched by exact caption text. BuildSortDescription turns the main
 * pair of level combos into an ORDER BY fragment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyAccPlusServer.Properties;
using Database.Maintenance;

namespace EasyAccPlusServer.Report
{
    public partial class AllFactorReportForm : LocalForm
    {
        private List<string> columnNames;
        private List<string[]> ColumnRows;
        private IContainer components;
        private ToolStripButton printButton;
        private ToolStripButton exportButton;
        private ToolStripButton refreshButton;
        private ToolStrip mainToolStrip;
        private ToolStripSeparator mainToolStripSeparator;
        private ToolStripButton saveButton;
        private ToolStripComboBox ModeComboBox;
        private ToolStripButton closeButton;
        private SaveFileDialog saveFileDialog;
        private SplitContainer splitContainer;
        private CheckedListBox ColumnsList;
        private WebBrowser ReportBrowser;
        private ToolStrip filterToolStrip;
        private ToolStripLabel customerLabel;
        private EasyCompletionToolStripComboBox SecondFilterBox;
        private ToolStripLabel groupLabel;
        private ToolStripComboBox PeriodModeBox;
        private ToolStripButton clearButton;
        private ToolStripLabel accountLabel;
        private EasyCompletionToolStripComboBox FirstFilterBox;
        private ToolStrip filterStrip;
        private ToolStripButton applyButton;
        private ToolStripLabel storeLabel;
        private EasyCompletionToolStripComboBox SubjectNameBox;
        private ToolStripLabel warehouseLabel;
        private EasyCompletionToolStripComboBox SubjectCodeBox;
        private ToolStripLabel fromDateLabel;
        private ValdaLor.ToolStripEasyDateTime FromDatePicker;
        private ToolStripLabel toDateLabel;
        private ValdaLor.ToolStripEasyDateTime EndDateBox;
        private ToolStripLabel orderLabel;
        private ToolStripComboBox orderBox;
        private EasyCompletionToolStripComboBox ItemBox;
        private ToolStripComboBox ItemKindBox;
        private EasyCompletionToolStripComboBox ItemCodeBox;
        private ToolStripTextBox ItemTextBox;
        private ToolStripButton searchButton;
        private StatusStrip statusStrip;
        private ToolStripButton exitButton;
        private ToolStripButton helpButton;
        private ToolStripButton printPreviewButton;
        private Button headerButton;
        private ToolStripButton settingsButton;
        private ToolTip toolTip;
        private GroupBox level1Group;
        private TableLayoutPanel level1Layout;
        private Button level2Button;
        private ComboBox level1Combo;
        private ComboBox level2Combo;
        private Button level1Button;
        private Label level1Label;
        private Label level2Label;
        private CheckedListBox ColumnsCheckList;
        private GroupBox detailGroup;
        private TableLayoutPanel detailLayout;
        private Button level2DetailButton;
        private ComboBox Account1Box;
        private ComboBox detailLevel2Combo;
        private Button detailLevel1Button;
        private Label detailLevel2Label;
        private Label detailLevel1Label;
        private ToolStripLabel itemLabel;
        private EasyCompletionToolStripComboBox TertiaryFilterCombo;

        /// <summary>
        /// Sort direction for the first main level. The setter keeps the backing flag, the button
        /// arrow image and the tooltip in step, so any change of direction should go through this
        /// property rather than the field.
        /// </summary>
        protected bool Level1Ascending
        {
            get { return level1AscendingValue; }
            set
            {
                level1AscendingValue = value;
                level1Button.Image = value ? Resources.up_1_16 : Resources.down_1_16;
                toolTip.SetToolTip(level1Button, value ? StringTable2.StringTable.Lookup2(-1710557888 ^ -1710608272) : StringTable2.StringTable.Lookup2(-729601527 ^ -729551049));
            }
        }

        /// <summary>
        /// Same pattern as Level1Ascending, for the second main level and its button.
        /// </summary>
        protected bool Level2Ascending
        {
            get { return level2AscendingValue; }
            set
            {
                level2AscendingValue = value;
                level2Button.Image = value ? Resources.up_1_16 : Resources.down_1_16;
                toolTip.SetToolTip(level2Button, value ? StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97111368) : StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97111370));
            }
        }

        /// <summary>
        /// Sort direction for the first level of the detail panel, kept in step with
        /// detailLevel1Button's image and tooltip.
        /// </summary>
        protected bool Asc1Detail
        {
            get { return level1DetailAscendingValue; }
            set
            {
                level1DetailAscendingValue = value;
                detailLevel1Button.Image = value ? Resources.up_1_16 : Resources.down_1_16;
                toolTip.SetToolTip(detailLevel1Button, value ? StringTable2.StringTable.Lookup2(-1125710762 ^ -1125662362) : StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560428680));
            }
        }

        /// <summary>
        /// Sort direction for the second level of the detail panel, kept in step with
        /// level2DetailButton.
        /// </summary>
        protected bool Asc2Detail
        {
            get { return level2DetailAscendingValue; }
            set
            {
                level2DetailAscendingValue = value;
                level2DetailButton.Image = value ? Resources.up_1_16 : Resources.down_1_16;
                toolTip.SetToolTip(level2DetailButton, value ? StringTable2.StringTable.Lookup2(-1078188147 ^ -1078140227) : StringTable2.StringTable.Lookup2(-1255741211 ^ -1255789093));
            }
        }

        /// <summary>
        /// Holds PERSONS rows whose ISPERSON is 1 or 3. Index stores the ISPERSON value, not the
        /// row ID; the ID is kept as a string in Note and PERSON_CODE in Rank.
        /// </summary>
        private List<FactorItem> customerList = new List<FactorItem>();
        /// <summary>
        /// Holds the CASHES rows; the same FactorItem instances are also added to
        /// TertiaryFilterCombo.
        /// </summary>
        private List<FactorItem> itemList = new List<FactorItem>();
        /// <summary>
        /// Overwritten by the constructor argument, so this default only stands until construction
        /// ends.
        /// </summary>
        private DocTypes DocumentType = DocTypes.Factor;
        private bool level1AscendingValue = true;
        private bool level2AscendingValue = true;
        private bool level1DetailAscendingValue = true;
        private bool level2DetailAscendingValue = true;
        /// <summary>
        /// Key used to load the detail panel's saved sort and column settings. It stays empty if
        /// the document type matches no case in the constructor's switch.
        /// </summary>
        private string detailTitle = "";

        #region Constructor
        /// <summary>
        /// Chooses the title, the detail title and the column captions for the given document type.
        /// It runs before LoadReportData, which copies these captions into the sort combos.
        /// </summary>
        public AllFactorReportForm(DocTypes fm)
        {
            InitializeComponent();

            ValdaLor.Classes.ControlTools.SetFormFont(this);
            headerButton.Font = ValdaLor.Classes.ControlTools.GetSoftwareFont();
            level1Layout.Font = Utils.DisplayData.SoftwareFont;
            detailLayout.Font = Utils.DisplayData.SoftwareFont;

            // Both checked lists are passed by ref to the same helper, so the main and detail
            // columns get the same caption treatment.
            Utils.EditCheckedListCurrency(ref ColumnsList);
            Utils.EditCheckedListCurrency(ref ColumnsCheckList);

            DocumentType = fm;
            switch (DocumentType)
            {
                // For buy factors, every main column caption has the sell-sum text replaced with
                // the buy-sum text, so captions read per document type.
                case DocTypes.BuyFactor:
                    this.Text = Resources._Frm_AllFactorReportForm_BuyFactor;
                    detailTitle = Resources.frmMain_menuInventoryBuyFactorDetailReport_Click;
                    for (int i = 0; i < ColumnsList.Items.Count; i++)
                        ColumnsList.Items[i] = ColumnsList.Items[i].ToString().Replace(Resources.frmMain_menuInventorySellFactorSum_Click, Resources.frmMain_menuInventoryBuyFactorSum_Click);

                    break;
                case DocTypes.SellFactor:
                    this.Text = Resources._Frm_AllFactorReportForm_SellFactor;
                    detailTitle = Resources.frmMain_menuInventorySellFactorDetailReport_Click;
                    break;
                case DocTypes.ReturnFactor:
                    this.Text = Resources._Frm_AllFactorReportForm_ReturnFactor;
                    detailTitle = Resources.frmMain_menuInventoryReturnFactorDetailReport_Click;
                    break;
                case DocTypes.BackFactor:
                    this.Text = Resources._Frm_AllFactorReportForm_BackFactor;
                    detailTitle = Resources.frmMain_menuInventoryBackFactorDetailReport_Click;
                    // The count is taken once, which works here because the loop only replaces
                    // items and never adds or removes any.
                    int RowsCount = ColumnsList.Items.Count;
                    for (int i = 0; i < RowsCount; i++)
                        ColumnsList.Items[i] = ColumnsList.Items[i].ToString().Replace(Resources.frmMain_menuInventorySellFactorSum_Click, Resources.frmMain_menuunReturnBackFactors);

                    break;
                case DocTypes.PreSellFactor:
                    this.Text = Resources._Frm_AllFactorReportForm_PreSellFactor;
                    detailTitle = Resources.frmMain_menuInventoryPreSellFactorDetailReport_Click;
                    break;
                // For the general factor type, the sell-sum wording in the captions becomes the
                // generic factors text.
                case DocTypes.Factor:
                    this.Text = Resources._Frm_AllFactorReportForm_Factor;
                    for (int i = 0; i < ColumnsList.Items.Count; i++)
                        ColumnsList.Items[i] = ColumnsList.Items[i].ToString().Replace(Resources.frmMain_menuInventorySellFactorSum_Click, Resources.text_Factors);
                    detailTitle = Resources.frmMain_menuInventoryAllFactorDetailReport_Click;
                    break;
            }

            // For these three software selections, or for pre-sell factors, the last two main
            // columns are removed. The list must have at least two items, or RemoveAt throws
            // ArgumentOutOfRangeException.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer || DocumentType == DocTypes.PreSellFactor)
            {
                ColumnsList.Items.RemoveAt(ColumnsList.Items.Count - 1);
                ColumnsList.Items.RemoveAt(ColumnsList.Items.Count - 1);
            }
            // Runs after the per-type renaming and removals, so every remaining caption gets the
            // configured tax wording. The sort combos and saved-setting matches then see this
            // final text.
            for (int i = 0; i < ColumnsList.Items.Count; i++)
                ColumnsList.Items[i] = ColumnsList.Items[i].ToString().Replace(Resources.text_Tax, Utils.DisplayData.TaxText);

        }
        #endregion

        /// <summary>
        /// Fills the controls and applies saved preferences. It relies on the constructor having
        /// finalised the captions and on every combo starting empty.
        /// </summary>
        void LoadReportData(object sender, EventArgs e)
        {
            orderBox.SelectedIndex = 0;
            ItemKindBox.SelectedIndex = 0;

            // The output mode follows the paper size: A5 selects index 1 and A4 index 0. Any other
            // size leaves the designer's selection unchanged.
            if (Utils.DisplayData.PaperSize == PaperSizeType.A5)
                ModeComboBox.SelectedIndex = 1;
            else if (Utils.DisplayData.PaperSize == PaperSizeType.A4)
                ModeComboBox.SelectedIndex = 0;

            // The default range is the last month. For example, if today is the 15th, the range
            // runs from the 15th of the previous month to today.
            FromDatePicker.Value = DateTime.Today.AddMonths(-1);
            EndDateBox.Value = DateTime.Today;

            if (Utils.DisplayData.DateLanguage == 1)
            {
                FromDatePicker.UsePersianFormat = false;
                EndDateBox.UsePersianFormat = false;
            }

            PeriodModeBox.SelectedIndex = 0;

            // Every column starts checked. Column 0 is left out of both level combos, so combo
            // index i refers to column i+1. For example, main column 3 appears at combo index 2.
            for (int i = 0; i < ColumnsList.Items.Count; i++)
            {
                ColumnsList.SetItemChecked(i, true);

                if (i != 0)
                {
                    level1Combo.Items.Add(ColumnsList.Items[i]);
                    level2Combo.Items.Add(ColumnsList.Items[i]);
                }
            }

            for (int i = 0; i < ColumnsCheckList.Items.Count; i++)
            {
                ColumnsCheckList.SetItemChecked(i, true);

                if (i != 0)
                {
                    Account1Box.Items.Add(ColumnsCheckList.Items[i]);
                    detailLevel2Combo.Items.Add(ColumnsCheckList.Items[i]);
                }
            }

            // The ORDER BY NAME clause is added only when PersonSeparation is 2; otherwise rows
            // come back in the database's own order.
            string OrderBy = "";
            if (Utils.DisplayData.PersonSeparation == 2)
            {
                OrderBy = " ORDER BY NAME";
            }

            AccountRecord kb = new AccountRecord();
            FirstFilterBox.Items.Add("");
            SubjectNameBox.Items.Add("");
            TertiaryFilterCombo.Items.Add("");

            // One connection serves all four readers, which run one after another and are each
            // closed before the next one opens.
            Utils.OpenConnection();
            System.Data.OleDb.OleDbDataReader dr;
            // The query text is followed by a string taken from the string table. The results fill
            // FirstFilterBox with each person's ID and NAME.
            dr = new System.Data.OleDb.OleDbCommand("SELECT ID, NAME, ISPERSON FROM PERSONS" + OrderBy + StringTable2.StringTable.Lookup2(~-634742482 ^ 635185413), DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                FactorItem vo = new FactorItem();
                vo.Index = (int)dr["ID"];
                vo.Title = dr["NAME"].ToString();
                FirstFilterBox.Items.Add(vo);
            }
            dr.Close();

            // int.Parse on ISPERSON and PERSON_CODE throws FormatException when a value is not an
            // integer string, so these columns must hold numbers.
            dr = new System.Data.OleDb.OleDbCommand("SELECT ID, NAME, ISPERSON,PERSON_CODE FROM PERSONS WHERE ISPERSON IN (1,3)", DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                FactorItem vo = new FactorItem();
                vo.Index = int.Parse(dr["ISPERSON"].ToString());
                vo.Title = dr["NAME"].ToString();
                vo.Rank = int.Parse(dr["PERSON_CODE"].ToString());
                vo.Note = dr["ID"].ToString();
                customerList.Add(vo);
            }
            dr.Close();

            // Person groups are added as AccountRecord items, with Code set to the group ID and
            // Label to its name.
            dr = new System.Data.OleDb.OleDbCommand("SELECT ID, NAME FROM PERSONGROUPS", DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                kb = new AccountRecord();
                kb.Label = dr["NAME"].ToString();
                kb.Code = (int)dr["ID"];
                SubjectNameBox.Items.Add(kb);
            }
            dr.Close();

            dr = new System.Data.OleDb.OleDbCommand("SELECT ID, NAME, ISPERSON FROM CASHES", DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                FactorItem vo = new FactorItem();
                vo.Index = (int)dr["ID"];
                vo.Title = dr["NAME"].ToString();
                itemList.Add(vo);
                TertiaryFilterCombo.Items.Add(vo);
            }
            dr.Close();

            // Saved settings are looked up by the form title, so each document type keeps its own
            // sort order and hidden columns. They are read before the connection is closed.
            CustomSort MyCS_Format1 = CustomSort.Get(this.Text);
            List<CustomShow> my_cstom_Show1 = CustomShow.GetList(this.Text);

            CustomSort MyCS_Format2 = CustomSort.Get(detailTitle);
            List<CustomShow> my_cstom_Show2 = CustomShow.GetList(detailTitle);

            DatabaseHelper.MainConnection.Close();

            FirstFilterBox.SelectedIndex = 0;
            SubjectNameBox.SelectedIndex = 0;
            TertiaryFilterCombo.SelectedIndex = 0;

            SetDefaultValues(MyCS_Format1, my_cstom_Show1);
            SetDefaultValues2(MyCS_Format2, my_cstom_Show2);
        }

        /// <summary>
        /// Applies saved main-panel settings. Without a saved record, level 1 sorts by combo index
        /// 1 and level 2 by index 2, both ascending; this needs at least three items in each combo.
        /// </summary>
        private void SetDefaultValues(CustomSort smf, List<CustomShow> Costum_Showcs)
        {
            int FirstOrder = 1;
            int SecondOrder = 2;
            bool FirstOrderAsc = true;
            bool SecondOrderAsc = true;

            if (smf != null)
            {
                // Saved level names are matched by exact caption text. If no item matches, the
                // default index stays, but the saved direction is still applied.
                int loopsCount = level1Combo.Items.IndexOf(smf.Level1Name);
                if (loopsCount >= 0)
                    FirstOrder = loopsCount;
                FirstOrderAsc = smf.Level1Asc;

                loopsCount = level2Combo.Items.IndexOf(smf.Level2Name);
                if (loopsCount >= 0)
                    SecondOrder = loopsCount;
                SecondOrderAsc = smf.Level2Asc;

                // When custom show is on, each saved column found by caption is unchecked. Columns
                // not listed stay checked, as set in LoadReportData.
                if (smf.UseCustomShow)
                    foreach (var item in Costum_Showcs)
                    {
                        loopsCount = ColumnsList.Items.IndexOf(item.ColumnNameFa);
                        if (loopsCount >= 0)
                            ColumnsList.SetItemChecked(loopsCount, false);
                    }
            }

            // Each direction is set through its property so that the arrow image and the tooltip
            // update as well.
            level1Combo.SelectedIndex = FirstOrder;
            Level1Ascending = FirstOrderAsc;

            level2Combo.SelectedIndex = SecondOrder;
            Level2Ascending = SecondOrderAsc;
        }

        /// <summary>
        /// Works the same as SetDefaultValues, but for the detail panel: ColumnsCheckList,
        /// Account1Box and detailLevel2Combo, with directions applied through Asc1Detail and
        /// Asc2Detail.
        /// </summary>
        private void SetDefaultValues2(CustomSort smf, List<CustomShow> Costum_Showcs)
        {
            int FirstOrder = 1;
            int SecondOrder = 2;
            bool FirstOrderAsc = true;
            bool SecondOrderAsc = true;

            if (smf != null)
            {
                int loopsCount = Account1Box.Items.IndexOf(smf.Level1Name);
                if (loopsCount >= 0)
                    FirstOrder = loopsCount;
                FirstOrderAsc = smf.Level1Asc;

                loopsCount = detailLevel2Combo.Items.IndexOf(smf.Level2Name);
                if (loopsCount >= 0)
                    SecondOrder = loopsCount;
                SecondOrderAsc = smf.Level2Asc;

                if (smf.UseCustomShow)
                    foreach (var item in Costum_Showcs)
                    {
                        loopsCount = ColumnsCheckList.Items.IndexOf(item.ColumnNameFa);
                        if (loopsCount >= 0)
                            ColumnsCheckList.SetItemChecked(loopsCount, false);
                    }
            }

            Account1Box.SelectedIndex = FirstOrder;
            Asc1Detail = FirstOrderAsc;

            detailLevel2Combo.SelectedIndex = SecondOrder;
            Asc2Detail = SecondOrderAsc;
        }

        /// <summary>
        /// Builds the ORDER BY fragment from the two main level combos. It returns an empty string
        /// when neither caption maps to a field; otherwise it returns " Order By " followed by one
        /// or two fields.
        /// </summary>
        private string BuildSortDescription()
        {
            string Order1 = level1Combo.Text;
            string Order2 = level2Combo.Text;


            // A caption is cut at its first " -", and only when that falls after position 0. For
            // example, "Date - x" becomes "Date", while "- x" stays unchanged.
            int Location = Order1.IndexOf(" -");
            if (Location > 0)
                Order1 = Order1.Substring(0, Location);

            Location = Order2.IndexOf(" -");
            if (Location > 0)
                Order2 = Order2.Substring(0, Location);

            // Each cut caption is mapped to a field name. An empty result means that level adds
            // nothing to the clause.
            string fld1 = Fieldsname(Order1);
            string fld2 = Fieldsname(Order2);
            if (fld1 == "" && fld2 == "")
                return "";

            string OrderBy = " Order By ";

            if (fld1 != "")
            {
                OrderBy += fld1;
                // When a level is not ascending, a string taken from the string table is appended
                // straight after its field.
                if (!Level1Ascending)
                    OrderBy += StringTable2.StringTable.Lookup2(-634888021 ^ -634737777);
            }

            // The comma goes in only when both fields are present, so a single field produces no
            // trailing or leading comma.
            if (fld1 != "" && fld2 != "")
                OrderBy += ",";

            if (fld2 != "")
            {
                OrderBy += fld2;
                if (!Level2Ascending)
                    OrderBy += StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190357166);
            }

            return OrderBy;
        }
    }
}
