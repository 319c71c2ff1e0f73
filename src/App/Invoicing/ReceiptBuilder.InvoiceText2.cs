/*
 * Builds one printable invoice document as a single string by appending looked-up text fragments,
 * values and font-wrapped text to a StringBuilder, section by section from header to footer.
 * BuildReceiptHeader goes first because it hands back the font array and footer text that every
 * later section uses; BuildCompanyFooter closes the document with that footer text. Columns and
 * summary lines appear or drop out depending on Utils.DisplayData flags equal to 2 (3 for contact
 * details), the layout code for A4 or A5, and PersianDateHelper.IsHolidayName checks on entries of
 * values. Span counts widen the name and totals cells to make up for the columns that are left
 * out.
 */
using ValdaLor.Code;
using ValdaLor.Controls;
using PersianDateUtilities;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Strings = StringTable2.StringTable;

namespace App.Invoicing
{
    internal partial class ReceiptBuilder : ReceiptPrinting.ReceiptBuilder
    {
        /// <summary>
        /// Positional contract: columns names the table columns and is matched by index against
        /// each row array, so every row needs at least rows[0].Length entries and columns at least
        /// that many too. labels and values are read by fixed index; up to 15 (0 through 15) are
        /// read without checks, while 16 and 17 are read only when labels.Count is above 16.
        /// printerName is shown as text near the top and later tested with Contains to pick the
        /// signature arrangement. extraHtml is appended as given, with no digit localizing or font
        /// wrapping, between the summary lines and the debtor lines.
        /// </summary>
        public static string BuildInvoiceText2(string printerName, List<string> columns, List<string[]> rows, bool A4, List<string> labels, List<string> values, string extraHtml)
        {
            // Holds the shared display settings for the whole method; later lines also read
            // Utils.DisplayData directly for TaxText and the layout factor.
            DisplayInfo displayData = Utils.DisplayData;
            string footerText = "";
            Font[] fonts = new Font[5];
            StringBuilder html = new StringBuilder();
            // BuildReceiptHeader fills fonts and footerText through out parameters, so this call
            // has to come before any use of fonts[1] to fonts[4] and before BuildCompanyFooter.
            // The array assigned at declaration is replaced by the one this call returns.
            html.Append(BuildReceiptHeader(A4, out fonts, out footerText));
            // The layout code picks which layout-specific column set is active below: 2 selects
            // the FactorEndTime pair, 3 the DiscountUnit pair and 4 the ShopPrice pair. Any other
            // value turns off all three, so none of those columns are drawn and nameSpan gets no
            // extra width for them.
            var layout = A4 ? Utils.DisplayData.FactorA4 : Utils.DisplayData.FactorA5;

            // fonts[4] is the font the table body cells use later; DescribeFont turns it into text
            // that goes between two fixed fragments at the start of the body.
            html.Append(Strings.Lookup2(-1532040164 ^ -1532077674) + DescribeFont(fonts[4]) + Strings.Lookup2(unchecked(-(634888021)) ^ -634858173));
            html.Append(Strings.Lookup2(unchecked(-464329321 + 1110244882) ^ 645528485));
            html.Append(Strings.Lookup2(1334450061 ^ 1334485433));
            // The printer name is digit-localized and wrapped in the header font fonts[3], the
            // same font used for the column headers and totals.
            html.Append(Strings.Lookup2(65346761 >> 1 ^ 32813962) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(printerName)) + Strings.Lookup2(228443958 ^ 228422206));
            html.Append(Strings.Lookup2(~-1844887625 ^ 1844868612));
            html.Append(Strings.Lookup2(unchecked(-(-1107389721)) ^ 1107417901));

            // The number and date cells split the row between them: by default 5 and 6 wide. When
            // one of the two is turned off, the other takes the combined width 11. Example:
            // FactorNumber is 2 but FactorDate is 3, so numberSpan becomes 11 and only the number
            // cell is written. If both are off, neither cell is appended and the spans go unused.
            int numberSpan = 5;
            int dateSpan = 6;
            // The widening is crossed on purpose: FactorNumber being off widens the date cell, and
            // FactorDate being off widens the number cell.
            if (displayData.FactorNumber != 2)
            {
                dateSpan = 11;
            }
            if (displayData.FactorDate != 2)
            {
                numberSpan = 11;
            }
            // labels[0] is wrapped in the header font and values[0] follows in the default font;
            // both have their digits localized.
            if (displayData.FactorNumber == 2)
            {
                html.Append(Strings.Lookup2(1488330827 ^ -2052301730 ^ -585350593) + numberSpan + Strings.Lookup2(-466206838 ^ -466615870) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[0])) + PersianDateHelper.LocalizeDigitsForDisplay(values[0]) + Strings.Lookup2(~-1491170171 ^ 1491191410));
            }
            // Same pattern as the number cell, using index 1 and dateSpan.
            if (displayData.FactorDate == 2)
            {
                html.Append(Strings.Lookup2(~-2065560286 ^ 2065419511) + dateSpan + Strings.Lookup2(1585647607 ^ 1585787327) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[1])) + PersianDateHelper.LocalizeDigitsForDisplay(values[1]) + Strings.Lookup2(-671886171 ^ -671915603));
            }
            html.Append(Strings.Lookup2(~1736524703 ^ -1736570324));
            html.Append(Strings.Lookup2(unchecked(1418345285 + -1906453591) ^ -488064806));
            // Index 2 is always written, with no display flag guarding it.
            html.Append(Strings.Lookup2(unchecked(-728225929 + -839235714) ^ -1567338397) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + Strings.Lookup2(65346761 >> 1 ^ 32652140));
            html.Append(Strings.Lookup2(1078350760 ^ 1078388196));

            // nameSpan starts at 1 and grows by one for each optional column that is hidden, so
            // the name cell absorbs the hidden width. Each increment below pairs with a header
            // test further down that skips a cell under the exact opposite condition. Example:
            // FactorRow and FactorUnit not 2 with everything else shown gives nameSpan 3. The
            // largest value is 1 + 7 + 2 = 10.
            int nameSpan = 1;
            if (displayData.FactorRow != 2)
            {
                nameSpan++;
            }
            if (displayData.FactorProductCode != 2)
            {
                nameSpan++;
            }
            if (displayData.FactorCount != 2)
            {
                nameSpan++;
            }
            if (displayData.FactorUnit != 2)
            {
                nameSpan++;
            }
            if (displayData.FactorAmountFi != 2)
            {
                nameSpan++;
            }
            // Because && binds tighter than ||, this reads as FactorStartTime not 2, or both
            // values[11] and values[14] IsHolidayName. That is the exact negation of the header
            // test at the start-time column, so exactly one of the two fires.
            if (displayData.FactorStartTime != 2 || PersianDateHelper.IsHolidayName(values[11]) && PersianDateHelper.IsHolidayName(values[14]))
            {
                nameSpan++;
            }
            // Pairs with the TaxText column test: the column shows only when FactorServiceFi is 2
            // and values[14] is not IsHolidayName.
            if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(values[14]))
            {
                nameSpan++;
            }
            // Each layout hides or shows two columns together, so a hidden pair adds 2. For layout
            // 2 the pair is the column matched by either of two names plus the shared last column;
            // for layouts 3 and 4 it is the layout's own column plus that shared column.
            if (layout == 2)
            {
                if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[11]))
                {
                    nameSpan += 2;
                }
            }
            else if (layout == 3)
            {
                if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
                {
                    nameSpan += 2;
                }
            }
            else if (layout == 4)
            {
                if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11]))
                {
                    nameSpan += 2;
                }
            }
            html.Append(Strings.Lookup2(-1334629016 ^ -1334600868));

            // Writes one header cell per entry in columns, in the order given. A column name that
            // matches none of the tests below produces no cell.
            foreach (string column in columns)
            {
                // The row-number column appears only when FactorRow is 2; otherwise nameSpan
                // already counted it.
                if (column == Strings.Lookup2(730095703 ^ 730093571))
                {
                    if (displayData.FactorRow == 2)
                    {
                        html.Append(Strings.Lookup2(1488330827 ^ -2052301730 ^ -585348483) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(357530169 ^ 357551921));
                    }
                }
                else if (column == Strings.Lookup2(357530169 ^ 357515865))
                {
                    if (displayData.FactorProductCode == 2)
                    {
                        html.Append(Strings.Lookup2(-1627274707 << 2 ^ 2080456208) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(unchecked(-(1710557888)) ^ -1710604216));
                    }
                }
                else if (column == Strings.Lookup2(~1937898827 ^ -1937884544) || column == Strings.Lookup2(1334450061 ^ 1334585487) || column == Strings.Lookup2(-794325316 ^ -794487952) || column == Strings.Lookup2(1875642110 >> 1 ^ 937834519))
                {
                    // Any of these four names is treated as the name column. It is always written,
                    // with the computed nameSpan between two fragments, so it is the one cell
                    // whose width changes.
                    html.Append(Strings.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156714927) + nameSpan + Strings.Lookup2(1814884123 ^ 1814755199) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(1365481352 ^ 1365451392));
                }
                else if (column == Strings.Lookup2(-1334629016 ^ -1334635238) || column == Strings.Lookup2(-1170450040 ^ -1170447866))
                {
                    // Either of two names counts as the count column, and both hang on the one
                    // FactorCount flag.
                    if (displayData.FactorCount == 2)
                    {
                        html.Append(Strings.Lookup2(-2028777786 >> 6 ^ -31828699) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(889421835 ^ 889402627));
                    }
                }
                else if (column == Strings.Lookup2(unchecked(-(1149881379)) ^ -1149891747))
                {
                    if (displayData.FactorUnit == 2)
                    {
                        html.Append(Strings.Lookup2(-247109128 ^ -247238170) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(1334450061 ^ 1334485637));
                    }
                }
                else if (column == Strings.Lookup2(unchecked(555039978 + 1117945169) ^ 1672970935))
                {
                    if (displayData.FactorAmountFi == 2)
                    {
                        html.Append(Strings.Lookup2(1348571757 ^ 1348962931) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(unchecked(-884483533 + -407305430) ^ -1291818923));
                    }
                }
                else if (column == Strings.Lookup2(-118033059 ^ -118043253))
                {
                    // The negated form of the nameSpan test: shown only when FactorStartTime is 2
                    // and at least one of values[11] and values[14] is not IsHolidayName.
                    if (displayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(values[11]) || !PersianDateHelper.IsHolidayName(values[14])))
                    {
                        html.Append(Strings.Lookup2(1598480113 << 3 ^ -97456234) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(1249911370 ^ 1249941314));
                    }
                }
                else
                {
                    // From here each layout-specific test uses continue once it has matched under
                    // its own layout, so a name is not tested again further down. When the layout
                    // does not match, control falls through to the next test instead.
                    if (column == Strings.Lookup2(-412943771 >> 3 ^ -51615836) || column == Strings.Lookup2(unchecked(-(1149881379)) ^ -1149892489))
                    {
                        // Under layout 2 this column is hidden, by skipping to the next column,
                        // whenever FactorEndTime is not 2 or values[11] is IsHolidayName. This
                        // matches the +2 added to nameSpan.
                        if (layout == 2)
                        {
                            if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[11]))
                            {
                                continue;
                            }
                            html.Append(Strings.Lookup2(unchecked(-(634888021)) ^ -634488651) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(561009114 ^ 561046738));
                            continue;
                        }
                    }
                    // Layout 3 counterpart, driven by DiscountUnit and values[11].
                    if (column == Strings.Lookup2(991211718 >> 6 ^ 15493729))
                    {
                        if (layout == 3)
                        {
                            if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
                            {
                                continue;
                            }
                            html.Append(Strings.Lookup2(357530169 ^ 357130791) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(unchecked(-884483533 + -407305430) ^ -1291818923));
                            continue;
                        }
                    }
                    // Layout 4 counterpart, driven by ShopPrice and values[11].
                    if (column == Strings.Lookup2(387309567 << 6 ^ -982005894))
                    {
                        if (layout == 4)
                        {
                            if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11]))
                            {
                                continue;
                            }
                            html.Append(Strings.Lookup2(1442047641 ^ 1442184839) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(691132387 ^ 691102443));
                            continue;
                        }
                    }
                    // This column is shared by all three layouts. Each layout shows it under the
                    // same flag and values[11] test as its own column, so the two columns of a
                    // layout always appear or disappear together.
                    if (column == Strings.Lookup2(1442047641 ^ 1442045551))
                    {
                        if (layout == 2)
                        {
                            if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                            {
                                html.Append(Strings.Lookup2(324725232 ^ -1191572174 ^ -1415119652) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(-761878056 >> 2 ^ -190505090));
                            }
                        }
                        else if (layout == 3)
                        {
                            if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                            {
                                html.Append(Strings.Lookup2(~83055647 ^ -83184642) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(-607325066 ^ -607370882));
                            }
                        }
                        else if (layout == 4 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                        {
                            html.Append(Strings.Lookup2(unchecked(-(1332624635)) ^ -1332225253) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(2119356491 ^ 2119329091));
                        }
                    }
                    else if (column == Utils.DisplayData.TaxText)
                    {
                        // The tax column's name comes from DisplayData.TaxText rather than from
                        // the string table, so a change to that setting changes which column is
                        // matched here.
                        if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[14]))
                        {
                            html.Append(Strings.Lookup2(930200866 ^ 930587964) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(1575019971 ^ 510898963 ^ 1133765592));
                        }
                    }
                    else if (column == Strings.Lookup2(1073497069 ^ 1073511159) + CurrencyLabel.Currency + Strings.Lookup2(1875642110 >> 1 ^ 937833699))
                    {
                        // The column whose name is built around CurrencyLabel.Currency is always
                        // written when it matches, with no flag.
                        html.Append(Strings.Lookup2(~83055647 ^ -83184642) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + Strings.Lookup2(unchecked(-(1710557888)) ^ -1710604216));
                    }
                }
            }
            html.Append(Strings.Lookup2(1883453594 ^ 1883475670));
            html.Append(Strings.Lookup2(1585647607 ^ 1585780663));

            // Writes one table row per entry in rows, with each row opened and closed by fixed
            // fragments. An empty rows list produces no body rows and never touches rows[0].
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                html.Append(Strings.Lookup2(-671886171 ^ -671915375));
                // The column count comes from the first row for every row, and each cell is
                // classified by columns[col], not by its own content.
                for (int col = 0; col < rows[0].Length; col++)
                {
                    string cell = rows[rowIndex][col];
                    // The body tests repeat the header tests cell by cell, with the same flags and
                    // IsHolidayName conditions, so a body cell is written exactly when its header
                    // cell was. Body cells use fonts[4] instead of fonts[3].
                    if (columns[col] == Strings.Lookup2(-864603854 ^ 1087625873 ^ -1935354889))
                    {
                        if (displayData.FactorRow == 2)
                        {
                            html.Append(Strings.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186516585) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(-533453086 ^ -533425174));
                        }
                    }
                    else if (columns[col] == Strings.Lookup2(-522773462 ^ -522771382))
                    {
                        if (displayData.FactorProductCode == 2)
                        {
                            html.Append(Strings.Lookup2(1334450061 ^ 1334577785) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149058895));
                        }
                    }
                    else if (columns[col] == Strings.Lookup2(unchecked(-(1710557888) ^ -1710568076)) || columns[col] == Strings.Lookup2(889421835 ^ 889569033) || columns[col] == Strings.Lookup2(unchecked(-(1725192970) ^ -1725351622)) || columns[col] == Strings.Lookup2(-575178223 ^ -575192711))
                    {
                        // Name cells get the same nameSpan as the name header, so the body lines
                        // up under the header.
                        html.Append(Strings.Lookup2(1814884123 ^ 1814745393) + nameSpan + Strings.Lookup2(-607325066 ^ -607370924) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(387309567 << 6 ^ -982037816));
                    }
                    else if (columns[col] == Strings.Lookup2(421746434 ^ 421752688) || columns[col] == Strings.Lookup2(-1834888706 ^ -1834882448))
                    {
                        if (displayData.FactorCount == 2)
                        {
                            html.Append(Strings.Lookup2(712108258 ^ 712504598) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(-794325316 ^ -794346572));
                        }
                    }
                    else if (columns[col] == Strings.Lookup2(1038698295 ^ 1038712759))
                    {
                        if (displayData.FactorUnit == 2)
                        {
                            html.Append(Strings.Lookup2(unchecked(-728225929 + -839235714) ^ -1567329535) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(-794325316 ^ -794346572));
                        }
                    }
                    else if (columns[col] == Strings.Lookup2(unchecked(-(1710557888)) ^ -1710567988))
                    {
                        if (displayData.FactorAmountFi == 2)
                        {
                            html.Append(Strings.Lookup2(unchecked(534317242 + 240422650) ^ 774605376) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(1575019971 ^ 510898963 ^ 1133765592));
                        }
                    }
                    else if (columns[col] == Strings.Lookup2(1488330827 ^ -2052301730 ^ -585481021))
                    {
                        if (displayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(values[11]) || !PersianDateHelper.IsHolidayName(values[14])))
                        {
                            html.Append(Strings.Lookup2(~1736524703 ^ -1736924780) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(334087815 << 3 ^ -1622245072));
                        }
                    }
                    else
                    {
                        // The same continue-based skipping as in the header keeps the
                        // layout-specific cells in step with their headers.
                        if (columns[col] == Strings.Lookup2(unchecked(-139598377 - -700042719) ^ 560434014) || columns[col] == Strings.Lookup2(28499137 ^ -1565596380 ^ -1558445489))
                        {
                            if (layout == 2)
                            {
                                if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[11]))
                                {
                                    continue;
                                }
                                html.Append(Strings.Lookup2(1488330827 ^ -2052301730 ^ -585342495) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(unchecked(-884483533 + -407305430) ^ -1291818923));
                                continue;
                            }
                        }
                        if (columns[col] == Strings.Lookup2(-761878056 >> 2 ^ -190475564))
                        {
                            if (layout == 3)
                            {
                                if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
                                {
                                    continue;
                                }
                                html.Append(Strings.Lookup2(-826427665 ^ -826561765) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(unchecked(-(1332624635)) ^ -1332644339));
                                continue;
                            }
                        }
                        if (columns[col] == Strings.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927173597))
                        {
                            if (layout == 4)
                            {
                                if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11]))
                                {
                                    continue;
                                }
                                html.Append(Strings.Lookup2(545179590 ^ 544791090) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(1883453594 ^ 1883475346));
                                continue;
                            }
                        }
                        if (columns[col] == Strings.Lookup2(228443958 ^ 228458432))
                        {
                            if (layout == 2)
                            {
                                if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                                {
                                    html.Append(Strings.Lookup2(-607325066 ^ -607458942) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(387309567 << 6 ^ -982037816));
                                }
                            }
                            else if (layout == 3)
                            {
                                if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                                {
                                    html.Append(Strings.Lookup2(930200866 ^ 930586838) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(357530169 ^ 357551921));
                                }
                            }
                            else if (layout == 4 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                            {
                                html.Append(Strings.Lookup2(-442908773 ^ -442523025) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(unchecked(686290097 + 1045331550) ^ 1731642887));
                            }
                        }
                        else if (columns[col] == Utils.DisplayData.TaxText)
                        {
                            // As in the header, the tax cell is matched by comparing the column
                            // name with TaxText.
                            if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[14]))
                            {
                                html.Append(Strings.Lookup2(-607325066 ^ -607458942) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(-1170450040 ^ -1170412416));
                            }
                        }
                        else if (columns[col] == Strings.Lookup2(unchecked(-(634888021)) ^ -634889807) + CurrencyLabel.Currency + Strings.Lookup2(-1612147698 ^ -1612143726))
                        {
                            // Currency-named cells are always written, mirroring their header.
                            html.Append(Strings.Lookup2(-812114351 << 6 ^ -436106828) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(cell)) + Strings.Lookup2(unchecked(534317242 + 240422650) ^ 774709948));
                        }
                    }
                }
                // Closes the current row before the next one opens.
                html.Append(Strings.Lookup2(unchecked(-(-1878420041)) ^ 1878449157));
            }

            // The totals row is written only if at least one of its figures would be shown. That
            // is the case when values[4] or values[5] is not IsHolidayName, or when the duration,
            // tax or layout-specific total is enabled and its value passes the IsHolidayName
            // check.
            bool showTotals = false;
            if (!PersianDateHelper.IsHolidayName(values[4]))
            {
                showTotals = true;
            }
            if (!PersianDateHelper.IsHolidayName(values[5]))
            {
                showTotals = true;
            }
            // The duration total needs FactorCount, FactorDuration and a usable values[9]
            // together; the same three-way test recurs in the totals span logic.
            if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(values[9]))
            {
                showTotals = true;
            }
            if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[14]))
            {
                showTotals = true;
            }
            if (layout == 2)
            {
                if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                {
                    showTotals = true;
                }
            }
            else if (layout == 3)
            {
                if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                {
                    showTotals = true;
                }
            }
            else if (layout == 4)
            {
                if (displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                {
                    showTotals = true;
                }
            }

            // The totals row puts a label cell first and then the figures. totalsSpan is how many
            // columns the label cell spans before the figures start.
            if (showTotals)
            {
                // Example: layout 2 with FactorDuration not 2, start time shown, tax shown and the
                // FactorEndTime pair shown gives 3 + 3 = 6 and no further increments.
                int totalsSpan = 3;
                // When no duration figure is shown, the label takes a fixed block per layout: 3
                // more for layout 2 and 4 more for layouts 3 and 4. Otherwise it grows one per
                // hidden unit, amount or layout column, in the else branch.
                if (displayData.FactorCount != 2 || displayData.FactorDuration != 2 || PersianDateHelper.IsHolidayName(values[9]))
                {
                    if (layout == 2)
                    {
                        totalsSpan += 3;
                    }
                    else if (layout == 3)
                    {
                        totalsSpan += 4;
                    }
                    else if (layout == 4)
                    {
                        totalsSpan += 4;
                    }
                }
                else
                {
                    // Example: layout 3 with the duration shown, FactorUnit not 2, FactorAmountFi
                    // 2 and DiscountUnit not 2 adds 1 here, 1 at the DiscountUnit test below and 1
                    // more in the layout check after that, giving 6 before the start-time and tax
                    // checks.
                    if (displayData.FactorUnit != 2)
                    {
                        totalsSpan++;
                    }
                    if (displayData.FactorAmountFi != 2)
                    {
                        totalsSpan++;
                    }
                    if (layout == 3)
                    {
                        if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
                        {
                            totalsSpan++;
                        }
                    }
                    else if (layout == 4)
                    {
                        if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11]))
                        {
                            totalsSpan++;
                        }
                    }
                }
                // Same grouping as the nameSpan start-time test: adds one when FactorStartTime is
                // not 2 or both values[11] and values[14] are IsHolidayName.
                if (displayData.FactorStartTime != 2 || PersianDateHelper.IsHolidayName(values[11]) && PersianDateHelper.IsHolidayName(values[14]))
                {
                    totalsSpan++;
                }
                if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(values[14]))
                {
                    totalsSpan++;
                }
                // For layout 2 a hidden FactorEndTime pair adds 2 here, while layouts 3 and 4 add
                // 1, because their other step was already counted earlier in this block.
                if (layout == 2)
                {
                    if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[11]))
                    {
                        totalsSpan += 2;
                    }
                }
                else if (layout == 3)
                {
                    if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
                    {
                        totalsSpan++;
                    }
                }
                else if (layout == 4)
                {
                    if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11]))
                    {
                        totalsSpan++;
                    }
                }
                // Opens the totals row; the cell that follows carries totalsSpan and labels[3] in
                // the header font.
                html.Append(Strings.Lookup2(1655295272 ^ 1655274268));
                html.Append(Strings.Lookup2(-794325316 ^ -794709866) + totalsSpan + Strings.Lookup2(unchecked(491623126 - -305845115) ^ 797867573) + WrapWithFont(fonts[3], labels[3]) + Strings.Lookup2(-1457249936 ^ -1457220488));
                // The duration total uses values[9] formatted by FormatDisplayNumberSeparated. One
                // of several filler fragments follows it, chosen by how many of the unit, amount
                // and layout columns are shown, to keep the totals row aligned.
                if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(values[9]))
                {
                    html.Append(Strings.Lookup2(~595789524 ^ -595926731) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[9])) + Strings.Lookup2(~1736524703 ^ -1736570520));
                    // Layout 2 weighs only FactorUnit and FactorAmountFi: both shown picks one
                    // filler, exactly one shown picks another, and neither adds nothing.
                    if (layout == 2)
                    {
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
                        {
                            html.Append(Strings.Lookup2(unchecked(-(1149881379)) ^ -1150284551));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
                        {
                            html.Append(Strings.Lookup2(1598480113 << 3 ^ -97466144));
                        }
                    }
                    else if (layout == 3)
                    {
                        // Layouts 3 and 4 pick a filler by whether all three, any two, or any one
                        // of unit, amount and the layout column are shown. In the all-three and
                        // two-of-three tests, the layout column counts only when values[11] is not
                        // IsHolidayName.
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                        {
                            html.Append(Strings.Lookup2(-1834888706 ^ -1834488214));
                        }
                        else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]) || displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11])))
                        {
                            html.Append(Strings.Lookup2(65346761 >> 1 ^ 32813376));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
                        {
                            html.Append(Strings.Lookup2(1883453594 ^ 1883572210));
                        }
                    }
                    else if (layout == 4)
                    {
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                        {
                            html.Append(Strings.Lookup2(1442047641 ^ 1442175245));
                        }
                        else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]) || displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11])))
                        {
                            html.Append(Strings.Lookup2(548073628 ^ 548196280));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
                        {
                            html.Append(Strings.Lookup2(-328072437 ^ -327926685));
                        }
                    }
                }
                // The start-time total prints values[10], while the show test looks at values[11]
                // and values[14].
                if (displayData.FactorStartTime == 2)
                {
                    if (!PersianDateHelper.IsHolidayName(values[11]) || !PersianDateHelper.IsHolidayName(values[14]))
                    {
                        html.Append(Strings.Lookup2(-1170450040 ^ -1170587242) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[10])) + Strings.Lookup2(~-2065560286 ^ 2065516501));
                    }
                }
                // Layout 2 prints two totals, values[11] and values[13]; layouts 3 and 4 print
                // only values[13], each under its own layout flag.
                if (layout == 2)
                {
                    if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                    {
                        html.Append(Strings.Lookup2(~1736524703 ^ -1736924034) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[11])) + Strings.Lookup2(-1432625342 ^ -1432655286));
                        html.Append(Strings.Lookup2(-607325066 ^ -607458200) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[13])) + Strings.Lookup2(~1950041113 ^ -1950085394));
                    }
                }
                else if (layout == 3)
                {
                    if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                    {
                        html.Append(Strings.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596358531) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[13])) + Strings.Lookup2(347806221 + -1436245487 ^ -1088485098));
                    }
                }
                else if (layout == 4)
                {
                    if (displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                    {
                        html.Append(Strings.Lookup2(1875642110 >> 1 ^ 937433953) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[13])) + Strings.Lookup2(1585647607 ^ 1585691391));
                    }
                }
                // The tax total values[14] appears under the same condition as the tax column.
                if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[14]))
                {
                    html.Append(Strings.Lookup2(930200866 ^ 930587964) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[14])) + Strings.Lookup2(-826427665 ^ -826473497));
                }
                // values[3] is always the last figure in the totals row.
                html.Append(Strings.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156721563) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[3])) + Strings.Lookup2(-794325316 ^ -794346572));
                html.Append(Strings.Lookup2(-607325066 ^ -607370694));
            }

            // The lines for indices 4 and 5 are written whenever their value passes the
            // IsHolidayName check, independent of display flags. The labels go in the header font
            // and the values in the default font, both number-formatted.
            if (!PersianDateHelper.IsHolidayName(values[4]))
            {
                html.Append(Strings.Lookup2(-118033059 ^ -118437243) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(labels[4])) + Strings.Lookup2(1418345285 + -1906453591 ^ -487698804) + PersianDateHelper.FormatDisplayNumberSeparated(values[4]) + Strings.Lookup2(-2031213979 - -1845085182 ^ -186167169));
            }
            if (!PersianDateHelper.IsHolidayName(values[5]))
            {
                html.Append(Strings.Lookup2(unchecked(686290097 + 1045331550) ^ 1731218647) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(labels[5])) + Strings.Lookup2(~1937898827 ^ -1938275626) + PersianDateHelper.FormatDisplayNumberSeparated(values[5]) + Strings.Lookup2(244919069 ^ 244948225));
            }
            // Index 6 is always printed, with both label and value wrapped in the header font.
            html.Append(Strings.Lookup2(-812114351 << 6 ^ -436087660) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + Strings.Lookup2(2119356491 ^ 2119471443) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[6])) + Strings.Lookup2(-1432625342 ^ -1432655522));
            // The line for index 7 depends only on FactorAmountLetter being 2.
            if (displayData.FactorAmountLetter == 2)
            {
                html.Append(Strings.Lookup2(unchecked(-(-1107389721)) ^ 1107766365) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + Strings.Lookup2(889421835 ^ 889432145) + PersianDateHelper.LocalizeDigitsForDisplay(values[7]) + Strings.Lookup2(730095703 ^ 730125899));
            }
            // Index 12 needs ShowYourProfit at 2 and a values[12] that is not IsHolidayName.
            if (displayData.ShowYourProfit == 2 && !PersianDateHelper.IsHolidayName(values[12]))
            {
                html.Append(Strings.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926779583) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(labels[12])) + Strings.Lookup2(1984809768 ^ 1984662346) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[12])) + Strings.Lookup2(-1116577348 ^ -1116547168));
            }
            // extraHtml is inserted verbatim at this point, after the standard summary lines and
            // before the debtor lines.
            html.Append(extraHtml);
            // The debtor lines read indices 16 and up, so they are reached only when labels has
            // more than 16 entries. The guard looks at labels.Count only.
            if (labels.Count > 16)
            {
                if (displayData.FactorDebtor == 2)
                {
                    html.Append(Strings.Lookup2(-812114351 << 6 ^ -436087660) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[16])) + Strings.Lookup2(unchecked(491623126 - -305845115) ^ 797845321) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[16])) + Strings.Lookup2(561009114 ^ 561047494));
                }
                // With both debtor flags at 2, index 16 is followed by a line for index 17. With
                // only FactorDebtorLetter at 2, index 16 is printed in a different fragment layout
                // instead.
                if (displayData.FactorDebtor == 2 && displayData.FactorDebtorLetter == 2)
                {
                    html.Append(Strings.Lookup2(-826427665 ^ -826542165) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[17])) + Strings.Lookup2(unchecked(722281374 + 97391484) ^ 819666752) + PersianDateHelper.LocalizeDigitsForDisplay(values[17]) + Strings.Lookup2(380356943 ^ 380338003));
                }
                else if (displayData.FactorDebtorLetter == 2)
                {
                    html.Append(Strings.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596335833) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[16])) + Strings.Lookup2(-794325316 ^ -794319130) + PersianDateHelper.LocalizeDigitsForDisplay(values[16]) + Strings.Lookup2(-118033059 ^ -118078655));
                }
            }
            // The description line needs FactorDesc at 2 and a non-empty values[8]. Before
            // printing, the text has one looked-up substring replaced by another.
            if (displayData.FactorDesc == 2 && values[8] != "")
            {
                html.Append(Strings.Lookup2(742088190 ^ 742202486) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[8])) + Strings.Lookup2(-1334629016 ^ -1334639310) + PersianDateHelper.LocalizeDigitsForDisplay(values[8].Replace(Strings.Lookup2(unchecked(-(1710557888)) ^ -1710584756), Strings.Lookup2(-761878056 >> 2 ^ -190505160))) + Strings.Lookup2(-533453086 ^ -533425922));
            }
            // The sign description comes from the second entry of SignDescList (index 1) and gets
            // the same kind of substring replacement before its digits are localized.
            if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
            {
                html.Append(Strings.Lookup2(1249911370 ^ 1250321346) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.SignDescList[1].Desc.Replace(Strings.Lookup2(1642814435 ^ 1642799855), Strings.Lookup2(1073497069 ^ 1073542819))) + Strings.Lookup2(-2028777786 >> 6 ^ -31655129));
            }
            // Index 15 is printed only when TpUID is 2 and values[15] is non-empty.
            if (displayData.TpUID == 2 && values[15] != "")
            {
                html.Append(Strings.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126372152) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[15])) + Strings.Lookup2(-700508925 << 3 ^ -1309114302) + PersianDateHelper.LocalizeDigitsForDisplay(values[15]) + Strings.Lookup2(-1489958871 ^ -1489912267));
            }
            // Signature block: SignCount from 1 to 4 selects how many sign labels are printed. Any
            // other count appends nothing, while signSpacer is still computed.
            if (displayData.SignDescList[1].SignEnable)
            {
                string signSpacer = Strings.Lookup2(2083407048 ^ 2083021152);
                // With digital signing on, the spacer becomes two fragments around
                // AppState.ProgramSettings.AppDirectory, so the output then depends on the
                // program's directory.
                if (displayData.SignDescList[1].SignDigitalEnable)
                {
                    signSpacer = Strings.Lookup2(712108258 ^ 712494338) + AppState.ProgramSettings.AppDirectory + Strings.Lookup2(-412943771 >> 3 ^ -51765584);
                }
                // The printer name decides where the spacer goes. When it contains the looked-up
                // text, the spacer always comes right after Sign1. Otherwise it comes after Sign1
                // only for one signer and after Sign2 for two to four.
                if (printerName.Contains(Strings.Lookup2(548073628 ^ 548188850)))
                {
                    if (displayData.SignDescList[1].SignCount == 1)
                    {
                        html.Append(Strings.Lookup2(-1837293849 ^ 809648812 ^ -1573314959) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + Strings.Lookup2(1073497069 ^ 1073542819) + signSpacer + Strings.Lookup2(~1950041113 ^ -1950156520));
                    }
                    else if (displayData.SignDescList[1].SignCount == 2)
                    {
                        html.Append(Strings.Lookup2(-826427665 ^ -826542891) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + Strings.Lookup2(1984809768 ^ 1984790118) + signSpacer + Strings.Lookup2(691132387 ^ 691508151) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + Strings.Lookup2(-1078188147 ^ -1078325711));
                    }
                    else if (displayData.SignDescList[1].SignCount == 3)
                    {
                        // Three and four signers take two appends, splitting the signs across two
                        // groups of fragments.
                        html.Append(Strings.Lookup2(~-426912845 ^ 427060854) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + Strings.Lookup2(1442047641 ^ 1442010071) + signSpacer + Strings.Lookup2(~1736524703 ^ -1736902604) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + Strings.Lookup2(~1950041113 ^ -1950182822));
                        html.Append(Strings.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926770525) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + Strings.Lookup2(-1420702437 << 6 ^ -730528858));
                    }
                    else if (displayData.SignDescList[1].SignCount == 4)
                    {
                        html.Append(Strings.Lookup2(-1489958871 ^ -1489548781) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + Strings.Lookup2(1442047641 ^ 1442010071) + signSpacer + Strings.Lookup2(-2056243023 ^ -2055832347) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + Strings.Lookup2(-2010080951 ^ -2009681675));
                        html.Append(Strings.Lookup2(-700508925 << 3 ^ -1308693982) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + Strings.Lookup2(-607325066 ^ -607472998) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign4) + Strings.Lookup2(-1170450040 ^ -1170575308));
                    }
                }
                else if (displayData.SignDescList[1].SignCount == 1)
                {
                    // Fallback arrangement for printers whose name does not contain the looked-up
                    // text; each case mirrors the one above but moves the spacer.
                    html.Append(Strings.Lookup2(-412943771 >> 3 ^ -51765898) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + Strings.Lookup2(~1950041113 ^ -1950085464) + signSpacer + Strings.Lookup2(-1246767378 << 1 ^ 1801056034));
                }
                else if (displayData.SignDescList[1].SignCount == 2)
                {
                    html.Append(Strings.Lookup2(244919069 ^ 245328167) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + Strings.Lookup2(~83055647 ^ -83170036) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + Strings.Lookup2(-1905052234 >> 2 ^ -476284893) + signSpacer + Strings.Lookup2(~-634742482 ^ 634769613));
                }
                else if (displayData.SignDescList[1].SignCount == 3)
                {
                    html.Append(Strings.Lookup2(991211718 >> 6 ^ 15339769) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + Strings.Lookup2(unchecked(491623126 - -305845115) ^ 797843645) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + Strings.Lookup2(1883453594 ^ 1883475412) + signSpacer + Strings.Lookup2(-1532040164 ^ -1532077568));
                    html.Append(Strings.Lookup2(unchecked(41454543 + -1413993817) ^ -1372130228) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + Strings.Lookup2(~1736524703 ^ -1736902394));
                }
                else if (displayData.SignDescList[1].SignCount == 4)
                {
                    html.Append(Strings.Lookup2(-1255741211 ^ -1256150305) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + Strings.Lookup2(~-2065560286 ^ 2065413169) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + Strings.Lookup2(1585647607 ^ 1585691321) + signSpacer + Strings.Lookup2(1442047641 ^ 1442009221));
                    html.Append(Strings.Lookup2(-581114260 << 3 ^ -354324134) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + Strings.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148964011) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign4) + Strings.Lookup2(-2012406903 ^ -2012532171));
                }
            }
            // Always appended before the optional contact block, whatever the flags.
            html.Append(Strings.Lookup2(-2070451564 ^ -2070422286));
            // Contact details use value 3, not 2. The phone goes in fonts[1] with localized
            // digits, and the address in fonts[2] with the text unchanged. Each is followed by a
            // separator fragment and joined into contactText before being wrapped.
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string contactText = "";
                if (displayData.Tel == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText)) + Strings.Lookup2(387941899 ^ 387920709);
                }
                if (displayData.Address == 3)
                {
                    contactText = contactText + WrapWithFont(fonts[2], displayData.AddressText) + Strings.Lookup2(867187413 ^ 867209115);
                }
                html.Append(Strings.Lookup2(-1420702437 << 6 ^ -730599238));
                html.Append(Strings.Lookup2(-1532040164 ^ -1532451790) + contactText + Strings.Lookup2(1073497069 ^ 1073542885));
                html.Append(Strings.Lookup2(1575019971 ^ 510898963 ^ 1133765564));
            }
            // footerText was filled by BuildReceiptHeader at the start, so the footer depends on
            // that earlier call.
            html.Append(BuildCompanyFooter(footerText));
            html.Append(Strings.Lookup2(-1627274707 << 2 ^ 2080873604));
            // The builder is turned into a string only once, here; every earlier section just
            // appended to it in order.
            return html.ToString();
        }
    }
}
