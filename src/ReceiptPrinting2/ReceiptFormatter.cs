/*
 * Builds receipt pages as HTML strings from a title, a list of column headings, row data, and
 * parallel label and value lists. Each optional section is switched by a field of the shared
 * Utils.DisplayData settings object, which is read again on every call. The two wide builders
 * start with the inherited BuildReceiptHeader and end with BuildCompanyFooter. The two narrow
 * builders start with BuildFishLogoBlock, size themselves from the FishWidth setting, and write
 * the footer and program title themselves. Every builder appends its parts in the same order:
 * title, details, item table, duration, description, signatures and contact line. It then returns
 * the accumulated text and keeps nothing between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using ValdaLor.Code;
using PersianDateUtilities;
using StringTable2;

namespace ReceiptPrinting2
{
    /// <summary>
    /// Holds static builders only and declares no fields. Unqualified helpers such as WrapWithFont,
    /// DescribeFont, DescribeFontWithCount, BuildReceiptHeader and BuildFishLogoBlock are not
    /// declared here, so they come from the ReceiptBuilder base. Goods receipts read labels and
    /// values with one index layout and service receipts with another, so a caller has to fill the
    /// lists to match the builder it calls.
    /// </summary>
    class ReceiptFormatter : ReceiptPrinting.ReceiptBuilder
    {
        /// <summary>
        /// Builds the wide goods receipt. The index layout is: 0 for the number row, 1 for the date
        /// row, 2 for an extra row that also acts as a switch, 3 for the description and 4 for the
        /// duration. Indexes 5 to 8 are read only when labels[2] is "1". labels[2] is read on every
        /// call, so a labels list with fewer than three entries throws ArgumentOutOfRangeException.
        /// Other indexes are read only when their section is on. showHeader is passed straight to
        /// BuildReceiptHeader.
        /// </summary>
        public static string BuildFullReceipt(string title, List<string> columns, List<string[]> rows, bool showHeader, List<string> labels, List<string> values)
        {
            // Every check below treats a setting equal to 2 as turning its part on. The only
            // exceptions are Tel and Address, which are compared against 3.
            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            string footer = "";
            Font[] fonts = new Font[5];
            StringBuilder html = new StringBuilder();

            // BuildReceiptHeader replaces both the preallocated fonts array and footer through out
            // parameters, so the header must be built before any font is used. From here on,
            // fonts[1] styles the phone text, fonts[2] the address, fonts[3] labels and headings,
            // and fonts[4] item cells and the rule colour.
            html.Append(BuildReceiptHeader(showHeader, out fonts, out footer));

            int columnCount = columns.Count;
            // The rule's colour attribute is whatever DescribeFont returns for the body font
            // fonts[4].
            html.Append(@"<HR width=100% SIZE=""1"" color=""" + DescribeFont(fonts[4]) + @""">");
            // Markup fragments come from StringTable.Lookup2, keyed by integer expressions.
            // unchecked lets an intermediate value wrap instead of raising an overflow error.
            html.Append(StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107784981));
            html.Append("<tr>");
            // The title cell's colspan is the number of entries in columns, so six headings give
            // colspan 6 and the title stretches across the item table. Persian-style digits are
            // applied to the title before fonts[3] wraps it.
            html.Append(StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186525623) + columnCount + StringTable.Lookup2(~595789524 ^ -595923259) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558410003));
            html.Append(StringTable.Lookup2(1348571757 ^ 1348543521));

            // firstSpan is the colspan of the number value and secondSpan the colspan of the date
            // value. Each grows to 4 when the other field is hidden, so the visible value fills
            // the row. For example, FactorNumber 2 with FactorDate 1 gives the number value
            // colspan 4. When both are shown, the values keep colspans 1 and 2.
            int firstSpan = 1, secondSpan = 2;
            if (display.FactorNumber != 2)
            {
                secondSpan = 4;
            }
            if (display.FactorDate != 2)
            {
                firstSpan = 4;
            }
            // A table fragment is opened here only when at least one of number or date is hidden.
            // The closing tag further down uses the same test, so the two always appear together.
            // When both fields are shown, neither is written.
            if (display.FactorNumber != 2 || display.FactorDate != 2)
            {
                html.Append(StringTable.Lookup2(294726543 ^ -1062654092 ^ -784813361));
            }

            // Labels take a fixed quarter of the width and use fonts[3]. Values get localized
            // digits but no font wrapper.
            if (display.FactorNumber == 2)
            {
                html.Append(@"<td align=""left"" width=""25%"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[0])) + "</td>");
                html.Append(@"<td align=""left"" colspan=""" + firstSpan + @""">" + PersianDateHelper.LocalizeDigitsForDisplay(values[0]) + "</td>");
            }
            if (display.FactorDate == 2)
            {
                html.Append(@"<td align=""left"" width=""25%"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[1])) + "</td>");
                html.Append(@"<td align=""left"" colspan=""" + secondSpan + @""">" + PersianDateHelper.LocalizeDigitsForDisplay(values[1]) + "</td>");
            }
            if (display.FactorNumber != 2 || display.FactorDate != 2)
            {
                html.Append("</table> ");
            }

            // A labels[2] that is neither empty nor "0" adds its own row, with the value spanning
            // 10 columns. The value "1" passes this test too, so a labels[2] of "1" produces this
            // row and then the extra block below.
            if (labels[2] != "" && labels[2] != "0")
            {
                html.Append(StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879197));
                html.Append(@"<td align=""left"" width=""25%"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + "</td>");
                html.Append(@"<td align=""left""  colspan=""10"">" + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + "</td>");
                html.Append(StringTable.Lookup2(~1660557078 ^ -1660592475));
            }

            // When labels[2] is "1", a second block repeats labels[2] and values[2], then adds
            // labels[5] to labels[7] with values[5] to values[8]. firstSpan is reused here. It is
            // reset to 1 and becomes 4 when FactorTableName is not 2, so values[2] fills the place
            // left by the missing labels[5] pair.
            if (labels[2] == "1")
            {
                firstSpan = 1;
                if (display.FactorTableName != 2)
                {
                    firstSpan = 4;
                }
                html.Append(StringTable.Lookup2(-1905052234 >> 2 ^ -476284071));
                html.Append(@"<td align=""left"" width=""25%"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + "</td>");
                html.Append(@"<td align=""left"" colspan=""" + firstSpan + @""">" + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + "</td>");
                // The labels[5] and values[5] pair appears only when FactorTableName is 2. This is
                // the same switch that sets the colspan just above.
                if (display.FactorTableName == 2)
                {
                    html.Append(@"<td align=""left"" width=""25%"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[5])) + "</td>");
                    html.Append(@"<td align=""left"">" + PersianDateHelper.LocalizeDigitsForDisplay(values[5]) + "</td>");
                }
                // The first line of the extra block is closed before labels[6] and labels[7] start
                // a new fragment, so these two pairs always print whatever the table-name switch
                // says.
                html.Append("</table>");
                html.Append(StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879197));
                html.Append(@"<td align=""left"" width=""25%"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + "</td>");
                html.Append(@"<td align=""left"">" + PersianDateHelper.LocalizeDigitsForDisplay(values[6]) + "</td>");
                html.Append(@"<td align=""left"" width=""25%"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + "</td>");
                // values[8] is read only when FactorUnit is 2. It is then appended after values[7]
                // and a space. Otherwise unitText stays empty and the cell ends in that space.
                string unitText = "";
                if (display.FactorUnit == 2)
                {
                    unitText = PersianDateHelper.LocalizeDigitsForDisplay(values[8]);
                }
                html.Append(@"<td align=""left"">" + PersianDateHelper.LocalizeDigitsForDisplay(values[7]) + " " + unitText + "</td>");
                html.Append(StringTable.Lookup2(-1532040164 ^ -1532077488));
            }

            // The item table's spans are recomputed from scratch. firstSpan is the colspan of the
            // ردیف column and widens to 2 when product code is hidden. secondSpan is the colspan
            // of the کد کالا column and widens to 2 when row is hidden. Either column therefore
            // takes over the other's place.
            firstSpan = 1;
            secondSpan = 1;
            if (display.FactorRow != 2)
            {
                secondSpan = 2;
            }

            if (display.FactorProductCode != 2)
            {
                firstSpan = 2;
            }

            // nameSpan is the colspan of the name column. It grows by one for each hidden unit,
            // count or table-name column, and by two only when row and code are both hidden. For
            // example, row and code hidden, unit shown, count hidden and table name shown gives 1
            // + 2 + 1 = 4. The signature rows later reuse nameSpan as their colspan.
            int nameSpan = 1;
            if (display.FactorRow != 2 && display.FactorProductCode != 2)
            {
                nameSpan += 2;
            }
            if (display.FactorUnit != 2)
            {
                nameSpan += 1;
            }
            if (display.FactorCount != 2)
            {
                nameSpan += 1;
            }
            if (display.FactorTableName != 2)
            {
                nameSpan += 1;
            }

            // Header cells are chosen by exact match on the Persian heading text. A column whose
            // text matches none of the six names adds no header cell. The نام کالا and تعداد
            // headings are emitted whatever the settings. Each heading's digits are localized and
            // the heading is wrapped in fonts[3].
            html.Append("<TABLE border=1 BORDERCOLOR=black cellSpacing=0 cellPadding=0 width=100%>");
            foreach (string column in columns)
            {
                if (column == "ردیف")
                {
                    if (display.FactorRow == 2)
                    {
                        html.Append(@"<td width=""200"" colSpan=" + firstSpan + @" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                    }
                }
                else if (column == "کد کالا")
                {
                    if (display.FactorProductCode == 2)
                    {
                        html.Append(@"<td width=""200"" colSpan=" + secondSpan + @" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                    }
                }
                else if (column == "نام کالا")
                {
                    html.Append(@"<td width=""200"" colSpan=" + nameSpan + @" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                }
                else if (column == "مشخصات")
                {
                    if (display.FactorTableName == 2)
                    {
                        html.Append(@"<td width=""200"" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                    }
                }
                else if (column == "واحد")
                {
                    if (display.FactorUnit == 2)
                    {
                        html.Append(@"<td width=""200"" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                    }
                }
                else if (column == "تعداد")
                {
                    html.Append(@"<td width=""200"" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                }
            }
            html.Append("</tr>");
            // The item rows start after one more table fragment.
            html.Append(StringTable.Lookup2(-812114351 << 6 ^ -436106240));
            // The inner loop runs to rows[0].Length for every row and reads columns at the same
            // index. Columns therefore needs at least that many entries, and each later row needs
            // at least as many cells, or indexing throws. An empty rows list writes no item rows
            // and does not touch rows[0].
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                html.Append("<tr>");
                for (int colIndex = 0; colIndex < rows[0].Length; colIndex++)
                {
                    // Body cells use the same heading-text dispatch, switches and spans as the
                    // header, so a column hidden in the header is also hidden in every row. Cell
                    // text uses the body font fonts[4].
                    if (columns[colIndex] == "ردیف")
                    {
                        if (display.FactorRow == 2)
                        {
                            html.Append(@"<td width=""200"" colSpan=" + firstSpan + @" align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "کد کالا")
                    {
                        if (display.FactorProductCode == 2)
                        {
                            html.Append(@"<td width=""200"" colSpan=" + secondSpan + @" align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "نام کالا")
                    {
                        html.Append(@"<td width=""200"" colSpan=" + nameSpan + @" align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                    }
                    else if (columns[colIndex] == "مشخصات")
                    {
                        if (display.FactorTableName == 2)
                        {
                            html.Append(@"<td width=""200"" align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "واحد")
                    {
                        if (display.FactorUnit == 2)
                        {
                            html.Append(@"<td width=""200"" align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "تعداد")
                    {
                        html.Append(@"<td width=""200"" align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                    }
                }
                html.Append("</tr>");
            }

            // The duration row needs FactorDuration to be 2 and values[4] to be neither empty nor
            // "0". Because of the && order, values[4] is not read when the switch is off. The
            // label and the value are both wrapped in fonts[3].
            if (display.FactorDuration == 2 && values[4] != "" && values[4] != "0")
            {
                html.Append(StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148914191) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[4])) + StringTable.Lookup2(1728190951 ^ 1728338175) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[4])) + StringTable.Lookup2(421746434 ^ 421781790));
            }

            // The description row uses labels[3] and values[3]. values[3] first has one table
            // fragment replaced by another, then gets localized digits and the body font. An empty
            // values[3] suppresses the whole row.
            if (display.FactorDesc == 2 && values[3] != "")
            {
                html.Append(StringTable.Lookup2(-412943771 >> 3 ^ -51716154) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491791150) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(values[3].Replace(StringTable.Lookup2(1984809768 ^ 1984803364), StringTable.Lookup2(-(1725192970) ^ -1725230664)))) + StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672940583));
            }

            // The free text of entry 2 of SignDescList prints when its DescEnable flag is set and
            // Desc is non-empty. It goes through the same kind of fragment replacement and digit
            // localization, but gets no font wrapper.
            if (display.SignDescList[2].DescEnable && display.SignDescList[2].Desc != "")
            {
                html.Append(StringTable.Lookup2(~-1844887625 ^ 1844461762) + PersianDateHelper.LocalizeDigitsForDisplay(display.SignDescList[2].Desc.Replace(StringTable.Lookup2(561009114 ^ 560998614), StringTable.Lookup2(~83055647 ^ -83091794))) + StringTable.Lookup2(-1457249936 ^ -1457219732));
            }

            if (display.SignDescList[2].SignEnable)
            {
                string signLine = @" _____ ";
                if (display.SignDescList[2].SignDigitalEnable)
                {
                    signLine = @" <img height=0.4cm width=2cm src=""" + @"file:///" + AppState.ProgramSettings.AppDirectory + @"\Sign.jpg""> ";
                }
                // A title containing 收 places signLine right after Sign1. Any other title places
                // it after the last name on the first row. SignCount picks how many names print: 1
                // and 2 give one row, 3 and 4 give two rows. Any other count prints no signature
                // rows. Every row spans nameSpan columns.
                if (title.Contains("收"))
                {
                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + signLine + @" </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + signLine + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" </td> </tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        // With three names, the second row holds Sign3 alone, with no signature
                        // line.
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + signLine + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" </td> </tr>");
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @"  </td> </tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + signLine + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" </td> </tr>");
                        // The second row for four names is built from table fragments around Sign3
                        // and Sign4.
                        html.Append(StringTable.Lookup2(1038698295 ^ 1039123981) + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + StringTable.Lookup2(-466206838 ^ -466568762) + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + StringTable.Lookup2(-1432625342 ^ -1432488194));
                    }
                }
                else
                {
                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + signLine + @" </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        // In this layout the names come first and signLine ends the row, for
                        // example Sign1, Sign2, then the line.
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @"   " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @"  " + signLine + @" </td> </tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" " + signLine + @" </td> </tr>");
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @" </td> </tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" " + signLine + @" </td> </tr>");
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @"  " + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + @"  </td> </tr>");
                    }
                }
            }

            // Closes the item table that also holds the duration, description and signature rows.
            html.Append("</Table>");

            // The contact line appears when Tel or Address equals 3. Phone text gets localized
            // digits and fonts[1]. Address text is used as it stands with fonts[2]. Each part is
            // followed by a space, so with both shown the phone comes before the address.
            if (display.Tel == 3 || display.Address == 3)
            {
                string contactText = "";
                if (display.Tel == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(display.TelText)) + @" ";
                }
                if (display.Address == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[2], display.AddressText) + @" ";
                }
                html.Append(@"<br>");
                html.Append(@"<td >" + contactText + @"</td>");
                html.Append(StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879493));
            }

            // The footer text returned by BuildReceiptHeader is handed to BuildCompanyFooter. One
            // last fragment is then appended before the builder's text is returned.
            html.Append(ReceiptPrinting.ReceiptBuilder.BuildCompanyFooter(footer));
            html.Append(StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774701956));

            return html.ToString();
        }
        /// <summary>
        /// Builds the narrow goods receipt, using the same labels and values layout as
        /// BuildFullReceipt, so labels[2] is again always read. FishWidth is parsed with int.Parse,
        /// so a null or non-numeric setting throws before any markup is built. Six is subtracted
        /// from the parsed value, so "80" gives 74. Headings are written one per table row, which
        /// stacks them vertically.
        /// </summary>
        public static string BuildNarrowReceipt(string title, List<string> columns, List<string[]> rows, List<string> labels, List<string> values)
        {

            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            int width = int.Parse(display.FishWidth);
            width = width - 6;
            string footer = "";
            Font[] fonts = new Font[5];
            StringBuilder html = new StringBuilder();
            // BuildFishLogoBlock fills fonts and footer through out parameters, as
            // BuildReceiptHeader does for the wide builders. Unlike that header, it takes no
            // showHeader switch.
            html.Append(BuildFishLogoBlock(out fonts, out footer));

            // The reduced width and DescribeFontWithCount(fonts[4], width) are spliced between
            // table fragments. This sets the size of everything that follows.
            html.Append(StringTable.Lookup2(1243677558 ^ 1243725560) + width + StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567435941) + DescribeFontWithCount(fonts[4], width) + StringTable.Lookup2(1926490467 ^ 1926454411));

            html.Append(@"<HR width=""100%"" SIZE=""1"">");
            // The title cell here has no colspan, so the column count plays no part in the narrow
            // layout.
            html.Append(@"<td >" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + @"</td>");
            html.Append(StringTable.Lookup2(-1078188147 ^ -1078160959));

            // Number and date are each written as three fragments, only when their switch is 2.
            // The label in fonts[3] is followed directly by the value, and both get localized
            // digits.
            if (display.FactorNumber == 2)
            {
                html.Append(StringTable.Lookup2(-1116577348 ^ -1116547192));
                html.Append(StringTable.Lookup2(1598480113 << 3 ^ -97467992) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[0])) + PersianDateHelper.LocalizeDigitsForDisplay(values[0]) + StringTable.Lookup2(889421835 ^ 889402627));
                html.Append(StringTable.Lookup2(unchecked(-(-994077217)) ^ 994106477));
            }

            if (display.FactorDate == 2)
            {
                html.Append(StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878449277));
                html.Append(StringTable.Lookup2(1243677558 ^ 1244083542) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[1])) + PersianDateHelper.LocalizeDigitsForDisplay(values[1]) + StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819692050));
                html.Append(StringTable.Lookup2(1598480113 << 3 ^ -97107516));
            }

            // As in the wide receipt, a labels[2] other than empty or "0" adds a row. The value
            // "1" also triggers the extra block below, so that case writes labels[2] and values[2]
            // twice.
            if (labels[2] != "" && labels[2] != "0")
            {
                html.Append(StringTable.Lookup2(730095703 ^ 730125923));
                html.Append(StringTable.Lookup2(357530169 ^ 357125145) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556662));
                html.Append(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731642691));
            }

            if (labels[2] == "1")
            {
                html.Append(StringTable.Lookup2(-466206838 ^ -466187842));
                html.Append(StringTable.Lookup2(351298583 << 5 ^ -1643465536) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + StringTable.Lookup2(1598480113 << 3 ^ -97107328));
                html.Append(StringTable.Lookup2(-1627274707 << 2 ^ 2080882424));
                // The labels[5] pair depends on FactorTableName. No colspan changes in this
                // layout.
                if (display.FactorTableName == 2)
                {
                    html.Append(StringTable.Lookup2(-575178223 ^ -575157211));
                    html.Append(StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797855857) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[5])) + PersianDateHelper.LocalizeDigitsForDisplay(values[5]) + StringTable.Lookup2(1038698295 ^ 1038742079));
                    html.Append(StringTable.Lookup2(867187413 ^ 867208345));
                }
                html.Append(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385193));
                html.Append(StringTable.Lookup2(-1078188147 ^ -1078324819) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + PersianDateHelper.LocalizeDigitsForDisplay(values[6]) + StringTable.Lookup2(-1457249936 ^ -1457220488));
                html.Append(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986385));
                // values[8] is read only when FactorUnit is 2. It is appended after values[7] with
                // a fragment between them, and is empty otherwise.
                string unitText = "";
                if (display.FactorUnit == 2)
                {
                    unitText = PersianDateHelper.LocalizeDigitsForDisplay(values[8]);
                }
                html.Append(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986345));
                html.Append(StringTable.Lookup2(-466206838 ^ -466613846) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + PersianDateHelper.LocalizeDigitsForDisplay(values[7]) + StringTable.Lookup2(-1896047627 >> 3 ^ -236995804) + unitText + StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878449985));
                html.Append(StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291818223));
            }

            // rowSpan is the colspan of the F1 and J11 cells and widens to 2 when product code is
            // hidden. codeSpan is the colspan of the F2 and J12 cells and widens to 2 when row is
            // hidden. nameSpan is counted exactly as in the wide receipt, so row and code hidden
            // with the other three shown gives 3.
            int rowSpan = 1;
            int codeSpan = 1;
            if (display.FactorRow != 2)
            {
                codeSpan = 2;
            }

            if (display.FactorProductCode != 2)
            {
                rowSpan = 2;
            }

            int nameSpan = 1;
            if (display.FactorRow != 2 && display.FactorProductCode != 2)
            {
                nameSpan = nameSpan + 2;
            }
            if (display.FactorUnit != 2)
            {
                nameSpan = nameSpan + 1;
            }
            if (display.FactorCount != 2)
            {
                nameSpan = nameSpan + 1;
            }
            if (display.FactorTableName != 2)
            {
                nameSpan = nameSpan + 1;
            }

            html.Append(StringTable.Lookup2(~-1844887625 ^ 1844868732));
            // Header cells are matched against F1 to F6 and each is written as its own tr, one
            // under another. F3 and F6 always print. F1, F2, F4 and F5 follow the row,
            // product-code, table-name and unit switches.
            foreach (string header in columns)
            {
                if (header == "F1")
                {
                    if (display.FactorRow == 2)
                    {
                        html.Append(@"<tr><td  colspan=""" + rowSpan + @""">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                    }
                }
                else if (header.Equals("F2"))
                {
                    if (display.FactorProductCode == 2)
                    {
                        html.Append(@"<tr><td colspan=""" + codeSpan + @""">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                    }
                }
                else if (header.Equals("F3"))
                {
                    html.Append(@"<tr><td colspan=""" + nameSpan + @""">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                }
                else if (header.Equals("F4"))
                {
                    if (display.FactorTableName == 2)
                    {
                        html.Append(@"<tr><td >" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                    }
                }
                else if (header.Equals("F5"))
                {
                    if (display.FactorUnit == 2)
                    {
                        html.Append(@"<tr><td >" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                    }
                }
                else if (header.Equals("F6"))
                {
                    html.Append(@"<tr><td >" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                }
            }
            html.Append("</tr>");

            // Body cells are matched against J11 to J16, again by position in columns, and a
            // column text matching none of them adds no cell. The inner bound is rows[0].Length,
            // so columns and each row need that many entries. All cells of one item share a single
            // tr.
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                html.Append(@"<tr>");
                for (int colIndex = 0; colIndex < rows[0].Length; colIndex++)
                {
                    string column = columns[colIndex];
                    if (column == "J11")
                    {
                        if (display.FactorRow == 2)
                        {
                            html.Append(@"<td  colspan=""" + rowSpan + @"""> " + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (column == "J12")
                    {
                        if (display.FactorProductCode == 2)
                        {
                            html.Append(@"<td colspan=""" + codeSpan + @"""> " + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (column == "J13")
                    {
                        html.Append(@"<td colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                    }
                    else if (column == "J14")
                    {
                        if (display.FactorTableName == 2)
                        {
                            html.Append(@"<td >" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (column == "J15")
                    {
                        if (display.FactorUnit == 2)
                        {
                            html.Append(@"<td >" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (column == "J16")
                    {
                        html.Append(@"<td >" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                    }
                }
                html.Append("</tr>");
            }

            // The duration row needs FactorDuration 2 and a values[4] that is neither empty nor
            // "0". The label and value are set in fonts[3].
            if (display.FactorDuration == 2 && values[4] != "" && values[4] != "0")
            {
                html.Append(StringTable.Lookup2(-812114351 << 6 ^ -436137050) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[4])) + StringTable.Lookup2(357530169 ^ 357167633) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[4])) + StringTable.Lookup2(unchecked(-(-994077217)) ^ 994106429));
            }

            // The description value is fragment-replaced and digit-localized but, unlike in the
            // wide receipt, not wrapped in a font. Its label still uses fonts[3].
            if (display.FactorDesc == 2 && values[3] != "")
            {
                html.Append(StringTable.Lookup2(244919069 ^ 245343049) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672974945) + PersianDateHelper.LocalizeDigitsForDisplay(values[3].Replace(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935371601), StringTable.Lookup2(244919069 ^ 244948563))) + StringTable.Lookup2(-1170450040 ^ -1170411628));
            }

            // This is the same entry-2 free text as in the wide receipt, with its own pair of
            // replacement fragments.
            if (display.SignDescList[2].DescEnable && display.SignDescList[2].Desc != "")
            {
                html.Append(StringTable.Lookup2(-1489958871 ^ -1489534851) + PersianDateHelper.LocalizeDigitsForDisplay(display.SignDescList[2].Desc.Replace(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585497319), StringTable.Lookup2(-1125710762 ^ -1125666536))) + StringTable.Lookup2(-664621423 ^ -664659827));
            }

            // The narrow underline is longer. With digital signing on, the image height is width *
            // 0.4 followed by cm, so a reduced width of 74 yields 29.6. The image width stays
            // fixed at 2cm.
            if (display.SignDescList[2].SignEnable)
            {
                string signLine = @" ____________ ";
                if (display.SignDescList[2].SignDigitalEnable)
                {
                    signLine = @" <img height=" + @"""" + width * 0.4 + @"""" + @"cm width=2cm" + @" src=""" + @"file:///" + AppState.ProgramSettings.AppDirectory + @"\Sign.jpg""> ";
                }
                // For a title containing 收, signLine follows Sign1. The two- and three-name rows
                // are assembled from table fragments around signLine and Sign2. Counts outside 1
                // to 4 print nothing.
                if (title.Contains("收"))
                {
                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + signLine + @" </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        html.Append(StringTable.Lookup2(-442908773 ^ -442548575) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556724) + signLine + StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126323508) + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + StringTable.Lookup2((534317242 + 240422650) ^ 774618632));
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        html.Append(StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710459782) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(-1612147698 ^ -1612177088) + signLine + StringTable.Lookup2(-607325066 ^ -607488014) + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + StringTable.Lookup2(930200866 ^ 930583710));
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @" </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + signLine + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" </td></tr>");
                        html.Append(StringTable.Lookup2(-2056243023 ^ -2055816821) + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + StringTable.Lookup2(-412943771 >> 3 ^ -51717888) + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935490529));
                    }
                }
                else
                {

                    // For any other title, the names come first and signLine closes the first row.
                    // A third or fourth name goes on a second row without a line.
                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + signLine + @" </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @"  " + signLine + @" </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" " + signLine + @" </td></tr>");
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @"</td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @"  " + signLine + @" </td></tr>");
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + @" </td></tr>");
                    }
                }
            }

            html.Append("</Table>");
            // The contact line is built the same way as in the wide receipt. It sits between two
            // table fragments rather than after a br tag.
            if (display.Tel == 3 || display.Address == 3)
            {
                string contactText = "";
                if (display.Tel == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(display.TelText)) + @" ";
                }
                if (display.Address == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[2], display.AddressText) + @" ";
                }
                html.Append(StringTable.Lookup2(-1125710762 ^ -1125666260));
                html.Append(@"<td >" + contactText + @"</td>");
                html.Append(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935384881));
            }

            // When PrintDate is 2, a block holds the footer text in the colour "  red", or black
            // when PrintDateColor is 1. It is followed by DateTime.Now formatted with a
            // table-supplied pattern and by the long Persian form of DateTime.Today, both with
            // localized digits.
            if (display.PrintDate == 2)
            {
                string dateColor = "  red";
                if (display.PrintDateColor == 1)
                {
                    dateColor = "black";
                }
                html.Append(StringTable.Lookup2(-247109128 ^ -247081964) + dateColor + StringTable.Lookup2(867187413 ^ 867206307) + footer + StringTable.Lookup2(9031849 ^ 9006651));
                html.Append(StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572871453));
                html.Append(StringTable.Lookup2(-442758292 << 4 ^ 1505757568) + PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString(StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774709994))) + StringTable.Lookup2(1585647607 ^ 1585688753) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatLongPersianDate(DateTime.Today)));
                html.Append(StringTable.Lookup2(-1731314867 << 2 ^ 1664645436));
            }

            // The footer text is appended again here, whether or not the date block ran. The
            // program title from AppState.ProgramSettings and closing fragments follow.
            html.Append(@"<td align=""left"">" + footer + " </td> ");
            html.Append(StringTable.Lookup2(1875642110 >> 1 ^ 937866571));
            html.Append(@"<tr><b align=""left"">" + AppState.ProgramSettings.ProgramTitle + "</td></tr>");
            html.Append(StringTable.Lookup2(930200866 ^ 930155374));
            html.Append(StringTable.Lookup2(387941899 ^ 387919981));
            html.Append(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935376493));
            return html.ToString();
        }
        /// <summary>
        /// Builds the wide service receipt. Its layout is: 0 number, 1 date, 2 service name, 3
        /// service count, 4 description and 5 duration. No index is read on every call, so the
        /// lists only need the entries whose sections are switched on. The signature rows never use
        /// the digital image; they always draw an underline.
        /// </summary>
        public static string BuildServiceReceipt(string title, List<string> columns, List<string[]> rows, bool showHeader, List<string> labels, List<string> values)
        {
            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            string footer = "";
            Font[] fonts = new Font[5];
            StringBuilder html = new StringBuilder();

            // The header, fonts, rule colour and title row are built the same way as in
            // BuildFullReceipt.
            html.Append(BuildReceiptHeader(showHeader, out fonts, out footer));
            int columnCount = columns.Count;
            html.Append(@"<HR width=100% SIZE=""1"" color=""" + ReceiptPrinting.ReceiptBuilder.DescribeFont(fonts[4]) + @""">");
            html.Append(@"<table width=100%>");
            html.Append(@"<tr>");
            html.Append(StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148957805) + columnCount + StringTable.Lookup2(~1660557078 ^ -1660682489) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable.Lookup2(-1532040164 ^ -1532077804));
            html.Append(StringTable.Lookup2(-1366920404 ^ -1366899360));
            // Three spans lay out the detail row: the number value uses firstSpan, the date label
            // thirdSpan and the date value secondSpan. Hiding the number sets the date label to 2
            // and the date value to 3. Hiding the date sets the number value to 3. With both
            // shown, all three stay 1.
            int firstSpan = 1, secondSpan = 1, thirdSpan = 1;
            if (display.FactorNumber != 2)
            {
                secondSpan = 3;
                thirdSpan = 2;
            }
            if (display.FactorDate != 2)
            {
                firstSpan = 3;
            }
            // Here the detail table fragment opens when either field is shown, the opposite test
            // to BuildFullReceipt. The closing tag below uses the same condition.
            if (display.FactorNumber == 2 || display.FactorDate == 2)
            {
                html.Append(StringTable.Lookup2(-1116577348 ^ -1116547192));
            }

            if (display.FactorNumber == 2)
            {
                html.Append(@"<td align=""left"" width=""25%"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[0])) + @"</td>");
                html.Append(@"<td align=""left"" colspan=""" + firstSpan + @""">" + PersianDateHelper.LocalizeDigitsForDisplay(values[0]) + @"</td>");
            }

            if (display.FactorDate == 2)
            {
                // The date label and value cells are built from fragments around thirdSpan and
                // secondSpan.
                html.Append(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731218725) + thirdSpan + StringTable.Lookup2(867187413 ^ 867566749) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[1])) + StringTable.Lookup2(228443958 ^ 228422206));
                html.Append(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731218725) + secondSpan + StringTable.Lookup2(545179590 ^ 544799118) + PersianDateHelper.LocalizeDigitsForDisplay(values[1]) + StringTable.Lookup2(1875642110 >> 1 ^ 937866871));

            }
            if (display.FactorNumber == 2 || display.FactorDate == 2)
            {
                html.Append(@"</table>");
            }

            // The service name and count row reuses the same three-span scheme. Name takes the
            // place of number with labels[2] and values[2]; count takes the place of date with
            // labels[3] and values[3]. Hiding the name widens the count label to 2 and the count
            // value to 3.
            firstSpan = 1;
            secondSpan = 1;
            thirdSpan = 1;
            if (display.FactorServiceName != 2)
            {
                secondSpan = 3;
                thirdSpan = 2;
            }
            if (display.FactorServiceCount != 2)
            {
                firstSpan = 3;
            }
            if (display.FactorServiceName == 2 || display.FactorServiceCount == 2)
            {
                html.Append(StringTable.Lookup2(1348571757 ^ 1348543577));
            }

            if (display.FactorServiceName == 2)
            {
                html.Append(@"<td align=""left"" width=""25%"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + "</td>");
                html.Append(@"<td align=""left"" colspan=""" + firstSpan + @""">" + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + "</td>");
            }
            if (display.FactorServiceCount == 2)
            {
                html.Append(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731218725) + thirdSpan + StringTable.Lookup2(-118033059 ^ -118437099) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable.Lookup2(-1489958871 ^ -1489912543));
                html.Append(StringTable.Lookup2(-(1149881379) ^ -1150284297) + secondSpan + StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156714957) + PersianDateHelper.LocalizeDigitsForDisplay(values[3]) + StringTable.Lookup2(351298583 << 5 ^ -1643366424));
            }
            if (display.FactorServiceName == 2 || display.FactorServiceCount == 2)
            {
                html.Append(@"</table>");
            }

            // The item spans follow the goods rule, but nameSpan has no table-name term because
            // this table has no specification column. Row and code shown with unit and count
            // hidden gives a nameSpan of 3.
            firstSpan = 1;
            secondSpan = 1;
            if (display.FactorRow != 2)
            {
                secondSpan = 2;
            }
            if (display.FactorProductCode != 2)
            {
                firstSpan = 2;
            }

            int nameSpan = 1;
            if (display.FactorRow != 2 && display.FactorProductCode != 2)
            {
                nameSpan += 2;
            }
            if (display.FactorUnit != 2)
            {
                nameSpan += 1;
            }
            if (display.FactorCount != 2)
            {
                nameSpan += 1;
            }
            html.Append(@"<TABLE border=1 BORDERCOLOR=black cellSpacing=0 cellPadding=0 width=100%>");

            // The header matches F1 to F5. F3 and F5 always print, and F1, F2 and F4 follow the
            // row, product-code and unit switches.
            foreach (string column in columns)
            {
                if (column == "F1")
                {
                    if (display.FactorRow == 2)
                    {
                        html.Append(@"<td width=""200"" colspan=""" + firstSpan + @""" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                    }
                }
                else if (column == "F2")
                {
                    if (display.FactorProductCode == 2)
                    {

                        html.Append(@"<td width=""200"" colspan=""" + secondSpan + @""" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                    }
                }
                else if (column == "F3")
                {

                    html.Append(@"<td width=""200"" colspan=""" + nameSpan + @""" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                }
                else if (column == "F4")
                {
                    if (display.FactorUnit == 2)
                    {
                        html.Append(@"<td width=""200"" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                    }
                }
                else if (column == "F5")
                {
                    html.Append(@"<td width=""200"" align=""center"">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + "</td>");
                }
            }
            html.Append("</tr>");
            html.Append(StringTable.Lookup2(~1950041113 ^ -1950178326));
            // Body cells match J11 to J15 by position in columns. The loop bounds and the
            // empty-rows case are as in the other builders.
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                html.Append(@"<tr>");
                for (int colIndex = 0; colIndex < rows[0].Length; colIndex++)
                {
                    if (columns[colIndex] == "J11")
                    {
                        if (display.FactorRow == 2)
                        {
                            html.Append(@"<td width=""200""  colspan=""" + firstSpan + @""" align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "J12")
                    {
                        if (display.FactorProductCode == 2)
                        {
                            html.Append(@"<td width=""200"" colspan=""" + secondSpan + @""" align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "J13")
                    {
                        html.Append(@"<td width=""200"" colspan=""" + nameSpan + @"""  align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                    }
                    else if (columns[colIndex] == "J14")
                    {
                        if (display.FactorUnit == 2)
                        {
                            html.Append(@"<td width=""200"" align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "J15")
                    {
                        html.Append(@"<td width=""200 align=""center"">" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                    }
                }
                html.Append("</tr>");
            }

            // Duration reads labels[5] and values[5] here. Both are wrapped in fonts[3], and a
            // values[5] that is empty or "0" drops the row.
            if (display.FactorDuration == 2 && values[5] != "" && values[5] != "0")
            {
                html.Append(StringTable.Lookup2(9031849 ^ 9394565) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[5])) + StringTable.Lookup2(334087815 << 3 ^ -1622623216) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[5])) + StringTable.Lookup2(-1731314867 << 2 ^ 1664637736));
            }

            // The description uses labels[4] and values[4]. Unlike in the goods receipts, the
            // value goes through no fragment replacement before localization and fonts[4].
            if (display.FactorDesc == 2 && values[4] != "")
            {
                html.Append(StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088866960) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[4])) + StringTable.Lookup2(-533453086 ^ -533459272) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(values[4])) + StringTable.Lookup2(1585647607 ^ 1585691115));
            }

            // The entry-2 free text gets its fragment replacement and digit localization, as in
            // the other builders.
            if (display.SignDescList[2].DescEnable && display.SignDescList[2].Desc != "")
            {
                html.Append(StringTable.Lookup2(-522773462 ^ -523135676) + PersianDateHelper.LocalizeDigitsForDisplay(display.SignDescList[2].Desc.Replace(StringTable.Lookup2(-1366920404 ^ -1366947296), StringTable.Lookup2(-2012406903 ^ -2012369209))) + StringTable.Lookup2(-2028777786 >> 6 ^ -31655129));
            }

            // The layout is picked by title. A title containing 收 uses the first set of rows. A
            // title containing a second table-supplied string uses rows built entirely from
            // fragments. Any other title uses the last set. In each set, SignCount 1 to 4 selects
            // the rows and any other value prints nothing.
            if (display.SignDescList[2].SignEnable)
            {
                if (title.Contains("收"))
                {
                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" _____ </td></tr>");

                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" _____ </td> </tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" _____ </td> </tr>");
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @" </td> </tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(StringTable.Lookup2(387309567 << 6 ^ -982417670) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(1598480113 << 3 ^ -97488444) + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797855725));
                        // With four names under 收, the second row places an underline between
                        // Sign3 and Sign4.
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @"  _____ " + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + @" </td> </tr>");
                    }
                }
                else if (title.Contains(StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415156446)))
                {
                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(StringTable.Lookup2(-442758292 << 4 ^ 1506162682) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(297763347 ^ 297338557));
                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        html.Append(StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567297585) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(~1736524703 ^ -1736951252) + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + StringTable.Lookup2(-1457249936 ^ -1457387316));
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        html.Append(StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087165063) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878060037) + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + StringTable.Lookup2(-522773462 ^ -523160170));
                        html.Append(StringTable.Lookup2(297763347 ^ 297337641) + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + StringTable.Lookup2(~-2065560286 ^ 2065397363));
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(StringTable.Lookup2(380356943 ^ 380455029) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487683934) + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + StringTable.Lookup2(-826427665 ^ -826564781));
                        html.Append(StringTable.Lookup2(~1736524703 ^ -1736950438) + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710460148) + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + StringTable.Lookup2(228443958 ^ 228322954));
                    }
                }
                else
                {
                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" _____" + @" </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        html.Append(@"<tr> <td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" _____" + @" </td> </tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" _____" + @" </td> </tr>");
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @" </td> </tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" _____" + @" </td></tr>");
                        // With four names in the default layout, the second row has an underline
                        // between Sign3 and Sign4.
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @" _____" + @"  " + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + " </td></tr>");
                    }
                }
            }
            html.Append(@"</Table>");
            // The contact line is built exactly as in BuildFullReceipt: phone in fonts[1] with
            // localized digits, address as it stands in fonts[2].
            if (display.Tel == 3 || display.Address == 3)
            {
                string contactText = "";
                if (display.Tel == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(display.TelText)) + @" ";
                }
                if (display.Address == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[2], display.AddressText) + @" ";
                }
                html.Append(@"<br>");
                html.Append(@"<td >" + contactText + "</td>");
                html.Append(StringTable.Lookup2(~595789524 ^ -595833785));

            }
            // BuildCompanyFooter receives the footer text from BuildReceiptHeader. A final
            // fragment is appended before the result is returned.
            html.Append(ReceiptPrinting.ReceiptBuilder.BuildCompanyFooter(footer));
            html.Append(StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415548686));
            return html.ToString();
        }
        /// <summary>
        /// Builds the narrow service receipt, with the same labels and values layout as
        /// BuildServiceReceipt. Like BuildNarrowReceipt, it parses FishWidth, so the setting must
        /// be numeric, and subtracts six before sizing the table. Headings stack one per row. The
        /// signatures always use a fixed underline with no digital image.
        /// </summary>
        public static string BuildNarrowServiceReceipt(string title, List<string> columns, List<string[]> rows, List<string> labels, List<string> values)
        {

            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            int width = int.Parse(display.FishWidth);
            width = width - 6;
            string footer = "";
            Font[] fonts = new Font[5];
            StringBuilder html = new StringBuilder();
            html.Append(BuildFishLogoBlock(out fonts, out footer));

            html.Append(StringTable.Lookup2(-1627274707 << 2 ^ 2080879930) + width + StringTable.Lookup2(unchecked(-(634888021)) ^ -634856187) + DescribeFontWithCount(fonts[4], width) + StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491759264));

            html.Append(@"<HR width=""100%"" SIZE=""1"">");
            html.Append(@"<td >" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + "</td>");
            html.Append(StringTable.Lookup2(991211718 >> 6 ^ 15525007));

            // Number, date, service name and service count each print as three fragments when
            // their switch is 2, with no colspan arithmetic. The label uses fonts[3] and is
            // followed directly by the value.
            if (display.FactorNumber == 2)
            {
                html.Append(StringTable.Lookup2(730095703 ^ 730125923));
                html.Append(StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326645330) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[0])) + PersianDateHelper.LocalizeDigitsForDisplay(values[0]) + StringTable.Lookup2(244919069 ^ 244948501));
                html.Append(StringTable.Lookup2(-1457249936 ^ -1457219780));
            }

            if (display.FactorDate == 2)
            {
                html.Append(StringTable.Lookup2(889421835 ^ 889402943));
                html.Append(StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573269163) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[1])) + PersianDateHelper.LocalizeDigitsForDisplay(values[1]) + StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850375081));
                html.Append(StringTable.Lookup2(1348571757 ^ 1348543521));
            }

            if (display.FactorServiceName == 2)
            {
                html.Append(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731642683));
                html.Append(StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797895503) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + StringTable.Lookup2(1348571757 ^ 1348544357));
                html.Append(StringTable.Lookup2(561009114 ^ 561047446));
            }
            if (display.FactorServiceCount == 2)
            {
                html.Append(StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491611678));
                html.Append(StringTable.Lookup2(227547877 >> 5 ^ 6950345) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + PersianDateHelper.LocalizeDigitsForDisplay(values[3]) + StringTable.Lookup2(930200866 ^ 930154538));
                html.Append(StringTable.Lookup2(9031849 ^ 9004773));
            }
            // rowSpan widens when product code is hidden and codeSpan widens when row is hidden.
            // nameSpan leaves out the table-name term, matching the five-column service table.
            int rowSpan = 1;
            int codeSpan = 1;
            if (display.FactorRow != 2)
            {
                codeSpan = 2;
            }

            if (display.FactorProductCode != 2)
            {
                rowSpan = 2;
            }

            int nameSpan = 1;
            if (display.FactorRow != 2 && display.FactorProductCode != 2)
            {
                nameSpan = nameSpan + 2;
            }
            if (display.FactorUnit != 2)
            {
                nameSpan = nameSpan + 1;
            }
            if (display.FactorCount != 2)
            {
                nameSpan = nameSpan + 1;
            }
            html.Append(StringTable.Lookup2(357530169 ^ 357551117));
            // Headings F1 to F5 print one per tr. F3 and F5 always print.
            foreach (string header in columns)
            {
                if (header == "F1")
                {
                    if (display.FactorRow == 2)
                    {
                        html.Append(@"<tr><td  colspan=""" + rowSpan + @""">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                    }
                }
                else if (header.Equals("F2"))
                {
                    if (display.FactorProductCode == 2)
                    {
                        html.Append(@"<tr><td colspan=""" + codeSpan + @""">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                    }
                }
                else if (header.Equals("F3"))
                {

                    html.Append(@"<tr><td colspan=""" + nameSpan + @""">" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                }
                else if (header.Equals("F4"))
                {
                    if (display.FactorUnit == 2)
                    {
                        html.Append(@"<tr><td >" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                    }
                }
                else if (header.Equals("F5"))
                {
                    html.Append(@"<tr><td >" + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + "</td></tr>");
                }
            }
            html.Append("</tr>");

            // Body cells follow J11 to J15 by position in columns, bounded by rows[0].Length as in
            // the other builders.
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                html.Append(@"<tr>");
                for (int colIndex = 0; colIndex < rows[0].Length; colIndex++)
                {
                    if (columns[colIndex] == "J11")
                    {
                        if (display.FactorRow == 2)
                        {
                            html.Append(@"<td  colspan=""" + rowSpan + @"""> " + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "J12")
                    {
                        if (display.FactorProductCode == 2)
                        {
                            html.Append(@"<td colspan=""" + codeSpan + @"""> " + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "J13")
                    {

                        html.Append(@"<td colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                    }
                    else if (columns[colIndex] == "J14")
                    {
                        if (display.FactorUnit == 2)
                        {
                            html.Append(@"<td >" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                        }
                    }
                    else if (columns[colIndex] == "J15")
                    {
                        html.Append(@"<td >" + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][colIndex])) + "</td>");
                    }
                }
                html.Append("</tr>");
            }
            // Duration uses labels[5] and values[5] and is dropped when the value is empty or "0".
            if (display.FactorDuration == 2 && values[5] != "" && values[5] != "0")
            {
                html.Append(StringTable.Lookup2(-700508925 << 3 ^ -1308745420) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[5])) + StringTable.Lookup2(297763347 ^ 297339451) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[5])) + StringTable.Lookup2(1073497069 ^ 1073542641));
            }

            // The description value from values[4] gets fragment replacement and localized digits
            // but no font wrapper, unlike the wide service receipt.
            if (display.FactorDesc == 2 && values[4] != "")
            {
                html.Append(StringTable.Lookup2(-533453086 ^ -533550176) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[4])) + StringTable.Lookup2(-761878056 >> 2 ^ -190479828) + PersianDateHelper.LocalizeDigitsForDisplay(values[4].Replace(StringTable.Lookup2(-1761139742 ^ -1761125650), StringTable.Lookup2(~-1491170171 ^ 1491191348))) + StringTable.Lookup2(-533453086 ^ -533425922));
            }

            if (display.SignDescList[2].DescEnable && display.SignDescList[2].Desc != "")
            {
                html.Append(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926815781) + PersianDateHelper.LocalizeDigitsForDisplay(display.SignDescList[2].Desc.Replace(StringTable.Lookup2(-1457249936 ^ -1457235844), StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488064096))) + StringTable.Lookup2(-1902196576 >> 5 ^ -59490215));
            }

            // There are three title-driven layouts, as in BuildServiceReceipt. The 收 and default
            // sets use a literal long underline, and the second-title set is built from table
            // fragments.
            if (display.SignDescList[2].SignEnable)
            {
                if (title.Contains("收"))
                {
                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @"  ____________ " + "</td></tr>");

                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @"  ____________ </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @"  ____________ </td></tr>");
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @" </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" ____________ " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" </td></tr>");
                        // With four names under 收, the underline follows Sign4 on the second row.
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + @"  ____________ </td></tr>");
                    }
                }
                else if (title.Contains(StringTable.Lookup2(-1517188674 ^ -1516830626)))
                {
                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(StringTable.Lookup2(1984809768 ^ 1984645650) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(-1905052234 >> 2 ^ -476427837));
                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        html.Append(StringTable.Lookup2(-671886171 ^ -671787617) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935512081) + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + StringTable.Lookup2(-575178223 ^ -575581267));
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        html.Append(StringTable.Lookup2(-607325066 ^ -607488692) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(-1199303703 ^ -1199401563) + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560044554));
                        html.Append(StringTable.Lookup2(-522773462 ^ -523133680) + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + StringTable.Lookup2(1585647607 ^ 1585810265));
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(StringTable.Lookup2(357530169 ^ 357169923) + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + StringTable.Lookup2(-190555045 >> 5 ^ -6052690) + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + StringTable.Lookup2(1883453594 ^ 1883574566));
                        html.Append(StringTable.Lookup2(1926490467 ^ 1926588505) + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + StringTable.Lookup2(~1937898827 ^ -1938258696) + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + StringTable.Lookup2(561009114 ^ 561412198));
                    }
                }
                else
                {

                    if (display.SignDescList[2].SignCount == 1)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @"  ____________ " + "</td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 2)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" ____________ </td></tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 3)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @""">" + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @" ____________ </td> </tr>");
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @""">" + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @"</td> </tr>");
                    }
                    else if (display.SignDescList[2].SignCount == 4)
                    {
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign1) + @" " + WrapWithFont(fonts[3], display.SignDescList[2].Sign2) + @"  ____________" + @" </td></tr>");
                        html.Append(@"<tr><td align=""left"" colspan=""" + nameSpan + @"""> " + WrapWithFont(fonts[3], display.SignDescList[2].Sign3) + @" _____________ " + WrapWithFont(fonts[3], display.SignDescList[2].Sign4) + @" </td></tr>");
                    }
                }
            }
            html.Append(@"</Table>");
            if (display.Tel == 3 || display.Address == 3)
            {
                string contactText = "";
                if (display.Tel == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(display.TelText)) + @" ";
                }
                if (display.Address == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[2], display.AddressText) + @" ";
                }
                html.Append(StringTable.Lookup2(380356943 ^ 380337973));
                html.Append(@"<td >" + contactText + "</td>");
                html.Append(StringTable.Lookup2(-442758292 << 4 ^ 1505756076));
            }

            // The date block colours are the reverse of BuildNarrowReceipt's scheme: black by
            // default, and #FF00FF when PrintDateColor is 1. The footer text, the formatted
            // current time and the long Persian date follow.
            if (display.PrintDate == 2)
            {
                string dateColor = "black";
                if (display.PrintDateColor == 1)
                {
                    dateColor = "#FF00FF";
                }
                html.Append(StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491761308) + dateColor + StringTable.Lookup2(387941899 ^ 387922045) + footer + StringTable.Lookup2(357530169 ^ 357549227));
                html.Append(StringTable.Lookup2(~-1844887625 ^ 1844870880));
                html.Append(StringTable.Lookup2(~1660557078 ^ -1660594263) + PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString(StringTable.Lookup2(~1660557078 ^ -1660592713))) + StringTable.Lookup2(-2010080951 ^ -2010110449) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatLongPersianDate(DateTime.Today)));
                html.Append(StringTable.Lookup2(-2028777786 >> 6 ^ -31663821));
            }

            // The footer is appended again whether or not the date block ran. The program title
            // row follows, then three closing fragments before the text is returned.
            html.Append(@"<td align=""left"">" + footer + "</td>");
            html.Append(StringTable.Lookup2(~-1844887625 ^ 1844868732));
            html.Append(@"<tr><td align=""left"">" + AppState.ProgramSettings.ProgramTitle + "</td></tr>");
            html.Append(StringTable.Lookup2(1073497069 ^ 1073542561));
            html.Append(StringTable.Lookup2(1585647607 ^ 1585691025));
            html.Append(StringTable.Lookup2(-1199303703 ^ -1199274023));
            return html.ToString();
        }
    }
}
