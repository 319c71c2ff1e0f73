/*
 * Builds one string for a sheet of barcode labels from a list of column names and rows of cell
 * values. Both public builders first get a command fragment from GetBarcodeCommand for the chosen
 * symbology and alignment. They then add the base class's style prefix and a title part, and loop
 * over the data rows, wrapping each run of NUM rows in an opening and a closing fragment. Each
 * non-empty cell is written in one of three ways, chosen by comparing its localized column name
 * with looked-up strings: as an encoded barcode, as an image built from the logo width and the
 * application directory, or as a text value. The two builders differ only in their style prefix,
 * logo size and fragments.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Classes;
using ValdaLor.Code;
using PersianDateUtilities;
using ReceiptPrinting;
using StringTable = StringTable2.StringTable;

namespace App.Barcodes
{
	internal class BarcodeSheetBuilder : ReceiptBuilder
	{
		/// <summary>
		/// Joins two looked-up fragments. The first is picked by type 0 to 5, the second by the
		/// type group (0, 1, 2–3 or 4–5) and align 0 to 2. An unmatched type or align leaves its
		/// part empty, so type 7 with any align returns "".
		/// </summary>
		private static string GetBarcodeCommand(int type, int align)
		{
			string align2 = "";
			switch (type)
			{
			case 0:
				align2 = StringTable.Lookup2(~-634742482 ^ 634831063);
				break;
			case 1:
				align2 = StringTable.Lookup2(-328072437 ^ -328096369);
				break;
			case 2:
				align2 = StringTable.Lookup2(-533453086 ^ -533233660);
				break;
			case 3:
				align2 = StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156425939);
				break;
			case 4:
				align2 = StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149119895);
				break;
			case 5:
				align2 = StringTable.Lookup2(-581114260 << 3 ^ -354116770);
				break;
			}
			string heightPart = "";
			// Types 2 and 3 share one set of align fragments, and so do 4 and 5, while 0 and 1
			// each have their own.
			switch (type)
			{
			case 0:
				if (align == 0)
				{
					heightPart = StringTable.Lookup2(-2056243023 ^ -2056024057);
				}
				else if (align == 1)
				{
					heightPart = StringTable.Lookup2(-1489958871 ^ -1489854219);
				}
				else if (align == 2)
				{
					heightPart = StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573063351);
				}
				break;
			case 1:
				if (align == 0)
				{
					heightPart = StringTable.Lookup2(-671886171 ^ -672105073);
				}
				else if (align == 1)
				{
					heightPart = StringTable.Lookup2(-581114260 << 3 ^ -354117072);
				}
				else if (align == 2)
				{
					heightPart = StringTable.Lookup2(-1366920404 ^ -1366959526);
				}
				break;
			case 2:
			case 3:
				if (align == 0)
				{
					heightPart = StringTable.Lookup2(-442758292 << 4 ^ 1505959772);
				}
				else if (align == 1)
				{
					heightPart = StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878377355);
				}
				else if (align == 2)
				{
					heightPart = StringTable.Lookup2(-2070451564 ^ -2070625758);
				}
				break;
			case 4:
			case 5:
				if (align == 0)
				{
					heightPart = StringTable.Lookup2(-1731314867 << 2 ^ 1664828636);
				}
				else if (align == 1)
				{
					heightPart = StringTable.Lookup2(-1761139742 ^ -1761310008);
				}
				else if (align == 2)
				{
					heightPart = StringTable.Lookup2(1334450061 ^ 1334427215);
				}
				break;
			}
			return align2 + heightPart;
		}

		/// <summary>
		/// args holds column names, and each data row is read in parallel with it by index. Every
		/// row therefore needs at least args.Count entries, or data[j] throws. NUM is the number of
		/// rows per group, b_header picks the symbology, and a nonzero b_font drops the title part.
		/// </summary>
		public static string BuildBarcodeSheet(List<string> args, List<string[]> datas, bool WithUnit, bool Barcode, int NUM, int b_header, int b_align, int b_font, int isLabNo, int LabwithNO)
		{
			// Computed once and reused for every barcode cell on the sheet.
			string Commands = GetBarcodeCommand(b_header, b_align);
			DisplayInfo dis = Utils.DisplayData;
			Font[] TempFont;
			string cmdType;
			StringBuilder sb = new StringBuilder();
			// Besides the style text, this fills TempFont; element 4 is read for every row, so the
			// array must have at least five entries.
			sb.Append(BuildTableStyles(WithUnit, out TempFont, out cmdType));
			string logoWidth = dis.LogoSizeA4;
			// With WithUnit false the A5 logo size replaces the A4 one, and image cells use that
			// width.
			if (WithUnit != true)
			{
				logoWidth = dis.LogoSizeA5;
			}
			string hastitle = StringTable.Lookup2(-2012406903 ^ -2012302969);
			if (b_font != 0)
			{
				hastitle = "";
			}
			sb.Append(StringTable.Lookup2(-1489958871 ^ -1489853945) + hastitle + StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710661696));
			// rows counts rows in the current group, and rroff records that a group's opening
			// fragment has been written but not yet closed.
			int rows = 0;
			bool rroff = false;
			foreach (string[] data in datas)
			{
				// Opens a group only when none is open. If NUM is 0 or less, rows < NUM is never
				// true, so no group fragments are written at all.
				if (rows < NUM & !rroff)
				{
					sb.Append(StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556362));
					rroff = true;
				}
				sb.Append(StringTable.Lookup2(2083407048 ^ 2083385288));
				sb.Append(StringTable.Lookup2(867187413 ^ 867406149) + DescribeFontWithPosition(TempFont[4], b_font, isLabNo, LabwithNO) + StringTable.Lookup2(-1517188674 ^ -1517149590));
				for (int j = 0; j < args.Count; j++)
				{
					// An empty cell writes nothing for that column, not even its surrounding
					// fragments.
					if (data[j] != "")
					{
						// A column counts as a barcode column when its digit-localized name equals
						// either of two looked-up names.
						if (PersianDateHelper.LocalizeDigitsForDisplay(args[j]) == StringTable.Lookup2(387309567 << 6 ^ -982232036) || PersianDateHelper.LocalizeDigitsForDisplay(args[j]) == StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731582205))
						{
							// A value that Numeral.BarcodeValid rejects for b_header is dropped,
							// and the cell produces no output.
							if (Numeral.BarcodeValid(b_header, data[j]))
							{
								string barcodedata = data[j];
								// b_header 0/1 encodes as EAN13, 2/3 as Code128 and 4/5 as Code39;
								// any other value keeps the raw data.
								switch (b_header)
								{
								case 0:
								case 1:
									barcodedata = Numeral.EAN13(barcodedata);
									break;
								case 2:
								case 3:
									barcodedata = Numeral.Code128(barcodedata);
									break;
								case 4:
								case 5:
									barcodedata = Numeral.Code39(barcodedata);
									break;
								}
								string isBarcodeAID = "";
								// The Barcode flag adds one extra fragment inside the barcode
								// cell's markup.
								if (Barcode)
								{
									isBarcodeAID = StringTable.Lookup2(573681882 << 4 ^ 588816816);
								}
								sb.Append(StringTable.Lookup2(-1116577348 ^ -1116547192));
								sb.Append(StringTable.Lookup2(-522773462 ^ -522737046) + isBarcodeAID + StringTable.Lookup2(548073628 ^ 547970226) + Commands + StringTable.Lookup2(-533453086 ^ -533230924) + barcodedata + StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879457));
								sb.Append(StringTable.Lookup2(1585647607 ^ 1585691067));
							}
						}
						else if (PersianDateHelper.LocalizeDigitsForDisplay(args[j]) == StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585574465))
						{
							string isImgAID = "";
							if (Barcode)
							{
								isImgAID = StringTable.Lookup2(2119356491 ^ 2119269467);
							}
							sb.Append(StringTable.Lookup2(unchecked(-(-994077217)) ^ 994106389));
							// An image cell uses only the logo width and AppDirectory; the cell's
							// own value serves only to pass the non-empty check.
							sb.Append(StringTable.Lookup2(930200866 ^ 930155362) + isImgAID + StringTable.Lookup2(~-1491170171 ^ 1491263476) + logoWidth + StringTable.Lookup2(1249911370 ^ 1249940954) + AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558413149));
							sb.Append(StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710603508));
						}
						else
						{
							sb.Append(StringTable.Lookup2(-522773462 ^ -522737122));
							if (Barcode)
							{
								// With Barcode set, the localized column name is written ahead of
								// the value as a caption.
								sb.Append(StringTable.Lookup2(348852848 ^ 348890154) + PersianDateHelper.LocalizeDigitsForDisplay(args[j]) + StringTable.Lookup2(-1489958871 ^ -1489912543));
							}
							sb.Append(StringTable.Lookup2(387941899 ^ 387919953) + PersianDateHelper.LocalizeDigitsForDisplay(data[j]) + StringTable.Lookup2(-412943771 >> 3 ^ -51582396));
							sb.Append(StringTable.Lookup2(~595789524 ^ -595832985));
						}
					}
				}
				sb.Append(StringTable.Lookup2(-247109128 ^ -247079010));
				sb.Append(StringTable.Lookup2(-466206838 ^ -466187646));
				// For example, NUM 3 with 7 rows gives groups of 3, 3 and 1: the closes after rows
				// 3 and 6 reset the counters.
				rows++;
				if (rows == NUM)
				{
					sb.Append(StringTable.Lookup2(297763347 ^ 297743455));
					rows = 0;
					rroff = false;
				}
			}
			// Closes a trailing partial group. With 7 rows and NUM 3, the seventh row leaves rroff
			// true. With 6 rows the close at the sixth row has already reset it, so nothing more
			// is written.
			if (rroff)
			{
				sb.Append(StringTable.Lookup2(1598480113 << 3 ^ -97107516));
			}
			sb.Append(StringTable.Lookup2(1038698295 ^ 1038741841));
			sb.Append(StringTable.Lookup2(-412943771 >> 3 ^ -51590276));
			return sb.ToString();
		}

		/// <summary>
		/// Follows the same row, group and cell steps as BuildBarcodeSheet. It takes the style
		/// prefix and fonts from BuildLegendStyles, has no WithUnit choice, and uses the fish logo
		/// size for every image cell.
		/// </summary>
		public static string BuildFishBarcodeSheet(List<string> args, List<string[]> datas, bool Barcode, int NUM, int b_header, int b_align, int b_font, int isLabNo, int LabwithNO)
		{
			string Commands = GetBarcodeCommand(b_header, b_align);
			DisplayInfo dis = Utils.DisplayData;
			Font[] TempFont;
			string cmdType;
			StringBuilder sb = new StringBuilder();
			// TempFont comes from BuildLegendStyles here, and TempFont[4] is still read for each
			// row.
			sb.Append(BuildLegendStyles(out TempFont, out cmdType));
			string logoWidth = dis.LogoSizeFish;
			string hastitle = StringTable.Lookup2(228443958 ^ 228486456);
			if (b_font != 0)
			{
				hastitle = "";
			}
			sb.Append(StringTable.Lookup2(-1457249936 ^ -1457026210) + hastitle + StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585509227));
			int rows = 0;
			bool rroff = false;
			foreach (string[] data in datas)
			{
				// The same group-opening rule applies: with NUM at 0 or below, no group is ever
				// opened or closed.
				if (rows < NUM & !rroff)
				{
					sb.Append(StringTable.Lookup2(-794325316 ^ -794347384));
					rroff = true;
				}
				sb.Append(StringTable.Lookup2(1078350760 ^ 1078327464));
				sb.Append(StringTable.Lookup2(~1660557078 ^ -1660533895) + DescribeFontWithPosition(TempFont[4], b_font, isLabNo, LabwithNO) + StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332644115));
				for (int i = 0; i < args.Count; i++)
				{
					if (data[i] != "")
					{
						// The barcode columns are recognized by comparing the localized name with
						// two looked-up names, which may differ from those used in
						// BuildBarcodeSheet.
						if (PersianDateHelper.LocalizeDigitsForDisplay(args[i]) == StringTable.Lookup2(-729601527 ^ -729775659) || PersianDateHelper.LocalizeDigitsForDisplay(args[i]) == StringTable.Lookup2(991211718 >> 6 ^ 15726897))
						{
							if (Numeral.BarcodeValid(b_header, data[i]))
							{
								string barcodedata = data[i];
								// This uses the same b_header-to-encoder mapping as above; unknown
								// values keep the raw data.
								switch (b_header)
								{
								case 0:
								case 1:
									barcodedata = Numeral.EAN13(barcodedata);
									break;
								case 2:
								case 3:
									barcodedata = Numeral.Code128(barcodedata);
									break;
								case 4:
								case 5:
									barcodedata = Numeral.Code39(barcodedata);
									break;
								}
								string isBarcodeAID = "";
								if (Barcode)
								{
									isBarcodeAID = StringTable.Lookup2(-729601527 ^ -729774567);
								}
								sb.Append(StringTable.Lookup2(-247109128 ^ -247078964));
								sb.Append(StringTable.Lookup2(-1902196576 >> 5 ^ -59490299) + isBarcodeAID + StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558211125) + Commands + StringTable.Lookup2(-607325066 ^ -607168480) + barcodedata + StringTable.Lookup2(2119356491 ^ 2119329091));
								sb.Append(StringTable.Lookup2(-1905052234 >> 2 ^ -476284127));
							}
						}
						else if (PersianDateHelper.LocalizeDigitsForDisplay(args[i]) == StringTable.Lookup2(-466206838 ^ -466316256))
						{
							string isImgAID = "";
							if (Barcode)
							{
								isImgAID = StringTable.Lookup2(-1420702437 << 6 ^ -730797360);
							}
							sb.Append(StringTable.Lookup2(1984809768 ^ 1984789788));
							// The fish logo width and AppDirectory are embedded directly into the
							// image fragment.
							sb.Append(StringTable.Lookup2(348852848 ^ 348890160) + isImgAID + StringTable.Lookup2(-1896047627 >> 3 ^ -237223952) + logoWidth + StringTable.Lookup2(-575178223 ^ -575156863) + AppState.ProgramSettings.AppDirectory + StringTable.Lookup2(-1902196576 >> 5 ^ -59486461));
							sb.Append(StringTable.Lookup2(-522773462 ^ -522737050));
						}
						else
						{
							sb.Append(StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556362));
							if (Barcode)
							{
								sb.Append(StringTable.Lookup2(294726543 ^ -1062654092 ^ -784813407) + PersianDateHelper.LocalizeDigitsForDisplay(args[i]) + StringTable.Lookup2(-764666117 ^ -764630029));
							}
							sb.Append(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385095) + PersianDateHelper.LocalizeDigitsForDisplay(data[i]) + StringTable.Lookup2(~-1491170171 ^ 1491191410));
							sb.Append(StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156356553));
						}
					}
				}
				sb.Append(StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710603482));
				sb.Append(StringTable.Lookup2(unchecked(-(-994077217)) ^ 994107177));
				rows++;
				// Reaching NUM rows closes the group and resets both counters, so the next row
				// opens a fresh group.
				if (rows == NUM)
				{
					sb.Append(StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372585926));
					rows = 0;
					rroff = false;
				}
			}
			// Closes a group left open by a final short run of rows.
			if (rroff)
			{
				sb.Append(StringTable.Lookup2(867187413 ^ 867208345));
			}
			sb.Append(StringTable.Lookup2(-1246767378 << 1 ^ 1801395130));
			sb.Append(StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291826835));
			return sb.ToString();
		}
	}
}
