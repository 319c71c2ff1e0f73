/*
 * Builds a tabular report of date-bounded records and shows it as HTML in ReportBrowser.
 * OnViewTypeChanged sends PeriodModeBox index 0 to LoadReport and any other index to BuildReport.
 * LoadReport builds a header string and a WHERE clause from up to three filter boxes, then reads
 * the query rows into full-width arrays. It keeps only the checked columns and adds up the numeric
 * columns into a totals row. The layout of that totals row depends on the selected software and
 * DocumentType. LoadReport replaces the _Titles and ColumnRows fields on every run, and
 * FormatBalanceNote and BuildHeaderText supply text for single cells and for the header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using ValdaLor.Controls;
using PersianDateUtilities;
using ReceiptPrinting;
using Database.Maintenance;
//------------------------------------------------------------------------------
namespace EasyAccPlusServer.Report
{
	public partial class AllFactorReportForm : LocalForm
	{
        #region Code

        /// <summary>
        /// Combines the conditions built from the two account boxes into one header text, or
        /// returns an empty string when neither box gives a condition.
        /// </summary>
        private string BuildHeaderText()
        {
            string fi = Account1Box.Text;
            string ti = Account2Box.Text;

            // The separator is found with IndexOf, and the text is cut so that the character just
            // before it is dropped too. For example, a separator at index 5 gives Substring(0, 4).
            // A result of 0 (separator at the start) or -1 (absent) leaves the text whole.
            int ii = fi.IndexOf(StringTable2.StringTable.Lookup2(48960));
            if (ii > 0)
            {
                fi = fi.Substring(0, ii - 1);
            }

            ii = ti.IndexOf(StringTable2.StringTable.Lookup2(48960));
            if (ii > 0)
            {
                ti = ti.Substring(0, ii - 1);
            }


            string cAsc1 = BuildAccountCondition(fi);
            string cAsc2 = BuildAccountCondition(ti);

            if (cAsc1 == "" && cAsc2 == "")
            {
                return "";
            }

            // The looked-up prefix comes first. After each present condition a suffix is added
            // when its Detail flag is false, and a joining text goes between the two conditions
            // only when both are present.
            string sreturn = StringTable2.StringTable.Lookup2(183052);
            if (cAsc1 != "")
            {
                sreturn += cAsc1;
                if (!Asc1Detail)
                {
                    sreturn += StringTable2.StringTable.Lookup2(183076);
                }
            }
            if (cAsc1 != "" && cAsc2 != "")
            {
                sreturn += StringTable2.StringTable.Lookup2(183102);
            }
            if (cAsc2 != "")
            {
                sreturn += cAsc2;
                if (!Asc2Detail)
                {
                    sreturn += StringTable2.StringTable.Lookup2(183076);
                }
            }
            return sreturn;
        }

        #endregion Code

        #region Report

        private void OnPrintClick(object sender,EventArgs e)
        {
            ReportBrowser.ShowPrintDialog();
        }

        private void OnPrintPreviewClick(object sender,EventArgs e)
        {
            ReportBrowser.ShowPrintPreviewDialog();
        }

        private void OnPageSetupClick(object sender,EventArgs e)
        {
            ReportBrowser.ShowPageSetupDialog();
        }

        /// <summary>
        /// Index 0 of PeriodModeBox reloads the flat report; every other index goes to BuildReport.
        /// </summary>
        private void OnViewTypeChanged(object sender,EventArgs e)
        {
            if (PeriodModeBox.SelectedIndex == 0)
            {
                LoadReport();
            }
            else
            {
                BuildReport();
            }
        }
 
        private void LoadReport()
        {
            // With no checked columns the method shows a message and returns before _Titles is
            // reset, so the report already shown stays unchanged.
            if (ColumnsList.CheckedItems.Count == 0)
            {
                MessageBoxFa.Show(StringTable2.StringTable.Lookup2(610660), StringTable2.StringTable.Lookup2(35164), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            DateTime? fmDt = FromDatePicker.Value;
            DateTime? toDt = EndDateBox.Value;

            // Fresh lists on each run keep rows from piling up across reloads.
            _Titles = new List<string>();
            ColumnRows = new List<string[]>();
            string sAgoom = "";
            string sAgoom1 = "";
            string sAgoom2 = "";
            string sDet = "";

            // Index 0 counts as "no filter". If the cast to FactorItem fails, the empty catch
            // leaves this filter's strings unset, so the filter is skipped.
            if (FirstFilterBox.SelectedIndex > 0)
            {

                try
                {
                    var fi = (FactorItem)FirstFilterBox.SelectedItem;
                    sAgoom = StringTable2.StringTable.Lookup2(610732) + fi.Index.ToString() + StringTable2.StringTable.Lookup2(101764);
                    sDet = StringTable2.StringTable.Lookup2(610802) + fi.Title;
                }
                catch
                {
                }
            }

            string s1 = "";

            if (SecondFilterBox.SelectedIndex > 0)
            {
                try
                {
                    var fi = (FactorItem)SecondFilterBox.SelectedItem;
                    sAgoom1 = StringTable2.StringTable.Lookup2(610830) + fi.Index.ToString() + StringTable2.StringTable.Lookup2(101764);
                    s1 = StringTable2.StringTable.Lookup2(610880) + fi.Title;
                }
                catch
                {
                }
            }

            string s5 = "";

            if (TertiaryFilterCombo.SelectedIndex > 0)
            {
                try
                {
                    var fi = (FactorItem)TertiaryFilterCombo.SelectedItem;
                    sAgoom2 = StringTable2.StringTable.Lookup2(610898) + fi.Index.ToString() + StringTable2.StringTable.Lookup2(101764);
                    s5 = StringTable2.StringTable.Lookup2(610940) + fi.Title;
                }
                catch
                {
                }
            }

            // The header is DesCode() followed by the titles of the chosen filters. Each date is
            // added only when its picker has a value, with its digits converted to Persian.
            string su = DesCode() + sDet + s1 + s5;
            if (fmDt.HasValue)
            {
                su += StringTable2.StringTable.Lookup2(610962) + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(fmDt.Value));
            }

            if (toDt.HasValue)
            {
                su += StringTable2.StringTable.Lookup2(610990) + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(toDt.Value));
            }

            // bAbslt stays true unless ModeComboBox index 1 is selected, and is passed unchanged
            // to BuildReportWithHeader.
            bool bAbslt = true;
            if (ModeComboBox.SelectedIndex == 1)
            {
                bAbslt = false;
            }

            foreach (var si in ColumnsList.CheckedItems)
            {
                _Titles.Add(si.ToString());
            }
             
            Utils.OpenConnection();

            // The trailing "1=1" keeps the WHERE clause valid when all three filter fragments are
            // empty. The sort text is appended after it.
            string sQuery = "SELECT * FROM (" + ChooseCode() + ") WHERE " + sAgoom + sAgoom1 + sAgoom2 + "1=1"
																																			  + BuildSortDescription();

            // For the Factor, Asset and Taxpayer software the inner query comes from
            // hdrAccountingCommand instead of ChooseCode. The filters and the sort stay the same.
            if (Constants.Softwares.Factor == AppState.ProgramSettings.SelectedSoftware || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Asset || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Taxpayer)
            {
                sQuery = "SELECT * FROM (" + hdrAccountingCommand() + ") WHERE " + sAgoom + sAgoom1 + sAgoom2 + "1=1"
																																			  + BuildSortDescription();
            }



            // Both nullable dates go to GetDateCmd with a looked-up column name. The same name is
            // read and formatted as a date in every row below.
            IDataReader dr = Utils.GetDateCmd(sQuery, StringTable2.StringTable.Lookup2(611084), fmDt, toDt).ExecuteReader();

            // Running sums, one for each summed column. mnfy is added to only in the accounting
            // branch.
            double fct = 0;

            double atfm = 0;
            double mlyt = 0;
            double mnfy = 0;
            double tadi = 0;
            double tatl = 0;
            double tkhfif = 0;
            double rwF = 0;

            int ktAdd = 0;
            // ktAdd is a 1-based row counter and is written as the first cell of each row.
            while (dr.Read())
            {
                ktAdd++;

                int srw = 0;
                // r is sized to all list items and filled in a fixed order. The projection below
                // takes r[i] for each checked item i, so this fill order has to match the order of
                // the ColumnsList items. Any slots past the last filled cell stay null.
                string[] r = new string[ColumnsList.Items.Count];
                r[srw++] = ktAdd.ToString();

                r[srw++] = dr[StringTable2.StringTable.Lookup2(610632)].ToString();

                // Three date columns are each parsed with DateTime.Parse and then shown in a
                // different display format. A value that cannot be parsed throws and stops the
                // load.
                r[srw++] = PersianDateHelper.FormatDateWithTextualFallback(DateTime.Parse(dr[StringTable2.StringTable.Lookup2(611098)].ToString()));
                r[srw++] = dr[StringTable2.StringTable.Lookup2(611128)].ToString();

                r[srw++] = dr[StringTable2.StringTable.Lookup2(611142)].ToString();

                r[srw++] = dr[StringTable2.StringTable.Lookup2(611152)].ToString();

                r[srw++] = dr[StringTable2.StringTable.Lookup2(51760)].ToString();

                r[srw++] = dr[StringTable2.StringTable.Lookup2(429716)].ToString();

                r[srw++] = dr[StringTable2.StringTable.Lookup2(183020)].ToString();

                r[srw++] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(dr[StringTable2.StringTable.Lookup2(611084)].ToString()));

                r[srw++] = PersianDateHelper.FormatDateWithFixedPattern(DateTime.Parse(dr[StringTable2.StringTable.Lookup2(611170)].ToString()));

                r[srw++] = dr[StringTable2.StringTable.Lookup2(611202)].ToString();

                // Numeric cells are parsed from their string form with double.Parse under the
                // current culture, then formatted with ToNumberString.
                r[srw++] = Utils.ToNumberString(double.Parse(dr[StringTable2.StringTable.Lookup2(611216)].ToString()), true);

                r[srw++] = Utils.ToNumberString(double.Parse(dr[StringTable2.StringTable.Lookup2(611250)].ToString()), true);

                r[srw++] = Utils.ToNumberString(double.Parse(dr[StringTable2.StringTable.Lookup2(611290)].ToString()), true);

                r[srw++] = Utils.ToNumberString(double.Parse(dr[StringTable2.StringTable.Lookup2(611320)].ToString()), true);

                r[srw++] = Utils.ToNumberString(double.Parse(dr[StringTable2.StringTable.Lookup2(611336)].ToString()), true);

                r[srw++] = Utils.ToNumberString(double.Parse(dr[StringTable2.StringTable.Lookup2(611358)].ToString()), true);

                r[srw++] = Utils.ToNumberString(double.Parse(dr[StringTable2.StringTable.Lookup2(611370)].ToString()), true);
                
                // The accounting branch runs only when the selected software is none of Factor,
                // Taxpayer and Asset and the document is not a PreSellFactor. The same test
                // controls the mnfy sum and the 10-slot totals row, which keeps the two extra
                // cells and their total in step.
                if (Constants.Softwares.Factor != AppState.ProgramSettings.SelectedSoftware && Constants.Softwares.Taxpayer != AppState.ProgramSettings.SelectedSoftware && AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Asset && DocumentType != DocTypes.PreSellFactor)
                {
                    string sDetail = dr[StringTable2.StringTable.Lookup2(611128)].ToString();


                    int Act = int.Parse(dr[StringTable2.StringTable.Lookup2(611386)].ToString());

                    double Fct = double.Parse(dr[StringTable2.StringTable.Lookup2(611414)].ToString());

                    double trp = double.Parse(dr[StringTable2.StringTable.Lookup2(611370)].ToString());

                    int lk = int.Parse(dr[StringTable2.StringTable.Lookup2(611438)].ToString());

                    string sTp = dr[StringTable2.StringTable.Lookup2(611464)].ToString();

                    // FormatBalanceNote is used when Act is positive or when the code column
                    // equals the looked-up value. Any other code goes through TranslateCode.
                    if (Act > 0
                        || dr[StringTable2.StringTable.Lookup2(611494)].ToString() ==
                        StringTable2.StringTable.Lookup2(7304))
                    {
                        r[srw++] = FormatBalanceNote(Act, Fct, trp, lk, sTp, sDetail);
                    }
                    else
                    {
                        r[srw++] = TranslateCode(dr[StringTable2.StringTable.Lookup2(611494)].ToString(), sDetail);
                    }
                    r[srw++] = Utils.ToNumberString(Fct, true);
                }

                // Keeps only the checked columns, in list order. For example, with items 0, 2 and
                // 5 checked, ssr becomes {r[0], r[2], r[5]}, and its length equals the number of
                // titles.
                string[] ssr = new string[_Titles.Count];
                srw = 0;
                for (int i = 0; i < ColumnsList.Items.Count; i++)
                {
                    if (ColumnsList.GetItemChecked(i))
                    {
                        ssr[srw] = r[i];
                        srw++;
                    }
                }

                ColumnRows.Add(ssr);

                // Totals are added for every row no matter which columns are checked. Whether a
                // total is shown is decided later, when the totals row is built.
                fct += double.Parse(dr[StringTable2.StringTable.Lookup2(611370)].ToString());

                atfm += double.Parse(dr[StringTable2.StringTable.Lookup2(611320)].ToString());

                tkhfif += double.Parse(dr[StringTable2.StringTable.Lookup2(611336)].ToString());

                mlyt += double.Parse(dr[StringTable2.StringTable.Lookup2(611358)].ToString());

                tatl +=
                    double.Parse(dr[StringTable2.StringTable.Lookup2(611216)].ToString());

                tadi +=
                    double.Parse(dr[StringTable2.StringTable.Lookup2(611250)].ToString());

                rwF +=
                    double.Parse(dr[StringTable2.StringTable.Lookup2(611290)].ToString());

                if (Constants.Softwares.Factor != AppState.ProgramSettings.SelectedSoftware && Constants.Softwares.Taxpayer != AppState.ProgramSettings.SelectedSoftware && AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Asset && DocumentType != DocTypes.PreSellFactor)
                {
                    mnfy +=
                        double.Parse(dr[StringTable2.StringTable.Lookup2(611414)].ToString());
                }
            }

            // The reader is closed before MainConnection, since the reader is still using the open
            // command.
            dr.Close();
            DatabaseHelper.MainConnection.Close();

            if (Constants.Softwares.Factor != AppState.ProgramSettings.SelectedSoftware && Constants.Softwares.Taxpayer != AppState.ProgramSettings.SelectedSoftware && AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Asset && DocumentType != DocTypes.PreSellFactor)
            {
                // jam is the totals row. Slot 0 is the label, and slots 1 to 9 belong to the last
                // nine list items in order, from Count-9 (tatl) to Count-1 (mnfy). So the summed
                // columns must stay at the end of the list.
                string[] jam = new string[]
                               {
                                   StringTable2.StringTable.Lookup2(611518), "", "", "", "", "", "", "", "", ""
                               };

                // all stays true only when none of the seven summed columns in slots 1 to 7 is
                // checked.
                bool all = true;

                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 9))
                {
                    jam[1] = Utils.ToNumberString(tatl, true);
                    all = false;
                }
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 8))
                {
                    jam[2] = Utils.ToNumberString(tadi, true);
                    all = false;
                }
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 7))
                {
                    jam[3] = Utils.ToNumberString(rwF, true);
                    all = false;
                }

                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 6))
                {
                    jam[4] = Utils.ToNumberString(atfm, true);
                    all = false;
                }
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 5))
                {
                    jam[5] = Utils.ToNumberString(tkhfif, true);
                    all = false;
                }
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 4))
                {
                    jam[6] = Utils.ToNumberString(mlyt, true);
                    all = false;
                }

                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 3))
                {
                    jam[7] = Utils.ToNumberString(fct, true);
                    all = false;
                }

                // When none of those seven are checked, slot 8 stays empty even if its column is
                // checked. Otherwise it gets a looked-up text. Slot 9 shows mnfy either way if its
                // column is checked.
                if (all)
                {
                    if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 2))
                    {
                        jam[8] = "";
                    }

                    if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 1))
                    {
                        jam[9] = Utils.ToNumberString(mnfy, true);
                    }
                }
                else
                {
                    if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 2))
                    {
                        jam[8] = StringTable2.StringTable.Lookup2(10330);
                    }

                    if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 1))
                    {
                        jam[9] = Utils.ToNumberString(mnfy, true);
                    }
                }

                // The totals row is dropped (null) when every slot is empty. For example, with
                // none of the last nine columns checked no footer is printed.
                if (jam[1] == "" && jam[2] == "" &&
                    jam[3] == "" && jam[4] == "" && jam[5] == "" &&
                    jam[6] == ""
					&& jam[7] == ""
					&& jam[8] == ""
					&& jam[9] == "")
                {
                    jam = null;
                }
                // The browser is refreshed and then given the newly generated HTML.
                ReportBrowser.Refresh();
                ReportBrowser.DocumentText = ReceiptBuilder.BuildReportWithHeader(su, _Titles, ColumnRows, jam, bAbslt, null);
            }
            else
            {
                // The non-accounting totals row has eight slots. Slots 1 to 7 map to the last
                // seven items, from Count-7 (tatl) to Count-1 (fct), and a total is filled only
                // when its column is checked.
                string[] jam = new string[]
                               {
                                   StringTable2.StringTable.Lookup2(611518), "", "", "", "", "", "", ""
                               };
 
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 7))
                {
                    jam[1] = Utils.ToNumberString(tatl, true);
                }
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 6))
                {
                    jam[2] = Utils.ToNumberString(tadi, true);
                }
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 5))
                {
                    jam[3] = Utils.ToNumberString(rwF, true);
                }

                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 4))
                {
                    jam[4] = Utils.ToNumberString(atfm, true);
                }
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 3))
                {
                    jam[5] = Utils.ToNumberString(tkhfif, true);
                }
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 2))
                {
                    jam[6] = Utils.ToNumberString(mlyt, true);
                }
                if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 1))
                {
                    jam[7] = Utils.ToNumberString(fct, true);
                }

                // As in the other branch, the row becomes null when no total column is checked.
                if (jam[1] == "" && jam[2] == "" && jam[3] == "" && jam[4] == "" && jam[5] == "" && jam[6] == "" && jam[7] == "")
                {
                    jam = null;
                }
				
				ReportBrowser.Refresh();
                ReportBrowser.DocumentText = ReceiptBuilder.BuildReportWithHeader(su, _Titles, ColumnRows, jam, bAbslt, null);
            }
        }
        /// <summary>
        /// Picks a note from a, f, cr, sk and tp. a == 0 chooses between two texts depending on
        /// whether s matches one of two looked-up values. a == 1 with f exactly equal to cr chooses
        /// by sk: -1, 0, positive (the text wraps tp, so sk = 3 gives prefix + tp + suffix), or any
        /// other value. a == 1 with unequal amounts, and any a &gt; 1, give the same text. A
        /// negative a gives an empty string. The caller passes Act, Fct, trp, lk, sTp and sDetail,
        /// and calls this only when Act &gt; 0 or the code column matches, so a == 0 happens only
        /// through the code match.
        /// </summary>
        private string FormatBalanceNote(int a, double f, double cr, int sk, string tp, string s)
        {
            if (a == 0)
            {
                if (s == StringTable2.StringTable.Lookup2(410158) || s == StringTable2.StringTable.Lookup2(501088))
                {
                    return StringTable2.StringTable.Lookup2(611546);
                }
                else
                {
                    return StringTable2.StringTable.Lookup2(611566);
                }
            }

            if (a == 1)
            {
                if (f == cr)
                {
                    if (sk == -1)
                    {
                        return StringTable2.StringTable.Lookup2(196250);
                    }

                    if (sk == 0)
                    {
                        return StringTable2.StringTable.Lookup2(611582);
                    }
                    if (sk > 0)
                    {
                        return
                            StringTable2.StringTable.Lookup2(611610)
                                                   + tp + StringTable2.StringTable.Lookup2(14236);
                    }
                    return StringTable2.StringTable.Lookup2(446798);
                }
                else
                {
                    return StringTable2.StringTable.Lookup2(611626);
                }
            }
            else if (a > 1)
            {
                return StringTable2.StringTable.Lookup2(611626);
            }

            return "";
        }
        #endregion Report
    }
}
