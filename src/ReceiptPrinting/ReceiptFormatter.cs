/*
 * Turns the shared display settings in ValdaLor.Code.Utils.DisplayData into the text of printed
 * receipts and reports, and parses font description strings back into Font objects. Every fixed
 * fragment comes from StringTable.Literals.nKvTua4y7B8 by integer key, so the literal content of
 * the output lives in that table and not here. The style and page-header builders pick five fonts
 * from DisplayData.Fonts and return them, with a descriptor, through out parameters. The page
 * headers hand those fonts and a logo size to BuildContactLines or BuildHeaderLines.
 * BuildReportFull chains a page header, column captions, data rows, grouping rows, signature rows,
 * a contact block and BuildFooterNote into one string. All members are static and keep no state of
 * their own; everything they read comes from DisplayData, Config and Labels.SessionState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
namespace ReceiptPrinting
{
	/// <summary>
	/// Holds only static string builders and one parser, with no fields, so every call depends only
	/// on its arguments and on the global display and session objects it reads.
	/// </summary>
	internal class ReceiptFormatter
	{
		/// <summary>
		/// Builds family name, invariant-culture size and color, then the bold and italic pieces,
		/// the value, and the matching closing pieces in mirrored order. The italic pair therefore
		/// sits inside the bold pair. Example: a Bold, non-Italic font yields prefix, name, size,
		/// color, bold opener, value, bold closer, end. value is appended as given, with no
		/// conversion.
		/// </summary>
		public static string WrapFontText(Font fontInfo, string value, string color)
		{
			string text = StringTable.Literals.nKvTua4y7B8(1822044661 ^ 1822201407) + fontInfo.FontFamily.Name;
			// Size is formatted with the invariant culture, so 8.25 is written with a dot whatever
			// the machine's regional settings are.
			text = text + StringTable.Literals.nKvTua4y7B8(unchecked(811761672 + -946589947) ^ -135264497) + fontInfo.Size.ToString(CultureInfo.InvariantCulture) + StringTable.Literals.nKvTua4y7B8(-1522859101 ^ -1522685053);
			text = text + StringTable.Literals.nKvTua4y7B8(unchecked(-(-1770598810)) ^ 1771018724) + color + StringTable.Literals.nKvTua4y7B8(520918053 << 4 ^ -255210154);
			bool bold = fontInfo.Bold;
			if (bold)
			{
				text += StringTable.Literals.nKvTua4y7B8(~-378390702 ^ 378232895);
			}
			bool italic = fontInfo.Italic;
			if (italic)
			{
				text += StringTable.Literals.nKvTua4y7B8(612518907 ^ 612688743);
			}
			text += value;
			// Italic and Bold are read a second time, in reverse order, so the closing fragments
			// mirror the opening ones.
			bool italic2 = fontInfo.Italic;
			if (italic2)
			{
				text += StringTable.Literals.nKvTua4y7B8(unchecked(292831298 - -803791694) ^ 1096518454);
			}
			bool bold2 = fontInfo.Bold;
			if (bold2)
			{
				text += StringTable.Literals.nKvTua4y7B8(1021218248 ^ 1020798330);
			}
			text += StringTable.Literals.nKvTua4y7B8(-1489876675 << 6 ^ -862656514);
			return text;
		}

		/// <summary>
		/// Same nesting as WrapFontText but without the color segment. Its fragments are looked up
		/// under their own keys, so they need not equal WrapFontText's. The report and contact
		/// builders use it for every styled cell text.
		/// </summary>
		public static string FormatFontText(Font fontInfo, string value)
		{
			string text = StringTable.Literals.nKvTua4y7B8(-1606368053 >> 1 ^ -802765393) + fontInfo.FontFamily.Name;
			text = text + StringTable.Literals.nKvTua4y7B8(unchecked(1488790501 - 649727995) ^ 839236584) + fontInfo.Size.ToString(CultureInfo.InvariantCulture) + StringTable.Literals.nKvTua4y7B8(1158672739 ^ 1158240691);
			bool bold = fontInfo.Bold;
			if (bold)
			{
				text += StringTable.Literals.nKvTua4y7B8(unchecked(1028185223 + -2128532864) ^ -1100173419);
			}
			bool italic = fontInfo.Italic;
			if (italic)
			{
				text += StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499317420);
			}
			text += value;
			bool italic2 = fontInfo.Italic;
			if (italic2)
			{
				text += StringTable.Literals.nKvTua4y7B8(-364134193 ^ -364025751);
			}
			bool bold2 = fontInfo.Bold;
			if (bold2)
			{
				text += StringTable.Literals.nKvTua4y7B8(-1570555027 ^ -1570401313);
			}
			text += StringTable.Literals.nKvTua4y7B8(-810207498 ^ -810312120);
			return text;
		}

		/// <summary>
		/// Produces a font descriptor with no content: family, invariant size, optional bold and
		/// italic fragments, then a closing fragment. BuildReportFull uses it on the fifth selected
		/// font, array[4], right after the page header.
		/// </summary>
		public static string DescribeFont(Font fontInfo)
		{
			string text = StringTable.Literals.nKvTua4y7B8(-618777728 ^ -619144528) + fontInfo.FontFamily.Name + StringTable.Literals.nKvTua4y7B8(974587590 ^ 974237380) + fontInfo.Size.ToString(CultureInfo.InvariantCulture) + StringTable.Literals.nKvTua4y7B8(unchecked(-861511294 - -1999717393) ^ 1137773775);
			bool bold = fontInfo.Bold;
			if (bold)
			{
				text += StringTable.Literals.nKvTua4y7B8(1301077438 ^ 1300919330);
			}
			bool italic = fontInfo.Italic;
			if (italic)
			{
				text += StringTable.Literals.nKvTua4y7B8(2075286905 ^ 2075456703);
			}
			text += StringTable.Literals.nKvTua4y7B8(unchecked(811761672 + -946589947) ^ -135264513);
			return text;
		}

		/// <summary>
		/// Like DescribeFont, but with three integer positions appended. left is written only when
		/// it is non-zero, while right and top are always written, even when zero. Example: left 0,
		/// right 5, top 10 gives no left piece, then a right piece carrying 5 and a top piece
		/// carrying 10.
		/// </summary>
		public static string DescribeFontWithGeometry(Font fontInfo, int left, int right, int top)
		{
			string text = StringTable.Literals.nKvTua4y7B8(1049157790 ^ 1049512366) + fontInfo.FontFamily.Name + StringTable.Literals.nKvTua4y7B8(1683565423 ^ 1683981165) + fontInfo.Size.ToString(CultureInfo.InvariantCulture) + StringTable.Literals.nKvTua4y7B8(2075286905 ^ 2075456549);
			bool bold = fontInfo.Bold;
			if (bold)
			{
				text += StringTable.Literals.nKvTua4y7B8(-1570555027 ^ -1570401551);
			}
			bool italic = fontInfo.Italic;
			if (italic)
			{
				text += StringTable.Literals.nKvTua4y7B8(-1655222380 ^ -1655577006);
			}
			bool flag = left != 0;
			if (flag)
			{
				text = text + StringTable.Literals.nKvTua4y7B8(-2007248931 ^ -2007144923) + left.ToString() + StringTable.Literals.nKvTua4y7B8(1258977694 ^ 1259131794);
			}
			text = text + StringTable.Literals.nKvTua4y7B8(-1141379536 ^ -1614535969 ^ 607479545) + right.ToString() + StringTable.Literals.nKvTua4y7B8(-1318224354 ^ -1318333422);
			text = text + StringTable.Literals.nKvTua4y7B8(761404767 ^ 761575275) + top.ToString() + StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499317820);
			text += StringTable.Literals.nKvTua4y7B8(-1058886197 ^ -1058798535);
			return text;
		}

		public static string DescribeFontWithRepeat(Font fontInfo, int offset)
		{
			// offset is written into two separate slots of the same descriptor, so both places
			// always carry the same number.
			string text = StringTable.Literals.nKvTua4y7B8(520918053 << 4 ^ -254809248) + fontInfo.FontFamily.Name + StringTable.Literals.nKvTua4y7B8(unchecked(-1709031939 + 1764918371) ^ 55732834) + fontInfo.Size.ToString(CultureInfo.InvariantCulture) + StringTable.Literals.nKvTua4y7B8(-2035171570 >> 2 ^ -508901995) + offset.ToString() + StringTable.Literals.nKvTua4y7B8(-1934388672 ^ -1934280466) + offset.ToString() + StringTable.Literals.nKvTua4y7B8(-1330129165 >> 2 ^ -332701776);
			bool bold = fontInfo.Bold;
			if (bold)
			{
				text += StringTable.Literals.nKvTua4y7B8(unchecked(-(1769582066)) ^ -1769931886);
			}
			bool italic = fontInfo.Italic;
			if (italic)
			{
				text += StringTable.Literals.nKvTua4y7B8(unchecked(-389531204 - -90106903) ^ -299791339);
			}
			text += StringTable.Literals.nKvTua4y7B8(-1655222380 ^ -1655576986);
			return text;
		}

		/// <summary>
		/// Turns a descriptor such as name, separator, size, unit and an optional style section
		/// into a Font. Null input, or input that is empty after trimming, returns null rather than
		/// throwing. Anything it cannot read as a size or style throws, so callers must be ready
		/// for exceptions on malformed text. With no separator, the whole trimmed text becomes the
		/// family name at 8.25 Regular.
		/// </summary>
		public static Font ParseFont(string descr)
		{
			CultureInfo invariantCulture = CultureInfo.InvariantCulture;
			string text = descr;
			bool flag = text == null;
			Font result;
			if (flag)
			{
				result = null;
			}
			else
			{
				string text2 = text.Trim();
				bool flag2 = text2.Length == 0;
				if (flag2)
				{
					result = null;
				}
				else
				{
					// Candidate separators are tried in this order: Arabic semicolon, semicolon,
					// the invariant culture's list separator (slot 2, filled on the next line) and
					// comma.
					char[] array2 = new char[] { '؛', ';', '\0', ',' };
					array2[2] = invariantCulture.TextInfo.ListSeparator[0];
					char c = array2[0];
					string text3 = text2;
					string text4 = null;
					// Defaults used when the descriptor has no size or style part: 8.25, Regular,
					// measured in points.
					float size = 8.25f;
					FontStyle fontStyle = FontStyle.Regular;
					GraphicsUnit unit = GraphicsUnit.Point;
					int num = -1;
					// Stops at the first candidate found after position 0. A separator at index 0
					// is not accepted, so a text that starts with a separator is not split on it.
					// c ends up holding the separator that matched, and later it also splits the
					// style names.
					foreach (char c2 in array2)
					{
						num = text2.IndexOf(c2);
						c = c2;
						bool flag3 = num > 0;
						if (flag3)
						{
							break;
						}
					}
					// Example: "Arial; 10pt" is not split on the Arabic semicolon (not present)
					// but on ';' at index 5, giving the name "Arial".
					bool flag4 = num > 0;
					if (flag4)
					{
						text3 = text2.Substring(0, num);
						// A separator as the very last character leaves only the name, so size and
						// style keep their defaults.
						bool flag5 = num < text2.Length - 1;
						if (flag5)
						{
							// Looks for the style marker. If it is present, everything from it to
							// the end is the style section, which must also begin with a second
							// table string or a plain Exception is thrown. The size text is then
							// only what lies between the separator and the marker.
							int num2 = text2.IndexOf(StringTable.Literals.nKvTua4y7B8(1720772552 ^ 1721126168));
							string obj;
							if (num2 != -1)
							{
								text4 = text2.Substring(num2, text2.Length - num2);
								bool flag6 = !text4.StartsWith(StringTable.Literals.nKvTua4y7B8(-1110012070 ^ -1110432374));
								if (flag6)
								{
									throw new Exception();
								}
								obj = text2.Substring(num + 1, num2 - num - 1);
							}
							else
							{
								// Without a style marker, all text after the separator is size
								// text.
								obj = text2.Substring(num + 1, text2.Length - num - 1);
							}
							string text5 = null;
							string text6 = null;
							obj = obj.Trim();
							int length = obj.Length;
							bool flag7 = length > 0;
							if (flag7)
							{
								int num3 = 0;
								// Walks forward to the first letter. Everything before it (digits,
								// sign, decimal point) is the number, and the rest from the letter
								// on is held separately. Example: "10.5pt" stops at index 4,
								// giving "10.5" and "pt".
								while (num3 < length && !char.IsLetter(obj[num3]))
								{
									num3++;
								}
								// Both pieces are trimmed of the chosen separator and of spaces,
								// so "10 ;" still yields "10".
								char[] trimChars = new char[]
								{
									c,
									' '
								};
								bool flag8 = num3 > 0;
								if (flag8)
								{
									text5 = obj.Substring(0, num3).Trim(trimChars);
								}
								bool flag9 = num3 < length;
								if (flag9)
								{
									text6 = obj.Substring(num3).TrimEnd(trimChars);
								}
							}
							bool flag10 = text5 != null;
							if (flag10)
							{
								// One table fragment in the number text is replaced by another
								// before conversion.
								text5 = text5.Replace(StringTable.Literals.nKvTua4y7B8(~670886250 ^ -670715173), StringTable.Literals.nKvTua4y7B8(unchecked(292831298 - -803791694) ^ 1096552594));
							}
							string[] array3 = new string[]
							{
								text5,
								text6
							};
							bool flag11 = array3[0] != null;
							if (flag11)
							{
								try
								{
									// The float TypeConverter parses with the invariant culture,
									// so the decimal mark is read the same on every machine. Any
									// conversion failure is reported as a plain Exception.
									size = (float)TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(null, invariantCulture, array3[0]);
								}
								catch
								{
									throw new Exception();
								}
							}
							bool flag12 = text4 != null;
							if (flag12)
							{
								int num4 = text4.IndexOf(StringTable.Literals.nKvTua4y7B8(520918053 << 4 ^ -255303008));
								// The style section is cut after the marker and split on the same
								// separator c that divided name from size. Each name is then
								// trimmed and parsed.
								string[] array4 = text4.Substring(num4 + 1, text4.Length - StringTable.Literals.nKvTua4y7B8(-1058886197 ^ -1058797797).Length).Split(new char[]
								{
									c
								});
								foreach (string text7 in array4)
								{
									string text8 = text7.Trim();
									try
									{
										// Names are matched case-insensitively and OR-ed together,
										// so "bold, Italic" gives Bold | Italic.
										fontStyle |= (FontStyle)Enum.Parse(typeof(FontStyle), text8, true);
									}
									catch (Exception ex)
									{
										// An unknown name makes Enum.Parse throw an
										// ArgumentException, which is replaced here by a plain
										// Exception. Only InvalidEnumArgumentException is rethrown
										// unchanged.
										bool flag13 = !(ex is InvalidEnumArgumentException);
										if (flag13)
										{
											throw new Exception();
										}
										throw;
									}
									// Enum.Parse also accepts numbers, so the accumulated style is
									// checked against the four real flags after every name.
									// Example: "16" gives 16 | 15 = 31, which is not 15, so
									// InvalidEnumArgumentException is thrown.
									FontStyle value = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout;
									bool flag14 = (fontStyle | value) != value;
									if (flag14)
									{
										throw new InvalidEnumArgumentException(StringTable.Literals.nKvTua4y7B8(-1489876675 << 6 ^ -862657120), (int)fontStyle, typeof(FontStyle));
									}
								}
							}
						}
					}
					// The unit is always Point. Name, size and style are either parsed or left at
					// their defaults.
					result = new Font(text3, size, fontStyle, unit);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns a table style block built from table fragments and DisplayData colors (even,
		/// odd, line, header and title backgrounds). It fills font with DisplayData.Fonts[0..4]
		/// when isHzk is true and [5..9] otherwise. DisplayData.Fonts therefore needs at least ten
		/// entries. The array is new but holds the same Font instances as DisplayData.
		/// </summary>
		public static string BuildTableStyle(bool isHzk, out Font[] font, out string desc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			font = new Font[]
			{
				displayData.Fonts[0],
				displayData.Fonts[1],
				displayData.Fonts[2],
				displayData.Fonts[3],
				displayData.Fonts[4]
			};
			// desc is set before the branch so the true case keeps this value. The false branch
			// below replaces fonts and desc together, which keeps the pair consistent.
			desc = StringTable.Literals.nKvTua4y7B8(107754901 ^ 107755837);
			bool flag = !isHzk;
			if (flag)
			{
				font[0] = displayData.Fonts[5];
				font[1] = displayData.Fonts[6];
				font[2] = displayData.Fonts[7];
				font[3] = displayData.Fonts[8];
				font[4] = displayData.Fonts[9];
				desc = StringTable.Literals.nKvTua4y7B8(1237585478 ^ 1237582474);
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(730765259 ^ -1768033503 ^ -1122767836));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1330129165 >> 2 ^ -332563398));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1963510064 ^ -1963475126) + displayData.BackColorEven + StringTable.Literals.nKvTua4y7B8(464647934 ^ 464617236));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-563216283 << 2 ^ 2042136672) + displayData.BackColorOdd + StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499194842));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(127484263 ^ 127921033) + displayData.Line + StringTable.Literals.nKvTua4y7B8(-857493537 ^ -857528779));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(~481930955 ^ -482100372));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(413525131 ^ 413142573));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(430788713 + -2034070243) ^ -1603701020));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1753898444 ^ -1753926642));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1177364652 ^ -1177395796) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(974587590 ^ 974622098));
			// BackColorHeader and BackColorTitle each appear in two rule fragments and again
			// further down, so changing either color affects several parts of the style.
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1275778776 ^ 1276067082) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(-1110012070 ^ -1110047730));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(-(-1770598810)) ^ 1770633978) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(-598888845 << 5 ^ -1984608972));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-646960901 ^ -646593327) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(413525131 ^ 413495263));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1555230232 ^ 1555200302));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(-1782449832 - 1216298334) ^ 1296521124) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(-685473266 ^ -685504166));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1254803672 << 5 ^ -1499264622) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(-1318224354 ^ -1318193846));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-795505434 ^ -795844596) + displayData.BackColorOdd + StringTable.Literals.nKvTua4y7B8(707168322 ^ 707134230));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(430788713 + -2034070243) ^ -1603316166));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-178779634 ^ -178747878));
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Like BuildTableStyle, but always uses DisplayData.Fonts[10..14] with a single descriptor
		/// and no isHzk choice, so DisplayData.Fonts needs at least fifteen entries. Only the Line
		/// color is taken from the settings; the rest of the block is fixed fragments.
		/// </summary>
		public static string BuildFooterStyle(out Font[] font, out string desc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			font = new Font[]
			{
				displayData.Fonts[10],
				displayData.Fonts[11],
				displayData.Fonts[12],
				displayData.Fonts[13],
				displayData.Fonts[14]
			};
			desc = StringTable.Literals.nKvTua4y7B8(~-739012913 ^ 739016088);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1318224354 ^ -1318193456));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(1729772445 - 598294965) ^ 1131442286));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1655222380 ^ -1655577668) + displayData.Line + StringTable.Literals.nKvTua4y7B8(unchecked(693598270 - -782812192) ^ 1476441524));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499200010));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(1830444940 - -1210626124) ^ -1253860950));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(-1896699064 - -2015824810) ^ 119087196));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1002962424 << 2 ^ -283156218));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1177364652 ^ -1177403274));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1002962424 << 2 ^ -283156266));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(~-378390702 ^ 378356497));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(214702760 ^ -250694661 ^ -37608121));
			string text = stringBuilder.ToString();
			return text;
		}

		/// <summary>
		/// Builds the page header that BuildReportFull starts every report with. isHzk picks fonts
		/// 0–4, the A4 logo size and one set of fragments when true, and fonts 5–9, the A5 logo
		/// size and another set when false. The chosen fonts and logo size feed BuildContactLines,
		/// whose result is placed inside the header beside the session value and an optional date.
		/// </summary>
		public static string BuildPageHeaderA(bool isHzk, out Font[] font, out string desc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			font = new Font[]
			{
				displayData.Fonts[0],
				displayData.Fonts[1],
				displayData.Fonts[2],
				displayData.Fonts[3],
				displayData.Fonts[4]
			};
			string text = StringTable.Literals.nKvTua4y7B8(-810207498 ^ -810206662);
			desc = StringTable.Literals.nKvTua4y7B8(~481930955 ^ -481927780);
			string text2 = displayData.LogoSizeA4;
			string text3 = StringTable.Literals.nKvTua4y7B8(-1318224354 ^ -1318193510);
			bool flag = !isHzk;
			if (flag)
			{
				font[0] = displayData.Fonts[5];
				font[1] = displayData.Fonts[6];
				font[2] = displayData.Fonts[7];
				font[3] = displayData.Fonts[8];
				font[4] = displayData.Fonts[9];
				text = StringTable.Literals.nKvTua4y7B8(unchecked(-861511294 - -1999717393) ^ 1138207053);
				desc = StringTable.Literals.nKvTua4y7B8(1772139971 ^ 1772140815);
				text2 = displayData.LogoSizeA5;
				text3 = StringTable.Literals.nKvTua4y7B8(-810207498 ^ -810197524);
			}
			// Called only after the font swap, so the contact lines use the same five fonts that
			// are returned through font.
			string value = ReceiptFormatter.BuildContactLines(font, text2);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1177364652 ^ -1177395302));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1905369901 ^ -1905339051));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(~670886250 ^ -670851313) + displayData.BackColorEven + StringTable.Literals.nKvTua4y7B8(-1823481638 >> 2 ^ -455904804));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(133994803 ^ 133959879) + displayData.BackColorOdd + StringTable.Literals.nKvTua4y7B8(unchecked(1741473382 + 2103845617) ^ -449683267));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(~-1152627957 ^ 1152597686) + displayData.Line + StringTable.Literals.nKvTua4y7B8(unchecked(-(1769582066)) ^ -1769546780));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1800842756 ^ 1967986520 ^ -505303812));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-262723349 << 3 ^ -2101563906));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1141379536 ^ -1614535969 ^ 607528475));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(201162179 ^ 201190393));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-167248958 ^ -167284422) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(~-1152627957 ^ 1152597920));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(~-378390702 ^ 378020735) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(-1177364652 ^ -1177396224));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(2075286905 ^ 2075317785) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(127484263 ^ 127519283));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(974587590 ^ 974318316) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(-563216283 << 2 ^ 2042137280));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-563216283 << 2 ^ 2042140322));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(107754901 ^ 107600331) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(1154712449 ^ 1154681045));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-79998827 ^ -79774713) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(1049157790 ^ 1049127882));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1518266357 ^ 1518013215) + displayData.BackColorOdd + StringTable.Literals.nKvTua4y7B8(-598888845 << 5 ^ -1984608972));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1475928668 ^ 1851774249 ^ -967294159));
			string text4 = StringTable.Literals.nKvTua4y7B8(1204462110 ^ -1042761899 ^ -2045600101);
			// PrintDateColor equal to 1 switches the date cell to an alternative fragment; any
			// other value keeps the default.
			bool flag2 = displayData.PrintDateColor == 1;
			if (flag2)
			{
				text4 = StringTable.Literals.nKvTua4y7B8(unchecked(1028185223 + -2128532864) ^ -1100313355);
			}
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1800842756 ^ 1967986520 ^ -505099600));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(1488790501 - 649727995) ^ 839098224));
			// text3 and text, both chosen by isHzk, frame the cell that holds
			// Labels.SessionState.ORqm79ZrxJ. The same pair frames the date cell below, so both
			// cells follow the same size choice.
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-926479499 ^ -926448077) + text3 + StringTable.Literals.nKvTua4y7B8(-563216283 << 2 ^ 2042137844) + text + StringTable.Literals.nKvTua4y7B8(unchecked(811761672 + -946589947) ^ -134864603) + Labels.SessionState.ORqm79ZrxJ + StringTable.Literals.nKvTua4y7B8(unchecked(283218401 + 1942422156) ^ -2069358023));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(587985067 ^ 587955751) + value + StringTable.Literals.nKvTua4y7B8(~481930955 ^ -481894440));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1753898444 ^ -1753927822) + text3 + StringTable.Literals.nKvTua4y7B8(-1934837560 ^ -58347561 ^ 1881774719) + text + StringTable.Literals.nKvTua4y7B8(unchecked(811761672 + -946589947) ^ -134864393) + text4 + StringTable.Literals.nKvTua4y7B8(-1144690229 ^ -1144658227));
			// The date and time are written only when PrintDate is 2. Today's date goes through
			// SolarCalendar.L9dgqLnUTH and then TjFg5XlhcM, and the current time is formatted with
			// a table format string before the same TjFg5XlhcM.
			bool flag3 = displayData.PrintDate == 2;
			if (flag3)
			{
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-167248958 ^ -167283508) + Formatting.SolarCalendar.TjFg5XlhcM(Formatting.SolarCalendar.L9dgqLnUTH(DateTime.Today)) + StringTable.Literals.nKvTua4y7B8(1486938197 ^ 1486909287) + Formatting.SolarCalendar.TjFg5XlhcM(DateTime.Now.ToString(StringTable.Literals.nKvTua4y7B8(-1330129165 >> 2 ^ -332563714))));
			}
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1606368053 >> 1 ^ -803148663));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(~481930955 ^ -481894812));
			// text4, which held the date-cell fragment, is reused to hold the finished header.
			text4 = stringBuilder.ToString();
			return text4;
		}

		/// <summary>
		/// Same shape as BuildPageHeaderA: fonts, logo size and fragments are chosen by isHzk, and
		/// contact lines are built from them. It uses its own fragments, and the cell between the
		/// size-dependent fragments carries Labels.SessionState.v87V26hsTd instead of ORqm79ZrxJ.
		/// </summary>
		public static string BuildPageHeaderB(bool isHzk, out Font[] font, out string desc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			font = new Font[]
			{
				displayData.Fonts[0],
				displayData.Fonts[1],
				displayData.Fonts[2],
				displayData.Fonts[3],
				displayData.Fonts[4]
			};
			string text = StringTable.Literals.nKvTua4y7B8(1772139971 ^ 1772140815);
			desc = StringTable.Literals.nKvTua4y7B8(-857493537 ^ -857496713);
			string text2 = displayData.LogoSizeA4;
			string text3 = StringTable.Literals.nKvTua4y7B8(587985067 ^ 587954223);
			bool flag = !isHzk;
			if (flag)
			{
				font[0] = displayData.Fonts[5];
				font[1] = displayData.Fonts[6];
				font[2] = displayData.Fonts[7];
				font[3] = displayData.Fonts[8];
				font[4] = displayData.Fonts[9];
				text = StringTable.Literals.nKvTua4y7B8(-245521013 ^ -245520043);
				desc = StringTable.Literals.nKvTua4y7B8(171864958 ^ 526223234 ^ 358873136);
				text2 = displayData.LogoSizeA5;
				text3 = StringTable.Literals.nKvTua4y7B8(~-739012913 ^ 738990634);
			}
			// As in BuildPageHeaderA, the contact lines are built after the isHzk swap so they
			// match the returned fonts.
			string value = ReceiptFormatter.BuildContactLines(font, text2);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(-1709031939 + 1764918371) ^ 55855790));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(-(-1770598810)) ^ 1770633244));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1683565423 ^ 1683596021) + displayData.BackColorEven + StringTable.Literals.nKvTua4y7B8(-810207498 ^ -810172644));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(133994803 ^ 133959879) + displayData.BackColorOdd + StringTable.Literals.nKvTua4y7B8(2030939139 ^ 2030904809));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1720772552 ^ 1720741258) + displayData.Line + StringTable.Literals.nKvTua4y7B8(unchecked(292831298 - -803791694) ^ 1096657530));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1200385392 << 5 ^ -242727848));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-2035171570 >> 2 ^ -508983963));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1963510064 ^ -1963795420));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(1729772445 - 598294965) ^ 1131442130));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1963510064 ^ -1963475928) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(-178779634 ^ -178749094));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1518266357 ^ 1518013479) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(-1606368053 >> 1 ^ -803149519));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1318224354 ^ -1318193794) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(-1489876675 << 6 ^ -862796780));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(171864958 ^ 526223234 ^ 359012566) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(unchecked(-(798507514)) ^ -798542510));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1570555027 ^ -1570526117));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1772139971 ^ 1772444061) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(unchecked(-1527264414 - -1497467592) ^ -29762178));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1823481638 >> 2 ^ -455732060) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(-1144690229 ^ -1144659297));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(707168322 ^ 706962600) + displayData.BackColorOdd + StringTable.Literals.nKvTua4y7B8(unchecked(-1896699064 - -2015824810) ^ 119094694));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1860331354 << 3 ^ -1997779316));
			string text4 = StringTable.Literals.nKvTua4y7B8(-245521013 ^ -245551525);
			bool flag2 = displayData.PrintDateColor == 1;
			if (flag2)
			{
				text4 = StringTable.Literals.nKvTua4y7B8(-1665784936 ^ -1665750934);
			}
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1144690229 ^ -1144658465));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1330129165 >> 2 ^ -332703450));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1258977694 ^ 1259009240) + text3 + StringTable.Literals.nKvTua4y7B8(67484975 ^ 67448911) + text + StringTable.Literals.nKvTua4y7B8(-1823481638 >> 2 ^ -455903714) + Labels.SessionState.v87V26hsTd + StringTable.Literals.nKvTua4y7B8(1275778776 ^ 1275746444));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(~-739012913 ^ 739049404) + value + StringTable.Literals.nKvTua4y7B8(-994943099 ^ -994913943));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499193718) + text3 + StringTable.Literals.nKvTua4y7B8(171864958 ^ 526223234 ^ 358840732) + text + StringTable.Literals.nKvTua4y7B8(587985067 ^ 587955793) + text4 + StringTable.Literals.nKvTua4y7B8(-1475928668 ^ 1851774249 ^ -967293045));
			// The date and time are added only when PrintDate is 2, through the same SolarCalendar
			// calls as in BuildPageHeaderA but with different framing fragments.
			bool flag3 = displayData.PrintDate == 2;
			if (flag3)
			{
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-167248958 ^ -167684476) + Formatting.SolarCalendar.TjFg5XlhcM(Formatting.SolarCalendar.L9dgqLnUTH(DateTime.Today)) + StringTable.Literals.nKvTua4y7B8(unchecked(1791645102 + 1270809114) ^ -1232480006) + Formatting.SolarCalendar.TjFg5XlhcM(DateTime.Now.ToString(StringTable.Literals.nKvTua4y7B8(unchecked(-1533890150 + 283895017) ^ -1250027071))));
			}
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1898810902 << 5 ^ 632376364));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(67484975 ^ 67449471));
			text4 = stringBuilder.ToString();
			return text4;
		}

		/// <summary>
		/// Builds an item header whose logo and name come from BuildHeaderLines, so telephone and
		/// address never appear here. isHzk picks the fonts, logo size and four fragments,
		/// including an extra one (text2) used only in this method. fullName and companyName are
		/// added only when FactorNumber is 2, and cashier and posver only when FactorDate is 2.
		/// Each of these goes through TjFg5XlhcM.
		/// </summary>
		public static string BuildItemHeader(bool isHzk, out Font[] font, out string desc, string fullName, string companyName, string cashier, string posver)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			font = new Font[]
			{
				displayData.Fonts[0],
				displayData.Fonts[1],
				displayData.Fonts[2],
				displayData.Fonts[3],
				displayData.Fonts[4]
			};
			string text = StringTable.Literals.nKvTua4y7B8(-1655222380 ^ -1655225512);
			desc = StringTable.Literals.nKvTua4y7B8(unchecked(1488790501 - 649727995) ^ 839065410);
			string text2 = StringTable.Literals.nKvTua4y7B8(707168322 ^ 707191862);
			string text3 = displayData.LogoSizeA4;
			string text4 = StringTable.Literals.nKvTua4y7B8(unchecked(292831298 - -803791694) ^ 1096657684);
			bool flag = !isHzk;
			if (flag)
			{
				font[0] = displayData.Fonts[5];
				font[1] = displayData.Fonts[6];
				font[2] = displayData.Fonts[7];
				font[3] = displayData.Fonts[8];
				font[4] = displayData.Fonts[9];
				text = StringTable.Literals.nKvTua4y7B8(-1318224354 ^ -1318227264);
				desc = StringTable.Literals.nKvTua4y7B8(730765259 ^ -1768033503 ^ -1122801626);
				text2 = StringTable.Literals.nKvTua4y7B8(2075286905 ^ 2075283907);
				text3 = displayData.LogoSizeA5;
				text4 = StringTable.Literals.nKvTua4y7B8(unchecked(-(1248122243)) ^ -1248116377);
			}
			// Uses the logo size chosen by isHzk, so the A4/A5 choice reaches the logo as well as
			// the fonts.
			string text5 = ReceiptFormatter.BuildHeaderLines(font, text3);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-857493537 ^ -857528559));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(730765259 ^ -1768033503 ^ -1122767508));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1655222380 ^ -1655192050) + displayData.BackColorEven + StringTable.Literals.nKvTua4y7B8(-685473266 ^ -685503516));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1144690229 ^ -1144659905) + displayData.BackColorOdd + StringTable.Literals.nKvTua4y7B8(-1286126368 ^ -1286091510));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(520918053 << 4 ^ -255211502) + displayData.Line + StringTable.Literals.nKvTua4y7B8(127484263 ^ 127518861));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-79998827 ^ -79775027));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(171864958 ^ 526223234 ^ 359013978));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1898810902 << 5 ^ 632563764));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(418351155 >> 1 ^ 209146403));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(464647934 ^ 464616454) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(unchecked(1488790501 - 649727995) ^ 839096510));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-563216283 << 2 ^ 2042489414) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(-364134193 ^ -364164197));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1772139971 ^ 1772109475) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(unchecked(993315339 - -1596043758) ^ -1705578323));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1415235541 ^ -1415523327) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(-1887080931 >> 5 ^ -58941404));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1753898444 ^ -1753926398));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(-(798507514)) ^ -798862760) + displayData.BackColorHeader + StringTable.Literals.nKvTua4y7B8(612518907 ^ 612548783));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1905369901 ^ -1905545151) + displayData.BackColorTitle + StringTable.Literals.nKvTua4y7B8(224829506 >> 1 ^ 112450421));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(-1527264414 - -1497467592) ^ -29574464) + displayData.BackColorOdd + StringTable.Literals.nKvTua4y7B8(-994943099 ^ -994913071));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1486938197 ^ 1486908393));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1860331354 << 3 ^ -1997780700));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(874749021 ^ 874713287));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-167248958 ^ -167283068) + text4 + StringTable.Literals.nKvTua4y7B8(unchecked(-(-494691200)) ^ 494726880) + text + StringTable.Literals.nKvTua4y7B8(unchecked(1386839708 + -696575699) ^ 690231777) + Labels.SessionState.ORqm79ZrxJ + StringTable.Literals.nKvTua4y7B8(~-1517491025 ^ 1517526276));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(-(-1770598810)) ^ 1770635030) + text5 + StringTable.Literals.nKvTua4y7B8(unchecked(1729772445 - 598294965) ^ 1131443972));
			// text4 frames this cell and text2 follows it; the optional person and company values
			// below are appended straight after, inside the same cell.
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(693598270 - -782812192) ^ 1476440344) + text4 + StringTable.Literals.nKvTua4y7B8(-1059913139 >> 3 ^ -132453079) + text2 + StringTable.Literals.nKvTua4y7B8(-994943099 ^ -994916979));
			// The two checks are independent, so any of four combinations can appear. With both
			// flags off, only the fixed closing fragments follow.
			bool flag2 = displayData.FactorNumber == 2;
			if (flag2)
			{
				stringBuilder.Append(Formatting.SolarCalendar.TjFg5XlhcM(fullName) + StringTable.Literals.nKvTua4y7B8(-618777728 ^ -619143444) + Formatting.SolarCalendar.TjFg5XlhcM(companyName) + StringTable.Literals.nKvTua4y7B8(-1800842756 ^ 1967986520 ^ -505099882));
			}
			bool flag3 = displayData.FactorDate == 2;
			if (flag3)
			{
				stringBuilder.Append(Formatting.SolarCalendar.TjFg5XlhcM(cashier) + StringTable.Literals.nKvTua4y7B8(707168322 ^ 706749742) + Formatting.SolarCalendar.TjFg5XlhcM(posver));
			}
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-810207498 ^ -810174438));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1330129165 >> 2 ^ -332563732));
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns an empty string when Config.PrintConfig.Flags.p5ZGrdXX0o is true. Otherwise it
		/// returns a fixed block carrying startNo and the session values LGbVdHFaSr and ukaVzoKn4r.
		/// BuildReportFull passes the desc it got from BuildPageHeaderA as startNo.
		/// </summary>
		public static string BuildFooterNote(string startNo)
		{
			StringBuilder stringBuilder = new StringBuilder();
			bool flag = !Config.PrintConfig.Flags.p5ZGrdXX0o;
			if (flag)
			{
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(285478004 >> 1 ^ 142890978) + startNo + StringTable.Literals.nKvTua4y7B8(171864958 ^ 526223234 ^ 358963592));
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(214702760 ^ -250694661 ^ -37485323));
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1726377925 ^ -1726005821) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(unchecked(2063429137 + -1210093297) ^ 853183524));
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1518266357 ^ 1517832617) + Labels.SessionState.ukaVzoKn4r + StringTable.Literals.nKvTua4y7B8(-1286126368 ^ -1286531324));
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1254629674 ^ 2122639389 ^ 877418759));
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(730765259 ^ -1768033503 ^ -1122645684));
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1421066278 ^ -1421186100));
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1286126368 ^ -1286089520));
				stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(520918053 << 4 ^ -255208934));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Builds a block from fonts 10–14 and DisplayData.LogoSizeFish, with the contact lines
		/// nested inside fixed fragments. As in BuildFooterStyle, only the Line color is taken from
		/// the settings, and DisplayData.Fonts needs at least fifteen entries.
		/// </summary>
		public static string BuildFishStyle(out Font[] font, out string desc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			font = new Font[]
			{
				displayData.Fonts[10],
				displayData.Fonts[11],
				displayData.Fonts[12],
				displayData.Fonts[13],
				displayData.Fonts[14]
			};
			desc = StringTable.Literals.nKvTua4y7B8(-618777728 ^ -618774744);
			string logoSizeFish = displayData.LogoSizeFish;
			// Contact lines get the fish logo size and the same fonts returned through font, so
			// name, telephone and address use fonts[0], [1] and [2] of indices 10–14.
			string text = ReceiptFormatter.BuildContactLines(font, logoSizeFish);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1204462110 ^ -1042761899 ^ -2045600379));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(~670886250 ^ -670851309));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(430788713 + -2034070243) ^ -1603319592) + displayData.Line + StringTable.Literals.nKvTua4y7B8(-1330129165 >> 2 ^ -332563370));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(107754901 ^ 107783087));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(418351155 >> 1 ^ 209146475));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-2051490221 ^ -2051528451));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1726377925 ^ -1726413091));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1753898444 ^ -1753926378));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1655222380 ^ -1655187294));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1421066278 ^ -1421036442));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-685473266 ^ -685502950));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(1254629674 ^ 2122639389 ^ 877418857));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(unchecked(1208432570 - -1023403021) ^ -2063100597) + text + StringTable.Literals.nKvTua4y7B8(unchecked(-(-1364712873)) ^ 1364677445));
			stringBuilder.Append(StringTable.Literals.nKvTua4y7B8(-1144690229 ^ -1144658277));
			text = stringBuilder.ToString();
			return text;
		}

		/// <summary>
		/// Lays out name, logo, telephone and address for the page headers. Name, Logo, Tel and
		/// Address act as switches: Name 2 shows the name and selects a layout by Logo (1 to 5),
		/// and Tel or Address 2 shows that line. Name always uses fonts[0], telephone fonts[1] and
		/// address fonts[2]. Name and telephone text go through TjFg5XlhcM; AddressText is passed
		/// to FormatFontText unchanged.
		/// </summary>
		protected static string BuildContactLines(Font[] fonts, string logoSize)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			string text = "";
			bool flag = displayData.Name == 2;
			if (flag)
			{
				// Logo values other than 1 to 5 match no case, so with Name 2 the result stays
				// empty and even telephone and address are left out.
				switch (displayData.Logo)
				{
				// Layout without logo: name, then telephone and address, each followed by the same
				// kind of line-end fragment.
				case 1:
				{
					text = text + FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText)) + StringTable.Literals.nKvTua4y7B8(614939864 ^ 614970346);
					bool flag2 = displayData.Tel == 2;
					if (flag2)
					{
						text = text + FormatFontText(fonts[1], Formatting.SolarCalendar.TjFg5XlhcM(displayData.TelText)) + StringTable.Literals.nKvTua4y7B8(1200385392 << 5 ^ -242409166);
					}
					bool flag3 = displayData.Address == 2;
					if (flag3)
					{
						text = text + FormatFontText(fonts[2], displayData.AddressText) + StringTable.Literals.nKvTua4y7B8(285478004 >> 1 ^ 142772488);
					}
					break;
				}
				// Logo block first, framing logoSize and Labels.SessionState.LGbVdHFaSr, then
				// name, telephone and address as in case 1.
				case 2:
				{
					text = text + StringTable.Literals.nKvTua4y7B8(1555230232 ^ 1555201856) + logoSize + StringTable.Literals.nKvTua4y7B8(-926479499 ^ -926443007) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499200954);
					text = text + FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText)) + StringTable.Literals.nKvTua4y7B8(81029910 ^ 81060900);
					bool flag4 = displayData.Tel == 2;
					if (flag4)
					{
						text = text + FormatFontText(fonts[1], Formatting.SolarCalendar.TjFg5XlhcM(displayData.TelText)) + StringTable.Literals.nKvTua4y7B8(201162179 ^ 201192177);
					}
					bool flag5 = displayData.Address == 2;
					if (flag5)
					{
						text = text + FormatFontText(fonts[2], displayData.AddressText) + StringTable.Literals.nKvTua4y7B8(67484975 ^ 67449373);
					}
					break;
				}
				// Name first, then the logo block, then telephone and address.
				case 3:
				{
					text = text + FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText)) + StringTable.Literals.nKvTua4y7B8(unchecked(-1896699064 - -2015824810) ^ 119093696);
					text = text + StringTable.Literals.nKvTua4y7B8(~670886250 ^ -670857267) + logoSize + StringTable.Literals.nKvTua4y7B8(unchecked(1208432570 - -1023403021) ^ -2063103309) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(-1800842756 ^ 1967986520 ^ -505096402);
					bool flag6 = displayData.Tel == 2;
					if (flag6)
					{
						text = text + FormatFontText(fonts[1], Formatting.SolarCalendar.TjFg5XlhcM(displayData.TelText)) + StringTable.Literals.nKvTua4y7B8(-364134193 ^ -364163075);
					}
					bool flag7 = displayData.Address == 2;
					if (flag7)
					{
						text = text + FormatFontText(fonts[2], displayData.AddressText) + StringTable.Literals.nKvTua4y7B8(-1536353090 ^ -1536322676);
					}
					break;
				}
				// Row layout: name cell then logo cell, then a second block only when telephone or
				// address is shown. A separator goes between them only when both are shown.
				// Example: Tel 2 and Address 1 gives the telephone alone, with no separator.
				case 4:
				{
					text += StringTable.Literals.nKvTua4y7B8(-1665784936 ^ -1665748436);
					text = text + StringTable.Literals.nKvTua4y7B8(761404767 ^ 761433267) + FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText)) + StringTable.Literals.nKvTua4y7B8(693920985 << 6 ^ 1461303468);
					text = text + StringTable.Literals.nKvTua4y7B8(-1905369901 ^ -1905340755) + logoSize + StringTable.Literals.nKvTua4y7B8(unchecked(-78209084 - 497537148) ^ -575775172) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(-364134193 ^ -364162075);
					text += StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499200512);
					bool flag8 = displayData.Tel == 2 || displayData.Address == 2;
					if (flag8)
					{
						text += StringTable.Literals.nKvTua4y7B8(-810207498 ^ -810179164);
						bool flag9 = displayData.Tel == 2;
						if (flag9)
						{
							text += FormatFontText(fonts[1], Formatting.SolarCalendar.TjFg5XlhcM(displayData.TelText));
						}
						bool flag10 = displayData.Tel == 2 && displayData.Address == 2;
						if (flag10)
						{
							text += StringTable.Literals.nKvTua4y7B8(583013464 ^ 583048042);
						}
						bool flag11 = displayData.Address == 2;
						if (flag11)
						{
							text += FormatFontText(fonts[2], displayData.AddressText);
						}
						text += StringTable.Literals.nKvTua4y7B8(-2007248931 ^ -2007277603);
					}
					text += StringTable.Literals.nKvTua4y7B8(1720772552 ^ 1720743810);
					break;
				}
				// Mirror of case 4 with the logo cell before the name cell; the telephone and
				// address block follows the same rules.
				case 5:
				{
					text += StringTable.Literals.nKvTua4y7B8(-661308168 >> 3 ^ -82692565);
					text = text + StringTable.Literals.nKvTua4y7B8(224829506 >> 1 ^ 112444457) + logoSize + StringTable.Literals.nKvTua4y7B8(413525131 ^ 413496831) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(214702760 ^ -250694661 ^ -37602695);
					text = text + StringTable.Literals.nKvTua4y7B8(-1489876675 << 6 ^ -862790670) + FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText)) + StringTable.Literals.nKvTua4y7B8(-810207498 ^ -810174438);
					text += StringTable.Literals.nKvTua4y7B8(-1177364652 ^ -1177401500);
					bool flag12 = displayData.Tel == 2 || displayData.Address == 2;
					if (flag12)
					{
						text += StringTable.Literals.nKvTua4y7B8(-2035171570 >> 2 ^ -508756847);
						bool flag13 = displayData.Tel == 2;
						if (flag13)
						{
							text += FormatFontText(fonts[1], Formatting.SolarCalendar.TjFg5XlhcM(displayData.TelText));
						}
						bool flag14 = displayData.Tel == 2 && displayData.Address == 2;
						if (flag14)
						{
							text += StringTable.Literals.nKvTua4y7B8(-1905369901 ^ -1905339423);
						}
						bool flag15 = displayData.Address == 2;
						if (flag15)
						{
							text += FormatFontText(fonts[2], displayData.AddressText);
						}
						text += StringTable.Literals.nKvTua4y7B8(-1655222380 ^ -1655185516);
					}
					text += StringTable.Literals.nKvTua4y7B8(unchecked(1208432570 - -1023403021) ^ -2063103091);
					break;
				}
				}
			}
			else
			{
				// With the name hidden, the logo is shown for every Logo value except 1, including
				// 0 and values above 5. Telephone and address then follow their own switches with
				// no layout choice.
				bool flag16 = displayData.Logo != 1;
				if (flag16)
				{
					text = text + StringTable.Literals.nKvTua4y7B8(unchecked(1729772445 - 598294965) ^ 1131440304) + logoSize + StringTable.Literals.nKvTua4y7B8(-1823481638 >> 2 ^ -455907006) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(-364134193 ^ -364162747);
				}
				bool flag17 = displayData.Tel == 2;
				if (flag17)
				{
					text = text + FormatFontText(fonts[1], Formatting.SolarCalendar.TjFg5XlhcM(displayData.TelText)) + StringTable.Literals.nKvTua4y7B8(2030939139 ^ 2030904113);
				}
				bool flag18 = displayData.Address == 2;
				if (flag18)
				{
					text = text + FormatFontText(fonts[2], displayData.AddressText) + StringTable.Literals.nKvTua4y7B8(~-1152627957 ^ 1152596934);
				}
			}
			return text;
		}

		/// <summary>
		/// A reduced BuildContactLines used by BuildItemHeader. It places only name and logo, by
		/// the same Name and Logo switches, and never adds telephone or address. With Name 2, Logo
		/// values outside 1 to 5 give an empty string. Unlike case 2 above, the name after the logo
		/// in Logo 2 has no trailing fragment.
		/// </summary>
		private static string BuildHeaderLines(Font[] fonts, string logoSize)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			string text = "";
			bool flag = displayData.Name == 2;
			if (flag)
			{
				bool flag2 = displayData.Logo == 1;
				if (flag2)
				{
					text = text + FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText)) + StringTable.Literals.nKvTua4y7B8(-1963510064 ^ -1963476510);
				}
				else
				{
					bool flag3 = displayData.Logo == 2;
					if (flag3)
					{
						text = text + StringTable.Literals.nKvTua4y7B8(~-739012913 ^ 739041384) + logoSize + StringTable.Literals.nKvTua4y7B8(unchecked(447770772 + 1033624631) ^ 1481432511) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(unchecked(-1709031939 + 1764918371) ^ 55858154);
						text += FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText));
					}
					else
					{
						bool flag4 = displayData.Logo == 3;
						if (flag4)
						{
							text = text + FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText)) + StringTable.Literals.nKvTua4y7B8(133994803 ^ 133961217);
							text = text + StringTable.Literals.nKvTua4y7B8(201162179 ^ 201190555) + logoSize + StringTable.Literals.nKvTua4y7B8(~481930955 ^ -481902528) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(1021218248 ^ 1020797718);
						}
						else
						{
							bool flag5 = displayData.Logo == 4;
							if (flag5)
							{
								text += StringTable.Literals.nKvTua4y7B8(unchecked(1028185223 + -2128532864) ^ -1100310861);
								text = text + StringTable.Literals.nKvTua4y7B8(1154712449 ^ 1154683501) + FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText)) + StringTable.Literals.nKvTua4y7B8(464647934 ^ 464615442);
								text = text + StringTable.Literals.nKvTua4y7B8(-810207498 ^ -810179448) + logoSize + StringTable.Literals.nKvTua4y7B8(-262723349 << 3 ^ -2101750228) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(unchecked(-(1769582066)) ^ -1769553628);
								text += StringTable.Literals.nKvTua4y7B8(730765259 ^ -1768033503 ^ -1122767942);
							}
							else
							{
								bool flag6 = displayData.Logo == 5;
								if (flag6)
								{
									text += StringTable.Literals.nKvTua4y7B8(-563216283 << 2 ^ 2042138656);
									text = text + StringTable.Literals.nKvTua4y7B8(~-378390702 ^ 378363045) + logoSize + StringTable.Literals.nKvTua4y7B8(-1522859101 ^ -1522822441) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(-1110012070 ^ -1110041488);
									text = text + StringTable.Literals.nKvTua4y7B8(-245521013 ^ -245550791) + FormatFontText(fonts[0], Formatting.SolarCalendar.TjFg5XlhcM(displayData.NameText)) + StringTable.Literals.nKvTua4y7B8(unchecked(-1709031939 + 1764918371) ^ 55856268);
									text += StringTable.Literals.nKvTua4y7B8(464647934 ^ 464615854);
								}
							}
						}
					}
				}
			}
			else
			{
				// With the name hidden, the logo appears unless Logo is 1, matching
				// BuildContactLines.
				bool flag7 = displayData.Logo != 1;
				if (flag7)
				{
					text = text + StringTable.Literals.nKvTua4y7B8(-2051490221 ^ -2051526901) + logoSize + StringTable.Literals.nKvTua4y7B8(-1421066278 ^ -1421037906) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(unchecked(430788713 + -2034070243) ^ -1603318772);
				}
			}
			return text;
		}

		/// <summary>
		/// Shortcut with no grouping rows: passes null for headGrouping and defers to
		/// BuildReportWithHeader.
		/// </summary>
		public static string BuildReport(string info, List<string> describe, List<string[]> datas, string[] footers, bool isA4)
		{
			return ReceiptFormatter.BuildReportWithHeader(info, describe, datas, footers, isA4, null);
		}

		/// <summary>
		/// Shortcut with one optional grouping row before the data; tailGrouping and headGrouping1
		/// are passed as null.
		/// </summary>
		public static string BuildReportWithHeader(string info, List<string> describe, List<string[]> datas, string[] footers, bool isA4, string[] headGrouping)
		{
			return ReceiptFormatter.BuildReportFull(info, describe, datas, footers, isA4, headGrouping, null, null);
		}

		/// <summary>
		/// Builds a full report: page header, caption row, one row per datas entry, optional footer
		/// and grouping rows, signature rows from SignDescList[4], an optional contact block, and
		/// the footer note. describe.Count acts as the column count, and each summary row gives its
		/// first cell count minus the number of remaining cells. describe and datas must not be
		/// null; the three grouping arrays and footers may be.
		/// </summary>
		public static string BuildReportFull(string info, List<string> describe, List<string[]> datas, string[] footers, bool isA4, string[] headGrouping, string[] tailGrouping, string[] headGrouping1)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			Font[] array;
			string value;
			// isA4 is passed as isHzk, so true selects fonts 0–4 and the A4 logo size, and false
			// fonts 5–9 and the A5 logo size. array[3] styles every caption and summary cell, and
			// value later becomes the footer note's startNo.
			string text = ReceiptFormatter.BuildPageHeaderA(isA4, out array, out value);
			int count = describe.Count;
			text += StringTable.Literals.nKvTua4y7B8(-1887080931 >> 5 ^ -58940386) + ReceiptFormatter.DescribeFont(array[4]) + StringTable.Literals.nKvTua4y7B8(unchecked(1830444940 - -1210626124) ^ -1253867500);
			text += StringTable.Literals.nKvTua4y7B8(unchecked(-(798507514)) ^ -798862360);
			// The column count is written into the title fragment next to info, which is styled
			// with array[3].
			text += StringTable.Literals.nKvTua4y7B8(1002962424 << 2 ^ -283150286) + count.ToString() + StringTable.Literals.nKvTua4y7B8(~670886250 ^ -670631099) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(info)) + StringTable.Literals.nKvTua4y7B8(81029910 ^ 81066774);
			text += StringTable.Literals.nKvTua4y7B8(1525550734 << 4 ^ -1361020680);
			foreach (string text2 in describe)
			{
				text += StringTable.Literals.nKvTua4y7B8(-926479499 ^ -926751371) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(text2)) + StringTable.Literals.nKvTua4y7B8(unchecked(292831298 - -803791694) ^ 1096658300);
			}
			text += StringTable.Literals.nKvTua4y7B8(unchecked(-(-494691200)) ^ 494728112);
			text += StringTable.Literals.nKvTua4y7B8(-1665784936 ^ -1665937990);
			// The first group entry gets count minus the number of other entries. Example: 6
			// columns and three entries gives num 2, so the first entry carries 6 − 2 = 4 and the
			// other two follow without a number. If the result is zero or less, the whole row is
			// left out.
			bool flag = headGrouping != null;
			if (flag)
			{
				int num = headGrouping.Length - 1;
				bool flag2 = count - num > 0;
				if (flag2)
				{
					text = text + StringTable.Literals.nKvTua4y7B8(unchecked(1741473382 + 2103845617) ^ -449681787) + (count - num).ToString() + StringTable.Literals.nKvTua4y7B8(-1254803672 << 5 ^ -1499264186) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(headGrouping[0])) + StringTable.Literals.nKvTua4y7B8(237023035 ^ 236986839);
					for (int i = 1; i < headGrouping.Length; i++)
					{
						text = text + StringTable.Literals.nKvTua4y7B8(-1330129165 >> 2 ^ -332915780) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(headGrouping[i])) + StringTable.Literals.nKvTua4y7B8(unchecked(811761672 + -946589947) ^ -134864415);
					}
					text += StringTable.Literals.nKvTua4y7B8(unchecked(1208432570 - -1023403021) ^ -2063102985);
				}
			}
			// The number of cells is taken from the first row, so every later row needs at least
			// that many entries or indexing throws. With an empty datas the loop body never runs
			// and datas[0] is never read.
			foreach (string[] array2 in datas)
			{
				text += StringTable.Literals.nKvTua4y7B8(2075286905 ^ 2075315553);
				for (int j = 0; j < datas[0].Length; j++)
				{
					// Cells containing a certain table fragment are appended as they are. All
					// other cells go through TjFg5XlhcM, using a different wrapping pair.
					bool flag3 = array2[j] != null && array2[j].Contains(StringTable.Literals.nKvTua4y7B8(unchecked(2063429137 + -1210093297) ^ 853094678));
					if (flag3)
					{
						text = text + StringTable.Literals.nKvTua4y7B8(874749021 ^ 874712163) + array2[j] + StringTable.Literals.nKvTua4y7B8(-1934837560 ^ -58347561 ^ 1881774579);
					}
					else
					{
						text += StringTable.Literals.nKvTua4y7B8(107754901 ^ 107783595) + Formatting.SolarCalendar.TjFg5XlhcM(array2[j]) + StringTable.Literals.nKvTua4y7B8(2030939139 ^ 2030904047);
					}
				}
				text += StringTable.Literals.nKvTua4y7B8(-178779634 ^ -178742722);
			}
			// Entries after index 0 that are not "" are counted, and footers[0] is given count
			// minus that number. Example: footers {"Total", "", "12", "7"} with 5 columns gives 2
			// entries, so the first cell carries 3 and the empty entry is skipped.
			bool flag4 = footers != null;
			if (flag4)
			{
				int num2 = 0;
				for (int k = 1; k < footers.Length; k++)
				{
					bool flag5 = footers[k] != "";
					if (flag5)
					{
						num2++;
					}
				}
				bool flag6 = count - num2 > 0;
				if (flag6)
				{
					text = text + StringTable.Literals.nKvTua4y7B8(730765259 ^ -1768033503 ^ -1122768072) + (count - num2).ToString() + StringTable.Literals.nKvTua4y7B8(unchecked(993315339 - -1596043758) ^ -1705798209) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(footers[0])) + StringTable.Literals.nKvTua4y7B8(1258977694 ^ 1259009906);
					for (int l = 1; l < footers.Length; l++)
					{
						bool flag7 = footers[l] != "";
						if (flag7)
						{
							text = text + StringTable.Literals.nKvTua4y7B8(1154712449 ^ 1154903425) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(footers[l])) + StringTable.Literals.nKvTua4y7B8(761404767 ^ 761435059);
						}
					}
					text += StringTable.Literals.nKvTua4y7B8(1301077438 ^ 1301040526);
				}
			}
			// Same rule as headGrouping, emitted after the footer row; only arrays whose first
			// entry gets a positive number add a row.
			bool flag8 = tailGrouping != null;
			if (flag8)
			{
				int num3 = tailGrouping.Length - 1;
				bool flag9 = count - num3 > 0;
				if (flag9)
				{
					text = text + StringTable.Literals.nKvTua4y7B8(171864958 ^ 526223234 ^ 358841134) + (count - num3).ToString() + StringTable.Literals.nKvTua4y7B8(-1963510064 ^ -1963910838) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(tailGrouping[0])) + StringTable.Literals.nKvTua4y7B8(~-739012913 ^ 739049436);
					for (int m = 1; m < tailGrouping.Length; m++)
					{
						text = text + StringTable.Literals.nKvTua4y7B8(1237585478 ^ 1237450128) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(tailGrouping[m])) + StringTable.Literals.nKvTua4y7B8(15838435 >> 2 ^ 3990996);
					}
					text += StringTable.Literals.nKvTua4y7B8(unchecked(-1782449832 - 1216298334) ^ 1296182218);
				}
			}
			// Same rule again, as the last summary row before the signatures.
			bool flag10 = headGrouping1 != null;
			if (flag10)
			{
				int num4 = headGrouping1.Length - 1;
				bool flag11 = count - num4 > 0;
				if (flag11)
				{
					text = text + StringTable.Literals.nKvTua4y7B8(1525550734 << 4 ^ -1361025230) + (count - num4).ToString() + StringTable.Literals.nKvTua4y7B8(-178779634 ^ -178396088) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(headGrouping1[0])) + StringTable.Literals.nKvTua4y7B8(unchecked(811761672 + -946589947) ^ -134864415);
					for (int n = 1; n < headGrouping1.Length; n++)
					{
						text = text + StringTable.Literals.nKvTua4y7B8(1486938197 ^ 1487212117) + ReceiptFormatter.FormatFontText(array[3], Formatting.SolarCalendar.TjFg5XlhcM(headGrouping1[n])) + StringTable.Literals.nKvTua4y7B8(unchecked(447770772 + 1033624631) ^ 1481425447);
					}
					text += StringTable.Literals.nKvTua4y7B8(unchecked(-(-1663735710)) ^ 1663698862);
				}
			}
			// describe is not changed above, so this equals count and is used as the number
			// carried by each signature row.
			int count2 = describe.Count;
			// SignDescList[4] must exist. A description row is added only when it is enabled and
			// non-empty; one fragment in it is replaced, and the text goes through UdwgPOPUo7
			// rather than TjFg5XlhcM.
			bool flag12 = displayData.SignDescList[4].DescEnable && displayData.SignDescList[4].Desc != "";
			if (flag12)
			{
				text = text + StringTable.Literals.nKvTua4y7B8(-925756064 ^ -925721934) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(81029910 ^ 80903982) + Formatting.SolarCalendar.UdwgPOPUo7(displayData.SignDescList[4].Desc.Replace(StringTable.Literals.nKvTua4y7B8(587985067 ^ 587967911), StringTable.Literals.nKvTua4y7B8(-563216283 << 2 ^ 2042138278))) + StringTable.Literals.nKvTua4y7B8(unchecked(-(1248122243)) ^ -1248085379);
			}
			bool signEnable = displayData.SignDescList[4].SignEnable;
			if (signEnable)
			{
				// Only the first signature row carries text3. It is one fixed fragment, replaced
				// by a fragment holding LGbVdHFaSr when SignDigitalEnable is set.
				string text3 = StringTable.Literals.nKvTua4y7B8(1158672739 ^ 1158286075);
				bool signDigitalEnable = displayData.SignDescList[4].SignDigitalEnable;
				if (signDigitalEnable)
				{
					text3 = StringTable.Literals.nKvTua4y7B8(unchecked(-1527264414 - -1497467592) ^ -29361962) + Labels.SessionState.LGbVdHFaSr + StringTable.Literals.nKvTua4y7B8(874749021 ^ 874853175);
				}
				// SignCount from 1 to 4 adds that many rows using Sign1 to Sign4 in order. Any
				// other count, including 0, adds no signature rows.
				int signCount = displayData.SignDescList[4].SignCount;
				if (signCount == 1)
				{
					text += StringTable.Literals.nKvTua4y7B8(761404767 ^ 761434765) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(1237585478 ^ 1237492172) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign1) + StringTable.Literals.nKvTua4y7B8(-1934388672 ^ -1934418574) + text3 + StringTable.Literals.nKvTua4y7B8(~481930955 ^ -481902284);
				}
				else if (signCount == 2)
				{
					text += StringTable.Literals.nKvTua4y7B8(874749021 ^ 874713999) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(413525131 ^ 413357197) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign1) + StringTable.Literals.nKvTua4y7B8(~-739012913 ^ 739048962) + text3 + StringTable.Literals.nKvTua4y7B8(171864958 ^ 526223234 ^ 358835452);
					text += StringTable.Literals.nKvTua4y7B8(-1141379536 ^ -1614535969 ^ 607339325) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(1158672739 ^ 1158234469) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign2) + StringTable.Literals.nKvTua4y7B8(1182377641 >> 6 ^ 18830874);
				}
				else if (signCount == 3)
				{
					text += StringTable.Literals.nKvTua4y7B8(-18035821 ^ -979777655 ^ 997557192) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(unchecked(-1896699064 - -2015824810) ^ 119473908) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign1) + StringTable.Literals.nKvTua4y7B8(-79998827 ^ -79962201) + text3 + StringTable.Literals.nKvTua4y7B8(unchecked(1791645102 + 1270809114) ^ -1232484408);
					text += StringTable.Literals.nKvTua4y7B8(unchecked(-861511294 - -1999717393) ^ 1138174529) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499323446) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign2) + StringTable.Literals.nKvTua4y7B8(1683565423 ^ 1683987439);
					text += StringTable.Literals.nKvTua4y7B8(-605359616 ^ -605389358) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(1772139971 ^ 1772488133) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign3) + StringTable.Literals.nKvTua4y7B8(unchecked(693598270 - -782812192) ^ 1476824286);
				}
				else if (signCount == 4)
				{
					text += StringTable.Literals.nKvTua4y7B8(unchecked(993315339 - -1596043758) ^ -1705577429) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(-685473266 ^ -685624824) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign1) + StringTable.Literals.nKvTua4y7B8(unchecked(-(-1770598810)) ^ 1770634920) + text3 + StringTable.Literals.nKvTua4y7B8(unchecked(-78209084 - 497537148) ^ -575774904);
					text += StringTable.Literals.nKvTua4y7B8(unchecked(642608331 - -794681014) ^ 1437320275) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(-857493537 ^ -857399335) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign2) + StringTable.Literals.nKvTua4y7B8(464647934 ^ 464995966);
					text += StringTable.Literals.nKvTua4y7B8(1049157790 ^ 1049128780) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(1884884044 ^ 1885322314) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign3) + StringTable.Literals.nKvTua4y7B8(-1934837560 ^ -58347561 ^ 1882171295);
					text += StringTable.Literals.nKvTua4y7B8(unchecked(1028185223 + -2128532864) ^ -1100314411) + count2.ToString() + StringTable.Literals.nKvTua4y7B8(418351155 >> 1 ^ 208761887) + ReceiptFormatter.FormatFontText(array[3], displayData.SignDescList[4].Sign4) + StringTable.Literals.nKvTua4y7B8(1720772552 ^ 1721128776);
				}
			}
			text += StringTable.Literals.nKvTua4y7B8(-1536353090 ^ -1536324364);
			// Read() is called before the Tel and Address check, so that check sees the settings
			// as they stand after the call. Value 3 places telephone and address in this bottom
			// block, while value 2 placed them in the header through BuildContactLines.
			displayData.Read();
			bool flag13 = displayData.Tel == 3 || displayData.Address == 3;
			if (flag13)
			{
				string text4 = "";
				bool flag14 = displayData.Tel == 3;
				if (flag14)
				{
					// Telephone uses array[1] and address array[2], as in the header, and address
					// text again skips TjFg5XlhcM.
					text4 = text4 + ReceiptFormatter.FormatFontText(array[1], Formatting.SolarCalendar.TjFg5XlhcM(displayData.TelText)) + StringTable.Literals.nKvTua4y7B8(-1934837560 ^ -58347561 ^ 1881774125);
				}
				bool flag15 = displayData.Address == 3;
				if (flag15)
				{
					text4 = text4 + ReceiptFormatter.FormatFontText(array[2], displayData.AddressText) + StringTable.Literals.nKvTua4y7B8(-1059913139 >> 3 ^ -132452485);
				}
				text += StringTable.Literals.nKvTua4y7B8(-2031932289 ^ -2031895519);
				text += StringTable.Literals.nKvTua4y7B8(1258977694 ^ 1259006298) + text4 + StringTable.Literals.nKvTua4y7B8(2030939139 ^ 2030904047);
				text += StringTable.Literals.nKvTua4y7B8(-262723349 << 3 ^ -2101753848);
			}
			// value is the desc returned by BuildPageHeaderA. The note is empty when the config
			// flag in BuildFooterNote is set.
			text += ReceiptFormatter.BuildFooterNote(value);
			text += StringTable.Literals.nKvTua4y7B8(unchecked(-78209084 - 497537148) ^ -575752408);
			return text;
		}

		/// <summary>
		/// Joins the telephone, mobile and address that are non-empty after trimming and enabled by
		/// FactorTel, FactorMobile and FactorAddress equal to 2, each followed by a separator. It
		/// then prefixes phonet. tel, mobile and address must not be null, because Trim is called
		/// on each. When nothing is selected, the result is phonet alone for every print type.
		/// </summary>
		public static string BuildAddressLine(string phonet, string tel, string mobile, string address, ValdaLor.Code.PrintTypes printType)
		{
			string text = "";
			bool flag = tel.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorTel == 2;
			if (flag)
			{
				text = text + tel.Trim() + StringTable.Literals.nKvTua4y7B8(1525550734 << 4 ^ -1360945322);
			}
			bool flag2 = mobile.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorMobile == 2;
			if (flag2)
			{
				text = text + mobile.Trim() + StringTable.Literals.nKvTua4y7B8(unchecked(430788713 + -2034070243) ^ -1603360208);
			}
			bool flag3 = address.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorAddress == 2;
			if (flag3)
			{
				text = text + address.Trim() + StringTable.Literals.nKvTua4y7B8(693920985 << 6 ^ 1461207542);
			}
			// The last three characters of the joined text are dropped. Example: tel " 021 " and
			// address "X" with both factors 2 give "021", separator, "X", separator, and then the
			// final three characters are cut.
			bool flag4 = text != "";
			if (flag4)
			{
				text = text.Substring(0, text.Length - 3);
			}
			string result = "";
			// Thermal printing joins phonet and the details with one fragment. Other print types
			// wrap the details between an opening and a closing fragment.
			bool flag5 = printType == ValdaLor.Code.PrintTypes.Thermal;
			if (flag5)
			{
				bool flag6 = text == "";
				if (flag6)
				{
					result = phonet;
				}
				else
				{
					result = phonet + StringTable.Literals.nKvTua4y7B8(~670886250 ^ -670852697) + text;
				}
			}
			else
			{
				bool flag7 = text == "";
				if (flag7)
				{
					result = phonet;
				}
				else
				{
					result = phonet + StringTable.Literals.nKvTua4y7B8(1884884044 ^ 1884886826) + text + StringTable.Literals.nKvTua4y7B8(unchecked(1729772445 - 598294965) ^ 1131471980);
				}
			}
			return result;
		}
	}
}
