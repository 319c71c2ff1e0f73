/*
 * Lists and manages the invoice-style documents of one type (buy, sell, return, back, pre-sell) on
 * the list form, chosen by the shared docType field, with DocumentNo supplying the table-name
 * prefix used in SQL. GetPreSellHeaderText builds the FROM part of the list query with
 * per-document goods totals, and GetHeaderText passes it through per-type substitution. The event
 * handlers read FactorListView's selection, whose item Tag holds the document's integer id, and
 * check currentAccess before changing data. Add, edit and delete end with LoadFactors so the list
 * reflects the change, and HandleShortcutKeys routes keyboard shortcuts to the same handlers.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Classes;
using Database.Maintenance;


namespace EasyAccPlusServer.Factor
{
    public partial class FactorListForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Returns the query fragment from GetPreSellHeaderText after replacing percent-delimited
        /// tokens with table names for the current docType; String.Replace leaves the text as it is
        /// when a token is absent.
        /// </summary>
        private string GetHeaderText()
        {
            var header = GetPreSellHeaderText();
            switch (docType)
            {
                case DocTypes.SellFactor:
                    header = header.Replace("%Docgoods%", "Dorgoods");
                    header = header.Replace("%Banakcheck%", "DBankCheck");
                    header = header.Replace("%Services%", "DSellServices");
                    header = header.Replace("%Costumer%", "DCostumer");
                    break;
                case DocTypes.ReturnFactor:
                    header = header.Replace("%Docgoods%", "DSellBackGoods");
                    header = header.Replace("%BSellBankCheck%", "BSellBankCheck");
                    header = header.Replace("%Sellfactor%", "Sellfactor");
                    break;
                case DocTypes.BackFactor:
                    header = header.Replace("%Docgoods%", "DBuyBackGoods");
                    header = header.Replace("%Buyfactor%", "Buyfactor");
                    break;
                // For pre-sell documents the substituted text is discarded and the fragment is
                // rebuilt from scratch; BuyFactor keeps it unchanged.
                case DocTypes.PreSellFactor:
                    header = GetPreSellHeaderText();
                    break;
                case DocTypes.BuyFactor:
                    break;
            }

            return header;
        }

        /// <summary>
        /// The text starts with "* FROM" and ends with "WHERE", so the caller must put SELECT
        /// before it and a condition after it.
        /// </summary>
        private string GetPreSellHeaderText()
        {
            // %T% becomes DocumentNo, so a prefix "X" reads table X, columns XID, XNumber and so
            // on, and goods lines from Xgoods; %P% becomes "True" only for pre-sell documents. The
            // grouped LEFT JOIN sums Quantity * Price, Discount and Tax per document, and iif
            // turns the NULLs of documents with no goods lines into 0. Each sum appears under two
            // column names. NetAmount is Price - Discount + Tax, so 1000, 100 and 90 give 990.
            var text = "* FROM (SELECT %T%.*, %T%ID AS ID, %T%ID AS DocumentNumber, %T%Number AS FactorNumber, %T%Date AS [Date], %T%Date AS [Factors.Date], %T%Date AS FactorDate, %T%Discount AS FactorDiscount, %T%Tax AS FactorTax, %T%Total AS FactorTotal, %T%Desc AS FactorDesc, %T%Discount AS Fee, %T%Tax AS ReFee, %T%Total AS Total, %T%Star AS HasFile, iif(Sent, '1', '') AS StoreNumber, iif(G.Price IS NULL, 0, G.Price) AS GoodsTotalPrice, iif(G.Price IS NULL, 0, G.Price) AS RTotal, iif(G.Discount IS NULL, 0, G.Discount) AS GoodsTotalDiscount, iif(G.Discount IS NULL, 0, G.Discount) AS RialFee, iif(G.Tax IS NULL, 0, G.Tax) AS GoodsTotalTax, iif(G.Tax IS NULL, 0, G.Tax) AS RReFee, iif(G.Price IS NULL, 0, G.Price - G.Discount + G.Tax) AS NetAmount FROM %T% LEFT JOIN (SELECT %T%ID AS GoodsID, SUM(Quantity * Price) AS Price, SUM(Discount) AS Discount, SUM(Tax) AS Tax FROM %T%goods GROUP BY %T%ID) AS G ON %T%.%T%ID = G.GoodsID WHERE %T%Pre = %P%) AS Factors WHERE".Replace("%T%", DocumentNo).Replace("%P%", (docType == DocTypes.PreSellFactor).ToString());
            // Fills the remaining tokens for the document type; BuyFactor leaves the text as
            // built.
            switch (docType)
            {
                case DocTypes.SellFactor:
                    text = text.Replace("%Sellfactor%", "Prepsellfactor");
                    text = text.Replace("%PDocGoods%", "PDorgoods");
                    break;
                case DocTypes.ReturnFactor:
                    text = text.Replace("%Sellfactor%", "Prepsellfactor");
                    break;
                case DocTypes.BackFactor:
                    text = text.Replace("%Buyfactor%", "Prepbuyfactor");
                    break;
                case DocTypes.PreSellFactor:
                    text = text.Replace("%Sellfactor%", "Prepsellfactor");
                    text = text.Replace("%PDocGoods%", "");
                    break;
                case DocTypes.BuyFactor: break;
            }
            return text;
        }

        #region Events

        /// <summary>
        /// Runs whenever the selection may have changed. Every action button is enabled only while
        /// at least one row is selected, and the financial-documents button is then switched off
        /// again when it does not apply.
        /// </summary>
        private void UpdateButtonStates
            (Object sender, EventArgs e)
        {
            if (FactorListView.SelectedItems.Count > 0)
            {
                int columnIndex = -1;
                // Finds the first column whose header matches either of the two texts; columnIndex
                // stays -1 when no column matches, and the later cell check is skipped.
                for (int i = 0; i < FactorListView.Columns.Count; i++)
                {
                    if (FactorListView.Columns[i].Text == "حمل" ||
                        FactorListView.Columns[i].Text == "باربری")
                    {
                        columnIndex = i;
                        break;
                    }
                }

                DeleteButton.Enabled = EditButton.Enabled = StarButton.Enabled = PrintButton.Enabled = PrintFishButton.Enabled = true;
                PrintDocumentButton.Enabled = PrintOfficialButton.Enabled = WarehouseDocumentButton.Enabled = CopyButton.Enabled = true;
                SMSButton.Enabled = ConvertFactorButton.Enabled = PostPrintButton.Enabled = FinancialDocumentsButton.Enabled = ProfitReportButton.Enabled = true;
                // The Factor, Asset and Taxpayer software modes and pre-sell documents never get
                // financial documents. The early return skips the cell check, since the button is
                // already off.
                if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Factor ||
                    AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Asset ||
                    AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Taxpayer ||
                    docType == DocTypes.PreSellFactor)
                {
                    FinancialDocumentsButton.Enabled = false;
                    return;
                }

                if (columnIndex >= 0)
                {
                    // Only the first selected row is examined. If its cell in the found column
                    // holds either header text, the financial-documents button is disabled.
                    if (FactorListView.SelectedItems[0].SubItems[columnIndex].Text == "حمل" ||
                        FactorListView.SelectedItems[0].SubItems[columnIndex].Text == "باربری")
                    {
                        FinancialDocumentsButton.Enabled = false;
                        return;
                    }
                }
            }
            else
            {
                // With nothing selected, every button that acts on a row is disabled, which
                // protects handlers that read SelectedItems[0].
                DeleteButton.Enabled = EditButton.Enabled = StarButton.Enabled = PrintButton.Enabled = PrintFishButton.Enabled = false;
                PrintDocumentButton.Enabled = PrintOfficialButton.Enabled = WarehouseDocumentButton.Enabled = CopyButton.Enabled = false;
                SMSButton.Enabled = ConvertFactorButton.Enabled = PostPrintButton.Enabled = FinancialDocumentsButton.Enabled = ProfitReportButton.Enabled = false;
            }
        }

        /// <summary>
        /// The comparer is created on the first column click and reused afterwards, with
        /// UpdateComparer told the clicked column before each Sort.
        /// </summary>
        private void SortListView(Object sender,
            ColumnClickEventArgs e)
        {
            if (FactorListView.ListViewItemSorter == null)
            {
                FactorListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)FactorListView.ListViewItemSorter).UpdateComparer(e.Column);
            }

            FactorListView.Sort();
        }

        private void ReloadItems(Object sender, EventArgs e)
        {
            // Filtering is skipped when a positive SearchCount is set and the loaded list holds
            // more items than that count.
            if (Utils.DisplayData.SearchCount > 0 && AllItems.Count > Utils.DisplayData.SearchCount)
            {
                return;
            }

            ApplyFilter();
        }

        private void ClearSearchAndReload(Object sender, EventArgs e)
        {
            SearchBox.Text = "";
            LoadFactors();
        }

        /// <summary>
        /// Id 0 opens the form for a new document. Any docType other than the four named ones,
        /// BackFactor included, falls to the default BackAddForm.
        /// </summary>
        private void AddItem(Object sender, EventArgs e)
        {
            // HasAccess is called with true as its second argument, and the handler stops when add
            // access is denied.
            if (!currentAccess.HasAccess(AccessRules.Add, true)) return;
            Form AddNew;
            switch (docType)
            {
                case DocTypes.BuyFactor:
                    AddNew = new BuyAddForm(0, "docbuys");
                    break;
                case DocTypes.SellFactor:
                    AddNew = new SellAddForm(0, "docsells");
                    break;
                case DocTypes.ReturnFactor:
                    AddNew = new ReturnAddForm(0, "docreturn");
                    break;
                case DocTypes.PreSellFactor:
                    AddNew = new PreSellAddForm(0, "prepdocsell");
                    break;
                default:
                    AddNew = new BackAddForm(0, "docbacks");
                    break;
            }

            // The list is reloaded only when the dialog returns OK, so a cancelled dialog leaves
            // the list as it was.
            if (AddNew.ShowDialog() == DialogResult.OK)
            {
                LoadFactors();
            }
        }

        private void EditItem(Object sender, EventArgs e)
        {
            if (!currentAccess.HasAccess(AccessRules.Edit, true)) return;
            // Only the first selected row is edited. Its Tag must hold an int, because the cast
            // throws otherwise; with no selection, indexing [0] throws.
            int FactorId = (int)FactorListView.SelectedItems[0].Tag;
            Form AddNew;
            switch (docType)
            {
                case DocTypes.BuyFactor:
                    AddNew = new BuyAddForm(FactorId, "docbuys");
                    break;
                case DocTypes.SellFactor:
                    AddNew = new SellAddForm(FactorId, "docsells");
                    break;
                case DocTypes.ReturnFactor:
                    AddNew = new ReturnAddForm(FactorId, "docreturn");
                    break;
                case DocTypes.PreSellFactor:
                    AddNew = new PreSellAddForm(FactorId, "prepdocsell");
                    break;
                default:
                    AddNew = new BackAddForm(FactorId, "docbacks");
                    break;
            }

            if (AddNew.ShowDialog() == DialogResult.OK)
            {
                LoadFactors();
            }
        }

        private void DeleteItems(Object sender, EventArgs e)
        {
            if (!currentAccess.HasAccess(AccessRules.Delete, true)) return;
            // Nothing is deleted unless the user answers Yes to the confirmation.
            if (MessageBoxFa.Show("از حذف مورد انتخاب شده مطمئن میباشید؟",
                "حذف",
                MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) ==
                MBFDialogResult.Yes)
            {
                // One connection is opened for the whole loop and closed after it, so each
                // selected document is handled on the same connection.
                Utils.OpenConnection();
                for (int i = 0; i < FactorListView.SelectedItems.Count; i++)
                {
                    // Every selected row is deleted, not just the first, with each Tag read as the
                    // document id.
                    int DocId = (int)FactorListView.SelectedItems[i].Tag;

                    // Finance entries are removed only outside the Factor and Taxpayer modes and
                    // never for pre-sell documents.
                    if (AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Factor &&
                        AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Taxpayer &&
                        docType != DocTypes.PreSellFactor)
                    {
                        Finance.FinanceDelete(DocumentNo, DocId);
                    }

                    // ExportDocument runs before the DELETE statements, while the document's rows
                    // still exist.
                    ExportDocument(DocId);

                    // The header row and its goods lines are matched on the same DocumentNo + "Id"
                    // column. DocId is an int, so the concatenated SQL contains only digits for
                    // it.
                    DatabaseHelper.ExecuteNonQuery2("DELETE FROM " + DocumentNo + " WHERE " + DocumentNo + "Id=" + DocId);
                    DatabaseHelper.ExecuteNonQuery2("DELETE FROM " + DocumentNo + "goods WHERE " + DocumentNo + "Id=" + DocId);
                }

                // The connection is closed before LoadFactors reloads the list.
                DatabaseHelper.MainConnection.Close();
                LoadFactors();
            }
        }

        /// <summary>
        /// Opens the print form for the first selected document. PrintFactor passes 1 and PrintFish
        /// passes 2, which is the only difference between them.
        /// </summary>
        private void PrintFactor(object sender, EventArgs e)
        {
            new FactorPrintForm((int)FactorListView.SelectedItems[0].Tag, 1, docType).ShowDialog();
        }

        private void ApplyPeriodDates(object sender, EventArgs e)
        {
            // Index 0 leaves both date pickers untouched; any other index lets Utils.SetDates
            // overwrite both dates through ref, starting from today.
            if (periodComboBox.SelectedIndex > 0)
            {
                DateTime? FDate = DateTime.Today;
                DateTime? SDate = DateTime.Today;
                Utils.SetDates(periodComboBox.SelectedIndex, ref FDate,
                    ref SDate);
                StartDatePicker.Value = FDate;
                EndDatePicker.Value = SDate;
            }
        }

        private void PrintFish(Object sender, EventArgs e)
        {
            new FactorPrintForm((int)FactorListView.SelectedItems[0].Tag, 2, docType).ShowDialog();
        }

        private void OpenPrintSettings(object sender, EventArgs e)
        {
            new EasyAccPlusServer.Setting.PrintSettingForm().ShowDialog();
        }

        /// <summary>
        /// F5 clears the search and reloads. Ctrl+N, Ctrl+S (only while the print-settings button
        /// is enabled) and Ctrl+F work with or without a selection. The remaining Ctrl shortcuts
        /// act on the selection and check only the conditions written here, not the enabled state
        /// of the matching buttons.
        /// </summary>
        private void HandleShortcutKeys(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                SearchBox.Text = "";
                LoadFactors();
            }
            else
            {
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.N:
                            AddItem(sender, e);
                            break;
                    }
                }

                // Returns at once so Ctrl+S never reaches the selection shortcuts.
                if (e.Control && e.KeyCode == Keys.S && printSettingsButton.Enabled)
                {
                    OpenPrintSettings(sender, e);
                    return;
                }

                if (e.Control && e.KeyCode == Keys.F)
                {
                    SearchBox.Focus();
                }
            }


            // Every shortcut below reads the selection, so none runs with an empty list selection.
            if (FactorListView.SelectedItems.Count > 0)
            {
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.E:
                            EditItem(sender, e);
                            return;
                        case Keys.D:
                            DeleteItems(sender, e);
                            return;
                        case Keys.P:
                            PrintFactor(sender, e);
                            return;
                        case Keys.Q:
                            PrintFish(sender, e);
                            return;
                        case Keys.R:
                            PrintOfficialFactor(sender, e);
                            return;
                        case Keys.O:
                            // Ctrl+O prints the accounting document only outside the Factor and
                            // Taxpayer modes; otherwise the key does nothing.
                            if (AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Factor &&
                                AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Taxpayer)
                            {
                                PrintDocClick(sender, e);
                                return;
                            }

                            break;
                        case Keys.C:
                            CopyFactor(sender, e);
                            return;
                        case Keys.M:
                            SendSmsClick(sender, e);
                            return;
                        case Keys.T:
                            // Ctrl+T converts a pre-sell document to a sell document. For other
                            // types it issues a warehouse document, and only in the AccountingPlus
                            // and AS modes.
                            if (docType == DocTypes.PreSellFactor)
                            {
                                ConvertToSellFactor(sender, e);
                                return;
                            }

                            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus ||
                                AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
                            {
                                IssueWarehouseDocument(sender, e);
                                return;
                            }

                            break;
                        case Keys.G:
                            if (docType == DocTypes.SellFactor)
                            {
                                PostPrint(sender, e);
                                return;
                            }

                            break;
                        case Keys.V:
                            // Ctrl+V opens the profit report only for sell documents and only
                            // while its button is visible.
                            if (ProfitReportButton.Visible)
                            {
                                if (docType == DocTypes.SellFactor)
                                {
                                    OpenProfitReport(sender, e);
                                    return;
                                }
                            }

                            break;
                        case Keys.Y:
                            // Ctrl+Y opens the financial record for every type except pre-sell.
                            if (docType != DocTypes.PreSellFactor)
                            {
                                OpenFinancialRecord(sender, e);
                                return;
                            }

                            break;
                    }
                }
            }
        }

        #endregion
    }
}
