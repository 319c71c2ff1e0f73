/*
 * Runs a warehouse report from the form's filter controls and shows it as HTML in ReportBrowser.
 * RunReport turns each chosen filter into a WHERE fragment and a title fragment. It wraps the
 * query from GetDocumentFilter in an outer SELECT and passes the optional start and end dates to
 * Utils.GetDateCmd. Each reader row is formatted into a full-width row in a fixed column order,
 * then cut down to the columns checked in lstPivot. CheckedColumnNames and ResultRows are rebuilt
 * on every run and passed, with the title and an optional totals row, to
 * ReceiptBuilder.BuildReportWithHeader.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using ReceiptPrinting;
using ProgramSettings = AppState.ProgramSettings;
using StringTable = StringTable2.StringTable;

namespace EasyAccPlusServer.Report {
    public partial class WarehouseReportForm : LocalForm {
        private void RunReport() {
            int m_I_SelectedThingsInLCB = lstPivot.CheckedItems.Count;

            // With no checked pivot column the method shows a message and returns before it resets
            // the result fields or touches the database.
            if (m_I_SelectedThingsInLCB == 0) {
                MessageBoxFa.Show(StringTable.Lookup2(1814884123 ^ 1814412927), StringTable.Lookup2(1243677558 ^ 1243712042), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            DateTime? nullable = StartDatePicker.Value;
            DateTime? nullable2 = EndDatePicker.Value;
            CheckedColumnNames = new List<string>();
            ResultRows = new List<string[]>();
            // flag stays true unless ModeComboBox is at index 1, and it is passed unchanged to
            // BuildReportWithHeader.
            bool flag = true;
            if (ModeComboBox.SelectedIndex == 1) {
                flag = false;
            }

            // Every filter string starts empty, so an unset control adds nothing to the query or
            // the title.
            string areaid = "";
            string areaname = "";
            // Index 0 counts as no filter. If the selected item is not a CodeItem, the cast throws
            // and the empty catch leaves both strings empty, so the filter is silently dropped.
            if (WarehouseFilterBox.SelectedIndex > 0) {
                try {
                    CodeItem itemData = (CodeItem)WarehouseFilterBox.SelectedItem;
                    areaid = StringTable.Lookup2(~-634742482 ^ 635189117) + itemData.Code.ToString() + StringTable.Lookup2(-1199303703 ^ -1199202707);
                    areaname = StringTable.Lookup2(1334450061 ^ 1334003327) + itemData.Text;
                } catch {
                }
            }

            string companyid = "";
            string companyname = "";
            if (ItemFilterBox.SelectedIndex > 0) {
                try {
                    CodeItem itemData = (CodeItem)ItemFilterBox.SelectedItem;
                    companyid = StringTable.Lookup2(1243677558 ^ 1244305910) + itemData.Code.ToString() + StringTable.Lookup2(-1761139742 ^ -1761169818);
                    companyname = StringTable.Lookup2(334087815 << 3 ^ -1622710664) + itemData.Text;
                } catch {
                }
            }
            string brand = "";
            string brandname = "";
            // Supplier items are LookupItem rather than CodeItem, so the id comes from Number and
            // the title text from Label.
            if (SupplierFilterBox.SelectedIndex > 0) {
                try {
                    LookupItem itemData = (LookupItem)SupplierFilterBox.SelectedItem;
                    brand = StringTable.Lookup2(712108258 ^ 712667728) + itemData.Number.ToString() + StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488012950);
                    brandname = StringTable.Lookup2(380356943 ^ 379605891) + itemData.Label;
                } catch {
                }
            }
            string typeid = ""; string typename = "";
            string subtypename = "";

            // The sub-type wins over the type. When both are chosen, only the sub-type id filters
            // the query and only subtypename joins the title, so typename stays empty.
            if (SupplierTypeBox.SelectedIndex > 0) {
                if (SupplierSubTypeBox.SelectedIndex > 0) {
                    try {
                        LookupItem itemData = (LookupItem)SupplierSubTypeBox.SelectedItem;
                        typeid = StringTable.Lookup2(-2028777786 >> 6 ^ -31991847) + itemData.Number.ToString() + StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672886207);
                        subtypename = StringTable.Lookup2(1728190951 ^ 1728793745) + itemData.Label;
                    } catch {
                    }
                } else {
                    try {
                        LookupItem itemData = (LookupItem)SupplierTypeBox.SelectedItem;
                        typeid = StringTable.Lookup2(-1627274707 << 2 ^ 2081199026) + itemData.Number.ToString() + StringTable.Lookup2(65346761 >> 1 ^ 32703456);
                        typename = StringTable.Lookup2(~-426912845 ^ 427522524) + itemData.Label;
                    } catch {
                    }
                }
            }

            string customername = "";
            int customerid = 0;
            string customist = "";

            // ReportOutType picks where the party filter comes from: index 0 uses the first code
            // box, index 1 the second, and any other index the free text box.
            if (ReportOutType.SelectedIndex == 0) {
                if (FirstCodeFilterBox.SelectedIndex > 0) {
                    customist = StringTable.Lookup2(unchecked(-(1710557888)) ^ -1711182226) + FirstCodeFilterBox.Text;
                    try {
                        customerid = ((LookupItem)FirstCodeFilterBox.SelectedItem).Number;
                    } catch {
                        // A failed cast stores -1, and the filter is still built with -1 rather
                        // than skipped.
                        customerid = -1;
                    }
                    customername = StringTable.Lookup2(-2010080951 ^ -2009398773) + customerid.ToString() + StringTable.Lookup2(334087815 << 3 ^ -1622165060);
                }
            } else if (ReportOutType.SelectedIndex == 1) {
                if (SecondCodeFilterBox.SelectedIndex > 0) {
                    customist = StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725762878) + SecondCodeFilterBox.Text;
                    try {
                        customerid = ((LookupItem)SecondCodeFilterBox.SelectedItem).Number;
                    } catch {
                        customerid = -1;
                    }

                    customername = StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878913291) + customerid.ToString() + StringTable.Lookup2(244919069 ^ 244885145);
                }
            } else if (!string.IsNullOrEmpty(FreeTextBox.Text)) {
                customist = StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878998035) + FreeTextBox.Text.Trim();
                // The trimmed text goes straight into the SQL string, so each single quote is
                // doubled first. For example, ab'c becomes ab''c.
                customername = StringTable.Lookup2(-466206838 ^ -465606398) + FreeTextBox.Text.Trim().Replace("'", "''") + StringTable.Lookup2(1575019971 ^ 510898963 ^ 1134166116);
            }

            // The title fragments are joined in this fixed order. Each date is appended only when
            // its picker has a value, and it is converted to Persian digits.
            string res = GetDocumentTitle() + areaname + companyname + brandname + typename + subtypename + customist;
            if (nullable.HasValue) {
                res = res + StringTable.Lookup2(387309567 << 6 ^ -981649918) + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(nullable.Value));
            }
            if (nullable2.HasValue) {
                res = res + StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1732190625) + PersianDateHelper.ToPersianDigits(PersianDateHelper.FormatDateForDisplay(nullable2.Value));
            }

            // This is the totals row template. Its second cell is replaced by the running total
            // when a footer is shown, and its first cell is kept.
            string[] array = new string[]
            {
                StringTable.Lookup2(-1246767378 << 1 ^ 1801426010),
                StringTable.Lookup2(~83055647 ^ -83055556)
            };

            foreach (object obj in lstPivot.CheckedItems) {
                CheckedColumnNames.Add(obj.ToString());
            }
            Utils.OpenConnection();

            double num = 0.0;
            string text = "";
            // The fragments are concatenated directly ahead of "1=1", so with no filters the
            // clause is just WHERE 1=1. GetOrderString is appended after it.
            text = "SELECT * FROM (" + GetDocumentFilter() + ") WHERE " + areaid + companyid + brand + typeid + customername + "1=1" + GetOrderString();
            // For Inventory two substrings are removed from the SQL text. The row loop also skips
            // one column for Inventory, so the row width differs by one.
            if (ProgramSettings.SelectedSoftware == Constants.Softwares.Inventory) {
                text = text.Replace(StringTable.Lookup2(-2070451564 ^ -2070259134), "");
                text = text.Replace(StringTable.Lookup2(-812114351 << 6 ^ -435510090), "");
            }
            OleDbDataReader rd = Utils.GetDateCmd(text, StringTable.Lookup2(-2010080951 ^ -2009386247), nullable, nullable2).ExecuteReader();
            bool flag2 = true;
            bool flag3 = true;
            string firstTxnUnit = "";
            int number = 0;
            while (rd.Read()) {
                number++;
                int num2 = 0;
                // array2 is sized to the pivot list. Non-Inventory rows fill 24 positions and
                // Inventory rows fill 23, and pivot item i maps to array2[i]. The list must
                // therefore hold the columns in exactly this fill order, with at least as many
                // items as positions filled.
                string[] array2 = new string[lstPivot.Items.Count];
                array2[num2++] = number.ToString();

                array2[num2++] = rd[StringTable.Lookup2(-442758292 << 4 ^ 1506404232)].ToString();
                // Three different date formatters are used, and each one parses the field's string
                // form with DateTime.Parse first.
                array2[num2++] = PersianDateHelper.FormatDateWithTextualFallback(DateTime.Parse(rd[StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488292382)].ToString()));
                array2[num2++] = rd[StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585697209)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(1818851914 >> 1 ^ 910104259)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(1926490467 ^ 1926775443)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(-1612147698 ^ -1612161474)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850490933)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(712108258 ^ 712188430)].ToString();
                array2[num2++] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(rd[StringTable.Lookup2(-1834888706 ^ -1834321330)].ToString()));
                array2[num2++] = PersianDateHelper.FormatDateWithFixedPattern(DateTime.Parse(rd[StringTable.Lookup2(~-426912845 ^ 427761020)].ToString()));
                array2[num2++] = rd[StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573588889)].ToString();
                if (ProgramSettings.SelectedSoftware != Constants.Softwares.Inventory) {
                    // This cell is filled only when another field parses as a positive int.
                    // Otherwise an empty string keeps the following columns in position.
                    if (int.Parse(rd[StringTable.Lookup2(-1334629016 ^ -1334153536)].ToString()) > 0) {
                        array2[num2++] = rd[StringTable.Lookup2(1585647607 ^ 1586121823)].ToString();
                    } else {
                        array2[num2++] = "";
                    }
                }
                array2[num2++] = rd[StringTable.Lookup2(1348571757 ^ 1349110551)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491621610)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(-671886171 ^ -671905355)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(387309567 << 6 ^ -982015184)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(unchecked(-(-994077217)) ^ 994064119)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(-575178223 ^ -575401839)].ToString();
                array2[num2++] = StringTools.AddHiddenChar(rd[StringTable.Lookup2(991211718 >> 6 ^ 15718811)].ToString());
                array2[num2++] = StringTools.AddHiddenChar(rd[StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156373801)].ToString());
                array2[num2++] = rd[StringTable.Lookup2(545179590 ^ 544781350)].ToString();
                array2[num2++] = rd[StringTable.Lookup2(-1199303703 ^ -1199288611)].ToString();
                array2[num2++] = Utils.ToNumberString(double.Parse(rd[StringTable.Lookup2(-607325066 ^ -607951796)].ToString()), false);

                int num3 = 0;
                string[] array3 = new string[CheckedColumnNames.Count];
                // The row is projected onto the checked columns. For example, with items 0, 2 and
                // 5 checked, array3 is [array2[0], array2[2], array2[5]], which lines up with
                // CheckedColumnNames.
                for (int i = 0; i < lstPivot.Items.Count; i++) {
                    if (lstPivot.GetItemChecked(i)) {
                        array3[num3] = array2[i];
                        num3++;
                    }
                }
                ResultRows.Add(array3);
                // The running total is added for every row, whichever columns are checked.
                num += double.Parse(rd[StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1934918759)].ToString());
                // The field is captured from the first row only. flag2 turns false as soon as any
                // later row differs from it and never turns back.
                if (flag3) {
                    firstTxnUnit = rd[StringTable.Lookup2(730095703 ^ 730086755)].ToString();
                    flag3 = false;
                }
                if (firstTxnUnit != rd[StringTable.Lookup2(1078350760 ^ 1078333084)].ToString()) {
                    flag2 = false;
                }
            }
            rd.Close();
            // A footer is kept only if every row agreed on that field, the last pivot item is
            // checked and more than one column is checked. Rows X, X with two checked columns,
            // including the last, give a footer holding the formatted total. Rows X, Y give null.
            // With no rows flag2 stays true, so a footer of zero can appear.
            if (flag2) {
                if (lstPivot.GetItemChecked(lstPivot.Items.Count - 1) && m_I_SelectedThingsInLCB > 1) {
                    array[1] = Utils.ToNumberString(num, false);
                } else {
                    array = null;
                }
            } else {
                array = null;
            }
            // This closes the shared connection opened by Utils.OpenConnection once the reader is
            // closed.
            DatabaseHelper.MainConnection.Close();
            ReportBrowser.Refresh();
            // array is null here whenever the footer conditions failed.
            ReportBrowser.DocumentText = ReceiptBuilder.BuildReportWithHeader(res, CheckedColumnNames, ResultRows, array, flag, null);
        }
    }
}
