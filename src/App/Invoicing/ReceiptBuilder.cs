/*
 * Builds the printable text for one receipt as a single string. It appends fixed fragments from
 * StringTable2.StringTable.Lookup2 around the captions, values and table cells passed in by the
 * caller. BuildPrintText reads its layout switches from Utils.DisplayData, gets the fonts and a
 * reusable trailing fragment from BuildFishLogoBlock, and wraps most captions and values with
 * WrapWithFont. The output follows a fixed order: header and status, optional number and date
 * lines, the item table (a title row, then one row per content entry), an optional summary block,
 * totals and descriptions, signatures, contact footer, print date and closing lines. Column
 * visibility is decided in three places that must stay in step: the hidden-column count num3, the
 * header loop and the row loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using PersianDateUtilities;

namespace App.Invoicing
{
	internal partial class ReceiptBuilder : ReceiptPrinting.ReceiptBuilder
	{
		/// <summary>
		/// Parameters: stat is shown near the top and also searched to choose the signature layout.
		/// title holds column names, and content holds one string array per item row, aligned with
		/// title by index. cCaption and data are parallel lists read at fixed indexes, up to 17 for
		/// data. sCaption is appended exactly as given. Almost every setting turns its part on when
		/// it equals 2; only Tel and Address use 3. The caller must supply a data entry for every
		/// index read here, and title must be at least as long as content[0].
		/// </summary>
		public static string BuildPrintText(string stat, List<string> title, List<string[]> content, List<string> cCaption, List<string> data, string sCaption)
		{
			// Local snapshot of the display settings. Later lines mix this local with fresh reads
			// of Utils.DisplayData (FactorRoll, TaxText), so both must refer to the same settings
			// object for the whole call.
			DisplayInfo displayInfo = Utils.DisplayData;
			// int.Parse throws FormatException when FishWidth is not an integer string, and then
			// nothing is built. Subtracting 6 gives the width used in the width fragment and,
			// scaled by 0.4, in the digital signature. Example: FishWidth "80" gives num 74, and
			// the signature width is 29.6.
			int num = int.Parse(displayInfo.FishWidth);
			num-=6;
			string text = "";
			// The out parameter of BuildFishLogoBlock overwrites this array. Indexes 1 to 4 are
			// read later: 1 for phone text, 2 for address text, 3 for captions and header cells,
			// and 4 for item row cells. The helper must therefore return at least five fonts.
			Font[] pFonts = new Font[5];
			StringBuilder stringBuilder = new StringBuilder();
			// Besides the logo block, BuildFishLogoBlock sets text. That fragment is inserted
			// again in the print-date line and in the closing fragment near the end.
			stringBuilder.Append(BuildFishLogoBlock(out pFonts, out text));
			// The width line embeds num twice: once on its own, and once through
			// DescribeFontWithCount together with the row font pFonts[4].
			stringBuilder.Append(StringTable2.StringTable.Lookup2(1348571757 ^ 1348546531) + num.ToString() + StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086772755) + DescribeFontWithCount(pFonts[4], num) + StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505755944));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622244852));
			// The status text has its digits localized and is wrapped in the caption font
			// pFonts[3] before it goes between its fragments.
			stringBuilder.Append(StringTable2.StringTable.Lookup2(1334450061 ^ 1334595387) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(stat)) + StringTable2.StringTable.Lookup2(-442908773 ^ -442955117));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643367252));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(421746434 ^ 421781814));
			// The receipt number line appears only when FactorNumber is 2. It uses cCaption[0] and
			// data[0]; the caption is wrapped in a font, the value is only digit-localized.
			if (displayInfo.FactorNumber == 2)
			{
				stringBuilder.Append(StringTable2.StringTable.Lookup2(-2010080951 ^ -2010108035));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878012603) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[0])) + PersianDateHelper.LocalizeDigitsForDisplay(data[0]) + StringTable2.StringTable.Lookup2(691132387 ^ 691102443));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(2119356491 ^ 2119329287));
			}
			// The date line follows the same pattern with index 1, under FactorDate.
			if (displayInfo.FactorDate == 2)
			{
				stringBuilder.Append(StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32651344));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228302788) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[1])) + PersianDateHelper.LocalizeDigitsForDisplay(data[1]) + StringTable2.StringTable.Lookup2(1883453594 ^ 1883475346));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(1146942448 ^ 1146897852));
			}
			stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986385));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372585918));
			// The index 2 caption and value are emitted unconditionally, unlike the number and
			// date lines above.
			stringBuilder.Append(StringTable2.StringTable.Lookup2(-1078188147 ^ -1078296705) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[2])) + PersianDateHelper.LocalizeDigitsForDisplay(data[2]) + StringTable2.StringTable.Lookup2(1984809768 ^ 1984790048));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850374381));
			// num3 starts at 1. It grows by one for each single column the settings hide, and by
			// two when the FactorRoll-dependent column is hidden. The result is written into the
			// header cell and each row cell of the always-shown column group. Example: FactorRow
			// and FactorUnit not 2, every other switch 2, FactorRoll 5 and no IsHolidayName match
			// gives 1 + 1 + 1 = 3. Each test here is the exact negation of the matching
			// header-loop test, so changing one side alone puts the count out of step.
			int num3 = 1;
            if (displayInfo.FactorRow != 2)
            {
                num3++;
            }
            if (displayInfo.FactorProductCode != 2)
            {
                num3++;
            }
            if (displayInfo.FactorCount != 2)
            {
                num3++;
            }
            if (displayInfo.FactorUnit != 2)
            {
                num3++;
            }
            if (displayInfo.FactorAmountFi != 2)
            {
                num3++;
            }
            // The start-time column is hidden when its switch is off or when both data[11] and
            // data[14] satisfy IsHolidayName. If either fails that test and the switch is on, the
            // column stays and nothing is added.
            if (displayInfo.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(data[11]) && PersianDateHelper.IsHolidayName(data[14])))
            {
                num3++;
            }
            // The column tied to FactorServiceFi depends on data[14] alone, matching the TaxText
            // branch of the header loop.
            if (displayInfo.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(data[14]))
            {
                num3++;
            }
            // Only FactorRoll 5, 6 and 7 pick a switch here (FactorEndTime, DiscountUnit and
            // ShopPrice respectively). Any other FactorRoll adds nothing, and the header and row
            // loops then emit no cell for that column either.
            if (Utils.DisplayData.FactorRoll==5)
            {
                if (displayInfo.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(data[11]))
                {
                    num3 += 2;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 6)
            {
                if (displayInfo.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(data[11]))
                {
                    num3 += 2;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 7)
            {
                if (displayInfo.ShopPrice != 2 || PersianDateHelper.IsHolidayName(data[11]))
                {
                    num3 += 2;
                }
            }
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353925804));
			// Each title is compared with looked-up names in a fixed order, and the first match
			// decides. A title that matches no name emits nothing but still keeps its index, which
			// the row loop relies on through title[j].
			foreach (string text2 in title)
			{
				if (text2 == StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32681328))
				{
					if (displayInfo.FactorRow == 2)
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354325896) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353925528));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(1146942448 ^ 1146931476))
				{
					if (displayInfo.FactorProductCode == 2)
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(-1078188147 ^ -1078296871) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309139696));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937835319) || text2 == StringTable2.StringTable.Lookup2(228443958 ^ 228302502) || text2 == StringTable2.StringTable.Lookup2(-1366920404 ^ -1367019898))
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -436098454) + num3.ToString() + StringTable2.StringTable.Lookup2(-1334629016 ^ -1334479678) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(-2012406903 ^ -2012369279));
				}
				else if (text2 == StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190475772))
				{
					if (displayInfo.FactorCount == 2)
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(573681882 << 4 ^ 589107284) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909379629));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585481067))
				{
					if (displayInfo.FactorUnit == 2)
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643471084) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(548073628 ^ 548029844));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710567508))
				{
					if (displayInfo.FactorAmountFi == 2)
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(~1736524703 ^ -1736924780) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(2119356491 ^ 2119329091));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643333066))
				{
					if (displayInfo.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(data[11]) || !PersianDateHelper.IsHolidayName(data[14])))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(~1937898827 ^ -1938284736) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(2083407048 ^ 2083451328));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(348852848 ^ 348859032) && Utils.DisplayData.FactorRoll == 5)
				{
					if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(data[11]))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31829809) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080882108));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(-1517188674 ^ -1517178038) && Utils.DisplayData.FactorRoll == 6)
				{
					if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(data[11]))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(-533453086 ^ -533578986) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(-1170450040 ^ -1170412416));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97072000) && Utils.DisplayData.FactorRoll == 7)
				{
					if (displayInfo.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(data[11]))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(357530169 ^ 357132237) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(-247109128 ^ -247079696));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(867187413 ^ 867172853))
				{
					if (Utils.DisplayData.FactorRoll == 5)
					{
						if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(data[11]))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(1243677558 ^ 1244077698) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186166421));
						}
					}
					else if (Utils.DisplayData.FactorRoll == 6)
					{
						if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(data[11]))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073372697) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927207023));
						}
					}
					else if (Utils.DisplayData.FactorRoll == 7 && displayInfo.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(data[11]))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(730095703 ^ 729972131) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(~1937898827 ^ -1937852484));
					}
				}
				else if (text2 == Utils.DisplayData.TaxText)
				{
					if (displayInfo.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(data[14]))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133857572) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156355725));
					}
				}
				else if (text2 == StringTable2.StringTable.Lookup2(889421835 ^ 889436981))
				{
					// The last recognized name is always shown, like the num3 group but without
					// the count.
					stringBuilder.Append(StringTable2.StringTable.Lookup2(-118033059 ^ -118429527) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable2.StringTable.Lookup2(2083407048 ^ 2083451328));
				}
			}
			stringBuilder.Append(StringTable2.StringTable.Lookup2(9031849 ^ 9004773));
			// There is one table row per content entry. An empty content list skips the loop, so
			// content[0] is never read in that case.
			int num4 = 0;
			while (num4 < content.Count)
			{
				stringBuilder.Append(StringTable2.StringTable.Lookup2(-826427665 ^ -826474277));
				// The column count comes from the first row only. Every row must therefore be at
				// least as long as content[0], or IndexOutOfRangeException is thrown; extra cells
				// in a longer row are ignored. title must also reach that length.
				for (int j = 0; j < content[0].Length; j++)
				{
					// The row loop mirrors the header loop branch for branch but wraps cells in
					// pFonts[4]. A column's visibility test must match in both loops, or the
					// header and the cells no longer line up.
					if (title[j] == StringTable2.StringTable.Lookup2(-522773462 ^ -522764482))
					{
						if (displayInfo.FactorRow == 2)
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(2119356491 ^ 2119486911) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(-794325316 ^ -794346572));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(348852848 ^ 348858516))
					{
						if (displayInfo.FactorProductCode == 2)
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(1249911370 ^ 1250312126) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(2119356491 ^ 2119329091));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(9031849 ^ 9038049) || title[j] == StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97473000) || title[j] == StringTable2.StringTable.Lookup2(1728190951 ^ 1728087117))
					{
						// The same num3 as in the header goes into this cell, so each row's
						// always-shown group lines up with its header cell.
						stringBuilder.Append(StringTable2.StringTable.Lookup2(561009114 ^ 561410032) + num3.ToString() + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664636950) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(-1517188674 ^ -1517208394));
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622274998))
					{
						if (displayInfo.FactorCount == 2)
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-1199303703 ^ -1199436259) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(421746434 ^ 421782026));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(1655295272 ^ 1655305640))
					{
						if (displayInfo.FactorUnit == 2)
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-1199303703 ^ -1199436259) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309139696));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994070733))
					{
						if (displayInfo.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-442908773 ^ -442523025) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(244919069 ^ 244948501));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634890115))
					{
						// This uses the same start-time test as the header, including the case
						// where one of data[11] or data[14] fails IsHolidayName.
						if (displayInfo.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(data[11]) || !PersianDateHelper.IsHolidayName(data[14])))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819800814) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643366424));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(-118033059 ^ -118043211) && Utils.DisplayData.FactorRoll == 5)
					{
						if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(data[11]))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(691132387 ^ 691522071) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567433731));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(9031849 ^ 9038429) && Utils.DisplayData.FactorRoll == 6)
					{
						if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(data[11]))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-1125710762 ^ -1126098526) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(421746434 ^ 421782026));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672970547) && Utils.DisplayData.FactorRoll == 7)
					{
						if (displayInfo.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(data[11]))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-466206838 ^ -466607490) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(1814884123 ^ 1814845971));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(1365481352 ^ 1365486760))
					{
						// This is the second-name form of the FactorRoll-dependent column again,
						// with the same three switches and the same data[11] test as the header.
						if (Utils.DisplayData.FactorRoll == 5)
						{
							if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(data[11]))
							{
								stringBuilder.Append(StringTable2.StringTable.Lookup2(1243677558 ^ 1244077698) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065516501));
							}
						}
						else if (Utils.DisplayData.FactorRoll == 6)
						{
							if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(data[11]))
							{
								stringBuilder.Append(StringTable2.StringTable.Lookup2(867187413 ^ 867575585) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(-1116577348 ^ -1116547916));
							}
						}
						else if (Utils.DisplayData.FactorRoll == 7 && displayInfo.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(data[11]))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087125065) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97107328));
						}
					}
					else if (title[j] == Utils.DisplayData.TaxText)
					{
						if (displayInfo.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(data[14]))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457374076) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834916618));
						}
					}
					else if (title[j] == StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645912727))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(-533453086 ^ -533578986) + WrapWithFont(pFonts[4], PersianDateHelper.LocalizeDigitsForDisplay(content[num4][j])) + StringTable2.StringTable.Lookup2(-2010080951 ^ -2010108863));
					}
				}
				// This closes the current row before num4 advances, so each content entry yields
				// exactly one opening and one closing fragment.
				stringBuilder.Append(StringTable2.StringTable.Lookup2(~-673457799 ^ 673485002));
				num4++;
			}
			// flag becomes true when any summary value has something to show: data[4] or data[5]
			// failing IsHolidayName, or the data[9], data[14] or FactorRoll-dependent value with
			// its switch on. When flag stays false, the whole summary block is skipped.
			bool flag = false;
			if (!PersianDateHelper.IsHolidayName(data[4]))
			{
				flag = true;
			}
			if (!PersianDateHelper.IsHolidayName(data[5]))
			{
				flag = true;
			}
			if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(data[9]))
			{
				flag = true;
			}
			if (displayInfo.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(data[14]))
			{
				flag = true;
			}
			if (Utils.DisplayData.FactorRoll == 5)
			{
				if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(data[11]))
				{
					flag = true;
				}
			}
            else if (Utils.DisplayData.FactorRoll == 6)
            {
                if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(data[11]))
                {
                    flag = true;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 7 && displayInfo.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(data[11]))
            {
                flag = true;
            }
            if (flag)
			{
				// num5 starts at 3, grows with hidden columns using its own weights, and goes into
				// the summary caption cell beside cCaption[3]. When the data[9] line is absent,
				// FactorRoll 5 adds 3, and 6 or 7 add 4. Example: data[9] line present, FactorRoll
				// 6, FactorUnit off and everything else shown gives 3 + 1 = 4.
				int num5 = 3;
				// This condition is the negation of the data[9] test used for the flag and for the
				// data[9] line below, so each branch matches whether that line is printed.
				if (displayInfo.FactorCount != 2 || displayInfo.FactorDuration != 2 || PersianDateHelper.IsHolidayName(data[9]))
				{
					if (Utils.DisplayData.FactorRoll == 5)
					{
						num5 += 3;
					}
					else if (Utils.DisplayData.FactorRoll == 6)
					{
						num5 += 4;
					}
					else if (Utils.DisplayData.FactorRoll == 7)
					{
						num5 += 4;
					}
				}
				else
				{
					// With the data[9] line present, each hidden unit or fi column adds one. A
					// hidden DiscountUnit or ShopPrice column also adds one for FactorRoll 6 or 7,
					// while FactorRoll 5 adds nothing in this branch.
					if (displayInfo.FactorUnit != 2)
					{
						num5++;
					}
					if (displayInfo.FactorAmountFi != 2)
					{
						num5++;
					}
					if (Utils.DisplayData.FactorRoll == 6)
					{
						if (displayInfo.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(data[11]))
						{
							num5++;
						}
					}
					else if (Utils.DisplayData.FactorRoll == 7)
					{
						if (displayInfo.ShopPrice != 2 || PersianDateHelper.IsHolidayName(data[11]))
						{
							num5++;
						}
					}
				}
				// These additions apply in both branches and reuse the num3 tests for start time
				// and FactorServiceFi.
				if (displayInfo.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(data[11]) && PersianDateHelper.IsHolidayName(data[14])))
				{
					num5++;
				}
				if (displayInfo.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(data[14]))
				{
					num5++;
				}
				// For FactorRoll 5 the hidden end-time column adds two, the same weight it has in
				// num3. For 6 and 7 a hidden column adds one here.
				if (Utils.DisplayData.FactorRoll == 5)
				{
					if (displayInfo.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(data[11]))
					{
						num5 += 2;
					}
				}
				else if (Utils.DisplayData.FactorRoll == 6)
				{
					if (displayInfo.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(data[11]))
					{
						num5++;
					}
				}
				else if (Utils.DisplayData.FactorRoll == 7)
				{
					if (displayInfo.ShopPrice != 2 || PersianDateHelper.IsHolidayName(data[11]))
					{
						num5++;
					}
				}
				stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149860375));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(1814884123 ^ 1814745393) + num5.ToString() + StringTable2.StringTable.Lookup2(348852848 ^ 348998618) + WrapWithFont(pFonts[3], cCaption[3]) + StringTable2.StringTable.Lookup2(~-634742482 ^ 634770393));
				if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(data[9]))
				{
					// The data[9] value goes through FormatDisplayNumberSeparated rather than
					// LocalizeDigitsForDisplay before wrapping. A fragment chosen by how many of
					// the following columns are shown comes after it.
					stringBuilder.Append(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455637515) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(data[9])) + StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51582396));
					if (Utils.DisplayData.FactorRoll == 5)
					{
						// For FactorRoll 5, both unit and fi shown picks one fragment, exactly one
						// shown picks another, and neither shown appends nothing.
						if (displayInfo.FactorUnit==2 && displayInfo.FactorAmountFi==2)
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797851545));
						}
						else if (displayInfo.FactorUnit==2 || displayInfo.FactorAmountFi==2)
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819817750));
						}
					}
					else if (Utils.DisplayData.FactorRoll == 6)
					{
						// Three tiers are tested top-down and the first match wins: all three
						// columns shown, any two shown, or at least one shown. DiscountUnit counts
						// only when data[11] fails IsHolidayName in the first two tiers, but
						// DiscountUnit being 2 alone satisfies the last tier.
						if (displayInfo.FactorUnit==2 && displayInfo.FactorAmountFi==2 && displayInfo.DiscountUnit==2 && !PersianDateHelper.IsHolidayName(data[11]))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(1249911370 ^ 1250326642));
						}
						else if ((displayInfo.FactorUnit==2 && displayInfo.FactorAmountFi==2) || (displayInfo.FactorUnit==2 && displayInfo.DiscountUnit==2 && !PersianDateHelper.IsHolidayName(data[11])) || (displayInfo.FactorAmountFi==2 && displayInfo.DiscountUnit==2 && !PersianDateHelper.IsHolidayName(data[11])))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126366072));
						}
						else if (displayInfo.FactorUnit==2 || displayInfo.FactorAmountFi==2 || displayInfo.DiscountUnit==2)
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354326164));
						}
					}
					else if (Utils.DisplayData.FactorRoll == 7)
					{
						// FactorRoll 7 uses the same three tiers with ShopPrice in place of
						// DiscountUnit.
						if (displayInfo.FactorUnit==2 && displayInfo.FactorAmountFi==2 && displayInfo.ShopPrice==2 && !PersianDateHelper.IsHolidayName(data[11]))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774622604));
						}
						else if ((displayInfo.FactorUnit==2 && displayInfo.FactorAmountFi==2) || (displayInfo.FactorUnit==2 && displayInfo.ShopPrice==2 && !PersianDateHelper.IsHolidayName(data[11])) || (displayInfo.FactorAmountFi==2 && displayInfo.ShopPrice==2 && !PersianDateHelper.IsHolidayName(data[11])))
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455620151));
						}
						else if (displayInfo.FactorUnit==2 || displayInfo.FactorAmountFi==2 || displayInfo.ShopPrice==2)
						{
							stringBuilder.Append(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834513422));
						}
					}
				}
				// The data[10] line is shown under the same test that keeps the start-time column
				// visible.
				if (displayInfo.FactorStartTime == 2)
				{
					if (!PersianDateHelper.IsHolidayName(data[11]) || !PersianDateHelper.IsHolidayName(data[14]))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1150276055) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(data[10])) + StringTable2.StringTable.Lookup2(-575178223 ^ -575156455));
					}
				}
				// FactorRoll 5 prints both data[11] and data[13]. FactorRoll 6 and 7 print only
				// data[13], each under its own switch and the data[11] test.
				if (Utils.DisplayData.FactorRoll == 5)
				{
					if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(data[11]))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622660660) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(data[11])) + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080882108));
						stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596357225) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(data[13])) + StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994107177));
					}
				}
				else if (Utils.DisplayData.FactorRoll == 6)
				{
					if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(data[11]))
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(-442908773 ^ -442523025) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(data[13])) + StringTable2.StringTable.Lookup2(889421835 ^ 889402627));
					}
				}
				else if (Utils.DisplayData.FactorRoll == 7 && displayInfo.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(data[11]))
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51756360) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(data[13])) + StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819692050));
				}
				if (displayInfo.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(data[14]))
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844501948) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(data[14])) + StringTable2.StringTable.Lookup2(380356943 ^ 380337223));
				}
				// The data[3] line is always the last line of the summary block, followed by the
				// fragment that closes the block.
				stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186516585) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(data[3])) + StringTable2.StringTable.Lookup2(1038698295 ^ 1038742079));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(-1199303703 ^ -1199266395));
			}
			// The data[4] and data[5] lines are tested again on their own. They print whether or
			// not other summary values were present, and either one also forces the summary block
			// above.
			if (!PersianDateHelper.IsHolidayName(data[4]))
			{
				stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491544326) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(cCaption[4])) + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080451450) + PersianDateHelper.FormatDisplayNumberSeparated(data[4]) + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080882344));
			}
			if (!PersianDateHelper.IsHolidayName(data[5]))
			{
				stringBuilder.Append(StringTable2.StringTable.Lookup2(1585647607 ^ 1585796491) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(cCaption[5])) + StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731219649) + PersianDateHelper.FormatDisplayNumberSeparated(data[5]) + StringTable2.StringTable.Lookup2(1365481352 ^ 1365451156));
			}
			// The cCaption[6] and data[6] line is unconditional; both parts are digit-localized
			// and wrapped in pFonts[3].
			stringBuilder.Append(StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937435379) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[6])) + StringTable2.StringTable.Lookup2(2083407048 ^ 2083022598) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(data[6])) + StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801395136));
			// The amount-in-letters line uses index 7 and needs FactorAmountLetter to be 2.
			if (displayInfo.FactorAmountLetter == 2)
			{
				stringBuilder.Append(StringTable2.StringTable.Lookup2(-2070451564 ^ -2070860848) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[7])) + StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982001766) + PersianDateHelper.LocalizeDigitsForDisplay(data[7]) + StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844868692));
			}
			// The profit line uses index 12 and needs both ShowYourProfit to be 2 and data[12] to
			// fail IsHolidayName.
			if (displayInfo.ShowYourProfit == 2 && !PersianDateHelper.IsHolidayName(data[12]))
			{
                stringBuilder.Append(StringTable2.StringTable.Lookup2(712108258 ^ 712487582) + WrapWithFont(pFonts[3], PersianDateHelper.FormatDisplayNumberSeparated(cCaption[12])) + StringTable2.StringTable.Lookup2(712108258 ^ 712493868) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(data[12])) + StringTable2.StringTable.Lookup2(1334450061 ^ 1334485393));
			}
			// sCaption is inserted as given, with no font wrapping or digit localization.
			stringBuilder.Append(sCaption);
			// The debtor lines are read only when cCaption has more than 16 entries. When the
			// letter switch is on but FactorDebtor is off, the letter line shows index 16 instead
			// of 17.
			if (cCaption.Count > 16)
			{
				if (displayInfo.FactorDebtor == 2)
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126366222) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[16])) + StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308691688) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(data[16])) + StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186167169));
				}
				if (displayInfo.FactorDebtor == 2 && displayInfo.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(-671886171 ^ -671771167) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[17])) + StringTable2.StringTable.Lookup2(1348571757 ^ 1348581943) + PersianDateHelper.LocalizeDigitsForDisplay(data[17]) + StringTable2.StringTable.Lookup2(-1457249936 ^ -1457219732));
				}
				else if (displayInfo.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(~-673457799 ^ 673343426) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[16])) + StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186134983) + PersianDateHelper.LocalizeDigitsForDisplay(data[16]) + StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237034142));
				}
			}
			// The description is skipped when data[8] is the empty string. Otherwise, each
			// occurrence of one looked-up fragment is replaced by another before the digits are
			// localized.
			if (displayInfo.FactorDesc == 2 && !(data[8]==""))
			{
				stringBuilder.Append(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7003027) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[8])) + StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088449468) + PersianDateHelper.LocalizeDigitsForDisplay(data[8].Replace(StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643316244), StringTable2.StringTable.Lookup2(-794325316 ^ -794346510))) + StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634857801));
			}
			// Entry 1 of SignDescList drives the extra description and the whole signature block,
			// so that list needs at least two entries.
			if (displayInfo.SignDescList[1].DescEnable && !(displayInfo.SignDescList[1].Desc==""))
			{
				stringBuilder.Append(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7003027) + PersianDateHelper.LocalizeDigitsForDisplay(displayInfo.SignDescList[1].Desc.Replace(StringTable2.StringTable.Lookup2(421746434 ^ 421735950), StringTable2.StringTable.Lookup2(1365481352 ^ 1365451462))) + StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774709672));
			}
			// The TpUID line uses index 15 and is skipped when data[15] is empty.
			if (displayInfo.TpUID == 2 && !(data[15]==""))
			{
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850512869) + WrapWithFont(pFonts[3], PersianDateHelper.LocalizeDigitsForDisplay(cCaption[15])) + StringTable2.StringTable.Lookup2(1642814435 ^ 1642820537) + PersianDateHelper.LocalizeDigitsForDisplay(data[15]) + StringTable2.StringTable.Lookup2(357530169 ^ 357551141));
			}
			if (displayInfo.SignDescList[1].SignEnable)
			{
				// text3 defaults to a fixed fragment. With digital signing on, it is rebuilt from
				// num times 0.4 and the application directory.
				string text3 = StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725071010);
				if (displayInfo.SignDescList[1].SignDigitalEnable)
				{
					// double.ToString uses the current culture. num 74 gives "29.6", or "29,6"
					// under a comma-decimal culture, so the text that is embedded depends on
					// culture.
					text3 = StringTable2.StringTable.Lookup2(-247109128 ^ -247243020) + (num*0.4).ToString() + StringTable2.StringTable.Lookup2(691132387 ^ 691527845) + AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(~-426912845 ^ 427060656);
				}
				// When stat contains a looked-up fragment, text3 sits right after Sign1 in the
				// first row. Otherwise, it follows the last signature of the first row: Sign1 for
				// one signature, Sign2 for two to four. Sign3 and Sign4 go in a second row in both
				// layouts.
				if (stat.Contains(StringTable2.StringTable.Lookup2(1442047641 ^ 1442161847)))
				{
					// A SignCount outside 1 to 4 matches no branch, and only the text3 computation
					// takes effect.
					if (displayInfo.SignDescList[1].SignCount == 1)
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(1814884123 ^ 1814736161) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(1078350760 ^ 1078388454) + text3 + StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937443713));
					}
					else if (displayInfo.SignDescList[1].SignCount == 2)
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190584756) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(2083407048 ^ 2083451270) + text3 + StringTable2.StringTable.Lookup2(1038698295 ^ 1039074147) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(691132387 ^ 691535455));
					}
					else if (displayInfo.SignDescList[1].SignCount == 3)
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455627205) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(-826427665 ^ -826473567) + text3 + StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190583262) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(-794325316 ^ -794712320));
						stringBuilder.Append(StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32820318) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1665050706));
					}
					else if (displayInfo.SignDescList[1].SignCount == 4)
					{
						stringBuilder.Append(StringTable2.StringTable.Lookup2(-1432625342 ^ -1432511112) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(1585647607 ^ 1585691321) + text3 + StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774624224) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(1814884123 ^ 1814742695));
						stringBuilder.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1077940626) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(2119356491 ^ 2119472807) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign4) + StringTable2.StringTable.Lookup2(1442047641 ^ 1442172709));
					}
				}
				else if (displayInfo.SignDescList[1].SignCount == 1)
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984661778) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878449927) + text3 + StringTable2.StringTable.Lookup2(-1517188674 ^ -1516778688));
				}
				else if (displayInfo.SignDescList[1].SignCount == 2)
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731211573) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(~1736524703 ^ -1736902004) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(-1078188147 ^ -1078160701) + text3 + StringTable2.StringTable.Lookup2(9031849 ^ 9004725));
				}
				else if (displayInfo.SignDescList[1].SignCount == 3)
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(-1334629016 ^ -1334481070) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(~-673457799 ^ 673341546) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(-1612147698 ^ -1612177088) + text3 + StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927207803));
					stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819819808) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(-1432625342 ^ -1432511964));
				}
				else if (displayInfo.SignDescList[1].SignCount == 4)
				{
					stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672607745) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign1) + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643461620) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign2) + StringTable2.StringTable.Lookup2(348852848 ^ 348890942) + text3 + StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560399786));
					stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731211573) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign3) + StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491895196) + WrapWithFont(pFonts[3], displayInfo.SignDescList[1].Sign4) + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97460684));
				}
			}
			stringBuilder.Append(StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572869587));
			// The contact footer tests Tel and Address against 3, unlike the other switches. It is
			// emitted only when at least one of them is 3.
			if (displayInfo.Tel == 3 || displayInfo.Address == 3)
			{
				// text4 collects the phone text (pFonts[1], digits localized), then the address
				// text (pFonts[2], not localized). Each is followed by its own fragment, and the
				// result is placed between the footer's opening and closing fragments.
				string text4 = "";
				if (displayInfo.Tel == 3)
				{
					text4 = text4 + WrapWithFont(pFonts[1], PersianDateHelper.LocalizeDigitsForDisplay(displayInfo.TelText)) + StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556724);
				}
				if (displayInfo.Address == 3)
				{
					text4 = text4 + WrapWithFont(pFonts[2], displayInfo.AddressText) + StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585447077);
				}
				stringBuilder.Append(StringTable2.StringTable.Lookup2(1348571757 ^ 1348543511));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087146899) + text4 + StringTable2.StringTable.Lookup2(-1432625342 ^ -1432655286));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(1334450061 ^ 1334485729));
			}
			if (displayInfo.PrintDate == 2)
			{
				// text5 defaults to one fragment and switches to another when PrintDateColor is 1.
				// It is placed next to text from the logo block.
				string text5 = StringTable2.StringTable.Lookup2(~-673457799 ^ 673486698);
				if (displayInfo.PrintDateColor == 1)
				{
					text5 = StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107418903);
				}
				stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326788772) + text5 + StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558411373) + text + StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065517647));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(-533453086 ^ -533424054));
				// The clock time comes from DateTime.Now with a looked-up format string. The date
				// comes from PersianDateHelper.FormatDateForDisplay on DateTime.Today, and both
				// are digit-localized.
				stringBuilder.Append(StringTable2.StringTable.Lookup2(387941899 ^ 387922251) + PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString(StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982037858))) + StringTable2.StringTable.Lookup2(-2070451564 ^ -2070424110) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(DateTime.Today)));
				stringBuilder.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228414270));
			}
			// The closing fragments reuse text from BuildFishLogoBlock and embed
			// ProgramSettings.MakerName unmodified, then the builder's contents are returned as
			// one string.
			stringBuilder.Append(StringTable2.StringTable.Lookup2(-1432625342 ^ -1432657882) + text + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643363644));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731642683));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(2083407048 ^ 2083453536) + AppState.ProgramSettings.MakerName + StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572870085));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(-328072437 ^ -328026809));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(~1950041113 ^ -1950085760));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982029328));
			return stringBuilder.ToString();
		}
	}
}
