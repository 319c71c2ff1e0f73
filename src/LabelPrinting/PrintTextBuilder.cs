/*
 * Builds three kinds of printable text for labels and receipts by appending fixed fragments from
 * StringTable2.StringTable.Lookup2 around caller data and around settings held in
 * ValdaLor.Code.Utils.DisplayData. Each public method follows the same path: an opening block that
 * also returns the font array and the BackSpace fragment, a title, the caller's rows, optional
 * extra text and a signature block, an optional telephone/address block, and a closing footer. All
 * of it goes into one StringBuilder and comes back as a single string. The fonts array is used at
 * every step: index 3 wraps titles, labels and signature names, index 4 wraps table cells, and
 * indices 1 and 2 wrap the telephone and address. No state is kept between calls, and each method
 * fetches the shared DisplayData object when it starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using PersianDateUtilities;

namespace LabelPrinting
{
	/// <summary>
	/// Static-only builder with no fields of its own. The header, footer, font-description and
	/// font-wrapping helpers it calls are not declared in this non-partial class, so they come from
	/// the base ReceiptBuilder.
	/// </summary>
	internal class PrintTextBuilder : ReceiptPrinting.ReceiptBuilder
	{
		/// <summary>
		/// Builds a ticket from these parts: a title row carrying the header count, a header row
		/// from fookList, one row per array in fishList, an optional summary row from record,
		/// optional ERP text, the signature block and contact details. fookList and fishList must
		/// be non-null. erpInfo must also be non-null; pass an empty string to leave it out,
		/// because erpInfo is compared with "" and then has Replace called on it.
		/// </summary>
		public static string BuildTicketText(string title, List<string> fookList, List<string[]> fishList, string[] record, bool xmsign, string erpInfo)
		{
			// One reference to the shared display settings, read by the signature, telephone and
			// address steps below. SignDescList must hold at least one entry whenever this method
			// runs, because entry 0 is read unconditionally.
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;

			// Filled by BuildReceiptHeader and later handed to BuildCompanyFooter, so the footer
			// receives the same fragment that the header produced.
			string BackSpace;
			// Filled by BuildReceiptHeader. This method indexes it at 1 through 4, so the header
			// must return at least five fonts; index 0 is never used here.
			Font[] fonts;
			// Single buffer for the whole result. Each step only appends, so the order of the
			// appends below is the order of the printed text.
			StringBuilder dkString = new StringBuilder();
			// The header must come first because it is the only source of fonts and BackSpace,
			// which every later step needs. xmsign affects this call only.
			dkString.Append(BuildReceiptHeader(xmsign, out fonts, out BackSpace));
			// Number of header entries. It is written into the title row below and later decides
			// whether the summary row from record is written at all.
			int colCount = fookList.Count;
			// Opens the body with the text DescribeFont produces for fonts[4], framed by two fixed
			// fragments.
			dkString.Append(StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730598582) + DescribeFont(fonts[4]) + StringTable2.StringTable.Lookup2(1814884123 ^ 1814846195));
			dkString.Append(StringTable2.StringTable.Lookup2(-1710557888 ^ -1710428852));
			// Title row: colCount is inserted as plain decimal text, then the title goes through
			// LocalizeDigitsForDisplay and is wrapped in fonts[3]. With five header entries the
			// inserted text is "5".
			dkString.Append(StringTable2.StringTable.Lookup2(-1125710762 ^ -1125666376) + colCount.ToString() + StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560047192) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560399786));
			dkString.Append(StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850374293));
			// One header cell per fookList entry, in list order. An empty fookList still writes
			// the fragments around the header row, with no cells between them.
			foreach (string fook in fookList)
			{
				// Header cells are localized and wrapped in fonts[3]. The data cells below are
				// only localized and get no font wrapping.
				dkString.Append(StringTable2.StringTable.Lookup2(-607325066 ^ -607458200) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(fook)) + StringTable2.StringTable.Lookup2(1073497069 ^ 1073542885));
			}
			// Closes the header row. The append after it comes before the data rows whether or not
			// there are any.
			dkString.Append(StringTable2.StringTable.Lookup2(691132387 ^ 691102127));
			dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291401955));

			// An empty fishList writes no data rows and never reads fishList[0].
			foreach (string[] fish in fishList)
			{
				// Fixed fragment written before each data row's cells; its partner after the loop
				// closes the same row.
				dkString.Append(StringTable2.StringTable.Lookup2(1655295272 ^ 1655274268));
				// The cell count comes from the first row, not the current one. Every row must
				// therefore have at least fishList[0].Length entries, and extra entries in longer
				// rows are ignored.
				for (int i = 0; i < fishList[0].Length; i++)
				{
					// Each cell is passed through LocalizeDigitsForDisplay and placed between two
					// fixed fragments.
					dkString.Append(StringTable2.StringTable.Lookup2(-247109128 ^ -247079006) + PersianDateHelper.LocalizeDigitsForDisplay(fish[i]) + StringTable2.StringTable.Lookup2(~595789524 ^ -595833821));
				}
				dkString.Append(StringTable2.StringTable.Lookup2(1814884123 ^ 1814845783));
			}

			// A null record leaves the summary row out entirely.
			if (record != null)
			{
				// Counts entries after index 0 that differ from the empty string. Index 0 is the
				// row label and is never counted, while a null entry does count because null != ""
				// is true.
				int realRecordCount = 0;
				for (int i = 1; i < record.Length; i++)
				{
					if (record[i] != "")
					{
						realRecordCount++;
					}
				}
				// The row is written only when there are fewer non-empty values than header
				// entries. Example: 5 header entries and record {"Total", "12", "", "7"} give 2
				// non-empty values, so 3 is written ahead of the label; with 5 or more non-empty
				// values nothing is written.
				if (colCount - realRecordCount > 0)
				{
					// The shortfall colCount - realRecordCount goes into the opening fragment
					// ahead of record[0], and the label is localized and wrapped in fonts[3].
					dkString.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1078388294) + (colCount - realRecordCount).ToString() + StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487713142) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(record[0])) + StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797496153));
					// Skips empty values with the same test used for counting, so the number of
					// value cells written equals realRecordCount.
					for (int i = 1; i < record.Length; i++)
					{
						if (record[i] != "")
						{
							// Values are wrapped in fonts[3] like the label, unlike the plain data
							// cells above.
							dkString.Append(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834497568) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(record[i])) + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643366424));
						}
					}
					// Closes the summary row; it is reached only inside the shortfall branch.
					dkString.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1078388196));
				}
			}
			// Compares with "" only. A null erpInfo passes this test and then fails on Replace
			// below.
			if (erpInfo != "")
			{
				// The ERP text gets its own framing: one fragment before and one after the content
				// line.
				dkString.Append(StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937866571));
				// Every occurrence of one fragment in erpInfo, not only the first, is replaced by
				// another before the digits are localized.
				dkString.Append(StringTable2.StringTable.Lookup2(-664621423 ^ -664499281) + PersianDateHelper.LocalizeDigitsForDisplay(erpInfo.Replace(StringTable2.StringTable.Lookup2(1365481352 ^ 1365503620), StringTable2.StringTable.Lookup2(-1517188674 ^ -1517208336))) + StringTable2.StringTable.Lookup2(~-634742482 ^ 634770393));
				dkString.Append(StringTable2.StringTable.Lookup2(380356943 ^ 380337923));
			}
			// The whole signature block depends on the first entry of SignDescList. SignCount
			// values other than 1 to 4 write nothing here even when signing is enabled.
			if (displayData.SignDescList[0].SignEnable)
			{
				// Default text placed beside the first signature; it is replaced below only for
				// digital signing.
				string password = StringTable2.StringTable.Lookup2(1878420041 ^ 1878020065);
				// Digital signing is skipped for titles that contain this fragment, even when
				// SignDigitalEnable is set. The other two methods have no such title test.
				if (displayData.SignDescList[0].SignDigitalEnable && !title.Contains(StringTable2.StringTable.Lookup2(1984809768 ^ 1984687864)))
				{
					// Built from a fixed prefix, AppState.ProgramSettings.AppDirectory inserted
					// unchanged, and a fixed suffix.
					password = StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291388739) + AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-1489958871 ^ -1489555849);
				}
				// Titles containing either fragment get the layout where password follows Sign1
				// directly. Other titles get the layout in the else branch, where password follows
				// the last name of the first append.
				if (title.Contains(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372389832)) || title.Contains(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455886737)))
				{
					// SignCount is matched exactly against 1 to 4. Each count writes that many
					// names from Sign1 onward, each wrapped in fonts[3], without digit
					// localization.
					if (displayData.SignDescList[0].SignCount == 1)
					{
						// One name: Sign1 then password, each between fixed fragments.
						dkString.Append(StringTable2.StringTable.Lookup2(-1255741211 ^ -1256141195) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-1532040164 ^ -1532077742) + password + StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491517822));
					}
					else if (displayData.SignDescList[0].SignCount == 2)
					{
						// Two names in one append, in the order Sign1, password, Sign2.
						dkString.Append(StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672584363) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730598514) + password + StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844504802) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(380356943 ^ 380494067));
					}
					else if (displayData.SignDescList[0].SignCount == 3)
					{
						// With three names, Sign1, password and Sign2 go in this append and Sign3
						// follows alone in the next.
						dkString.Append(StringTable2.StringTable.Lookup2(-1489958871 ^ -1489555783) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(1883453594 ^ 1883475412) + password + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730501526) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645515797));
						// Sign3 on its own, completing the three-name case.
						dkString.Append(StringTable2.StringTable.Lookup2(1926490467 ^ 1926615027) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(1984809768 ^ 1984684332));
					}
					else if (displayData.SignDescList[0].SignCount == 4)
					{
						// With four names, Sign1, password and Sign2 go in this append, and Sign3
						// and Sign4 follow together in the next.
						dkString.Append(StringTable2.StringTable.Lookup2(-1334629016 ^ -1334506504) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-442908773 ^ -442955051) + password + StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1506188906) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(-575178223 ^ -575581267));
						// Sign3 and Sign4 together, with no password between them.
						dkString.Append(StringTable2.StringTable.Lookup2(348852848 ^ 348992736) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(9031849 ^ 9435939) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign4) + StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491518358));
					}
				}
				else
				{
					// Same counts as the branch above, but password comes after the final name of
					// the first append: after Sign1 for one name, after Sign2 for two to four.
					if (displayData.SignDescList[0].SignCount == 1)
					{
						// One name: Sign1 then password, the same order as the other layout but
						// with different surrounding fragments.
						dkString.Append(StringTable2.StringTable.Lookup2(380356943 ^ 380497887) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97107258) + password + StringTable2.StringTable.Lookup2(1642814435 ^ 1642953911));
					}
					else if (displayData.SignDescList[0].SignCount == 2)
					{
						// Order here is Sign1, Sign2, then password.
						dkString.Append(StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065421389) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(742088190 ^ 742225524) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309139626) + password + StringTable2.StringTable.Lookup2(-1432625342 ^ -1432655522));
					}
					else if (displayData.SignDescList[0].SignCount == 3)
					{
						// Order is Sign1, Sign2, password; Sign3 follows alone in the next append.
						dkString.Append(StringTable2.StringTable.Lookup2(742088190 ^ 742226798) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801029206) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(889421835 ^ 889402693) + password + StringTable2.StringTable.Lookup2(2119356491 ^ 2119329367));
						dkString.Append(StringTable2.StringTable.Lookup2(387941899 ^ 387555483) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(-671886171 ^ -671744351));
					}
					else if (displayData.SignDescList[0].SignCount == 4)
					{
						// Order is Sign1, Sign2, password; Sign3 and Sign4 follow in the next
						// append.
						dkString.Append(StringTable2.StringTable.Lookup2(-1532040164 ^ -1532441972) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97461246) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(-247109128 ^ -247079754) + password + StringTable2.StringTable.Lookup2(297763347 ^ 297743375));
						dkString.Append(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372155674) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(~-426912845 ^ 427034566) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign4) + StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15367039));
					}
				}
			}
			// Written whether or not any signature text was produced.
			dkString.Append(StringTable2.StringTable.Lookup2(~-634742482 ^ 634769591));

			// Only this method re-reads the display settings, and only at this point. The
			// telephone and address values checked next come from this read, while the signature
			// section above used the values held before it.
			displayData.Read();
			// Only the value 3 includes a part. The block is written when either part qualifies,
			// and each part is then added on its own test.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				// Collects the qualifying parts so the surrounding fragments are written once
				// around whichever of them are present.
				string telAddress = "";
				if (displayData.Tel == 3)
				{
					// The telephone text is localized and wrapped in fonts[1]. The address below
					// uses fonts[2] and is not passed through LocalizeDigitsForDisplay.
					telAddress += WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText)) + StringTable2.StringTable.Lookup2(-1532040164 ^ -1532077742);
				}
				if (displayData.Address == 3)
				{
					telAddress += WrapWithFont(fonts[2], displayData.AddressText) + StringTable2.StringTable.Lookup2(-522773462 ^ -522737308);
				}
				// The frame goes around telAddress; when only one part qualified, only that part
				// sits between these fragments.
				dkString.Append(StringTable2.StringTable.Lookup2(561009114 ^ 561047456));
				dkString.Append(StringTable2.StringTable.Lookup2(228443958 ^ 228322298) + telAddress + StringTable2.StringTable.Lookup2(545179590 ^ 545157838));
				dkString.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073542785));
			}
			// Passes the BackSpace fragment produced by the header, so the footer is built from
			// the same value.
			dkString.Append(BuildCompanyFooter(BackSpace));
			// Final fragment, appended after the footer.
			dkString.Append(StringTable2.StringTable.Lookup2(-1149881379 ^ -1149851667));
			// One string with everything appended in the order above.
			return dkString.ToString();
		}

		/// <summary>
		/// Builds a detail sheet from parallel lists: value holds labels and ItemColor holds the
		/// content at the same index, called pair N below (value[N] with ItemColor[N]). An optional
		/// table follows, with its header from Column and its rows from Commondity. ItemColor must
		/// hold at least eight entries, value must reach every index used, and Commondity must be
		/// non-null whenever Column is. Unlike BuildTicketText, this method adds a description
		/// section, does not re-read the display settings and does not check the title before
		/// digital signing.
		/// </summary>
		public static string BuildTicketDetailText(string title, bool xmsign, List<string> value, List<string> ItemColor, List<string> Column, List<string[]> Commondity)
		{
			// Same shared settings object as in BuildTicketText. SignDescList[0] is read for both
			// the description and the signature sections.
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;

			string BackSpace;
			Font[] fonts;
			StringBuilder dkString = new StringBuilder();
			// Supplies fonts and BackSpace, which every later step needs, including the footer.
			dkString.Append(BuildReceiptHeader(xmsign, out fonts, out BackSpace));
			dkString.Append(StringTable2.StringTable.Lookup2(-442908773 ^ -442955247) + DescribeFont(fonts[4]) + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730598616));
			dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879197));
			// The title is localized and wrapped in fonts[3], as in the ticket.
			dkString.Append(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415132768) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186166421));
			dkString.Append(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819691862));
			dkString.Append(StringTable2.StringTable.Lookup2(1442047641 ^ 1442009261));
			// Pair 1 is always written. When ItemColor[0] is non-empty, pair 0 follows it in the
			// same group, so here pair 1 comes first, while BuildWidePageText puts pair 0 first.
			if (ItemColor[0] != "")
			{
				// Labels from value are wrapped in fonts[3], while the matching ItemColor contents
				// are only localized.
				dkString.Append(StringTable2.StringTable.Lookup2(-1517188674 ^ -1516788702) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[1])) + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664636988));
				dkString.Append(StringTable2.StringTable.Lookup2(~-426912845 ^ 427033040) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[1]) + StringTable2.StringTable.Lookup2(9031849 ^ 9004449));
				dkString.Append(StringTable2.StringTable.Lookup2(-2070451564 ^ -2070853880) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[0])) + StringTable2.StringTable.Lookup2(-826427665 ^ -826473497));
				dkString.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1077968436) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[0]) + StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491611426));
			}
			else
			{
				// With ItemColor[0] empty only pair 1 is written, and value[0] is never read.
				dkString.Append(StringTable2.StringTable.Lookup2(-1725192970 ^ -1725068950) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[1])) + StringTable2.StringTable.Lookup2(-826427665 ^ -826473497));
				dkString.Append(StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237390272) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[1]) + StringTable2.StringTable.Lookup2(9031849 ^ 9004449));
			}
			dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927207723));
			// Pairs 8 and 9 here need more than nine ItemColor entries. With exactly nine entries
			// this section is skipped even though index 8 exists.
			if (ItemColor.Count > 9)
			{
				dkString.Append(StringTable2.StringTable.Lookup2(1655295272 ^ 1655274268));
				// Pair 8 is written in both branches without an emptiness test; pair 9 is added
				// only when ItemColor[9] is non-empty.
				if (ItemColor[9] != "")
				{
					dkString.Append(StringTable2.StringTable.Lookup2(-1366920404 ^ -1367318864) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[8])) + StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51582396));
					dkString.Append(StringTable2.StringTable.Lookup2(-1255741211 ^ -1256143495) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[8]) + StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491759232));
					dkString.Append(StringTable2.StringTable.Lookup2(-607325066 ^ -607462934) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[9])) + StringTable2.StringTable.Lookup2(~-634742482 ^ 634770393));
					dkString.Append(StringTable2.StringTable.Lookup2(-2010080951 ^ -2009680683) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[9]) + StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149058895));
				}
				else
				{
					dkString.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984685748) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[8])) + StringTable2.StringTable.Lookup2(1878420041 ^ 1878449985));
					dkString.Append(StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730504194) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[8]) + StringTable2.StringTable.Lookup2(-1332624635 ^ -1332644339));
				}
				dkString.Append(StringTable2.StringTable.Lookup2(380356943 ^ 380337923));
			}
			// Pair 2 is written only when its content is non-empty, and value[2] is read only in
			// that case.
			if (ItemColor[2] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731642683));
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372152854) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[2])) + StringTable2.StringTable.Lookup2(-664621423 ^ -664659047));
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491918922) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[2]) + StringTable2.StringTable.Lookup2(1814884123 ^ 1814845971));
				dkString.Append(StringTable2.StringTable.Lookup2(-607325066 ^ -607370694));
			}
			// Pairs 3 and 4 share one test on ItemColor[3]. ItemColor[4] is written even when
			// empty, and is not read when ItemColor[3] is empty.
			if (ItemColor[3] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984789788));
				dkString.Append(StringTable2.StringTable.Lookup2(1243677558 ^ 1244081898) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[3])) + StringTable2.StringTable.Lookup2(548073628 ^ 548029844));
				dkString.Append(StringTable2.StringTable.Lookup2(742088190 ^ 742223970) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[3]) + StringTable2.StringTable.Lookup2(1334450061 ^ 1334485637));
				dkString.Append(StringTable2.StringTable.Lookup2(1728190951 ^ 1728328827) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[4])) + StringTable2.StringTable.Lookup2(-1078188147 ^ -1078160763));
				dkString.Append(StringTable2.StringTable.Lookup2(~1950041113 ^ -1950181766) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[4]) + StringTable2.StringTable.Lookup2(-671886171 ^ -671915603));
				dkString.Append(StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937866547));
			}
			// The count check comes first, so the short-circuit && never indexes past the end of a
			// list with ten or fewer entries.
			if (ItemColor.Count > 10 && ItemColor[10] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(1442047641 ^ 1442009261));
				// Pair 10 follows the same label-then-content pattern as pairs 3 and 4.
				dkString.Append(StringTable2.StringTable.Lookup2(1365481352 ^ 1365621268) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[10])) + StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491191410));
				dkString.Append(StringTable2.StringTable.Lookup2(-533453086 ^ -533593124) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[10]) + StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556662));
				dkString.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491191094));
			}
			dkString.Append(StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672940559));
			// Pair 5 is always written, and unlike most contents ItemColor[5] is also wrapped in
			// fonts[3].
			dkString.Append(StringTable2.StringTable.Lookup2(297763347 ^ 297380885) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[5])) + StringTable2.StringTable.Lookup2(-1170450040 ^ -1170412416));
			dkString.Append(StringTable2.StringTable.Lookup2(-1332624635 ^ -1332220603) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[5])) + StringTable2.StringTable.Lookup2(-2012406903 ^ -2012369279));
			dkString.Append(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190505926));
			dkString.Append(StringTable2.StringTable.Lookup2(-794325316 ^ -794347384));
			// Pair 6 is always written, with label and content in a single append and only the
			// label wrapped.
			dkString.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457385718) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[6])) + StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086745575) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[6]) + StringTable2.StringTable.Lookup2(-1517188674 ^ -1517208394));
			dkString.Append(StringTable2.StringTable.Lookup2(1146942448 ^ 1146897852));
			// Pair 7 is optional. Every occurrence of one fragment in its content is replaced by
			// another before localization.
			if (ItemColor[7] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(-764666117 ^ -764630833));
				dkString.Append(StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32809168) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[7])) + StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588981754) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[7].Replace(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819678742), StringTable2.StringTable.Lookup2(-533453086 ^ -533425236))) + StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491759232));
				dkString.Append(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15525007));
			}
			// Writes pair 8 with the same kind of replacement as pair 7 whenever there are more
			// than eight entries and ItemColor[8] is non-empty. This does not depend on the Count
			// > 9 section above, which also writes value[8] and ItemColor[8].
			if (ItemColor.Count > 8 && ItemColor[8] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(691132387 ^ 691102167));
				dkString.Append(StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59582223) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[8])) + StringTable2.StringTable.Lookup2(297763347 ^ 297773641) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[8].Replace(StringTable2.StringTable.Lookup2(-1170450040 ^ -1170464636), StringTable2.StringTable.Lookup2(1642814435 ^ 1642852013))) + StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15525835));
				dkString.Append(StringTable2.StringTable.Lookup2(2119356491 ^ 2119329287));
			}
			// A null Column skips both the table header and its rows, and Commondity is then never
			// read.
			if (Column != null)
			{
				dkString.Append(StringTable2.StringTable.Lookup2(-2010080951 ^ -2010108035));
				// A header cell is written only for a column name exactly equal to one of six
				// known fragments; any other name is left out of the header.
				foreach (string t in Column)
				{
					if (t == StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622274964))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-671886171 ^ -671757125) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(t)) + StringTable2.StringTable.Lookup2(1728190951 ^ 1728228591));
					}
					else if (t == StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491916892))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065427139) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(t)) + StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435740344));
					}
					else if (t == StringTable2.StringTable.Lookup2(-1116577348 ^ -1116439418))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-1366920404 ^ -1367315662) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(t)) + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97107328));
					}
					else if (t == StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308707498))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-442908773 ^ -442521723) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(t)) + StringTable2.StringTable.Lookup2(244919069 ^ 244948501));
					}
					else if (t == StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190468410))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-794325316 ^ -794716510) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(t)) + StringTable2.StringTable.Lookup2(-1170450040 ^ -1170412416));
					}
					else if (t == StringTable2.StringTable.Lookup2(~83055647 ^ -83098294) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937833699))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-1710557888 ^ -1710429594) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(t)) + StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879457));
					}
				}

				// Closes the header row before any data rows.
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672940663));
				// One row per Commondity entry; an empty list writes the header only.
				for (int j = 0; j < Commondity.Count; j++)
				{
					dkString.Append(StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643367212));
					// The cell count comes from Commondity[0], so every row needs at least that
					// many entries. Column needs at least that many names too, because Column[k]
					// is read for each k.
					for (int k = 0; k < Commondity[0].Length; k++)
					{
						// A cell is written only when the name at the same index in Column matches
						// a known name; cells under other names are dropped. Cells use fonts[4],
						// while header names use fonts[3].
						if (Column[k] == StringTable2.StringTable.Lookup2(-664621423 ^ -664627515))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(889421835 ^ 889560575) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[j][k])) + StringTable2.StringTable.Lookup2(-826427665 ^ -826473497));
						}
						else if (Column[k] == StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622660844))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984681692) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[j][k])) + StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488064026));
						}
						else if (Column[k] == StringTable2.StringTable.Lookup2(-522773462 ^ -523173616))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6078698) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[j][k])) + StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186166421));
						}
						else if (Column[k] == StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774605562))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801039912) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[j][k])) + StringTable2.StringTable.Lookup2(-1170450040 ^ -1170412416));
						}
						else if (Column[k] == StringTable2.StringTable.Lookup2(380356943 ^ 380358143))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(1243677558 ^ 1244077698) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[j][k])) + StringTable2.StringTable.Lookup2(1814884123 ^ 1814845971));
						}
						else if (Column[k] == StringTable2.StringTable.Lookup2(-522773462 ^ -522734976) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149091291))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(2119356491 ^ 2119487391) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[j][k])) + StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156355725));
						}
					}
					// Closes the row, even when every cell in it was dropped.
					dkString.Append(StringTable2.StringTable.Lookup2(1878420041 ^ 1878449157));
				}
			}
			// Written only when the description is enabled and not the empty string. A null Desc
			// passes the second test and then fails on Replace.
			if (displayData.SignDescList[0].DescEnable && displayData.SignDescList[0].Desc != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731222545) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.SignDescList[0].Desc.Replace(StringTable2.StringTable.Lookup2(-575178223 ^ -575208675), StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937866801))) + StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801395136));
			}
			// Same structure as the signature block in BuildTicketText: two title-based layouts
			// and SignCount matched against 1 to 4. Here digital signing depends on
			// SignDigitalEnable alone.
			if (displayData.SignDescList[0].SignEnable)
			{
				string password = StringTable2.StringTable.Lookup2(387941899 ^ 387556259);
				if (displayData.SignDescList[0].SignDigitalEnable)
				{
					// Fixed prefix, AppState.ProgramSettings.AppDirectory unchanged, fixed suffix.
					password = StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844503976) + AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1506185374);
				}
				// Either fragment in title selects the layout with password directly after Sign1.
				if (title.Contains(StringTable2.StringTable.Lookup2(297763347 ^ 297650781)) || title.Contains(StringTable2.StringTable.Lookup2(-1125710762 ^ -1125823432)))
				{
					if (displayData.SignDescList[0].SignCount == 1)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(2119356491 ^ 2119499739) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-2056243023 ^ -2056221185) + password + StringTable2.StringTable.Lookup2(-1517188674 ^ -1516783150));
					}
					else if (displayData.SignDescList[0].SignCount == 2)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-1116577348 ^ -1116451284) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(~83055647 ^ -83091794) + password + StringTable2.StringTable.Lookup2(-1761139742 ^ -1761537480) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32810968));
					}
					else if (displayData.SignDescList[0].SignCount == 3)
					{
						// Three names: Sign1, password, Sign2 here, then Sign3 alone.
						dkString.Append(StringTable2.StringTable.Lookup2(357530169 ^ 357127593) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-1125710762 ^ -1125666536) + password + StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935484295) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(-1532040164 ^ -1532443232));
						dkString.Append(StringTable2.StringTable.Lookup2(-1199303703 ^ -1199424391) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567334927));
					}
					else if (displayData.SignDescList[0].SignCount == 4)
					{
						// Four names: Sign1, password, Sign2 here, then Sign3 and Sign4 in the
						// next append.
						dkString.Append(StringTable2.StringTable.Lookup2(348852848 ^ 348995040) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-1432625342 ^ -1432655348) + password + StringTable2.StringTable.Lookup2(1348571757 ^ 1348969399) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982395268));
						dkString.Append(StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573293093) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(9031849 ^ 9430027) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign4) + StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937437891));
					}
				}
				else
				{
					// Other titles put password after the last name of the first append: after
					// Sign1 for one name, after Sign2 otherwise.
					if (displayData.SignDescList[0].SignCount == 1)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073376381) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126195198) + password + StringTable2.StringTable.Lookup2(-575178223 ^ -575583619));
					}
					else if (displayData.SignDescList[0].SignCount == 2)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-1432625342 ^ -1432489774) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567335849) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(2119356491 ^ 2119329029) + password + StringTable2.StringTable.Lookup2(-664621423 ^ -664659827));
					}
					else if (displayData.SignDescList[0].SignCount == 3)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491921640) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126358546) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(545179590 ^ 545157768) + password + StringTable2.StringTable.Lookup2(-2012406903 ^ -2012369515));
						dkString.Append(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190609946) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(-1710557888 ^ -1710438844));
					}
					else if (displayData.SignDescList[0].SignCount == 4)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(712108258 ^ 712492914) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585348937) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(-1116577348 ^ -1116547854) + password + StringTable2.StringTable.Lookup2(1642814435 ^ 1642851839));
						dkString.Append(StringTable2.StringTable.Lookup2(~-673457799 ^ 673319190) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(-1761139742 ^ -1761536192) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign4) + StringTable2.StringTable.Lookup2(-729601527 ^ -729480267));
					}
				}
			}
			// Written after the signature section whether or not any signature text was added.
			dkString.Append(StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643367290));
			// Uses the settings as already held, since this method never calls Read. The value 3
			// is the only one that includes a part.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string telAddress = "";
				if (displayData.Tel == 3)
				{
					// The telephone is localized and wrapped in fonts[1]; the address is wrapped
					// in fonts[2] without localization.
					telAddress += WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText)) + StringTable2.StringTable.Lookup2(1883453594 ^ 1883475412);
				}
				if (displayData.Address == 3)
				{
					telAddress += WrapWithFont(fonts[2], displayData.AddressText) + StringTable2.StringTable.Lookup2(~83055647 ^ -83091794);
				}
				dkString.Append(StringTable2.StringTable.Lookup2(1878420041 ^ 1878449203));
				dkString.Append(StringTable2.StringTable.Lookup2(~1660557078 ^ -1660697563) + telAddress + StringTable2.StringTable.Lookup2(-1125710762 ^ -1125666466));
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291818959));
			}
			// Same footer call as in BuildTicketText, passed the header's BackSpace.
			dkString.Append(BuildCompanyFooter(BackSpace));
			dkString.Append(StringTable2.StringTable.Lookup2(1243677558 ^ 1243715398));
			return dkString.ToString();
		}

		/// <summary>
		/// Builds a wider page from the same inputs as BuildTicketDetailText, with these
		/// differences: it opens with BuildFishLogoBlock, sizes its content from
		/// DisplayData.FishWidth and adds an optional print date. It also writes its own footer
		/// with the maker name instead of calling BuildCompanyFooter. The preconditions are the
		/// same: at least eight ItemColor entries, value long enough for every index used, and a
		/// non-null Commondity whenever Column is non-null.
		/// </summary>
		public static string BuildWidePageText(string title, List<string> value, List<string> ItemColor, List<string> Column, List<string[]> Commondity)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;

			// FishWidth must parse as an int, or int.Parse throws FormatException. The result is
			// reduced by six before use: a FishWidth of "80" gives a maxCol of 74.
			int maxCol = int.Parse(displayData.FishWidth);
			maxCol -= 6;
			string BackSpace;
			Font[] fonts;
			StringBuilder dkString = new StringBuilder();
			// The logo block supplies fonts and BackSpace here, in place of BuildReceiptHeader,
			// and takes no xmsign input.
			dkString.Append(BuildFishLogoBlock(out fonts, out BackSpace));
			// maxCol is written twice: once as text and once as the count given to
			// DescribeFontWithCount along with fonts[4].
			dkString.Append(StringTable2.StringTable.Lookup2(1655295272 ^ 1655271590) + maxCol.ToString() + StringTable2.StringTable.Lookup2(-118033059 ^ -118077197) + DescribeFontWithCount(fonts[4], maxCol) + StringTable2.StringTable.Lookup2(1249911370 ^ 1249941410));
			dkString.Append(StringTable2.StringTable.Lookup2(-1725192970 ^ -1725230398));
			dkString.Append(StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558571897) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(title)) + StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5924886));
			dkString.Append(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080882424));
			// Pair 0 comes before pair 1 in this layout. It is written, and value[0] is read, only
			// when ItemColor[0] is non-empty.
			if (ItemColor[0] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(-1725192970 ^ -1725230398));
				dkString.Append(StringTable2.StringTable.Lookup2(-2056243023 ^ -2055860915) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[0])) + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730598456));
				dkString.Append(StringTable2.StringTable.Lookup2(1365481352 ^ 1365615016) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[0]) + StringTable2.StringTable.Lookup2(889421835 ^ 889402627));
				dkString.Append(StringTable2.StringTable.Lookup2(~1736524703 ^ -1736570324));
			}
			// Pair 1 is always written.
			dkString.Append(StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5925674));
			dkString.Append(StringTable2.StringTable.Lookup2(-826427665 ^ -826572013) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[1])) + StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850375081));
			dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186527677) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[1]) + StringTable2.StringTable.Lookup2(-1334629016 ^ -1334601632));
			dkString.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984789860));
			// This section needs more than nine entries. Inside it, pairs 8 and 9 are each written
			// only if their own content is non-empty, unlike the detail method, which writes pair
			// 8 without a test.
			if (ItemColor.Count > 9)
			{
				if (ItemColor[8] != "")
				{
					dkString.Append(StringTable2.StringTable.Lookup2(-1078188147 ^ -1078160967));
					dkString.Append(StringTable2.StringTable.Lookup2(1728190951 ^ 1728326683) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[8])) + StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353925528));
					dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567336235) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[8]) + StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645879457));
					dkString.Append(StringTable2.StringTable.Lookup2(-575178223 ^ -575157155));
				}
				if (ItemColor[9] != "")
				{
					dkString.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1078388124));
					dkString.Append(StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672581063) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[9])) + StringTable2.StringTable.Lookup2(387941899 ^ 387920643));
					dkString.Append(StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935483517) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[9]) + StringTable2.StringTable.Lookup2(1334450061 ^ 1334485637));
					dkString.Append(StringTable2.StringTable.Lookup2(-2070451564 ^ -2070422312));
				}
			}
			// The label and content of pair 2 are appended back to back with no fragment between
			// them; only the label is wrapped in fonts[3].
			if (ItemColor[2] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309139412));
				dkString.Append(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834489926) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[2])) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[2]) + StringTable2.StringTable.Lookup2(1655295272 ^ 1655273504));
				dkString.Append(StringTable2.StringTable.Lookup2(1984809768 ^ 1984789860));
			}
			// Pairs 3 and 4 are written as two separate row groups, both depending only on
			// ItemColor[3].
			if (ItemColor[3] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(889421835 ^ 889402943));
				dkString.Append(StringTable2.StringTable.Lookup2(~-426912845 ^ 427039152) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[3])) + StringTable2.StringTable.Lookup2(1348571757 ^ 1348544357));
				dkString.Append(StringTable2.StringTable.Lookup2(742088190 ^ 742222814) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[3]) + StringTable2.StringTable.Lookup2(9031849 ^ 9004449));
				dkString.Append(StringTable2.StringTable.Lookup2(2083407048 ^ 2083451524));
				dkString.Append(StringTable2.StringTable.Lookup2(889421835 ^ 889402943));
				dkString.Append(StringTable2.StringTable.Lookup2(1249911370 ^ 1250301878) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[4])) + StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435740344));
				dkString.Append(StringTable2.StringTable.Lookup2(-607325066 ^ -607468970) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[4]) + StringTable2.StringTable.Lookup2(-607325066 ^ -607370882));
				dkString.Append(StringTable2.StringTable.Lookup2(~1660557078 ^ -1660592475));
			}
			// The count check runs first, so ItemColor[10] is read only when it exists.
			if (ItemColor.Count > 10 && ItemColor[10] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385193));
				dkString.Append(StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1506188124) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[10])) + StringTable2.StringTable.Lookup2(2083407048 ^ 2083451328));
				dkString.Append(StringTable2.StringTable.Lookup2(-575178223 ^ -575578321) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[10]) + StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415556662));
				dkString.Append(StringTable2.StringTable.Lookup2(1878420041 ^ 1878449157));
			}
			dkString.Append(StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086775689));
			// Pair 5 is always written, with its content wrapped in fonts[3] as in the detail
			// method.
			dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645516777) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[5])) + StringTable2.StringTable.Lookup2(1984809768 ^ 1984790048));
			dkString.Append(StringTable2.StringTable.Lookup2(-533453086 ^ -533591836) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[5])) + StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986581));
			dkString.Append(StringTable2.StringTable.Lookup2(-1725192970 ^ -1725230406));
			dkString.Append(StringTable2.StringTable.Lookup2(-1761139742 ^ -1761110570));
			// Pair 6 is always written; the label is wrapped and the content only localized.
			dkString.Append(StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237388540) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[6])) + StringTable2.StringTable.Lookup2(380356943 ^ 380363029) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[6]) + StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986581));
			dkString.Append(StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558409303));
			// Pair 7 is optional, and every occurrence of one fragment in its content is replaced
			// before localization.
			if (ItemColor[7] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457219772));
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126359284) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[7])) + StringTable2.StringTable.Lookup2(1078350760 ^ 1078361074) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[7].Replace(StringTable2.StringTable.Lookup2(~595789524 ^ -595820505), StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505756046))) + StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5924886));
				dkString.Append(StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5925714));
			}
			// Writes pair 8 again, with a replacement, whenever ItemColor has more than eight
			// entries and ItemColor[8] is non-empty. This does not depend on the Count > 9 section
			// above, which can also write pair 8.
			if (ItemColor.Count > 8 && ItemColor[8] != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(-1366920404 ^ -1366899432));
				dkString.Append(StringTable2.StringTable.Lookup2(-1170450040 ^ -1170575412) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(value[8])) + StringTable2.StringTable.Lookup2(-794325316 ^ -794319130) + PersianDateHelper.LocalizeDigitsForDisplay(ItemColor[8].Replace(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455759603), StringTable2.StringTable.Lookup2(930200866 ^ 930154604))) + StringTable2.StringTable.Lookup2(-2012406903 ^ -2012369279));
				dkString.Append(StringTable2.StringTable.Lookup2(-1761139742 ^ -1761110610));
			}
			// A null Column skips the header and the rows, and Commondity is then never read.
			if (Column != null)
			{
				dkString.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457219772));
				foreach (string column in Column)
				{
					// Seven names are recognised here, one more than in BuildTicketDetailText. For
					// the first three the header shows a separate fixed fragment instead of the
					// column name; the other four show the name itself.
					if (column == StringTable2.StringTable.Lookup2(-442908773 ^ -442923057))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(~83055647 ^ -83190392) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731612699))) + StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819692050));
					}
					else if (column == StringTable2.StringTable.Lookup2(-118033059 ^ -118429583))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476382263) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086741849))) + StringTable2.StringTable.Lookup2(-1432625342 ^ -1432655286));
					}
					else if (column == StringTable2.StringTable.Lookup2(-1334629016 ^ -1334497198))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354342018) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(StringTable2.StringTable.Lookup2(-466206838 ^ -466222008))) + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664636988));
					}
					else if (column == StringTable2.StringTable.Lookup2(-1834888706 ^ -1834496848))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088838656) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable2.StringTable.Lookup2(228443958 ^ 228422206));
					}
					else if (column == StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32557334))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476392077) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622245072));
					}
					else if (column == StringTable2.StringTable.Lookup2(-607325066 ^ -607326010))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(573681882 << 4 ^ 589108670) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable2.StringTable.Lookup2(1249911370 ^ 1249941314));
					}
					else if (column == StringTable2.StringTable.Lookup2(-1125710762 ^ -1125668100) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59457063))
					{
						dkString.Append(StringTable2.StringTable.Lookup2(297763347 ^ 297376929) + WrapWithFont(fonts[3], PersianDateHelper.LocalizeDigitsForDisplay(column)) + StringTable2.StringTable.Lookup2(-729601527 ^ -729571583));
					}
				}
				dkString.Append(StringTable2.StringTable.Lookup2(2119356491 ^ 2119329287));

				// One row per Commondity entry. The width comes from Commondity[0], and Column
				// must hold at least that many names.
				for (int i = 0; i < Commondity.Count; i++)
				{
					dkString.Append(StringTable2.StringTable.Lookup2(-2010080951 ^ -2010108035));
					for (int j = 0; j < Commondity[0].Length; j++)
					{
						// A cell is written only when Column[j] matches a known name, and it is
						// wrapped in fonts[4]; cells under unknown names are dropped.
						if (Column[j] == StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491795236))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(387941899 ^ 387554303) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[i][j])) + StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937866871));
						}
						else if (Column[j] == StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643470900))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844501948) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[i][j])) + StringTable2.StringTable.Lookup2(-1710557888 ^ -1710604216));
						}
						else if (Column[j] == StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491916878))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491507166) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[i][j])) + StringTable2.StringTable.Lookup2(-1078188147 ^ -1078160763));
						}
						else if (Column[j] == StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190597320))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148950451) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[i][j])) + StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32652140));
						}
						else if (Column[j] == StringTable2.StringTable.Lookup2(348852848 ^ 348738818))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186516585) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[i][j])) + StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558410003));
						}
						else if (Column[j] == StringTable2.StringTable.Lookup2(-1332624635 ^ -1332623435))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(-1078188147 ^ -1078314375) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[i][j])) + StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505756104));
						}
						else if (Column[j] == StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133770874) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(1655295272 ^ 1655306932))
						{
							dkString.Append(StringTable2.StringTable.Lookup2(-826427665 ^ -826561765) + WrapWithFont(fonts[4], PersianDateHelper.LocalizeDigitsForDisplay(Commondity[i][j])) + StringTable2.StringTable.Lookup2(357530169 ^ 357551921));
						}
					}
					// Closes the row whether or not any of its cells were written.
					dkString.Append(StringTable2.StringTable.Lookup2(~83055647 ^ -83092052));
				}
			}
			// Same rule as the detail method: the description must be enabled and not "", and a
			// null Desc fails on Replace.
			if (displayData.SignDescList[0].DescEnable && displayData.SignDescList[0].Desc != "")
			{
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156716901) + PersianDateHelper.LocalizeDigitsForDisplay(displayData.SignDescList[0].Desc.Replace(StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801442512), StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567433797))) + StringTable2.StringTable.Lookup2(-1432625342 ^ -1432655522));
			}
			// Same two layouts and SignCount values 1 to 4 as the other methods; digital signing
			// depends on SignDigitalEnable alone.
			if (displayData.SignDescList[0].SignEnable)
			{
				string password = StringTable2.StringTable.Lookup2(-1489958871 ^ -1489556095);
				if (displayData.SignDescList[0].SignDigitalEnable)
				{
					// The digital text also carries 40 percent of maxCol, formatted by
					// double.ToString with the current culture. With a maxCol of 74 this gives
					// 29.6, written as "29.6", or as "29,6" under a culture that uses a comma
					// decimal separator.
					password = StringTable2.StringTable.Lookup2(1883453594 ^ 1883574166) + (maxCol * 0.4).ToString() + StringTable2.StringTable.Lookup2(-2070451564 ^ -2070848046) + AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-1761139742 ^ -1761540676);
				}
				// Either fragment in title puts password directly after Sign1.
				if (title.Contains(StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850246895)) || title.Contains(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15604397)))
				{
					if (displayData.SignDescList[0].SignCount == 1)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308713062) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476284893) + password + StringTable2.StringTable.Lookup2(~595789524 ^ -595934859));
					}
					else if (displayData.SignDescList[0].SignCount == 2)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(1249911370 ^ 1250301384) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-1170450040 ^ -1170412346) + password + StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797859741) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237389118));
					}
					else if (displayData.SignDescList[0].SignCount == 3)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909281959) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(1883453594 ^ 1883475412) + password + StringTable2.StringTable.Lookup2(-466206838 ^ -466614714) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(~1736524703 ^ -1736927780));
						dkString.Append(StringTable2.StringTable.Lookup2(1107389721 ^ 1107778203) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148956849));
					}
					else if (displayData.SignDescList[0].SignCount == 4)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596346399) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435740402) + password + StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797859741) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730501252));
						dkString.Append(StringTable2.StringTable.Lookup2(-2012406903 ^ -2012533749) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558575759) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign4) + StringTable2.StringTable.Lookup2(1073497069 ^ 1073375825));
					}
				}
				else
				{
					// Other titles put password after Sign1 for one name and after Sign2 for two
					// to four.
					if (displayData.SignDescList[0].SignCount == 1)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 6993749) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(-118033059 ^ -118079469) + password + StringTable2.StringTable.Lookup2(-1149881379 ^ -1150284925));
					}
					else if (displayData.SignDescList[0].SignCount == 2)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(1107389721 ^ 1107778203) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(421746434 ^ 421882774) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(387941899 ^ 387920709) + password + StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385153));
					}
					else if (displayData.SignDescList[0].SignCount == 3)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844508618) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(548073628 ^ 548195336) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(1984809768 ^ 1984790118) + password + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664637736));
						dkString.Append(StringTable2.StringTable.Lookup2(380356943 ^ 380501709) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491514592));
					}
					else if (displayData.SignDescList[0].SignCount == 4)
					{
						dkString.Append(StringTable2.StringTable.Lookup2(-247109128 ^ -247243142) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign1) + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97465572) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign2) + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080882170) + password + StringTable2.StringTable.Lookup2(1926490467 ^ 1926455167));
						dkString.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491551480) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign3) + StringTable2.StringTable.Lookup2(~1736524703 ^ -1736933132) + WrapWithFont(fonts[3], displayData.SignDescList[0].Sign4) + StringTable2.StringTable.Lookup2(1585647607 ^ 1585784395));
					}
				}
			}
			// Written whether or not the signature block produced text.
			dkString.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073542539));
			// Uses the settings as held, without calling Read. A part is included only when its
			// value is 3.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string telAddress = "";
				if (displayData.Tel == 3)
				{
					// The telephone is localized and wrapped in fonts[1]; the address is wrapped
					// in fonts[2] without localization.
					telAddress += WrapWithFont(fonts[1], PersianDateHelper.LocalizeDigitsForDisplay(displayData.TelText)) + StringTable2.StringTable.Lookup2(-118033059 ^ -118079469);
				}
				if (displayData.Address == 3)
				{
					telAddress += WrapWithFont(fonts[2], displayData.AddressText) + StringTable2.StringTable.Lookup2(-1149881379 ^ -1149860205);
				}
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819691872));
				dkString.Append(StringTable2.StringTable.Lookup2(1038698295 ^ 1039100923) + telAddress + StringTable2.StringTable.Lookup2(-1116577348 ^ -1116547916));
				dkString.Append(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455811731));
			}
			// Only the value 2 adds the print-date block.
			if (displayData.PrintDate == 2)
			{
				// Default fragment. A PrintDateColor of 1 swaps it for another, and the chosen one
				// is written just ahead of BackSpace.
				string sprintDate = StringTable2.StringTable.Lookup2(-1116577348 ^ -1116549040);
				if (displayData.PrintDateColor == 1)
				{
					sprintDate = StringTable2.StringTable.Lookup2(-1326812496 ^ -1326792514);
				}
				dkString.Append(StringTable2.StringTable.Lookup2(~1950041113 ^ -1950087670) + sprintDate + StringTable2.StringTable.Lookup2(867187413 ^ 867206307) + BackSpace + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834913940));
				dkString.Append(StringTable2.StringTable.Lookup2(1107389721 ^ 1107415985));
				// Two date readings are written. First, DateTime.Now formatted with a format
				// string from the string table; second, DateTime.Today through
				// PersianDateHelper.FormatDateForDisplay. Both results pass through
				// LocalizeDigitsForDisplay.
				dkString.Append(StringTable2.StringTable.Lookup2(1365481352 ^ 1365453000) + PersianDateHelper.LocalizeDigitsForDisplay(DateTime.Now.ToString(StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784813659))) + StringTable2.StringTable.Lookup2(-671886171 ^ -671912989) + PersianDateHelper.LocalizeDigitsForDisplay(PersianDateHelper.FormatDateForDisplay(DateTime.Today)));
				dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291826859));
			}
			// The footer is written directly rather than through BuildCompanyFooter, starting with
			// the BackSpace fragment from the logo block.
			dkString.Append(StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567436399) + BackSpace + StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190485934));
			dkString.Append(StringTable2.StringTable.Lookup2(357530169 ^ 357551117));
			// AppState.ProgramSettings.MakerName is inserted as is, with no localization or font
			// wrapping.
			dkString.Append(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844870880) + AppState.ProgramSettings.MakerName + StringTable2.StringTable.Lookup2(-1332624635 ^ -1332643979));
			dkString.Append(StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935385105));
			dkString.Append(StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672940637));
			dkString.Append(StringTable2.StringTable.Lookup2(930200866 ^ 930162962));
			// The closing fragments above are always the last text in the result.
			return dkString.ToString();
		}
	}
}
