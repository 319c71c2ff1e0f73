/*
 * Builds a filtered report of history records as an HTML document shown in a browser control, and
 * handles the form's export, date preset, code mode, panel and view controls. BuildReport turns
 * each filter control into SQL fragments and a Persian title piece. It may then run a summed query
 * for an opening value, and it reads the main query row by row, keeping a running balance. Only
 * the checked columns are kept, in reportRows and checkedItemNames. The Excel export reuses those
 * two fields and the PDF export reuses the browser's document, so a report has to be built before
 * either works.
 */
namespace EasyAccPlusServer.Report
{
    using Database.Maintenance;
    using EasyAccPlusServer.Properties;
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using PersianDateUtilities;
    using ReceiptPrinting;
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FullEXReportForm : LocalForm
    {
        /// <summary>
        /// Needs at least one checked column; with none it only shows a message and leaves
        /// reportRows, checkedItemNames and the browser as they were.
        /// </summary>
        private void BuildReport()
        {
            int checkedCount = this.columnList.CheckedItems.Count;
            if (checkedCount == 0)
            {
                MessageBoxFa.Show("چند ستون را انتخاب کنید!", "چاپ", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                DateTime? fromDate = this.startDatePicker.Value;
                DateTime? toDate = this.endDatePicker.Value;
                // Both lists are replaced on every build, so the exports always reflect the latest
                // build only.
                this.checkedItemNames = new List<string>();
                this.reportRows = new List<string[]>();
                // Only modeComboBox index 1 gives portrait; any other index, including -1 with
                // nothing selected, keeps landscape.
                bool isLandscap = true;
                if (this.modeComboBox.SelectedIndex == 1)
                {
                    isLandscap = false;
                }
                string clientFilter = "";
                string clientTitle = "";
                // Index 0 means no filter; if the cast in the try fails, both strings stay empty
                // and the filter is dropped without a message.
                if (this.clientComboBox.SelectedIndex > 0)
                {
                    try
                    {
                        ClientChoice selectedItem = (ClientChoice)this.clientComboBox.SelectedItem;
                        // Every filter fragment starts with "and" so it can be appended straight
                        // after a where clause that already holds "1=1".
                        clientFilter = clientFilter + "and his.ID=" + selectedItem.Position.ToString() + ")";
                        clientTitle = clientTitle + " و رویداد " + selectedItem.Caption;
                    }
                    catch
                    {
                    }
                }
                string supplierFilter = "";
                string supplierTitle = "";
                if (this.supplierComboBox.SelectedIndex > 0)
                {
                    try
                    {
                        ClientChoice item2 = (ClientChoice)this.supplierComboBox.SelectedItem;
                        supplierFilter = supplierFilter + "and p1.ID=" + item2.Position.ToString() + ")";
                        supplierTitle = supplierTitle + " و فردی با شمارۀ " + item2.Caption;
                    }
                    catch
                    {
                    }
                }
                string itemFilter = "";
                string itemFilter2 = "";
                string itemFilter3 = "";
                string itemFilter4 = "";
                string itemFilter5 = "";
                string itemTitle = "";
                // One selected item yields five fragments for the different tables and aliases
                // used by the queries below; itemFilter4 and itemFilter5 take their prefix from
                // the string table.
                if (this.itemComboBox.SelectedIndex > 0)
                {
                    try
                    {
                        AccountItem item3 = (AccountItem)this.itemComboBox.SelectedItem;
                        itemFilter = itemFilter + "and his.appl_ID=" + item3.Index.ToString() + ")";
                        itemFilter2 = itemFilter2 + "and p1.EXZone_ID=" + item3.Index.ToString() + ")";
                        itemFilter3 = itemFilter3 + "and p1.ID in(select Person_ID from Appl_Person where Appl_ID=" + item3.Index.ToString() + ")";
                        itemFilter4 = itemFilter4 + StringTable2.StringTable.Lookup2(821008) + item3.Index.ToString() + ")";
                        itemFilter5 = itemFilter5 + StringTable2.StringTable.Lookup2(821078) + item3.Index.ToString();
                        itemTitle = itemTitle + " و برنامۀ " + item3.Title;
                    }
                    catch
                    {
                    }
                }
                string sourceFilter = "";
                string fromItemTitle = "";
                string toItemTitle = "";
                // The to item is read only when a from item is also chosen, and then it replaces
                // the from item. For example, from A and to B gives a DEVICE_ID filter on B and
                // the title " و B", with nothing added for A.
                if (this.fromItemComboBox.SelectedIndex > 0)
                {
                    if (this.toItemComboBox.SelectedIndex > 0)
                    {
                        try
                        {
                            AccountItem item4 = (AccountItem)this.toItemComboBox.SelectedItem;
                            sourceFilter = sourceFilter + "and rec.DEVICE_ID=" + item4.Index.ToString() + ")";
                            toItemTitle = toItemTitle + " و " + item4.Title;
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            AccountItem item5 = (AccountItem)this.fromItemComboBox.SelectedItem;
                            sourceFilter = sourceFilter + "and rec.DEVICE_ID=" + item5.Index.ToString() + ")";
                            fromItemTitle = fromItemTitle + " و " + item5.Title;
                        }
                        catch
                        {
                        }
                    }
                }
                string codeFilter = "";
                string codeFilter2 = "";
                string codeFilter3 = "";
                // devId stays 0 unless a code combo item is chosen, and becomes -1 when the
                // selected item is not an AccountItem; a value of 0 keeps the opening-balance
                // query below from running.
                int devId = 0;
                string codeTitle = "";
                // Modes 0 and 1 read different combos but build the same three fragments from
                // devId.
                if (this.codeModeComboBox.SelectedIndex == 0)
                {
                    if (this.firstCodeComboBox.SelectedIndex > 0)
                    {
                        codeTitle = " و " + this.firstCodeComboBox.Text;
                        try
                        {
                            devId = ((AccountItem)this.firstCodeComboBox.SelectedItem).Index;
                        }
                        catch
                        {
                            devId = -1;
                        }
                        codeFilter = "and p1.DEPT_ID=" + devId.ToString() + ")";
                        codeFilter2 = "and p1.DEPT_ID=" + devId.ToString();
                        codeFilter3 = "and his.ID in(select HISTORY_ID from PersonHis where DEPT_ID=" + devId.ToString() + ")";
                    }
                }
                else if (this.codeModeComboBox.SelectedIndex == 1)
                {
                    if (this.secondCodeComboBox.SelectedIndex > 0)
                    {
                        codeTitle = " و " + this.secondCodeComboBox.Text;
                        try
                        {
                            devId = ((AccountItem)this.secondCodeComboBox.SelectedItem).Index;
                        }
                        catch
                        {
                            devId = -1;
                        }
                        codeFilter = "and p1.DEPT_ID=" + devId.ToString() + ")";
                        codeFilter2 = "and p1.DEPT_ID=" + devId.ToString();
                        codeFilter3 = "and his.ID in(select HISTORY_ID from PersonHis where DEPT_ID=" + devId.ToString() + ")";
                    }
                }
                else if (!string.IsNullOrEmpty(this.codeTextBox.Text))
                {
                    codeTitle = " و " + this.codeTextBox.Text.Trim();
                    long typedCode;
                    if (!long.TryParse(this.codeTextBox.Text.Trim(), out typedCode))
                    {
                        typedCode = -1;
                    }
                    codeFilter = "and p1.DEPT_ID=" + typedCode.ToString() + "";
                }
                // Each title piece is either empty or starts with " و ", so unused filters add
                // nothing to the heading.
                string title = "گزارش خروج ها و ورودهای دستگاه های نوبت های تنظیم شده" + clientTitle + supplierTitle + itemTitle + fromItemTitle + toItemTitle + codeTitle;
                if (fromDate.HasValue)
                {
                    title = title + " از تاریخ " + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(fromDate.Value));
                }
                if (toDate.HasValue)
                {
                    title = title + " تا تاریخ " + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(toDate.Value));
                }
                // This text is only the first cell of openingRow, not part of any query.
                string openingLabel = "where 1=1 and his.DAY_DATE between @bDate and @eDate";
                if (fromDate.HasValue)
                {
                    openingLabel = "where 1=1 and his.DAY_DATE between " + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(fromDate.Value));
                }
                // totalsRow cells: 0 stays blank, 1 holds the first total, 2 the second total, 3
                // the balance; each is filled only when its matching column among the last three
                // is checked.
                string[] totalsRow = new string[] { "", "", "", "" };
                string[] openingRow = new string[] { openingLabel, "" };
                // Header names are kept in list order, the same order selectedValues is filled in
                // for every row.
                foreach (object box in this.columnList.CheckedItems)
                {
                    this.checkedItemNames.Add(box.ToString());
                }
                // One connection serves both queries and is closed after the main reader.
                Utils.OpenConnection();
                double balance = 0.0;
                double firstTotal = 0.0;
                double secondTotal = 0.0;
                string cmdText = "";
                // The opening query runs only when a code was chosen from a combo (devId not 0),
                // there is no client, supplier or source filter, and the balance checkbox is
                // ticked.
                if (((devId != 0) && (clientFilter == "")) && ((supplierFilter == "") && ((sourceFilter == "") && this.includeBalanceCheckBox.Checked)))
                {
                    double openingBalance = 0.0;
                    // The union parts below are added only when there is a start date; the text is
                    // closed by the @fromDate condition appended after them.
                    cmdText = "select sum(year(rec.EF_DATE2))Y1, sum(month(rec.EF_DATE2))m1, sum(day(rec.EF_DATE2))d1 from personnel_history_ext rec left outer join appl prg on (rec.APPL_ID=prg.ID) where (rec.ET_ID<=2) and rec.EF_DATE2 is not null " + codeFilter2 + itemFilter5 + "and (1=1 ";
                    if (fromDate.HasValue)
                    {
                        cmdText = cmdText + " union all select sum(year(rec.F_DATE))Y1, sum(month(rec.F_DATE))m1, sum(day(rec.F_DATE))d1 from personnel_history_ext rec left outer join appl prg on (rec.APPL_ID=prg.ID) and (rec.ES_ID<=2) where rec.F_DATE is not null " + codeFilter + itemFilter;
                        cmdText = cmdText + " union all select sum(year(rec.EF_DATE2))Y1, sum(month(rec.EF_DATE2))m1, sum(day(rec.EF_DATE2))d1 from personnel_history_ext rec left outer join appl prg on (rec.APPL_ID=prg.ID) where (rec.ET_ID<=2) and rec.EF_DATE2 is null " + codeFilter + itemFilter;
                        cmdText = cmdText + " union all select sum(year(rec.F_DATE))Y1, sum(month(rec.F_DATE))m1, sum(day(rec.F_DATE))d1 from personnel_history_ext rec left outer join appl prg on (rec.APPL_ID=prg.ID) and (rec.ES_ID<=2) where rec.F_DATE is null " + codeFilter + itemFilter;
                        cmdText = cmdText + " union all select sum(year(rec.EF_DATE))Y1, sum(month(rec.EF_DATE))m1, sum(day(rec.EF_DATE))d1 from personnel_history_ext rec left outer join appl prg on (rec.APPL_ID=prg.ID) where 1=1 " + codeFilter + itemFilter;
                        cmdText = cmdText + " union all select sum(year(rec.EF_DATE2))Y1, sum(month(rec.EF_DATE2))m1, sum(day(rec.EF_DATE2))d1 from personnel_history_ext rec left outer join appl prg on (rec.APPL_ID=prg.ID) where 1=1 " + codeFilter + itemFilter2;
                        cmdText = cmdText + " union all select sum(year(rec.F_DATE))Y1, sum(month(rec.F_DATE))m1, sum(day(rec.F_DATE))d1 from personnel_history_ext rec left outer join appl prg on (rec.APPL_ID=prg.ID) where 1=1 " + codeFilter + itemFilter3;
                        cmdText = cmdText + " union all select 0, sum(1*[work_time_length_pl_npl])m1, sum(1*[work_time_length_pl])d1 from appl_calculate where 1=1 " + codeFilter + itemFilter;
                        cmdText = cmdText + " union all select 0, sum(1*[work_time_length_pl_npl_h])m1, sum(1*[work_time_length_pl_h])d1 from appl_calculate where 1=1 " + codeFilter3 + itemFilter4;
                        cmdText = cmdText + " union all select 0, sum(1*[work_time_length_pl_npl_st])m1, sum(1*[work_time_length_pl_st])d1 from appl_calculate where 1=1 ";
                    }
                    cmdText = cmdText + " and rec.EF_DATE=@fromDate)";
                    OleDbCommand command = new OleDbCommand(cmdText, DatabaseHelper.MainConnection);
                    // With no start date, DBNull is bound in place of a date.
                    command.Parameters.AddWithValue("@fromDate", fromDate.HasValue ? (object)fromDate.Value.Date : DBNull.Value);
                    OleDbDataReader reader = command.ExecuteReader();
                    // Only the first row's m1 is used; an empty or non-numeric m1 leaves the
                    // opening value at 0.
                    if (reader.HasRows)
                    {
                        reader.Read();
                        if (!double.TryParse(reader["m1"].ToString(), out openingBalance))
                        {
                            openingBalance = 0.0;
                        }
                    }
                    reader.Close();
                    // The opening row is shown only when the last two columns are checked and more
                    // than two columns are checked in all; if it is hidden, the opening value is
                    // still added to the balance.
                    if (this.columnList.GetItemChecked(this.columnList.Items.Count - 1) && (this.columnList.GetItemChecked(this.columnList.Items.Count - 2) && (checkedCount > 2)))
                    {
                        openingRow[1] = Utils.ToNumberString(openingBalance, false);
                    }
                    else
                    {
                        openingRow = null;
                    }
                    // The running balance starts from the opening value; for example, an opening
                    // value of 10 followed by a row with DAY_COUNT 3 and IS_TIME 0 shows 13.
                    balance += openingBalance;
                }
                else
                {
                    openingRow = null;
                }
                // The main query is passed with DAY_DATE and both dates to Utils.GetDateCmd, which
                // builds the command; BuildFilterClause's text is appended last.
                cmdText = "select subStr(rtrim(rec.ET)+' '+rec.ET_NAME+' '+rec.APPL_NAME,0,50) t,rec.ET_ID,rec.ET_NAME,ISNULL(rec.ET_CODE,2+c.id) ET_CODE,case when CLASS is null then ap1.PERIOD_TYPE else cast(CLASS as varchar) end CLASS,rec.APPL_ID,rec.STATE_DESC,rec.IS_CONFIRM,ISNULL(ap1.IS_CORRECT,0) IS_CORRECT,0 IS_TIME,rec.ID,case when rec.IS_CONFIRM=3 then 'غائب-تنخواه شده-سایر' else case when rec.TIME_SL=0 then '' else EasyAccPlusServer.Code.Classes.tDF.tDF_HHMM(rec.TIME_SL) end end TIME_SL,case when rec.IS_CONFIRM=3 then 'غائب-تنخواه شده-سایر' else case when rec.TIME_PL=0 then '' else EasyAccPlusServer.Code.Classes.tDF.tDF_HHMM(rec.TIME_PL) end end TIME_PL,p4.PERSON_ID,p4.FNAME,p4.LNAME6, SIGN_ID, case when ERROR_MSG<='' then cast(rec.count1 as varchar(127)) else cast(rec.count1 as varchar(127))+' - '+ERROR_MSG end DAY_COUNT from (select personnel_history_ext.person_id id, personnel_history_ext.EF_DATE2 DAY_DATE,personnel_history_ext.START_TIME HOUR_TIME,et.EF_NAME ET,et.EF_NAME ET_NAME,isnull(CONFIRM_ET.EF_NAME,'ثبت نشده') IS_CONFIRM,EFFECT.ef_code ET_CODE,appl.ID APPL_ID,ISNULL(appl_nezam_type.NAME,'') APPL_NAME, 0 TIME_SL, 0 TIME_PL,'' STATE_DESC,0 count1,'' ERROR_MSG from personnel_history_ext left outer join appl on (personnel_history_ext.appl_ID=appl.ID) left outer join appl_nezam_type on (appl.NEZAM_TYPE=appl_nezam_type.id) left outer join ef et on (personnel_history_ext.ET_ID=et.ID) left outer join ef confirm_et on (personnel_history_ext.ES_ID=confirm_et.ID) left outer join ef effect on (et.PARENT_ID=effect.ID) where 1=1 " + clientFilter + supplierFilter + itemFilter + sourceFilter + codeFilter + " and et.EF_NAME not in('ایجاد گردش کار','ایجاد شده در طرح ورود و خروج') " + BuildFilterClause();
                OleDbCommand command2 = Utils.GetDateCmd(cmdText, "DAY_DATE", fromDate, toDate);
                OleDbDataReader reader2 = command2.ExecuteReader();
                // canSum turns false as soon as a row's ID differs from the first row's ID, and it
                // never turns back. With IDs 5, 5, 7, rows 1 and 2 show the balance, row 3 onward
                // shows the fixed text, and there is no totals row.
                bool canSum = true;
                bool isFirst = true;
                string firstId = "";
                for (int i = 0; reader2.Read(); i++)
                {
                    if (isFirst)
                    {
                        firstId = reader2["ID"].ToString();
                        isFirst = false;
                    }
                    if (firstId != reader2["ID"].ToString())
                    {
                        canSum = false;
                    }
                    // The 17 values are written in a fixed order that must match the item order of
                    // columnList, because item j picks rowValues[j]; the list therefore needs at
                    // least 17 items.
                    string[] rowValues = new string[this.columnList.Items.Count];
                    int index = 0;
                    // The first column is a 1-based row number, counted over all rows read.
                    rowValues[index++] = ((i + 1)).ToString();
                    rowValues[index++] = reader2["CLASS"].ToString();
                    rowValues[index++] = reader2["DAY_DATE"].ToString();
                    rowValues[index++] = reader2["HOUR_TIME"].ToString();
                    rowValues[index++] = reader2["ET"].ToString();
                    rowValues[index++] = reader2["IS_CONFIRM"].ToString();
                    rowValues[index++] = reader2["ET_CODE"].ToString();
                    rowValues[index++] = reader2["FNAME"].ToString();
                    rowValues[index++] = reader2["LNAME6"].ToString();
                    rowValues[index++] = reader2["PERSON_ID"].ToString();
                    rowValues[index++] = reader2["SIGN_ID"].ToString();
                    rowValues[index++] = reader2["APPL_NAME"].ToString();
                    rowValues[index++] = reader2["STATE_DESC"].ToString();
                    rowValues[index++] = reader2["ID"].ToString();
                    // DAY_COUNT and IS_TIME are parsed once for display and again for the totals;
                    // IS_TIME is always selected as 0 in the query.
                    rowValues[index++] = Utils.ToNumberString(double.Parse(reader2["DAY_COUNT"].ToString()), false);
                    rowValues[index++] = Utils.ToNumberString(double.Parse(reader2["IS_TIME"].ToString()), false);
                    firstTotal += double.Parse(reader2["DAY_COUNT"].ToString());
                    secondTotal += double.Parse(reader2["IS_TIME"].ToString());
                    // Balance grows by DAY_COUNT minus IS_TIME for each row.
                    balance += double.Parse(reader2["DAY_COUNT"].ToString()) - double.Parse(reader2["IS_TIME"].ToString());
                    if (canSum)
                    {
                        rowValues[index++] = Utils.ToNumberString(balance, false);
                    }
                    else
                    {
                        rowValues[index++] = "سوابق جمع زده نشود";
                    }
                    // Checked columns are packed into a shorter array; for example, if only items
                    // 0, 2 and 16 are checked, the row becomes {row number, DAY_DATE, balance}.
                    int position = 0;
                    string[] selectedValues = new string[this.checkedItemNames.Count];
                    for (int j = 0; j < this.columnList.Items.Count; j++)
                    {
                        if (this.columnList.GetItemChecked(j))
                        {
                            selectedValues[position] = rowValues[j];
                            position++;
                        }
                    }
                    this.reportRows.Add(selectedValues);
                }
                reader2.Close();
                DatabaseHelper.MainConnection.Close();
                // If none of the last three columns is checked, the totals row is dropped, just as
                // it is whenever canSum is false.
                if (canSum)
                {
                    if (this.columnList.GetItemChecked(this.columnList.Items.Count - 3))
                    {
                        totalsRow[1] = Utils.ToNumberString(firstTotal, false);
                    }
                    if (this.columnList.GetItemChecked(this.columnList.Items.Count - 2))
                    {
                        totalsRow[2] = Utils.ToNumberString(secondTotal, false);
                    }
                    if (this.columnList.GetItemChecked(this.columnList.Items.Count - 1))
                    {
                        totalsRow[3] = Utils.ToNumberString(balance, false);
                    }
                    if (((totalsRow[1] == "") && (totalsRow[2] == "")) && (totalsRow[3] == ""))
                    {
                        totalsRow = null;
                    }
                }
                else
                {
                    totalsRow = null;
                }
                this.reportBrowser.Refresh();
                // A null totals or opening row is passed to the builder as it is.
                this.reportBrowser.DocumentText = ReceiptBuilder.BuildReportWithHeader(title, this.checkedItemNames, this.reportRows, totalsRow, isLandscap, openingRow);
            }
        }

        /// <summary>
        /// Excel export needs a built report and at least one header; it writes the stored headers
        /// and rows, not the browser's HTML.
        /// </summary>
        private void OnExportExcelClick(object sender, EventArgs e)
        {
            if ((this.reportBrowser.DocumentText == "") || (this.checkedItemNames.Count == 0))
            {
                MessageBoxFa.Show("ابتدا نمایش را انجام دهید!", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else if (this.saveDialog.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(this.saveDialog.FileName, this.checkedItemNames, this.reportRows);
            }
        }

        /// <summary>
        /// PDF export works from the browser control itself, so it only checks that a document is
        /// there.
        /// </summary>
        private void OnExportPdfClick(object sender, EventArgs e)
        {
            if (this.reportBrowser.DocumentText == "")
            {
                MessageBoxFa.Show("ابتدا نمایش را انجام دهید!", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else
            {
                Utils.ExportPdf(this.reportBrowser);
            }
        }

        /// <summary>
        /// Index 0 leaves the pickers as they are; any other index is passed to Utils.SetDates,
        /// starting from today for both dates.
        /// </summary>
        private void OnDatePresetChanged(object sender, EventArgs e)
        {
            if (this.datePresetBox.SelectedIndex > 0)
            {
                DateTime? inputDateT = new DateTime?(DateTime.Today);
                DateTime? inputDateE = new DateTime?(DateTime.Today);
                Utils.SetDates(this.datePresetBox.SelectedIndex, ref inputDateT, ref inputDateE);
                this.startDatePicker.Value = inputDateT;
                this.endDatePicker.Value = inputDateE;
            }
        }

        /// <summary>
        /// Shows exactly one of the three code inputs, the same one BuildReport reads for each
        /// mode.
        /// </summary>
        private void OnSourceTypeChanged(object sender, EventArgs e)
        {
            if (this.codeModeComboBox.SelectedIndex == 0)
            {
                this.firstCodeComboBox.Visible = true;
                this.secondCodeComboBox.Visible = this.codeTextBox.Visible = false;
            }
            else if (this.codeModeComboBox.SelectedIndex == 1)
            {
                this.secondCodeComboBox.Visible = true;
                this.firstCodeComboBox.Visible = this.codeTextBox.Visible = false;
            }
            else
            {
                this.codeTextBox.Visible = true;
                this.firstCodeComboBox.Visible = this.secondCodeComboBox.Visible = false;
            }
        }

        /// <summary>
        /// Collapses or restores the filter panel and switches the arrow icon to match.
        /// </summary>
        private void OnTogglePanelClick(object sender, EventArgs e)
        {
            if (this.mainSplitter.Panel1Collapsed)
            {
                this.mainSplitter.Panel1Collapsed = false;
                this.mainSplitter.Panel1.Show();
                this.togglePanelButton.Image = Resources.Right_1_16;
            }
            else
            {
                this.mainSplitter.Panel1Collapsed = true;
                this.mainSplitter.Panel1.Hide();
                this.togglePanelButton.Image = Resources.Left_1_16;
            }
        }

        /// <summary>
        /// View 0 shows filterPanelA and columnsList; any other view shows listPanel and
        /// columnList, the list BuildReport reads its columns from.
        /// </summary>
        private void OnViewModeChanged(object sender, EventArgs e)
        {
            if (this.viewSelector.SelectedIndex == 0)
            {
                this.filterPanelA.Visible = this.columnsList.Visible = true;
                this.listPanel.Visible = this.columnList.Visible = false;
            }
            else
            {
                this.filterPanelA.Visible = this.columnsList.Visible = false;
                this.listPanel.Visible = this.columnList.Visible = true;
            }
        }
    }
}
