/*
 * Builds a filtered warehouse document report and exports it. RunReport2 turns the form's filter
 * controls into two sets of pieces: query fragments and page-header text. It runs the query over
 * the picked date range and keeps each row only for the checked columns. Those rows and column
 * names stay in ResultRows and CheckedColumnNames for the Excel export. The rendered HTML goes
 * into ReportBrowser, whose DocumentText the export handlers check. The other handlers keep the
 * filter inputs, date pickers and sub-type list in step with the choices RunReport2 reads.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using AppState;
using Database.Maintenance;
using ValdaLor;
using ValdaLor.Classes;
using static ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyAccPlusServer.Properties;
using PersianDateUtilities;
using ReceiptPrinting;
using StringTable2;
using System.Runtime.CompilerServices;

namespace EasyAccPlusServer.Report
{
	public partial class WarehouseReportForm : LocalForm
	{
        /// <summary>
        /// Runs only when at least one column is checked. On every run that gets past that check,
        /// CheckedColumnNames and ResultRows are replaced, so exports always reflect the latest
        /// run.
        /// </summary>
        private void RunReport2()
        {
            // The checked-column count is also used later: the footer total needs at least two
            // checked columns.
            int num = this.columnList.CheckedItems.Count;
            bool flag2 = num == 0;
            if (flag2)
            {
                // With no checked columns, a message box is shown and the earlier results and
                // browser contents are left as they were.
                MessageBoxFa.Show(StringTable.Lookup2(348852848 ^ 348275476), StringTable.Lookup2(-1170450040 ^ -1170419500), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                DateTime? beginDate = this.StartDatePicker.Value;
                DateTime? endDate = this.EndDatePicker.Value;
                this.CheckedColumnNames = new List<string>();
                this.ResultRows = new List<string[]>();
                // The grouping flag is true unless ModeComboBox is at index 1; it is passed
                // unchanged to BuildReportWithHeader.
                bool isGroupWithById = true;
                bool flag3 = this.ModeComboBox.SelectedIndex == 1;
                if (flag3)
                {
                    isGroupWithById = false;
                }
                // Each filter yields a query fragment and a header fragment. Index 0 of every
                // filter combo means "no filter", so both fragments stay empty.
                string warehouseCmdPart = "";
                string warehouseFileNamePart = "";
                bool flag5 = this.WarehouseFilterBox.SelectedIndex > 0;
                if (flag5)
                {
                    // If the selected item is not a CodeItem, the cast throws before either
                    // fragment is set, so the filter is dropped without any message.
                    try
                    {
                        CodeItem warehouse = (CodeItem)this.WarehouseFilterBox.SelectedItem;
                        // The warehouse code number is placed between two looked-up fragments as
                        // plain text in the query.
                        warehouseCmdPart = StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491309788) + warehouse.Code.ToString() + StringTable.Lookup2(548073628 ^ 548109592);
                        warehouseFileNamePart = StringTable.Lookup2(1655295272 ^ 1654693082) + warehouse.Text;
                    }
                    catch
                    {
                    }
                }
                string itemCmdPart = "";
                string itemFileNamePart = "";
                bool flag6 = this.ItemFilterBox.SelectedIndex > 0;
                if (flag6)
                {
                    try
                    {
                        CodeItem item = (CodeItem)this.ItemFilterBox.SelectedItem;
                        itemCmdPart = StringTable.Lookup2(-2070451564 ^ -2070089708) + item.Code.ToString() + StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088540262);
                        itemFileNamePart = StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1089016226) + item.Text;
                    }
                    catch
                    {
                    }
                }
                string supplierCmdPart = "";
                string supplierFileNamePart = "";
                bool flag7 = this.SupplierFilterBox.SelectedIndex > 0;
                if (flag7)
                {
                    try
                    {
                        // Suppliers are LookupItem entries, so Number and Label are used here
                        // instead of Code and Text.
                        LookupItem supplier = (LookupItem)this.SupplierFilterBox.SelectedItem;
                        supplierCmdPart = StringTable.Lookup2(712108258 ^ 712667728) + supplier.Number.ToString() + StringTable.Lookup2(1073497069 ^ 1073598057);
                        supplierFileNamePart = StringTable.Lookup2(-328072437 ^ -327575097) + supplier.Label;
                    }
                    catch
                    {
                    }
                }
                string regionCmdPart = "";
                string regionFileNamePart = "";
                string locationFileNamePart = "";
                // Region and location write the same regionCmdPart. A selected sub-type wins over
                // its parent type, so only one of them filters the query, while the header gets
                // only the matching label part.
                bool flag8 = this.SupplierTypeBox.SelectedIndex > 0;
                if (flag8)
                {
                    bool flag9 = this.SupplierSubTypeBox.SelectedIndex > 0;
                    if (flag9)
                    {
                        try
                        {
                            LookupItem location = (LookupItem)this.SupplierSubTypeBox.SelectedItem;
                            regionCmdPart = StringTable.Lookup2(730095703 ^ 730856117) + location.Number.ToString() + StringTable.Lookup2(-1731314867 << 2 ^ 1664704688);
                            locationFileNamePart = StringTable.Lookup2(-1761139742 ^ -1760659820) + location.Label;
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            LookupItem region = (LookupItem)this.SupplierTypeBox.SelectedItem;
                            regionCmdPart = StringTable.Lookup2(-2056243023 ^ -2055494729) + region.Number.ToString() + StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107353757);
                            regionFileNamePart = StringTable.Lookup2(1348571757 ^ 1349044221) + region.Label;
                        }
                        catch
                        {
                        }
                    }
                }
                string itemFilterType = "";
                int itemFilterID = 0;
                string itemFilterCmdPart = "";
                // ReportOutType picks the code-filter source: index 0 reads the first code box,
                // index 1 the second, and any other index the free-text box. Only that source is
                // read, whatever the controls' visibility.
                bool flag10 = this.ReportOutType.SelectedIndex == 0;
                if (flag10)
                {
                    bool flag11 = this.FirstCodeFilterBox.SelectedIndex > 0;
                    if (flag11)
                    {
                        itemFilterCmdPart = StringTable.Lookup2(1585647607 ^ 1586009305) + this.FirstCodeFilterBox.Text;
                        try
                        {
                            // If the selected item is not a LookupItem, the ID falls back to -1
                            // and the query fragment is still built with that value.
                            itemFilterID = ((LookupItem)this.FirstCodeFilterBox.SelectedItem).Number;
                        }
                        catch
                        {
                            itemFilterID = -1;
                        }
                        itemFilterType = StringTable.Lookup2(-764666117 ^ -764967495) + itemFilterID.ToString() + StringTable.Lookup2(~1937898827 ^ -1937797328);
                    }
                }
                else
                {
                    bool flag12 = this.ReportOutType.SelectedIndex == 1;
                    if (flag12)
                    {
                        bool flag13 = this.SecondCodeFilterBox.SelectedIndex > 0;
                        if (flag13)
                        {
                            itemFilterCmdPart = StringTable.Lookup2(-1902196576 >> 5 ^ -58875791) + this.SecondCodeFilterBox.Text;
                            try
                            {
                                itemFilterID = ((LookupItem)this.SecondCodeFilterBox.SelectedItem).Number;
                            }
                            catch
                            {
                                itemFilterID = -1;
                            }
                            itemFilterType = StringTable.Lookup2(-1532040164 ^ -1532659874) + itemFilterID.ToString() + StringTable.Lookup2(~-673457799 ^ 673557250);
                        }
                    }
                    else
                    {
                        bool flag14 = !string.IsNullOrEmpty(this.FreeTextBox.Text);
                        if (flag14)
                        {
                            // The header uses the trimmed text as typed. The query copy doubles
                            // single quotes so the value stays inside its quoted literal; for
                            // example a'b becomes a''b.
                            itemFilterCmdPart = StringTable.Lookup2(1598480113 << 3 ^ -96493102) + this.FreeTextBox.Text.Trim();
                            itemFilterType = StringTable.Lookup2(-1455774207 ^ -1456213879) + this.FreeTextBox.Text.Trim().Replace("'", "''") + StringTable.Lookup2(-2070451564 ^ -2070004704);
                        }
                    }
                }
                // The header combines the document-type prefix with the label parts.
                // itemFilterCmdPart only feeds this header; itemFilterType is the piece that goes
                // into the query.
                string pageHeader = this.GetDocumentPrefix() + warehouseFileNamePart + itemFileNamePart + supplierFileNamePart + regionFileNamePart + locationFileNamePart + itemFilterCmdPart;
                // Each date bound is added only when its picker has a value. It is formatted for
                // display and then converted to Persian digits.
                bool flag15 = beginDate != null;
                if (flag15)
                {
                    pageHeader = pageHeader + StringTable.Lookup2(-664621423 ^ -664246445) + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(beginDate.Value));
                }
                bool flag16 = endDate != null;
                if (flag16)
                {
                    pageHeader = pageHeader + StringTable.Lookup2(-1078188147 ^ -1078627037) + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(endDate.Value));
                }
                // The footer starts as two looked-up cells. Later the second cell is swapped for
                // the total, or the whole footer is set to null.
                string[] footerValues = new string[]
                {
                    StringTable.Lookup2(~1950041113 ^ -1950055840),
                    StringTable.Lookup2(2119356491 ^ 2119358359)
                };
                // Names are added in CheckedItems order, which follows list index order. This
                // matches the index walk that fills exportLine below, so headers and values line
                // up.
                foreach (object obj in this.columnList.CheckedItems)
                {
                    this.CheckedColumnNames.Add(obj.ToString());
                }
                // Opens the shared connection. It is closed after the reader is done, before the
                // HTML is built.
                Utils.OpenConnection();
                double num2 = 0.0;
                string ds_Sale = "";
                // The query is assembled in a fixed order: head, document filter, connector, the
                // filter fragments, tail, then the ORDER part. Each looked-up fragment carries its
                // own joining text, so reordering them changes the SQL.
                ds_Sale = StringTable.Lookup2(-1170450040 ^ -1171011134) + this.GetDocumentFilter() + StringTable.Lookup2(~-634742482 ^ 635106381) + warehouseCmdPart + itemCmdPart + supplierCmdPart + regionCmdPart + itemFilterType + StringTable.Lookup2(991211718 >> 6 ^ 14925837) + this.GetDocumentOrder();
                // For the Inventory software, two looked-up substrings are removed from the
                // assembled query text.
                bool flag17 = ProgramSettings.SelectedSoftware == Softwares.Inventory;
                if (flag17)
                {
                    ds_Sale = ds_Sale.Replace(StringTable.Lookup2(-1255741211 ^ -1255417805), "");
                    ds_Sale = ds_Sale.Replace(StringTable.Lookup2(-826427665 ^ -827292135), "");
                }
                // GetDateCmd receives the nullable begin and end dates along with a looked-up
                // argument, and its command is executed at once.
                OleDbDataReader dr = Utils.GetDateCmd(ds_Sale, StringTable.Lookup2(-1517188674 ^ -1516625394), beginDate, endDate).ExecuteReader();
                bool isLocationTheSame = true;
                bool firstLocation = true;
                string firstLocationString = "";
                int currentRow = 0;
                while (dr.Read())
                {
                    currentRow++;
                    int j = 0;
                    // The row array is sized to every item in the column list, not only the
                    // checked ones. Fifteen values follow by position, so the list needs at least
                    // fifteen items in this order; fewer would throw IndexOutOfRangeException.
                    int allExportedFieldsInString = ((ListBox.ObjectCollection)this.columnList.Items).Count;
                    string[] line = new string[allExportedFieldsInString];
                    // The first value is a 1-based running row number, not a database field.
                    line[j++] = currentRow.ToString();
                    line[j++] = dr[StringTable.Lookup2(1243677558 ^ 1244497700)].ToString();
                    line[j++] = dr[StringTable.Lookup2(-1489958871 ^ -1489911271)].ToString();
                    line[j++] = dr[StringTable.Lookup2(1249911370 ^ 1250340062)].ToString();
                    line[j++] = dr[StringTable.Lookup2(-1078188147 ^ -1078006431)].ToString();
                    line[j++] = dr[StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645380819)].ToString();
                    line[j++] = dr[StringTable.Lookup2(-794325316 ^ -794307972)].ToString();
                    line[j++] = dr[StringTable.Lookup2(-1902196576 >> 5 ^ -59462827)].ToString();
                    line[j++] = dr[StringTable.Lookup2(334087815 << 3 ^ -1622251320)].ToString();
                    line[j++] = dr[StringTable.Lookup2(-1170450040 ^ -1170471586)].ToString();
                    line[j++] = dr[StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186348317)].ToString();
                    line[j++] = dr[StringTable.Lookup2(-664621423 ^ -664721975)].ToString();
                    line[j++] = dr[StringTable.Lookup2(~595789524 ^ -596176473)].ToString();
                    line[j++] = dr[StringTable.Lookup2(1249911370 ^ 1249935230)].ToString();
                    // The last value is parsed as a double and reformatted, so a non-numeric field
                    // throws FormatException here.
                    line[j++] = Utils.ToNumberString(double.Parse(dr[StringTable.Lookup2(-1366920404 ^ -1366693946)].ToString()), false);
                    int visibleRow = 0;
                    string[] exportLine = new string[this.CheckedColumnNames.Count];
                    // Copies each checked position into the next free slot. For example, with
                    // items 0, 3 and 14 checked, exportLine is {line[0], line[3], line[14]}.
                    for (int i = 0; i < ((ListBox.ObjectCollection)this.columnList.Items).Count; i++)
                    {
                        bool flag18 = this.columnList.GetItemChecked(i);
                        if (flag18)
                        {
                            exportLine[visibleRow] = line[i];
                            visibleRow++;
                        }
                    }
                    this.ResultRows.Add(exportLine);
                    // The running total adds this field for every row, whatever columns are
                    // checked.
                    num2 += double.Parse(dr[StringTable.Lookup2(-2056243023 ^ -2055230373)].ToString());
                    // The first row's location value is remembered. Any later row with a different
                    // value clears isLocationTheSame. With no rows at all, the flag stays true.
                    bool flag19 = firstLocation;
                    if (flag19)
                    {
                        firstLocationString = dr[StringTable.Lookup2(1728190951 ^ 1728201939)].ToString();
                        firstLocation = false;
                    }
                    bool flag20 = firstLocationString != dr[StringTable.Lookup2(unchecked(-(-994077217)) ^ 994064149)].ToString();
                    if (flag20)
                    {
                        isLocationTheSame = false;
                    }
                }
                dr.Close();
                // The total appears only when every row shares one location, the last list item is
                // checked, and at least two columns are checked; otherwise the footer is null. For
                // example, rows of 2.5 and 4 give a formatted 6.5.
                bool flag22 = isLocationTheSame;
                if (flag22)
                {
                    // Count - 1 is the last column in the list, which must be checked for the
                    // total cell to be shown.
                    bool flag23 = this.columnList.GetItemChecked(((ListBox.ObjectCollection)this.columnList.Items).Count - 1) && num >= 2;
                    if (flag23)
                    {
                        footerValues[1] = Utils.ToNumberString(num2, false);
                    }
                    else
                    {
                        footerValues = null;
                    }
                }
                else
                {
                    footerValues = null;
                }
                DatabaseHelper.MainConnection.Close();
                // The browser is refreshed before the new HTML is assigned. The last argument to
                // BuildReportWithHeader is passed as null.
                this.ReportBrowser.Refresh();
                this.ReportBrowser.DocumentText = ReceiptBuilder.BuildReportWithHeader(pageHeader, this.CheckedColumnNames, this.ResultRows, footerValues, isGroupWithById, null);
            }
        }

        /// <summary>
        /// Maps each of the four document types to its own looked-up title. Any other type returns
        /// an empty string.
        /// </summary>
        private string GetDocumentTitle()
        {
            string result = "";
            DocTypes docType = this.documentType;
            if (docType != DocTypes.Enter)
            {
                if (docType != DocTypes.Exit)
                {
                    if (docType != DocTypes.InBack)
                    {
                        if (docType == DocTypes.OutBack)
                        {
                            result = StringTable.Lookup2(-1116577348 ^ -1116682482);
                        }
                    }
                    else
                    {
                        result = StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487937904);
                    }
                }
                else
                {
                    result = StringTable.Lookup2(-1432625342 ^ -1432782562);
                }
            }
            else
            {
                result = StringTable.Lookup2(334087815 << 3 ^ -1622371838);
            }
            return result;
        }

        /// <summary>
        /// Gives the per-type header prefix used at the start of the page header; an unmatched type
        /// gives an empty prefix.
        /// </summary>
        private string GetDocumentPrefix()
        {
            string result = "";
            DocTypes docType = this.documentType;
            if (docType != DocTypes.Enter)
            {
                if (docType != DocTypes.Exit)
                {
                    if (docType != DocTypes.InBack)
                    {
                        if (docType == DocTypes.OutBack)
                        {
                            result = StringTable.Lookup2(-1078188147 ^ -1078034391);
                        }
                    }
                    else
                    {
                        result = StringTable.Lookup2(1146942448 ^ 1147032724);
                    }
                }
                else
                {
                    result = StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156491443);
                }
            }
            else
            {
                result = StringTable.Lookup2(-466206838 ^ -466315134);
            }
            return result;
        }

        /// <summary>
        /// Gives the per-type query fragment placed after the query head. For Enter and Exit, an
        /// extra fragment is added when hideZeroCheck is unchecked; InBack and OutBack ignore the
        /// checkbox.
        /// </summary>
        private string GetDocumentFilter()
        {
            string result = "";
            DocTypes docType = this.documentType;
            if (docType != DocTypes.Enter)
            {
                if (docType != DocTypes.Exit)
                {
                    if (docType != DocTypes.InBack)
                    {
                        if (docType == DocTypes.OutBack)
                        {
                            result = StringTable.Lookup2(357530169 ^ 358560029);
                        }
                    }
                    else
                    {
                        result = StringTable.Lookup2(244919069 ^ 243867105);
                    }
                }
                else
                {
                    result = StringTable.Lookup2(~-426912845 ^ 427674062);
                    bool flag2 = !this.hideZeroCheck.Checked;
                    if (flag2)
                    {
                        result += StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148351359);
                    }
                }
            }
            else
            {
                result = StringTable.Lookup2(742088190 ^ 741656832);
                bool flag3 = !this.hideZeroCheck.Checked;
                if (flag3)
                {
                    result += StringTable.Lookup2(1348571757 ^ 1349401229);
                }
            }
            return result;
        }

		/// <summary>
		/// Needs a rendered report and at least one column name. It writes the rows stored by the
		/// last RunReport2 call without running the query again. The || stops early, so Count is
		/// read only when DocumentText is not empty.
		/// </summary>
		private void ExportExcelClick(object sender, EventArgs e)
		{
			bool flag = this.ReportBrowser.DocumentText == "" || this.CheckedColumnNames.Count == 0;
			if (flag)
			{
				MessageBoxFa.Show(StringTable.Lookup2(-664621423 ^ -664023813), StringTable.Lookup2(573681882 << 4 ^ 589006076), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
			}
			else
			{
				bool flag2 = this.exportDialog.ShowDialog() == DialogResult.OK;
				if (flag2)
				{
					Utils.ExportExcel(this.exportDialog.FileName, this.CheckedColumnNames, this.ResultRows);
				}
			}
		}

		/// <summary>
		/// Exports whatever the browser currently shows. The only check is that DocumentText is not
		/// empty.
		/// </summary>
		private void ExportPdfClick(object sender, EventArgs e)
		{
			bool flag = this.ReportBrowser.DocumentText == "";
			if (flag)
			{
				MessageBoxFa.Show(StringTable.Lookup2(1728190951 ^ 1728769275), StringTable.Lookup2(-812114351 << 6 ^ -435741412), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
			}
			else
			{
				Utils.ExportPdf(this.ReportBrowser);
			}
		}

		/// <summary>
		/// Index 0 leaves the pickers untouched. For other indices, both dates start at today and
		/// Utils.SetDates adjusts them by the period index before they are written to the pickers.
		/// </summary>
		private void PeriodChanged(object sender, EventArgs e)
		{
			bool flag = this.periodCombo.SelectedIndex > 0;
			if (flag)
			{
				DateTime? beginDate = new DateTime?(DateTime.Today);
				DateTime? endDate = new DateTime?(DateTime.Today);
				Utils.SetDates(this.periodCombo.SelectedIndex, ref beginDate, ref endDate);
				this.StartDatePicker.Value = beginDate;
				this.EndDatePicker.Value = endDate;
			}
		}

		/// <summary>
		/// Shows just one of the three filter inputs, using the same index rule RunReport2 uses to
		/// choose its filter source.
		/// </summary>
		private void FilterModeChanged(object sender, EventArgs e)
		{
			bool flag = this.ReportOutType.SelectedIndex == 0;
			if (flag)
			{
				this.FirstCodeFilterBox.Visible = true;
				this.SecondCodeFilterBox.Visible = (this.FreeTextBox.Visible = false);
			}
			else
			{
				bool flag2 = this.ReportOutType.SelectedIndex == 1;
				if (flag2)
				{
					this.SecondCodeFilterBox.Visible = true;
					this.FirstCodeFilterBox.Visible = (this.FreeTextBox.Visible = false);
				}
				else
				{
					this.FreeTextBox.Visible = true;
					this.FirstCodeFilterBox.Visible = (this.SecondCodeFilterBox.Visible = false);
				}
			}
		}

		/// <summary>
		/// Collapses or restores the first splitter panel and swaps the toggle icon to match the
		/// new state.
		/// </summary>
		private void TogglePanelClick(object sender, EventArgs e)
		{
			bool flag = !this.mainSplitter.Panel1Collapsed;
			if (flag)
			{
				this.mainSplitter.Panel1Collapsed = true;
				this.mainSplitter.Panel1.Hide();
				this.toggleButton.Image = Resources.Left_1_16;
			}
			else
			{
				this.mainSplitter.Panel1Collapsed = false;
				this.mainSplitter.Panel1.Show();
				this.toggleButton.Image = Resources.Right_1_16;
			}
		}

		/// <summary>
		/// Index 0 shows the pivot field controls; any other index shows the column checklist that
		/// RunReport2 reads.
		/// </summary>
		private void ViewModeChanged(object sender, EventArgs e)
		{
			bool flag = this.viewModeCombo.SelectedIndex == 0;
			if (flag)
			{
				this.fieldGroup.Visible = (this.lstPivot.Visible = true);
				this.listGroup.Visible = (this.columnList.Visible = false);
			}
			else
			{
				this.fieldGroup.Visible = (this.lstPivot.Visible = false);
				this.listGroup.Visible = (this.columnList.Visible = true);
			}
		}

		/// <summary>
		/// Rebuilds the sub-type list from scratch with a looked-up placeholder at index 0, which
		/// RunReport2 treats as no selection. The reset runs even when no type is chosen, so a
		/// stale location can never stay selected.
		/// </summary>
		private void CategoryChanged(object sender, EventArgs e)
		{
			this.SupplierSubTypeBox.Items.Clear();
			this.SupplierSubTypeBox.Items.Add(StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645226021));
			this.SupplierSubTypeBox.SelectedIndex = 0;
			bool flag = this.SupplierTypeBox.SelectedIndex <= 0;
			if (!flag)
			{
				LookupItem region = (LookupItem)this.SupplierTypeBox.SelectedItem;
				Utils.OpenConnection();
				// The selected type's number is added to the query text, and its rows become the
				// sub-type choices.
				OleDbDataReader drLocs = new OleDbCommand(StringTable.Lookup2(-1125710762 ^ -1125336598) + region.Number.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
				while (drLocs.Read())
				{
					LookupItem location = new LookupItem();
					location.Label = drLocs[StringTable.Lookup2(-247109128 ^ -247122680)].ToString();
					// The cast needs the field to hold an Int32; any other stored type throws
					// InvalidCastException.
					location.Number = (int)drLocs[StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645696407)];
					this.SupplierSubTypeBox.Items.Add(location);
				}
				drLocs.Close();
				DatabaseHelper.MainConnection.Close();
			}
		}
	}
}
