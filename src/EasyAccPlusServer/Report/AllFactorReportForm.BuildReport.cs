/*
 * Builds the report shown in ReportBrowser from the form's filter controls. TranslateCode maps a
 * pair of codes to a column expression. BuildReport turns each chosen filter into a command-text
 * fragment and a title part, then runs one date-bounded query through Utils.GetDateCmd. It maps
 * each result row to a FactorReportRow, keeps only the checked columns, and adds up running
 * totals. It then builds either a weighted summary row or a plain totals row and passes the title,
 * headers, rows and summary to ReceiptBuilder.BuildReportWithHeader. The columnNames and
 * ColumnRows fields are rebuilt on each run that has a checked column, and they hold the last
 * report's headers and cells.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using ReceiptPrinting;
using StringTable = StringTable2.StringTable;

namespace EasyAccPlusServer.Report
{
    public partial class AllFactorReportForm : LocalForm
    {
        /// <summary>
        /// Maps a code pair to an expression string, and only exceP decides which branch runs. For
        /// example ("0", "2") gives "[a].total", ("0", "5") gives "total" and ("3", anything) gives
        /// the quantity times total2e product.
        /// </summary>
        private string TranslateCode(string exceP, string show)
        {
            // For code "0", show only chooses between the qualified and the bare form of total.
            if (exceP == "0")
            {
                if (show == "1" || show == "2")
                {
                    return "[a].total";
                }
                return "total";
            }
            if (exceP == "1")
            {
                return "[d].quantity";
            }
            // Codes "1" and "2" give the same expression.
            if (exceP == "2")
            {
                return "[d].quantity";
            }
            if (exceP == "3")
            {
                return "[d].quantity*[i].total2e";
            }
            // Any other code, including null, matches no branch and gives an empty string.
            return "";
        }

        /// <summary>
        /// Reads every filter control, runs the query, and writes the finished report into
        /// ReportBrowser. If no column is checked, it only shows a warning and leaves columnNames,
        /// ColumnRows and the browser unchanged.
        /// </summary>
        private void BuildReport()
        {
            List<FactorReportRow> list = new List<FactorReportRow>();
            // This count is read once and used later, so that totals only appear when more than
            // one column is checked.
            int checkedCount = this.ColumnsCheckList.CheckedItems.Count;
            if (checkedCount == 0)
            {
                // Asks the user to pick at least one column; nothing is queried on this path.
                MessageBoxFa.Show("حداقل یکی از فیلدهای جدول را انتخاب نمایید", "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                // Either date may be null. A null date adds nothing to the title and is passed to
                // GetDateCmd as null.
                DateTime? fromDate = this.FromDatePicker.Value;
                DateTime? toDate = this.EndDateBox.Value;
                // Starting with fresh lists means a second run does not add rows to the previous
                // report.
                this.columnNames = new List<string>();
                this.ColumnRows = new List<string[]>();
                string firstFilter = "";
                string firstTitle = "";
                // Index 0 in each filter combo means no filter. The fragment and its title then
                // stay empty strings and add nothing to the concatenated command text.
                if (this.FirstFilterBox.SelectedIndex > 0)
                {
                    // If the selected item is not a FactorItem, the cast fails and the empty catch
                    // silently leaves this filter off.
                    try
                    {
                        FactorItem item = (FactorItem) this.FirstFilterBox.SelectedItem;
                        firstFilter = StringTable.Lookup2(545179590 ^ 544708202) + item.Index.ToString() + StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558334367);
                        firstTitle = StringTable.Lookup2(-1366920404 ^ -1366351138) + item.Title;
                    }
                    catch
                    {
                    }
                }
                string secondFilter = "";
                string secondTitle = "";
                if (this.SecondFilterBox.SelectedIndex > 0)
                {
                    try
                    {
                        FactorItem item = (FactorItem) this.SecondFilterBox.SelectedItem;
                        secondFilter = StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291219117) + item.Index.ToString() + StringTable.Lookup2(-700508925 << 3 ^ -1309071972);
                        secondTitle = StringTable.Lookup2(-1905052234 >> 2 ^ -476733651) + item.Title;
                    }
                    catch
                    {
                    }
                }
                string thirdFilter = "";
                string thirdTitle = "";
                if (this.TertiaryFilterCombo.SelectedIndex > 0)
                {
                    try
                    {
                        FactorItem item = (FactorItem) this.TertiaryFilterCombo.SelectedItem;
                        thirdFilter = StringTable.Lookup2(-(-1878420041) ^ 1878997019) + item.Index.ToString() + StringTable.Lookup2(534317242 + 240422650 ^ 774642224);
                        thirdTitle = StringTable.Lookup2(~-2065560286 ^ 2064949409) + item.Title;
                    }
                    catch
                    {
                    }
                }
                string subjectFilter = "";
                string subjectNameTitle = "";
                string subjectCodeTitle = "";
                // The subject filter is skipped completely when period mode 3 is chosen or no
                // subject name is selected.
                if ((this.PeriodModeBox.SelectedIndex != 3) && (this.SubjectNameBox.SelectedIndex > 0))
                {
                    // A selected subject code takes priority: its Code builds the filter, and the
                    // name box only adds a title.
                    if (this.SubjectCodeBox.SelectedIndex > 0)
                    {
                        try
                        {
                            AccountRecord record = (AccountRecord) this.SubjectCodeBox.SelectedItem;
                            subjectFilter = StringTable.Lookup2(991211718 >> 6 ^ 15009785) + record.Code.ToString() + StringTable.Lookup2(-442908773 ^ -443010529);
                            subjectCodeTitle = StringTable.Lookup2(-1834888706 ^ -1834449784) + record.Label;
                        }
                        catch
                        {
                        }
                        // This is a separate try, so a failed name cast does not undo the code
                        // filter set above.
                        try
                        {
                            AccountRecord record = (AccountRecord) this.SubjectNameBox.SelectedItem;
                            subjectNameTitle = StringTable.Lookup2(-2012406903 ^ -2012983783) + record.Label;
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Without a code selection, the subject name's own Code builds the filter
                        // instead.
                        try
                        {
                            AccountRecord record = (AccountRecord) this.SubjectNameBox.SelectedItem;
                            subjectFilter = StringTable.Lookup2(-1455774207 ^ -1456213083) + record.Code.ToString() + StringTable.Lookup2(1585647607 ^ 1585611379);
                            subjectNameTitle = StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148510167) + record.Label;
                        }
                        catch
                        {
                        }
                    }
                }
                string itemFilter = "";
                string itemTitle = "";
                // ItemKindBox picks the source of the item filter. Index 0 uses a FactorItem
                // Index, index 1 uses an AccountRecord Code, and any other index uses the typed
                // text.
                if (this.ItemKindBox.SelectedIndex == 0)
                {
                    if (this.ItemBox.SelectedIndex > 0)
                    {
                        try
                        {
                            FactorItem item = (FactorItem) this.ItemBox.SelectedItem;
                            itemFilter = StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087209047) + item.Index.ToString() + StringTable.Lookup2(~595789524 ^ -595757905);
                            itemTitle = StringTable.Lookup2(-(1332624635) ^ -1332177637) + item.Title;
                        }
                        catch
                        {
                        }
                    }
                }
                else if (this.ItemKindBox.SelectedIndex == 1)
                {
                    // Kind 1 reuses the same closing lookup as the first filter, with a different
                    // opening piece.
                    if (this.ItemCodeBox.SelectedIndex > 0)
                    {
                        try
                        {
                            AccountRecord record = (AccountRecord) this.ItemCodeBox.SelectedItem;
                            itemFilter = StringTable.Lookup2(-761878056 >> 2 ^ -189988964) + record.Code.ToString() + StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558334367);
                            itemTitle = StringTable.Lookup2(-2056243023 ^ -2055639419) + record.Label;
                        }
                        catch
                        {
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(this.ItemTextBox.Text))
                {
                    // The free-text branch runs only when the box is not empty. Text made only of
                    // spaces still passes this check and is trimmed to an empty value.
                    itemTitle = StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1849923835) + this.ItemTextBox.Text.Trim();
                    // Each single quote is doubled so the typed text cannot end the quoted value
                    // early. For example O'Neil becomes O''Neil.
                    itemFilter = StringTable.Lookup2(-(-1878420041) ^ 1878998209) + this.ItemTextBox.Text.Trim().Replace("'", "''") + StringTable.Lookup2(1883453594 ^ 1883926062);
                }
                // A fallback fragment is added only when no item filter was built, and only for
                // period modes 2 and 3.
                if (itemFilter == "")
                {
                    if (this.PeriodModeBox.SelectedIndex == 2)
                    {
                        itemFilter = StringTable.Lookup2(-(-1878420041) ^ 1878998159);
                    }
                    else if (this.PeriodModeBox.SelectedIndex == 3)
                    {
                        itemFilter = StringTable.Lookup2(-533453086 ^ -532844052);
                    }
                }
                // The title order is fixed: the filter summary comes first and the third filter's
                // title comes last, even though the third filter sits in the middle of the command
                // text.
                string reportTitle = this.BuildFilterTitle() + firstTitle + secondTitle + subjectNameTitle + subjectCodeTitle + itemTitle + thirdTitle;
                // Dates are formatted for display and converted to Persian digits, and only the
                // bounds that are present are added.
                if (fromDate.HasValue)
                {
                    reportTitle = reportTitle + StringTable.Lookup2(-729601527 ^ -729122661) + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(fromDate.Value));
                }
                if (toDate.HasValue)
                {
                    reportTitle = reportTitle + StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1934771955) + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(toDate.Value));
                }
                // ModeComboBox index 1 is the only choice that turns the default mode off. Every
                // other index, including -1, keeps it on.
                bool isDefaultMode = true;
                if (this.ModeComboBox.SelectedIndex == 1)
                {
                    isDefaultMode = false;
                }
                // CheckedItems are listed in index order, so these headers line up with the
                // selectedCells built per row below.
                foreach (object column in this.ColumnsCheckList.CheckedItems)
                {
                    this.columnNames.Add(column.ToString());
                }
                // The connection opened here is closed through DatabaseHelper.MainConnection after
                // the reader finishes.
                Utils.OpenConnection();
                // The fragments go in a fixed order, and the literal "1=1" comes after them.
                // Filters left empty contribute nothing, and the date range is handed separately
                // to GetDateCmd.
                OleDbDataReader reader = Utils.GetDateCmd(string.Concat(new string[] { StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491309090), this.BuildSelectColumns(), StringTable.Lookup2(1642814435 ^ 1642202647), firstFilter, secondFilter, subjectFilter, itemFilter, thirdFilter, "1=1", this.BuildHeaderText() }), StringTable.Lookup2(-1902196576 >> 5 ^ -58874551), fromDate, toDate).ExecuteReader();
                while (reader.Read())
                {
                    // Every row is fully copied into a FactorReportRow before the reader moves on,
                    // so the later passes work only with the in-memory list.
                    FactorReportRow item = new FactorReportRow();
                    item.Owner = reader[StringTable.Lookup2(-1125710762 ^ -1125689194)].ToString();
                    item.Location = reader[StringTable.Lookup2(-442908773 ^ -442899829)].ToString();
                    item.Supplier = reader[StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156312949)].ToString();
                    item.Grade = reader[StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585490237)].ToString();
                    item.Remarks = reader[StringTable.Lookup2(930200866 ^ 930273186)].ToString();
                    // Status and Reviewer go through StringTools.AddHiddenChar, while the other
                    // text fields are stored as read.
                    item.Status = StringTools.AddHiddenChar(reader[StringTable.Lookup2(-826427665 ^ -826393161)].ToString());
                    item.Reviewer = StringTools.AddHiddenChar(reader[StringTable.Lookup2(-671886171 ^ -672088567)].ToString());
                    item.Approver = reader[StringTable.Lookup2(1146942448 ^ 1146924740)].ToString();
                    item.FactorName = reader[StringTable.Lookup2(-581114260 << 3 ^ -353896112)].ToString();
                    // The numeric fields are parsed from their string form with double.Parse, so a
                    // value that does not parse throws here.
                    item.Weight = double.Parse(reader[StringTable.Lookup2(1585647607 ^ 1586130555)].ToString());
                    item.Minimum = double.Parse(reader[StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088829432)].ToString());
                    item.Variance = double.Parse(reader[StringTable.Lookup2(1814884123 ^ 1814400647)].ToString());
                    item.Ratio = double.Parse(reader[StringTable.Lookup2(~-634742482 ^ 635176811)].ToString());
                    item.Actual = double.Parse(reader[StringTable.Lookup2(1875642110 >> 1 ^ 938435233)].ToString());
                    item.Target = double.Parse(reader[StringTable.Lookup2(387309567 << 6 ^ -981557708)].ToString());
                    item.Maximum = double.Parse(reader[StringTable.Lookup2(65346761 >> 1 ^ 33287268)].ToString());
                    item.Score = double.Parse(reader[StringTable.Lookup2(334087815 << 3 ^ -1622714854)].ToString());
                    // The three dates are parsed from text as well. Each one is formatted
                    // differently below: with a textual fallback, for display, and with a fixed
                    // pattern.
                    item.StartDate = DateTime.Parse(reader[StringTable.Lookup2(1642814435 ^ 1642203385)].ToString());
                    item.EntryDate = DateTime.Parse(reader[StringTable.Lookup2(573681882 << 4 ^ 588406466)].ToString());
                    item.ReportDate = DateTime.Parse(reader[StringTable.Lookup2(1038698295 ^ 1038095419)].ToString());
                    item.Department = reader[StringTable.Lookup2(1146942448 ^ 1146462390)].ToString();
                    item.Category = reader[StringTable.Lookup2(-(-1107389721) ^ 1107836489)].ToString();
                    item.Unit = reader[StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672835287)].ToString();
                    item.Code = reader[StringTable.Lookup2(-1834888706 ^ -1834450234)].ToString();
                    item.Comment = reader[StringTable.Lookup2(~-426912845 ^ 427057068)].ToString();
                    item.Tag = reader[StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186554121)].ToString();
                    item.Signature = reader[StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087210229)].ToString();
                    list.Add(item);
                }
                // The reader is closed before the connection. The rest of the method only uses the
                // list.
                reader.Close();
                DatabaseHelper.MainConnection.Close();
                // Only these five columns are added up. Minimum, Variance and Ratio have no
                // totals.
                double totalWeight = 0.0;
                double totalMaximum = 0.0;
                double totalActual = 0.0;
                double totalTarget = 0.0;
                double totalScore = 0.0;
                // sameApprover becomes false as soon as any row's Approver differs from the first
                // row's. With no rows it stays true, but the zero weight then sends the report to
                // the plain branch.
                bool sameApprover = true;
                bool firstRow = true;
                string approver = "";
                for (int i = 0; i < list.Count; i++)
                {
                    int index = 0;
                    // The array is sized by the checklist item count, and the 28 writes below must
                    // follow the checklist order: cell j belongs to item j.
                    string[] cells = new string[this.ColumnsCheckList.Items.Count];
                    // The first cell is a 1-based row number. For example the third row shows "3".
                    cells[index++] = (i + 1).ToString();
                    cells[index++] = list[i].Signature;
                    cells[index++] = PersianDateHelper.FormatDateWithTextualFallback(list[i].StartDate);
                    cells[index++] = list[i].Code;
                    cells[index++] = list[i].Department;
                    cells[index++] = list[i].Category;
                    cells[index++] = list[i].FactorName;
                    cells[index++] = list[i].Tag;
                    cells[index++] = list[i].Unit;
                    cells[index++] = PersianDateHelper.FormatDateForDisplay(list[i].ReportDate);
                    cells[index++] = PersianDateHelper.FormatDateWithFixedPattern(list[i].EntryDate);
                    cells[index++] = list[i].Owner;
                    cells[index++] = list[i].Location;
                    cells[index++] = list[i].Supplier;
                    cells[index++] = list[i].Grade;
                    cells[index++] = list[i].Remarks;
                    cells[index++] = list[i].Status;
                    cells[index++] = list[i].Reviewer;
                    cells[index++] = list[i].Comment;
                    // Weight is passed false while the later numeric cells are passed true, so it
                    // is formatted differently.
                    cells[index++] = Utils.ToNumberString(list[i].Weight, false);
                    cells[index++] = list[i].Approver;
                    cells[index++] = Utils.ToNumberString(list[i].Minimum, true);
                    cells[index++] = Utils.ToNumberString(list[i].Variance, true);
                    cells[index++] = Utils.ToNumberString(list[i].Ratio, true);
                    cells[index++] = Utils.ToNumberString(list[i].Maximum, true);
                    cells[index++] = Utils.ToNumberString(list[i].Actual, true);
                    cells[index++] = Utils.ToNumberString(list[i].Target, true);
                    cells[index++] = Utils.ToNumberString(list[i].Score, true);
                    // Only the checked cells are copied, in order. For example, with items 0, 3
                    // and 27 checked, a row becomes [row number, Code, Score].
                    int selectedIndex = 0;
                    string[] selectedCells = new string[this.columnNames.Count];
                    for (int j = 0; j < this.ColumnsCheckList.Items.Count; j++)
                    {
                        if (this.ColumnsCheckList.GetItemChecked(j))
                        {
                            selectedCells[selectedIndex] = cells[j];
                            selectedIndex++;
                        }
                    }
                    // ColumnRows stores exactly the cells that will be rendered, with one entry
                    // per checked header.
                    this.ColumnRows.Add(selectedCells);
                    // Totals include every row, whether or not the column is checked. Checks only
                    // decide whether a total is shown.
                    totalWeight += list[i].Weight;
                    totalMaximum += list[i].Maximum;
                    totalActual += list[i].Actual;
                    totalTarget += list[i].Target;
                    totalScore += list[i].Score;
                    // The first row sets the approver that every later row is compared with.
                    if (firstRow)
                    {
                        approver = list[i].Approver;
                        firstRow = false;
                    }
                    if (approver != list[i].Approver)
                    {
                        sameApprover = false;
                    }
                }
                // A weighted summary is built only when all rows share one approver and the weight
                // total is positive. The positive total also guards the divisions below.
                if (sameApprover && (totalWeight > 0.0))
                {
                    // This summary row has ten slots. Slot 0 is a label, and each of slots 1 to 9
                    // is tied to one of the last nine checklist items, counted back from the end.
                    string[] summaryRow = new string[] { StringTable.Lookup2(-1366920404 ^ -1366355612), "", "", "", "", "", "", "", "", "" };
                    // Every slot also needs more than one checked column. With a single checked
                    // column, every slot stays empty.
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 9) && (checkedCount > 1))
                    {
                        summaryRow[1] = Utils.ToNumberString(totalWeight, false);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 8) && (checkedCount > 1))
                    {
                        summaryRow[2] = approver;
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 7) && (checkedCount > 1))
                    {
                        // Slots 3 to 5 divide a column total by the total weight. For example,
                        // weights 2 and 3 with maxima 10 and 20 give 30 / 5 = 6.
                        summaryRow[3] = Utils.ToNumberString(totalMaximum / totalWeight, true);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 6) && (checkedCount > 1))
                    {
                        summaryRow[4] = Utils.ToNumberString(totalActual / totalWeight, true);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 5) && (checkedCount > 1))
                    {
                        summaryRow[5] = Utils.ToNumberString(totalScore / totalWeight, true);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 4) && (checkedCount > 1))
                    {
                        // Slots 6 to 9 show the plain totals of Maximum, Actual, Target and Score.
                        summaryRow[6] = Utils.ToNumberString(totalMaximum, true);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 3) && (checkedCount > 1))
                    {
                        summaryRow[7] = Utils.ToNumberString(totalActual, true);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 2) && (checkedCount > 1))
                    {
                        summaryRow[8] = Utils.ToNumberString(totalTarget, true);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 1) && (checkedCount > 1))
                    {
                        summaryRow[9] = Utils.ToNumberString(totalScore, true);
                    }
                    // When the weight slot and all four plain totals are empty, the label in slot
                    // 0 is swapped for another lookup text.
                    if ((((summaryRow[1] == "") && (summaryRow[6] == "")) && ((summaryRow[7] == "") && (summaryRow[8] == ""))) && (summaryRow[9] == ""))
                    {
                        summaryRow[0] = StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1673451619);
                    }
                    // If every value slot except the approver is empty, no summary is passed at
                    // all. An approver name alone does not keep the row.
                    if ((((((summaryRow[1] == "") && (summaryRow[3] == "")) && ((summaryRow[4] == "") && (summaryRow[5] == ""))) && ((summaryRow[6] == "") && (summaryRow[7] == ""))) && ((summaryRow[8] == "") && (summaryRow[9] == ""))))
                    {
                        summaryRow = null;
                    }
                    // The browser is refreshed before its document text is replaced with the new
                    // report.
                    this.ReportBrowser.Refresh();
                    this.ReportBrowser.DocumentText = ReceiptBuilder.BuildReportWithHeader(reportTitle, this.columnNames, this.ColumnRows, summaryRow, isDefaultMode, null);
                }
                else
                {
                    // This path covers mixed approvers or a zero total weight, and its row has a
                    // label and four plain totals, with no weighted values.
                    string[] textList = new string[] { StringTable.Lookup2(-1896047627 >> 3 ^ -237571786), "", "", "", "" };
                    // These four slots use the same last four checklist items as slots 6 to 9
                    // above, under the same rule of more than one checked column.
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 4) && (checkedCount > 1))
                    {
                        textList[1] = Utils.ToNumberString(totalMaximum, true);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 3) && (checkedCount > 1))
                    {
                        textList[2] = Utils.ToNumberString(totalActual, true);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 2) && (checkedCount > 1))
                    {
                        textList[3] = Utils.ToNumberString(totalTarget, true);
                    }
                    if (this.ColumnsCheckList.GetItemChecked(this.ColumnsCheckList.Items.Count - 1) && (checkedCount > 1))
                    {
                        textList[4] = Utils.ToNumberString(totalScore, true);
                    }
                    // If none of the four totals is shown, null is passed so the report has no
                    // summary row.
                    if ((textList[1] == "") && (textList[2] == "") && (textList[3] == "") && (textList[4] == ""))
                    {
                        textList = null;
                    }
                    this.ReportBrowser.Refresh();
                    // Both branches call the builder with the same title, headers, rows and mode.
                    // Only the summary array differs.
                    this.ReportBrowser.DocumentText = ReceiptBuilder.BuildReportWithHeader(reportTitle, this.columnNames, this.ColumnRows, textList, isDefaultMode, null);
                }
            }
        }
    }
}
