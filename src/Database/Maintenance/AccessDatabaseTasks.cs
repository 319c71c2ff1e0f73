/*
 * Builds 55 fixed rows and sends each one to ExecuteNonQuery2 as a finished statement string. The
 * format template is fetched once from StringTable.Lookup2 and then filled in for each row. Each
 * row gets a running row number, three looked-up strings, one boolean that varies, and two
 * booleans that are always true. string.Format writes the values straight into the text instead of
 * passing them separately, so the looked-up strings appear in the statement exactly as returned.
 * The rows are sent one call at a time in source order, which is why the numbering follows the
 * order of the lines below.
 */
using Database.Maintenance;
using StringTable2;

namespace App.Lookup
{
    internal partial class AccessDatabaseTasks : DatabaseHelper
    {
        /// <summary>
        /// Takes no input and returns nothing; its whole effect is the series of ExecuteNonQuery2
        /// calls below. It is private and static and reads no instance state. A second call would
        /// send the same 55 statements again, with numbering starting over at 1, because the
        /// counter is a local variable.
        /// </summary>
        private static void InsertAccessFormRows()
        {
            // The template is fetched once and reused for every row. Its placeholders match the
            // seven-element arrays by position: 0 is the row number, 1 and 2 are looked-up
            // strings, 3 is the varying flag, 4 is a third looked-up string, and 5 and 6 are
            // always true. If the template names index 7 or higher, string.Format throws a
            // FormatException on the first row and nothing is sent. unchecked lets the constant
            // addition wrap past the int range instead of being rejected as overflow.
            string rowTemplate = StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291696447);
            // Starts at 1 and is post-incremented inside each argument array. The first row
            // therefore gets 1 and the variable then holds 2. Only the counter assigns numbers, so
            // no number is written out by hand.
            int rowNumber = 1;
            // Each statement is formatted and then executed at once, with no batching and no
            // surrounding try. An exception from string.Format or from ExecuteNonQuery2 ends the
            // method, and the remaining rows are never sent. bool.ToString turns the booleans into
            // True or False. The row number is formatted as an int, which for 1 to 55 is plain
            // digits.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086895819), StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567468527), true, StringTable.Lookup2(-664621423 ^ -664784107), true, true }));
            // Row 2, shaped like row 1. In keys such as x >> 3 ^ y, shifts and arithmetic bind
            // tighter than ^, so the shift is done first and its result is then XORed.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(712108258 ^ 712209784), StringTable.Lookup2(-442908773 ^ -442923013), true, StringTable.Lookup2(-412943771 >> 3 ^ -51615880), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(867187413 ^ 867346303), StringTable.Lookup2(-700508925 << 3 ^ -1309002336), true, StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645758565), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-1420702437 << 6 ^ -730735838), StringTable.Lookup2(867187413 ^ 867346257), true, StringTable.Lookup2(-1116577348 ^ -1116668864), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(991211718 >> 6 ^ 15650011), StringTable.Lookup2(421746434 ^ 421644604), true, StringTable.Lookup2(-1532040164 ^ -1532060836), true, true }));
            // Row 6. Its index 4 key uses the three-operand form a ^ b ^ c, which is evaluated
            // left to right.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-794325316 ^ -794488586), StringTable.Lookup2(1655295272 ^ 1655395142), true, StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415415218), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149981371), StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372540218), true, StringTable.Lookup2(991211718 >> 6 ^ 15649811), true, true }));
            // Row 8 is one of only two rows that pass false at index 3; every other row passes
            // true there.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(228443958 ^ 228547048), StringTable.Lookup2(~83055647 ^ -83054768), false, StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291803853), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-1199303703 ^ -1199141645), StringTable.Lookup2(-1517188674 ^ -1517087738), true, StringTable.Lookup2(-1627274707 << 2 ^ 2080740728), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(~1937898827 ^ -1937990272), StringTable.Lookup2(1814884123 ^ 1814878075), true, StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491795268), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-412943771 >> 3 ^ -51462126), StringTable.Lookup2(-1896047627 >> 3 ^ -236999906), true, StringTable.Lookup2(unchecked(-(634888021)) ^ -634890081), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-1731314867 << 2 ^ 1664774844), StringTable.Lookup2(334087815 << 3 ^ -1622274984), true, StringTable.Lookup2(-1532040164 ^ -1532046296), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(~1736524703 ^ -1736694826), StringTable.Lookup2(1883453594 ^ 1883439354), true, StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149891607), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-2028777786 >> 6 ^ -31534381), StringTable.Lookup2(712108258 ^ 712102018), true, StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107383597), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878313543), StringTable.Lookup2(1146942448 ^ 1146932112), true, StringTable.Lookup2(-1627274707 << 2 ^ 2080845952), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-1905052234 >> 2 ^ -476156631), StringTable.Lookup2(-522773462 ^ -522771382), true, StringTable.Lookup2(1814884123 ^ 1814877999), true, true }));
            // Row 17 XORs the same base expression with two different constants for its first two
            // keys. XOR with a fixed value gives distinct results for distinct operands, so these
            // two keys always differ.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186300909), StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186300723), true, StringTable.Lookup2(-1246767378 << 1 ^ 1801260318), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(991211718 >> 6 ^ 15659547), StringTable.Lookup2(244919069 ^ 244920237), true, StringTable.Lookup2(1365481352 ^ 1365313796), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(867187413 ^ 867343313), StringTable.Lookup2(-1170450040 ^ -1170449096), true, StringTable.Lookup2(357530169 ^ 357426357), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-1116577348 ^ -1116684148), StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731622847), true, StringTable.Lookup2(2083407048 ^ 2083314244), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819566196), StringTable.Lookup2(1875642110 >> 1 ^ 937822159), true, StringTable.Lookup2(1585647607 ^ 1585549691), true, true }));
            // Row 22. Its index 4 key is the same expression as the index 4 key of row 43, so both
            // rows carry an identical string in that position.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(65346761 >> 1 ^ 32518088), StringTable.Lookup2(-1612147698 ^ -1612148546), true, StringTable.Lookup2(1883453594 ^ 1883350550), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-2028777786 >> 6 ^ -31527717), StringTable.Lookup2(-812114351 << 6 ^ -435711760), true, StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710724148), true, true }));
            // Row 24 shares its index 4 key expression with row 44, so those two rows get the same
            // string there.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-466206838 ^ -466313850), StringTable.Lookup2(1598480113 << 3 ^ -97062088), true, StringTable.Lookup2(-1612147698 ^ -1612051838), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-1455774207 ^ -1455946687), StringTable.Lookup2(-794325316 ^ -794326516), true, StringTable.Lookup2(334087815 << 3 ^ -1622365516), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-2070451564 ^ -2070558496), StringTable.Lookup2(~1950041113 ^ -1950040234), true, StringTable.Lookup2(-1457249936 ^ -1457078276), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487936940), StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086738189), true, StringTable.Lookup2(-190555045 >> 5 ^ -5784466), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(712108258 ^ 712199138), StringTable.Lookup2(-1517188674 ^ -1517187826), true, StringTable.Lookup2(991211718 >> 6 ^ 15649871), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797623661), StringTable.Lookup2(387941899 ^ 387941051), true, StringTable.Lookup2(-2056243023 ^ -2056083907), true, true }));
            // Row 30 is the second and last row with false at index 3. The counter does not depend
            // on the flag, so its number is still just one more than row 29.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927073303), StringTable.Lookup2(-1902196576 >> 5 ^ -59353633), false, StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585572435), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-700508925 << 3 ^ -1309013036), StringTable.Lookup2(-1627274707 << 2 ^ 2080836612), true, StringTable.Lookup2(~-1491170171 ^ 1491332598), true, true }));
            // Row 32 repeats its index 4 key expression in row 45.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-2028777786 >> 6 ^ -31528645), StringTable.Lookup2(-1457249936 ^ -1457248832), true, StringTable.Lookup2(1334450061 ^ 1334348033), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(387941899 ^ 387785257), StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558430379), true, StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491622908), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-1078188147 ^ -1078033441), StringTable.Lookup2(-700508925 << 3 ^ -1309102936), true, StringTable.Lookup2(1073497069 ^ 1073667425), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-2010080951 ^ -2009973443), StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878421241), true, StringTable.Lookup2(1243677558 ^ 1243848186), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-794325316 ^ -794482134), StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672986251), true, StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596127505), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491624400), StringTable.Lookup2(742088190 ^ 742086990), true, StringTable.Lookup2(1818851914 >> 1 ^ 909517737), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(1243677558 ^ 1243850668), StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149079287), true, StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086896433), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(2119356491 ^ 2119201969), StringTable.Lookup2(-1366920404 ^ -1366919268), true, StringTable.Lookup2(-1255741211 ^ -1255901591), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558274819), StringTable.Lookup2(-2028777786 >> 6 ^ -31534913), true, StringTable.Lookup2(1243677558 ^ 1243727020), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372450012), StringTable.Lookup2(-1612147698 ^ -1612041872), true, StringTable.Lookup2(-1455774207 ^ -1455933299), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(1073497069 ^ 1073669759), StringTable.Lookup2(-1834888706 ^ -1834781568), true, StringTable.Lookup2(-671886171 ^ -672052695), true, true }));
            // Row 43 uses the same index 2 key as row 48 and the same index 4 key as row 22. It is
            // the only row that shares strings in two positions.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-581114260 << 3 ^ -354052386), StringTable.Lookup2(-1125710762 ^ -1125711642), true, StringTable.Lookup2(1883453594 ^ 1883350550), true, true }));
            // Row 44, the counterpart of row 24 at index 4.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(1655295272 ^ 1655400652), StringTable.Lookup2(-826427665 ^ -826428833), true, StringTable.Lookup2(-1612147698 ^ -1612051838), true, true }));
            // Row 45, the counterpart of row 32 at index 4.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-2010080951 ^ -2009972897), StringTable.Lookup2(-442908773 ^ -442909909), true, StringTable.Lookup2(1334450061 ^ 1334348033), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(294726543 ^ -1062654092 ^ -784686399), StringTable.Lookup2(357530169 ^ 357531273), true, StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797636829), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(1728190951 ^ 1728102331), StringTable.Lookup2(930200866 ^ 930199954), true, StringTable.Lookup2(-812114351 << 6 ^ -435877172), true, true }));
            // Row 48 shares its index 2 string with row 43. Editing either row's key in that
            // position breaks the match.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086910915), StringTable.Lookup2(-1125710762 ^ -1125711642), true, StringTable.Lookup2(561009114 ^ 561172310), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(227547877 >> 5 ^ 7218789), StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572906757), true, StringTable.Lookup2(~595789524 ^ -595695705), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(930200866 ^ 930290628), StringTable.Lookup2(-764666117 ^ -764667317), true, StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149179083), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415429174), StringTable.Lookup2(~1660557078 ^ -1660562585), true, StringTable.Lookup2(-1116577348 ^ -1116579448), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156491443), StringTable.Lookup2(~-426912845 ^ 426907586), true, StringTable.Lookup2(-1078188147 ^ -1078190151), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086910681), StringTable.Lookup2(930200866 ^ 930186924), true, StringTable.Lookup2(867187413 ^ 867173089), true, true }));
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(-1199303703 ^ -1199131571), StringTable.Lookup2(-664621423 ^ -664627937), true, StringTable.Lookup2(-575178223 ^ -575192539), true, true }));
            // Row 55 is the last row, and the counter holds 56 afterwards but is never read again.
            // A new row needs another call with the same seven-value shape, and its number comes
            // from the counter automatically. Removing a middle row shifts every later row's
            // number down by one.
            ExecuteNonQuery2(string.Format(rowTemplate, new object[] { rowNumber++,
                StringTable.Lookup2(2083407048 ^ 2083316524), StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645912615), true, StringTable.Lookup2(1818851914 >> 1 ^ 909411601), true, true }));
        }
    }
}
