/*
 * Fills the factor list view from the database and builds the commitment text shown in some of its
 * cells. LoadFactors picks a query template from the string table, runs it through
 * Utils.GetDateCmd limited to the date pickers' range on Factors.Date, and turns each row into a
 * ListViewItem whose cells follow the current column headers. While reading rows it adds up
 * TotalAmount and keeps every item in AllItems. Afterwards it disables the row-dependent buttons
 * and reapplies any search text. The two GetCommitmentText overloads and GetCommitmentDays choose
 * their wording from the form's docType field, not from the local docType string inside
 * LoadFactors.
 */
using System;
using ValdaLor.Forms;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using AppState;
using StringTable2;
using Database.Maintenance;
using PersianDateUtilities;

namespace EasyAccPlusServer.Factor
{
    /// <summary>
    /// فرم لیست فاکتورها
    /// </summary>
    public partial class FactorListForm : LocalForm
    {
        #region پر کردن ليست
        /// <summary>
        /// پر کردن ليست
        /// </summary>
        private void LoadFactors()
        {
            // The list is hidden while it is rebuilt and shown again once all rows and buttons are
            // set.
            this.FactorListView.Visible = false;
            DateTime? fromDate = StartDatePicker.Value;
            DateTime? toDate = EndDatePicker.Value;
            FactorListView.Items.Clear();
            // AllItems is cleared with the view so both start empty; AllItems keeps the full
            // loaded set, and its count is compared with SearchCount further down.
            AllItems.Clear();

            // This local string shadows the form's docType field and is spliced into the SQL text;
            // for any combo index other than 1 or 2 it stays empty, so nothing is inserted at that
            // point of the query.
            string docType = "";
            if (SentComboBox.SelectedIndex == 1)
            {
                docType = StringTable.Lookup2(1146942448 ^ 1145977666);
            }
            else if (SentComboBox.SelectedIndex == 2)
            {
                docType = StringTable.Lookup2(1334450061 ^ 1335418729);
            }

            // Reset here because each read row adds its Total to it.
            TotalAmount = 0;
            // The connection must stay open while the reader runs; it is closed only after the
            // reader is closed.
            Utils.OpenConnection();

            // The query is a template piece, the column list from GetHeaderText, the docType
            // fragment, another template piece and the sort text from BuildSortText, joined in
            // that order.
            string selectQuery = StringTable.Lookup2(-533453086 ^ -532843478) + GetHeaderText() +
                StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1732190691) + docType +
                StringTable.Lookup2(1365481352 ^ 1365951626) + BuildSortText();
            // For these three software kinds the whole query is replaced by a second template that
            // uses GetPreSellHeaderText for its columns.
            if (ProgramSettings.SelectedSoftware == Constants.Softwares.Factor || ProgramSettings.SelectedSoftware == Constants.Softwares.Asset || ProgramSettings.SelectedSoftware == Constants.Softwares.Taxpayer)
            {
                selectQuery = StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573515645) + GetPreSellHeaderText() +
                    StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585945351) + docType +
                    StringTable.Lookup2(-1532040164 ^ -1532510434) + BuildSortText();
            }

            // Filtering by date is left to GetDateCmd, given the field name and the two nullable
            // picker values.
            OleDbDataReader GetSellFactorsList = Utils.GetDateCmd(selectQuery, "Factors.Date",
                fromDate, toDate).ExecuteReader();
            while (GetSellFactorsList.Read())
            {
                string ProfitString = "";
                string CheckProfitString = "";
                string RialProfitString = "";
                string TaxString = "";

                // Percent suffixes are built only when ShowPercent is 2; otherwise all four
                // strings stay empty and amount cells show plain numbers.
                if (Utils.DisplayData.ShowPercent == 2)
                {
                    double fee = double.Parse(GetSellFactorsList["Fee"].ToString());
                    double reFee = double.Parse(GetSellFactorsList["ReFee"].ToString());
                    // The base for the percentages is Total plus Fee minus ReFee.
                    double total = double.Parse(GetSellFactorsList["Total"].ToString()) + fee - reFee;

                    double profitPer = 0;
                    if (fee != 0)
                    {
                        // Example: Total 100, Fee 20, ReFee 0 gives total 120, so the suffix shows
                        // 20*100/120, about 16.67%.
                        profitPer = fee * 100 / total;
                        ProfitString = " (" + Utils.ToNumberString(profitPer, false) + "%)";
                    }

                    double reProfitPer = 0;
                    if (reFee != 0)
                    {
                        // ReFee is measured against total without the fee: Total 100, Fee 20,
                        // ReFee 10 gives total 110, then 10*100/90, about 11.11%.
                        reProfitPer = reFee * 100 / (total - fee);
                        CheckProfitString = " (" + Utils.ToNumberString(reProfitPer, false) + "%)";
                    }

                    double rialProfit = double.Parse(GetSellFactorsList["RialFee"].ToString());
                    double rialReProfit = double.Parse(GetSellFactorsList["RReFee"].ToString());
                    double rialTotal = double.Parse(GetSellFactorsList["RTotal"].ToString());

                    double percent = 0;
                    if (rialProfit != 0)
                    {
                        // The rial profit is taken as a share of RTotal as read, with no fee
                        // adjustment.
                        percent = rialProfit * 100 / rialTotal;
                        RialProfitString = " (" + Utils.ToNumberString(percent, false) + "%)";
                    }

                    double rePercent = 0;
                    if (rialReProfit != 0)
                    {
                        rePercent = rialReProfit * 100 / (rialTotal - rialProfit);
                        // The rial re-profit percent goes into TaxString, which is appended to the
                        // tax column cells below.
                        TaxString = " (" + Utils.ToNumberString(rePercent, false) + "%)";
                    }
                }
                // i is the next cell slot and starts at 1, so slot 0 is never written; only
                // columns that match a branch and are not skipped advance it.
                int i = 1;
                String[] item = new String[FactorListView.Columns.Count];

                for (int j = 0; j < FactorListView.Columns.Count; j++)
                {
                    string temp = FactorListView.Columns[j].Text;
                    // A header such as "X (%)" is cut back to "X" so percent-marked columns match
                    // the same labels as plain ones.
                    if (temp.Contains("(%)"))
                    {
                        int x = temp.IndexOf('(');
                        temp = temp.Substring(0, x).Trim();
                    }

                    // MapColumnName turns the header label into the reader field name used for
                    // this cell.
                    string dbAlias = MapColumnName(temp);
                    // These headers are copied as the field's raw text.
                    if (temp == StringTable.Lookup2(357530169 ^ 357422689) ||
                        temp == StringTable.Lookup2(1875642110 >> 1 ^ 937468157) ||
                        temp == StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 798674401) ||
                        temp == StringTable.Lookup2(1598480113 << 3 ^ -97090844))
                    {
                        item[i++] = GetSellFactorsList[dbAlias].ToString();
                    }
                    else if (temp == StringTable.Lookup2(-328072437 ^ -328071237))
                    {
                        // The stored date is parsed and rendered again through PersianDateHelper.
                        item[i++] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(GetSellFactorsList[dbAlias].ToString()));
                    }
                    else if (temp == StringTable.Lookup2(~83055647 ^ -83487344) ||
                        temp == StringTable.Lookup2(1598480113 << 3 ^ -96712408) ||
                        temp == StringTable.Lookup2(-247109128 ^ -246425780))
                    {
                        // Plain numeric columns are formatted with ToNumberStringList and get no
                        // suffix.
                        item[i++] = Utils.ToNumberStringList(double.Parse(GetSellFactorsList[dbAlias].ToString()), true);
                    }
                    else if (temp == StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645482305))
                    {
                        // Amount followed by the rial profit percent, which is empty unless
                        // ShowPercent is 2.
                        item[i++] = Utils.ToNumberStringList(double.Parse(GetSellFactorsList[dbAlias].ToString()), true) + RialProfitString;
                    }
                    else if (temp == StringTable.Lookup2(1818851914 >> 1 ^ 910033827))
                    {
                        item[i++] = Utils.ToNumberStringList(double.Parse(GetSellFactorsList[dbAlias].ToString()), true) + TaxString;
                    }
                    else if (temp == StringTable.Lookup2(-700508925 << 3 ^ -1309110032))
                    {
                        item[i++] = Utils.ToNumberStringList(double.Parse(GetSellFactorsList[dbAlias].ToString()), true) + ProfitString;
                    }
                    else if (temp == StringTable.Lookup2(~1937898827 ^ -1938338402))
                    {
                        item[i++] = Utils.ToNumberStringList(double.Parse(GetSellFactorsList[dbAlias].ToString()), true) + CheckProfitString;
                    }
                    else if (temp == StringTable.Lookup2(1038698295 ^ 1038871901))
                    {
                        // Line breaks are replaced with spaces so multi-line text fits on one row
                        // of the list.
                        item[i++] = GetSellFactorsList[dbAlias].ToString().Replace(Environment.NewLine, " ");
                    }
                    else if (temp == StringTable.Lookup2(-1517188674 ^ -1517084042) ||
                        temp == StringTable.Lookup2(1334450061 ^ 1334360989))
                    {
                        // For Factor or Taxpayer software, or when the form's docType is a
                        // pre-sell factor, the commitment cell is skipped; continue moves on
                        // without advancing i.
                        if (ProgramSettings.SelectedSoftware == Constants.Softwares.Factor || ProgramSettings.SelectedSoftware == Constants.Softwares.Taxpayer || this.docType == DocTypes.PreSellFactor)
                            continue;
                        int iExitType = int.Parse(GetSellFactorsList["FactorCommitment"].ToString());
                        double iSend1 = double.Parse(GetSellFactorsList["Send1"].ToString());
                        double iSend2 = double.Parse(GetSellFactorsList["Send2"].ToString());
                        int iSend3 = int.Parse(GetSellFactorsList["Send3"].ToString());
                        string PFullName = GetSellFactorsList["FactorProject"].ToString();
                        // The single | evaluates both sides; a positive commitment type or a Sent
                        // value of "True" uses the detailed overload, otherwise the raw type text
                        // is mapped by the string overload.
                        if (iExitType > 0 | GetSellFactorsList["Sent"].ToString() == "True")
                        {
                            item[i++] = GetCommitmentText(iExitType, iSend1, iSend2, iSend3, PFullName);
                        }
                        else
                        {
                            item[i++] = GetCommitmentText(GetSellFactorsList["FactorCommitment"].ToString());
                        }
                    }
                    else if (temp == StringTable.Lookup2(unchecked(-(634888021)) ^ -635401719))
                    {
                        // A cell is added here only for these two software kinds and only when the
                        // field is empty; in every other case this column adds nothing.
                        if ((ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == Constants.Softwares.AS) && GetSellFactorsList[dbAlias].ToString() == "")
                        {
                            item[i++] = StringTable.Lookup2(-1078188147 ^ -1078669315);
                        }
                    }
                    else
                    {
                        // Remaining headers are compared with TaxText, with and without a suffix;
                        // a match adds the amount with the rial re-profit percent or with the
                        // re-fee percent.
                        string tax = Utils.DisplayData.TaxText + StringTable.Lookup2(-2028777786 >> 6 ^ -32602949);
                        string tax2 = Utils.DisplayData.TaxText;
                        if (temp == tax)
                        {
                            item[i++] = Utils.ToNumberStringList(double.Parse(GetSellFactorsList[dbAlias].ToString()), true) + TaxString;
                        }
                        if (temp == tax2)
                        {
                            item[i++] = Utils.ToNumberStringList(double.Parse(GetSellFactorsList[dbAlias].ToString()), true) + CheckProfitString;
                        }
                    }
                }

                ListViewItem tempListItem = new ListViewItem(item);
                // Tag holds the row ID, and rows with HasFile set get image 0.
                tempListItem.Tag = (int)GetSellFactorsList["ID"];
                if ((bool)GetSellFactorsList["HasFile"])
                {
                    tempListItem.ImageIndex = 0;
                }
                AllItems.Add(tempListItem);
                FactorListView.Items.Add(tempListItem);
                // The sum uses the raw Total field, not the fee-adjusted total used for
                // percentages.
                TotalAmount += double.Parse(GetSellFactorsList["Total"].ToString());
            }
            GetSellFactorsList.Close();
            DatabaseHelper.MainConnection.Close();

            TotalLabel.Text = StringTable.Lookup2(573681882 << 4 ^ 587842566) + Utils.ToNumberStringList(TotalAmount, true) + " " + CurrencyLabel.Currency;
            CountLabel.Text = FactorListView.Items.Count.ToString();

            // The rebuilt list has no selection, so every button that acts on a selected factor is
            // disabled.
            DeleteButton.Enabled = EditButton.Enabled = StarButton.Enabled = PrintButton.Enabled = PrintFishButton.Enabled = false;
            PrintDocumentButton.Enabled = PrintOfficialButton.Enabled = WarehouseDocumentButton.Enabled = CopyButton.Enabled = false;
            SMSButton.Enabled = ConvertFactorButton.Enabled = PostPrintButton.Enabled = FinancialDocumentsButton.Enabled = ProfitReportButton.Enabled = false;
            FactorListView.Visible = true;

            // The show-all controls appear only when SearchCount is positive and more rows were
            // loaded than it allows.
            if (Utils.DisplayData.SearchCount > 0 && AllItems.Count > Utils.DisplayData.SearchCount)
            {
                ShowAllButton.Visible = MoreLabel.Visible = true;
            }
            else
            {
                ShowAllButton.Visible = MoreLabel.Visible = false;
            }

            // The filter is applied again so existing search text still holds after a reload.
            if (!string.IsNullOrEmpty(SearchBox.Text))
                ApplyFilter();
            // An AutoSizeList value of 2 keeps the current column widths.
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(FactorListView);
        }
        #endregion

        #region GetCommitmentText
        /// <summary>
        /// متن تعهد فاکتور
        /// </summary>
        /// <param name="ExitType">نوع تعهد فاکتور</param>
        /// <param name="Day">تعداد روز تعهد فاکتور</param>
        /// <param name="Amount">مقدار تعهد فاکتور</param>
        /// <param name="Argeement">نوع پس از چند روز</param>
        /// <param name="fullsname">ارائه کننده فاکتور</param>
        /// <returns>متن تعهد فاکتور</returns>
        private string GetCommitmentText(int ExitType, double Day, double Amount, int Argeement, string fullsname)
        {
            // Type 0 has one wording for buy and back factors and another for all other document
            // types.
            if (ExitType == 0)
            {
                if (docType == DocTypes.BuyFactor || docType == DocTypes.BackFactor)
                    return StringTable.Lookup2(-2028777786 >> 6 ^ -32171551);
                return StringTable.Lookup2(-412943771 >> 3 ^ -52098142);
            }
            else if (ExitType == 1)
            {
                // Equal Day and Amount means no day offset; the text then depends on Argeement
                // being -1, 0, positive (which adds fullsname) or below -1.
                if (Day == Amount)
                {
                    if (Argeement == -1)
                        return StringTable.Lookup2(-581114260 << 3 ^ -353583090);
                    if (Argeement == 0)
                        return StringTable.Lookup2(~-1491170171 ^ 1491609476);
                    if (Argeement > 0)
                        return StringTable.Lookup2(1642814435 ^ 1642204921) + fullsname + StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725197462);
                    return StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797882143);
                }
                else
                {
                    // When the values differ, a prefix is followed by the offset text from
                    // GetCommitmentDays.
                    return StringTable.Lookup2(-1170450040 ^ -1170928478) + GetCommitmentDays(Day, Amount);
                }
            }
            else if (ExitType > 1)
            {
                if (Day == Amount)
                    return StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774161054);
                else
                    return StringTable.Lookup2(-575178223 ^ -574738629) + GetCommitmentDays(Day, Amount);
            }

            // Reached only for a negative ExitType.
            return "";
        }
        #endregion

        private string GetCommitmentDays(double day, double amount)
        {
            string comDate = "";
            // Example: day 3 and amount 10 give 7, the positive branch; day 10 and amount 3 give
            // -7, which is negated to 7 in the negative branch; equal values return an empty
            // string.
            double getDay = amount - day;
            if (getDay > 0)
            {
                // Sell and return factors use one wording and all other document types another.
                if (docType == DocTypes.SellFactor || docType == DocTypes.ReturnFactor)
                {
                    comDate = StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1373470816) + Utils.ToNumberStringList(getDay, true) + StringTable.Lookup2(-1334629016 ^ -1334633740);
                }
                else
                {
                    comDate = StringTable.Lookup2(-1366920404 ^ -1365984574) + Utils.ToNumberStringList(getDay, true) + StringTable.Lookup2(889421835 ^ 889436055);
                }
            }
            else if (getDay < 0)
            {
                getDay = getDay * -1;
                if (docType == DocTypes.SellFactor || docType == DocTypes.ReturnFactor)
                {
                    comDate = StringTable.Lookup2(-522773462 ^ -523905596) + Utils.ToNumberStringList(getDay, true) + StringTable.Lookup2(-442758292 << 4 ^ 1505788252);
                }
                else
                {
                    comDate = StringTable.Lookup2(1078350760 ^ 1079286398) + Utils.ToNumberStringList(getDay, true) + StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731609747);
                }
            }
            return comDate;
        }

        /// <summary>
        /// Maps the raw FactorCommitment text to display text; a value that matches none of the
        /// entries gives an empty string.
        /// </summary>
        private string GetCommitmentText(string type)
        {
            if (type == StringTable.Lookup2(545179590 ^ 545177626))
            {
                if (docType == DocTypes.BuyFactor || docType == DocTypes.BackFactor)
                {
                    return StringTable.Lookup2(867187413 ^ 867790351);
                }
                return StringTable.Lookup2(561009114 ^ 561579316);
            }
            if (type == StringTable.Lookup2(387941899 ^ 387945535))
                return StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927059297);
            if (type == StringTable.Lookup2(2119356491 ^ 2119355423))
                return StringTable.Lookup2(387941899 ^ 387826041);
            // This entry maps to the literal "(%)" rather than to a string-table value.
            if (type == StringTable.Lookup2(~595789524 ^ -595794617))
                return "(%)";

            return "";
        }
    }
}
