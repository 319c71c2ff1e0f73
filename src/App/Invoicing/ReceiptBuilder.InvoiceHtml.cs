/*
 * Builds one invoice as a single markup string by appending looked-up fragments from StringTable
 * around caller data and the shared display settings. BuildInvoiceHtml first takes the header,
 * fonts and style text from the base ReceiptBuilder. It then writes a party-details block whose
 * order depends on the title, an item table whose visible columns follow numeric flags on
 * Utils.DisplayData, an optional summary row, totals and notes, signatures, a contact line, a
 * print date and the base footer. Labels and values are parallel lists read by fixed index, so a
 * caller must fill every index that its settings cause to be read.
 */
using System;
using StringTable2;
using PersianDateUtilities;
using AppState;
using System.Collections.Generic;
using ValdaLor.Code;
using ValdaLor.Controls;
using System.Drawing;
using System.Text;

namespace App.Invoicing
{
    partial class ReceiptBuilder : ReceiptPrinting.ReceiptBuilder
    {
        /// <summary>
        /// Returns the whole invoice as one string. The title picks the layout of the party block
        /// and of the signatures. The columns list names the item columns; each is matched by exact
        /// string equality against looked-up names, and any name that matches nothing produces no
        /// cell. Each row must line up with the columns, with rows[r][c] under columns[c].
        /// headerFlag only reaches BuildInvoiceHeader. The method reads labels[0] to labels[14],
        /// labels[18] and labels[21], and values[0] to values[21], before any optional index.
        /// extraHtml is inserted unchanged after the totals.
        /// </summary>
        public static string BuildInvoiceHtml(string title, List<string> columns, List<string[]> rows, bool headerFlag, List<string> labels, List<string> values, string extraHtml)
        {
            // The display settings are captured once and most flag tests read this local.
            // FactorRasmi is instead read through Utils.DisplayData on every test, so both reads
            // must describe the same settings for the column counts to stay consistent.
            DisplayInfo display = Utils.DisplayData;
            string styleText = "";
            // Both initial values are replaced by the out parameters of BuildInvoiceHeader on the
            // next line. Later code indexes fonts[1] through fonts[4], so the array the header
            // returns needs at least five entries.
            Font[] fonts = new Font[5];
            StringBuilder html = new StringBuilder();
            // Must run first, because it fills the fonts and styleText that every later step uses.
            // Indices 0 and 1 of labels and values are consumed here and never read again in this
            // method.
            html.Append(ReceiptPrinting.ReceiptBuilder.BuildInvoiceHeader(headerFlag, out fonts, out styleText, labels[0], values[0], labels[1], values[1]));

            // The item font (index 4) is turned into text by DescribeFont and embedded between two
            // fixed fragments. This is the only place that font's description is written, before
            // any item cell uses it.
            html.Append(StringTable.Lookup2(1984809768 ^ 1984790178) + ReceiptPrinting.ReceiptBuilder.DescribeFont(fonts[4]) + StringTable.Lookup2(unchecked(-(-994077217)) ^ 994107337));
            html.Append(StringTable.Lookup2(387941899 ^ 387554823));
            html.Append(StringTable.Lookup2(-1627274707 << 2 ^ 2080882304));
            // The title is passed through LocalizeDigitsForDisplay and then wrapped in the caption
            // font (index 3), the font used for every caption and label below.
            html.Append(StringTable.Lookup2(930200866 ^ 930578636) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable.Lookup2(1642814435 ^ 1642852075));
            html.Append(StringTable.Lookup2(1146942448 ^ 1146897852));

            // The title test picks one of two layouts for the party block. When it matches, the
            // caller's labels[2] to labels[8] come first and the display's own seller fields
            // follow. Otherwise the display's fields come first. Both branches write the same data
            // in a different order with different fragments.
            if (title.Contains(StringTable.Lookup2(1875642110 >> 1 ^ 937443665)))
            {
                html.Append(StringTable.Lookup2(380356943 ^ 380338043));
                // A fixed heading, looked up and digit-localized, opens the caller's label/value
                // group in this layout.
                html.Append(StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645510867) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935491563))) + StringTable.Lookup2(~-426912845 ^ 426940740));
                html.Append(StringTable.Lookup2(357530169 ^ 357551221));
                html.Append(StringTable.Lookup2(1243677558 ^ 1243723074));
                // Each pair writes a caption wrapped in fonts[3] followed by a value that is only
                // digit-localized and is not wrapped in any font. Pairs run from
                // labels[2]/values[2] to labels[8]/values[8].
                html.Append(StringTable.Lookup2(387941899 ^ 387558295) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + StringTable.Lookup2(-794325316 ^ -794346572));
                html.Append(StringTable.Lookup2(~-1844887625 ^ 1844483486) + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + StringTable.Lookup2(-1432625342 ^ -1432655286));
                html.Append(StringTable.Lookup2(573681882 << 4 ^ 589126624) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable.Lookup2(~-673457799 ^ 673485710));
                html.Append(StringTable.Lookup2(1883453594 ^ 1883598554) + PersianDateHelper.LocalizeDigitsForDisplay(values[3]) + StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372585090));
                html.Append(StringTable.Lookup2(-1905052234 >> 2 ^ -476406995) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[4])) + StringTable.Lookup2(-1761139742 ^ -1761110294));
                html.Append(StringTable.Lookup2(-1455774207 ^ -1455624127) + PersianDateHelper.LocalizeDigitsForDisplay(values[4]) + StringTable.Lookup2(2083407048 ^ 2083451328));
                // The separator fragments split the pairs into three groups: indices 2 to 4, then
                // 5 to 7, then 8 on its own.
                html.Append(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731642691));
                html.Append(StringTable.Lookup2(-1905052234 >> 2 ^ -476284071));
                html.Append(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926775035) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[5])) + StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491611426));
                html.Append(StringTable.Lookup2(2119356491 ^ 2119468445) + PersianDateHelper.LocalizeDigitsForDisplay(values[5]) + StringTable.Lookup2(-2028777786 >> 6 ^ -31655885));
                html.Append(StringTable.Lookup2(867187413 ^ 867593365) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + StringTable.Lookup2(65346761 >> 1 ^ 32652140));
                html.Append(StringTable.Lookup2(1585647607 ^ 1585797559) + PersianDateHelper.LocalizeDigitsForDisplay(values[6]) + StringTable.Lookup2(357530169 ^ 357551921));
                html.Append(StringTable.Lookup2(-118033059 ^ -118447331) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491611426));
                html.Append(StringTable.Lookup2(991211718 >> 6 ^ 15336579) + PersianDateHelper.LocalizeDigitsForDisplay(values[7]) + StringTable.Lookup2(-1902196576 >> 5 ^ -59489459));
                html.Append(StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149860463));
                html.Append(StringTable.Lookup2(~-1844887625 ^ 1844868732));
                html.Append(StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087137313) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[8])) + StringTable.Lookup2(-466206838 ^ -466187646));
                html.Append(StringTable.Lookup2(1585647607 ^ 1585797477) + PersianDateHelper.LocalizeDigitsForDisplay(values[8]) + StringTable.Lookup2(-1612147698 ^ -1612177146));
                html.Append(StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372585926));
                html.Append(StringTable.Lookup2(~-673457799 ^ 673484978));
                // A second looked-up heading starts the group built from the display settings
                // rather than from the caller's lists.
                html.Append(StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850514395) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585356567))) + StringTable.Lookup2(-700508925 << 3 ^ -1309139696));
                html.Append(StringTable.Lookup2(-1432625342 ^ -1432655602));
                html.Append(StringTable.Lookup2(1585647607 ^ 1585691075));
                // CompanyType is compared with a looked-up value to choose between two captions
                // for SellerText. The same kind of test picks the national code caption and the
                // ShSh caption further down, each against its own looked-up value.
                if (display.CompanyType == StringTable.Lookup2(-1489958871 ^ -1489929355))
                {
                    html.Append(StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491921132) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(742088190 ^ 742197988))) + StringTable.Lookup2(~595789524 ^ -595833821));
                }
                else
                {
                    html.Append(StringTable.Lookup2(~1660557078 ^ -1660697227) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-328072437 ^ -327920589))) + StringTable.Lookup2(573681882 << 4 ^ 589019304));
                }
                // SellerText and the other display fields are digit-localized but not
                // font-wrapped, the same as caller values.
                html.Append(StringTable.Lookup2(1926490467 ^ 1926610101) + PersianDateHelper.LocalizeDigitsForDisplay(display.SellerText) + StringTable.Lookup2(244919069 ^ 244948501));
                // labels[3] is reused as the caption for the display's EconomicalCodeText. In the
                // same way labels[6], labels[7] and labels[8] caption PostalCodeText, TelText and
                // AddressText, so those caller labels appear twice in this layout.
                html.Append(StringTable.Lookup2(~1937898827 ^ -1938270988) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable.Lookup2(-1199303703 ^ -1199266079));
                html.Append(StringTable.Lookup2(2119356491 ^ 2119468555) + PersianDateHelper.LocalizeDigitsForDisplay(display.EconomicalCodeText) + StringTable.Lookup2(-581114260 << 3 ^ -353925528));
                if (display.CompanyType == StringTable.Lookup2(-1457249936 ^ -1457237460))
                {
                    html.Append(StringTable.Lookup2(-761878056 >> 2 ^ -190579658) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1125710762 ^ -1125798490))) + StringTable.Lookup2(1875642110 >> 1 ^ 937866871));
                }
                else
                {
                    html.Append(StringTable.Lookup2(1442047641 ^ 1442164953) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1834888706 ^ -1834514776))) + StringTable.Lookup2(351298583 << 5 ^ -1643366424));
                }
                html.Append(StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573320181) + PersianDateHelper.LocalizeDigitsForDisplay(display.NationalCodeText) + StringTable.Lookup2(-1532040164 ^ -1532077804));
                html.Append(StringTable.Lookup2(-442908773 ^ -442955305));
                html.Append(StringTable.Lookup2(1642814435 ^ 1642851799));
                if (display.CompanyType == StringTable.Lookup2(1334450061 ^ 1334469841))
                {
                    html.Append(StringTable.Lookup2(1883453594 ^ 1883575558) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1532040164 ^ -1532213732))) + StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126195128));
                }
                else
                {
                    html.Append(StringTable.Lookup2(-664621423 ^ -664501491) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(294726543 ^ -1062654092 ^ -784444521))) + StringTable.Lookup2(1655295272 ^ 1655273504));
                }
                // ShSh is used exactly as named; its caption is the CompanyType-dependent choice
                // made just above.
                html.Append(StringTable.Lookup2(~-1844887625 ^ 1844483486) + PersianDateHelper.LocalizeDigitsForDisplay(display.ShShText) + StringTable.Lookup2(~-1491170171 ^ 1491191410));
                html.Append(StringTable.Lookup2(unchecked(-(-994077217)) ^ 994458721) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + StringTable.Lookup2(~83055647 ^ -83091736));
                html.Append(StringTable.Lookup2(-190555045 >> 5 ^ -6064990) + PersianDateHelper.LocalizeDigitsForDisplay(display.PostalCodeText) + StringTable.Lookup2(-826427665 ^ -826473497));
                html.Append(StringTable.Lookup2(unchecked(-(634888021)) ^ -634505493) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + StringTable.Lookup2(1442047641 ^ 1442010001));
                html.Append(StringTable.Lookup2(-729601527 ^ -729449399) + PersianDateHelper.LocalizeDigitsForDisplay(display.TelText) + StringTable.Lookup2(1249911370 ^ 1249941314));
                html.Append(StringTable.Lookup2(-2070451564 ^ -2070422312));
                html.Append(StringTable.Lookup2(1926490467 ^ 1926455127));
                html.Append(StringTable.Lookup2(351298583 << 5 ^ -1643466884) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[8])) + StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878449985));
                html.Append(StringTable.Lookup2(~1937898827 ^ -1938271194) + PersianDateHelper.LocalizeDigitsForDisplay(display.AddressText) + StringTable.Lookup2(-1199303703 ^ -1199266079));
                // Closes the display group. Both layouts end the party block here before the item
                // table begins.
                html.Append(StringTable.Lookup2(~1660557078 ^ -1660592475));
            }
            else
            {
                // In this layout the display's seller fields come first under their own heading,
                // and the caller's labels[2] to labels[8] follow after a second heading.
                html.Append(StringTable.Lookup2(-1905052234 >> 2 ^ -476284071));
                html.Append(unchecked(StringTable.Lookup2(1243677558 ^ 1244091916) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-(-994077217) ^ 994459543))) + StringTable.Lookup2(-563132768 - 1605609968 ^ 2126195128)));
                html.Append(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986385));
                html.Append(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385193));
                // The three CompanyType tests in this branch compare against their own looked-up
                // values. They pick the captions for SellerText, NationalCodeText and ShShText
                // just as the other layout does.
                if (display.CompanyType == StringTable.Lookup2(-522773462 ^ -522752138))
                {
                    html.Append(StringTable.Lookup2(-1432625342 ^ -1432489250) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567344145))) + StringTable.Lookup2(-1627274707 << 2 ^ 2080882108));
                }
                else
                {
                    html.Append(StringTable.Lookup2(421746434 ^ 421886622) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1432625342 ^ -1432516486))) + StringTable.Lookup2(-764666117 ^ -764630029));
                }
                html.Append(StringTable.Lookup2(-1125710762 ^ -1126084224) + PersianDateHelper.LocalizeDigitsForDisplay(display.SellerText) + StringTable.Lookup2(1655295272 ^ 1655273504));
                // As in the other layout, labels[3], labels[6], labels[7] and labels[8] double as
                // captions for the display's economical code, postal code, tel and address.
                html.Append(StringTable.Lookup2(1243677558 ^ 1244091702) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556662));
                html.Append(StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878014985) + PersianDateHelper.LocalizeDigitsForDisplay(display.EconomicalCodeText) + StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086774965));
                if (display.CompanyType == StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488079950))
                {
                    html.Append(StringTable.Lookup2(421746434 ^ 421855554) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1532040164 ^ -1532213780))) + StringTable.Lookup2(2083407048 ^ 2083451328));
                }
                else
                {
                    html.Append(StringTable.Lookup2(-1612147698 ^ -1611742642) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-575178223 ^ -575591097))) + StringTable.Lookup2(-607325066 ^ -607370882));
                }
                html.Append(StringTable.Lookup2(-607325066 ^ -607477194) + PersianDateHelper.LocalizeDigitsForDisplay(display.NationalCodeText) + StringTable.Lookup2(-729601527 ^ -729571583));
                html.Append(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986385));
                html.Append(StringTable.Lookup2(~1937898827 ^ -1937853312));
                if (display.CompanyType == StringTable.Lookup2(-1255741211 ^ -1255760967))
                {
                    html.Append(StringTable.Lookup2(-884483533 + -407305430 ^ -1291390783) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133640912))) + StringTable.Lookup2(347806221 + -1436245487 ^ -1088485098));
                }
                else
                {
                    html.Append(StringTable.Lookup2(65346761 >> 1 ^ 32809976) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(1655295272 ^ 1655675460))) + StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291818923));
                }
                html.Append(StringTable.Lookup2(-1834888706 ^ -1834515416) + PersianDateHelper.LocalizeDigitsForDisplay(display.ShShText) + StringTable.Lookup2(-1489958871 ^ -1489912543));
                html.Append(StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645510633) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + StringTable.Lookup2(1818851914 >> 1 ^ 909379629));
                html.Append(StringTable.Lookup2(1442047641 ^ 1442164953) + PersianDateHelper.LocalizeDigitsForDisplay(display.PostalCodeText) + StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710604216));
                html.Append(StringTable.Lookup2(~-1491170171 ^ 1491543354) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + StringTable.Lookup2(1348571757 ^ 1348544357));
                html.Append(StringTable.Lookup2(1728190951 ^ 1728335783) + PersianDateHelper.LocalizeDigitsForDisplay(display.TelText) + StringTable.Lookup2(-794325316 ^ -794346572));
                html.Append(StringTable.Lookup2(-671886171 ^ -671915287));
                html.Append(StringTable.Lookup2(421746434 ^ 421781814));
                html.Append(StringTable.Lookup2(-2010080951 ^ -2009680683) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[8])) + StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126195128));
                html.Append(StringTable.Lookup2(-466206838 ^ -466589416) + PersianDateHelper.LocalizeDigitsForDisplay(display.AddressText) + StringTable.Lookup2(991211718 >> 6 ^ 15525835));
                html.Append(StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488064862));
                html.Append(StringTable.Lookup2(889421835 ^ 889402943));
                // Heading before the caller's own pairs. From here the pairs follow the same 2–4,
                // 5–7, 8 grouping as the first layout.
                html.Append(StringTable.Lookup2(~-426912845 ^ 427063606) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1170450040 ^ -1170600076))) + StringTable.Lookup2(-826427665 ^ -826473497));
                html.Append(StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126195452));
                html.Append(StringTable.Lookup2(1243677558 ^ 1243723074));
                // The caller's pairs again use a fonts[3] caption and a plain digit-localized
                // value.
                html.Append(StringTable.Lookup2(-1125710762 ^ -1126094390) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[2])) + StringTable.Lookup2(-247109128 ^ -247079696));
                html.Append(StringTable.Lookup2(-2010080951 ^ -2009674593) + PersianDateHelper.LocalizeDigitsForDisplay(values[2]) + StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332644339));
                html.Append(StringTable.Lookup2(-1489958871 ^ -1489543575) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[3])) + StringTable.Lookup2(1655295272 ^ 1655273504));
                html.Append(StringTable.Lookup2(1984809768 ^ 1984666984) + PersianDateHelper.LocalizeDigitsForDisplay(values[3]) + StringTable.Lookup2(-2056243023 ^ -2056221255));
                html.Append(StringTable.Lookup2(-1366920404 ^ -1367333524) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[4])) + StringTable.Lookup2(-466206838 ^ -466187646));
                html.Append(StringTable.Lookup2(387309567 << 6 ^ -982406784) + PersianDateHelper.LocalizeDigitsForDisplay(values[4]) + StringTable.Lookup2(~1950041113 ^ -1950085394));
                html.Append(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927207723));
                html.Append(StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491611678));
                html.Append(StringTable.Lookup2(421746434 ^ 421886622) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[5])) + StringTable.Lookup2(-466206838 ^ -466187646));
                html.Append(StringTable.Lookup2(~-673457799 ^ 673346384) + PersianDateHelper.LocalizeDigitsForDisplay(values[5]) + StringTable.Lookup2(294726543 ^ -1062654092 ^ -784813581));
                html.Append(StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372135370) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[6])) + StringTable.Lookup2(~-634742482 ^ 634770393));
                html.Append(StringTable.Lookup2(-1489958871 ^ -1489543575) + PersianDateHelper.LocalizeDigitsForDisplay(values[6]) + StringTable.Lookup2(573681882 << 4 ^ 589019304));
                html.Append(StringTable.Lookup2(545179590 ^ 544772486) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[7])) + StringTable.Lookup2(348852848 ^ 348891000));
                html.Append(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926773543) + PersianDateHelper.LocalizeDigitsForDisplay(values[7]) + StringTable.Lookup2(-1255741211 ^ -1255776787));
                html.Append(StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107417941));
                html.Append(StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797495397));
                html.Append(StringTable.Lookup2(~-634742482 ^ 634604365) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[8])) + StringTable.Lookup2(-671886171 ^ -671915603));
                html.Append(StringTable.Lookup2(-1896047627 >> 3 ^ -237386260) + PersianDateHelper.LocalizeDigitsForDisplay(values[8]) + StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133765592));
                html.Append(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986385));
            }

            // Counts the span of the always-visible wide column: 1 plus one for every item column
            // hidden by a flag that is not 2, so the hidden cells' width goes to it. Example:
            // FactorRow and FactorUnit are not 2, all other flags are 2, FactorRasmi is 6 and
            // DiscountUnit is 2. The span is 1 + 1 + 1 = 3. The largest possible value is 1 + 7 +
            // 2 = 10.
            int wideColSpan = 1;
            if (display.FactorRow != 2)
            {
                wideColSpan++;
            }
            if (display.FactorProductCode != 2)
            {
                wideColSpan++;
            }
            if (display.FactorCount != 2)
            {
                wideColSpan++;
            }
            if (display.FactorUnit != 2)
            {
                wideColSpan++;
            }
            if (display.FactorAmountFi != 2)
            {
                wideColSpan++;
            }
            if (display.FactorStartTime != 2)
            {
                wideColSpan++;
            }
            if (display.FactorServiceFi != 2)
            {
                wideColSpan++;
            }
            // Each FactorRasmi mode has two columns that share one flag. When that flag is not 2,
            // both are hidden, so the span grows by 2. A FactorRasmi other than 5, 6 or 7 adds
            // nothing.
            if (Utils.DisplayData.FactorRasmi == 5)
            {
                if (display.FactorEndTime != 2)
                {
                    wideColSpan += 2;
                }
            }
            else if (Utils.DisplayData.FactorRasmi == 6)
            {
                if (display.DiscountUnit != 2)
                {
                    wideColSpan += 2;
                }
            }
            else if (Utils.DisplayData.FactorRasmi == 7)
            {
                if (display.ShopPrice != 2)
                {
                    wideColSpan += 2;
                }
            }
            // Starts the header row. Each column name below emits at most one header cell, in the
            // order the columns list gives.
            html.Append(StringTable.Lookup2(-442908773 ^ -442955345));
            // The header and body loops apply the same flag tests per column. A column appears
            // only when its flag equals 2, which keeps the header cells and the body cells of each
            // row in step.
            foreach (string column in columns)
            {
                // The first matching name wins, so the order of these tests matters for names that
                // could match more than one looked-up value.
                if (column == StringTable.Lookup2(-1905052234 >> 2 ^ -476252871))
                {
                    if (display.FactorRow == 2)
                    {
                        html.Append(StringTable.Lookup2(unchecked(-(1149881379)) ^ -1150286411) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(9031849 ^ 9004449));
                    }
                }
                else if (column == StringTable.Lookup2(-761878056 >> 2 ^ -190475754))
                {
                    if (display.FactorProductCode == 2)
                    {
                        html.Append(StringTable.Lookup2(-328072437 ^ -327928401) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(-190555045 >> 5 ^ -5924886));
                    }
                }
                else if ((column == StringTable.Lookup2(~595789524 ^ -595803873) || column == StringTable.Lookup2(228443958 ^ 228325428)) || (column == StringTable.Lookup2(-729601527 ^ -729696315) || column == StringTable.Lookup2(421746434 ^ 421751914)))
                {
                    // Columns in this group are always written and carry the colspan computed
                    // above, taking the width of every hidden column. wideColSpan is inserted as
                    // decimal text between two fixed fragments.
                    html.Append(StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725064484) + wideColSpan.ToString() + StringTable.Lookup2(1814884123 ^ 1814755199) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(1442047641 ^ 1442010001));
                }
                else if (column == StringTable.Lookup2(-1489958871 ^ -1489948581) || column == StringTable.Lookup2(1818851914 >> 1 ^ 909412011))
                {
                    // Two different column names share the FactorCount flag, so either name is
                    // shown or hidden together with the other.
                    if (display.FactorCount == 2)
                    {
                        html.Append(StringTable.Lookup2(-1834888706 ^ -1834497568) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(-1834888706 ^ -1834916618));
                    }
                }
                else if (column == StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935355101))
                {
                    if (display.FactorUnit == 2)
                    {
                        html.Append(StringTable.Lookup2(unchecked(-(-994077217)) ^ 994472511) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(2119356491 ^ 2119329091));
                    }
                }
                else if (column == StringTable.Lookup2(-607325066 ^ -607335174))
                {
                    if (display.FactorAmountFi == 2)
                    {
                        html.Append(StringTable.Lookup2(-1761139742 ^ -1761526788) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567433731));
                    }
                }
                else if (column == StringTable.Lookup2(1926490467 ^ 1926484405))
                {
                    if (display.FactorStartTime == 2)
                    {
                        html.Append(StringTable.Lookup2(~1950041113 ^ -1950178312) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(730095703 ^ 730125663));
                    }
                }
                else
                {
                    // In mode 5, the two names here are governed by FactorEndTime. The continue
                    // statements end the tests for this column whether or not a cell was written.
                    // In any other mode these names fall through to the tests below and, if
                    // nothing else matches, produce no cell.
                    if (column == StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731611623) || column == StringTable.Lookup2(-1457249936 ^ -1457251622))
                    {
                        if (Utils.DisplayData.FactorRasmi == 5)
                        {
                            if (display.FactorEndTime != 2)
                            {
                                continue;
                            }
                            html.Append(StringTable.Lookup2(228443958 ^ 228319016) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(1984809768 ^ 1984790048));
                            continue;
                        }
                    }
                    // This name counts only in mode 6 and the next one only in mode 7. In other
                    // modes each falls through to the remaining tests.
                    if (column == StringTable.Lookup2(~1736524703 ^ -1736538942) && Utils.DisplayData.FactorRasmi == 6)
                    {
                        if (display.DiscountUnit == 2)
                        {
                            html.Append(unchecked(StringTable.Lookup2(-(1725192970) ^ -1725055768) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(-1952415950 + -415371723 ^ 1927207023)));
                        }
                    }
                    else if (column == StringTable.Lookup2(380356943 ^ 380367349) && Utils.DisplayData.FactorRasmi == 7)
                    {
                        if (display.ShopPrice == 2)
                        {
                            html.Append(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731226385) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(-812114351 << 6 ^ -435740344));
                        }
                    }
                    else if (column == StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567468029))
                    {
                        // This column follows whichever flag the current mode uses: FactorEndTime
                        // for 5, DiscountUnit for 6 and ShopPrice for 7. In any other mode no
                        // header cell is written for it.
                        if (Utils.DisplayData.FactorRasmi == 5)
                        {
                            if (display.FactorEndTime == 2)
                            {
                                html.Append(StringTable.Lookup2(~-634742482 ^ 634617551) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(-1199303703 ^ -1199266079));
                            }
                        }
                        else if (Utils.DisplayData.FactorRasmi == 6)
                        {
                            if (display.DiscountUnit == 2)
                            {
                                html.Append(StringTable.Lookup2(1728190951 ^ 1728315897) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086774965));
                            }
                        }
                        else if (Utils.DisplayData.FactorRasmi == 7 && display.ShopPrice == 2)
                        {
                            html.Append(StringTable.Lookup2(1038698295 ^ 1039097641) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(~83055647 ^ -83091736));
                        }
                    }
                    else if (column == Utils.DisplayData.TaxText)
                    {
                        // The tax column is recognised by comparing with the display's TaxText
                        // rather than a looked-up constant, and it is governed by FactorServiceFi.
                        if (display.FactorServiceFi == 2)
                        {
                            html.Append(StringTable.Lookup2(~-1844887625 ^ 1844500566) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(380356943 ^ 380337223));
                        }
                    }
                    else if (column == StringTable.Lookup2(1818851914 >> 1 ^ 909411391) + CurrencyLabel.Currency + StringTable.Lookup2(1078350760 ^ 1078354996))
                    {
                        html.Append(StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415119652) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088485098));
                    }
                }
            }
            // Ends the header row, then the next fragment begins the body that holds one row per
            // entry in rows.
            html.Append(StringTable.Lookup2(-2070451564 ^ -2070422312));
            html.Append(StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850529505));
            // With no rows, no body row is written and rows[0] is never touched.
            for (int row = 0; row < rows.Count; row++)
            {
                html.Append(StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107417901));
                // Every row is walked up to the length of the first row. Each later row must be at
                // least that long, and columns must have at least that many names, or indexing
                // throws.
                for (int col = 0; col < rows[0].Length; col++)
                {
                    // Body cells use the item font (index 4) and digit-localized cell text. Apart
                    // from that they follow the same per-column flag tests as the header.
                    if (columns[col] == StringTable.Lookup2(991211718 >> 6 ^ 15493783))
                    {
                        if (display.FactorRow == 2)
                        {
                            html.Append(StringTable.Lookup2(-1255741211 ^ -1256131311) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326790728));
                        }
                    }
                    else if (columns[col] == StringTable.Lookup2(-442758292 << 4 ^ 1505791648))
                    {
                        if (display.FactorProductCode == 2)
                        {
                            html.Append(StringTable.Lookup2(-412943771 >> 3 ^ -51756360) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(-412943771 >> 3 ^ -51582396));
                        }
                    }
                    else if (unchecked((columns[col] == StringTable.Lookup2(-728225929 + -839235714 ^ -1567467839) || columns[col] == StringTable.Lookup2(-1199303703 ^ -1199428373)) || columns[col] == StringTable.Lookup2(-(-1878420041) ^ 1878325125)) || columns[col] == StringTable.Lookup2(-1612147698 ^ -1612140698))
                    {
                        // The wide column repeats the header's colspan, so each body row has the
                        // same total width as the header.
                        html.Append(StringTable.Lookup2(-466206838 ^ -466615904) + wideColSpan.ToString() + StringTable.Lookup2(1814884123 ^ 1814846009) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(-1116577348 ^ -1116547916));
                    }
                    else if (columns[col] == StringTable.Lookup2(-575178223 ^ -575192477) || columns[col] == StringTable.Lookup2(~-673457799 ^ 673455368))
                    {
                        if (display.FactorCount == 2)
                        {
                            html.Append(StringTable.Lookup2(-190555045 >> 5 ^ -6078698) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(1875642110 >> 1 ^ 937866871));
                        }
                    }
                    else if (columns[col] == StringTable.Lookup2(~-2065560286 ^ 2065549917))
                    {
                        if (display.FactorUnit == 2)
                        {
                            html.Append(StringTable.Lookup2(930200866 ^ 930586838) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(380356943 ^ 380337223));
                        }
                    }
                    else if (columns[col] == StringTable.Lookup2(~-2065560286 ^ 2065549905))
                    {
                        if (display.FactorAmountFi == 2)
                        {
                            html.Append(StringTable.Lookup2(~-1491170171 ^ 1491562126) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(-247109128 ^ -247079696));
                        }
                    }
                    else if (columns[col] == StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878413983))
                    {
                        if (display.FactorStartTime == 2)
                        {
                            html.Append(StringTable.Lookup2(-1078188147 ^ -1078314375) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585447139));
                        }
                    }
                    else
                    {
                        if (columns[col] == StringTable.Lookup2(-1902196576 >> 5 ^ -59453779) || columns[col] == StringTable.Lookup2(380356943 ^ 380367589))
                        {
                            if (Utils.DisplayData.FactorRasmi == 5)
                            {
                                if (display.FactorEndTime != 2)
                                {
                                    // Here continue moves to the next column of the same row. The
                                    // hidden cell is simply left out and the wide column's span
                                    // already covers it.
                                    continue;
                                }
                                html.Append(StringTable.Lookup2(387309567 << 6 ^ -982392268) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(548073628 ^ 548029844));
                                continue;
                            }
                        }
                        if (columns[col] == StringTable.Lookup2(9031849 ^ 9037835) && Utils.DisplayData.FactorRasmi == 6)
                        {
                            if (display.DiscountUnit == 2)
                            {
                                html.Append(StringTable.Lookup2(-1731314867 << 2 ^ 1665069248) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(573681882 << 4 ^ 589019304));
                            }
                        }
                        else if (columns[col] == StringTable.Lookup2(573681882 << 4 ^ 588985626) && Utils.DisplayData.FactorRasmi == 7)
                        {
                            if (display.ShopPrice == 2)
                            {
                                html.Append(StringTable.Lookup2(~-673457799 ^ 673332082) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(-1457249936 ^ -1457220488));
                            }
                        }
                        else if (columns[col] == StringTable.Lookup2(-466206838 ^ -466221188))
                        {
                            // As in the header, the mode-specific column is emitted only when the
                            // flag of the current mode is 2. In other modes it is dropped.
                            if (Utils.DisplayData.FactorRasmi == 5)
                            {
                                if (display.FactorEndTime == 2)
                                {
                                    html.Append(StringTable.Lookup2(-1627274707 << 2 ^ 2080445760) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879457));
                                }
                            }
                            else if (Utils.DisplayData.FactorRasmi == 6)
                            {
                                if (display.DiscountUnit == 2)
                                {
                                    html.Append(StringTable.Lookup2(691132387 ^ 691522071) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(~-673457799 ^ 673485710));
                                }
                            }
                            else if (Utils.DisplayData.FactorRasmi == 7 && display.ShopPrice == 2)
                            {
                                html.Append(StringTable.Lookup2(-466206838 ^ -466607490) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(1642814435 ^ 1642852075));
                            }
                        }
                        else if (columns[col] == Utils.DisplayData.TaxText)
                        {
                            if (display.FactorServiceFi == 2)
                            {
                                html.Append(StringTable.Lookup2(2119356491 ^ 2119486911) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(1038698295 ^ 1038742079));
                            }
                        }
                        else if (columns[col] == StringTable.Lookup2(889421835 ^ 889436433) + CurrencyLabel.Currency + StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725197462))
                        {
                            // The currency column in the body is always written, matching the
                            // header.
                            html.Append(StringTable.Lookup2(380356943 ^ 380490939) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[row][col])) + StringTable.Lookup2(-442908773 ^ -442955117));
                        }
                    }
                }
                // Closes the row. This fragment is also appended before the caller's pairs in the
                // second layout, so it closes more than one kind of row.
                html.Append(StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126195452));
            }
            // The summary row appears when any of these hold: IsHolidayName returns false for
            // values[10] or for values[11]; FactorCount and FactorDuration are both 2;
            // FactorServiceFi is 2; or the flag of the current mode (FactorEndTime, DiscountUnit
            // or ShopPrice) is 2. If none hold, the row and its span calculation are skipped.
            bool showSummary = false;
            if (!PersianDateHelper.IsHolidayName(values[10]))
            {
                showSummary = true;
            }
            if (!PersianDateHelper.IsHolidayName(values[11]))
            {
                showSummary = true;
            }
            if (display.FactorCount == 2 && display.FactorDuration == 2)
            {
                showSummary = true;
            }
            if (display.FactorServiceFi == 2)
            {
                showSummary = true;
            }
            if (Utils.DisplayData.FactorRasmi == 5)
            {
                if (display.FactorEndTime == 2)
                {
                    showSummary = true;
                }
            }
            else if (Utils.DisplayData.FactorRasmi == 6)
            {
                if (display.DiscountUnit == 2)
                {
                    showSummary = true;
                }
            }
            else if (Utils.DisplayData.FactorRasmi == 7)
            {
                if (display.ShopPrice == 2)
                {
                    showSummary = true;
                }
            }
            if (showSummary)
            {
                // Span of the leading summary cell, starting at 3. When FactorCount or
                // FactorDuration is not 2, a fixed amount is added: 3 in mode 5, or 4 in mode 6 or
                // 7. Otherwise one is added per hidden unit, amount or mode column. The tail then
                // adds one per hidden start-time or tax column and the mode's hidden columns.
                // Example: count and duration are 2, FactorUnit is not 2, every other flag is 2
                // and the mode is 5, giving 3 + 1 = 4.
                int summaryColSpan = 3;
                if (display.FactorCount != 2 || display.FactorDuration != 2)
                {
                    if (Utils.DisplayData.FactorRasmi == 5)
                    {
                        // A further example: FactorCount not 2 and mode 6 gives 3 + 4 = 7. If
                        // DiscountUnit is also not 2, the tail adds 1 for 8, plus one more for
                        // each hidden start-time or tax column.
                        summaryColSpan += 3;
                    }
                    else if (Utils.DisplayData.FactorRasmi == 6)
                    {
                        summaryColSpan = summaryColSpan + 4;
                    }
                    else if (Utils.DisplayData.FactorRasmi == 7)
                    {
                        summaryColSpan = summaryColSpan + 4;
                    }
                }
                else
                {
                    if (display.FactorUnit != 2)
                    {
                        summaryColSpan++;
                    }
                    if (display.FactorAmountFi != 2)
                    {
                        summaryColSpan++;
                    }
                    if (Utils.DisplayData.FactorRasmi == 6)
                    {
                        if (display.DiscountUnit != 2)
                        {
                            summaryColSpan++;
                        }
                    }
                    else if (Utils.DisplayData.FactorRasmi == 7)
                    {
                        if (display.ShopPrice != 2)
                        {
                            summaryColSpan++;
                        }
                    }
                }
                // These additions apply whichever branch ran above.
                if (display.FactorStartTime != 2)
                {
                    summaryColSpan++;
                }
                if (display.FactorServiceFi != 2)
                {
                    summaryColSpan++;
                }
                // Mode 5 adds 2 here because its hidden flag covers two columns. Modes 6 and 7 add
                // 1 here, and their first unit was already added in the else branch above when
                // count and duration were both 2.
                if (Utils.DisplayData.FactorRasmi == 5)
                {
                    if (display.FactorEndTime != 2)
                    {
                        summaryColSpan += 2;
                    }
                }
                else if (Utils.DisplayData.FactorRasmi == 6)
                {
                    if (display.DiscountUnit != 2)
                    {
                        summaryColSpan++;
                    }
                }
                else if (Utils.DisplayData.FactorRasmi == 7)
                {
                    if (display.ShopPrice != 2)
                    {
                        summaryColSpan++;
                    }
                }
                html.Append(StringTable.Lookup2(-1896047627 >> 3 ^ -237034166));
                // The leading cell carries labels[9] in the caption font with the computed span.
                // Unlike most labels, it is not digit-localized.
                html.Append(StringTable.Lookup2(1728190951 ^ 1728325581) + summaryColSpan.ToString() + StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133858484) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], labels[9]) + StringTable.Lookup2(-1612147698 ^ -1612177146));
                if (display.FactorCount == 2 && display.FactorDuration == 2)
                {
                    // values[15] is shown with thousands separators by
                    // FormatDisplayNumberSeparated only when both the count and duration flags are
                    // 2.
                    html.Append(StringTable.Lookup2(-1612147698 ^ -1611756528) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[15])) + StringTable.Lookup2(-1199303703 ^ -1199266079));
                    // After that total, one filler fragment is picked by how many of the unit,
                    // amount and mode columns are shown. In mode 5 only unit and amount count:
                    // both or one. In modes 6 and 7 the mode's flag is counted too: all three, any
                    // two, or one. When none is shown, nothing is added.
                    if (Utils.DisplayData.FactorRasmi == 5)
                    {
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2)
                        {
                            html.Append(StringTable.Lookup2(1348571757 ^ 1348971849));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2)
                        {
                            html.Append(StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725064290));
                        }
                    }
                    else if (Utils.DisplayData.FactorRasmi == 6)
                    {
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.DiscountUnit == 2)
                        {
                            html.Append(StringTable.Lookup2(~-426912845 ^ 427037656));
                        }
                        else if (display.FactorUnit == 2 && display.FactorAmountFi == 2 || display.FactorUnit == 2 && display.DiscountUnit == 2 || display.FactorAmountFi == 2 && display.DiscountUnit == 2)
                        {
                            html.Append(StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372157614));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.DiscountUnit == 2)
                        {
                            html.Append(StringTable.Lookup2(-1834888706 ^ -1834488170));
                        }
                    }
                    else if (Utils.DisplayData.FactorRasmi == 7)
                    {
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.ShopPrice == 2)
                        {
                            html.Append(StringTable.Lookup2(~-1491170171 ^ 1491553518));
                        }
                        else if (display.FactorUnit == 2 && display.FactorAmountFi == 2 || display.FactorUnit == 2 && display.ShopPrice == 2 || display.FactorAmountFi == 2 && display.ShopPrice == 2)
                        {
                            html.Append(StringTable.Lookup2(1146942448 ^ 1146801364));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.ShopPrice == 2)
                        {
                            html.Append(StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326690856));
                        }
                    }
                }
                // values[16] follows when the start-time column is visible.
                if (display.FactorStartTime == 2)
                {
                    html.Append(StringTable.Lookup2(-1532040164 ^ -1532431358) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[16])) + StringTable.Lookup2(-664621423 ^ -664659047));
                }
                if (Utils.DisplayData.FactorRasmi == 5)
                {
                    if (display.FactorEndTime == 2)
                    {
                        // Mode 5 with FactorEndTime 2 writes two cells, values[17] and values[19].
                        // Modes 6 and 7 write only values[19], each under its own flag.
                        html.Append(StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088838656) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[17])) + StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086774965));
                        html.Append(StringTable.Lookup2(1818851914 >> 1 ^ 909288763) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[19])) + StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491759232));
                    }
                }
                else if (Utils.DisplayData.FactorRasmi == 6)
                {
                    if (display.DiscountUnit == 2)
                    {
                        html.Append(StringTable.Lookup2(-671886171 ^ -671757125) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[19])) + StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326790728));
                    }
                }
                else if (Utils.DisplayData.FactorRasmi == 7)
                {
                    if (display.ShopPrice == 2)
                    {
                        html.Append(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935477827) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[19])) + StringTable.Lookup2(~1660557078 ^ -1660592671));
                    }
                }
                if (display.FactorServiceFi == 2)
                {
                    // values[20] sits under the tax column when FactorServiceFi is 2.
                    html.Append(StringTable.Lookup2(1814884123 ^ 1814755077) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[20])) + StringTable.Lookup2(~-2065560286 ^ 2065516501));
                }
                // values[9] is always the last summary cell, then the row closes.
                html.Append(StringTable.Lookup2(~-673457799 ^ 673332888) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[9])) + StringTable.Lookup2(-1902196576 >> 5 ^ -59489459));
                html.Append(StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086775793));
            }
            // These rows are decided independently of the summary row: labels[10]/values[10] and
            // labels[11]/values[11] each appear when IsHolidayName returns false for that value.
            // Both label and value pass through FormatDisplayNumberSeparated.
            if (!PersianDateHelper.IsHolidayName(values[10]))
            {
                html.Append(StringTable.Lookup2(-442758292 << 4 ^ 1506183448) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(labels[10])) + StringTable.Lookup2(1348571757 ^ 1348981263) + PersianDateHelper.FormatDisplayNumberSeparated(values[10]) + StringTable.Lookup2(~83055647 ^ -83091972));
            }
            if (!PersianDateHelper.IsHolidayName(values[11]))
            {
                html.Append(StringTable.Lookup2(-442908773 ^ -442531773) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(labels[11])) + StringTable.Lookup2(~1937898827 ^ -1938275626) + PersianDateHelper.FormatDisplayNumberSeparated(values[11]) + StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819691782));
            }

            // labels[12]/values[12] are always written, and here both the label and the value are
            // wrapped in the caption font.
            html.Append(StringTable.Lookup2(-328072437 ^ -327924769) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[12])) + StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585351923) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[12])) + StringTable.Lookup2(294726543 ^ -1062654092 ^ -784813337));
            // labels[13]/values[13] appear only when FactorAmountLetter is 2. The value is
            // digit-localized but not font-wrapped.
            if (display.FactorAmountLetter == 2)
            {
                html.Append(StringTable.Lookup2(334087815 << 3 ^ -1622641284) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[13])) + StringTable.Lookup2(387309567 << 6 ^ -982001766) + PersianDateHelper.LocalizeDigitsForDisplay(values[13]) + StringTable.Lookup2(~-673457799 ^ 673484954));
            }
            // The profit row needs ShowYourProfit to be 2 and IsHolidayName to return false for
            // values[18].
            if (display.ShowYourProfit == 2 && !PersianDateHelper.IsHolidayName(values[18]))
            {
                html.Append(StringTable.Lookup2(548073628 ^ 548196164) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(labels[18])) + StringTable.Lookup2(-1334629016 ^ -1334481654) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[18])) + StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326791508));
            }
            // extraHtml goes in unchanged, with no digit localization or font wrapping, between
            // the totals and the debtor rows.
            html.Append(extraHtml);
            // Indices 22 and up are read only when labels holds more than 22 entries, so shorter
            // lists skip the debtor rows entirely.
            if (labels.Count > 22)
            {
                if (display.FactorDebtor == 2)
                {
                    html.Append(StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560067426) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[22])) + StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415141926) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[22])) + StringTable.Lookup2(421746434 ^ 421781790));
                }
                // With both debtor flags at 2, index 23 follows the index 22 row above. With only
                // FactorDebtorLetter at 2, index 22 is written once in a different fragment
                // layout. With neither flag set, nothing is written.
                if (display.FactorDebtor == 2 && display.FactorDebtorLetter == 2)
                {
                    html.Append(StringTable.Lookup2(-1432625342 ^ -1432510970) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[23])) + StringTable.Lookup2(1875642110 >> 1 ^ 937831205) + PersianDateHelper.LocalizeDigitsForDisplay(values[23]) + StringTable.Lookup2(unchecked(-(634888021)) ^ -634857801));
                }
                else if (display.FactorDebtorLetter == 2)
                {
                    html.Append(StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725045326) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[22])) + StringTable.Lookup2(712108258 ^ 712097976) + PersianDateHelper.LocalizeDigitsForDisplay(values[22]) + StringTable.Lookup2(930200866 ^ 930155326));
                }
            }
            // The description row needs FactorDesc to be 2 and a non-empty values[14]. Every
            // occurrence of one looked-up substring in it is replaced with another before it is
            // digit-localized.
            if (display.FactorDesc == 2 && values[14] != "")
            {
                html.Append(StringTable.Lookup2(9031849 ^ 9408801) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[14])) + StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086745575) + PersianDateHelper.LocalizeDigitsForDisplay(values[14].Replace(StringTable.Lookup2(889421835 ^ 889452807), StringTable.Lookup2(~-673457799 ^ 673485768))) + StringTable.Lookup2(-1116577348 ^ -1116547168));
            }
            // Only entry 1 of SignDescList is used for the description and signatures in this
            // method. Its Desc gets the same kind of substring replacement as values[14].
            if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "")
            {
                html.Append(StringTable.Lookup2(-1246767378 << 1 ^ 1801055316) + PersianDateHelper.LocalizeDigitsForDisplay(display.SignDescList[1].Desc.Replace(StringTable.Lookup2(712108258 ^ 712085998), StringTable.Lookup2(-533453086 ^ -533425236))) + StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149058139));
            }
            // labels[21]/values[21] appear when TpUID is 2 and the value is non-empty.
            if (display.TpUID == 2 && values[21] != "")
            {
                html.Append(StringTable.Lookup2(-1896047627 >> 3 ^ -237382922) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(labels[21])) + StringTable.Lookup2(unchecked(-(634888021)) ^ -634894095) + PersianDateHelper.LocalizeDigitsForDisplay(values[21]) + StringTable.Lookup2(-1078188147 ^ -1078161007));
            }
            if (display.SignDescList[1].SignEnable)
            {
                // Starts as a fixed looked-up fragment. It is replaced by a value built around
                // ProgramSettings.AppDirectory when SignDigitalEnable is set.
                string signatureImage = StringTable.Lookup2(2083407048 ^ 2083021152);
                if (display.SignDescList[1].SignDigitalEnable)
                {
                    signatureImage = StringTable.Lookup2(-2010080951 ^ -2009678679) + ProgramSettings.AppDirectory + StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573315145);
                }
                // The title test picks the signature arrangement. When it matches, the image
                // follows Sign1. Otherwise it follows Sign1 for a count of 1 and Sign2 for larger
                // counts. Sign3 and Sign4 always go on a second line. A SignCount outside 1 to 4
                // writes no signature block at all.
                if (title.Contains(StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148962921)))
                {
                    if (display.SignDescList[1].SignCount == 1)
                    {
                        html.Append(StringTable.Lookup2(-442758292 << 4 ^ 1506211066) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign1) + StringTable.Lookup2(-764666117 ^ -764630091) + signatureImage + StringTable.Lookup2(1883453594 ^ 1883601508));
                    }
                    else if (display.SignDescList[1].SignCount == 2)
                    {
                        // string.Concat joins the same sequence of pieces that the + chains in the
                        // other branches build.
                        html.Append(string.Concat(StringTable.Lookup2(-1334629016 ^ -1334481070), ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign1), StringTable.Lookup2(-884483533 + -407305430 ^ -1291818989), signatureImage, StringTable.Lookup2(-2031213979 - -1845085182 ^ -186539465), ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign2), StringTable.Lookup2(-247109128 ^ -247250876)));
                    }
                    else if (display.SignDescList[1].SignCount == 3)
                    {
                        html.Append(StringTable.Lookup2(244919069 ^ 245328167) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign1) + StringTable.Lookup2(1348571757 ^ 1348544291) + signatureImage + StringTable.Lookup2(348852848 ^ 349001252) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign2) + StringTable.Lookup2(~-426912845 ^ 427034096));
                        html.Append(StringTable.Lookup2(573681882 << 4 ^ 589123482) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign3) + StringTable.Lookup2(-1366920404 ^ -1367329206));
                    }
                    else if (display.SignDescList[1].SignCount == 4)
                    {
                        html.Append(StringTable.Lookup2(691132387 ^ 691508697) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign1) + StringTable.Lookup2(-1896047627 >> 3 ^ -237033936) + signatureImage + StringTable.Lookup2(1038698295 ^ 1039074147) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign2) + StringTable.Lookup2(691132387 ^ 691535455));
                        html.Append(StringTable.Lookup2(-761878056 >> 2 ^ -190584756) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign3) + StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491895196) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign4) + StringTable.Lookup2(-2070451564 ^ -2070854872));
                    }
                }
                else if (display.SignDescList[1].SignCount == 1)
                {
                    // In this arrangement, counts 2 to 4 place both Sign1 and Sign2 before the
                    // image.
                    html.Append(StringTable.Lookup2(1078350760 ^ 1077940626) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign1) + StringTable.Lookup2(1078350760 ^ 1078388454) + signatureImage + StringTable.Lookup2(unchecked(-(-994077217)) ^ 994453727));
                }
                else if (display.SignDescList[1].SignCount == 2)
                {
                    html.Append(StringTable.Lookup2(-2010080951 ^ -2009670797) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign1) + StringTable.Lookup2(-1731314867 << 2 ^ 1665051608) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign2) + StringTable.Lookup2(228443958 ^ 228422264) + signatureImage + StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560399786));
                }
                else if (display.SignDescList[1].SignCount == 3)
                {
                    html.Append(StringTable.Lookup2(357530169 ^ 357120003) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign1) + StringTable.Lookup2(-1489958871 ^ -1489547579) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign2) + StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558410069) + signatureImage + StringTable.Lookup2(357530169 ^ 357551141));
                    html.Append(StringTable.Lookup2(228443958 ^ 228295948) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign3) + StringTable.Lookup2(~1736524703 ^ -1736902394));
                }
                else if (display.SignDescList[1].SignCount == 4)
                {
                    html.Append(StringTable.Lookup2(~-426912845 ^ 427060854) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign1) + StringTable.Lookup2(-575178223 ^ -575587075) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign2) + StringTable.Lookup2(~-426912845 ^ 426940674) + signatureImage + StringTable.Lookup2(~-426912845 ^ 426941008));
                    html.Append(StringTable.Lookup2(227547877 >> 5 ^ 6996717) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign3) + StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573315929) + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[3], display.SignDescList[1].Sign4) + StringTable.Lookup2(~-1491170171 ^ 1491557062));
                }
            }
            // This fixed fragment is always written after the signature area, whether or not
            // signatures were added.
            html.Append(StringTable.Lookup2(561009114 ^ 561047484));
            // Tel and Address are tested against 3 here, unlike the item flags, which are tested
            // against 2. The contact line appears when either equals 3.
            if (display.Tel == 3 || display.Address == 3)
            {
                string contactHtml = "";
                if (display.Tel == 3)
                {
                    // The phone text uses fonts[1] and is digit-localized. The address on the next
                    // step uses fonts[2] and is not localized.
                    contactHtml = contactHtml + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(display.TelText)) + StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672941429);
                }
                if (display.Address == 3)
                {
                    contactHtml = contactHtml + ReceiptPrinting.ReceiptBuilder.WrapWithFont(fonts[2], display.AddressText) + StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156355787);
                }
                html.Append(StringTable.Lookup2(~-426912845 ^ 426940982));
                // The accumulated contact text sits between fixed fragments. Each part already
                // ends with its own trailing fragment.
                html.Append(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731214113) + contactHtml + StringTable.Lookup2(~1950041113 ^ -1950085394));
                html.Append(StringTable.Lookup2(-794325316 ^ -794346544));
            }
            // The print date appears only when PrintDate is 2. dateColor keeps its default unless
            // PrintDateColor is 1.
            if (display.PrintDate == 2)
            {
                string dateColor = StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725229798);
                if (display.PrintDateColor == 1)
                {
                    dateColor = StringTable.Lookup2(-575178223 ^ -575158241);
                }
                // styleText from the header call is reused here, next to the chosen colour.
                html.Append(StringTable.Lookup2(-1731314867 << 2 ^ 1665055414) + dateColor + StringTable.Lookup2(561009114 ^ 561049516) + styleText + StringTable.Lookup2(-442758292 << 4 ^ 1505757266));
                html.Append(StringTable.Lookup2(357530169 ^ 357114399));
                // The current time is formatted with a looked-up format string and
                // digit-localized. It is followed by today's date from FormatDateForDisplay, so
                // the stamp reflects when the string was built, not when it is printed.
                html.Append(StringTable.Lookup2(-761878056 >> 2 ^ -190507722) + PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString(StringTable.Lookup2(1334450061 ^ 1334485715))) + StringTable.Lookup2(1243677558 ^ 1243724848) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(System.DateTime.Today)));
                html.Append(StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850366633));
            }
            // The footer comes from the base class and gets the same styleText as the header.
            // After it one closing fragment ends the document.
            html.Append(ReceiptPrinting.ReceiptBuilder.BuildCompanyFooter(styleText));
            html.Append(StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326782848));
            // The builder is turned into a string once, at the end, so the method returns either
            // the complete document or, if an index or lookup throws first, nothing at all.
            string result = html.ToString();
            return result;
        }
    }
}
