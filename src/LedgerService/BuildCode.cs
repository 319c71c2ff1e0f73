/*
 * Turns a kind number and an integer into a text code. The kind selects a prefix from the shared
 * string table, and the integer is appended after it, formatted with a format string from the same
 * table. Nothing here reads AppState settings or runs a database command, so it can be called in
 * any order relative to the other LedgerService methods.
 */
using App.Ledger;
using Database.Maintenance;

namespace App.Ledger
{
	internal partial class LedgerService : DatabaseHelper
	{
		public static string BuildCode(int kind, int number)
		{
			// The prefix starts empty, so a kind outside 1 to 24 (for example 0 or 25) matches no
			// case and the result is just the formatted number.
			string text = "";
			switch (kind)
			{
			case 1:
				text = StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491083726);
				break;
			case 2:
				text = StringTable2.StringTable.Lookup2(-1326812496 ^ -1326768036);
				break;
			case 3:
				text = StringTable2.StringTable.Lookup2(-2031213979 - -1845085182 ^ -186206313);
				break;
			case 4:
				text = StringTable2.StringTable.Lookup2(347806221 + -1436245487 ^ -1088441628);
				break;
			case 5:
				text = StringTable2.StringTable.Lookup2(-1332624635 ^ -1332622257);
				break;
			case 6:
				text = StringTable2.StringTable.Lookup2(1243677558 ^ 1243710588);
				break;
			case 7:
				text = StringTable2.StringTable.Lookup2(930200866 ^ 930198048);
				break;
			case 8:
				text = StringTable2.StringTable.Lookup2(41454543 + -1413993817 ^ -1372538588);
				break;
			case 9:
				text = StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596012041);
				break;
			case 10:
				text = StringTable2.StringTable.Lookup2(-794325316 ^ -794328602);
				break;
			case 11:
				text = StringTable2.StringTable.Lookup2(-118033059 ^ -118031785);
				break;
			case 12:
				text = StringTable2.StringTable.Lookup2(-1078188147 ^ -1078187793);
				break;
			case 13:
				text = StringTable2.StringTable.Lookup2(297763347 ^ 297766265);
				break;
			case 14:
				text = StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784856095);
				break;
			case 15:
				text = StringTable2.StringTable.Lookup2(~83055647 ^ -83057518);
				break;
			case 16:
				text = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585469129);
				break;
			case 17:
				text = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937823461);
				break;
			case 18:
				text = StringTable2.StringTable.Lookup2(-1532040164 ^ -1532042306);
				break;
			case 19:
				text = StringTable2.StringTable.Lookup2(691132387 ^ 691046095);
				break;
			case 20:
				text = StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15532135);
				break;
			case 21:
				text = StringTable2.StringTable.Lookup2(691132387 ^ 691132569);
				break;
			case 22:
				text = StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491172424);
				break;
			case 23:
				text = StringTable2.StringTable.Lookup2(555039978 + 1117945169 ^ 1672983993);
				break;
			case 24:
				text = StringTable2.StringTable.Lookup2(-2056243023 ^ -2056243301);
				break;
			}
			// The format string is fetched on every call and applied to number before it is
			// appended. Kind 0 with number 5 therefore returns only the formatted 5, with no
			// prefix.
			text += number.ToString(StringTable2.StringTable.Lookup2(-464329321 + 1110244882 ^ 645784939));
			return text;
		}
	}
}
