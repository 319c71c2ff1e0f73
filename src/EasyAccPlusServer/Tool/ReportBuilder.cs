/*
 * Builds printable reports as single strings by joining fragments from StringTable2.StringTable
 * with values from the shared Utils.DisplayData settings. CreateReportStyles makes the opening
 * part for the chosen page size and hands back the five fonts and the footer settings it picked.
 * BuildSingleChartReport and BuildTableReport both start from that output. They add a title line,
 * then a table or a chart from BuildChartMarkup, then an optional contact section, and end with
 * BuildCompanyFooter output. The fonts array keeps the same roles throughout: index 1 for
 * telephone text, 2 for address text, 3 for titles and cells, and 4 for the font passed to
 * DescribeFont.
 */
using ValdaLor.Classes;
using ValdaLor.Classes.Chart;
using ValdaLor.Code;
using PersianDateUtilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;

namespace PrintReports
{
    /// <summary>
    /// Every method here is static and returns a finished string, so no state is kept between calls
    /// apart from what Utils.DisplayData and AppState hold.
    /// </summary>
    internal class ReportBuilder : ReceiptPrinting.ReceiptBuilder
    {
        /// <summary>
        /// Returns one fixed string-table entry, which CreateReportStyles appends once in the
        /// middle of its output.
        /// </summary>
        private static string GetReportHeaderExtra()
        {
            return StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59286715);
        }

        /// <summary>
        /// Fills fonts and footerSettings as out values for the caller to reuse, and returns the
        /// opening text. Indices 0 to 4 of displayData.Fonts are always read first, and indices 5
        /// to 9 are read as well when isA4 is false. So Fonts needs at least five entries, or ten
        /// for the non-A4 layout. The returned array is new, but its elements are the same Font
        /// objects held by DisplayData.
        /// </summary>
        public static string CreateReportStyles(bool isA4, out Font[] fonts, out string footerSettings)
        {
            DisplayInfo displayData = Utils.DisplayData;
            string logoSize = displayData.LogoSizeA4;
            fonts = new Font[5];
            fonts[0] = displayData.Fonts[0];
            fonts[1] = displayData.Fonts[1];
            fonts[2] = displayData.Fonts[2];
            fonts[3] = displayData.Fonts[3];
            fonts[4] = displayData.Fonts[4];
            string pageSizes = StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065559041);
            footerSettings = StringTable2.StringTable.Lookup2(-664621423 ^ -664620439);
            string logoScale = StringTable2.StringTable.Lookup2(348852848 ^ 348896464);
            // The non-A4 branch overwrites every A4 default chosen above: the fonts, the page size
            // entry, the footer entry, the logo size from LogoSizeA5 and the logo scale entry.
            if (!isA4)
            {
                fonts[0] = displayData.Fonts[5];
                fonts[1] = displayData.Fonts[6];
                fonts[2] = displayData.Fonts[7];
                fonts[3] = displayData.Fonts[8];
                fonts[4] = displayData.Fonts[9];
                pageSizes = StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672980219);
                footerSettings = StringTable2.StringTable.Lookup2(545179590 ^ 545184538);
                logoSize = displayData.LogoSizeA5;
                logoScale = StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774705318);
            }
            // This runs only after the branch, so the contact block is built with the fonts and
            // logo size of the chosen page format.
            string contactBlock = ReportBuilder.BuildContactBlock(fonts, logoSize);
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372579684));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228419732));
            // The even-row, odd-row and line colour values from DisplayData are each placed
            // between a fixed prefix and suffix.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491197132) + displayData.BackColorEven + StringTable2.StringTable.Lookup2(1585647607 ^ 1585692657));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476283523) + displayData.BackColorOdd + StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937866105));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190506456) + displayData.Line + StringTable2.StringTable.Lookup2(-575178223 ^ -575157737));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730508618));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1655295272 ^ 1655691756));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6080528));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415554924));
            // BackColorHeader and BackColorTitle are each inserted in several places (here and in
            // the lines that follow), so a change to either one affects every place where it
            // appears.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228423202) + displayData.BackColorHeader + StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5925998));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97459592) + displayData.BackColorHeader + StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32653076));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572868809) + displayData.BackColorTitle + StringTable2.StringTable.Lookup2(573681882 << 4 ^ 589020368));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1612147698 ^ -1611759034) + displayData.BackColorTitle + StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774710980));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984788090));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645526997) + displayData.BackColorHeader + StringTable2.StringTable.Lookup2(~-634742482 ^ 634771361));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(2083407048 ^ 2083017336) + displayData.BackColorTitle + StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332645259));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1249911370 ^ 1250309442) + displayData.BackColorOdd + StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186165485));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-729601527 ^ -729572399));
            // Starts from a default colour entry, and a PrintDateColor of exactly 1 switches to
            // the other entry. Any other value keeps the default.
            string dateColor = StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797497277);
            if (displayData.PrintDateColor == 1)
            {
                dateColor = StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710602418);
            }
            stringBuilder.Append(StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558565247));
            stringBuilder.Append(ReportBuilder.GetReportHeaderExtra());
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1243677558 ^ 1244075176));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-522773462 ^ -522735972));
            // logoScale and pageSizes are written here and again a couple of lines below, and the
            // program's MakerName from AppState.ProgramSettings is placed between them.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476283377) + logoScale + StringTable2.StringTable.Lookup2(2083407048 ^ 2083452852) + pageSizes + StringTable2.StringTable.Lookup2(930200866 ^ 930154854) + AppState.ProgramSettings.MakerName + StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149058615));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1517188674 ^ -1517208298) + contactBlock + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730598456));
            // dateColor, picked above, is used only in this fragment.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-533453086 ^ -533424768) + logoScale + StringTable2.StringTable.Lookup2(1334450061 ^ 1334486257) + pageSizes + StringTable2.StringTable.Lookup2(-1116577348 ^ -1116547926) + dateColor + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664636950));
            // The date line is added only when PrintDate is 2. It holds today's date from
            // FormatDateForDisplay and the current time formatted with a string-table pattern, and
            // both have their digits converted by LocalizeDigitsForDisplay.
            if (displayData.PrintDate == 2)
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149860105) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(DateTime.Today)) + StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725230664) + PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString(StringTable2.StringTable.Lookup2(930200866 ^ 930154620))));
            }
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-522773462 ^ -522737374));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491191318));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces a report with a title and a chart but no table rows. columns.Count is written
        /// into the title line. When chartData is non-empty, columns must have at least three
        /// entries, because BuildChartMarkup reads columns[1] and columns[2].
        /// </summary>
        public static string BuildSingleChartReport(string title, List<string> columns, List<ChartData> chartData, bool isA4, ChartModel chartModel, int period)
        {
            DisplayInfo displayData = Utils.DisplayData;
            StringBuilder stringBuilder = new StringBuilder();
            // The styles call has to come first, because it sets fonts and footerSettings, and
            // both are used further down.
            stringBuilder.Append(ReportBuilder.CreateReportStyles(isA4, out Font[] fonts, out string footerSettings));
            int count = columns.Count;
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801394262) + ReportBuilder.DescribeFont(fonts[4]) + StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326790824));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237033840) + count.ToString() + StringTable2.StringTable.Lookup2(-1457249936 ^ -1457375586) + ReportBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable2.StringTable.Lookup2(-466206838 ^ -466187882));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491759890));
            // The chart is skipped when chartData is empty. This guard is needed because
            // BuildChartMarkup reads the last element of chartData without checking the count.
            if (chartData.Count > 0)
            {
                stringBuilder.Append(ReportBuilder.BuildChartMarkup(columns, chartData, chartModel, period, isA4));
            }
            // displayData.Read() is called before the Tel and Address checks, so they are tested
            // on the values after that call rather than on the ones used for the styles.
            displayData.Read();
            // A contact section is written here only when Tel or Address equals 3. With any other
            // values this block adds nothing.
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string contact = "";
                if (displayData.Tel == 3)
                {
                    // Telephone text has its digits localized, but the address text below is
                    // wrapped in its font unchanged.
                    contact = contact + ReportBuilder.WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText)) + StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086775027);
                }
                if (displayData.Address == 3)
                {
                    contact = contact + ReportBuilder.WrapWithFont(fonts[2], displayData.AddressText) + StringTable2.StringTable.Lookup2(-2070451564 ^ -2070421542);
                }
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1249911370 ^ 1249940528));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572869461) + contact + StringTable2.StringTable.Lookup2(712108258 ^ 712072682));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7091643));
            }
            // The footer uses the footerSettings picked by CreateReportStyles, so it matches the
            // page size.
            stringBuilder.Append(ReportBuilder.BuildCompanyFooter(footerSettings));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(357530169 ^ 357559817));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces a titled table with a header row, one line per entry in rows, an optional
        /// totals line and an optional chart. The contact section and footer are the same as in
        /// BuildSingleChartReport. totals may be null, but chartData must not be, since its Count
        /// is read.
        /// </summary>
        public static string BuildTableReport(string title, List<string> columns, List<string[]> rows, string[] totals, bool isA4, List<ChartData> chartData, ChartModel chartModel, int period)
        {
            DisplayInfo displayData = Utils.DisplayData;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(ReportBuilder.CreateReportStyles(isA4, out Font[] fonts, out string footerSettings));
            int count = columns.Count;
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1078388258) + ReportBuilder.DescribeFont(fonts[4]) + StringTable2.StringTable.Lookup2(-442908773 ^ -442955149));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-664621423 ^ -664488291));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476284797) + count.ToString() + StringTable2.StringTable.Lookup2(1038698295 ^ 1039093977) + ReportBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59490215));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065515753));
            // Each column name becomes a header cell in fonts[3], with its digits localized.
            foreach (string column in columns)
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487713040) + ReportBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable2.StringTable.Lookup2(548073628 ^ 548029844));
            }
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1517188674 ^ -1517207566));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-2010080951 ^ -2009693943));
            foreach (string[] row in rows)
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31655153));
                // Cells are read up to rows[0].Length for every row. Each row must therefore be at
                // least as long as the first one, and any extra cells in longer rows are left out.
                // An empty rows list writes no body lines at all.
                for (int col = 0; col < rows[0].Length; col++)
                {
                    // A cell that contains one particular string-table fragment is written exactly
                    // as given. Every other cell, including a null one, goes through
                    // LocalizeDigitsForDisplay first.
                    if (row[col] != null && row[col].Contains(StringTable2.StringTable.Lookup2(-1489958871 ^ -1489563523)))
                    {
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994106491) + row[col] + StringTable2.StringTable.Lookup2(-328072437 ^ -328026621));
                    }
                    else
                    {
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(889421835 ^ 889402961) + PersianDateHelper.LocalizeDigitsForDisplay(row[col]) + StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51582396));
                    }
                }
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-2010080951 ^ -2010108155));
            }
            if (totals != null)
            {
                // filled counts the entries after totals[0] that are not equal to "". A null entry
                // counts as filled, because null != "" is true.
                int filled = 0;
                for (int i = 1; i < totals.Length; i++)
                {
                    if (totals[i] != "")
                    {
                        filled++;
                    }
                }
                // totals[0] is the label, and the number of columns it takes is count - filled.
                // For example, with 5 columns and totals {"Sum","","","120","45"}, filled is 2,
                // the label gets 3, and then 120 and 45 follow. When filled is equal to or greater
                // than count, no totals line is written.
                if (count - filled > 0)
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491759258) + (count - filled).ToString() + StringTable2.StringTable.Lookup2(1348571757 ^ 1348962825) + ReportBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(totals[0])) + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643366424));
                    // Only the non-empty totals are written, in order. Empty entries produce no
                    // cell because the label's width already covers them.
                    for (int j = 1; j < totals.Length; j++)
                    {
                        if (totals[j] != "")
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909288763) + ReportBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(totals[j])) + StringTable2.StringTable.Lookup2(1442047641 ^ 1442010001));
                        }
                    }
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834915918));
                }
            }
            stringBuilder.Append(StringTable2.StringTable.Lookup2(~-673457799 ^ 673485024));
            // Same guard as in the single-chart report: the chart goes after the table only when
            // there is data to plot.
            if (chartData.Count > 0)
            {
                stringBuilder.Append(ReportBuilder.BuildChartMarkup(columns, chartData, chartModel, period, isA4));
            }
            // The contact section is handled exactly as in BuildSingleChartReport, starting with a
            // fresh Read before Tel and Address are checked.
            displayData.Read();
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string contact = "";
                if (displayData.Tel == 3)
                {
                    contact = contact + ReportBuilder.WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText)) + StringTable2.StringTable.Lookup2(1243677558 ^ 1243723320);
                }
                if (displayData.Address == 3)
                {
                    contact = contact + ReportBuilder.WrapWithFont(fonts[2], displayData.AddressText) + StringTable2.StringTable.Lookup2(730095703 ^ 730125593);
                }
                stringBuilder.Append(StringTable2.StringTable.Lookup2(889421835 ^ 889402993));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~-673457799 ^ 673484902) + contact + StringTable2.StringTable.Lookup2(421746434 ^ 421782026));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710604244));
            }
            // The footer is followed by one closing fragment, which ends the returned string.
            stringBuilder.Append(ReportBuilder.BuildCompanyFooter(footerSettings));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(9031849 ^ 8995993));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds the chart text from chartData, using columns[1] and columns[2] as series labels.
        /// The caller must pass a non-empty list, because each branch reads chartData[Count - 1].
        /// period chooses how a point is labelled: 1 by date, 2 by month, 3 by quarter or season, 4
        /// by year and 5 by the item's text. Any other value leaves only the label header in
        /// series.
        /// </summary>
        private static string BuildChartMarkup(List<string> columns, List<ChartData> chartData, ChartModel chartModel, int period, bool isA4)
        {
            string series = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937434109) + columns[1] + StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087126321) + columns[2] + StringTable2.StringTable.Lookup2(-1457249936 ^ -1457374744);
            ChartData last;
            if (period == 1)
            {
                // Every point except the last ends with one closing fragment, and the last point
                // ends with a different one. So a list of n items gives n - 1 entries of the first
                // kind followed by one final entry.
                for (int i = 0; i < chartData.Count - 1; i++)
                {
                    series = series + StringTable2.StringTable.Lookup2(548073628 ^ 548202552) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(chartData[i].date)) + StringTable2.StringTable.Lookup2(-1255741211 ^ -1256132535) + chartData[i].amount.ToString() + StringTable2.StringTable.Lookup2(-2012406903 ^ -2012544195);
                }
                last = chartData[chartData.Count - 1];
                series = series + StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926788547) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(last.date)) + StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065427057) + last.amount.ToString() + StringTable2.StringTable.Lookup2(9031849 ^ 9422871);
            }
            else if (period == 2)
            {
                // When DateLanguage is 1, months are labelled with FormatGregorianMonth; for any
                // other value they use FormatPersianMonth.
                if (Utils.DisplayData.DateLanguage == 1)
                {
                    for (int i = 0; i < chartData.Count - 1; i++)
                    {
                        series = series + StringTable2.StringTable.Lookup2(-1116577348 ^ -1116440296) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatGregorianMonth(chartData[i].month)) + StringTable2.StringTable.Lookup2(~1950041113 ^ -1950178486) + chartData[i].amount.ToString() + StringTable2.StringTable.Lookup2(561009114 ^ 561400174);
                    }
                    last = chartData[chartData.Count - 1];
                    series = series + StringTable2.StringTable.Lookup2(357530169 ^ 357130909) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatGregorianMonth(last.month)) + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97456348) + last.amount.ToString() + StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994472607);
                }
                else
                {
                    for (int i = 0; i < chartData.Count - 1; i++)
                    {
                        series = series + StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332225119) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatPersianMonth(chartData[i].month)) + StringTable2.StringTable.Lookup2(-466206838 ^ -466606298) + chartData[i].amount.ToString() + StringTable2.StringTable.Lookup2(-2012406903 ^ -2012544195);
                    }
                    last = chartData[chartData.Count - 1];
                    series = series + StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -436106012) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatPersianMonth(last.month)) + StringTable2.StringTable.Lookup2(-1517188674 ^ -1516793582) + last.amount.ToString() + StringTable2.StringTable.Lookup2(1814884123 ^ 1814755237);
                }
            }
            else if (period == 3)
            {
                // When DateLanguage is 1, period 3 uses FormatQuarter, and otherwise FormatSeason.
                // Both read the season field.
                if (Utils.DisplayData.DateLanguage == 1)
                {
                    for (int i = 0; i < chartData.Count - 1; i++)
                    {
                        series = series + StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190598446) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatQuarter(chartData[i].season)) + StringTable2.StringTable.Lookup2(-1170450040 ^ -1170587356) + chartData[i].amount.ToString() + StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596358441);
                    }
                    last = chartData[chartData.Count - 1];
                    series = series + StringTable2.StringTable.Lookup2(573681882 << 4 ^ 589108484) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatQuarter(last.season)) + StringTable2.StringTable.Lookup2(-729601527 ^ -729468251) + last.amount.ToString() + StringTable2.StringTable.Lookup2(357530169 ^ 357130887);
                }
                else
                {
                    for (int i = 0; i < chartData.Count - 1; i++)
                    {
                        series = series + StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982390940) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatSeason(chartData[i].season)) + StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819802038) + chartData[i].amount.ToString() + StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784458673);
                    }
                    last = chartData[chartData.Count - 1];
                    series = series + StringTable2.StringTable.Lookup2(-522773462 ^ -523172722) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatSeason(last.season)) + StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332225111) + last.amount.ToString() + StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491561412);
                }
            }
            else if (period == 4)
            {
                for (int i = 0; i < chartData.Count - 1; i++)
                {
                    // Year numbers are turned into strings before their digits are localized, just
                    // like the text labels in period 5.
                    series = series + StringTable2.StringTable.Lookup2(1984809768 ^ 1984680844) + PersianDateHelper.LocalizeDigitsForDisplay(chartData[i].year.ToString()) + StringTable2.StringTable.Lookup2(-328072437 ^ -327935065) + chartData[i].amount.ToString() + StringTable2.StringTable.Lookup2(-1532040164 ^ -1532431192);
                }
                last = chartData[chartData.Count - 1];
                series = series + StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567328687) + PersianDateHelper.LocalizeDigitsForDisplay(last.year.ToString()) + StringTable2.StringTable.Lookup2(1442047641 ^ 1442184757) + last.amount.ToString() + StringTable2.StringTable.Lookup2(421746434 ^ 421875644);
            }
            else if (period == 5)
            {
                for (int i = 0; i < chartData.Count - 1; i++)
                {
                    series = series + StringTable2.StringTable.Lookup2(-247109128 ^ -247238308) + PersianDateHelper.LocalizeDigitsForDisplay(chartData[i].text) + StringTable2.StringTable.Lookup2(-1612147698 ^ -1611756382) + chartData[i].amount.ToString() + StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926788563);
                }
                last = chartData[chartData.Count - 1];
                series = series + StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797867765) + PersianDateHelper.LocalizeDigitsForDisplay(last.text) + StringTable2.StringTable.Lookup2(-1366920404 ^ -1367315584) + last.amount.ToString() + StringTable2.StringTable.Lookup2(-2070451564 ^ -2070842838);
            }
            string chartHeader = StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1665070578);
            string pieOptions = "";
            // Pie3D adds its own option fragment and then becomes Pie. Because of this the
            // chartModel.ToString() at the end names Pie, while the 3D setting comes through
            // pieOptions. The change applies only to this local parameter.
            if (chartModel == ChartModel.Pie3D)
            {
                pieOptions = StringTable2.StringTable.Lookup2(691132387 ^ 691523379);
                chartModel = ChartModel.Pie;
            }
            // The size is formatted with the invariant culture, so it always uses a dot as the
            // decimal separator whatever the current culture is. Fonts[4] is used for A4 and
            // Fonts[9] otherwise, the same choice CreateReportStyles makes for fonts[4].
            string fontStyle = StringTable2.StringTable.Lookup2(1334450061 ^ 1334579041) + Utils.DisplayData.Fonts[4].Size.ToString(System.Globalization.CultureInfo.InvariantCulture) + StringTable2.StringTable.Lookup2(380356943 ^ 380489801) + Utils.DisplayData.Fonts[4].Name + StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672586015);
            if (!isA4)
            {
                fontStyle = StringTable2.StringTable.Lookup2(-1834888706 ^ -1834497774) + Utils.DisplayData.Fonts[9].Size.ToString(System.Globalization.CultureInfo.InvariantCulture) + StringTable2.StringTable.Lookup2(1728190951 ^ 1728315617) + Utils.DisplayData.Fonts[9].Name + StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1150276871);
            }
            // The same font style string is inserted in four places among the chart options.
            string chartOptions = StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672586007) + pieOptions + StringTable2.StringTable.Lookup2(1038698295 ^ 1039097447) + fontStyle + StringTable2.StringTable.Lookup2(-1761139742 ^ -1761527200) + fontStyle + StringTable2.StringTable.Lookup2(228443958 ^ 228318856) + fontStyle + StringTable2.StringTable.Lookup2(1348571757 ^ 1348963219) + fontStyle + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080445064);
            // The result puts the fixed chart header first, then the options, then the series
            // text, and ends with the name of the chart model.
            return StringTable2.StringTable.Lookup2(742088190 ^ 742213550) + chartHeader + StringTable2.StringTable.Lookup2(1728190951 ^ 1728316235) + chartOptions + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080445036) + series + StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622661106) + chartModel.ToString() + StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909287853);
        }
    }
}
