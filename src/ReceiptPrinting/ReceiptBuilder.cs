/*
 * Builds HTML for printed receipts, invoices and tabular reports from the shared display settings
 * in Utils.DisplayData. The header, footer and style builders choose five fonts and some size
 * values, return the fonts through out parameters, and embed a name, phone, address and logo block
 * built by BuildContactBlock or BuildLogoBlock. BuildReportFull calls BuildReceiptHeader first and
 * reuses its fonts for the title, header row, data rows, optional summary rows, signatures and
 * closing contact row, then appends BuildCompanyFooter. Most fixed markup comes from
 * StringTable.Lookup2, and only settings values, fonts and caller text are spliced between those
 * fragments. ParseFont converts a text descriptor into a Font, and FormatAddressAndPerson builds
 * the customer line used on invoices.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using PersianDateUtilities;
using ValdaLor.Code;
using System.Collections.Generic;
using StringTable = StringTable2.StringTable;

namespace ReceiptPrinting
{
    /// <summary>
    /// Holds no state of its own: every member is static, and each builder reads the current
    /// settings from Utils.DisplayData each time it is called, so a settings change shows up on the
    /// next call.
    /// </summary>
    class ReceiptBuilder
    {
        /// <summary>
        /// Returns Data inside a span whose inline style sets the family, the point size and the
        /// caller's text-align value, with bold and italic expressed as b and i tags. For example,
        /// a 9pt bold Tahoma font with "center" gives a span styled font-family:Tahoma;
        /// font-size:9pt; text-align:center; wrapping &lt;b&gt;Data&lt;/b&gt;. Underline and
        /// strikeout are not rendered. Data and tAlign are inserted as given, so any markup they
        /// contain stays in the output.
        /// </summary>
        public static string WrapWithFontAndLabel(Font PFont, string Data, string tAlign)
        {
            string result =
                "<span style='font-family:" + PFont.FontFamily.Name;
            // The invariant culture keeps the decimal point a period, so 8.25 becomes "8.25pt" and
            // not "8,25pt" under a culture that uses a comma, which CSS would not read as a size.
            result += "; font-size:" + PFont.Size.ToString(CultureInfo.InvariantCulture) + "pt;";
            result += " text-align:" + tAlign + ";'>";
            // Tags open bold then italic and close italic then bold, so they nest properly
            // whichever flags are set.
            if (PFont.Bold)
                result += "<b>" ;
            if (PFont.Italic)
                result += "<i>";
            result += Data;
            if (PFont.Italic)
                result += "</i>";
            if (PFont.Bold)
                result += "</b>";
            result += "</span>";
            return result;
        }

        /// <summary>
        /// Same span as WrapWithFontAndLabel but without text-align, so alignment comes from the
        /// surrounding markup. Every name, phone, address, header and signature cell in this class
        /// is wrapped with it.
        /// </summary>
        public static string WrapWithFont(Font PFont, string Data)
        {
            string result =
                "<span style='font-family:" + PFont.FontFamily.Name;
            // The size is formatted with the invariant culture so the decimal separator is always
            // a period.
            result += "; font-size:" + PFont.Size.ToString(CultureInfo.InvariantCulture) + "pt;'>";
            // Opening and closing tags mirror each other (b, i, Data, /i, /b), so the output stays
            // well formed for any mix of bold and italic.
            if (PFont.Bold)
                result += "<b>";
            if (PFont.Italic)
                result += "<i>";
            result += Data;
            if (PFont.Italic)
                result += "</i>";
            if (PFont.Bold)
                result += "</b>";
            result += "</span>";
            return result;
        }

        /// <summary>
        /// Returns an attribute fragment, not an element. It starts with a space and ends with the
        /// closing quote, so it can be appended inside an opening tag. Bold and italic become CSS
        /// properties instead of tags; a bold 9pt Tahoma gives " style='font-family:Tahoma;
        /// font-size:9pt; font-weight:bold;'". BuildReportFull uses it with the Date font.
        /// </summary>
        public static string DescribeFont(Font PFont)
        {
            string result =
                " style='font-family:" + PFont.FontFamily.Name + "; font-size:" + PFont.Size.ToString(CultureInfo.InvariantCulture) + "pt;";
            if (PFont.Bold)
                result += " font-weight:bold;";
            if (PFont.Italic)
                result += " font-style:italic;";
            result += "'";
            return result;
        }
        /// <summary>
        /// Adds millimetre margins to the DescribeFont style. margin-left is written only when Left
        /// is non-zero, but margin-right and margin-top are always written, even as 0mm. For
        /// example, Left=0, Right=5, Top=2 adds " margin-right:5mm; margin-top:2mm;" after the font
        /// properties.
        /// </summary>
        public static string DescribeFontWithPosition(Font PFont, int Left, int Right, int Top)
        {
            string result =
            " style='font-family:" + PFont.FontFamily.Name + "; font-size:" + PFont.Size.ToString(CultureInfo.InvariantCulture) + "pt;";
            if (PFont.Bold)
                result += " font-weight:bold;";
            if (PFont.Italic)
                result += " font-style:italic;";

            // A zero Left leaves margin-left out, so any left margin from an enclosing style still
            // applies.
            if (Left != 0)
                result += " margin-left:" + Left.ToString() + "mm;";

            result += " margin-right:" + Right.ToString() + "mm;";
            result += " margin-top:" + Top.ToString() + "mm;";
            result += "'";
            return result;
        }

        /// <summary>
        /// Uses the single value Left for both margin-right and margin-top, and places them before
        /// the bold and italic properties. For example, Left=3 yields "margin-right:3mm;
        /// margin-top:3mm;".
        /// </summary>
        public static string DescribeFontWithCount(Font PFont, int Left)
        {
            string result =
                " style='font-family:" + PFont.FontFamily.Name + "; font-size:" + PFont.Size.ToString(CultureInfo.InvariantCulture) + "pt;" +
                " margin-right:" + Left.ToString() + "mm; margin-top:" + Left.ToString() + "mm;";
            if (PFont.Bold)
                result += " font-weight:bold;";
            if (PFont.Italic)
                result += " font-style:italic;";
            result += "'";
            return result;
        }

        /// <summary>
        /// Parses text shaped like "Family; size; style:Flag; Flag" into a Font measured in points.
        /// For example, "Tahoma; 10pt; style:Bold; Italic" gives Tahoma, 10, Bold|Italic. Text with
        /// no usable separator, such as "Arial", becomes Arial at the default 8.25pt, Regular.
        /// Null, empty or all-whitespace input returns null instead of throwing.
        /// </summary>
        public static Font ParseFont(string fontDescriptor)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            string text = fontDescriptor;
            if (text == null)
            {
                return null;
            }
            // Trimming first means an input of only spaces is treated like an empty one and
            // returns null.
            string text2 = text.Trim();
            if (text2.Length == 0)
            {
                return null;
            }
            // The candidates are tried in this order: Arabic semicolon, semicolon, the invariant
            // culture's list separator, and comma. The separator found here is also used later to
            // split the style list.
            char[] array = new char[]
            {
                '؛',
                ';',
                ci.TextInfo.ListSeparator[0],
                ','
            };
            char c = array[0];
            string text3 = text2;
            string str = null;
            // These defaults hold whenever a part is missing: 8.25 points, Regular style, point
            // units.
            float size = 8.25f;
            FontStyle fontStyle = FontStyle.Regular;
            GraphicsUnit graphicsUnit = GraphicsUnit.Point;
            int num = -1;
            // The first candidate found at an index above 0 wins and stops the loop. A separator
            // at index 0 is not accepted, so the search moves on to the next candidate. If none
            // qualifies, c is left as the last candidate tried.
            foreach (char c2 in array)
            {
                num = text2.IndexOf(c2);
                c = c2;
                if (num > 0)
                {
                    break;
                }
            }
            // When no separator qualified, the whole trimmed text becomes the family name and all
            // defaults apply.
            if (num > 0)
            {
                text3 = text2.Substring(0, num);
                // A separator that is the last character, as in "Tahoma;", leaves only the family
                // name, so size and style keep their defaults.
                if (num < text2.Length - 1)
                {
                    // The first colon marks the start of the style list. Everything between the
                    // first separator and that colon is treated as the size part, and with no
                    // colon the whole remainder is the size part.
                    int num2 = text2.IndexOf(":");
                    string text4;
                    if (num2 != -1)
                    {
                        str = text2.Substring(num2, text2.Length - num2);
                        if (!str.StartsWith(":"))
                        {
                            throw new Exception();
                        }
                        // For "Tahoma; 10pt; style:Bold", this takes " 10pt; style", which is
                        // trimmed to "10pt; style" below.
                        text4 = text2.Substring(num + 1, num2 - num - 1);
                    }
                    else
                    {
                        text4 = text2.Substring(num + 1, text2.Length - num - 1);
                    }
                    string text5 = null;
                    string text6 = null;
                    text4 = text4.Trim();
                    int length = text4.Length;
                    if (length > 0)
                    {
                        int num3 = 0;
                        // The size is the leading run of non-letter characters. In "10pt; style"
                        // the scan stops at 'p', so num3 is 2 and the size text is "10".
                        while (num3 < length && !char.IsLetter(text4[num3]))
                        {
                            num3++;
                        }
                        char[] array2 = new char[]
                        {
                            c,
                            ' '
                        };
                        if (num3 > 0)
                        {
                            // Separator characters and spaces are trimmed from both ends of the
                            // number, so "10 ;" still becomes "10".
                            text5 = text4.Substring(0, num3).Trim(array2);
                        }
                        if (num3 < length)
                        {
                            text6 = text4.Substring(num3).TrimEnd(array2);
                        }
                    }
                    if (text5 != null)
                    {
                        // A comma decimal is turned into a period before parsing with the
                        // invariant culture, so "8,5" is read as 8.5.
                        text5 = text5.Replace(",", ".");
                    }
                    string[] array3 = new string[]
                    {
                        text5,
                        text6
                    };
                    if (array3[0] != null)
                    {
                        try
                        {
                            // A size text that cannot be read as a float ends parsing with a plain
                            // Exception, and no Font is returned.
                            size = (float)TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(null, ci, array3[0]);
                        }
                        catch
                        {
                            throw new Exception();
                        }
                    }
                    // The style list is only read when a colon was found.
                    if (str != null)
                    {
                        int num4 = str.IndexOf(":");
                        // str always begins with the colon, so this takes everything after it;
                        // ":Bold; Italic" gives "Bold; Italic".
                        string text7 = str.Substring(num4 + 1, str.Length - ":".Length);
                        char[] separator = new char[]
                        {
                            c
                        };
                        // The style names are split on the same separator that divided family from
                        // size, then trimmed, so "Bold; Italic" yields "Bold" and "Italic".
                        foreach (string text8 in text7.Split(separator))
                        {
                            string value = text8.Trim();
                            try
                            {
                                // Each name is matched to FontStyle without regard to case and
                                // OR-ed into the running style, so "bold" and "BOLD" both work and
                                // repeated names have no extra effect.
                                fontStyle |= (FontStyle)Enum.Parse(typeof(FontStyle), value, true);
                            }
                            catch(Exception ex)
                            {
                                // Any parse failure other than InvalidEnumArgumentException, such
                                // as an unknown name, is rethrown as a plain Exception.
                                if (!(ex is InvalidEnumArgumentException))
                                {
                                    throw new Exception();
                                }
                                throw;
                            }
                            // The mask joins all five defined FontStyle flags. A parsed value with
                            // any other bit set, for example from a numeric text like "32", makes
                            // the union differ from the mask and is rejected.
                            FontStyle fontStyle2 = FontStyle.Regular | FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout;
                            if ((fontStyle | fontStyle2) != fontStyle2)
                            {
                                throw new InvalidEnumArgumentException("style", (int)fontStyle, typeof(FontStyle));
                            }
                        }
                    }
                }
            }
            // The family text before the separator is passed to the Font constructor as given,
            // with the parsed or default size and style and point units.
            return new Font(text3, size, fontStyle, graphicsUnit);
        }

        /// <summary>
        /// Chooses the table fonts and returns a style block for grid tables. EasyPos true selects
        /// settings fonts 0–4 and LeftAlign "8"; false selects fonts 5–9 and LeftAlign "7". The
        /// returned text interleaves fixed fragments with the even and odd row colours, the grid
        /// line colour, and the header, title and odd background colours. The fonts are not written
        /// into the returned text; callers get them only through the out array.
        /// </summary>
        public static string BuildTableStyles(bool EasyPos, out System.Drawing.Font[] Fonts, out string LeftAlign)
        {
            // dspdis is the shared settings instance, so every value below reflects its state at
            // the moment of the call.
            ValdaLor.Code.DisplayInfo dspdis = ValdaLor.Code.Utils.DisplayData;
            // Slots are filled in the order Header, Body, Title, Foot, Date. Later builders and
            // BuildReportFull rely on these positions, for example Fonts[3] for cell text and
            // Fonts[4] for the date style.
            Fonts = new Font[5];
            Fonts[0] = dspdis.Fonts[0];//Header
            Fonts[1] = dspdis.Fonts[1];//Body
            Fonts[2] = dspdis.Fonts[2];//Title
            Fonts[3] = dspdis.Fonts[3];//Foot
            Fonts[4] = dspdis.Fonts[4];//Date
            LeftAlign = "8";
            // The non-EasyPos branch replaces all five fonts and the alignment value, so the two
            // paths never mix font sets.
            if (!EasyPos)
            {
                Fonts[0] = dspdis.Fonts[5];
                Fonts[1] = dspdis.Fonts[6];
                Fonts[2] = dspdis.Fonts[7];
                Fonts[3] = dspdis.Fonts[8];
                Fonts[4] = dspdis.Fonts[9];
                LeftAlign = "7";
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(StringTable.Lookup2(-1532040164 ^ -1532083466));
            sb.Append(StringTable.Lookup2(~1660557078 ^ -1660598453));

            // The colour values are inserted as given, so they must already be valid CSS colour
            // text.
            sb.Append("tr:nth-child(even) td { background-color: " + dspdis.BackColorEven + "; }");
            sb.Append("tr:nth-child(odd) td { background-color: " + dspdis.BackColorOdd + "; }");

            // Line is placed inside rgb( ), so it must be a comma-separated triple such as
            // "200,200,200".
            sb.Append("table.grid td { border: 1px solid rgb(" + dspdis.Line + "); }");

            sb.Append(StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850530519));
            sb.Append(StringTable.Lookup2(1442047641 ^ 1442181725));
            sb.Append(StringTable.Lookup2(-2070451564 ^ -2070826954));
            sb.Append(StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725228896));
            // The header background colour is inserted twice and the title colour twice, each
            // between its own pair of fixed fragments.
            sb.Append(StringTable.Lookup2(-1366920404 ^ -1366900168) + dspdis.BackColorHeader + StringTable.Lookup2(421746434 ^ 421783154));//Header
            sb.Append(StringTable.Lookup2(-1125710762 ^ -1126100570) + dspdis.BackColorHeader + StringTable.Lookup2(-1731314867 << 2 ^ 1664638020));
            sb.Append(StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774710984) + dspdis.BackColorTitle + StringTable.Lookup2(-1366920404 ^ -1366900132));//Title
            sb.Append(StringTable.Lookup2(351298583 << 5 ^ -1643473752) + dspdis.BackColorTitle + StringTable.Lookup2(-1902196576 >> 5 ^ -59488459));
            sb.Append(StringTable.Lookup2(-671886171 ^ -671913481));

            sb.Append(StringTable.Lookup2(-2010080951 ^ -2009690315) + dspdis.BackColorHeader + StringTable.Lookup2(1655295272 ^ 1655274584));//Header
            sb.Append(StringTable.Lookup2(1875642110 >> 1 ^ 937432527) + dspdis.BackColorTitle + StringTable.Lookup2(-466206838 ^ -466186502));//Title
            // Along with the header and title colours, this inserts the odd-row colour into one
            // more fixed fragment.
            sb.Append(StringTable.Lookup2(351298583 << 5 ^ -1643473432) + dspdis.BackColorOdd + StringTable.Lookup2(-664621423 ^ -664657951));//odd
            sb.Append(StringTable.Lookup2(1146942448 ^ 1146896936));
            sb.Append(StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567433531));

            return sb.ToString();
        }

        /// <summary>
        /// A variant for the legend area. It has no EasyPos choice: it always takes settings fonts
        /// 10–14 and RightAlign "8". Its only settings value in the style text is the grid line
        /// colour, with no row or header colours.
        /// </summary>
        public static string BuildLegendStyles(out System.Drawing.Font[] Fonts, out string RightAlign)
        {
            ValdaLor.Code.DisplayInfo dspdis = ValdaLor.Code.Utils.DisplayData;
            Fonts = new Font[5];
            Fonts[0] = dspdis.Fonts[10];//Header
            Fonts[1] = dspdis.Fonts[11];//Body
            Fonts[2] = dspdis.Fonts[12];//Title
            Fonts[3] = dspdis.Fonts[13];//Foot
            Fonts[4] = dspdis.Fonts[14];//Date
            RightAlign = "8";

            StringBuilder sb = new StringBuilder();

            sb.Append(StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326785446));
            sb.Append(StringTable.Lookup2(-1896047627 >> 3 ^ -237028132));

            // As in the other builders, Line must be an "r,g,b" triple because it sits inside rgb(
            // ).
            sb.Append("table.grid td { border: 1px solid rgb(" + dspdis.Line + "); }");

            sb.Append(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927205169));
            sb.Append(StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567436165));
            sb.Append(StringTable.Lookup2(-1455774207 ^ -1455809845));
            sb.Append(StringTable.Lookup2(~83055647 ^ -83093790));
            sb.Append(StringTable.Lookup2(1814884123 ^ 1814843941));
            sb.Append(StringTable.Lookup2(548073628 ^ 548031950));
            sb.Append(StringTable.Lookup2(~1736524703 ^ -1736569416));
            sb.Append(StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291817107));

            return sb.ToString();
        }

        /// <summary>
        /// Builds the style block and the top header area for receipts and reports. EasyPos chooses
        /// between the A4 set (fonts 0–4, LeftAlign "7", RightAlign "8", LogoSizeA4) and the A5 set
        /// (fonts 5–9, RightAlign "7", LogoSizeA5, with LeftAlign and tsize from other lookups).
        /// The header shows the maker name, the contact/logo block and a date cell. BuildReportFull
        /// uses the returned Fonts and RightAlign for everything it renders after this.
        /// </summary>
        public static string BuildReceiptHeader(bool EasyPos, out System.Drawing.Font[] Fonts, out string RightAlign)
        {
            ValdaLor.Code.DisplayInfo dspdis = ValdaLor.Code.Utils.DisplayData;
            Fonts = new Font[5];
            Fonts[0] = dspdis.Fonts[0];//Header
            Fonts[1] = dspdis.Fonts[1];//Body
            Fonts[2] = dspdis.Fonts[2];//Title
            Fonts[3] = dspdis.Fonts[3];//Foot
            Fonts[4] = dspdis.Fonts[4];//Date
            string LeftAlign = "7";
            RightAlign = "8";
            // The logo size and tsize are chosen together with the fonts, so one EasyPos value
            // keeps text, logo and header sizes consistent.
            string logoSize = dspdis.LogoSizeA4;
            string tsize = StringTable.Lookup2(-1761139742 ^ -1761112766);
            if (!EasyPos)//Factor print is A5
            {
                Fonts[0] = dspdis.Fonts[5];
                Fonts[1] = dspdis.Fonts[6];
                Fonts[2] = dspdis.Fonts[7];
                Fonts[3] = dspdis.Fonts[8];
                Fonts[4] = dspdis.Fonts[9];
                LeftAlign = StringTable.Lookup2(545179590 ^ 545184518);
                RightAlign = "7";
                logoSize = dspdis.LogoSizeA5;
                tsize = StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797499715);
            }

            // The contact block is built only after the font branch, so the name, phone and
            // address use the A4 or A5 fonts chosen above.
            string Logo = BuildContactBlock(Fonts, logoSize);

            StringBuilder sb = new StringBuilder();

            sb.Append(StringTable.Lookup2(-575178223 ^ -575154949));
            sb.Append(StringTable.Lookup2(1348571757 ^ 1348550095));

            // The row colours, grid line and header and title colours follow the same pattern as
            // BuildTableStyles.
            sb.Append("tr:nth-child(even) td { background-color: " + dspdis.BackColorEven + "; }");
            sb.Append("tr:nth-child(odd) td { background-color: " + dspdis.BackColorOdd + "; }");

            sb.Append("table.grid td { border: 1px solid rgb(" + dspdis.Line + "); }");

            sb.Append(StringTable.Lookup2(2119356491 ^ 2119484477));
            sb.Append(StringTable.Lookup2(244919069 ^ 245317593));
            sb.Append(StringTable.Lookup2(1642814435 ^ 1642942193));
            sb.Append(StringTable.Lookup2(-2056243023 ^ -2056223513));

            sb.Append(StringTable.Lookup2(-1731314867 << 2 ^ 1664637984) + dspdis.BackColorHeader + StringTable.Lookup2(1655295272 ^ 1655274584));//Header
            sb.Append(StringTable.Lookup2(1926490467 ^ 1926626451) + dspdis.BackColorHeader + StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585446043));

            sb.Append(StringTable.Lookup2(-190555045 >> 5 ^ -5925986) + dspdis.BackColorTitle + StringTable.Lookup2(-1532040164 ^ -1532076692));//Title
            sb.Append(StringTable.Lookup2(357530169 ^ 357133425) + dspdis.BackColorTitle + StringTable.Lookup2(-812114351 << 6 ^ -435739344));

            sb.Append(StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186164431));

            sb.Append(StringTable.Lookup2(-1834888706 ^ -1834498174) + dspdis.BackColorHeader + StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595987693));//Header
            sb.Append(StringTable.Lookup2(1728190951 ^ 1728319319) + dspdis.BackColorTitle + StringTable.Lookup2(1728190951 ^ 1728227479));//Title
            sb.Append(StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850530217) + dspdis.BackColorOdd + StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491610458));//odd

            sb.Append(StringTable.Lookup2(-1255741211 ^ -1255777987));

            //printdate
            string cPrintDate = "color:black";
            // Only PrintDateColor 1 gives red; every other value keeps black.
            if (dspdis.PrintDateColor == 1)
                cPrintDate = "color:red";

            sb.Append(StringTable.Lookup2(-761878056 >> 2 ^ -190506938));
            sb.Append(StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326792698));
            // The first header cell combines tsize, LeftAlign and MakerName from the program
            // settings with fixed fragments.
            sb.Append(StringTable.Lookup2(742088190 ^ 742125212) + tsize + StringTable.Lookup2(1814884123 ^ 1814846567) + LeftAlign +
                StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927207203) + AppState.ProgramSettings.MakerName +
                StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556942));
            // The contact and logo markup from BuildContactBlock goes into its own fragment pair
            // here.
            sb.Append(StringTable.Lookup2(-1457249936 ^ -1457220136) + Logo + StringTable.Lookup2(1334450061 ^ 1334485637));
            // The date cell's style carries tsize, LeftAlign and the colour chosen above. The date
            // text itself is added only when PrintDate is 2; otherwise the cell is closed empty.
            sb.Append(StringTable.Lookup2(244919069 ^ 244947071) + tsize + StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491610966) + LeftAlign +
                StringTable.Lookup2(228443958 ^ 228422176) + cPrintDate + StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372585132));

            // Today's date is formatted by PersianDateHelper and the current time as a 24-hour
            // "HH:mm" value, for example 14:05, with both passed through digit localisation and
            // separated by a line break.
            if (dspdis.PrintDate == 2)
                sb.Append(StringTable.Lookup2(-442758292 << 4 ^ 1505756138) +
                    PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(DateTime.Today)) + "<br />" +
                    PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString("HH:mm")));

            sb.Append(StringTable.Lookup2(1585647607 ^ 1585691391));
            sb.Append(StringTable.Lookup2(1598480113 << 3 ^ -97107228));

            return sb.ToString();
        }
        /// <summary>
        /// Mirrors BuildReceiptHeader step for step, including the A4/A5 choice, contact block, row
        /// colours and optional date cell. The first cell shows ProgramName instead of MakerName,
        /// and the fixed fragments come from different lookups.
        /// </summary>
        public static string BuildReceiptFooter(bool EasyPos, out System.Drawing.Font[] Fonts, out string RightAlign)
        {
            ValdaLor.Code.DisplayInfo dspdis = ValdaLor.Code.Utils.DisplayData;
            Fonts = new Font[5];
            Fonts[0] = dspdis.Fonts[0];//Header
            Fonts[1] = dspdis.Fonts[1];//Body
            Fonts[2] = dspdis.Fonts[2];//Title
            Fonts[3] = dspdis.Fonts[3];//Foot
            Fonts[4] = dspdis.Fonts[4];//Date
            string LeftAlign = "7";
            RightAlign = "8";
            string logoSize = dspdis.LogoSizeA4;
            string tSize = StringTable.Lookup2(387941899 ^ 387917995);
            if (!EasyPos)//Factor print is A5
            {
                Fonts[0] = dspdis.Fonts[5];
                Fonts[1] = dspdis.Fonts[6];
                Fonts[2] = dspdis.Fonts[7];
                Fonts[3] = dspdis.Fonts[8];
                Fonts[4] = dspdis.Fonts[9];
                LeftAlign = StringTable.Lookup2(228443958 ^ 228449270);
                RightAlign = "7";
                logoSize = dspdis.LogoSizeA5;
                tSize = StringTable.Lookup2(1883453594 ^ 1883488136);
            }

            // As in the header, the contact block is built after the font choice so it uses the
            // selected A4 or A5 fonts.
            string Logo = BuildContactBlock(Fonts, logoSize);

            StringBuilder sb = new StringBuilder();

            sb.Append(StringTable.Lookup2(-2012406903 ^ -2012367517));
            sb.Append(StringTable.Lookup2(1984809768 ^ 1984783498));

            sb.Append("tr:nth-child(even) td { background-color: " + dspdis.BackColorEven + "; }");
            sb.Append("tr:nth-child(odd) td { background-color: " + dspdis.BackColorOdd + "; }");

            sb.Append("table.grid td { border: 1px solid rgb(" + dspdis.Line + "); }");

            sb.Append(StringTable.Lookup2(-1246767378 << 1 ^ 1801042346));
            sb.Append(StringTable.Lookup2(1073497069 ^ 1073370921));
            sb.Append(StringTable.Lookup2(-1116577348 ^ -1116441426));
            sb.Append(StringTable.Lookup2(1078350760 ^ 1078390782));

            sb.Append(StringTable.Lookup2(-1432625342 ^ -1432654250) + dspdis.BackColorHeader + StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797497121));//Header
            sb.Append(StringTable.Lookup2(712108258 ^ 712506642) + dspdis.BackColorHeader + StringTable.Lookup2(991211718 >> 6 ^ 15524787));

            sb.Append(
            StringTable.Lookup2(573681882 << 4 ^ 589020380) + dspdis.BackColorTitle + StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385901));//Title
            sb.Append(
            StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596355029) + dspdis.BackColorTitle + StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645878489));

            sb.Append(StringTable.Lookup2(-328072437 ^ -328024487));

            sb.Append(StringTable.Lookup2(~-1491170171 ^ 1491559686) + dspdis.BackColorHeader + StringTable.Lookup2(~1660557078 ^ -1660593767));//Header
            sb.Append(StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560047366) + dspdis.BackColorTitle + StringTable.Lookup2(-794325316 ^ -794345524));//Title
            sb.Append(StringTable.Lookup2(-442758292 << 4 ^ 1506189768) + dspdis.BackColorOdd + StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878448953));//odd

            sb.Append(StringTable.Lookup2(-1199303703 ^ -1199267279));

            //printdate
            string cPrintDate = "color:black";
            // The date colour rule matches the header: red only for PrintDateColor 1.
            if (dspdis.PrintDateColor == 1)
                cPrintDate = "color:red";

            sb.Append(StringTable.Lookup2(1984809768 ^ 1984788760));
            sb.Append(StringTable.Lookup2(-442758292 << 4 ^ 1506176424));
            // ProgramName is what sets this footer apart from the header, which shows MakerName in
            // the same position.
            sb.Append(StringTable.Lookup2(-2012406903 ^ -2012370709) + tSize + StringTable.Lookup2(867187413 ^ 867207593) + LeftAlign +
                StringTable.Lookup2(545179590 ^ 545158018) + AppState.ProgramSettings.ProgramName +
                StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149859923));
            sb.Append(StringTable.Lookup2(-1612147698 ^ -1612177242) + Logo + StringTable.Lookup2(380356943 ^ 380337223));
            sb.Append(StringTable.Lookup2(-575178223 ^ -575157901) + tSize + StringTable.Lookup2(-1199303703 ^ -1199267691) + LeftAlign +
                StringTable.Lookup2(244919069 ^ 244948491) + cPrintDate + StringTable.Lookup2(561009114 ^ 561046776));

            // The date and time are added only when PrintDate is 2, exactly as in
            // BuildReceiptHeader.
            if (dspdis.PrintDate == 2)
                sb.Append(StringTable.Lookup2(742088190 ^ 742228458) +
                    PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(DateTime.Today)) + "<br />" +
                    PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString("HH:mm")));

            sb.Append(StringTable.Lookup2(380356943 ^ 380337223));
            sb.Append(StringTable.Lookup2(-700508925 << 3 ^ -1309139596));

            return sb.ToString();
        }

        /// <summary>
        /// An invoice header that follows BuildReceiptHeader's layout with three differences. It
        /// also chooses tStyle by paper size. It uses BuildLogoBlock, which omits phone and
        /// address. In place of the print date it shows the caller's strCompany/strFactor pair when
        /// FactorNumber is 2 and the strDate/strFactorDate pair when FactorDate is 2. Digits in all
        /// four strings are localised before insertion.
        /// </summary>
        public static string BuildInvoiceHeader(bool EasyPos, out System.Drawing.Font[] Fonts, out string RightAlign,
            string strCompany,string strFactor,
            string strDate,string strFactorDate)
        {
            ValdaLor.Code.DisplayInfo dspdis = ValdaLor.Code.Utils.DisplayData;
            Fonts = new Font[5];
            Fonts[0] = dspdis.Fonts[0];//Header
            Fonts[1] = dspdis.Fonts[1];//Body
            Fonts[2] = dspdis.Fonts[2];//Title
            Fonts[3] = dspdis.Fonts[3];//Foot
            Fonts[4] = dspdis.Fonts[4];//Date
            string LeftAlign = "7";
            RightAlign = "8";
            // tStyle is chosen alongside tSize and is applied to the third header cell, which
            // holds the number and date lines.
            string tStyle = StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126221898);
            string logoSize = dspdis.LogoSizeA4;
            string tSize = StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326785520);
            if (!EasyPos)//Factor print is A5
            {
                Fonts[0] = dspdis.Fonts[5];
                Fonts[1] = dspdis.Fonts[6];
                Fonts[2] = dspdis.Fonts[7];
                Fonts[3] = dspdis.Fonts[8];
                Fonts[4] = dspdis.Fonts[9];
                LeftAlign = StringTable.Lookup2(-1902196576 >> 5 ^ -59446651);
                RightAlign = "7";
                tStyle = StringTable.Lookup2(1073497069 ^ 1073503993);
                logoSize = dspdis.LogoSizeA5;
                tSize = StringTable.Lookup2(1814884123 ^ 1814849545);
            }

            // BuildLogoBlock returns only the name and logo image, so phone and address never
            // appear in this header.
            string Logo = BuildLogoBlock(Fonts, logoSize);
            StringBuilder sb = new StringBuilder();

            sb.Append(StringTable.Lookup2(-442908773 ^ -442953359));
            sb.Append(StringTable.Lookup2(930200866 ^ 930157184));

            sb.Append("tr:nth-child(even) td { background-color: " + dspdis.BackColorEven + "; }");
            sb.Append("tr:nth-child(odd) td { background-color: " + dspdis.BackColorOdd + "; }");

            sb.Append("table.grid td { border: 1px solid rgb(" + dspdis.Line + "); }");

            sb.Append(StringTable.Lookup2(unchecked(-(634888021)) ^ -634489635));
            sb.Append(StringTable.Lookup2(-1905052234 >> 2 ^ -476390999));
            sb.Append(StringTable.Lookup2(1146942448 ^ 1146808034));
            sb.Append(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935386635));

            sb.Append(StringTable.Lookup2(930200866 ^ 930155574) + dspdis.BackColorHeader + StringTable.Lookup2(-2056243023 ^ -2056222271));//Header
            sb.Append(StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088837138) + dspdis.BackColorHeader + StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850376145));

            sb.Append(
            StringTable.Lookup2(380356943 ^ 380336179) + dspdis.BackColorTitle + StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385901));//Title
            sb.Append(
            StringTable.Lookup2(1249911370 ^ 1250309122) + dspdis.BackColorTitle + StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725229690));

            sb.Append(StringTable.Lookup2(-247109128 ^ -247081814));

            sb.Append(StringTable.Lookup2(-2056243023 ^ -2055852339) + dspdis.BackColorHeader + StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850376145));//Header
            sb.Append(StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491505306) + dspdis.BackColorTitle + StringTable.Lookup2(1334450061 ^ 1334486781));//Title
            sb.Append(StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133855192) + dspdis.BackColorOdd + StringTable.Lookup2(-2028777786 >> 6 ^ -31654837));//odd

            sb.Append(StringTable.Lookup2(-764666117 ^ -764629213));
            sb.Append(StringTable.Lookup2(-1612147698 ^ -1612175810));
            sb.Append(StringTable.Lookup2(-1432625342 ^ -1432654348));
            // The first cell shows MakerName, styled with tSize and LeftAlign, as in the receipt
            // header.
            sb.Append(StringTable.Lookup2(730095703 ^ 730125109) + tSize + StringTable.Lookup2(-1116577348 ^ -1116548416) + LeftAlign +
                StringTable.Lookup2(-1517188674 ^ -1517208070) + AppState.ProgramSettings.MakerName +
                StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725230970));
            sb.Append(StringTable.Lookup2(-1255741211 ^ -1255777203) + Logo + StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291818923));
            sb.Append(StringTable.Lookup2(9031849 ^ 9003979) + tSize + StringTable.Lookup2(~595789524 ^ -595834281) + tStyle +
                StringTable.Lookup2(294726543 ^ -1062654092 ^ -784808737));

            // The company and number strings are joined by a fixed fragment and end with a line
            // break, so the date line, if shown, starts on a new line.
            if (dspdis.FactorNumber == 2)
                sb.Append(PersianDateHelper.LocalizeDigitsForDisplay(strCompany) + StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731243829) +
                    PersianDateHelper.LocalizeDigitsForDisplay(strFactor) + "<br />");

            // The date pair has no trailing break because it is the last content in the cell.
            if (dspdis.FactorDate == 2)
                sb.Append(PersianDateHelper.LocalizeDigitsForDisplay(strDate) + StringTable.Lookup2(~-634742482 ^ 634632939) +
                    PersianDateHelper.LocalizeDigitsForDisplay(strFactorDate));

            sb.Append(StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088485098));
            sb.Append(StringTable.Lookup2(228443958 ^ 228422234));

            return sb.ToString();
        }
        /// <summary>
        /// Appends a credit block (a fixed Persian caption, MakerName in bold 16pt blue,
        /// ProgramTitle and some fixed fragments) only when the license state flag rApDU2Ao0X is
        /// false. Otherwise it returns an empty string. strMtd becomes the table's font size in
        /// points; BuildReportFull passes its RightAlign value, so this is 8pt for the A4 set and
        /// 7pt for the A5 set.
        /// </summary>
        public static string BuildCompanyFooter(string strMtd)
        {
            StringBuilder sb = new StringBuilder();

            if (!global::AppContext.LicenseInfo.LicenseState.rApDU2Ao0X)
            {

                // The table is right-to-left, full width and centred, and the size text is
                // inserted as given, so it must be a plain number.
                sb.Append("<table width='100%' dir='rtl' style='font-size:" + strMtd + "pt;'><tr><td align='center'>");

                sb.Append("ارايه شده توسط<br />");
                sb.Append("<span style='font-size:16pt; font-weight:bold; color:blue;'>" + AppState.ProgramSettings.MakerName + "</span><br />");
                sb.Append("<span style='font-size:10pt;'>تلفن نمايندگان<br />02100000000  " + AppState.ProgramSettings.ProgramTitle + "</span>");
                sb.Append("</td></tr>");
                sb.Append(StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567313279));
                sb.Append(StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372141488));
                sb.Append("</tr>");
                sb.Append(StringTable.Lookup2(-2010080951 ^ -2010108113));

            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the logo area for the "Fish" print size. It always uses settings fonts 10–14,
        /// RightAlign "8" and LogoSizeFish, with no EasyPos choice. Its styles include the grid
        /// line colour but no row colours. The result holds the contact block from
        /// BuildContactBlock between two fixed fragments.
        /// </summary>
        public static string BuildFishLogoBlock(out System.Drawing.Font[] Fonts, out string RightAlign)
        {
            ValdaLor.Code.DisplayInfo dspdis = ValdaLor.Code.Utils.DisplayData;
            Fonts = new Font[5];
            Fonts[0] = dspdis.Fonts[10];//Header
            Fonts[1] = dspdis.Fonts[11];//Body
            Fonts[2] = dspdis.Fonts[12];//Title
            Fonts[3] = dspdis.Fonts[13];//Foot
            Fonts[4] = dspdis.Fonts[14];//Date
            RightAlign = "8";

            string logoSize = dspdis.LogoSizeFish;
            // The contact block uses the 10–14 font set chosen just above, not the A4 or A5 fonts.
            string Logo = BuildContactBlock(Fonts, logoSize);

            StringBuilder sb = new StringBuilder();

            sb.Append(StringTable.Lookup2(-671886171 ^ -671909297));
            sb.Append(StringTable.Lookup2(-1517188674 ^ -1517214180));

            sb.Append("table.grid td { border: 1px solid rgb(" + dspdis.Line + "); }");

            sb.Append(StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332641965));
            sb.Append(StringTable.Lookup2(244919069 ^ 244946835));
            sb.Append(StringTable.Lookup2(-2012406903 ^ -2012371133));
            sb.Append(StringTable.Lookup2(227547877 >> 5 ^ 7093717));
            sb.Append(StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149858077));
            sb.Append(StringTable.Lookup2(1984809768 ^ 1984788090));
            sb.Append(StringTable.Lookup2(1598480113 << 3 ^ -97106352));
            sb.Append(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585445851));
            sb.Append(StringTable.Lookup2(-442758292 << 4 ^ 1505755322));

            sb.Append(StringTable.Lookup2(-1420702437 << 6 ^ -730598808) + Logo + StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797496153));
            sb.Append(StringTable.Lookup2(-1489958871 ^ -1489912507));

            return sb.ToString();
        }

        /// <summary>
        /// Returns the name, phone, address and logo markup for the receipt headers. When Name is
        /// 2, the Logo setting 1–5 chooses the arrangement: 1 is text only; 2 puts the image before
        /// the name; 3 puts the name first; 4 and 5 wrap name, image and a combined phone/address
        /// part in fixed fragments, in opposite orders. Any other Logo value yields an empty
        /// string. The name uses Fonts[0], phone Fonts[1] and address Fonts[2], so the array needs
        /// at least three entries.
        /// </summary>
        protected static string BuildContactBlock(System.Drawing.Font[] Fonts, string LogoSize)
        {
            #region Logo

            ValdaLor.Code.DisplayInfo dspdis = ValdaLor.Code.Utils.DisplayData;
            string Logo = "";

            // With Name not 2, the name is never shown, and only the image and the phone/address
            // lines can appear.
            if (dspdis.Name == 2)
            {
                switch (dspdis.Logo)
                {
                    case 1:
                        // Digits in the name and phone are localised, but the address text is
                        // inserted unchanged in every branch.
                        Logo += WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText)) + "<br />";
                        // Phone and address appear here only when their setting is 2; the value 3
                        // is handled at the end of BuildReportFull instead.
                        if (dspdis.Tel == 2)
                            Logo += WrapWithFont(Fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.TelText)) + "<br />";
                        if (dspdis.Address == 2)
                            Logo += WrapWithFont(Fonts[2], dspdis.AddressText) + "<br />";
                        break;
                    case 2:
                        // The image fragment is built from LogoSize and AppDirectory between fixed
                        // pieces, so changing the logo size setting resizes the image without
                        // other changes.
                        Logo += StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710603724) + LogoSize + StringTable.Lookup2(548073628 ^ 548030220) +
                            AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(-442758292 << 4 ^ 1505755494);
                        Logo += WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText)) + "<br />";
                        if (dspdis.Tel == 2)
                            Logo += WrapWithFont(Fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.TelText)) + "<br />";
                        if (dspdis.Address == 2)
                            Logo += WrapWithFont(Fonts[2], dspdis.AddressText) + "<br />";
                        break;
                    case 3:
                        Logo += WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText)) + StringTable.Lookup2(1073497069 ^ 1073542819);
                        Logo += StringTable.Lookup2(~1660557078 ^ -1660592227) + LogoSize + StringTable.Lookup2(-1432625342 ^ -1432655662) +
                            AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(742088190 ^ 742124120);
                        if (dspdis.Tel == 2)
                            Logo += WrapWithFont(Fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.TelText)) + "<br />";
                        if (dspdis.Address == 2)
                            Logo += WrapWithFont(Fonts[2], dspdis.AddressText) + "<br />";
                        break;
                    case 4:
                        Logo += StringTable.Lookup2(712108258 ^ 712073010);
                        Logo += StringTable.Lookup2(244919069 ^ 244945685) + WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText)) +
                            StringTable.Lookup2(-1905052234 >> 2 ^ -476284827);
                        Logo += StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326790102) + LogoSize + StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595985933) +
                            AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(545179590 ^ 545160832);
                        Logo += StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133764764);
                        // The combined phone/address part is added only when at least one of them
                        // is enabled, so no empty wrapper is written when both are off.
                        if (dspdis.Tel == 2 || dspdis.Address == 2)
                        {
                            Logo += StringTable.Lookup2(421746434 ^ 421785196);
                            if (dspdis.Tel == 2)
                                Logo += WrapWithFont(Fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.TelText));
                            // A line break is added only when both parts are present, so a single
                            // phone or address line has no trailing break.
                            if (dspdis.Tel == 2 && dspdis.Address == 2)
                                Logo += "<br />";
                            if (dspdis.Address == 2)
                                Logo += WrapWithFont(Fonts[2], dspdis.AddressText );
                            Logo += StringTable.Lookup2(334087815 << 3 ^ -1622244828);
                        }
                        Logo += StringTable.Lookup2(-671886171 ^ -671915325);
                        break;
                    case 5:
                        // Case 5 uses the same pieces as case 4 but puts the image before the name
                        // fragment.
                        Logo += StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491612154);
                        Logo += StringTable.Lookup2(1655295272 ^ 1655273228) + LogoSize + StringTable.Lookup2(1073497069 ^ 1073542269) +
                            AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(-664621423 ^ -664660009);
                        Logo += StringTable.Lookup2(~83055647 ^ -83095250) + WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText)) +
                            StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585447139);
                        Logo += StringTable.Lookup2(~-1844887625 ^ 1844868612);
                        if (dspdis.Tel == 2 || dspdis.Address == 2)
                        {
                            Logo += StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731644001);
                            if (dspdis.Tel == 2)
                                Logo += WrapWithFont(Fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.TelText));
                            if (dspdis.Tel == 2 && dspdis.Address == 2)
                                Logo += "<br />";
                            if (dspdis.Address == 2)
                                Logo += WrapWithFont(Fonts[2], dspdis.AddressText );
                            Logo += StringTable.Lookup2(~1937898827 ^ -1937853272);
                        }
                        Logo += StringTable.Lookup2(~-1491170171 ^ 1491191068);
                        break;
                }
            }
            else
            {
                // Logo 1 means no image in this branch as well; any other value, including ones
                // outside 1–5, adds the image.
                if (dspdis.Logo != 1)
                    Logo += StringTable.Lookup2(-812114351 << 6 ^ -435739852) + LogoSize + StringTable.Lookup2(-522773462 ^ -522736710) +
                        AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567434413);
                if (dspdis.Tel == 2)
                    Logo += WrapWithFont(Fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.TelText)) + "<br />";
                if (dspdis.Address == 2)
                    Logo += WrapWithFont(Fonts[2], dspdis.AddressText ) + "<br />";
            }
            #endregion Logo

            return Logo;
        }
        /// <summary>
        /// The invoice version of BuildContactBlock: the same Name and Logo choices, but it only
        /// places the name (Fonts[0]) and the image and never adds phone or address. Only Fonts[0]
        /// is read, so a one-element array is enough here. Logo values outside 1–5 with Name 2 give
        /// an empty string.
        /// </summary>
        private static string BuildLogoBlock(System.Drawing.Font[] Fonts, string LogoSize)
        {
            #region Logo

            ValdaLor.Code.DisplayInfo dspdis = ValdaLor.Code.Utils.DisplayData;
            string Logo = "";

            if (dspdis.Name == 2)
            {
                switch (dspdis.Logo)
                {
                    case 1:
                        Logo += WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText)) + "<br />";
                        break;
                    case 2:
                        Logo += StringTable.Lookup2(294726543 ^ -1062654092 ^ -784813169) + LogoSize + StringTable.Lookup2(1598480113 << 3 ^ -97107944) +
                            AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(2119356491 ^ 2119329773);
                        // Unlike case 1, the name here has no trailing line break.
                        Logo += WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText));
                        break;
                    case 3:
                        Logo += WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText)) + StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086775027);
                        Logo += StringTable.Lookup2(-1255741211 ^ -1255776367) + LogoSize + StringTable.Lookup2(~1950041113 ^ -1950086026) +
                            AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(2083407048 ^ 2083035492);
                        break;
                    case 4:
                        Logo += StringTable.Lookup2(334087815 << 3 ^ -1622244376);
                        Logo += StringTable.Lookup2(-1246767378 << 1 ^ 1801393620) + WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText)) +
                            StringTable.Lookup2(-1532040164 ^ -1532077804);
                        Logo += StringTable.Lookup2(348852848 ^ 348891882) + LogoSize + StringTable.Lookup2(351298583 << 5 ^ -1643367056) +
                            AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133768598);
                        Logo += StringTable.Lookup2(712108258 ^ 712072590);
                        break;
                    case 5:
                        Logo += StringTable.Lookup2(1585647607 ^ 1585690663);
                        Logo += StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149055075) + LogoSize + StringTable.Lookup2(-1612147698 ^ -1612176482) +
                            AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(-700508925 << 3 ^ -1309142690);
                        Logo += StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731643841) + WrapWithFont(Fonts[0], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.NameText)) +
                            StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560400062);
                        Logo += StringTable.Lookup2(-761878056 >> 2 ^ -190505190);
                        break;
                }
            }
            else
            {
                // With Name not 2, the result is the image alone, or empty when Logo is 1.
                if (dspdis.Logo != 1)
                    Logo += StringTable.Lookup2(380356943 ^ 380337723) + LogoSize + StringTable.Lookup2(-328072437 ^ -328026981) +
                        AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(1073497069 ^ 1073542219);
            }
            #endregion Logo

            return Logo;
        }


        /// <summary>
        /// Convenience overload that builds a report with no left-aligned summary row; everything
        /// else is passed to BuildReportWithHeader unchanged.
        /// </summary>
        public static string BuildReport(string strTitle, List<string> strListHeader, List<string[]> arrStringListData, string[] arrHeaderRight, bool EasyPos)
        {
            return BuildReportWithHeader(strTitle, strListHeader, arrStringListData, arrHeaderRight, EasyPos, null);
        }

        /// <summary>
        /// Adds the left summary row option and passes null for the centre and footer rows.
        /// </summary>
        public static string BuildReportWithHeader(string strTitle, List<string> strListHeader, List<string[]> arrStringListData, string[] arrHeaderRight, bool EasyPos, string[] arrHeaderLeft)
        {
            return BuildReportFull(strTitle, strListHeader, arrStringListData, arrHeaderRight, EasyPos, arrHeaderLeft, null, null);
        }

        /// <summary>
        /// Assembles a complete report document. It starts with BuildReceiptHeader's styles and
        /// header, then adds a title row spanning all columns, a header cell per strListHeader
        /// entry, an optional left summary row, one row per data array, and the optional right,
        /// centre and footer rows. It ends with signatures, a closing contact row and the company
        /// footer. The number of columns comes only from strListHeader.Count.
        /// </summary>
        public static string BuildReportFull(string strTitle, List<string> strListHeader, List<string[]> arrStringListData, string[] arrHeaderRight, bool EasyPos, string[] arrHeaderLeft, string[] arrHeaderCenter, string[] arrFooter)
        {
            ValdaLor.Code.DisplayInfo dspdis = ValdaLor.Code.Utils.DisplayData;
            string RightAlign;
            System.Drawing.Font[] Fonts;
            StringBuilder sb = new StringBuilder();
            // Fonts and RightAlign come from the header builder, so the report body uses the same
            // A4 or A5 fonts as its header.
            sb.Append(BuildReceiptHeader(EasyPos, out Fonts, out RightAlign));//ShowLogo

            int colCount = strListHeader.Count;
            // The date font's style attribute, from DescribeFont(Fonts[4]), is spliced into the
            // opening fragment.
            sb.Append(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731643013) + DescribeFont(Fonts[4]) + StringTable.Lookup2(-2056243023 ^ -2056221351));
            sb.Append(StringTable.Lookup2(-1170450040 ^ -1170587260));
            // colCount is inserted as text into the title row, so the title spans every header
            // column; strTitle uses the Foot font with localised digits.
            sb.Append(StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558410229) + colCount.ToString() +
                StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487712512) +
                WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(strTitle)) +
                StringTable.Lookup2(2083407048 ^ 2083451604));
            sb.Append(StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672940559));

            // Each header cell uses Fonts[3], in list order.
            foreach (string header in strListHeader)
            {
                sb.Append(
                StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291401917)
                + WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) +
                StringTable.Lookup2(1598480113 << 3 ^ -97107328)
                );
            }
            sb.Append(StringTable.Lookup2(65346761 >> 1 ^ 32651304));
            sb.Append(StringTable.Lookup2(1926490467 ^ 1926623523));

            // The first entry spans colCount minus the number of remaining entries, and each
            // remaining entry takes one cell, so the row fills exactly colCount columns. For
            // example, with 5 columns and 3 entries the first spans 3 and two single cells follow.
            // The row is skipped when that span would be zero or negative, and the array needs at
            // least one element.
            if (arrHeaderLeft != null)
            {
                int tmpDiff = arrHeaderLeft.Length - 1;
                if (colCount - tmpDiff > 0)
                {
                    sb.Append(
                        StringTable.Lookup2(1642814435 ^ 1642851853) + (colCount - tmpDiff).ToString() +
                        StringTable.Lookup2(387309567 << 6 ^ -982390876) +
                        WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(arrHeaderLeft[0])) +
                        StringTable.Lookup2(-700508925 << 3 ^ -1309139696)
                    );
                    for (int i = 1; i < arrHeaderLeft.Length; i++)
                    {
                        sb.Append(
                            StringTable.Lookup2(-764666117 ^ -764803355) +
                            WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(arrHeaderLeft[i])) +
                            StringTable.Lookup2(~83055647 ^ -83091736)
                        );
                    }
                    sb.Append(StringTable.Lookup2(~-1491170171 ^ 1491191094));
                }
            }

            foreach (string[] row in arrStringListData)
            {
                sb.Append(StringTable.Lookup2(-1246767378 << 1 ^ 1801395176));

                // Every row is walked up to the first row's length, so each row must be at least
                // as long as arrStringListData[0], and extra cells in longer rows are ignored.
                for (int k = 0; k < arrStringListData[0].Length; k++)
                {
                    // A cell containing "radif" is written without digit localisation and with its
                    // own fragment pair; all other cells go through LocalizeDigitsForDisplay.
                    if (row[k] != null && row[k].Contains("radif"))
                    {
                        sb.Append(
                            StringTable.Lookup2(742088190 ^ 742124452) + row[k] + StringTable.Lookup2(1642814435 ^ 1642852075));
                    }
                    else
                        sb.Append(
                            StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488064844) + PersianDateHelper.LocalizeDigitsForDisplay(row[k]) +
                            StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879457));
                }
                sb.Append(StringTable.Lookup2(930200866 ^ 930155374));
            }

            // Unlike the left row, only non-empty entries after index 0 are counted and written.
            // For example, with 6 columns and {"Total", "", "12", "30"}, filled is 2, so "Total"
            // spans 4 and two cells follow. A null entry is not equal to "", so it is counted and
            // written.
            if (arrHeaderRight != null)
            {
                int filled = 0;
                for (int i = 1; i < arrHeaderRight.Length; i++)
                {
                    if (arrHeaderRight[i] != "")
                        filled++;
                }
                if (colCount - filled > 0)
                {
                    sb.Append(
                        StringTable.Lookup2(348852848 ^ 348891038) + (colCount - filled).ToString() +
                        StringTable.Lookup2(-2012406903 ^ -2012544019) +
                        WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(arrHeaderRight[0])) +
                        StringTable.Lookup2(1655295272 ^ 1655273504));
                    for (int i = 1; i < arrHeaderRight.Length; i++)
                    {
                        if (arrHeaderRight[i] != "")
                            sb.Append(
                                StringTable.Lookup2(-1125710762 ^ -1126097848) +
                                WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(arrHeaderRight[i])) +
                                StringTable.Lookup2(1926490467 ^ 1926454379));
                    }
                    sb.Append(StringTable.Lookup2(1243677558 ^ 1243723066));
                }
            }

            // Follows the same span rule as the left row: the first entry spans colCount minus the
            // remaining count, and the row is skipped when that is not positive.
            if (arrHeaderCenter != null)
            {
                int centerCount = arrHeaderCenter.Length - 1;
                if ((colCount - centerCount) > 0)
                {
                    sb.Append(StringTable.Lookup2(1818851914 >> 1 ^ 909379787) + (colCount - centerCount).ToString() +
                        StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645511683) +
                        WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(arrHeaderCenter[0])) +
                        StringTable.Lookup2(730095703 ^ 730125663));
                    for (int i = 1; i < arrHeaderCenter.Length; i++)
                    {
                        sb.Append(
                            StringTable.Lookup2(-2012406903 ^ -2012543363) +
                            WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(arrHeaderCenter[i])) +
                            StringTable.Lookup2(1073497069 ^ 1073542885));
                    }

                    sb.Append(StringTable.Lookup2(991211718 >> 6 ^ 15525007));
                }
            }
            // footer
            if (arrFooter != null)
            {
                // Also follows the left-row span rule. The footer row is written after the centre
                // row and before the information text and signatures.
                int footerCount = arrFooter.Length - 1;
                if ((colCount - footerCount) > 0)
                {
                    sb.Append(StringTable.Lookup2(348852848 ^ 348891038) + (colCount - footerCount).ToString() +
                        StringTable.Lookup2(548073628 ^ 548202744) +
                        WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(arrFooter[0])) +
                        StringTable.Lookup2(-1255741211 ^ -1255776787));

                    for (int i = 1; i < arrFooter.Length; i++)
                    {
                        sb.Append(StringTable.Lookup2(-1612147698 ^ -1611756528) +
                            WrapWithFont(Fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(arrFooter[i])) +
                            StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927207023));
                    }

                    sb.Append(StringTable.Lookup2(227547877 >> 5 ^ 7091867));
                }
            }

            int newcolCount = strListHeader.Count;
            // Entry 4 of SignDescList supplies the information text and signature settings. The
            // text is shown only when it is enabled and non-empty, spanning all columns, with one
            // substitution applied before its digits are converted by ToPersianDigits.
            if (dspdis.SignDescList[4].DescEnable) //Info
            {
                if (dspdis.SignDescList[4].Desc != "")
                {
                    sb.Append(StringTable.Lookup2(-812114351 << 6 ^ -435740242) + newcolCount.ToString() +
                        StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725064514) +
                        PersianDateHelper.ToPersianDigits(dspdis.SignDescList[4].Desc.Replace(
                            StringTable.Lookup2(-1457249936 ^ -1457235844), StringTable.Lookup2(-466206838 ^ -466187580))) +
                        StringTable.Lookup2(~1660557078 ^ -1660592395));//InfoText
                }
            }
            // digitSign starts as a fixed fragment and becomes an image path under AppDirectory
            // when digital signing is enabled. Only the first signature block receives it;
            // Sign2–Sign4 never get it.
            if (dspdis.SignDescList[4].SignEnable)
            {
                string digitSign = StringTable.Lookup2(351298583 << 5 ^ -1643468984);
                if (dspdis.SignDescList[4].SignDigitalEnable)
                    digitSign = StringTable.Lookup2(-581114260 << 3 ^ -354292054)
                    + AppState.ProgramSettings.AppDirectory
                    + StringTable.Lookup2(548073628 ^ 548155044);

                // SignCount 1–4 writes that many signature blocks, each spanning newcolCount, in
                // order Sign1 to Sign4. Any other count writes none even when signatures are
                // enabled.
                if (dspdis.SignDescList[4].SignCount == 1)
                {
                    sb.Append(StringTable.Lookup2(-247109128 ^ -247079914) + newcolCount.ToString() + StringTable.Lookup2(1875642110 >> 1 ^ 937483559) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign1) + StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107417175) +
                        digitSign + StringTable.Lookup2(-764666117 ^ -764630809));//Signature
                }
                else if (dspdis.SignDescList[4].SignCount == 2)//first and secend
                {
                    sb.Append(StringTable.Lookup2(421746434 ^ 421782252) + newcolCount.ToString() + StringTable.Lookup2(351298583 << 5 ^ -1643488204) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign1) + StringTable.Lookup2(357530169 ^ 357551991) +
                        digitSign + StringTable.Lookup2(227547877 >> 5 ^ 7091915));

                    sb.Append(StringTable.Lookup2(1334450061 ^ 1334485603) + newcolCount.ToString() + StringTable.Lookup2(-1457249936 ^ -1457324124) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign2) + StringTable.Lookup2(228443958 ^ 228268152));
                }
                else if (dspdis.SignDescList[4].SignCount == 3)//first secend and Threid
                {
                    sb.Append(StringTable.Lookup2(-575178223 ^ -575156225) + newcolCount.ToString() + StringTable.Lookup2(-1905052234 >> 2 ^ -476441671) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign1) + StringTable.Lookup2(unchecked(-(634888021)) ^ -634858011) +
                        digitSign + StringTable.Lookup2(-1627274707 << 2 ^ 2080882344));

                    sb.Append(StringTable.Lookup2(2083407048 ^ 2083451174) + newcolCount.ToString() + StringTable.Lookup2(-1612147698 ^ -1611773222) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign2) + StringTable.Lookup2(1243677558 ^ 1244126264));

                    sb.Append(StringTable.Lookup2(-190555045 >> 5 ^ -5925108) + newcolCount.ToString() + StringTable.Lookup2(-826427665 ^ -826578885) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign3) + StringTable.Lookup2(-1125710762 ^ -1126049000));
                }
                else if (dspdis.SignDescList[4].SignCount == 4)//First, secend, Threid and four
                {
                    sb.Append(StringTable.Lookup2(-1731314867 << 2 ^ 1664637146) + newcolCount.ToString() + StringTable.Lookup2(2083407048 ^ 2083035676) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign1) + StringTable.Lookup2(1038698295 ^ 1038742137) +
                        digitSign + StringTable.Lookup2(-1125710762 ^ -1125666230));

                    sb.Append(StringTable.Lookup2(1078350760 ^ 1078388294) + newcolCount.ToString() + StringTable.Lookup2(691132387 ^ 691472695) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign2) + StringTable.Lookup2(1442047641 ^ 1442134487));

                    sb.Append(StringTable.Lookup2(297763347 ^ 297744381) + newcolCount.ToString() + StringTable.Lookup2(348852848 ^ 349031588) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign3) + StringTable.Lookup2(1365481352 ^ 1365592262));

                    sb.Append(StringTable.Lookup2(-794325316 ^ -794346670) + newcolCount.ToString() + StringTable.Lookup2(-247109128 ^ -247220436) +
                        WrapWithFont(Fonts[3], dspdis.SignDescList[4].Sign4) + StringTable.Lookup2(691132387 ^ 691472557));
                }
            }

            sb.Append(StringTable.Lookup2(-812114351 << 6 ^ -435740122));
            // Read() is called on the shared settings object between the main closing fragment and
            // the contact row; the Tel and Address values tested below are those present after
            // that call.
            dspdis.Read();

            // A Tel or Address value of 3 places that item in this closing row instead of the
            // header block, which only handles the value 2.
            if (dspdis.Tel == 3 || dspdis.Address == 3)
            {
                string strAddress = "";
                if (dspdis.Tel == 3)
                    strAddress += WrapWithFont(Fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(dspdis.TelText)) + StringTable.Lookup2(867187413 ^ 867209115);
                if (dspdis.Address == 3)
                    strAddress += WrapWithFont(Fonts[2], dspdis.AddressText ) + StringTable.Lookup2(1038698295 ^ 1038742137);

                sb.Append(
                    StringTable.Lookup2(-1246767378 << 1 ^ 1801395110)
                );
                sb.Append(
                   StringTable.Lookup2(-1246767378 << 1 ^ 1801395004)
                + strAddress + StringTable.Lookup2(-761878056 >> 2 ^ -190505090));
                sb.Append(StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326790692));
            }
            // RightAlign from the header becomes the footer's font size, so the A4 set gives 8pt
            // and the A5 set 7pt.
            sb.Append(BuildCompanyFooter(RightAlign));
            sb.Append(StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291826835));

            return sb.ToString();
        }
        /// <summary>
        /// Builds the customer line with empty person codes; those are skipped later because they
        /// trim to empty.
        /// </summary>
        public static string FormatAddress(string ID, string Telephon, string Mobile, string Adress, ValdaLor.Code.PrintTypes tag)
        {
            return FormatAddressAndPerson(ID, Telephon, Mobile, Adress, tag, "", "");
        }
        /// <summary>
        /// Joins telephone, mobile and address, trimmed and only when both non-empty and enabled
        /// with the value 2 in the settings, using " - ", then removes the final separator. For
        /// example, "123", "", "Main St" with all flags on gives "123 - Main St". Every string
        /// argument is trimmed, so none may be null. ID is used as given, without trimming.
        /// </summary>
        public static string FormatAddressAndPerson(string ID, string Telephon, string Mobile, string Adress, ValdaLor.Code.PrintTypes tag, string PersonCode, string PersonMelliCode)
        {
            string strAdress = "";
            if (Telephon.Trim() != "" &&
                ValdaLor.Code.Utils.DisplayData.FactorTel == 2)
                strAdress += Telephon.Trim() + " - ";
            if (Mobile.Trim() != ""
                &&
                ValdaLor.Code.Utils.DisplayData.FactorMobile == 2)
                strAdress += Mobile.Trim() + " - ";
            if (Adress.Trim() != "" &&
                ValdaLor.Code.Utils.DisplayData.FactorAddress == 2)
                strAdress += Adress.Trim() + " - ";
            // Each included part adds a trailing " - ", so removing the last three characters
            // leaves only the separators between parts.
            if (strAdress != "")
                strAdress = strAdress.Substring(0, strAdress.Length - 3);//remove  " - " string

            string customerInfo = "";
            // Thermal prints put the contact details on the line below the ID. Other print types
            // put them on the next line in parentheses, as in ID<br/>(123 - Main St).
            if (tag == ValdaLor.Code.PrintTypes.Thermal)
            {

                if (strAdress == "")
                    customerInfo = ID;//customerInfo, Adress
                else
                    customerInfo = ID + "<br />" + strAdress;//customerInfo, Adress
            }
            else
            {
                if (strAdress == "")
                    customerInfo = ID;
                else
                    customerInfo = ID + "<br/>(" + strAdress + ")";
            }
            // The person code and national code are added after the contact details when they are
            // non-empty and their settings equal 2, each between its own pair of fixed fragments.
            if (PersonCode.Trim() != ""&&
                ValdaLor.Code.Utils.DisplayData.PersonCode == 2)
                customerInfo += StringTable.Lookup2(-1255741211 ^ -1256179897) + PersonCode.Trim() + StringTable.Lookup2(991211718 >> 6 ^ 15492447);
            if (PersonMelliCode.Trim() != "" &&
                ValdaLor.Code.Utils.DisplayData.PersonMelliCode == 2)
                customerInfo += StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372165706) + PersonMelliCode.Trim() + StringTable.Lookup2(~-1491170171 ^ 1491158246);
            return customerInfo;
        }
    }
}
