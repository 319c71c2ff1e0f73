using System;
using System.Collections.Generic;
using System.Text;
using ValdaLor.Code;

namespace ReportExport
{
    internal class ReportBuilder : ReceiptPrinting.ReceiptBuilder
    {
        /// <summary>
        /// Builds the report as one string. c and d must hold at least six entries, since indices 0
        /// to 5 are read. e needs at least f.Count entries and h at least m.Count entries, because
        /// only f and m bound the row loop.
        /// </summary>
        public static string BuildReportDocument(string a, List<string> c, List<string> d, List<string> e, List<string> f, List<string> h, List<string> m, bool n)
        {
            _ = Utils.DisplayData;
            string text = "";
            System.Drawing.Font[] array = new System.Drawing.Font[5];
            StringBuilder stringBuilder = new StringBuilder();
            // The header call replaces array and text through out parameters, so the Font[5]
            // allocated above is discarded. It must run before any WrapWithFont call, which reads
            // array[3] and array[4].
            stringBuilder.Append(BuildReceiptHeader(n, out array, out text));
            _ = c.Count;
            stringBuilder.Append(unchecked(StringTable2.StringTable.Lookup2(-(-1107389721) ^ 1107417235) + DescribeFont(array[4]) + StringTable2.StringTable.Lookup2(-563132768 - 1605609968 ^ 2126195032)));
            // The date string a is converted to Persian digits before it is wrapped in the heading
            // font.
            stringBuilder.Append(unchecked(StringTable2.StringTable.Lookup2(-(1332624635) ^ -1332233309) + WrapWithFont(array[3], PersianDateUtilities.PersianDateHelper.ToPersianDigits(a)) + StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 560399786)));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1334629016 ^ -1334487680) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(742088190 ^ 742204652)) + StringTable2.StringTable.Lookup2(712108258 ^ 712072682));
            // The current currency label is placed inside this heading cell, between two fixed
            // fragments.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1078350760 ^ 1077947008) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(1365481352 ^ 1365457186) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572901929)) + StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149860139));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-671886171 ^ -671765107) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844492546)) + StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982037816));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073363653) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186169143) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505788252)) + StringTable2.StringTable.Lookup2(1642814435 ^ 1642851839));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(387941899 ^ 387579775) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(548073628 ^ 548178218)) + StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935384917));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634513037) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937458029)) + StringTable2.StringTable.Lookup2(2119356491 ^ 2119329367));
            // The row count is the longer of the two lists. For example, with f.Count 3 and
            // m.Count 5 the loop runs 5 rows, and rows 3 and 4 get the filler cell for the e/f
            // pair.
            int num = f.Count;
            if (f.Count < m.Count)
            {
                num = m.Count;
            }
            for (int i = 0; i < num; i++)
            {
                // Only f.Count guards this branch, so e[i] throws ArgumentOutOfRangeException when
                // e is shorter than f.
                if (i < f.Count)
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326708608) + WrapWithFont(array[4], e[i]) + StringTable2.StringTable.Lookup2(-466206838 ^ -466187646));
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309139390) + WrapWithFont(array[4], f[i]) + StringTable2.StringTable.Lookup2(1073497069 ^ 1073542885));
                }
                else
                {
                    // A filler fragment takes the place of both e/f cells, so a row still ends up
                    // with both halves when the left pair runs out.
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-2070451564 ^ -2070867760));
                }
                // Only m.Count guards this branch, so h must be at least as long as m.
                if (i < m.Count)
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-1170450040 ^ -1170411566) + WrapWithFont(array[4], h[i]) + StringTable2.StringTable.Lookup2(~83055647 ^ -83091736));
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(-1348755488 + 1192421019 ^ -156356575) + WrapWithFont(array[4], m[i]) + StringTable2.StringTable.Lookup2(-1125710762 ^ -1125666230));
                }
                else
                {
                    stringBuilder.Append(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491536142));
                }
            }
            // The summary cells read fixed positions 0 to 5 of c and d in pairs. A list with fewer
            // entries throws here, not at the start of the method.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797842679) + WrapWithFont(array[3], c[0]) + StringTable2.StringTable.Lookup2(1073497069 ^ 1073542885));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1038698295 ^ 1039096515) + WrapWithFont(array[3], d[0]) + StringTable2.StringTable.Lookup2(~-673457799 ^ 673485710));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1073497069 ^ 1073372697) + WrapWithFont(array[3], c[1]) + StringTable2.StringTable.Lookup2(889421835 ^ 889402627));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(~1660557078 ^ -1660685027) + WrapWithFont(array[3], d[1]) + StringTable2.StringTable.Lookup2(561009114 ^ 561047494));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-2070451564 ^ -2070866976) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(712108258 ^ 712479282)) + StringTable2.StringTable.Lookup2(1442047641 ^ 1442010001));
            stringBuilder.Append(unchecked(StringTable2.StringTable.Lookup2(-(-1878420041) ^ 1878004625) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(691132387 ^ 691514641)) + StringTable2.StringTable.Lookup2(-728225929 + -839235714 ^ -1567434519)));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1255741211 ^ -1256156459) + WrapWithFont(array[4], c[2]) + StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065516501));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309139390) + WrapWithFont(array[4], d[2]) + StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572869821));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-671886171 ^ -671915265) + WrapWithFont(array[4], StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088829716)) + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97107328));
            // This cell always shows a formatted zero, whatever the inputs.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133764746) + WrapWithFont(array[4], Utils.ToNumberString(0.0, true)) + StringTable2.StringTable.Lookup2(730095703 ^ 730125899));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567353773) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(380356943 ^ 380482143)) + StringTable2.StringTable.Lookup2(1038698295 ^ 1038742079));
            // d[2] is written a second time here, in the heading font.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354341228) + WrapWithFont(array[3], d[2]) + StringTable2.StringTable.Lookup2(-794325316 ^ -794346572));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585342495) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725046838)) + StringTable2.StringTable.Lookup2(-1078188147 ^ -1078160763));
            // This is also a fixed formatted zero, independent of c and d.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186516585) + WrapWithFont(array[3], Utils.ToNumberString(0.0, true)) + StringTable2.StringTable.Lookup2(712108258 ^ 712072958));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107760237) + WrapWithFont(array[3], "") + StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558410003));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-466206838 ^ -466598318) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(-1432625342 ^ -1432509402)) + StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491191142));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1146942448 ^ 1146783864));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710453018));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-2056243023 ^ -2056220949) + WrapWithFont(array[4], c[3]) + StringTable2.StringTable.Lookup2(348852848 ^ 348891000));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-671886171 ^ -671915265) + WrapWithFont(array[4], d[3]) + StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878449237));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-671886171 ^ -671764989) + WrapWithFont(array[3], "") + StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725230594));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(742088190 ^ 742211594) + WrapWithFont(array[3], "") + StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065516501));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1489958871 ^ -1489562147) + WrapWithFont(array[3], StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190590518)) + StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672941363));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634487457) + WrapWithFont(array[3], d[3]) + StringTable2.StringTable.Lookup2(691132387 ^ 691102207));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-118033059 ^ -118452811) + WrapWithFont(array[3], c[4]) + StringTable2.StringTable.Lookup2(421746434 ^ 421782026));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(1814884123 ^ 1814730291) + WrapWithFont(array[3], d[4]) + StringTable2.StringTable.Lookup2(889421835 ^ 889402627));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31837165) + WrapWithFont(array[3], c[5]) + StringTable2.StringTable.Lookup2(-794325316 ^ -794346572));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457366952) + WrapWithFont(array[3], d[5]) + StringTable2.StringTable.Lookup2(-1366920404 ^ -1366899408));
            stringBuilder.Append(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457219818));
            // The extra block, built from the header's text, the application directory and the
            // program title, is appended only while the licence state is not registered.
            if (!AppContext.LicenseInfo.LicenseState.IsRegistered)
            {
                stringBuilder.Append(StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622650928) + text + StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937870171));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595986345));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1146942448 ^ 1146785674) + AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-2070451564 ^ -2070866048));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1366920404 ^ -1367339504) + AppState.ProgramSettings.ProgramTitle + StringTable2.StringTable.Lookup2(-764666117 ^ -764779761));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1255741211 ^ -1255776599));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-826427665 ^ -826474277));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(-1170450040 ^ -1170593874));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(1926490467 ^ 1926455087));
                stringBuilder.Append(StringTable2.StringTable.Lookup2(~595789524 ^ -595833011));
            }
            // The closing fragment is appended on both paths, after the optional block, so the
            // document is closed either way.
            stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149851667));
            return stringBuilder.ToString();
        }
    }

}
