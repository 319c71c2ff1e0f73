/*
 * Builds one receipt print template as a single string, appending fragments to a StringBuilder in
 * a fixed order: a logo block, the title and invoice-header lines, a table header row, one row per
 * item, an optional totals row, summary lines, the caller's step1 text, signatures, contact lines,
 * the print date and a closing block. Numeric settings on DisplayData decide which cells and lines
 * appear, and for most of them 2 means print. FactorRoll picks one of three layouts (2, 3 or 4)
 * for the price-related columns. IsHolidayName tests on Factor1List entries suppress cells
 * further. FactorList holds the labels and Factor1List the values at the same index, and the
 * header loop and the row loop must make the same choices for every cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ValdaLor.Code;
using PersianDateUtilities;
namespace App.Invoicing
{
    partial class ReceiptBuilder : ReceiptPrinting.ReceiptBuilder
    {
        /// <summary>
        /// 根据表头、表格大小、内容获取打印模板
        /// </summary>
        public static string BuildReceipt(string caption, List<string> HeadList, List<string[]> RowList, List<string> FactorList, List<string> Factor1List, string step1)
        {
            // Most settings are read through this local, but FactorRoll is read through
            // Utils.DisplayData each time. Both must describe the same settings, or the header,
            // rows and footer can disagree on the layout.
            DisplayInfo DisplayData = Utils.DisplayData;
            // int.Parse throws if FishWidth is not an integer string. The result minus 6 is used
            // for the width fragment and for the signature image size. For example, "80" gives 74.
            int FishWidth = int.Parse(DisplayData.FishWidth);
            FishWidth -= 6;
            string space = "";
            // The out argument of BuildFishLogoBlock replaces this array. Later code relies on
            // indexes 1 to 4: 1 for the phone text, 2 for the address, 3 for labels, headers and
            // footer values, and 4 for item cells and the width description.
            Font[] FishFont = new Font[5];
            StringBuilder kpSource = new StringBuilder();
            // The logo block comes first in the template. It also yields the fonts and the space
            // fragment that the date and closing sections reuse, so this call must stay ahead of
            // every WrapWithFont call below.
            kpSource.Append(BuildFishLogoBlock(out FishFont, out space));
            // Writes the usable width and a description of the item-row font for that width, so
            // the same FishWidth value sizes both.
            kpSource.Append(StringTable2.StringTable.Lookup2(930200866 ^ 930152620) + FishWidth.ToString() + StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435738130) + DescribeFontWithCount(FishFont[4], FishWidth) + StringTable2.StringTable.Lookup2(-1432625342 ^ -1432655190));
            kpSource.Append(StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385193));
            // The caption gets its digits localized and the header font before it is placed
            // between the two fixed fragments. The caption is also tested again near the end to
            // choose the signature layout.
            kpSource.Append(StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730522190) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(caption)) + StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909379629));
            kpSource.Append(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7091867));
            kpSource.Append(StringTable2.StringTable.Lookup2(357530169 ^ 357551117));
            // When the number setting is 2, FactorList[0] is printed as a font-wrapped label and
            // Factor1List[0] follows as plain localized text. Any other value drops the whole
            // line.
            if (DisplayData.FactorNumber == 2)
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556362));
                kpSource.Append(StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730500988) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[0])) + PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[0]) + StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819692050));
                kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710603508));
            }
            // Same pattern as the number line, using index 1 of both lists and the FactorDate
            // setting.
            if (DisplayData.FactorDate == 2)
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(-1255741211 ^ -1255776559));
                kpSource.Append(StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087136249) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[1])) + PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[1]) + StringTable2.StringTable.Lookup2(~1950041113 ^ -1950085394));
                kpSource.Append(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844868612));
            }
            kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725230406));
            kpSource.Append(StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51582600));
            // Index 2 of both lists is printed with no setting check. FactorList and Factor1List
            // must always have an entry at index 2.
            kpSource.Append(StringTable2.StringTable.Lookup2(2083407048 ^ 2083025548) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[2])) + PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[2]) + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730598456));
            kpSource.Append(StringTable2.StringTable.Lookup2(742088190 ^ 742124466));

            //表头总列数
            int Count = 1;
            // In these four checks any value other than 2 counts the column as omitted. The header
            // and row loops print each of these columns only when its setting equals 2.
            if (DisplayData.FactorRow != 2)
            {
                Count += 1;
            }
            if (DisplayData.FactorProductCode != 2)
            {
                Count += 1;
            }
            if (DisplayData.FactorCount != 2)
            {
                Count += 1;
            }
            if (DisplayData.FactorUnit != 2)
            {
                Count += 1;
            }
            // With FactorRoll 2, the first increment mirrors the merged amount/start-time cell. It
            // is omitted only when FactorAmountFi is not 2 and the start-time part is also off:
            // either the setting is not 2, or IsHolidayName holds for both Factor1List[11] and
            // [14]. The second increment mirrors the end-time cell.
            if (Utils.DisplayData.FactorRoll == 2)
            {
                if (DisplayData.FactorAmountFi != 2)
                {
                    if (DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14])))
                    {
                        Count += 1;
                    }
                }
                if (DisplayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(Factor1List[11]))
                {
                    Count += 1;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 3)
            {
                if (DisplayData.FactorAmountFi != 2)
                {
                    if (DisplayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(Factor1List[11]))
                    {
                        Count += 1;
                    }
                }
                if ((DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14]))) && (DisplayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(Factor1List[11])))
                {
                    Count += 1;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 4)
            {
                if (DisplayData.FactorAmountFi != 2)
                {
                    if (DisplayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(Factor1List[11]))
                    {
                        Count += 1;
                    }
                }
                if (DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14])))
                {
                    if (DisplayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(Factor1List[11]))
                    {
                        Count += 1;
                    }
                }
            }
            kpSource.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073542617));
            // Each header name is matched by exact string equality against table entries. A name
            // that matches none of them emits no cell at all. The values of such columns reach the
            // printout only through the offset reads in the row loop.
            foreach (string Head in HeadList)
            {
                // The first two checks print a cell only when the matching setting is 2, so Count
                // already counts the cases where they are dropped.
                if (Head == StringTable2.StringTable.Lookup2(8980))
                {
                    if (DisplayData.FactorRow == 2)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51771820) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)) + StringTable2.StringTable.Lookup2(-671886171 ^ -671915603));
                    }
                }
                else if (Head == StringTable2.StringTable.Lookup2(15076))
                {
                    if (DisplayData.FactorProductCode == 2)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(~-634742482 ^ 634601349) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)) + StringTable2.StringTable.Lookup2(2083407048 ^ 2083451328));
                    }
                }
                else if (Head == StringTable2.StringTable.Lookup2(14408) || Head == StringTable2.StringTable.Lookup2(416144) || Head == StringTable2.StringTable.Lookup2(171434))
                {
                    kpSource.Append(StringTable2.StringTable.Lookup2(-1612147698 ^ -1611748828) + Count.ToString() + StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596341815) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)) + StringTable2.StringTable.Lookup2(1883453594 ^ 1883475346));
                }
                else if (Head == StringTable2.StringTable.Lookup2(14450))
                {
                    if (DisplayData.FactorCount == 2)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(742088190 ^ 742211594) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)) + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834916618));
                    }
                }
                else if (Head == StringTable2.StringTable.Lookup2(14464))
                {
                    if (DisplayData.FactorUnit == 2)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(712108258 ^ 712504598) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)) + StringTable2.StringTable.Lookup2(930200866 ^ 930154538));
                    }
                }
                else if (Head == StringTable2.StringTable.Lookup2(15084))
                {
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        // For roll 2 the companion part is the start-time part. It is on when
                        // FactorStartTime is 2 and IsHolidayName is false for at least one of
                        // Factor1List[11] and [14].
                        if (DisplayData.FactorAmountFi == 2 || (DisplayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))))
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801039912));
                            if (DisplayData.FactorAmountFi == 2)
                            {
                                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)));
                            }
                            if (DisplayData.FactorAmountFi == 2 && DisplayData.FactorStartTime == 2)
                            {
                                if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                {
                                    kpSource.Append(StringTable2.StringTable.Lookup2(-1125710762 ^ -1125666536));
                                }
                            }
                            if (DisplayData.FactorStartTime == 2)
                            {
                                if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                {
                                    kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(14550))));
                                }
                            }
                            kpSource.Append(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15525835));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // For roll 3 the companion part is the discount part. It is on when
                        // DiscountUnit is 2 and IsHolidayName is false for Factor1List[11].
                        if (DisplayData.FactorAmountFi == 2 || (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148950451));
                            if (DisplayData.FactorAmountFi == 2)
                            {
                                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)));
                            }
                            if (DisplayData.FactorAmountFi == 2 && DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                            {
                                kpSource.Append(StringTable2.StringTable.Lookup2(348852848 ^ 348890942));
                            }
                            if (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                            {
                                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(15092))));
                            }
                            kpSource.Append(StringTable2.StringTable.Lookup2(-2056243023 ^ -2056221255));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        // For roll 4 the companion part is the ShopPrice part, tested the same way
                        // as the discount part under roll 3.
                        if (DisplayData.FactorAmountFi == 2 || (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(867187413 ^ 867575585));
                            if (DisplayData.FactorAmountFi == 2)
                            {
                                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)));
                            }
                            if (DisplayData.FactorAmountFi == 2 && DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                            {
                                kpSource.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1078388454));
                            }
                            if (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                            {
                                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(15112))));
                            }
                            kpSource.Append(StringTable2.StringTable.Lookup2(1883453594 ^ 1883475346));
                        }
                    }
                }
                else if (Head == StringTable2.StringTable.Lookup2(14568) && Utils.DisplayData.FactorRoll == 2)
                {
                    // The end-time cell prints two labels, the name and a second table label,
                    // split by a fixed separator fragment. Both or neither are printed, matching
                    // the single Count increment for this cell.
                    if (DisplayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(2119356491 ^ 2119486911));
                        kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)));
                        kpSource.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491191348));
                        kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(15136))));
                        kpSource.Append(StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622245072));
                    }
                }
                else if (Head == StringTable2.StringTable.Lookup2(1146942448 ^ 1146932006))
                {
                    if (Utils.DisplayData.FactorRoll == 3)
                    {
                        if ((DisplayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))) || (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(-442908773 ^ -442523025));
                            if (DisplayData.FactorStartTime == 2)
                            {
                                if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                {
                                    kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)));
                                }
                            }
                            if (DisplayData.FactorStartTime == 2)
                            {
                                if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                {
                                    // The inner test repeats the discount condition, so the
                                    // separator is written only when a label stands on each side
                                    // of it.
                                    if (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                    {
                                        kpSource.Append(StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935384851));
                                    }
                                }
                            }
                            if (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                            {
                                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(15136))));
                            }
                            kpSource.Append(StringTable2.StringTable.Lookup2(~1660557078 ^ -1660592671));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        if ((DisplayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))) || (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1506192180));
                            if (DisplayData.FactorStartTime == 2)
                            {
                                if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                {
                                    kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)));
                                }
                            }
                            if (DisplayData.FactorStartTime == 2)
                            {
                                if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                {
                                    if (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                    {
                                        kpSource.Append(StringTable2.StringTable.Lookup2(-2012406903 ^ -2012369209));
                                    }
                                }
                            }
                            if (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                            {
                                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(15136))));
                            }
                            kpSource.Append(StringTable2.StringTable.Lookup2(-247109128 ^ -247079696));
                        }
                    }
                }
                else if (Head == StringTable2.StringTable.Lookup2(15166))
                {
                    kpSource.Append(StringTable2.StringTable.Lookup2(930200866 ^ 930586838));
                    if (DisplayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(Factor1List[14]))
                    {
                        kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Utils.DisplayData.TaxText)));
                        kpSource.Append(StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937866801));
                    }
                    kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Head)));
                    kpSource.Append(StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491611426));
                }
            }

            // Closes the header section before the item rows are appended.
            kpSource.Append(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834915918));

            //报表数据
            foreach (string[] tmp in RowList)
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088484822));
                for (int j = 0; j < RowList[0].Length; j++)
                {
                    // Each column decides its cell by the header name at the same index, so
                    // HeadList order must match the order of values inside each row.
                    if (HeadList[j] == StringTable2.StringTable.Lookup2(8980))
                    {
                        if (DisplayData.FactorRow == 2)
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(-575178223 ^ -575576091) + WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])) + StringTable2.StringTable.Lookup2(-1199303703 ^ -1199266079));
                        }
                    }
                    else if (HeadList[j] == StringTable2.StringTable.Lookup2(15076))
                    {
                        if (DisplayData.FactorProductCode == 2)
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(691132387 ^ 691522071) + WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])) + StringTable2.StringTable.Lookup2(228443958 ^ 228422206));
                        }
                    }
                    else if (HeadList[j] == StringTable2.StringTable.Lookup2(14408) || HeadList[j] == StringTable2.StringTable.Lookup2(416144) || HeadList[j] == StringTable2.StringTable.Lookup2(171434))
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(387941899 ^ 387561505) + Count.ToString() + StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879435) + WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])) + StringTable2.StringTable.Lookup2(357530169 ^ 357551921));
                    }
                    else if (HeadList[j] == StringTable2.StringTable.Lookup2(14450))
                    {
                        if (DisplayData.FactorCount == 2)
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332224271) + WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])) + StringTable2.StringTable.Lookup2(1655295272 ^ 1655273504));
                        }
                    }
                    else if (HeadList[j] == StringTable2.StringTable.Lookup2(14464))
                    {
                        if (DisplayData.FactorUnit == 2)
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(1442047641 ^ 1442184045) + WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])) + StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332644339));
                        }
                    }
                    else if (HeadList[j] == StringTable2.StringTable.Lookup2(15084))
                    {
                        if (Utils.DisplayData.FactorRoll == 2)
                        {
                            if (DisplayData.FactorAmountFi == 2 || (DisplayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))))
                            {
                                kpSource.Append(StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59577423));
                                if (DisplayData.FactorAmountFi == 2)
                                {
                                    kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])));
                                }
                                if (DisplayData.FactorAmountFi == 2 && DisplayData.FactorStartTime == 2)
                                {
                                    if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                    {
                                        kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332644277));
                                    }
                                }
                                if (DisplayData.FactorStartTime == 2)
                                {
                                    if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                    {
                                        // Under roll 2 the start-time value sits three columns
                                        // after the amount column.
                                        kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j + 3])));
                                    }
                                }
                                kpSource.Append(StringTable2.StringTable.Lookup2(-1116577348 ^ -1116547916));
                            }
                        }
                        else if (Utils.DisplayData.FactorRoll == 3)
                        {
                            if (DisplayData.FactorAmountFi == 2 || (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                            {
                                kpSource.Append(StringTable2.StringTable.Lookup2(-1366920404 ^ -1367314728));
                                if (DisplayData.FactorAmountFi == 2)
                                {
                                    kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])));
                                }
                                if (DisplayData.FactorAmountFi == 2 && DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                {
                                    kpSource.Append(StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643366482));
                                }
                                if (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                {
                                    // Under roll 3 the discount value is the column just after the
                                    // amount column.
                                    kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j + 1])));
                                }
                                kpSource.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228422206));
                            }
                        }
                        else if (Utils.DisplayData.FactorRoll == 4)
                        {
                            if (DisplayData.FactorAmountFi == 2 || (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                            {
                                kpSource.Append(StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065428265));
                                if (DisplayData.FactorAmountFi == 2)
                                {
                                    kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])));
                                }
                                if (DisplayData.FactorAmountFi == 2 && DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                {
                                    kpSource.Append(StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850375151));
                                }
                                if (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                {
                                    // Under roll 4 the ShopPrice value sits two columns after the
                                    // amount column.
                                    kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j + 2])));
                                }
                                kpSource.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984790048));
                            }
                        }
                    }
                    else if (HeadList[j] == StringTable2.StringTable.Lookup2(14568) && Utils.DisplayData.FactorRoll == 2)
                    {
                        if (DisplayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1665069248));
                            kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])));
                            kpSource.Append(StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664637050));
                            kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j + 1])));
                            kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634858077));
                        }
                    }
                    else if (HeadList[j] == StringTable2.StringTable.Lookup2(1334450061 ^ 1334456155))
                    {
                        if (Utils.DisplayData.FactorRoll == 3)
                        {
                            if ((DisplayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))) || (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                            {
                                kpSource.Append(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31829809));
                                if (DisplayData.FactorStartTime == 2)
                                {
                                    if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                    {
                                        kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])));
                                    }
                                }
                                if (DisplayData.FactorStartTime == 2)
                                {
                                    if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                    {
                                        if (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                        {
                                            kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149058825));
                                        }
                                    }
                                }
                                if (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                {
                                    kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j + 2])));
                                }
                                kpSource.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073542885));
                            }
                        }
                        else if (Utils.DisplayData.FactorRoll == 4)
                        {
                            if ((DisplayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))) || (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                            {
                                kpSource.Append(StringTable2.StringTable.Lookup2(-729601527 ^ -729466883));
                                if (DisplayData.FactorStartTime == 2)
                                {
                                    if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                    {
                                        kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])));
                                    }
                                }
                                if (DisplayData.FactorStartTime == 2)
                                {
                                    if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                                    {
                                        if (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                        {
                                            kpSource.Append(StringTable2.StringTable.Lookup2(-664621423 ^ -664658977));
                                        }
                                    }
                                }
                                if (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                {
                                    kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j + 2])));
                                }
                                kpSource.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228422206));
                            }
                        }
                    }
                    else if (HeadList[j] == StringTable2.StringTable.Lookup2(15166))
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634487457));
                        if (DisplayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(Factor1List[14]))
                        {
                            kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j - 1])));
                            kpSource.Append(StringTable2.StringTable.Lookup2(~1937898827 ^ -1937852422));
                        }
                        kpSource.Append(WrapWithFont(FishFont[4], PersianDateHelper.LocalizeDigitsForDisplay(tmp[j])));
                        kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491759232));
                    }
                }
                // Closes the current item row. The same row-opening fragment is reused for the
                // totals row below.
                kpSource.Append(StringTable2.StringTable.Lookup2(9031849 ^ 9004773));
            }

            // The totals row is added if at least one of its parts will show: Factor1List[4] or
            // [5] passes IsHolidayName as false, the duration total is on, the tax part is on, or
            // the roll-specific end-time, discount or ShopPrice part is on.
            bool shouldAddFooter = false;
            if (!PersianDateHelper.IsHolidayName(Factor1List[4]))
            {
                shouldAddFooter = true;
            }
            if (!PersianDateHelper.IsHolidayName(Factor1List[5]))
            {
                shouldAddFooter = true;
            }
            if (DisplayData.FactorCount == 2 && DisplayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(Factor1List[9]))
            {
                shouldAddFooter = true;
            }
            if (DisplayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(Factor1List[14]))
            {
                shouldAddFooter = true;
            }
            if (Utils.DisplayData.FactorRoll == 2)
            {
                if (DisplayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                {
                    shouldAddFooter = true;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 3)
            {
                if (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                {
                    shouldAddFooter = true;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 4)
            {
                if (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                {
                    shouldAddFooter = true;
                }
            }

            if (shouldAddFooter)
            {
                // ColSpan starts at 3 and widens the leading label cell of the totals row. It
                // takes one of two routes. When the duration total is not shown, it adds 2 and
                // then one for each omitted roll-specific cell. Example: FactorCount=1 and
                // FactorRoll=2 with FactorStartTime=1 and a shown end-time cell give 3+2+1 = 6.
                int ColSpan = 3;
                if (DisplayData.FactorCount != 2 || DisplayData.FactorDuration != 2 || PersianDateHelper.IsHolidayName(Factor1List[9]))
                {
                    ColSpan += 2;
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        if (DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14])))
                        {
                            ColSpan += 1;
                        }
                        if (DisplayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(Factor1List[11]))
                        {
                            ColSpan += 1;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // Under rolls 3 and 4 this route adds one when FactorAmountFi is 2, when
                        // the discount or ShopPrice setting is 2, or when IsHolidayName is false
                        // for Factor1List[11]. This test differs from the one used when the
                        // duration total is shown.
                        if (DisplayData.FactorAmountFi == 2 || DisplayData.DiscountUnit == 2 || !PersianDateHelper.IsHolidayName(Factor1List[11]))
                        {
                            ColSpan += 1;
                        }
                        if ((DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14]))) && (DisplayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(Factor1List[11])))
                        {
                            ColSpan += 1;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        if (DisplayData.FactorAmountFi == 2 || DisplayData.ShopPrice == 2 || !PersianDateHelper.IsHolidayName(Factor1List[11]))
                        {
                            ColSpan += 1;
                        }
                        if ((DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14]))) && (DisplayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(Factor1List[11])))
                        {
                            ColSpan += 1;
                        }
                    }
                }
                else
                {
                    if (DisplayData.FactorUnit != 2)
                    {
                        ColSpan += 1;
                    }
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        if (DisplayData.FactorAmountFi != 2)
                        {
                            if (DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14])))
                            {
                                ColSpan += 1;
                            }
                        }
                        if (DisplayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(Factor1List[11]))
                        {
                            ColSpan += 1;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        if (DisplayData.FactorAmountFi != 2)
                        {
                            if (DisplayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(Factor1List[11]))
                            {
                                ColSpan += 1;
                            }
                        }
                        if ((DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14]))) && (DisplayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(Factor1List[11])))
                        {
                            ColSpan += 1;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        if (DisplayData.FactorAmountFi != 2)
                        {
                            if (DisplayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(Factor1List[11]))
                            {
                                ColSpan += 1;
                            }
                        }
                        if (DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14])))
                        {
                            if (DisplayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(Factor1List[11]))
                            {
                                ColSpan += 1;
                            }
                        }
                    }
                }
                //表格尾部
                kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088484822));
                // The label cell is filled from FactorList[3] with no digit localization, and
                // ColSpan is written into its fragment.
                kpSource.Append(StringTable2.StringTable.Lookup2(889421835 ^ 889568801) + ColSpan.ToString() + StringTable2.StringTable.Lookup2(2119356491 ^ 2119469537) + WrapWithFont(FishFont[3], FactorList[3]) + StringTable2.StringTable.Lookup2(380356943 ^ 380337223));
                // The duration total prints Factor1List[9] with FormatDisplayNumberSeparated. One
                // of the fragments below is then appended, chosen by which of the unit, amount and
                // roll-specific columns are printed. Under roll 2 the amount part counts only when
                // the start-time part is off.
                if (DisplayData.FactorCount == 2 && DisplayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(Factor1List[9]))
                {
                    kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326682300) + WrapWithFont(FishFont[3], PersianDateHelper.FormatDisplayNumberSeparated(Factor1List[9])) + StringTable2.StringTable.Lookup2(-1457249936 ^ -1457220488));
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        if (DisplayData.FactorUnit == 2 && DisplayData.FactorAmountFi == 2 && (DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14]))))
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(730095703 ^ 729954719));
                        }
                        else if (DisplayData.FactorUnit == 2)
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332242167));
                        }
                        else if (DisplayData.FactorAmountFi == 2 && (DisplayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(Factor1List[11]) && PersianDateHelper.IsHolidayName(Factor1List[14]))))
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(244919069 ^ 245330193));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // Under rolls 3 and 4 one fragment is used when all three settings are 2
                        // and another when only some are. When none is 2, nothing is appended.
                        if (DisplayData.FactorUnit == 2 && DisplayData.FactorAmountFi == 2 && DisplayData.DiscountUnit == 2)
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(1334450061 ^ 1334595141));
                        }
                        else if (DisplayData.FactorUnit == 2 || DisplayData.FactorAmountFi == 2 || DisplayData.DiscountUnit == 2)
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(~1660557078 ^ -1660701979));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        if (DisplayData.FactorUnit == 2 && DisplayData.FactorAmountFi == 2 && DisplayData.ShopPrice == 2)
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(1146942448 ^ 1146792504));
                        }
                        else if (DisplayData.FactorUnit == 2 || DisplayData.FactorAmountFi == 2 || DisplayData.ShopPrice == 2)
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31844553));
                        }
                    }
                }

                // Under roll 2 the start-time total (Factor1List[10]) and the end-time total
                // (Factor1List[13]) each get their own cell with separated number formatting. They
                // use the same conditions as the matching item columns.
                if (Utils.DisplayData.FactorRoll == 2)
                {
                    if (DisplayData.FactorStartTime == 2)
                    {
                        if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                        {
                            kpSource.Append(StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730506444) + WrapWithFont(FishFont[3], PersianDateHelper.FormatDisplayNumberSeparated(Factor1List[10])) + StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567433731));
                        }
                    }
                    if (DisplayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(1442047641 ^ 1442184045) + WrapWithFont(FishFont[3], PersianDateHelper.FormatDisplayNumberSeparated(Factor1List[13])) + StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725230594));
                    }
                }
                else if (Utils.DisplayData.FactorRoll == 3)
                {
                    // Under roll 3 the start-time total and the discount total share one cell,
                    // with a separator only when both print. Unlike roll 2, the digits here are
                    // only localized and not number-separated.
                    if ((DisplayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))) || (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126348612));
                        if (DisplayData.FactorStartTime == 2)
                        {
                            if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                            {
                                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[10])));
                            }
                        }
                        if (DisplayData.FactorStartTime == 2)
                        {
                            if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                            {
                                if (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                {
                                    kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797496095));
                                }
                            }
                        }
                        if (DisplayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                        {
                            kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[13])));
                        }
                        kpSource.Append(StringTable2.StringTable.Lookup2(573681882 << 4 ^ 589019304));
                    }
                }
                else if (Utils.DisplayData.FactorRoll == 4)
                {
                    // Under roll 4 the totals follow the roll 3 pattern with ShopPrice in place of
                    // DiscountUnit.
                    if ((DisplayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))) || (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11])))
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(545179590 ^ 544791090));
                        if (DisplayData.FactorStartTime == 2)
                        {
                            if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                            {
                                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[10])));
                            }
                        }
                        if (DisplayData.FactorStartTime == 2)
                        {
                            if (!PersianDateHelper.IsHolidayName(Factor1List[11]) || !PersianDateHelper.IsHolidayName(Factor1List[14]))
                            {
                                if (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                                {
                                    kpSource.Append(StringTable2.StringTable.Lookup2(-664621423 ^ -664658977));
                                }
                            }
                        }
                        if (DisplayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(Factor1List[11]))
                        {
                            kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[13])));
                        }
                        kpSource.Append(StringTable2.StringTable.Lookup2(1243677558 ^ 1243723390));
                    }
                }
                // The final totals cell always prints Factor1List[3]. When the tax part is on,
                // Factor1List[14] is put in front of it with a separator.
                kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596357225));
                if (DisplayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(Factor1List[14]))
                {
                    kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[14])));
                    kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986643));
                }
                kpSource.Append(WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[3])));
                kpSource.Append(StringTable2.StringTable.Lookup2(1243677558 ^ 1243723390));
                kpSource.Append(StringTable2.StringTable.Lookup2(730095703 ^ 730125851));
            }
            // These two summary lines print label FactorList[i] and value Factor1List[i] for i = 4
            // and 5, both with separated number formatting. Each is skipped when IsHolidayName
            // holds for its value, which is the same test that decides shouldAddFooter.
            if (!PersianDateHelper.IsHolidayName(Factor1List[4]))
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(297763347 ^ 297392575) + WrapWithFont(FishFont[3], PersianDateHelper.FormatDisplayNumberSeparated(FactorList[4])) + StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088839728) + PersianDateHelper.FormatDisplayNumberSeparated(Factor1List[4]) + StringTable2.StringTable.Lookup2(-826427665 ^ -826474253));
            }
            if (!PersianDateHelper.IsHolidayName(Factor1List[5]))
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190582310) + WrapWithFont(FishFont[3], PersianDateHelper.FormatDisplayNumberSeparated(FactorList[5])) + StringTable2.StringTable.Lookup2(-794325316 ^ -794710670) + PersianDateHelper.FormatDisplayNumberSeparated(Factor1List[5]) + StringTable2.StringTable.Lookup2(~-673457799 ^ 673484954));
            }
            // Index 6 of both lists is printed with no setting check, and both the label and the
            // value get the header font.
            kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372155146) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[6])) + StringTable2.StringTable.Lookup2(1038698295 ^ 1039099129) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[6])) + StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710603428));

            // Index 7 is printed when FactorAmountLetter is 2. Only the label is font-wrapped.
            if (DisplayData.FactorAmountLetter == 2)
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073354755) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[7])) + StringTable2.StringTable.Lookup2(-1255741211 ^ -1255751489) + PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[7]) + StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372585878));
            }

            // Index 12 is printed when ShowYourProfit is 2 and IsHolidayName is false for
            // Factor1List[12]. Factor1List[12] is read only when ShowYourProfit is 2.
            if (DisplayData.ShowYourProfit == 2 && !PersianDateHelper.IsHolidayName(Factor1List[12]))
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1665054360) + WrapWithFont(FishFont[3], PersianDateHelper.FormatDisplayNumberSeparated(FactorList[12])) + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834487248) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[12])) + StringTable2.StringTable.Lookup2(-1517188674 ^ -1517207646));
            }

            // The caller's step1 text is inserted verbatim at this point, after the summary lines
            // and before the debtor lines.
            kpSource.Append(step1);
            // The debtor lines read indexes 16 and 17 of both lists. Only the length of FactorList
            // is checked, so Factor1List must be at least as long. When FactorDebtorLetter is 2,
            // FactorDebtor being 2 decides whether index 17 or index 16 fills the letter line.
            if (FactorList.Count > 16)
            {
                if (DisplayData.FactorDebtor == 2)
                {
                    kpSource.Append(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354324656) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[16])) + StringTable2.StringTable.Lookup2(-575178223 ^ -575594223) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[16])) + StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088484862));
                }
                if (DisplayData.FactorDebtor == 2 && DisplayData.FactorDebtorLetter == 2)
                {
                    kpSource.Append(StringTable2.StringTable.Lookup2(-1170450040 ^ -1170603418) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[17])) + StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088449468) + PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[17]) + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643367172));
                }
                else if (DisplayData.FactorDebtorLetter == 2)
                {
                    kpSource.Append(StringTable2.StringTable.Lookup2(387941899 ^ 387571173) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[16])) + StringTable2.StringTable.Lookup2(-328072437 ^ -328062127) + PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[16]) + StringTable2.StringTable.Lookup2(1926490467 ^ 1926455167));
                }
            }
            // The description line needs FactorDesc to be 2 and Factor1List[8] not equal to "".
            // Before printing, one table string in the value is replaced by another.
            if (DisplayData.FactorDesc == 2 && Factor1List[8] != "")
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(561009114 ^ 561407802) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[8])) + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080841966) + PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[8].Replace(StringTable2.StringTable.Lookup2(1078350760 ^ 1078340260), StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672941429))) + StringTable2.StringTable.Lookup2(421746434 ^ 421781790));
            }
            // The description and signature sections use the second entry of SignDescList, so that
            // list must have at least two entries.
            if (DisplayData.SignDescList[1].DescEnable && DisplayData.SignDescList[1].Desc != "")
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(~-426912845 ^ 427039404) + PersianDateHelper.LocalizeDigitsForDisplay(DisplayData.SignDescList[1].Desc.Replace(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372532870), StringTable2.StringTable.Lookup2(1814884123 ^ 1814846037))) + StringTable2.StringTable.Lookup2(-826427665 ^ -826474253));
            }

            if (DisplayData.TpUID == 2 && Factor1List[15] != "")
            {
                kpSource.Append(StringTable2.StringTable.Lookup2(-664621423 ^ -664496015) + WrapWithFont(FishFont[3], PersianDateHelper.LocalizeDigitsForDisplay(FactorList[15])) + StringTable2.StringTable.Lookup2(~83055647 ^ -83065926) + PersianDateHelper.LocalizeDigitsForDisplay(Factor1List[15]) + StringTable2.StringTable.Lookup2(228443958 ^ 228421930));
            }

            if (DisplayData.SignDescList[1].SignEnable)
            {
                // SignUrl starts as a fixed fragment. When a digital signature is enabled it is
                // rebuilt with 0.4 of FishWidth as its size and a path under
                // AppState.ProgramSettings.AppDirectory. Example: a width of 74 gives 29.6, and
                // double.ToString formats the decimal separator with the current culture.
                string SignUrl = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148956655);
                if (DisplayData.SignDescList[1].SignDigitalEnable)
                {
                    SignUrl = StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080456632) + (FishWidth * 0.4).ToString() + StringTable2.StringTable.Lookup2(-1457249936 ^ -1457383882) + AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643461860);
                }
                // The caption test chooses between two layouts. In the first, SignUrl follows
                // Sign1. In the second, SignUrl follows the last label of the first group, which
                // is Sign2 when SignCount is 2 to 4. A SignCount outside 1 to 4 adds no signature
                // block.
                if (caption.Contains(StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797844607)))
                {
                    if (DisplayData.SignDescList[1].SignCount == 1)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(-1125710762 ^ -1126082524) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710604274) + SignUrl + StringTable2.StringTable.Lookup2(~83055647 ^ -83167530));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 2)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080462022) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730598514) + SignUrl + StringTable2.StringTable.Lookup2(-118033059 ^ -118445103) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(-764666117 ^ -764790969));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 3)
                    {
                        // Three or four signatures take two appends: the first two labels and the
                        // image, then the third label with the fourth when SignCount is 4.
                        kpSource.Append(StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51772610) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(-1761139742 ^ -1761110356) + SignUrl + StringTable2.StringTable.Lookup2(1243677558 ^ 1244093946) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065423201));
                        kpSource.Append(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133841058) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(1883453594 ^ 1883596548));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 4)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844485178) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797496095) + SignUrl + StringTable2.StringTable.Lookup2(-1125710762 ^ -1126081830) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(-1455774207 ^ -1455648835));
                        kpSource.Append(StringTable2.StringTable.Lookup2(561009114 ^ 561384872) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(-1612147698 ^ -1611729622) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign4) + StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -436093444));
                    }
                }
                else
                {
                    if (DisplayData.SignDescList[1].SignCount == 1)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(573681882 << 4 ^ 589124050) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725230664) + SignUrl + StringTable2.StringTable.Lookup2(387941899 ^ 387570493));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 2)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(-794325316 ^ -794701106) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801047288) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(930200866 ^ 930154604) + SignUrl + StringTable2.StringTable.Lookup2(-1255741211 ^ -1255776519));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 3)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(-794325316 ^ -794701106) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133852660) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(1365481352 ^ 1365451462) + SignUrl + StringTable2.StringTable.Lookup2(-826427665 ^ -826474253));
                        kpSource.Append(StringTable2.StringTable.Lookup2(~595789524 ^ -595942055) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087141923));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 4)
                    {
                        kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596341231) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(-(-1878420041) ^ 1878002541) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(1348571757 ^ 1348544291) + SignUrl + StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372585878));
                        kpSource.Append(StringTable2.StringTable.Lookup2(1883453594 ^ 1883596008) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126380436) + WrapWithFont(FishFont[3], DisplayData.SignDescList[1].Sign4) + StringTable2.StringTable.Lookup2(867187413 ^ 867570537));
                    }
                }
            }

            // This fragment is always appended, ahead of the optional contact block.
            kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710603482));
            // Contact details use the value 3 rather than 2. The phone text gets digit
            // localization and font 1, and the address text is kept as given with font 2. The
            // block is written only if at least one of them is on.
            if (DisplayData.Tel == 3 || DisplayData.Address == 3)
            {
                string TelAddress = "";
                if (DisplayData.Tel == 3)
                {
                    TelAddress = TelAddress + WrapWithFont(FishFont[1], PersianDateHelper.LocalizeDigitsForDisplay(DisplayData.TelText)) + StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982037874);
                }
                if (DisplayData.Address == 3)
                {
                    TelAddress = TelAddress + WrapWithFont(FishFont[2], DisplayData.AddressText) + StringTable2.StringTable.Lookup2(-2012406903 ^ -2012369209);
                }
                kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156356607));
                kpSource.Append(StringTable2.StringTable.Lookup2(-2010080951 ^ -2009673369) + TelAddress + StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476284827));
                kpSource.Append(StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149860175));
            }
            // When PrintDate is 2 a date block is added, using a second style when PrintDateColor
            // is 1. It shows the current time in a table-supplied format and today's date through
            // FormatDateForDisplay, and both have their digits localized.
            if (DisplayData.PrintDate == 2)
            {
                string style1 = StringTable2.StringTable.Lookup2(-118033059 ^ -118078287);
                if (DisplayData.PrintDateColor == 1)
                {
                    style1 = StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435739058);
                }
                // The space fragment from BuildFishLogoBlock is reused here and again in the
                // closing block.
                kpSource.Append(StringTable2.StringTable.Lookup2(-764666117 ^ -764632297) + style1 + StringTable2.StringTable.Lookup2(-1078188147 ^ -1078158853) + space + StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31657047));
                kpSource.Append(StringTable2.StringTable.Lookup2(387941899 ^ 387922083));
                kpSource.Append(StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97105720) + PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString(StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558410053))) + StringTable2.StringTable.Lookup2(-1489958871 ^ -1489914001) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(DateTime.Today)));
                kpSource.Append(StringTable2.StringTable.Lookup2(~-426912845 ^ 426948676));
            }
            kpSource.Append(StringTable2.StringTable.Lookup2(1655295272 ^ 1655272012) + space + StringTable2.StringTable.Lookup2(573681882 << 4 ^ 589024644));
            kpSource.Append(StringTable2.StringTable.Lookup2(1926490467 ^ 1926455127));
            // The closing section always includes AppState.ProgramSettings.MakerName, inserted
            // without font wrapping or digit localization.
            kpSource.Append(StringTable2.StringTable.Lookup2(1642814435 ^ 1642849611) + AppState.ProgramSettings.MakerName + StringTable2.StringTable.Lookup2(742088190 ^ 742123918));
            kpSource.Append(StringTable2.StringTable.Lookup2(545179590 ^ 545157514));
            kpSource.Append(StringTable2.StringTable.Lookup2(1038698295 ^ 1038741841));
            kpSource.Append(StringTable2.StringTable.Lookup2(-2056243023 ^ -2056213375));
            // The template is returned as one string, and nothing in this method prints it.
            return kpSource.ToString();
        }
    }
}
