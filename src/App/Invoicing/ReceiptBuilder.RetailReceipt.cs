/*
 * Builds a complete receipt as one string by appending fragments to a single StringBuilder in a
 * fixed top-to-bottom order. That order is the title, the number and date line, a header row, one
 * body row per entry of rows, an optional totals row, labelled amount lines, notes, signatures and
 * contact details, with BuildReceiptFooter's output first and BuildCompanyFooter's output last.
 * Almost all fixed text comes from StringTable.Lookup2, and each optional part is gated by a
 * setting of ValdaLor.Code.Utils.DisplayData, usually by testing whether it equals 2. The fonts
 * and the string returned through BuildReceiptFooter's out parameters are shared by every later
 * step, so that call has to come first. The spans computed up front (x, y, z and num) must agree
 * with the cells that the later loops actually write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using AppState;
using PersianDateUtilities;
using StringTable2;

namespace App.Invoicing
{
	internal partial class ReceiptBuilder : ReceiptPrinting.ReceiptBuilder
	{
		/// <summary>
		/// Returns the finished receipt text. isA4 picks whether FactorA4 or FactorA5 is the layout
		/// mode, and modes 5, 6 and 7 each add one group of extra columns and totals. values is
		/// read by position: indexes 2, 4, 5 and 6 are always read, and the others are read only
		/// when settings require them, up to index 16. When rows is not empty, columns must hold at
		/// least rows[0].Length names.
		/// </summary>
		public static string BuildReceipt(string title, List<string> columns, List<string[]> rows, bool isA4, List<string> captions, List<string> values, string extraHtml)
		{
			// The title is compared against several StringTable.Lookup2 entries and, on an exact
			// match, replaced by another entry. The five groups are tested in order and the first
			// match wins, so a title that matches none is used unchanged. The remapped title is
			// what appears in the heading and what the signature block later tests with Contains.
			if (title == StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488097166) || title == StringTable.Lookup2(-412943771 >> 3 ^ -51767416) || title == StringTable.Lookup2(-826427665 ^ -826540543))
			{
				title = StringTable.Lookup2(~-2065560286 ^ 2065415153);
			}
			else if (title == StringTable.Lookup2(-2012406903 ^ -2012259295))
			{
				title = StringTable.Lookup2(573681882 << 4 ^ 589120742);
			}
			else if (title == StringTable.Lookup2(421746434 ^ 421601056))
			{
				title = StringTable.Lookup2(-1199303703 ^ -1199416649);
			}
			else if (title == StringTable.Lookup2(742088190 ^ 741939720))
			{
				title = StringTable.Lookup2(-1170450040 ^ -1170599922);
			}
			else if (title == StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487700508))
			{
				title = StringTable.Lookup2(-1612147698 ^ -1611735646);
			}
			// FactorNumber, FactorDate and most other flags are read through this local. FactorA4,
			// FactorA5 and TaxText are instead read through ValdaLor.Code.Utils.DisplayData each
			// time they are tested.
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			// This is a placeholder that BuildReceiptFooter replaces through its out parameter.
			// The returned string comes back at the very end as the argument to
			// BuildCompanyFooter.
			string none = "";
			// The out argument on the next line replaces this five-element array before any index
			// is read, so its initial contents never matter.
			Font[] fonts = new Font[5];
			StringBuilder stringBuilder = new StringBuilder();
			// This call must run before any other append because it supplies the fonts that every
			// WrapWithFont call below indexes. In this method index 4 is used for body cells and
			// the DescribeFont call, index 3 for the title, captions and totals, and indexes 1 and
			// 2 for telephone and address text.
			stringBuilder.Append(ReceiptBuilder.BuildReceiptFooter(isA4, out fonts, out none));
			// DescribeFont is applied to fonts[4], the same font later used for every body cell,
			// and its result is placed between two fixed fragments.
			stringBuilder.Append(StringTable.Lookup2(1334450061 ^ 1334599235) + ReceiptBuilder.DescribeFont(fonts[4]) + StringTable.Lookup2(-1731314867 << 2 ^ 1664637148));
			stringBuilder.Append(StringTable.Lookup2(334087815 << 3 ^ -1622660044));
			stringBuilder.Append(StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558409263));
			// The digits of the remapped title are localized by LocalizeDigitsForDisplay before it
			// is wrapped in fonts[3].
			stringBuilder.Append(StringTable.Lookup2(380356943 ^ 380499105) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086774965));
			stringBuilder.Append(StringTable.Lookup2(-1455774207 ^ -1455812531));
			stringBuilder.Append(StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126195332));
			// x and y are the numbers inserted into the number and date fragments. Each starts at
			// 5 or 6 and becomes 11 when the other item is hidden, so a lone item carries 11, and
			// when both are shown 5 + 6 also sum to 11. Example: FactorNumber is 2 and FactorDate
			// is not 2, so x becomes 11 and only the number fragment is written, carrying 11.
			int x = 5;
			int y = 6;
			if (displayData.FactorNumber != 2)
			{
				y = 11;
			}
			if (displayData.FactorDate != 2)
			{
				x = 11;
			}
			if (displayData.FactorNumber == 2)
			{
				// This is written only when FactorNumber is 2, so values[0] is read only in that
				// case. Its caption is a fixed entry, and x is inserted as a decimal number.
				stringBuilder.Append(StringTable.Lookup2(-118033059 ^ -118437001) + x.ToString() + StringTable.Lookup2(~-426912845 ^ 427058784) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1420702437 << 6 ^ -730526626))) + PersianDateHelper.LocalizeDigitsForDisplay(values[0]) + StringTable.Lookup2(1598480113 << 3 ^ -97107328));
			}
			if (displayData.FactorDate == 2)
			{
				// This follows the same pattern for the date, taking values[1] and the span y, and
				// is written only when FactorDate is 2.
				stringBuilder.Append(StringTable.Lookup2(691132387 ^ 691530185) + y.ToString() + StringTable.Lookup2(-729601527 ^ -729456603) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1246767378 << 1 ^ 1801054062))) + PersianDateHelper.LocalizeDigitsForDisplay(values[1]) + StringTable.Lookup2(991211718 >> 6 ^ 15525835));
			}
			stringBuilder.Append(StringTable.Lookup2(387309567 << 6 ^ -982038132));
			// The caption for the third line defaults to one entry and switches to another when
			// captions[2] matches a specific entry, so captions needs at least three items on
			// every call.
			string text = StringTable.Lookup2(1146942448 ^ 1146796338);
			if (captions[2] == StringTable.Lookup2(-1199303703 ^ -1199297867))
			{
				text = StringTable.Lookup2(-522773462 ^ -523151618);
			}
			stringBuilder.Append(StringTable.Lookup2(-607325066 ^ -607370686));
			// values[2] is always read here. Two Replace substitutions are chained on it, so the
			// second runs on the output of the first, and only then are its digits localized.
			stringBuilder.Append(StringTable.Lookup2(573681882 << 4 ^ 589121352) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text)) + PersianDateHelper.LocalizeDigitsForDisplay(values[2].Replace(StringTable.Lookup2(-1902196576 >> 5 ^ -59360091), StringTable.Lookup2(730095703 ^ 729951023)).Replace(StringTable.Lookup2(-442758292 << 4 ^ 1505917962), StringTable.Lookup2(545179590 ^ 544771142))) + StringTable.Lookup2(~-426912845 ^ 426940740));
			stringBuilder.Append(StringTable.Lookup2(-(1326812496) ^ -1326791428));
			int z = 1;
			if (displayData.FactorRow != 2)
			{
				z++;
			}
			if (displayData.FactorProductCode != 2)
			{
				z++;
			}
			if (displayData.FactorCount != 2)
			{
				z++;
			}
			if (displayData.FactorUnit != 2)
			{
				z++;
			}
			if (displayData.FactorAmountFi != 2)
			{
				z++;
			}
			if (displayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(values[11]) && PersianDateHelper.IsHolidayName(values[14])))
			{
				z++;
			}
			if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(values[14]))
			{
				z++;
			}
			if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
			{
				if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[11]))
				{
					z += 2;
				}
			}
			else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
			{
				if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
				{
					z += 2;
				}
			}
			else if (((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7)) && (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11])))
			{
				z += 2;
			}
			// This opens the header row. A column name that matches none of the tests below
			// produces no cell at all and is not counted in z.
			stringBuilder.Append(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986345));
			// Header cells follow the order of columns, not a fixed order. Each name is compared
			// against entries and written only when its setting allows it.
			foreach (string text2 in columns)
			{
				if (text2 == StringTable.Lookup2(-575178223 ^ -575192507))
				{
					if (displayData.FactorRow == 2)
					{
						// Optional header cells appear only when their setting is 2, and the label
						// is a fixed entry rather than the column name itself.
						stringBuilder.Append(StringTable.Lookup2(-764666117 ^ -764794733) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1532040164 ^ -1532441204))) + StringTable.Lookup2(-(634888021) ^ -634858077));
					}
				}
				else if (text2 == StringTable.Lookup2(561009114 ^ 561015226))
				{
					if (displayData.FactorProductCode == 2)
					{
						stringBuilder.Append(StringTable.Lookup2((-884483533 + -407305430) ^ -1291392007) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-812114351 << 6 ^ -436084790))) + StringTable.Lookup2(742088190 ^ 742123766));
					}
				}
				else if (text2 == StringTable.Lookup2(1038698295 ^ 1038712579) || text2 == StringTable.Lookup2(-1532040164 ^ -1532439778) || text2 == StringTable.Lookup2(1243677558 ^ 1243848378) || text2 == StringTable.Lookup2(-328072437 ^ -328058781))
				{
					// Any of the four names on the line above writes this cell, always, with span
					// z and one shared fixed label. If columns held more than one of these names,
					// each would get its own cell of width z.
					stringBuilder.Append(StringTable.Lookup2(-1532040164 ^ -1532440010) + z.ToString() + StringTable.Lookup2(-1366920404 ^ -1367315640) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(~1736524703 ^ -1736902714))) + StringTable.Lookup2(~-1491170171 ^ 1491191410));
				}
				else if (text2 == StringTable.Lookup2(1728190951 ^ 1728192917) || text2 == StringTable.Lookup2(1598480113 << 3 ^ -97072122))
				{
					// Either of the two names on the line above maps to the same count column,
					// gated only by FactorCount.
					if (displayData.FactorCount == 2)
					{
						stringBuilder.Append(StringTable.Lookup2(-1532040164 ^ -1532431358) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-729601527 ^ -729456181))) + StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086774965));
					}
				}
				else if (text2 == StringTable.Lookup2(561009114 ^ 561015130))
				{
					if (displayData.FactorUnit == 2)
					{
						stringBuilder.Append(StringTable.Lookup2(~-2065560286 ^ 2065427139) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-575178223 ^ -575589949))) + StringTable.Lookup2(-412943771 >> 3 ^ -51582396));
					}
				}
				else if (text2 == StringTable.Lookup2(691132387 ^ 691138415))
				{
					if (displayData.FactorAmountFi == 2)
					{
						stringBuilder.Append(StringTable.Lookup2(742088190 ^ 742213088) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-1366920404 ^ -1367328526))) + StringTable.Lookup2(-(1710557888) ^ -1710604216));
					}
				}
				else if (text2 == StringTable.Lookup2(-1170450040 ^ -1170448034))
				{
					// The cell is shown when FactorStartTime is 2, unless IsHolidayName is true
					// for both values[11] and values[14].
					if (displayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(values[11]) || !PersianDateHelper.IsHolidayName(values[14])))
					{
						stringBuilder.Append(StringTable.Lookup2((-139598377 - -700042719) ^ 560049064) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(1334450061 ^ 1334598779))) + StringTable.Lookup2(421746434 ^ 421782026));
					}
				}
				else
				{
					// In mode 5 the column is either skipped or written, and continue ends the
					// tests for that name either way. In any other mode the name falls through to
					// the checks that follow, and if none of them match, nothing is written.
					if (text2 == StringTable.Lookup2(-(1332624635) ^ -1332610067) || text2 == StringTable.Lookup2(1365481352 ^ 1365486626))
					{
						if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
						{
							if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[11]))
							{
								continue;
							}
							stringBuilder.Append(StringTable.Lookup2(722281374 + 97391484 ^ 819801860) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-(1326812496) ^ -1326694752))) + StringTable.Lookup2(1875642110 >> 1 ^ 937866871));
							continue;
						}
					}
					if (text2 == StringTable.Lookup2(-826427665 ^ -826438067))
					{
						if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
						{
							if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
							{
								continue;
							}
							stringBuilder.Append(StringTable.Lookup2(-607325066 ^ -607458200) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(9031849 ^ 9411725))) + StringTable.Lookup2(-581114260 << 3 ^ -353925528));
							continue;
						}
					}
					// This has the same structure for mode 7, gated by ShopPrice together with
					// values[11].
					if (text2 == StringTable.Lookup2(-812114351 << 6 ^ -435704582))
					{
						if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
						{
							if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11]))
							{
								continue;
							}
							stringBuilder.Append(StringTable.Lookup2(~-2065560286 ^ 2065427139) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126369010))) + StringTable.Lookup2(561009114 ^ 561046738));
							continue;
						}
					}
					// This column belongs to whichever of modes 5, 6 or 7 is active and uses that
					// mode's setting plus values[11]. In any other mode it is dropped without a
					// cell.
					if (text2 == StringTable.Lookup2(-1612147698 ^ -1612141320))
					{
						if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
						{
							if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[11]))
							{
								stringBuilder.Append(StringTable.Lookup2(~-426912845 ^ 427045970) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133845130))) + StringTable.Lookup2(1642814435 ^ 1642852075));
							}
						}
						else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
						{
							if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
							{
								stringBuilder.Append(StringTable.Lookup2(-1334629016 ^ -1334495882) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2((534317242 + 240422650) ^ 774626286))) + StringTable.Lookup2(~1736524703 ^ -1736570520));
							}
						}
						else if (((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7)) && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
						{
							stringBuilder.Append(StringTable.Lookup2(334087815 << 3 ^ -1622660058) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-(-1107389721) ^ 1107763523))) + StringTable.Lookup2(227547877 >> 5 ^ 7091679));
						}
					}
					else if (text2 == ValdaLor.Code.Utils.DisplayData.TaxText)
					{
						if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[14]))
						{
							// Unlike the other header cells, this label is the column name itself,
							// text2, with its digits localized.
							stringBuilder.Append(StringTable.Lookup2(387941899 ^ 387554837) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(text2)) + StringTable.Lookup2(742088190 ^ 742123766));
						}
					}
					else if (text2 == StringTable.Lookup2(561009114 ^ 561014976) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(-1627274707 << 2 ^ 2080849704))
					{
						// This column is recognised by a name built from two entries around
						// CurrencyLabel.Currency, so a name matches only when it contains the
						// current currency text in that position. It has no display setting and is
						// always written.
						stringBuilder.Append(StringTable.Lookup2(722281374 + 97391484 ^ 819801860) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596336923) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(~-673457799 ^ 673452314))) + StringTable.Lookup2(-2028777786 >> 6 ^ -31655885));
					}
				}
			}
			// This closes the header row, and the next line opens the body.
			stringBuilder.Append(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385105));
			stringBuilder.Append(StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126349552));
			// One body row is written per element of rows. An empty list writes no body rows and
			// never reads rows[0].
			for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
			{
				stringBuilder.Append(StringTable.Lookup2(1814884123 ^ 1814845743));
				// The inner bound is rows[0].Length for every row, so each row needs at least that
				// many cells and columns needs at least that many names. Otherwise indexing throws
				// IndexOutOfRangeException or ArgumentOutOfRangeException. Cells are paired with
				// column names purely by position.
				for (int columnIndex = 0; columnIndex < rows[0].Length; columnIndex++)
				{
					// The body repeats the header's tests column by column, so a cell is written
					// exactly when its header cell was. Changing a condition in one loop without
					// the other would place cells under the wrong headings.
					if (columns[columnIndex] == StringTable.Lookup2(334087815 << 3 ^ -1622274964))
					{
						if (displayData.FactorRow == 2)
						{
							// Body cells use fonts[4] instead of fonts[3] and pass through
							// LocalizeDigitsForDisplay only, with no number separation.
							stringBuilder.Append(StringTable.Lookup2(-812114351 << 6 ^ -436086542) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(2083407048 ^ 2083451328));
						}
					}
					else if (columns[columnIndex] == StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850406593))
					{
						if (displayData.FactorProductCode == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(-(1332624635) ^ -1332224271) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(387309567 << 6 ^ -982037816));
						}
					}
					else if (columns[columnIndex] == StringTable.Lookup2(41454543 + -1413993817 ^ -1372549566) || columns[columnIndex] == StringTable.Lookup2(-(-1107389721) ^ 1107776027) || columns[columnIndex] == StringTable.Lookup2(-1116577348 ^ -1116668816) || columns[columnIndex] == StringTable.Lookup2(-607325066 ^ -607334626))
					{
						stringBuilder.Append(StringTable.Lookup2(-575178223 ^ -575585221) + z.ToString() + StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558547197) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(-1896047627 >> 3 ^ -237033866));
					}
					else if (columns[columnIndex] == StringTable.Lookup2(-442908773 ^ -442923031) || columns[columnIndex] == StringTable.Lookup2(712108258 ^ 712102764))
					{
						if (displayData.FactorCount == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(~1660557078 ^ -1660685027) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(65346761 >> 1 ^ 32652140));
						}
					}
					else if (columns[columnIndex] == StringTable.Lookup2(545179590 ^ 545193798))
					{
						if (displayData.FactorUnit == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(348852848 ^ 348983172) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(380356943 ^ 380337223));
						}
					}
					else if (columns[columnIndex] == StringTable.Lookup2(-(1710557888) ^ -1710567988))
					{
						if (displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(-1199303703 ^ -1199436259) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(-1125710762 ^ -1125666466));
						}
					}
					else if (columns[columnIndex] == StringTable.Lookup2(-764666117 ^ -764664275))
					{
						if (displayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(values[11]) || !PersianDateHelper.IsHolidayName(values[14])))
						{
							stringBuilder.Append(StringTable.Lookup2(1078350760 ^ 1077956188) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(-1420702437 << 6 ^ -730598456));
						}
					}
					else
					{
						if (columns[columnIndex] == StringTable.Lookup2(~-2065560286 ^ 2065549877) || columns[columnIndex] == StringTable.Lookup2(~595789524 ^ -595803519))
						{
							if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
							{
								if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[11]))
								{
									continue;
								}
								stringBuilder.Append(StringTable.Lookup2(1728190951 ^ 1728316435) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(-1078188147 ^ -1078160763));
								continue;
							}
						}
						if (columns[columnIndex] == StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488098228))
						{
							if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
							{
								if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
								{
									continue;
								}
								stringBuilder.Append(StringTable.Lookup2(1984809768 ^ 1984681692) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(-575178223 ^ -575156455));
								continue;
							}
						}
						if (columns[columnIndex] == StringTable.Lookup2((722281374 + 97391484) ^ 819662752))
						{
							if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
							{
								if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11]))
								{
									continue;
								}
								stringBuilder.Append(StringTable.Lookup2(2119356491 ^ 2119486911) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2((722281374 + 97391484) ^ 819692050));
								continue;
							}
						}
						if (columns[columnIndex] == StringTable.Lookup2((491623126 - -305845115) ^ 797466279))
						{
							if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
							{
								if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[11]))
								{
									stringBuilder.Append(StringTable.Lookup2(1814884123 ^ 1814754031) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(348852848 ^ 348891000));
								}
							}
							else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
							{
								if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
								{
									stringBuilder.Append(StringTable.Lookup2(-2028777786 >> 6 ^ -31829809) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(~-1844887625 ^ 1844868416));
								}
							}
							else if (((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7)) && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
							{
								stringBuilder.Append(StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491507166) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(334087815 << 3 ^ -1622245072));
							}
						}
						else if (columns[columnIndex] == ValdaLor.Code.Utils.DisplayData.TaxText)
						{
							if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[14]))
							{
								stringBuilder.Append(StringTable.Lookup2(~1950041113 ^ -1950177774) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(387941899 ^ 387920643));
							}
						}
						else if (columns[columnIndex] == StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133735882) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(-442758292 << 4 ^ 1505788252))
						{
							// The currency cell is always written when its name matches, just as
							// in the header.
							stringBuilder.Append(StringTable.Lookup2(~1937898827 ^ -1938284736) + ReceiptBuilder.WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(rows[rowIndex][columnIndex])) + StringTable.Lookup2(-1366920404 ^ -1366899164));
						}
					}
				}
				// This closes the current body row before the next row index.
				stringBuilder.Append(StringTable.Lookup2(-1896047627 >> 3 ^ -237034190));
			}
			bool flag = false;
			if (!PersianDateHelper.IsHolidayName(values[4]))
			{
				flag = true;
			}
			if (!PersianDateHelper.IsHolidayName(values[5]))
			{
				flag = true;
			}
			if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(values[9]))
			{
				flag = true;
			}
			if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[14]))
			{
				flag = true;
			}
			if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
			{
				if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[11]))
				{
					flag = true;
				}
			}
			else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
			{
				if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
				{
					flag = true;
				}
			}
			else if (((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7)) && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
			{
				flag = true;
			}
			if (flag)
			{
				// num is the span of the leading label cell of the totals row and starts at 3.
				// When the values[9] cell is not written, mode 5 adds 3 and modes 6 and 7 add 4.
				// Example: the values[9] cell is absent, the mode is 5, FactorStartTime is not 2,
				// and the service and end-time cells are shown, giving 3 + 3 + 1 = 7.
				int num = 3;
				if (displayData.FactorCount != 2 || displayData.FactorDuration != 2 || PersianDateHelper.IsHolidayName(values[9]))
				{
					if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
					{
						num += 3;
					}
					else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
					{
						num += 4;
					}
					else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
					{
						num += 4;
					}
				}
				else
				{
					if (displayData.FactorUnit != 2)
					{
						num++;
					}
					if (displayData.FactorAmountFi != 2)
					{
						num++;
					}
					if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
					{
						if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
						{
							num++;
						}
					}
					else if (((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7)) && (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11])))
					{
						num++;
					}
				}
				if (displayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(values[11]) && PersianDateHelper.IsHolidayName(values[14])))
				{
					num++;
				}
				if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(values[14]))
				{
					num++;
				}
				if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
				{
					if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(values[11]))
					{
						num += 2;
					}
				}
				else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
				{
					if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(values[11]))
					{
						num++;
					}
				}
				else if (((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7)) && (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(values[11])))
				{
					num++;
				}
				stringBuilder.Append(StringTable.Lookup2(-1902196576 >> 5 ^ -59490191));
				// The leading cell spans num, which is inserted as a decimal number, and holds a
				// fixed label in fonts[3].
				stringBuilder.Append(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585350593) + num.ToString() + StringTable.Lookup2(561009114 ^ 561400254) + ReceiptBuilder.WrapWithFont(fonts[3], StringTable.Lookup2(~595789524 ^ -595938289)) + StringTable.Lookup2(1078350760 ^ 1078388384));
				// The values[9] total is formatted with FormatDisplayNumberSeparated. The
				// fragments after it choose one fixed filler by how many of Unit, AmountFi and the
				// mode's cell are shown. In modes 6 and 7 the choices are all three, any two, or
				// at least one setting equal to 2; in mode 5 they are both or one. When none
				// apply, no filler is written.
				if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(values[9]))
				{
					stringBuilder.Append(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596358531) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[9])) + StringTable.Lookup2(1818851914 >> 1 ^ 909379629));
					if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(691132387 ^ 691529927));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(-1455774207 ^ -1455646359));
						}
					}
					else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
						{
							stringBuilder.Append(StringTable.Lookup2(~1660557078 ^ -1660692611));
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11])) || (displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11])))
						{
							stringBuilder.Append(StringTable.Lookup2(227547877 >> 5 ^ 6995955));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(-1366920404 ^ -1367323580));
						}
					}
					else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
						{
							stringBuilder.Append(StringTable.Lookup2(~1950041113 ^ -1950186382));
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11])) || (displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11])))
						{
							stringBuilder.Append(StringTable.Lookup2(228443958 ^ 228325394));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(930200866 ^ 930579018));
						}
					}
				}
				if (displayData.FactorStartTime == 2)
				{
					if (!PersianDateHelper.IsHolidayName(values[11]) || !PersianDateHelper.IsHolidayName(values[14]))
					{
						stringBuilder.Append(StringTable.Lookup2(-729601527 ^ -729468393) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[10])) + StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558410003));
					}
				}
				// Mode 5 writes two cells, for values[11] and values[13], sharing one opening
				// fragment. Modes 6 and 7 write only values[13], so values[13] is read only on
				// these paths.
				if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
				{
					if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(values[11]))
					{
						stringBuilder.Append(StringTable.Lookup2(-2028777786 >> 6 ^ -31828699) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[11])) + StringTable.Lookup2(-(-994077217) ^ 994107177));
						stringBuilder.Append(StringTable.Lookup2(-2028777786 >> 6 ^ -31828699) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[13])) + StringTable.Lookup2(730095703 ^ 730125663));
					}
				}
				else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
				{
					if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(values[11]))
					{
						stringBuilder.Append(StringTable.Lookup2(387941899 ^ 387554837) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[13])) + StringTable.Lookup2(1073497069 ^ 1073542885));
					}
				}
				else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
				{
					if (displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(values[11]))
					{
						stringBuilder.Append(StringTable.Lookup2(-(1149881379) ^ -1150276669) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[13])) + StringTable.Lookup2(-442908773 ^ -442955117));
					}
				}
				// The service total from values[14] appears under the same test as the TaxText
				// column.
				if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(values[14]))
				{
					stringBuilder.Append(StringTable.Lookup2(-1905052234 >> 2 ^ -476392077) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[14])) + StringTable.Lookup2(1365481352 ^ 1365451392));
				}
				// Whenever the totals row is written, values[3] is always its last cell, and the
				// following line closes the row.
				stringBuilder.Append(StringTable.Lookup2(334087815 << 3 ^ -1622660058) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(values[3])) + StringTable.Lookup2(~-2065560286 ^ 2065516501));
				stringBuilder.Append(StringTable.Lookup2(-1116577348 ^ -1116547088));
			}
			// The amount lines below do not depend on flag. values[4] is labelled by a caption
			// built around CurrencyLabel.Currency, and the value is number-separated.
			if (!PersianDateHelper.IsHolidayName(values[4]))
			{
				stringBuilder.Append(StringTable.Lookup2(-1489958871 ^ -1489550073) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(StringTable.Lookup2(-1517188674 ^ -1516780448) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2((-464329321 + 1110244882) ^ 645911605))) + StringTable.Lookup2(-328072437 ^ -327924887) + PersianDateHelper.FormatDisplayNumberSeparated(values[4]) + StringTable.Lookup2(-1896047627 >> 3 ^ -237034142));
			}
			if (!PersianDateHelper.IsHolidayName(values[5]))
			{
				// captions[5] labels values[5], so captions needs index 5 whenever IsHolidayName
				// is false for values[5].
				stringBuilder.Append(StringTable.Lookup2(1334450061 ^ 1334598307) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(captions[5])) + StringTable.Lookup2((722281374 + 97391484) ^ 819820408) + PersianDateHelper.FormatDisplayNumberSeparated(values[5]) + StringTable.Lookup2(9031849 ^ 9004725));
			}
			// This line is always written, so values[6] is read on every call. Its label embeds
			// CurrencyLabel.Currency, and the value uses LocalizeDigitsForDisplay without number
			// separation.
			stringBuilder.Append(string.Concat(new string[]
			{
				StringTable.Lookup2(889421835 ^ 889569503),
				ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(41454543 + -1413993817 ^ -1372128384) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(-1457249936 ^ -1457252628))),
				StringTable.Lookup2(-2056243023 ^ -2055833175),
				ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[6])),
				StringTable.Lookup2(-(634888021) ^ -634857801)
			}));
			// values[12] is read only when ShowYourProfit is 2. Its caption also embeds
			// CurrencyLabel.Currency.
			if (displayData.ShowYourProfit == 2 && !PersianDateHelper.IsHolidayName(values[12]))
			{
				stringBuilder.Append(StringTable.Lookup2(712108258 ^ 712484300) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.FormatDisplayNumberSeparated(StringTable.Lookup2(-1731314867 << 2 ^ 1665049380) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(-247109128 ^ -247112092))) + StringTable.Lookup2(387309567 << 6 ^ -982401118) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[12])) + StringTable.Lookup2(545179590 ^ 545157594));
			}
			// extraHtml is appended as given, with no font wrapping or digit localization. It sits
			// after the profit line and before the debtor, description and signature parts, and
			// StringBuilder.Append with a null string appends nothing.
			stringBuilder.Append(extraHtml);
			// The captions.Count check guards the read of values[16], not captions[16], so values
			// must then hold at least 17 entries. The label is a fixed entry.
			if (captions.Count > 16 && displayData.FactorDebtor == 2)
			{
				stringBuilder.Append(StringTable.Lookup2(~-1844887625 ^ 1844478108) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(930200866 ^ 930607990))) + StringTable.Lookup2(-1489958871 ^ -1489549007) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(values[16])) + StringTable.Lookup2(1365481352 ^ 1365451156));
			}
			// values[8] is read only when FactorDesc is 2, and an empty value skips the block.
			// Replace is called on it, so it must not be null here.
			if (displayData.FactorDesc == 2 && values[8] != "")
			{
				stringBuilder.Append(StringTable.Lookup2(-1455774207 ^ -1455626111) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-2070451564 ^ -2070862452))) + StringTable.Lookup2(-1420702437 << 6 ^ -730632550) + PersianDateHelper.LocalizeDigitsForDisplay(values[8].Replace(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585497319), StringTable.Lookup2(351298583 << 5 ^ -1643366482))) + StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850374333));
			}
			// Entry 1 of SignDescList supplies every description and signature setting in this
			// method. The description goes through a Replace substitution and is written without a
			// font wrapper.
			if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
			{
				stringBuilder.Append(StringTable.Lookup2(380356943 ^ 380471247) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.SignDescList[1].Desc.Replace(StringTable.Lookup2((-2031213979 - -1845085182) ^ -186146961), StringTable.Lookup2(65346761 >> 1 ^ 32652074))) + StringTable.Lookup2(~-426912845 ^ 426941008));
			}
			// This is gated on values[15] being non-empty. The line shows captions[15] followed by
			// a fixed entry.
			if (displayData.TpUID == 2 && values[15] != "")
			{
				stringBuilder.Append(StringTable.Lookup2(421746434 ^ 421861762) + ReceiptBuilder.WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(captions[15])) + StringTable.Lookup2(1334450061 ^ 1334460375) + PersianDateHelper.LocalizeDigitsForDisplay(StringTable.Lookup2(-2028777786 >> 6 ^ -31849971)) + StringTable.Lookup2(545179590 ^ 545157594));
			}
			if (displayData.SignDescList[1].SignEnable)
			{
				// signImage is the fragment placed beside the signature captions. It is a fixed
				// entry by default, or, when SignDigitalEnable is set, a fragment built around
				// ProgramSettings.AppDirectory.
				string signImage = StringTable.Lookup2(-671886171 ^ -671747827);
				if (displayData.SignDescList[1].SignDigitalEnable)
				{
					signImage = StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926776967) + ProgramSettings.AppDirectory + StringTable.Lookup2(-118033059 ^ -118442847);
				}
				if (title.Contains(StringTable.Lookup2(-1905052234 >> 2 ^ -476212261)))
				{
					if (displayData.SignDescList[1].SignCount == 1)
					{
						stringBuilder.Append(StringTable.Lookup2(1655295272 ^ 1655669360) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.Lookup2(-522773462 ^ -522737308) + signImage + StringTable.Lookup2(1334450061 ^ 1334593487));
					}
					else if (displayData.SignDescList[1].SignCount == 2)
					{
						stringBuilder.Append(StringTable.Lookup2(-533453086 ^ -533567046) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.Lookup2(1348571757 ^ 1348544291) + signImage + StringTable.Lookup2(-1116577348 ^ -1116458970) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573292553));
					}
					else if (displayData.SignDescList[1].SignCount == 3)
					{
						// For three or four signatures, a second Append adds another fragment
						// holding Sign3, and Sign4 as well when the count is four.
						stringBuilder.Append(StringTable.Lookup2(548073628 ^ 548192196) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.Lookup2(-1455774207 ^ -1455811761) + signImage + StringTable.Lookup2(-1366920404 ^ -1367334218) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.Lookup2(1642814435 ^ 1642951263));
						stringBuilder.Append(StringTable.Lookup2(1926490467 ^ 1926604347) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.Lookup2(~-426912845 ^ 427065058));
					}
					else if (displayData.SignDescList[1].SignCount == 4)
					{
						stringBuilder.Append(StringTable.Lookup2(-328072437 ^ -327922605) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.Lookup2(1883453594 ^ 1883475412) + signImage + StringTable.Lookup2(~-1844887625 ^ 1844482514) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.Lookup2(730095703 ^ 729958891));
						stringBuilder.Append(string.Concat(new string[]
						{
							StringTable.Lookup2(294726543 ^ -1062654092 ^ -784446557),
							ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3),
							StringTable.Lookup2(-(1725192970) ^ -1725042496),
							ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign4),
							StringTable.Lookup2(-(-1878420041) ^ 1878017013)
						}));
					}
				}
				else if (displayData.SignDescList[1].SignCount == 1)
				{
					stringBuilder.Append(StringTable.Lookup2(1814884123 ^ 1814732867) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.Lookup2(-1199303703 ^ -1199266137) + signImage + StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558550105));
				}
				else if (displayData.SignDescList[1].SignCount == 2)
				{
					stringBuilder.Append(StringTable.Lookup2(-2010080951 ^ -2009672175) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.Lookup2(-2012406903 ^ -2012524609) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.Lookup2(-2010080951 ^ -2010108921) + signImage + StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585446903));
				}
				else if (displayData.SignDescList[1].SignCount == 3)
				{
					stringBuilder.Append(StringTable.Lookup2(2083407048 ^ 2082999184) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.Lookup2(1348571757 ^ 1348978267) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.Lookup2(1818851914 >> 1 ^ 909379691) + signImage + StringTable.Lookup2(1728190951 ^ 1728229371));
					stringBuilder.Append(StringTable.Lookup2(-826427665 ^ -826541641) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.Lookup2(-764666117 ^ -764785579));
				}
				else if (displayData.SignDescList[1].SignCount == 4)
				{
					stringBuilder.Append(StringTable.Lookup2(-(1332624635) ^ -1332245411) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.Lookup2(1243677558 ^ 1244092224) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.Lookup2(-1517188674 ^ -1517208336) + signImage + StringTable.Lookup2(-412943771 >> 3 ^ -51582640));
					stringBuilder.Append(StringTable.Lookup2(351298583 << 5 ^ -1643459144) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585357277) + ReceiptBuilder.WrapWithFont(fonts[3], displayData.SignDescList[1].Sign4) + StringTable.Lookup2(-1627274707 << 2 ^ 2080448776));
				}
			}
			// This fixed fragment is written on every call, between the signature part and the
			// contact block.
			stringBuilder.Append(StringTable.Lookup2((347806221 + -1436245487) ^ -1088484744));
			// The contact block is enabled when Tel or Address equals 3, not 2, and either one
			// alone is enough.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string contactHtml = "";
				if (displayData.Tel == 3)
				{
					// The telephone text uses fonts[1] with its digits localized, and is placed
					// before the address. The address uses fonts[2] and is not localized.
					contactHtml = contactHtml + ReceiptBuilder.WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText)) + StringTable.Lookup2(-2056243023 ^ -2056221185);
				}
				if (displayData.Address == 3)
				{
					contactHtml = contactHtml + ReceiptBuilder.WrapWithFont(fonts[2], displayData.AddressText) + StringTable.Lookup2(1078350760 ^ 1078388454);
				}
				stringBuilder.Append(StringTable.Lookup2(-1420702437 << 6 ^ -730599238));
				// contactHtml is placed between fixed opening and closing fragments, with one more
				// fragment on each side.
				stringBuilder.Append(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926767945) + contactHtml + StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556662));
				stringBuilder.Append(StringTable.Lookup2(-466206838 ^ -466187546));
			}
			stringBuilder.Append(ReceiptBuilder.BuildCompanyFooter(none));
			stringBuilder.Append(StringTable.Lookup2(-794325316 ^ -794355060));
			// The accumulated fragments are turned into one string, and nothing else holds the
			// builder.
			return stringBuilder.ToString();
		}
	}
}
