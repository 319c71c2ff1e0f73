/*
 * Builds the branch cash-flow report from the filters on the form's three tool strips and shows it
 * in the browser pane. GenerateReport turns each chosen filter into SQL fragments for Cash_View
 * and for an optional opening-balance query, and into caption text for the report header. It reads
 * rows one at a time, lays each out in the fixed order of columnsList, and then cuts the row down
 * to the checked columns. The running balance and totals row are kept only while every row has the
 * same employee name. The HTML from ReceiptBuilder then replaces the browser's document.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;
using Database.Maintenance;
using PersianDateUtilities;
using ReceiptPrinting;

namespace EasyAccPlusServer.Report
{
    public partial class FullEXReportForm
    {
        /// <summary>
        /// Reads the filter controls, queries Cash_View and renders the result as HTML. The per-row
        /// layout below must keep the same order as the items of columnsList, because each row is
        /// projected onto the checked items by position.
        /// </summary>
        private void GenerateReport()
        {
            // With no columns checked there is nothing to show, so the method only shows a message
            // and returns.
            int num = this.columnsList.CheckedItems.Count;
            if (num == 0)
            {
                ValdaLor.Controls.MessageBoxFa.Show("لطفا فیلد های مورد نظر را از بخش نمایش انتخاب کنید", "پیغام", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
            }
            else
            {
                DateTime? nullable12 = this.startDatePicker.Value;
                DateTime? nullable13 = this.endDatePicker.Value;
                // Both lists are rebuilt on every run, so nothing from an earlier report is
                // carried into this one.
                this.checkedItemNames = new List<string>();
                this.reportRows = new List<string[]>();
                // Index 1 of modeComboBox is the A5 entry, so this flag is true only for A4. It is
                // passed to BuildReportWithHeader unchanged.
                bool flag3 = true;
                if (this.modeComboBox.SelectedIndex == 1)
                {
                    flag3 = false;
                }
                string text = "";
                string text2 = "";
                // Index 0 adds no branch filter. Each filter below fills a query fragment and a
                // separate header fragment. If the cast fails, the catch leaves both fragments
                // empty.
                if (this.clientComboBox.SelectedIndex > 0)
                {
                    try
                    {
                        ClientChoice client = (ClientChoice)this.clientComboBox.SelectedItem;
                        text = " and [dbBranchemployee].branchId=" + client.Position.ToString() + " ";
                        text2 = " and EmployeeExchange.branchId=" + client.Caption;
                    }
                    catch
                    {
                    }
                }
                string str5 = "";
                string str6 = "";
                if (this.supplierComboBox.SelectedIndex > 0)
                {
                    try
                    {
                        ClientChoice parent = (ClientChoice)this.supplierComboBox.SelectedItem;
                        str5 = " and [dbBranchemployee].parentbranchId=" + parent.Position.ToString() + " ";
                        str6 = " and EmployeeExchange.parentbranchId=" + parent.Caption;
                    }
                    catch
                    {
                    }
                }
                string str7 = "";
                string str8 = "";
                string str9 = "";
                string str10 = "";
                string str11 = "";
                string str12 = "";
                // One branch-code value is written for each table alias the queries use. str7 goes
                // into the main query and into the balance query. str8, str9, str10 and str11 go
                // only into the balance query, and str12 goes only into the header.
                if (this.itemComboBox.SelectedIndex > 0)
                {
                    try
                    {
                        AccountItem unit = (AccountItem)this.itemComboBox.SelectedItem;
                        str7 = " and dbBranch.branchCode=" + unit.Index.ToString() + " ";
                        str8 = " and b.branchCode=" + unit.Index.ToString() + " ";
                        str9 = " and b1.branchCode=" + unit.Index.ToString() + " ";
                        str10 = " and b2.branchCode=" + unit.Index.ToString() + " ";
                        str11 = " and b3.branchCode=" + unit.Index.ToString();
                        str12 = " and b4.branchCode=" + unit.Title;
                    }
                    catch
                    {
                    }
                }
                string str13 = "";
                string str14 = "";
                string str15 = "";
                // When both group boxes are set, only the subgroup (toItemComboBox) filters the
                // query. The main-group branch is used only when no subgroup is chosen.
                if ((this.fromItemComboBox.SelectedIndex > 0) && (this.toItemComboBox.SelectedIndex > 0))
                {
                    try
                    {
                        AccountItem subGroup = (AccountItem)this.toItemComboBox.SelectedItem;
                        str15 = " and adminGroup=" + subGroup.Index.ToString() + " ";
                        str13 = " and groupId=" + subGroup.Title;
                    }
                    catch
                    {
                    }
                }
                else if ((this.fromItemComboBox.SelectedIndex > 0) && (this.toItemComboBox.SelectedIndex <= 0))
                {
                    try
                    {
                        AccountItem mainGroup = (AccountItem)this.fromItemComboBox.SelectedItem;
                        str15 = StringTable2.StringTable.Lookup2(760582) + mainGroup.Index.ToString() + " ";
                        str14 = " and b1.branchGroup=" + mainGroup.Title;
                    }
                    catch
                    {
                    }
                }
                string str16 = "";
                string text89 = "";
                string empName = "";
                // type stays 0 unless a type or code is picked in mode 0 or 1. A failed cast gives
                // -1. A nonzero type is one of the conditions for the opening-balance query below.
                int type = 0;
                string text4 = "";
                if (this.codeModeComboBox.SelectedIndex == 0)
                {
                    if (this.firstCodeComboBox.SelectedIndex > 0)
                    {
                        text4 = "مبلغ .: " + this.firstCodeComboBox.Text;
                        try
                        {
                            type = ((AccountItem)this.firstCodeComboBox.SelectedItem).Index;
                        }
                        catch
                        {
                            type = -1;
                        }
                        str16 = " and [dbBranchEmployeeCash].[type]=" + type.ToString() + " ";
                        text89 = " and EmployeeExchange.exchangeType=" + type.ToString();
                        empName = " and cash.empName=" + type.ToString() + " ";
                    }
                }
                else if (this.codeModeComboBox.SelectedIndex == 1)
                {
                    if (this.secondCodeComboBox.SelectedIndex > 0)
                    {
                        text4 = "مبلغ .: " + this.secondCodeComboBox.Text;
                        try
                        {
                            type = ((AccountItem)this.secondCodeComboBox.SelectedItem).Index;
                        }
                        catch
                        {
                            type = -1;
                        }
                        str16 = " and [dbBranchEmployeeCash].[type]=" + type.ToString() + " ";
                        text89 = " and EmployeeExchange.exchangeType=" + type.ToString();
                        empName = " and cash.empName=" + type.ToString() + " ";
                    }
                }
                else if (!string.IsNullOrEmpty(this.codeTextBox.Text))
                {
                    text4 = "مبلغ پرداختی شناور .: " + this.codeTextBox.Text.Trim();
                    double amount;
                    if (double.TryParse(this.codeTextBox.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out amount))
                    {
                        str16 = " and [Amount]=" + amount.ToString(CultureInfo.InvariantCulture) + " ";
                    }
                }
                // Header caption: the display fragments of every active filter, followed by the
                // date range as Persian-digit dates.
                string str18 = "و :" + text2 + str6 + str12 + str14 + str13 + text4;
                if (nullable12.HasValue)
                {
                    str18 = str18 + " از تاریخ : " + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(nullable12.Value));
                }
                if (nullable13.HasValue)
                {
                    str18 = str18 + " تا تاریخ : " + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(nullable13.Value));
                }
                string str19 = "";
                if (nullable12.HasValue)
                {
                    str19 = " و : " + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(nullable12.Value));
                }
                // Totals row. The first cell comes from the string table, and the other three
                // cells are filled after the rows are read.
                string[] item = new string[] { StringTable2.StringTable.Lookup2(614984), "", "", "" };
                // Opening-balance row. Its first cell is the start date, and its second cell gets
                // the balance brought forward, if one is computed.
                string[] strArray2 = new string[] { str19, "" };
                // The header names follow list order, which matches the order of the projected row
                // cells.
                foreach (object obj3 in this.columnsList.CheckedItems)
                {
                    this.checkedItemNames.Add(obj3.ToString());
                }
                ValdaLor.Code.Utils.OpenConnection();
                double balance = 0.0;
                double num5 = 0.0;
                double num6 = 0.0;
                string text10 = "";
                // The balance brought forward is computed only when a type or code is selected, no
                // branch, parent-branch or group filter is set, and the checkbox is ticked. In
                // every other case the report has no opening row.
                if (((type != 0) && (text == "")) && ((str5 == "") && ((str15 == "") && this.includeBalanceCheckBox.Checked)))
                {
                    double num7 = 0.0;
                    text10 = StringTable2.StringTable.Lookup2(821186) + text89 + str11 + StringTable2.StringTable.Lookup2(821568);
                    // The dated segments are appended only when a start date exists. Each segment
                    // is combined with the same type filter and branch-code fragment as the main
                    // query.
                    if (nullable12.HasValue)
                    {
                        text10 = text10 + StringTable2.StringTable.Lookup2(821610) + str16 + str7;
                        text10 = text10 + StringTable2.StringTable.Lookup2(822062) + str16 + str7;
                        text10 = text10 + StringTable2.StringTable.Lookup2(822594) + str16 + str7;
                        text10 = text10 + StringTable2.StringTable.Lookup2(823148) + str16 + str7;
                        text10 = text10 + StringTable2.StringTable.Lookup2(823708) + str16 + str8;
                        text10 = text10 + StringTable2.StringTable.Lookup2(824322) + str16 + str9;
                        text10 = text10 + StringTable2.StringTable.Lookup2(824914) + str16 + str7;
                        text10 = text10 + StringTable2.StringTable.Lookup2(825314) + empName + str10;
                        text10 = text10 + StringTable2.StringTable.Lookup2(826030);
                    }
                    text10 = text10 + StringTable2.StringTable.Lookup2(826214);
                    OleDbCommand _tcmd = new OleDbCommand(text10, DatabaseHelper.MainConnection);
                    if (nullable12.HasValue)
                    {
                        // Only the date part of the start value is bound, so any time of day on
                        // the picker is ignored.
                        _tcmd.Parameters.AddWithValue("@DateFrom", nullable12.Value.Date);
                    }
                    OleDbDataReader _tdrd = _tcmd.ExecuteReader();
                    // With no result row, num7 stays 0 and the opening balance is zero.
                    if (_tdrd.HasRows)
                    {
                        _tdrd.Read();
                        num7 = double.Parse(_tdrd["تجمیعی"].ToString());
                    }
                    _tdrd.Close();
                    // The opening amount is shown only if the last two columns (deposit and
                    // balance) are checked and more than two columns are checked in all.
                    if ((this.columnsList.GetItemChecked(this.columnsList.Items.Count - 1) && this.columnsList.GetItemChecked(this.columnsList.Items.Count - 2)) && (num > 2))
                    {
                        strArray2[1] = ValdaLor.Code.Utils.ToNumberString(num7, false);
                    }
                    else
                    {
                        strArray2 = null;
                    }
                    // The running balance starts from the amount brought forward. For example,
                    // 1000 brought forward plus a first row with a deposit of 500 and a withdrawal
                    // of 200 shows 1300.
                    balance += num7;
                }
                else
                {
                    strArray2 = null;
                }
                // Rows are sorted by date, then by time, then by GetOrderByColumns(), which
                // returns "id". The $CONST$ marker is left in the text passed to GetDateCmd along
                // with the date column name and both optional bounds.
                string text11 = "select * from Cash_View where Date_ is not null and $CONST$ " + text + str5 + str7 + str15 + str16 + " order by Date_,[dateTime]," + this.GetOrderByColumns();
                // The Inventory build removes two fragments, looked up from the string table, from
                // the finished query text.
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory)
                {
                    text11 = text11.Replace(StringTable2.StringTable.Lookup2(864470), "");
                    text11 = text11.Replace(StringTable2.StringTable.Lookup2(864502), "");
                }
                OleDbCommand _tcmd2 = ValdaLor.Code.Utils.GetDateCmd(text11, "Date_", nullable12, nullable13);
                OleDbDataReader _tdrd2 = _tcmd2.ExecuteReader();
                // flag5 turns false as soon as any row's empName differs from the first row's, and
                // it never turns true again. After that, balance cells are blank and no totals row
                // is produced.
                bool flag5 = true;
                bool flag6 = true;
                string str24 = "";
                int num8 = 0;
                while (_tdrd2.Read())
                {
                    if (flag6)
                    {
                        str24 = _tdrd2["empName"].ToString();
                        flag6 = false;
                    }
                    if (str24 != _tdrd2["empName"].ToString())
                    {
                        flag5 = false;
                    }
                    num8++;
                    byte index = 0;
                    // The full row has one slot for each item of columnsList. That is 26 slots in
                    // general and 25 in Inventory, where the constructor removes the item at index
                    // 12.
                    string[] strArray3 = new string[this.columnsList.Items.Count];
                    strArray3[index++] = num8.ToString();
                    strArray3[index++] = _tdrd2["empName"].ToString();
                    strArray3[index++] = PersianDateHelper.FormatDateWithTextualFallback(DateTime.Parse(_tdrd2["Date_"].ToString()));
                    strArray3[index++] = _tdrd2["Time_"].ToString();
                    strArray3[index++] = _tdrd2["TypeTxt"].ToString();
                    strArray3[index++] = _tdrd2["discription"].ToString();
                    strArray3[index++] = _tdrd2["refCode"].ToString();
                    strArray3[index++] = _tdrd2["attach"].ToString();
                    strArray3[index++] = _tdrd2["attachTxt"].ToString();
                    strArray3[index++] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(_tdrd2["E_efficiencyDateTime"].ToString()));
                    strArray3[index++] = PersianDateHelper.FormatDateWithFixedPattern(DateTime.Parse(_tdrd2["E_exchangeDateTime"].ToString()));
                    strArray3[index++] = _tdrd2["avgCash"].ToString();
                    // In Inventory the fitType cell is skipped, so every later value moves down
                    // one slot to match the shortened list.
                    if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
                    {
                        // A fitType of 0 or less leaves the cell empty rather than showing its
                        // text.
                        if (int.Parse(_tdrd2["fitType"].ToString()) > 0)
                        {
                            strArray3[index++] = _tdrd2["fitTypeTxt"].ToString();
                        }
                        else
                        {
                            strArray3[index++] = "";
                        }
                    }
                    strArray3[index++] = _tdrd2["branchTxt"].ToString();
                    strArray3[index++] = _tdrd2["branchName"].ToString();
                    strArray3[index++] = _tdrd2["AmountLetter"].ToString();
                    strArray3[index++] = _tdrd2["date"].ToString();
                    strArray3[index++] = _tdrd2["Time_"].ToString();
                    strArray3[index++] = _tdrd2["id"].ToString();
                    strArray3[index++] = ValdaLor.Classes.StringTools.AddHiddenChar(_tdrd2["PcName"].ToString());
                    strArray3[index++] = ValdaLor.Classes.StringTools.AddHiddenChar(_tdrd2["Server"].ToString());
                    strArray3[index++] = _tdrd2["endExpertName"].ToString();
                    strArray3[index++] = _tdrd2["estFValueTxt"].ToString();
                    strArray3[index++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(_tdrd2["MinusCharge"].ToString()), false);
                    strArray3[index++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(_tdrd2["PluseCharge"].ToString()), false);
                    // Withdrawals and deposits are summed for the totals row, and each row's net
                    // amount (deposit minus withdrawal) is added to the running balance.
                    num5 += double.Parse(_tdrd2["MinusCharge"].ToString());
                    num6 += double.Parse(_tdrd2["PluseCharge"].ToString());
                    balance += double.Parse(_tdrd2["PluseCharge"].ToString()) - double.Parse(_tdrd2["MinusCharge"].ToString());
                    if (flag5)
                    {
                        strArray3[index++] = ValdaLor.Code.Utils.ToNumberString(balance, false);
                    }
                    else
                    {
                        strArray3[index++] = "";
                    }
                    // Copies the checked slots in order into a row sized to the checked count. For
                    // example, with only columns 0, 1 and 25 checked, the row holds the row
                    // number, the name and the balance.
                    byte num10 = 0;
                    string[] strArray4 = new string[this.checkedItemNames.Count];
                    for (int i = 0; i < this.columnsList.Items.Count; i++)
                    {
                        if (this.columnsList.GetItemChecked(i))
                        {
                            strArray4[num10] = strArray3[i];
                            num10 += 1;
                        }
                    }
                    this.reportRows.Add(strArray4);
                }
                _tdrd2.Close();
                // The reader is closed before the shared main connection, and both are closed
                // before any HTML is built.
                DatabaseHelper.MainConnection.Close();
                // When no rows were read, flag5 is still true, so the totals can still show zero
                // sums or the opening balance.
                if (flag5)
                {
                    // The last three items of columnsList are withdrawal, deposit and balance, so
                    // each total is filled only if its column is checked.
                    if (this.columnsList.GetItemChecked(this.columnsList.Items.Count - 3))
                    {
                        item[1] = ValdaLor.Code.Utils.ToNumberString(num5, false);
                    }
                    if (this.columnsList.GetItemChecked(this.columnsList.Items.Count - 2))
                    {
                        item[2] = ValdaLor.Code.Utils.ToNumberString(num6, false);
                    }
                    if (this.columnsList.GetItemChecked(this.columnsList.Items.Count - 1))
                    {
                        item[3] = ValdaLor.Code.Utils.ToNumberString(balance, false);
                    }
                    // If none of the three amount columns is checked, the totals row is dropped
                    // completely.
                    if ((item[1] == "") && ((item[2] == "") && (item[3] == "")))
                    {
                        item = null;
                    }
                }
                else
                {
                    item = null;
                }
                this.reportBrowser.Refresh();
                // The opening row and totals row may each be null at this point; in that case the
                // builder gets no such row.
                this.reportBrowser.DocumentText = ReceiptBuilder.BuildReportWithHeader(str18, this.checkedItemNames, this.reportRows, item, flag3, strArray2);
            }
        }
    }
}
