/*
 * Constructs the product list form: it applies user rights, fonts and toolbar images, trims the
 * designer's columns and buttons to suit the selected software, and records the resulting header
 * texts in ColumnNames for the display-settings dialog. On load it resets both filter combos,
 * removes the columns saved as hidden for this form's title, and builds the category tree.
 */
using AppState;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using System;
using System.Collections.Generic;

namespace EasyAccPlusServer.Products
{
    public partial class ProductListForm : LocalForm
    {
        public ProductListForm()
        {
            InitializeComponent();
            userAccess = UserAccess.GetFromTag(Name);
            ControlTools.SetFormFont(this);
            if (Utils.DisplayData.ToolbarImageSize == 1)
            {
                ControlTools.SetToolStripImage(MainTool);
            }
            Utils.EditListViewCurrency(ref Items);
            if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory)
            {
                // Each RemoveAt shifts later columns left. With the designer's order, the four
                // removals at 10 drop the purchase, sale, second sale and final cost columns, and
                // the two at 11 then drop the cost-increase and VAT columns.
                Items.Columns.RemoveAt(10);
                Items.Columns.RemoveAt(10);
                Items.Columns.RemoveAt(10);
                Items.Columns.RemoveAt(10);
                Items.Columns.RemoveAt(11);
                Items.Columns.RemoveAt(11);
                btnChangePrice.Visible = btnChangePrice.Enabled = false;
                btnView.Visible = btnView.Enabled = false;
                btnProfitFactor.Visible = btnProfitFactor.Enabled = false;
            }
            else if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                // Column 5 is relabelled. The removals that follow, each counted after the
                // previous shift, drop the group code, purchase cost, second sale price,
                // cost-increase and VAT columns, leaving the same sequence of fields that
                // CreateNewColumns builds for Order.
                Items.Columns[5].Text = Language.GetString("OrderPack");
                Items.Columns.RemoveAt(6);
                Items.Columns.RemoveAt(9);
                Items.Columns.RemoveAt(10);
                Items.Columns.RemoveAt(12);
                Items.Columns.RemoveAt(12);
                btnSerial.Visible = btnSerial.Enabled = false;
                btnBarcode.Visible = btnBarcode.Enabled = false;
                btnPrint.Visible = btnPrint.Enabled = false;
                btnHelp.Visible = btnHelp.Enabled = false;
                btnView.Visible = btnView.Enabled = false;
                btnProfitFactor.Visible = btnProfitFactor.Enabled = false;
                btnReport.Visible = btnReport.Enabled = false;
                lblItemCount.Visible = cobFilter.Visible = false;
            }
            else if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor)
            {
                btnSerial.Visible = btnSerial.Enabled = false;
                btnBarcode.Visible = btnBarcode.Enabled = false;
                btnPrint.Visible = btnPrint.Enabled = false;
            }
            else if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer)
            {
                btnSerial.Visible = btnSerial.Enabled = false;
                btnBarcode.Visible = btnBarcode.Enabled = false;
                btnPrint.Visible = btnPrint.Enabled = false;
                btnProfitFactor.Visible = btnProfitFactor.Enabled = false;
            }
            // Captured after the software trimming but before the load-time hidden-column removal,
            // so the settings dialog sees every column this software can show.
            for (int index = 0; index < Items.Columns.Count; index++)
            {
                ColumnNames.Add(Items.Columns[index].Text);
            }
            // btnView is hidden when either the ShowPriceForm or the ProductPriceForm tag lacks
            // View rights.
            if (!UserAccess.GetFromTag("ShowPriceForm").HasAccess(AccessRules.View, false))
            {
                btnView.Enabled = btnView.Visible = false;
            }
            if (!UserAccess.GetFromTag("ProductPriceForm").HasAccess(AccessRules.View, false))
            {
                btnView.Enabled = btnView.Visible = false;
            }
            if (!UserAccess.GetFromTag("ProfitFactorReportForm").HasAccess(AccessRules.View, false))
            {
                btnProfitFactor.Enabled = btnProfitFactor.Visible = false;
            }
            if (!UserAccess.GetFromTag("FullEXReportForm").HasAccess(AccessRules.View, false))
            {
                btnReport.Enabled = btnReport.Visible = false;
            }
        }
        private void ProductListForm_Load(object sender, EventArgs e)
        {
            // Both combos start at index 0, which FindList and DataTools treat as no filter,
            // before any query runs.
            cobFilter.SelectedIndex = 0; cobIncDec.SelectedIndex = 0;
            Utils.OpenConnection();
            List<CustomShow> cs = CustomShow.GetList(Text);
            DatabaseHelper.MainConnection.Close();
            // Walked backwards so RemoveAt does not shift columns not yet checked.
            for (int index = Items.Columns.Count - 1; index >= 0; index--)
            {
                if (cs.FindIndex(c => c.ColumnNameFa == Items.Columns[index].Text) >= 0)
                    Items.Columns.RemoveAt(index);
            }
            ShowTrees(false);
        }
    }
}
