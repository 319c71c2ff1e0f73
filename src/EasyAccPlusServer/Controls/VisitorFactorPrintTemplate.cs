/*
 * Builds one invoice as a single string by placing fixed fragments from StringTable2.StringTable
 * around the caller's labels and values, the shared settings in ValdaLor.Code.Utils.DisplayData
 * and the fonts returned by BuildInvoiceHeader. Control runs straight down: header, title, a
 * two-part party block, a header row, one line per data row, an optional summary row, totals,
 * notes, signatures, a contact line, the print date and a footer. BuildInvoiceHeader must run
 * first because its out values (fonts and headerInfo) are used in the later sections. Whether a
 * column appears is decided separately in the span counts, the header loop, the row loop and the
 * summary row, all from the same display flags, so a change to one column's rule has to be made in
 * each of those places.
 */
using ReceiptPrinting;
using PersianDateUtilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace App.Invoicing
{
    partial class ReceiptBuilder : ReceiptPrinting.ReceiptBuilder
    {
        /// <summary>
        /// Reads labels and values by fixed position, so both lists must be long enough. Positions
        /// 0 to 8 and 12 are always read, and values[10] and values[11] are always tested.
        /// Positions 9, 13 to 23 are read only when the matching flag or branch is active. Every
        /// entry in rows is walked up to rows[0].Length, so no row may be shorter than the first,
        /// and columns must have at least that many entries. When rows is empty, rows[0] is never
        /// touched. displayData.SignDescList must hold at least two entries, because index 1 is
        /// read unconditionally further down.
        /// </summary>
        public static string BuildInvoiceText(string title, List<string> columns, List<string[]> rows, bool headerFlag, List<string> labels, List<string> values, string extraContent)
        {
            // Takes the settings object once into a local. FactorRasmi, TaxText and the signature
            // data are still reached through ValdaLor.Code.Utils.DisplayData or this local at each
            // use, so every test in this method reads the same shared settings.
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            // Gets its real value from the out parameter of BuildInvoiceHeader. It is used twice
            // more: once inside the print-date block and once as the argument to
            // BuildCompanyFooter at the end.
            string headerInfo = "";
            // The array created here is replaced by the out argument of BuildInvoiceHeader, so its
            // length is whatever that call returns. The code below reads indices 1, 2, 3 and 4.
            // Index 3 is used for captions and header cells, and index 4 for data-row cells.
            Font[] fonts = new Font[5];
            // Collects every section in output order. Nothing is removed or rewritten after being
            // appended, so the order of Append calls below is the order of the finished text.
            StringBuilder stringBuilder = new StringBuilder();
            // Must come before everything else. Besides the header text, this call fills fonts and
            // headerInfo, which nearly every later append depends on. Only the first two
            // label/value pairs go to the header, which is why the party block starts reading at
            // index 2.
            stringBuilder.Append(BuildInvoiceHeader(headerFlag, out fonts, out headerInfo, labels[0], values[0], labels[1], values[1]));
            // Places the description of the row font (fonts[4]) between two fixed fragments near
            // the top of the output. Row cells later in the method are wrapped with the same font,
            // so the description and the cells stay consistent.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730598582) + DescribeFont(fonts[4]) + StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32652172));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(~-426912845 ^ 427045952));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664637696));
            // The title is passed through LocalizeDigitsForDisplay before being wrapped in the
            // caption font, so any digits in it appear in display form. The raw title is also
            // tested twice later (the party layout and the signature layout), and those tests use
            // the unlocalized string.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332216085) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable2.StringTable.Lookup2(889421835 ^ 889402627));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1517188674 ^ -1517207566));
            // Picks one of two layouts for the party block by checking whether the title contains
            // a fixed fragment. Both branches write the same two groups. One group is the caller's
            // labels[2..8] with values[2..8]. The other is the seller group built from displayData
            // texts. This branch writes the caller's group first, and the else branch writes the
            // seller group first.
            if (title.Contains(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491896154)))
            {
                // Starts the caller's group. The next lines write a fixed heading in the caption
                // font, then pairs of caption (labels[i], caption font) and plain value
                // (values[i]) for i from 2 to 8. Row breaks fall after indices 4, 6 and 7.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567434559));
                // This heading text comes from the table, not from the caller. It still goes
                // through LocalizeDigitsForDisplay and the caption font like any other caption.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308689054) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560064000))) + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834916618));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(930200866 ^ 930155374));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-533453086 ^ -533425962));
                // Captions are wrapped in fonts[3], while the paired values on the next line are
                // written without a font wrapper. Both are digit-localized.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291390783) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664636988));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(2119356491 ^ 2119468445) + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + StringTable2.StringTable.Lookup2(-1532040164 ^ -1532077804));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~595789524 ^ -595939477) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080882108));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455624127) + PersianDateHelper.LocalizeDigitsForDisplay(values[3]) + StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994107177));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354327264) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[4])) + StringTable2.StringTable.Lookup2(-442908773 ^ -442955117));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567344459) + PersianDateHelper.LocalizeDigitsForDisplay(values[4]) + StringTable2.StringTable.Lookup2(-1612147698 ^ -1612177146));
                // Closes the row that held pairs 2, 3 and 4 and opens the next one. Pairs 5 and 6
                // share the following row.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(297763347 ^ 297743455));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1585647607 ^ 1585691075));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332220263) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[5])) + StringTable2.StringTable.Lookup2(-1489958871 ^ -1489912543));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1612147698 ^ -1611742760) + PersianDateHelper.LocalizeDigitsForDisplay(values[5]) + StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558410003));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1077937640) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834916618));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491899192) + PersianDateHelper.LocalizeDigitsForDisplay(values[6]) + StringTable2.StringTable.Lookup2(-729601527 ^ -729571583));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622646152) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + StringTable2.StringTable.Lookup2(-1612147698 ^ -1612177146));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834514498) + PersianDateHelper.LocalizeDigitsForDisplay(values[7]) + StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634858077));
                // Row break before labels[7]/values[7], which gets a row of its own.
                // labels[8]/values[8] follows after another break.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(380356943 ^ 380337923));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133764836));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-118033059 ^ -118433599) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[8])) + StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850375081));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(348852848 ^ 348996834) + PersianDateHelper.LocalizeDigitsForDisplay(values[8]) + StringTable2.StringTable.Lookup2(-794325316 ^ -794346572));
                // Ends the caller's group. The fixed heading that follows introduces the seller
                // group.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1255741211 ^ -1255776599));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491191118));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926772765) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(930200866 ^ 930606046))) + StringTable2.StringTable.Lookup2(-826427665 ^ -826473497));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065515665));
                // Opens the first seller row. Its caption is chosen by displayData.CompanyType,
                // followed by SellerText.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309139412));
                // CompanyType is compared with a fixed table fragment. Equal and unequal pick
                // different caption fragments, but both are written in the same caption font, so
                // the layout is the same either way. The later CompanyType checks compare against
                // their own lookups and choose captions the same way.
                if (displayData.CompanyType == StringTable2.StringTable.Lookup2(-664621423 ^ -664609331))
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(561009114 ^ 561413190) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(-1761139742 ^ -1761512200))) + StringTable2.StringTable.Lookup2(-1170450040 ^ -1170412416));
                }
                else
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567341719) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457359288))) + StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15525835));
                }
                // SellerText, and all seller fields after it, come from displayData rather than
                // from values. In this group, only the captions for four of the fields are taken
                // from the caller's labels.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080464226) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.SellerText) + StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31655885));
                // Reuses labels[3] as the caption for EconomicalCodeText. In the same way,
                // labels[6], labels[7] and labels[8] later caption PostalCodeText, TelText and
                // AddressText. Reordering the caller's label list therefore changes both groups at
                // once.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994458721) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7091679));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228299126) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.EconomicalCodeText) + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664636988));
                // Second CompanyType choice. It decides which caption precedes NationalCodeText on
                // this row.
                if (displayData.CompanyType == StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878399253))
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190579658) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(380356943 ^ 380199103))) + StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844868416));
                }
                else
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730525568) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573319907))) + StringTable2.StringTable.Lookup2(297763347 ^ 297744155));
                }
                // Writes NationalCodeText after the caption chosen above. The next two appends end
                // the row and open the one for ShShText.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596338653) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.NationalCodeText) + StringTable2.StringTable.Lookup2(228443958 ^ 228422206));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~1950041113 ^ -1950085718));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(691132387 ^ 691102167));
                // Third CompanyType choice. It selects the caption written before ShShText.
                if (displayData.CompanyType == StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190457558))
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 6991179) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190381962))) + StringTable2.StringTable.Lookup2(-466206838 ^ -466187646));
                }
                else
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(1038698295 ^ 1039100587) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(1073497069 ^ 1073353857))) + StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491759232));
                }
                // Writes ShShText. The same row then continues with postal code and telephone,
                // captioned by labels[6] and labels[7].
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31844115) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.ShShText) + StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353925528));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596338653) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + StringTable2.StringTable.Lookup2(1073497069 ^ 1073542885));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1728190951 ^ 1728335783) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.PostalCodeText) + StringTable2.StringTable.Lookup2(-118033059 ^ -118079403));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~1950041113 ^ -1950159450) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + StringTable2.StringTable.Lookup2(1883453594 ^ 1883475346));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~1660557078 ^ -1660698967) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText) + StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291818923));
                // Row break. The address gets a row of its own, captioned by labels[8].
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984789860));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31655153));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15368031) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[8])) + StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672941363));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(548073628 ^ 548185614) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.AddressText) + StringTable2.StringTable.Lookup2(1655295272 ^ 1655273504));
                // Closes the seller group for this layout. Control then goes straight to the
                // column-span calculation, past the else branch.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~1660557078 ^ -1660592475));
            }
            else
            {
                // Opposite layout: heading and seller group first, then the caller's pairs. Apart
                // from a few fragment choices, the appended content matches the true branch in
                // reverse order.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1532040164 ^ -1532077528));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850514395) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326700794))) + StringTable2.StringTable.Lookup2(~1937898827 ^ -1937852484));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353925844));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-671886171 ^ -671915375));
                // Same CompanyType-driven caption choice as in the other layout, placed before
                // SellerText.
                if (displayData.CompanyType == StringTable2.StringTable.Lookup2(889421835 ^ 889451351))
                {
                    stringBuilder.Append(unchecked(StringTable2.StringTable.Lookup2(-464329321 + 1110244882 ^ 645516853) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(889421835 ^ 889575185))) + StringTable2.StringTable.Lookup2(-(1332624635) ^ -1332644339)));
                }
                else
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(1728190951 ^ 1728328827) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7002095))) + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664636988));
                }
                stringBuilder.Append(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15337237) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.SellerText) + StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309139696));
                // As in the other layout, labels[3] captions EconomicalCodeText.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1489958871 ^ -1489543575) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable2.StringTable.Lookup2(1038698295 ^ 1038742079));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-826427665 ^ -826548049) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.EconomicalCodeText) + StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909379629));
                // CompanyType choice for the caption before NationalCodeText.
                if (displayData.CompanyType == StringTable2.StringTable.Lookup2(-607325066 ^ -607353046))
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457359056) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(~-673457799 ^ 673615734))) + StringTable2.StringTable.Lookup2(1642814435 ^ 1642852075));
                }
                else
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088820642) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31843731))) + StringTable2.StringTable.Lookup2(742088190 ^ 742123766));
                }
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -436092416) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.NationalCodeText) + StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622245072));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784813385));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186167209));
                // CompanyType choice for the caption before ShShText.
                if (displayData.CompanyType == StringTable2.StringTable.Lookup2(1655295272 ^ 1655291508))
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-1170450040 ^ -1170574316) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505893568))) + StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560400062));
                }
                else
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-1366920404 ^ -1367318864) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(~-426912845 ^ 427064096))) + StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556662));
                }
                stringBuilder.Append(StringTable2.StringTable.Lookup2(357530169 ^ 357117935) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.ShShText) + StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491759232));
                // labels[6] and labels[7] caption PostalCodeText and TelText on the same row as
                // ShShText.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844483592) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + StringTable2.StringTable.Lookup2(-1761139742 ^ -1761110294));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457359056) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.PostalCodeText) + StringTable2.StringTable.Lookup2(930200866 ^ 930154538));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573320181) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784813581));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1365481352 ^ 1365623240) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText) + StringTable2.StringTable.Lookup2(1984809768 ^ 1984790048));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107417941));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-607325066 ^ -607370686));
                // labels[8] captions AddressText on its own row, ending the seller group.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073376881) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[8])) + StringTable2.StringTable.Lookup2(-1517188674 ^ -1517208394));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(2083407048 ^ 2083000922) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.AddressText) + StringTable2.StringTable.Lookup2(1883453594 ^ 1883475346));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1532040164 ^ -1532077488));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-794325316 ^ -794347384));
                // Fixed heading that opens the caller's group in this layout.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1926490467 ^ 1926609945) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(2083407048 ^ 2083000884))) + StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634858077));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725230406));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834915894));
                // Caller's pairs 2 to 8 follow, with the same captioning and row breaks as in the
                // first layout.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(297763347 ^ 297381775) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + StringTable2.StringTable.Lookup2(~-673457799 ^ 673485710));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-2070451564 ^ -2070855870) + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + StringTable2.StringTable.Lookup2(-2010080951 ^ -2010108863));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834514498) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable2.StringTable.Lookup2(-1170450040 ^ -1170412416));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1655295272 ^ 1655675752) + PersianDateHelper.LocalizeDigitsForDisplay(values[3]) + StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801394388));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(691132387 ^ 691503523) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[4])) + StringTable2.StringTable.Lookup2(1078350760 ^ 1078388384));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984666984) + PersianDateHelper.LocalizeDigitsForDisplay(values[4]) + StringTable2.StringTable.Lookup2(561009114 ^ 561046738));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(297763347 ^ 297743455));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(348852848 ^ 348890180));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491921132) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[5])) + StringTable2.StringTable.Lookup2(-575178223 ^ -575156455));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-2070451564 ^ -2070855870) + PersianDateHelper.LocalizeDigitsForDisplay(values[5]) + StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15525835));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585356715) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + StringTable2.StringTable.Lookup2(-826427665 ^ -826473497));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1255741211 ^ -1256145243) + PersianDateHelper.LocalizeDigitsForDisplay(values[6]) + StringTable2.StringTable.Lookup2(~-673457799 ^ 673485710));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1728190951 ^ 1728335783) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + StringTable2.StringTable.Lookup2(712108258 ^ 712072682));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065409181) + PersianDateHelper.LocalizeDigitsForDisplay(values[7]) + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643366424));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-442908773 ^ -442955305));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1365481352 ^ 1365451196));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(357530169 ^ 357128101) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[8])) + StringTable2.StringTable.Lookup2(-794325316 ^ -794346572));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237386260) + PersianDateHelper.LocalizeDigitsForDisplay(values[8]) + StringTable2.StringTable.Lookup2(-1761139742 ^ -1761110294));
                // Closes the caller's group and the whole party block for this layout.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080882424));
            }
            // Number of columns that the always-written descriptive column spans. It starts at 1
            // and adds one for every optional column that will be left out, so the row width stays
            // the same whatever is shown. Example: FactorRow is 1, FactorUnit is 1, all other
            // flags are 2, FactorRasmi is 2 and IsHolidayName is false for every value. Two single
            // columns are omitted and the end-time pair is kept, so the result is 1 + 2 = 3.
            int columnSpan = 1;
            // A flag equal to 2 means the column is written (see the header loop). Any other value
            // drops the column and widens the span by one.
            if (displayData.FactorRow != 2)
            {
                columnSpan++;
            }
            if (displayData.FactorProductCode != 2)
            {
                columnSpan++;
            }
            if (displayData.FactorCount != 2)
            {
                columnSpan++;
            }
            if (displayData.FactorUnit != 2)
            {
                columnSpan++;
            }
            if (displayData.FactorAmountFi != 2)
            {
                columnSpan++;
            }
            // Since && binds tighter than ||, this counts the column as omitted when
            // FactorStartTime is not 2, or when IsHolidayName holds for both values[17] and
            // values[20]. That is the exact negation of the condition under which the header and
            // row loops write this column.
            if (displayData.FactorStartTime != 2 || PersianDateHelper.IsHolidayName(values[17]) && PersianDateHelper.IsHolidayName(values[20]))
            {
                columnSpan++;
            }
            // Mirrors the tax column test in the loops: the column is written only when
            // FactorServiceFi is 2 and IsHolidayName(values[20]) is false. Otherwise the span
            // grows by one.
            if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(values[20]))
            {
                columnSpan++;
            }
            // FactorRasmi chooses which flag controls a pair of columns: FactorEndTime for 2,
            // DiscountUnit for 3, ShopPrice for 4. Omitting that pair adds 2. Any other
            // FactorRasmi value adds nothing here, and the loops below write neither column in
            // that case.
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
            {
                if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[17]))
                {
                    columnSpan += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
            {
                if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[17]))
                {
                    columnSpan += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[17])))
            {
                columnSpan += 2;
            }
            // Opens the header row. Each header below is written only if it matches one of the
            // fixed fragments (or the tax or currency text) and its display condition holds. A
            // header that matches nothing produces no output.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(~-673457799 ^ 673484978));
            // Walks the header names in list order, so the output order follows the caller's
            // column order. The using statement disposes the enumerator when the loop ends, even
            // if an exception is thrown.
            using (List<string>.Enumerator enumerator = columns.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string header = enumerator.Current;
                    // The header is compared to fixed fragments using ordinary string equality, so
                    // case and spacing must match exactly. This one is shown only when FactorRow
                    // is 2, which is the same rule the span count uses.
                    if (header == StringTable2.StringTable.Lookup2(-671886171 ^ -671879951))
                    {
                        if (displayData.FactorRow == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457383656) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725230594));
                        }
                    }
                    else if (header == StringTable2.StringTable.Lookup2(-826427665 ^ -826438001))
                    {
                        if (displayData.FactorProductCode == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(-607325066 ^ -607468846) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585447139));
                        }
                    }
                    else if (header == StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595957161) || header == StringTable2.StringTable.Lookup2(-522773462 ^ -523164888) || header == StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31534857) || header == StringTable2.StringTable.Lookup2(-1125710762 ^ -1125695682))
                    {
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(1334450061 ^ 1334585767) + columnSpan.ToString() + StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801041336) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(-1532040164 ^ -1532077804));
                    }
                    else if (header == StringTable2.StringTable.Lookup2(~-634742482 ^ 634740387) || header == StringTable2.StringTable.Lookup2(712108258 ^ 712102764))
                    {
                        if (displayData.FactorCount == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(2083407048 ^ 2083019990) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(1249911370 ^ 1249941314));
                        }
                    }
                    else if (header == StringTable2.StringTable.Lookup2(-328072437 ^ -328057973))
                    {
                        if (displayData.FactorUnit == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(-826427665 ^ -826560783) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353925528));
                        }
                    }
                    else if (header == StringTable2.StringTable.Lookup2(1442047641 ^ 1442045461))
                    {
                        if (displayData.FactorAmountFi == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237401248) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585447139));
                        }
                    }
                    else if (header == StringTable2.StringTable.Lookup2(742088190 ^ 742090024))
                    {
                        // Written unless FactorStartTime is not 2 or IsHolidayName holds for both
                        // values[17] and values[20]. This is the complement of the span test, so
                        // each column is either written or counted, never both.
                        if (displayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(values[17]) || !PersianDateHelper.IsHolidayName(values[20])))
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455636961) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372585090));
                        }
                    }
                    else
                    {
                        // Two header names form the first column of the FactorRasmi 2 pair. In
                        // mode 2 the continue statements end handling of this header either way.
                        // In other modes the header falls through to the tests below, which look
                        // at it against their own fragments.
                        if (header == StringTable2.StringTable.Lookup2(1883453594 ^ 1883439218) || header == StringTable2.StringTable.Lookup2(1365481352 ^ 1365486626))
                        {
                            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                            {
                                if ((displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[17])))
                                {
                                    // FactorEndTime is not 2, or IsHolidayName(values[17]) holds.
                                    // The column was already counted into columnSpan, so it is
                                    // skipped here.
                                    continue;
                                }
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080444586) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505756104));
                                continue;
                            }
                        }
                        // First column of the FactorRasmi 3 pair. It is written only when
                        // DiscountUnit is 2 and IsHolidayName(values[17]) is false, matching the
                        // +2 rule for this mode in the span count.
                        if (header == StringTable2.StringTable.Lookup2(~1736524703 ^ -1736538942) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                        {
                            if ((displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[17])))
                            {
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(348852848 ^ 348981870) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(-1366920404 ^ -1366899164));
                            }
                        }
                        else if (header == StringTable2.StringTable.Lookup2(712108258 ^ 712101976) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                        {
                            if ((displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[17])))
                            {
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774606762) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(867187413 ^ 867209181));
                            }
                        }
                        else if (header == StringTable2.StringTable.Lookup2(~1950041113 ^ -1950055664))
                        {
                            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                            {
                                if ((displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[17])))
                                {
                                    stringBuilder.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228319016) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(-1125710762 ^ -1125666466));
                                }
                            }
                            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                            {
                                if ((displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[17])))
                                {
                                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-575178223 ^ -575577585) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(-1532040164 ^ -1532077804));
                                }
                            }
                            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && displayData.ShopPrice == 2 && (!PersianDateHelper.IsHolidayName(values[17])))
                            {
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32806522) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149860139));
                            }
                        }
                        else if (header == ValdaLor.Code.Utils.DisplayData.TaxText)
                        {
                            if (displayData.FactorServiceFi == 2 && (!PersianDateHelper.IsHolidayName(values[20])))
                            {
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(561009114 ^ 561400260) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937866871));
                            }
                        }
                        else if (header == StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819662336) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-1489958871 ^ -1489944651))
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415119652) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(header)) + StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982037816));
                        }
                    }
                }
            }
            // Closes the header row. The next fragment opens the body that the data rows are
            // written into.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994106477));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156721605));
            // One output line per entry in rows. The inner loop decides for each position whether
            // to write the cell, using columns[columnIndex] and the same flag tests as the header
            // loop.
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228421890));
                // The bound comes from rows[0].Length for every row, not the current row. A
                // shorter later row, or a columns list shorter than the first row, causes an
                // index-out-of-range error.
                for (int columnIndex = 0; columnIndex < rows[0].Length; columnIndex++)
                {
                    // Cells are chosen by their column's header, not by their own content. Each
                    // header fragment has its own lookup here, separate from the header loop, and
                    // cells use the row font fonts[4] instead of the caption font.
                    if (columns[columnIndex] == StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588985844))
                    {
                        if (displayData.FactorRow == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(548073628 ^ 548203880) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(1814884123 ^ 1814845971));
                        }
                    }
                    else if (columns[columnIndex] == StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672970843))
                    {
                        if (displayData.FactorProductCode == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(-2012406903 ^ -2012543363) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476284827));
                        }
                    }
                    else if (columns[columnIndex] == StringTable2.StringTable.Lookup2(1926490467 ^ 1926484311) || columns[columnIndex] == StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237392772) || columns[columnIndex] == StringTable2.StringTable.Lookup2(1078350760 ^ 1078251108) || columns[columnIndex] == StringTable2.StringTable.Lookup2(-1455774207 ^ -1455776407))
                    {
                        // Cells under the always-written descriptive columns carry the same
                        // columnSpan as their header, so body lines line up with the header row.
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -436098454) + columnSpan.ToString() + StringTable2.StringTable.Lookup2(~-673457799 ^ 673485732) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-671886171 ^ -671915603));
                    }
                    else if (columns[columnIndex] == StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353957102) || columns[columnIndex] == StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133735262))
                    {
                        if (displayData.FactorCount == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(~-426912845 ^ 427045304) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-1366920404 ^ -1366899164));
                        }
                    }
                    else if (columns[columnIndex] == StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935355101))
                    {
                        if (displayData.FactorUnit == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558567919) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-533453086 ^ -533425174));
                        }
                    }
                    else if (columns[columnIndex] == StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505791564))
                    {
                        if (displayData.FactorAmountFi == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(-826427665 ^ -826561765) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834916618));
                        }
                    }
                    else if (columns[columnIndex] == StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15493653))
                    {
                        // Same start-time condition as the header loop: the cell is omitted only
                        // when FactorStartTime is not 2 or both values[17] and values[20] pass
                        // IsHolidayName.
                        if (displayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(values[17]) || !PersianDateHelper.IsHolidayName(values[20])))
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088839190) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572869821));
                        }
                    }
                    else
                    {
                        // Mode 2 pair, first column. The continue statements keep mode-2 cells
                        // from reaching the later tests. In other modes, control falls through as
                        // in the header loop.
                        if (columns[columnIndex] == StringTable2.StringTable.Lookup2(-1432625342 ^ -1432623190) || columns[columnIndex] == StringTable2.StringTable.Lookup2(-1170450040 ^ -1170447838))
                        {
                            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                            {
                                if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[17]))
                                {
                                    // Skips the cell when its column was counted into columnSpan,
                                    // keeping the cell count equal to the header count.
                                    continue;
                                }
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1432625342 ^ -1432501578) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572869821));
                                continue;
                            }
                        }
                        // Mode 3 pair, first column. It is written under the same DiscountUnit and
                        // values[17] condition as its header.
                        if (columns[columnIndex] == StringTable2.StringTable.Lookup2(712108258 ^ 712101952) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                        {
                            if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[17]))
                            {
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(-2010080951 ^ -2009692995) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-1255741211 ^ -1255776787));
                            }
                        }
                        else if (columns[columnIndex] == StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190475572) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                        {
                            if (displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[17]))
                            {
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457374076) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(297763347 ^ 297744155));
                            }
                        }
                        else if (columns[columnIndex] == StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97071234))
                        {
                            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                            {
                                if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[17]))
                                {
                                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-1199303703 ^ -1199436259) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353925528));
                                }
                            }
                            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                            {
                                if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[17]))
                                {
                                    stringBuilder.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228317890) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(1348571757 ^ 1348544357));
                                }
                            }
                            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[17]))
                            {
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491562126) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107417105));
                            }
                        }
                        else if (columns[columnIndex] == ValdaLor.Code.Utils.DisplayData.TaxText)
                        {
                            if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[20]))
                            {
                                stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491562126) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(-1432625342 ^ -1432655286));
                            }
                        }
                        else if (columns[columnIndex] == StringTable2.StringTable.Lookup2(691132387 ^ 691138297) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643334276))
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186516585) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable2.StringTable.Lookup2(~-673457799 ^ 673485710));
                        }
                    }
                }
                // Closes the current data row before the next iteration opens a new one.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725230406));
            }
            // Set to true if at least one summary cell would carry content. The checks are
            // values[10] or values[11] not passing IsHolidayName, the count total, the tax total,
            // or the active FactorRasmi total. When it stays false, the whole summary row is
            // skipped.
            bool hasSummary = false;
            if (!PersianDateHelper.IsHolidayName(values[10]))
            {
                hasSummary = true;
            }
            if (!PersianDateHelper.IsHolidayName(values[11]))
            {
                hasSummary = true;
            }
            // The count total needs both FactorCount and FactorDuration to be 2, plus values[15]
            // failing IsHolidayName. The same three-part test later decides whether the count cell
            // is written.
            if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(values[15]))
            {
                hasSummary = true;
            }
            if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[20]))
            {
                hasSummary = true;
            }
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
            {
                if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[17]))
                {
                    hasSummary = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
            {
                if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[17]))
                {
                    hasSummary = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[17]))
            {
                hasSummary = true;
            }
            // Builds the summary row. It starts with a caption cell that spans summarySpan
            // columns, then a cell for each total that is shown, and always ends with the cell for
            // values[9].
            if (hasSummary)
            {
                // Width of the leading caption cell. It starts at 3 and grows for the columns that
                // have no total under them. Example: count total shown, FactorRasmi 2, FactorUnit
                // 1, every other flag 2, nothing passing IsHolidayName. Only the unit column adds
                // one, so summarySpan is 4. With FactorCount set to 1 instead, the first branch
                // adds 3, giving 6.
                int summarySpan = 3;
                // With no count total, a fixed amount is added according to the mode: 3 for mode
                // 2, 4 for modes 3 and 4, nothing for other modes. The filler cells written after
                // the count total are not needed in this case.
                if (displayData.FactorCount != 2 || displayData.FactorDuration != 2 || PersianDateHelper.IsHolidayName(values[15]))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        summarySpan += 3;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        summarySpan += 4;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        summarySpan += 4;
                    }
                }
                else
                {
                    // With a count total shown, each omitted unit or price column adds one. In
                    // modes 3 and 4 the discount or shop-price column also adds one, and that
                    // check uses values[11] rather than values[17].
                    if (displayData.FactorUnit != 2)
                    {
                        summarySpan++;
                    }
                    if (displayData.FactorAmountFi != 2)
                    {
                        summarySpan++;
                    }
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        if ((displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11])))
                        {
                            summarySpan++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11])))
                    {
                        summarySpan++;
                    }
                }
                // Same start-time rule as columnSpan. The start-time total is omitted when
                // FactorStartTime is not 2, or when both values[17] and values[20] pass
                // IsHolidayName.
                if (displayData.FactorStartTime != 2 || PersianDateHelper.IsHolidayName(values[17]) && PersianDateHelper.IsHolidayName(values[20]))
                {
                    summarySpan++;
                }
                if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(values[20]))
                {
                    summarySpan++;
                }
                // Mode 2 adds 2 for its omitted pair, because that pair has two totals (values[17]
                // and values[19]). Modes 3 and 4 add 1, because only values[19] is written for
                // them below.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                {
                    if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[17]))
                    {
                        summarySpan += 2;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                {
                    if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[17]))
                    {
                        summarySpan++;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[17])))
                {
                    summarySpan++;
                }
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664637696));
                // Writes the leading caption cell with summarySpan and labels[9]. Unlike most
                // captions, labels[9] is not passed through LocalizeDigitsForDisplay.
                stringBuilder.Append(string.Concat(new string[]
                {
                StringTable2.StringTable.Lookup2(722281374 + 97391484 ^ 819792176),
                summarySpan.ToString(),
                StringTable2.StringTable.Lookup2(-1116577348 ^ -1116440104),
                    WrapWithFont(fonts[3], labels[9]),
                StringTable2.StringTable.Lookup2(-(1725192970) ^ -1725230594)
                }));
                // The count total values[15] is formatted by FormatDisplayNumberSeparated. It is
                // followed by filler fragments chosen from how many of the unit, price and
                // mode-specific columns are shown, so the following totals fall under their own
                // columns.
                if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(values[15]))
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819801860) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[15])) + StringTable2.StringTable.Lookup2(~-634742482 ^ 634770393));
                    // In mode 2 the filler depends only on FactorUnit and FactorAmountFi. Both
                    // shown picks one fragment, exactly one shown picks another, and neither shown
                    // writes no filler.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15363559));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186525429));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        // In mode 3, DiscountUnit (with values[11] failing IsHolidayName) joins
                        // the count. All three shown, any two shown, and at least one shown each
                        // pick a different filler fragment. The last test checks DiscountUnit
                        // without the values[11] condition.
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59586095));
                        }
                        else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]) || displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11])))
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088847046));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834488170));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        // Mode 4 follows the same three-level choice as mode 3, with ShopPrice in
                        // place of DiscountUnit.
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1150284727));
                        }
                        else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]) || displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11])))
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133865460));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
                        {
                            stringBuilder.Append(StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784450669));
                        }
                    }
                }
                // The start-time total shows values[16], although the condition tests values[17]
                // and values[20]. This is the same condition that decides the start-time column,
                // so the cell lines up with it.
                if (displayData.FactorStartTime == 2)
                {
                    if (!PersianDateHelper.IsHolidayName(values[17]) || !PersianDateHelper.IsHolidayName(values[20]))
                    {
                        stringBuilder.Append(unchecked(StringTable2.StringTable.Lookup2(-1952415950 + -415371723 ^ 1926788473) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[16])) + StringTable2.StringTable.Lookup2(-(1149881379) ^ -1149860139)));
                    }
                }
                // Mode 2 writes two totals, values[17] then values[19], under its column pair.
                // Modes 3 and 4 write only values[19]. This is why summarySpan adds 2 for mode 2
                // and 1 for the others.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                {
                    if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[17]))
                    {
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(1926490467 ^ 1926623613) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[17])) + StringTable2.StringTable.Lookup2(691132387 ^ 691102443));
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937433953) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[19])) + StringTable2.StringTable.Lookup2(-2056243023 ^ -2056221255));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                {
                    if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[17]))
                    {
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1077955510) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[19])) + StringTable2.StringTable.Lookup2(~595789524 ^ -595833821));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && (displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[17])))
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31828699) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[19])) + StringTable2.StringTable.Lookup2(~83055647 ^ -83091736));
                }
                // Tax total values[20], shown under the same condition as the tax column.
                if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[20]))
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-664621423 ^ -664488305) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[20])) + StringTable2.StringTable.Lookup2(~-673457799 ^ 673485710));
                }
                // values[9] is always the last cell of the summary row, whichever totals came
                // before it. The next fragment closes the row.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-664621423 ^ -664488305) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[9])) + StringTable2.StringTable.Lookup2(-1517188674 ^ -1517208394));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(387941899 ^ 387919943));
            }
            // Each of these two lines is written only when its value fails IsHolidayName, the same
            // test that helped set hasSummary. The label, as well as the value, goes through
            // FormatDisplayNumberSeparated.
            if (!PersianDateHelper.IsHolidayName(values[10]))
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073380405) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(labels[10])) + StringTable2.StringTable.Lookup2(-1532040164 ^ -1532449666) + PersianDateHelper.FormatDisplayNumberSeparated(values[10]) + StringTable2.StringTable.Lookup2(-1199303703 ^ -1199266315));
            }
            if (!PersianDateHelper.IsHolidayName(values[11]))
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1116577348 ^ -1116447132) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(labels[11])) + StringTable2.StringTable.Lookup2(~1736524703 ^ -1736901630) + PersianDateHelper.FormatDisplayNumberSeparated(values[11]) + StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801395136));
            }
            // labels[12] and values[12] are always written, and both are wrapped in the caption
            // font. That makes at least 13 entries in each list mandatory.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-2010080951 ^ -2009671267) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[12])) + StringTable2.StringTable.Lookup2(-1078188147 ^ -1078303083) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[12])) + StringTable2.StringTable.Lookup2(-1432625342 ^ -1432655522));
            // The labels[13]/values[13] line depends only on FactorAmountLetter. Here the value is
            // digit-localized but has no font wrapper.
            if (displayData.FactorAmountLetter == 2)
            {
                stringBuilder.Append(string.Concat(unchecked(new string[]
                {
                StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731211851),
                    WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[13])),
                StringTable2.StringTable.Lookup2(1642814435 ^ 1642820537),
                    PersianDateHelper.LocalizeDigitsForDisplay(values[13]),
                StringTable2.StringTable.Lookup2(-(1149881379) ^ -1149860415)
                })));
            }
            // The labels[18]/values[18] line appears only when ShowYourProfit is 2 and values[18]
            // fails IsHolidayName. values[18] is read only when the flag allows it.
            if (displayData.ShowYourProfit == 2 && (!PersianDateHelper.IsHolidayName(values[18])))
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~-673457799 ^ 673323358) + WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(labels[18])) + StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784448359) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[18])) + StringTable2.StringTable.Lookup2(~1937898827 ^ -1937853272));
            }
            // Inserted exactly as the caller passed it, with no localization or font. Per
            // StringBuilder.Append, a null here adds nothing.
            stringBuilder.Append(extraContent);
            // Debtor lines need labels to hold more than 22 entries. Inside this block, values[22]
            // is read, and values[23] too when both debtor flags are 2, so values must be at least
            // as long.
            if (labels.Count > 22)
            {
                // With FactorDebtor at 2, the labels[22]/values[22] pair is written, both parts in
                // the caption font.
                if (displayData.FactorDebtor == 2)
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(2119356491 ^ 2119471263) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[22])) + StringTable2.StringTable.Lookup2(228443958 ^ 228296238) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[22])) + StringTable2.StringTable.Lookup2(889421835 ^ 889402903));
                }
                // With both flags at 2, the extra line uses index 23. With only FactorDebtorLetter
                // at 2, the pair at index 22 is written in a different layout, value without a
                // font wrapper. With neither flag, nothing is written.
                if (displayData.FactorDebtor == 2 && displayData.FactorDebtorLetter == 2)
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156711105) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[23])) + StringTable2.StringTable.Lookup2(-1366920404 ^ -1366926474) + PersianDateHelper.LocalizeDigitsForDisplay(values[23]) + StringTable2.StringTable.Lookup2(380356943 ^ 380338003));
                }
                else if (displayData.FactorDebtorLetter == 2)
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-794325316 ^ -794701832) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[22])) + StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572899823) + PersianDateHelper.LocalizeDigitsForDisplay(values[22]) + StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560399786));
                }
            }
            // The note needs FactorDesc at 2 and a non-empty values[14]. Before localization,
            // every occurrence of one fixed fragment in it is replaced by another.
            if (displayData.FactorDesc == 2 && values[14] != "")
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080459068) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[14])) + StringTable2.StringTable.Lookup2(-533453086 ^ -533459272) + PersianDateHelper.LocalizeDigitsForDisplay(values[14].Replace(StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149104971), StringTable2.StringTable.Lookup2(-1834888706 ^ -1834916688))) + StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491611702));
            }
            // The note text from SignDescList[1] goes through the same kind of fragment
            // replacement. It is written only when DescEnable is set and the text is non-empty.
            if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(357530169 ^ 357120945) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.SignDescList[1].Desc.Replace(StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491628838), StringTable2.StringTable.Lookup2(-247109128 ^ -247079754))) + StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879221));
            }
            // values[21] is read only when TpUID is 2, and it must be non-empty for the labels[21]
            // line to appear.
            if (displayData.TpUID == 2 && values[21] != "")
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(2083407048 ^ 2082997568) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[21])) + StringTable2.StringTable.Lookup2(1078350760 ^ 1078361074) + PersianDateHelper.LocalizeDigitsForDisplay(values[21]) + StringTable2.StringTable.Lookup2(387941899 ^ 387919895));
            }
            // The signature block is built from SignDescList[1]. Sign1 to Sign4 are used according
            // to SignCount. A SignCount outside 1 to 4 writes nothing for this block, even when
            // SignEnable is set.
            if (displayData.SignDescList[1].SignEnable)
            {
                // Default fragment for the image slot. It is replaced only when SignDigitalEnable
                // is set.
                string signImage = StringTable2.StringTable.Lookup2(-1455774207 ^ -1455651927);
                if (displayData.SignDescList[1].SignDigitalEnable)
                {
                    // The digital signature fragment is built around
                    // AppState.ProgramSettings.AppDirectory, so its content depends on where the
                    // application is installed.
                    signImage = StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878020009) + AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(~595789524 ^ -595937065);
                }
                // The title test picks where signImage goes. In this layout it always follows
                // Sign1, even with two or more signers. In the else layout it follows Sign1 for a
                // single signer and Sign2 for two or more.
                if (title.Contains(StringTable2.StringTable.Lookup2(1078350760 ^ 1077940614)))
                {
                    if (displayData.SignDescList[1].SignCount == 1)
                    {
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(-247109128 ^ -247256126) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065516435) + signImage + StringTable2.StringTable.Lookup2(-442908773 ^ -442499739));
                    }
                    else if (displayData.SignDescList[1].SignCount == 2)
                    {
                        // Two signers: Sign1, the image, then Sign2, all in one append.
                        stringBuilder.Append(string.Concat(unchecked(new string[]
                        {
                        StringTable2.StringTable.Lookup2(555039978 + 1117945169 ^ 1672607745),
                            WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1),
                        StringTable2.StringTable.Lookup2(491623126 - -305845115 ^ 797496095),
                        signImage,
                        StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 6997123),
                            WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2),
                        StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937437891)
                        })));
                    }
                    else if (displayData.SignDescList[1].SignCount == 3)
                    {
                        // Three signers: the first row holds Sign1, the image and Sign2, and the
                        // second append puts Sign3 in a row of its own.
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237383356) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(548073628 ^ 548029906) + signImage + StringTable2.StringTable.Lookup2(889421835 ^ 889570399) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(1984809768 ^ 1984684692));
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573314959) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935495483));
                    }
                    else if (displayData.SignDescList[1].SignCount == 4)
                    {
                        // Four signers: the same first row as the three-signer case, then Sign3
                        // and Sign4 together in the second append.
                        stringBuilder.Append(string.Concat(unchecked(new string[]
                        {
                        StringTable2.StringTable.Lookup2(-1761139742 ^ -1761517096),
                            WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1),
                        StringTable2.StringTable.Lookup2(-563132768 - 1605609968 ^ 2126195198),
                        signImage,
                        StringTable2.StringTable.Lookup2(41454543 + -1413993817 ^ -1372130782),
                            WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2),
                        StringTable2.StringTable.Lookup2(228443958 ^ 228322954)
                        })));
                        stringBuilder.Append(StringTable2.StringTable.Lookup2(1642814435 ^ 1642928601) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(-1334629016 ^ -1334482044) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign4) + StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237389118));
                    }
                }
                else if (displayData.SignDescList[1].SignCount == 1)
                {
                    // Other layout, single signer: Sign1 followed by the image, the same order as
                    // in the first layout.
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32820318) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476284893) + signImage + StringTable2.StringTable.Lookup2(1078350760 ^ 1077940566));
                }
                else if (displayData.SignDescList[1].SignCount == 2)
                {
                    // Other layout, two signers: the image comes after Sign2, not between the two
                    // names.
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-1761139742 ^ -1761517096) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774623576) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(1365481352 ^ 1365451462) + signImage + StringTable2.StringTable.Lookup2(1038698295 ^ 1038741803));
                }
                else if (displayData.SignDescList[1].SignCount == 3)
                {
                    // Three signers in this layout: Sign1, Sign2 and the image in the first row,
                    // then Sign3 alone.
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326698358) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622641964) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(-442908773 ^ -442955051) + signImage + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643367172));
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(~1950041113 ^ -1950156324) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(1585647607 ^ 1585793681));
                }
                else if (displayData.SignDescList[1].SignCount == 4)
                {
                    // Four signers in this layout: Sign1, Sign2 and the image, then Sign3 and
                    // Sign4 in a following row.
                    stringBuilder.Append(string.Concat(unchecked(new string[]
                    {
                    StringTable2.StringTable.Lookup2(-(634888021) ^ -634510703),
                        WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1),
                    StringTable2.StringTable.Lookup2(244919069 ^ 245329393),
                        WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2),
                    StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731642945),
                    signImage,
                    StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491611702)
                    })));
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(357530169 ^ 357120003) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51766880) + WrapWithFont(fonts[3], displayData.SignDescList[1].Sign4) + StringTable2.StringTable.Lookup2(421746434 ^ 421887678));
                }
            }
            // Fixed fragment written after the signature area, whether or not any signature block
            // was produced.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332644509));
            // The contact line is written when Tel or Address equals 3, a different value from the
            // 2 used by the other flags. Each part is added only when its own flag is 3.
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string contactLine = "";
                if (displayData.Tel == 3)
                {
                    // The telephone uses fonts[1] and goes through LocalizeDigitsForDisplay. The
                    // address below uses fonts[2] and is appended without localization.
                    contactLine = contactLine + WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText)) + StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435740402);
                }
                if (displayData.Address == 3)
                {
                    contactLine = contactLine + WrapWithFont(fonts[2], displayData.AddressText) + StringTable2.StringTable.Lookup2(380356943 ^ 380337153);
                }
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1243677558 ^ 1243723020));
                // The assembled contact text sits between a fixed opening and closing fragment. If
                // only one flag is 3, only that part is present.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1585647607 ^ 1585792985) + contactLine + StringTable2.StringTable.Lookup2(1642814435 ^ 1642852075));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1038698295 ^ 1038742107));
            }
            // The print-date block appears only when PrintDate is 2. It inserts the colour
            // fragment and headerInfo, then the current time and date.
            if (displayData.PrintDate == 2)
            {
                // Default colour fragment. It is replaced when PrintDateColor is 1, and any other
                // value keeps the default.
                string dateColor = StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595987569);
                if (displayData.PrintDateColor == 1)
                {
                    dateColor = StringTable2.StringTable.Lookup2(1146942448 ^ 1146896894);
                }
                stringBuilder.Append(string.Concat(unchecked(new string[]
                {
                    StringTable2.StringTable.Lookup2(555039978 + 1117945169 ^ 1672605113),
                    dateColor,
                    StringTable2.StringTable.Lookup2(-466206838 ^ -466189828),
                    headerInfo,
                    StringTable2.StringTable.Lookup2(-(1725192970) ^ -1725228444)
                })));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596342203));
                // The time of day uses DateTime.Now, the local clock, with a format string from
                // the table. The date uses FormatDateForDisplay on DateTime.Today. Both are
                // digit-localized, so the output changes on every call.
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491614058) + PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString(StringTable2.StringTable.Lookup2(-442908773 ^ -442955067))) + StringTable2.StringTable.Lookup2(-729601527 ^ -729574065) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(DateTime.Today)));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844859968));
            }
            // The footer is built from the same headerInfo that BuildInvoiceHeader produced at the
            // start, tying the end of the document to its header.
            stringBuilder.Append(BuildCompanyFooter(headerInfo));
            // Final closing fragment. The accumulated text is then returned as a single string,
            // and the method does not print or store it.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-533453086 ^ -533417262));
            return stringBuilder.ToString();
        }
    }
}
