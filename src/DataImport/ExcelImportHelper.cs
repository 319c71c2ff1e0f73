/*
 * Two static entry points each describe a spreadsheet layout as an ExcelData object, made of a
 * two-row grid of strings and an ordered list of ExcelField columns. Each attaches an import
 * callback and shows the layout in a modal ExcelImportWizardForm. The callback receives a
 * List<ExcelRow> and a bool: OnImport serves the 29-column layout and OnImport2 the 53-column one.
 * For each valid row, a callback resolves or creates an id from column 0, checks for an existing
 * record, and then inserts, updates or ignores the row, recording the outcome on that row. The
 * mapping functions at the end are both registered on fields and called by the callbacks on the
 * same column index.
 */
using ValdaLor.Forms;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Database.Maintenance;
using StringTable2;

namespace DataImport
{
    /// <summary>
    /// Stateless helper: everything is static, and all state an import needs lives in locals of one
    /// callback call plus the shared DatabaseHelper.MainConnection.
    /// </summary>
    class ExcelImportHelper
    {
        /// <summary>
        /// Builds the 29-column layout whose rows are written by OnImport, then blocks until the
        /// wizard dialog closes.
        /// </summary>
        public static void OpenBasicImportWizard()
        {
            // The grid has two rows of 29 strings each, matching the 29 fields added below; two
            // cells of the second row are empty literals. The Func passed here is the callback
            // through which the rows come back for writing.
            ExcelData data = new ExcelData(unchecked(new string[,]
            {
                {StringTable.Lookup2(41454543 + -1413993817 ^ -1372444600), StringTable.Lookup2(1442047641 ^ 1441889053), StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850391009), StringTable.Lookup2(~83055647 ^ -82954724), StringTable.Lookup2(1348571757 ^ 1348680693), StringTable.Lookup2(-700508925 << 3 ^ -1308909564), StringTable.Lookup2(-1761139742 ^ -1761334328), StringTable.Lookup2(1598480113 << 3 ^ -97232102), StringTable.Lookup2(-1116577348 ^ -1116682040), StringTable.Lookup2(~-2065560286 ^ 2065652643), StringTable.Lookup2(-761878056 >> 2 ^ -190456188), StringTable.Lookup2(-729601527 ^ -729588531), StringTable.Lookup2(-1905052234 >> 2 ^ -476253833), StringTable.Lookup2(-2056243023 ^ -2056256375), StringTable.Lookup2(-2070808395 + 921730308 ^ -1149182957), StringTable.Lookup2(1585647607 ^ 1585554997), StringTable.Lookup2(294726543 ^ -1062654092 ^ -784856751), StringTable.Lookup2(348852848 ^ 348765098), StringTable.Lookup2(991211718 >> 6 ^ 15493439), StringTable.Lookup2(1365481352 ^ 1365327330), StringTable.Lookup2(-1896047627 >> 3 ^ -237159694), StringTable.Lookup2(227547877 >> 5 ^ 7219959), StringTable.Lookup2(-(-994077217) ^ 994271771), StringTable.Lookup2(-1952415950 + -415371723 ^ 1927111941), StringTable.Lookup2(-884483533 + -407305430 ^ -1291594283), StringTable.Lookup2(-(1326812496) ^ -1326917378), StringTable.Lookup2(-466206838 ^ -466315798), StringTable.Lookup2(1814884123 ^ 1814972025), StringTable.Lookup2(722281374 + 97391484 ^ 819478450)},
                {StringTable.Lookup2(-1348755488 + 1192421019 ^ -156397887), StringTable.Lookup2(-1455774207 ^ -1455778909), StringTable.Lookup2(1334450061 ^ 1334386499), StringTable.Lookup2(~-673457799 ^ 673656412), StringTable.Lookup2(1038698295 ^ 1038766047), StringTable.Lookup2(-2028777786 >> 6 ^ -31553555), StringTable.Lookup2(1984809768 ^ 1984873434), StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935352241), StringTable.Lookup2(1348571757 ^ 1348639591), StringTable.Lookup2(1984809768 ^ 1984872972), StringTable.Lookup2(-761878056 >> 2 ^ -190405826), StringTable.Lookup2(-1902196576 >> 5 ^ -59244763), StringTable.Lookup2(561009114 ^ 561207346), StringTable.Lookup2(-1834888706 ^ -1834820610), StringTable.Lookup2(-442908773 ^ -442845801), StringTable.Lookup2(-(1326812496) ^ -1326876518), StringTable.Lookup2(730095703 ^ 730294809), StringTable.Lookup2(-1199303703 ^ -1199105615), StringTable.Lookup2(1984809768 ^ 1984872870), "", StringTable.Lookup2(1073497069 ^ 1073695049), StringTable.Lookup2(1585647607 ^ 1585448259), StringTable.Lookup2(1442047641 ^ 1442048403), StringTable.Lookup2(1249911370 ^ 1250109582), StringTable.Lookup2(~-1491170171 ^ 1491237300), StringTable.Lookup2(691132387 ^ 691199245), "", StringTable.Lookup2(-328072437 ^ -328136201), StringTable.Lookup2(-1432625342 ^ -1432824760)}
            }), new Func<List<ExcelRow>, bool, bool>(OnImport));

            // Field position is the column index the callback reads: this is Values[0], the value
            // OnImport uses to resolve the linked id. Every field in this layout is declared with
            // ExcelDataType.String, so the callback casts each value to string.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-(-994077217)) ^ 994243615), true, "", null, ExcelDataType.String, ""));
            // This field and the next are the only two in this layout that pass false as the
            // second argument, and both pass a looked-up string as the third where most fields
            // pass an empty one.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1896047627 >> 3 ^ -237170950), false, StringTable.Lookup2(1818851914 >> 1 ^ 909620787), null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(730095703 ^ 730076951), false, StringTable.Lookup2(-700508925 << 3 ^ -1308994826), null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-247109128 ^ -246942716), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149986235), true, "", null, ExcelDataType.String, ""));
            // Index 5 registers MapDualOption, and OnImport also calls MapDualOption on Values[5]
            // when building its parameters, so the registration and the write use the same
            // translation.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1078350760 ^ 1078287284), true, StringTable.Lookup2(1883453594 ^ 1883255796), new Func<string, object>(MapDualOption), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-664621423 ^ -664796669), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-533453086 ^ -533442060), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(~-1844887625 ^ 1844734268), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1455774207 ^ -1455943809), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372536188), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-671886171 ^ -671899039), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1818851914 >> 1 ^ 909410623), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126225544), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(~-1844887625 ^ 1844734434), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1078350760 ^ 1078262378), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-764666117 ^ -764669103), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(9031849 ^ 9140595), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488098542), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(~-1844887625 ^ 1844734498), true, "", null, ExcelDataType.String, ""));
            // Index 20 registers MapEitherOption, which OnImport also applies to Values[20] for
            // both the insert and the update.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1420702437 << 6 ^ -730730676), true, StringTable.Lookup2(334087815 << 3 ^ -1622327330), new Func<string, object>(MapEitherOption), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-729601527 ^ -729710551), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1420702437 << 6 ^ -730837254), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567529321), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-581114260 << 3 ^ -354141208), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1246767378 << 1 ^ 1801258898), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1984809768 ^ 1984913736), true, "", null, ExcelDataType.String, ""));
            // Index 27 registers MapFlag, matching OnImport's MapFlag((string)Values[27]).
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1432625342 ^ -1432783328), true, StringTable.Lookup2(-1761139742 ^ -1761333362), new Func<string, object>(MapFlag), ExcelDataType.String, ""));
            // Index 28 is the last field, and OnImport reads it as its final column value; adding
            // a field after it would not be written unless OnImport is extended too.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1818851914 >> 1 ^ 909620621), true, "", null, ExcelDataType.String, ""));

            // ShowDialog makes the call modal, so any import runs while this method waits. The
            // dialog result is discarded, and per-row outcomes stay on the ExcelRow objects the
            // callback receives.
            new ExcelImportWizardForm(data).ShowDialog();
        }

        /// <summary>
        /// Builds the wider 53-column layout handled by OnImport2; it has the same shape as the
        /// basic wizard but uses more mappers and three date columns.
        /// </summary>
        public static void OpenExtendedImportWizard()
        {
            // Two rows of 53 strings each, the same count as the fields added below; several cells
            // of the second row are empty literals.
            ExcelData data = new ExcelData(unchecked(new string[,]
            {
                {StringTable.Lookup2(-1834888706 ^ -1834790976), StringTable.Lookup2(1078350760 ^ 1078251052), StringTable.Lookup2(-700508925 << 3 ^ -1309089960), StringTable.Lookup2(-118033059 ^ -118200159), StringTable.Lookup2(-1489958871 ^ -1489788495), StringTable.Lookup2(2083407048 ^ 2083319096), StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850238113), StringTable.Lookup2(-2031213979 - -1845085182 ^ -186323329), StringTable.Lookup2(-1125710762 ^ -1125906254), StringTable.Lookup2(1818851914 >> 1 ^ 909619673), StringTable.Lookup2(387941899 ^ 387969309), StringTable.Lookup2(-2031213979 - -1845085182 ^ -186299663), StringTable.Lookup2(~-426912845 ^ 426804536), StringTable.Lookup2(-794325316 ^ -794482750), StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935368857), StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133716002), StringTable.Lookup2(-(1149881379) ^ -1149944121), StringTable.Lookup2(1078350760 ^ 1078288016), StringTable.Lookup2(545179590 ^ 545114772), StringTable.Lookup2(742088190 ^ 742076134), StringTable.Lookup2(1249911370 ^ 1250111282), StringTable.Lookup2(-442908773 ^ -442846707), StringTable.Lookup2(-1199303703 ^ -1199104419), StringTable.Lookup2(387941899 ^ 387788745), StringTable.Lookup2(-(1149881379) ^ -1149878665), StringTable.Lookup2(-1731314867 << 2 ^ 1664868588), StringTable.Lookup2(-607325066 ^ -607232596), StringTable.Lookup2(-1334629016 ^ -1334634860), StringTable.Lookup2(573681882 << 4 ^ 588775504), StringTable.Lookup2(9031849 ^ 9140931), StringTable.Lookup2(387941899 ^ 387788679), StringTable.Lookup2(357530169 ^ 357421081), StringTable.Lookup2(1728190951 ^ 1728123357), StringTable.Lookup2(-(-994077217) ^ 994271811), StringTable.Lookup2(228443958 ^ 228511678), StringTable.Lookup2(-1761139742 ^ -1761244756), StringTable.Lookup2(-1246767378 << 1 ^ 1801258940), StringTable.Lookup2(889421835 ^ 889228815), StringTable.Lookup2(1575336451 - -1123671648 ^ -1596156297), StringTable.Lookup2(548073628 ^ 548011696), StringTable.Lookup2(-(-994077217) ^ 994272355), StringTable.Lookup2(~-1491170171 ^ 1491238188), StringTable.Lookup2(-1627274707 << 2 ^ 2080638658), StringTable.Lookup2(1818851914 >> 1 ^ 909620149), StringTable.Lookup2(-1199303703 ^ -1199104701), StringTable.Lookup2(1243677558 ^ 1243745712), StringTable.Lookup2(930200866 ^ 930264056), StringTable.Lookup2(1348571757 ^ 1348639875), StringTable.Lookup2(294726543 ^ -1062654092 ^ -784659471), StringTable.Lookup2(1575336451 - -1123671648 ^ -1596156087), StringTable.Lookup2(1442047641 ^ 1441878011), StringTable.Lookup2(-1170450040 ^ -1170255584), StringTable.Lookup2(1642814435 ^ 1642615983)},
                {StringTable.Lookup2(351298583 << 5 ^ -1643147848), StringTable.Lookup2(712108258 ^ 712105280), StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573104507), StringTable.Lookup2(-1334629016 ^ -1334827598), StringTable.Lookup2(-1255741211 ^ -1255809011), StringTable.Lookup2(~-1491170171 ^ 1491158480), StringTable.Lookup2(1146942448 ^ 1147141276), StringTable.Lookup2(-(-994077217) ^ 994222327), StringTable.Lookup2(-1834888706 ^ -1834819962), StringTable.Lookup2(1875642110 >> 1 ^ 937821347), StringTable.Lookup2(-(1326812496) ^ -1326823588), StringTable.Lookup2(~1736524703 ^ -1736537498), StringTable.Lookup2(-442758292 << 4 ^ 1505788716), StringTable.Lookup2(561009114 ^ 561207550), StringTable.Lookup2(-729601527 ^ -729799831), StringTable.Lookup2(-2056243023 ^ -2056048135), StringTable.Lookup2(~595789524 ^ -595593553), StringTable.Lookup2(-1532040164 ^ -1532107896), StringTable.Lookup2(351298583 << 5 ^ -1643147946), StringTable.Lookup2(1818851914 >> 1 ^ 909619943), StringTable.Lookup2(-1905052234 >> 2 ^ -476069235), StringTable.Lookup2(~1660557078 ^ -1660492015), StringTable.Lookup2(227547877 >> 5 ^ 7310043), StringTable.Lookup2(1926490467 ^ 1926292297), StringTable.Lookup2(-563132768 - 1605609968 ^ 2126026494), StringTable.Lookup2(-1489958871 ^ -1489889235), StringTable.Lookup2(421746434 ^ 421551450), StringTable.Lookup2(-1255741211 ^ -1255802627), StringTable.Lookup2(-1170450040 ^ -1170257476), "", StringTable.Lookup2(691132387 ^ 691199303), StringTable.Lookup2(730095703 ^ 730295011), StringTable.Lookup2(867187413 ^ 867186143), StringTable.Lookup2(573681882 << 4 ^ 588777316), StringTable.Lookup2(1984809768 ^ 1984872934), StringTable.Lookup2(1249911370 ^ 1250109604), "", StringTable.Lookup2(-(1710557888) ^ -1710627570), StringTable.Lookup2(351298583 << 5 ^ -1643146562), StringTable.Lookup2(-118033059 ^ -118102741), StringTable.Lookup2(1418345285 + -1906453591 ^ -487914496), StringTable.Lookup2(-1348755488 + 1192421019 ^ -156367567), StringTable.Lookup2(387941899 ^ 387749513), StringTable.Lookup2(1598480113 << 3 ^ -97130722), StringTable.Lookup2(387309567 << 6 ^ -982025078), StringTable.Lookup2(1243677558 ^ 1243747292), "", StringTable.Lookup2(387941899 ^ 387940823), StringTable.Lookup2(387941899 ^ 387749571), "", StringTable.Lookup2(1038698295 ^ 1038765515), StringTable.Lookup2(-2012406903 ^ -2012344189), ""}
            }), new Func<List<ExcelRow>, bool, bool>(OnImport2));

            // Values[0] again, which OnImport2 uses to resolve the linked id exactly as OnImport
            // does.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(889421835 ^ 889265717), true, "", null, ExcelDataType.String, ""));
            // Indices 1 to 3 are the only fields in this layout passing false as the second
            // argument, and each carries a non-empty third argument.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332519295), false, StringTable.Lookup2(-1420702437 << 6 ^ -730837546), null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-764666117 ^ -764646981), false, StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491615642), null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(~1950041113 ^ -1949948390), false, StringTable.Lookup2(-533453086 ^ -533275636), null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-466206838 ^ -466315758), true, "", null, ExcelDataType.String, ""));
            // Index 5 uses MapDualOption, just as in the basic layout; OnImport2 calls it on
            // Values[5].
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-412943771 >> 3 ^ -51423408), true, StringTable.Lookup2(1146942448 ^ 1147134736), new Func<string, object>(MapDualOption), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(867187413 ^ 867341895), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(297763347 ^ 297792773), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1598480113 << 3 ^ -97231108), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-700508925 << 3 ^ -1309015706), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1457249936 ^ -1457236606), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-581114260 << 3 ^ -353942108), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291684691), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1883453594 ^ 1883345562), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(867187413 ^ 867383137), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-794325316 ^ -794482818), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774740510), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645745267), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725194486), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(~-634742482 ^ 634809121), true, "", null, ExcelDataType.String, ""));
            // Index 20 registers MapSingleOption; OnImport2 applies it to Values[20]. The basic
            // layout has MapEitherOption at index 20 instead, so the two callbacks cannot be
            // swapped between layouts.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(~-634742482 ^ 634808885), true, StringTable.Lookup2(-1366920404 ^ -1366990240), new Func<string, object>(MapSingleOption), ExcelDataType.String, ""));
            // Index 21 registers NormalizeNumber, so a non-numeric cell reaches the database as
            // "0" (see NormalizeNumber).
            data.Fields.Add(new ExcelField(StringTable.Lookup2(~1736524703 ^ -1736593252), true, StringTable.Lookup2(742088190 ^ 741887038), new Func<string, object>(NormalizeNumber), ExcelDataType.String, ""));
            // Index 22 registers MapCategory, matching OnImport2's
            // MapCategory((string)Values[22]).
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1455774207 ^ -1455838437), true, StringTable.Lookup2(~-1844887625 ^ 1844826722), new Func<string, object>(MapCategory), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491716176), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-2070451564 ^ -2070648890), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(228443958 ^ 228439086), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1761139742 ^ -1761333702), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372341490), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(2083407048 ^ 2083342686), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819567984), true, "", null, ExcelDataType.String, ""));
            // Index 30 registers MapEitherOption, which OnImport2 applies to Values[30].
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1246767378 << 1 ^ 1801258064), true, StringTable.Lookup2(-1834888706 ^ -1834821096), new Func<string, object>(MapEitherOption), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-664621423 ^ -664795983), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(421746434 ^ 421551928), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(387309567 << 6 ^ -982190174), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725387650), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1818851914 >> 1 ^ 909514603), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1818851914 >> 1 ^ 909514565), true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326875468), true, "", null, ExcelDataType.String, ""));
            // Index 38 is the first of three ExcelDataType.Date fields. OnImport2 unboxes
            // Values[38] as DateTime, so a value of any other non-empty type makes that row fail.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(~-673457799 ^ 673654930), true, StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372347016), null, ExcelDataType.Date, ""));
            // Index 39 registers MapLevel, the largest lookup table of the mapping functions.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(691132387 ^ 691198415), true, StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291596255), new Func<string, object>(MapLevel), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1249911370 ^ 1250110472), true, "", null, ExcelDataType.String, ""));
            // Indices 41 to 45 register MapType, MapGroup, MapKind, MapArea and MapClass in that
            // order, and OnImport2 calls the same functions on Values[41] to Values[45].
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-412943771 >> 3 ^ -51424998), true, StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415317698), new Func<string, object>(MapType), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1442047641 ^ 1441851631), true, StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149950047), new Func<string, object>(MapGroup), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(930200866 ^ 930263986), true, StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149950229), new Func<string, object>(MapKind), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-328072437 ^ -328135263), true, StringTable.Lookup2(-190555045 >> 5 ^ -5885666), new Func<string, object>(MapArea), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1457249936 ^ -1457049674), true, StringTable.Lookup2(1073497069 ^ 1073698311), new Func<string, object>(MapClass), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1457249936 ^ -1457049686), true, "", null, ExcelDataType.String, ""));
            // Index 47 is the second NormalizeNumber column, after index 21.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-442908773 ^ -442846859), true, StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560243318), new Func<string, object>(NormalizeNumber), ExcelDataType.String, ""));
            // Index 48 is a date column, read into date2 by OnImport2.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672787249), true, StringTable.Lookup2(-1532040164 ^ -1532100846), null, ExcelDataType.Date, ""));
            // Index 49 is a date column, read into date3 by OnImport2.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-607325066 ^ -607126692), true, StringTable.Lookup2(1073497069 ^ 1073696995), null, ExcelDataType.Date, ""));
            // Index 50 registers MapFlag, matching OnImport2's MapFlag((string)Values[50]).
            data.Fields.Add(new ExcelField(StringTable.Lookup2(1146942448 ^ 1147034258), true, StringTable.Lookup2(991211718 >> 6 ^ 15687343), new Func<string, object>(MapFlag), ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-2010080951 ^ -2009886239), true, "", null, ExcelDataType.String, ""));
            // Index 52 is the last field and the last column value OnImport2 writes.
            data.Fields.Add(new ExcelField(StringTable.Lookup2(-1489958871 ^ -1489893531), true, "", null, ExcelDataType.String, ""));

            // The call is modal, as in the basic wizard, and its dialog result is likewise unused.
            new ExcelImportWizardForm(data).ShowDialog();
        }

        /// <summary>
        /// Import callback for the basic layout. It returns true whenever it reaches the end, and
        /// each row's AddResult (Insert, Update, Ignored or Fail) carries the real outcome.
        /// UpdateRow decides what happens to rows that the duplicate checks find already present.
        /// </summary>
        private static bool OnImport(List<ExcelRow> Rows, bool UpdateRow)
        {
            // This value is reassigned on every path of each valid row before it is used: 1 for an
            // empty column 0, otherwise the looked-up or newly counted id.
            int newuserid = 0;

            // The connection is prepared once, before any command uses
            // DatabaseHelper.MainConnection, and is closed after the loop, so every row shares one
            // connection.
            ValdaLor.Code.Utils.OpenConnection();

            // Receives the value found by the duplicate checks. It stays 0 when neither check
            // finds a row, and a non-zero value makes the row an update candidate.
            int count = 0;
            OleDbDataReader reader;

            // The first scalar query seeds the counter that numbers newly inserted main records.
            OleDbCommand mycommand = new OleDbCommand(StringTable.Lookup2(-794325316 ^ -794519426), DatabaseHelper.MainConnection);
            int max_userid = 0;
            // The (int) cast unboxes and works only for a boxed Int32. A null result (no rows),
            // DBNull, or another numeric type throws, and the empty catch leaves 0, so numbering
            // starts at 1. For example, a scalar of 41 gives 42 to the first inserted row and 43
            // to the next.
            try { max_userid = (int)mycommand.ExecuteScalar(); }
            catch { }


            // This second counter numbers the records created when column 0 has no existing match.
            // It is kept apart from max_userid and is seeded in the same way.
            int max_studentid = 0;
            mycommand = new OleDbCommand(StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088640240), DatabaseHelper.MainConnection);
            // The same swallow-and-default rule as above applies: any failure of the scalar or of
            // the cast leaves the counter at 0.
            try { max_studentid = (int)mycommand.ExecuteScalar(); }
            catch
            {
            }


            // Rows are addressed by index so that AddResult and Desc are written back onto the
            // caller's ExcelRow objects. An empty list skips the loop, and the method then closes
            // the connection and returns true.
            for (int k = 0; k < Rows.Count; k++)
            {
                // Rows with IsValid false are skipped entirely: no command runs and their
                // AddResult is left as it was.
                if (Rows[k].IsValid)
                {
                    // Resetting per row keeps a match found for the previous row from being
                    // treated as a duplicate of this one.
                    count = 0;

                    // Everything a row does is inside this try, so one bad row is marked Fail and
                    // the loop continues. Counter increments made before the failing statement are
                    // not undone, so the next new row takes the following number.
                    try
                    {
                        // The (string) cast throws for a non-string value, which fails the row. A
                        // null cell is not equal to "" and goes on to the lookup. An empty cell
                        // gets the fixed id 1 without touching the database.
                        if ((string)Rows[k].Values[0] == "")
                        {
                            newuserid = 1;
                        }
                        else
                        {
                            // The lookup is parameterised by column 0. Only the first returned row
                            // is consulted.
                            mycommand = new OleDbCommand(StringTable.Lookup2(-118033059 ^ -118103501), DatabaseHelper.MainConnection);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2010080951 ^ -2009890465), (string)Rows[k].Values[0]);
                            reader = mycommand.ExecuteReader();
                            // HasRows distinguishes "no match" from a match. With no match,
                            // newuserid becomes 0, which triggers the insert below.
                            if (reader.HasRows)
                            {
                                reader.Read();
                                // The column is unboxed as int, so a value of another type throws
                                // and fails the row.
                                newuserid = (int)reader[StringTable.Lookup2(244919069 ^ 244966351)];
                            }
                            else
                                newuserid = 0;
                            // The reader is closed before the next command is created on the same
                            // connection.
                            reader.Close();

                            // A zero id, whether from no row or from a stored 0, means a new
                            // record is created with the next counter value. For example, a
                            // counter seeded with 7 gives 8 here and 9 to the next such row in the
                            // same import.
                            if (newuserid == 0)
                            {
                                max_studentid++;
                                mycommand = new OleDbCommand(StringTable.Lookup2(9031849 ^ 9095315), DatabaseHelper.MainConnection);
                                // Parameters are added in the order of the command's placeholders;
                                // OleDb binds positional "?" parameters by order, not by name.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585538235), max_studentid);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1926490467 ^ 1926295925), (string)Rows[k].Values[0]);
                                // The literal 1 is the only difference between this insert and the
                                // one in OnImport2, which passes 2.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1073497069 ^ 1073699485), 1);
                                mycommand.ExecuteNonQuery();
                                // The new id is carried into the main record's parameters below,
                                // linking the two inserts.
                                newuserid = max_studentid;
                            }
                        }

                        // The first duplicate check is keyed on column 1 alone.
                        mycommand = new OleDbCommand(StringTable.Lookup2(-442908773 ^ -442849777), DatabaseHelper.MainConnection);
                        mycommand.Parameters.AddWithValue(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585596339), (string)Rows[k].Values[1]);
                        reader = mycommand.ExecuteReader();
                        if (reader.HasRows)
                        {
                            reader.Read();
                            // Only the first row's value is used. A non-int column throws and
                            // fails the row.
                            count = (int)reader[StringTable.Lookup2(-247109128 ^ -246976650)];
                        }
                        reader.Close();

                        // The fallback check runs only when the first found nothing or found 0. It
                        // combines columns 2, 3 and 6.
                        if (count == 0)
                        {
                            mycommand = new OleDbCommand(StringTable.Lookup2(~83055647 ^ -82857484), DatabaseHelper.MainConnection);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1455774207 ^ -1455840251), (string)Rows[k].Values[2]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086799007), (string)Rows[k].Values[3]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-328072437 ^ -328132529), (string)Rows[k].Values[6]);
                            // The reader pattern is the same as above, and the reader is closed
                            // before any insert or update runs.
                            reader = mycommand.ExecuteReader();
                            if (reader.HasRows)
                            {
                                reader.Read();
                                count = (int)reader[StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149209801)];
                            }
                            reader.Close();
                        }

                        // count still 0 after both checks means the row is new and is inserted.
                        // Otherwise it is treated as existing, and UpdateRow decides its fate.
                        if (count == 0)
                        {
                            // The id is taken before the insert runs. The first parameter is this
                            // counter value, which the update below does not send.
                            max_userid++;
                            // The parameter order follows the command text, not the column order;
                            // for instance Values[19] is added early and Values[1], [3] and [4]
                            // late. Inserting, removing or reordering an AddWithValue call shifts
                            // every later value into the wrong placeholder.
                            mycommand = new OleDbCommand(StringTable.Lookup2(-664621423 ^ -664685069), DatabaseHelper.MainConnection);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(867187413 ^ 867317965), max_userid);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(334087815 << 3 ^ -1622329796), (string)Rows[k].Values[2]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-328072437 ^ -328129183), (string)Rows[k].Values[7]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-118033059 ^ -118100455), (string)Rows[k].Values[6]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-1491170171 ^ 1491228152), (string)Rows[k].Values[8]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1585647607 ^ 1585457517), (string)Rows[k].Values[9]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(~1660557078 ^ -1660498337), (string)Rows[k].Values[19]);
                            // newuserid is the id resolved or created from column 0 above.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560245478), newuserid);
                            // MapDualOption returns "" for any text outside its two recognised
                            // values, so this parameter can be empty.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1585647607 ^ 1585457447), MapDualOption((string)Rows[k].Values[5]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1073497069 ^ 1073702149), (string)Rows[k].Values[11]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1146942448 ^ 1147131128), (string)Rows[k].Values[12]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850337683), (string)Rows[k].Values[13]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107446357), (string)Rows[k].Values[18]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1532040164 ^ -1532114066), (string)Rows[k].Values[10]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-581114260 << 3 ^ -354151176), (string)Rows[k].Values[16]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-247109128 ^ -247050686), (string)Rows[k].Values[14]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1255741211 ^ -1255813371), (string)Rows[k].Values[15]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107445023), (string)Rows[k].Values[17]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(228443958 ^ 228538734), (string)Rows[k].Values[1]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(2083407048 ^ 2083348458), (string)Rows[k].Values[3]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774815638), (string)Rows[k].Values[4]);
                            // These two parameters take fixed looked-up strings, identical for
                            // every row.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710629624), StringTable.Lookup2(2083407048 ^ 2083343280));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1984809768 ^ 1984881472), StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332624167));
                            // Eight consecutive parameters are always sent as empty strings.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149953191), "");
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585542467), "");
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(691132387 ^ 691207983), "");
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1199303703 ^ -1199097085), "");
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(691132387 ^ 691207913), "");
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1875642110 >> 1 ^ 937765455), "");
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-812114351 << 6 ^ -435897080), "");
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567537257), "");
                            // The current user's ID is read for every row and is not taken from
                            // the spreadsheet.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1489958871 ^ -1489892771), ValdaLor.Classes.User.CurrentUser.ID);
                            // The mapped values of columns 20 and 27 are sent in place of the raw
                            // cell text.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-522773462 ^ -522963538), MapEitherOption((string)Rows[k].Values[20]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558245303), (string)Rows[k].Values[21]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326883994), (string)Rows[k].Values[22]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1442047641 ^ 1441845093), (string)Rows[k].Values[23]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-533453086 ^ -533263108), (string)Rows[k].Values[24]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1255741211 ^ -1255816481), (string)Rows[k].Values[25]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(561009114 ^ 561216398), (string)Rows[k].Values[26]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1517188674 ^ -1517116468), MapFlag((string)Rows[k].Values[27]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1598480113 << 3 ^ -97133308), (string)Rows[k].Values[28]);

                            // The affected-row count is not checked; reaching the next line is
                            // what counts as success.
                            mycommand.ExecuteNonQuery();
                            // Insert is recorded only after ExecuteNonQuery returns. If it throws,
                            // the catch overwrites the outcome with Fail.
                            Rows[k].AddResult = AddDBResult.Insert;
                        }
                        else
                        {
                            // UpdateRow false leaves an existing record untouched and marks the
                            // row Ignored, so no command runs.
                            if (UpdateRow)
                            {
                                // The update sends the same values in the same relative order as
                                // the insert, minus the leading counter id and plus count at the
                                // end.
                                mycommand = new OleDbCommand(StringTable.Lookup2(351298583 << 5 ^ -1643141038), DatabaseHelper.MainConnection);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-812114351 << 6 ^ -435907004), (string)Rows[k].Values[2]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596146167), (string)Rows[k].Values[7]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-2065560286 ^ 2065623449), (string)Rows[k].Values[6]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(742088190 ^ 741899132), (string)Rows[k].Values[8]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1246767378 << 1 ^ 1801227078), (string)Rows[k].Values[9]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1905052234 >> 2 ^ -476058661), (string)Rows[k].Values[19]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(742088190 ^ 741885102), newuserid);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-826427665 ^ -826372033), MapDualOption((string)Rows[k].Values[5]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927105423), (string)Rows[k].Values[11]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(545179590 ^ 545120462), (string)Rows[k].Values[12]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(244919069 ^ 244976687), (string)Rows[k].Values[13]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-794325316 ^ -794514960), (string)Rows[k].Values[18]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672781129), (string)Rows[k].Values[10]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491714482), (string)Rows[k].Values[16]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1761139742 ^ -1761344424), (string)Rows[k].Values[14]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1517188674 ^ -1517113762), (string)Rows[k].Values[15]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596149659), (string)Rows[k].Values[17]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156469213), (string)Rows[k].Values[1]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415315488), (string)Rows[k].Values[3]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1517188674 ^ -1517117028), (string)Rows[k].Values[4]);
                                // The same two fixed strings and eight blanks as in the insert go
                                // into the matching positions here.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-522773462 ^ -522963870), StringTable.Lookup2(-1517188674 ^ -1517123898));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-581114260 << 3 ^ -354149624), StringTable.Lookup2(561009114 ^ 561010182));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2012406903 ^ -2012335347), "");
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-1491170171 ^ 1491229650), "");
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2056243023 ^ -2056056707), "");
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2010080951 ^ -2009878109), "");
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(548073628 ^ 548002198), "");
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-673457799 ^ 673648566), "");
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(65346761 >> 1 ^ 32614188), "");
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731549805), "");
                                // The current user's ID is written on update as well as on insert.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415321930), ValdaLor.Classes.User.CurrentUser.ID);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878344653), MapEitherOption((string)Rows[k].Values[20]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558245303), (string)Rows[k].Values[21]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149150097), (string)Rows[k].Values[22]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(228443958 ^ 228519626), (string)Rows[k].Values[23]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1532040164 ^ -1532115454), (string)Rows[k].Values[24]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-(634888021)) ^ -634697071), (string)Rows[k].Values[25]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-328072437 ^ -328128161), (string)Rows[k].Values[26]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935162927), MapFlag((string)Rows[k].Values[27]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1655295272 ^ 1655367588), (string)Rows[k].Values[28]);

                                // Added last to match the last placeholder. It is the value found
                                // by whichever duplicate check matched, so the update is aimed at
                                // that existing record.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491770418), count);

                                mycommand.ExecuteNonQuery();
                                // Update is set only after the command completes without throwing.
                                Rows[k].AddResult = AddDBResult.Update;
                            }
                            else
                            {
                                // The row is reported as existing but left unchanged.
                                Rows[k].AddResult = AddDBResult.Ignored;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception in the row is reduced to Fail plus a fixed description;
                        // the exception itself is not kept, so every failed row shows the same
                        // text.
                        Rows[k].AddResult = AddDBResult.Fail;
                        Rows[k].Desc = StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126026932);
                    }
                }
            }

            // The shared connection is closed once after all rows, whatever the per-row outcomes.
            DatabaseHelper.MainConnection.Close();
            // This is the only return statement, so a normal finish always reports true.
            return true;
        }
        /// <summary>
        /// Import callback for the 53-column layout. It follows OnImport's flow but adds mapped and
        /// numeric columns, three date columns, and a different constant in the id-record insert.
        /// </summary>
        private static bool OnImport2(List<ExcelRow> Rows, bool UpdateRow)
        {
            int newuserid = 0;

            // The connection is prepared once, shared by all rows, and closed after the loop.
            ValdaLor.Code.Utils.OpenConnection();

            int count = 0;
            OleDbDataReader reader;

            // The seed query is separate from OnImport's, and its result seeds this call's
            // main-record counter.
            OleDbCommand mycommand = new OleDbCommand(StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878351721), DatabaseHelper.MainConnection);
            int max_userid = 0;
            // A null, DBNull or non-Int32 scalar throws on the cast, and the empty catch leaves
            // the counter at 0.
            try { max_userid = (int)mycommand.ExecuteScalar(); }
            catch { }


            int max_studentid = 0;
            // This seeds the counter for records created from column 0. Both counters exist only
            // for this call, so two imports do not share them.
            mycommand = new OleDbCommand(StringTable.Lookup2(1875642110 >> 1 ^ 937759857), DatabaseHelper.MainConnection);
            try { max_studentid = (int)mycommand.ExecuteScalar(); }
            catch
            {
            }


            // The loop writes outcomes back onto the caller's rows. An empty list runs no row
            // commands.
            for (int k = 0; k < Rows.Count; k++)
            {
                // Rows with IsValid false are left with their AddResult unchanged.
                if (Rows[k].IsValid)
                {
                    // Reset per row so the previous row's match cannot carry over.
                    count = 0;

                    // A failure anywhere in the row, including the date handling below, marks just
                    // this row Fail.
                    try
                    {
                        // An empty column 0 gives the fixed id 1; a null or non-string cell
                        // follows the same rules as in OnImport.
                        if ((string)Rows[k].Values[0] == "")
                        {
                            newuserid = 1;
                        }
                        else
                        {
                            // The lookup keyed on column 0 reads only the first returned row.
                            mycommand = new OleDbCommand(StringTable.Lookup2(-581114260 << 3 ^ -354147314), DatabaseHelper.MainConnection);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-190555045 >> 5 ^ -5883148), (string)Rows[k].Values[0]);
                            reader = mycommand.ExecuteReader();
                            if (reader.HasRows)
                            {
                                reader.Read();
                                // The value is unboxed as int; any other type fails the row.
                                newuserid = (int)reader[StringTable.Lookup2(-2012406903 ^ -2012359845)];
                            }
                            else
                                newuserid = 0;
                            reader.Close();

                            // Zero means no usable match, so a new record is inserted with the
                            // next counter value and its id is used for the link.
                            if (newuserid == 0)
                            {
                                max_studentid++;
                                mycommand = new OleDbCommand(StringTable.Lookup2(548073628 ^ 548006054), DatabaseHelper.MainConnection);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487909442), max_studentid);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1761139742 ^ -1761330188), (string)Rows[k].Values[0]);
                                // The third value here is 2, where OnImport passes 1; it is the
                                // only difference between the two id-record inserts.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(334087815 << 3 ^ -1622332088), 2);
                                mycommand.ExecuteNonQuery();
                                newuserid = max_studentid;
                            }
                        }

                        // This layout has a single duplicate check on column 1; there is no
                        // fallback on other columns as in OnImport.
                        mycommand = new OleDbCommand(StringTable.Lookup2(1818851914 >> 1 ^ 909609033), DatabaseHelper.MainConnection);
                        mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1761139742 ^ -1761223238), (string)Rows[k].Values[1]);
                        reader = mycommand.ExecuteReader();
                        if (reader.HasRows)
                        {
                            reader.Read();
                            // Only the first row's value is taken, and a non-zero value makes the
                            // row an update candidate.
                            count = (int)reader[StringTable.Lookup2(889421835 ^ 889239015)];
                        }
                        reader.Close();

                        // The three dates are worked out before the insert/update branch, so both
                        // statements send the same values. A bad date cell fails the row even when
                        // it would otherwise be Ignored.
                        DateTime date1 = new DateTime(1900, 01, 01);
                        // An empty-text cell keeps the fixed default, and so does a cell equal to
                        // DateTime.Today (today at midnight). A null cell throws in ToString and a
                        // non-DateTime value throws on the unbox, and either one fails the row.
                        if (Rows[k].Values[38].ToString() != "" && (DateTime)Rows[k].Values[38] != DateTime.Today)
                            date1 = (DateTime)Rows[k].Values[38];

                        // Column 48 follows the same rule: default when empty or equal to today at
                        // midnight, otherwise the cell's DateTime.
                        DateTime date2 = new DateTime(1900, 01, 01);
                        if (Rows[k].Values[48].ToString() != "" && (DateTime)Rows[k].Values[48] != DateTime.Today)
                            date2 = (DateTime)Rows[k].Values[48];
                        // Column 49 follows the same rule as the other two date columns.
                        DateTime date3 = new DateTime(1900, 01, 01);
                        if (Rows[k].Values[49].ToString() != "" && (DateTime)Rows[k].Values[49] != DateTime.Today)
                            date3 = (DateTime)Rows[k].Values[49];

                        // Only zero inserts a new record; any non-zero match goes to the update
                        // branch.
                        if (count == 0)
                        {
                            // The counter is incremented before the insert and is sent as the
                            // first parameter.
                            max_userid++;
                            mycommand = new OleDbCommand(StringTable.Lookup2(unchecked(-(634888021)) ^ -634693973), DatabaseHelper.MainConnection);
                            // The order follows the placeholders, which OleDb binds by position;
                            // every added call shifts the values after it.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-634742482 ^ 634873033), max_userid);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(545179590 ^ 545113538), (string)Rows[k].Values[2]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(573681882 << 4 ^ 588786634), (string)Rows[k].Values[7]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1246767378 << 1 ^ 1801238168), (string)Rows[k].Values[6]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2028777786 >> 6 ^ -31495239), (string)Rows[k].Values[8]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1255741211 ^ -1255813505), (string)Rows[k].Values[9]);
                            // Column 29 takes the slot where OnImport sends column 19; column 19
                            // is sent further down instead.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1517188674 ^ -1517113592), (string)Rows[k].Values[29]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797671169), newuserid);
                            // The MapDualOption result can be "" for unrecognised text.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(357530169 ^ 357326057), MapDualOption((string)Rows[k].Values[5]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(65346761 >> 1 ^ 32614540), (string)Rows[k].Values[11]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1984809768 ^ 1984883744), (string)Rows[k].Values[12]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1489958871 ^ -1489883365), (string)Rows[k].Values[13]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-764666117 ^ -764462665), (string)Rows[k].Values[18]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133539746), (string)Rows[k].Values[10]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-764666117 ^ -764462749), (string)Rows[k].Values[16]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1078350760 ^ 1078293522), (string)Rows[k].Values[14]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1255741211 ^ -1255813371), (string)Rows[k].Values[15]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-729601527 ^ -729808369), (string)Rows[k].Values[17]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1612147698 ^ -1612027306), (string)Rows[k].Values[1]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(387941899 ^ 387751209), (string)Rows[k].Values[3]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(930200866 ^ 930256128), (string)Rows[k].Values[4]);
                            // Columns 20 to 22 are translated before sending: MapSingleOption,
                            // NormalizeNumber and MapCategory. Note that column 26 is inserted
                            // between the last two.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(387309567 << 6 ^ -982198392), MapSingleOption((string)Rows[k].Values[20]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(227547877 >> 5 ^ 7317695), NormalizeNumber((string)Rows[k].Values[21]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126033972), (string)Rows[k].Values[26]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-700508925 << 3 ^ -1308917584), MapCategory((string)Rows[k].Values[22]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2070451564 ^ -2070658472), (string)Rows[k].Values[23]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-466206838 ^ -466282656), (string)Rows[k].Values[24]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(742088190 ^ 741897460), (string)Rows[k].Values[25]);
                            // Column 19 appears here, after column 25, because its position
                            // follows the placeholder list.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1457249936 ^ -1457059776), (string)Rows[k].Values[19]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1834888706 ^ -1834813258), (string)Rows[k].Values[27]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291586497), (string)Rows[k].Values[28]);
                            // The current user's ID is read for every row.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850330325), ValdaLor.Classes.User.CurrentUser.ID);
                            // Column 30 goes through MapEitherOption, which has two outcomes.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1455774207 ^ -1455845499), MapEitherOption((string)Rows[k].Values[30]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(548073628 ^ 548002096), (string)Rows[k].Values[31]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1249911370 ^ 1250102172), (string)Rows[k].Values[32]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2012406903 ^ -2012335499), (string)Rows[k].Values[33]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-673457799 ^ 673647768), (string)Rows[k].Values[34]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1038698295 ^ 1038773517), (string)Rows[k].Values[35]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-581114260 << 3 ^ -354150092), (string)Rows[k].Values[36]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585549631), (string)Rows[k].Values[37]);
                            // date1 is a DateTime parameter, either the cell's value or the fixed
                            // default.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(~1660557078 ^ -1660507107), date1);
                            // Columns 39 and 41 to 45 go through their lookup mappers. Each mapper
                            // returns a default for text it does not recognise, so these
                            // parameters are never left unset.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(297763347 ^ 297584389), MapLevel((string)Rows[k].Values[39]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(545179590 ^ 545096434), (string)Rows[k].Values[40]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1489958871 ^ -1489875595), MapType((string)Rows[k].Values[41]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(1585647607 ^ 1585465969), MapGroup((string)Rows[k].Values[42]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(573681882 << 4 ^ 588793868), MapKind((string)Rows[k].Values[43]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(730095703 ^ 730277249), MapArea((string)Rows[k].Values[44]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-533453086 ^ -533241626), MapClass((string)Rows[k].Values[45]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(867187413 ^ 867400945), (string)Rows[k].Values[46]);
                            // The second numeric column; text that is not a whole number is sent
                            // as "0".
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1116577348 ^ -1116657672), NormalizeNumber((string)Rows[k].Values[47]));
                            // date2 and date3 come from columns 48 and 49 by the rule above.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487896956), date2);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1761139742 ^ -1761319572), date3);
                            // Column 50 goes through MapFlag, which has two outcomes.
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(712108258 ^ 712163984), MapFlag((string)Rows[k].Values[50]));
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487906206), (string)Rows[k].Values[51]);
                            mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326894050), (string)Rows[k].Values[52]);

                            // The affected-row count is ignored, and Insert is recorded only if
                            // this call does not throw.
                            mycommand.ExecuteNonQuery();
                            Rows[k].AddResult = AddDBResult.Insert;
                        }
                        else
                        {
                            // UpdateRow false marks the existing row Ignored without running any
                            // command.
                            if (UpdateRow)
                            {
                                // Same values and relative order as the insert, without the
                                // leading counter id and with count appended last.
                                mycommand = new OleDbCommand(StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107438545), DatabaseHelper.MainConnection);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1078188147 ^ -1077992055), (string)Rows[k].Values[2]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1125710762 ^ -1125899716), (string)Rows[k].Values[7]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731553355), (string)Rows[k].Values[6]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1420702437 << 6 ^ -730832830), (string)Rows[k].Values[8]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(421746434 ^ 421556632), (string)Rows[k].Values[9]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1642814435 ^ 1642626389), (string)Rows[k].Values[29]);
                                // newuserid links the updated record to the id resolved or created
                                // from column 0.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156393685), newuserid);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2028777786 >> 6 ^ -31495189), MapDualOption((string)Rows[k].Values[5]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1146942448 ^ 1147131160), (string)Rows[k].Values[11]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1598480113 << 3 ^ -97136512), (string)Rows[k].Values[12]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(2119356491 ^ 2119300985), (string)Rows[k].Values[13]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1199303703 ^ -1199098715), (string)Rows[k].Values[18]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~1950041113 ^ -1949852524), (string)Rows[k].Values[10]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149152735), (string)Rows[k].Values[16]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1875642110 >> 1 ^ 937764037), (string)Rows[k].Values[14]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-634742482 ^ 634798385), (string)Rows[k].Values[15]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(65346761 >> 1 ^ 32613986), (string)Rows[k].Values[17]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-190555045 >> 5 ^ -5776198), (string)Rows[k].Values[1]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558240569), (string)Rows[k].Values[3]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1457249936 ^ -1457059502), (string)Rows[k].Values[4]);
                                // The same translations as the insert are applied, so an update
                                // writes the same mapped values an insert would.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1834888706 ^ -1834813002), MapSingleOption((string)Rows[k].Values[20]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1078350760 ^ 1078295488), NormalizeNumber((string)Rows[k].Values[21]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~1660557078 ^ -1660501907), (string)Rows[k].Values[26]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2028777786 >> 6 ^ -31496813), MapCategory((string)Rows[k].Values[22]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(573681882 << 4 ^ 588785004), (string)Rows[k].Values[23]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1249911370 ^ 1250101920), (string)Rows[k].Values[24]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1883453594 ^ 1883246992), (string)Rows[k].Values[25]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1875642110 >> 1 ^ 937765455), (string)Rows[k].Values[19]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(228443958 ^ 228519550), (string)Rows[k].Values[27]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1146942448 ^ 1147132562), (string)Rows[k].Values[28]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~595789524 ^ -595592353), ValdaLor.Classes.User.CurrentUser.ID);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1489958871 ^ -1489886803), MapEitherOption((string)Rows[k].Values[30]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1875642110 >> 1 ^ 937765587), (string)Rows[k].Values[31]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774815330), (string)Rows[k].Values[32]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1199303703 ^ -1199097323), (string)Rows[k].Values[33]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1243677558 ^ 1243752808), (string)Rows[k].Values[34]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(573681882 << 4 ^ 588785562), (string)Rows[k].Values[35]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(387309567 << 6 ^ -982198892), (string)Rows[k].Values[36]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126043236), (string)Rows[k].Values[37]);
                                // The same three computed dates are sent on update.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-2010080951 ^ -2009866819), date1);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(1814884123 ^ 1815063053), MapLevel((string)Rows[k].Values[39]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935167849), (string)Rows[k].Values[40]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-1731314867 << 2 ^ 1664854120), MapType((string)Rows[k].Values[41]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149929893), MapGroup((string)Rows[k].Values[42]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(227547877 >> 5 ^ 7325051), MapKind((string)Rows[k].Values[43]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672806381), MapArea((string)Rows[k].Values[44]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156385153), MapClass((string)Rows[k].Values[45]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-634742482 ^ 634790133), (string)Rows[k].Values[46]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927097123), NormalizeNumber((string)Rows[k].Values[47]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558216817), date2);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186343187), date3);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-1844887625 ^ 1844832826), MapFlag((string)Rows[k].Values[50]));
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-634742482 ^ 634801245), (string)Rows[k].Values[51]);
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(-581114260 << 3 ^ -354126386), (string)Rows[k].Values[52]);

                                // Appended last to match the final placeholder; it is the value
                                // found by the column 1 check.
                                mycommand.Parameters.AddWithValue(StringTable.Lookup2(~-426912845 ^ 426782292), count);

                                mycommand.ExecuteNonQuery();
                                // Update is recorded only after the command returns normally.
                                Rows[k].AddResult = AddDBResult.Update;
                            }
                            else
                            {
                                // The match is left unchanged in the database.
                                Rows[k].AddResult = AddDBResult.Ignored;
                            }
                        }

                    }
                    catch (Exception)
                    {
                        // Any exception is reduced to Fail with one fixed description, and the
                        // exception object is not used.
                        Rows[k].AddResult = AddDBResult.Fail;
                        Rows[k].Desc = StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133531860);
                    }
                }
            }

            // The connection is closed after the loop on any normal finish.
            DatabaseHelper.MainConnection.Close();
            // A normal finish always returns true; per-row results are on the rows.
            return true;
        }



        #region Common Functions
        /// <summary>
        /// Two-way translation: one exact input gives one result, and every other input, including
        /// null, gives the default. String == is ordinal and case-sensitive with no trimming, so a
        /// cell with an extra space gets the default.
        /// </summary>
        private static object MapSingleOption(string a)
        {
            // This is the only recognised input.
            if (a == StringTable.Lookup2(-1905052234 >> 2 ^ -476080013))
                return StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850317759);

            // The default for everything else.
            return StringTable.Lookup2(-1366920404 ^ -1366983596);
        }

        /// <summary>
        /// Recognises two exact inputs. Unlike the other mappers, its default is the empty string
        /// rather than a looked-up value.
        /// </summary>
        private static object MapDualOption(string a)
        {
            // Tests run in order and the first match wins; comparisons are exact and
            // case-sensitive.
            if (a == StringTable.Lookup2(1984809768 ^ 1984889322))
                return StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596108127);
            else if (a == StringTable.Lookup2(1146942448 ^ 1147025702))
                return StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156480339);

            // Unrecognised, empty or null input gives "".
            return "";
        }

        /// <summary>
        /// Normalises a whole-number cell to its canonical text, with "0" for anything that doesn't
        /// parse. The object return type lets it be registered as Func&lt;string, object&gt;.
        /// </summary>
        private static object NormalizeNumber(string a)
        {
            // This value stays 0 when parsing fails, since TryParse sets its out argument to 0 on
            // failure.
            int numb = 0;
            // TryParse uses the default integer style with the current culture, so surrounding
            // whitespace and a leading sign are accepted. Parse repeats the same parse and gives
            // the same value.
            if (Int32.TryParse(a, out numb))
                numb = Int32.Parse(a);
            // For example, " 0042 " gives "42" and "-5" gives "-5". "1.5", "abc", null and
            // "2147483648" (out of Int32 range) all give "0".
            return numb.ToString();
        }

        /// <summary>
        /// Seven ordered exact-match tests, two of which accept either of two inputs for the same
        /// result; anything else gets the default.
        /// </summary>
        private static object MapCategory(string a)
        {
            // Matching is exact and case-sensitive, and the first true test decides the result.
            if (a == StringTable.Lookup2(-575178223 ^ -575393987))
                return StringTable.Lookup2(-442908773 ^ -442832201);
            else if (a == StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731536461))
                return StringTable.Lookup2(-1334629016 ^ -1334806486);
            else if (a == StringTable.Lookup2(545179590 ^ 545100438))
                return StringTable.Lookup2(-118033059 ^ -118120435);
            else if (a == StringTable.Lookup2(-466206838 ^ -466276338) || a == StringTable.Lookup2(1073497069 ^ 1073682059))
                return StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491708334);
            else if (a == StringTable.Lookup2(1365481352 ^ 1365295858) || a == StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573123623))
                return StringTable.Lookup2(~1660557078 ^ -1660502637);
            else if (a == StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935163885))
                return StringTable.Lookup2(930200866 ^ 930277522);
            else if (a == StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491701962))
                return StringTable.Lookup2(-1627274707 << 2 ^ 2080660746);
            // Used for null, empty or any text not listed above.
            return StringTable.Lookup2(-1246767378 << 1 ^ 1801232984);
        }

        /// <summary>
        /// Two accepted inputs give one result, and anything else gives the other, so the output is
        /// always one of two values.
        /// </summary>
        private static object MapEitherOption(string a)
        {
            // Either input listed here gives the same result.
            if (a == StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850317685) || a == StringTable.Lookup2(-812114351 << 6 ^ -435895892))
                return StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149934071);
            // Null and unrecognised input fall through to this value.
            return StringTable.Lookup2(1585647607 ^ 1585448275);
        }

        /// <summary>
        /// Eighteen ordered exact-match tests, one result each; the first match wins.
        /// </summary>
        private static object MapLevel(string a)
        {
            // Comparisons are ordinal and case-sensitive, so spelling variants of a listed input
            // are not matched unless listed separately.
            if (a == StringTable.Lookup2(~83055647 ^ -82837990))
                return StringTable.Lookup2(380356943 ^ 380148917);
            else if (a == StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672801321))
                return StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186339215);
            else if (a == StringTable.Lookup2(-1902196576 >> 5 ^ -59269007))
                return StringTable.Lookup2(1073497069 ^ 1073681881);
            else if (a == StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126039776))
                return StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645707257);
            else if (a == StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774816196))
                return StringTable.Lookup2(-1532040164 ^ -1532118420);
            else if (a == StringTable.Lookup2(1243677558 ^ 1243764198))
                return StringTable.Lookup2(-328072437 ^ -328116837);
            else if (a == StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567558817))
                return StringTable.Lookup2(-1627274707 << 2 ^ 2080740638);
            else if (a == StringTable.Lookup2(387941899 ^ 387764391))
                return StringTable.Lookup2(1875642110 >> 1 ^ 937776595);
            else if (a == StringTable.Lookup2(1249911370 ^ 1250129052))
                return StringTable.Lookup2(-190555045 >> 5 ^ -5868492);
            else if (a == StringTable.Lookup2(~1736524703 ^ -1736578406))
                return StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927101341);
            else if (a == StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126039980))
                return StringTable.Lookup2(-764666117 ^ -764458521);
            else if (a == StringTable.Lookup2(1243677558 ^ 1243763802))
                return StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797651325);
            else if (a == StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567540791))
                return StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725369398);
            else if (a == StringTable.Lookup2(-671886171 ^ -672103447))
                return StringTable.Lookup2(-1532040164 ^ -1532118192);
            else if (a == StringTable.Lookup2(1818851914 >> 1 ^ 909634113))
                return StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156380897);
            else if (a == StringTable.Lookup2(1598480113 << 3 ^ -97148674))
                return StringTable.Lookup2(-2028777786 >> 6 ^ -31516083);
            else if (a == StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573123135))
                return StringTable.Lookup2(742088190 ^ 741870196);
            else if (a == StringTable.Lookup2(1642814435 ^ 1642597493))
                return StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797651399);
            // Any input outside the eighteen listed ones, including null, gets this value.
            return StringTable.Lookup2(-1902196576 >> 5 ^ -59251149);
        }

        /// <summary>
        /// Five ordered tests, the fourth accepting either of two inputs; anything else gets the
        /// default.
        /// </summary>
        private static object MapType(string a)
        {
            // Exact, case-sensitive comparison, with the first match deciding.
            if (a == StringTable.Lookup2(-812114351 << 6 ^ -435742966))
                return StringTable.Lookup2(1078350760 ^ 1078382818);
            else if (a == StringTable.Lookup2(-671886171 ^ -672103661))
                return StringTable.Lookup2(1334450061 ^ 1334394939);
            else if (a == StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710644570))
                return StringTable.Lookup2(-1627274707 << 2 ^ 2080661330);
            else if (a == StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567541505) || a == StringTable.Lookup2(-2012406903 ^ -2012331061))
                return StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156377543);
            else if (a == StringTable.Lookup2(-247109128 ^ -247058152))
                return StringTable.Lookup2(244919069 ^ 245003261);
            // The default for unlisted, empty or null input.
            return StringTable.Lookup2(-2070451564 ^ -2070418978);
        }

        /// <summary>
        /// Six ordered exact-match tests, each with its own result, and a default for the rest.
        /// </summary>
        private static object MapGroup(string a)
        {
            // The first match wins, and comparison is exact and case-sensitive.
            if (a == StringTable.Lookup2(1926490467 ^ 1926298081))
                return StringTable.Lookup2(~-426912845 ^ 426851534);
            else if (a == StringTable.Lookup2(1334450061 ^ 1334398709))
                return StringTable.Lookup2(-1246767378 << 1 ^ 1801254052);
            else if (a == StringTable.Lookup2(228443958 ^ 228499120))
                return StringTable.Lookup2(-607325066 ^ -607146512);
            else if (a == StringTable.Lookup2(930200866 ^ 930276528))
                return StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107440779);
            else if (a == StringTable.Lookup2(-664621423 ^ -664668365))
                return StringTable.Lookup2(1146942448 ^ 1147120210);
            else if (a == StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573106627))
                return StringTable.Lookup2(1984809768 ^ 1984879454);
            // Any other input, including null, gets this value.
            return StringTable.Lookup2(387309567 << 6 ^ -982192318);
        }

        /// <summary>
        /// Five ordered exact-match tests with a shared default.
        /// </summary>
        private static object MapKind(string a)
        {
            // Comparison is ordinal and case-sensitive.
            if (a == StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731552153))
                return StringTable.Lookup2(-1896047627 >> 3 ^ -237206552);
            else if (a == StringTable.Lookup2(-118033059 ^ -118117139))
                return StringTable.Lookup2(1348571757 ^ 1348651997);
            else if (a == StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372328014))
                return StringTable.Lookup2(1442047641 ^ 1441840989);
            else if (a == StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149932977))
                return StringTable.Lookup2(-1731314867 << 2 ^ 1664857254);
            else if (a == StringTable.Lookup2(573681882 << 4 ^ 588797042))
                return StringTable.Lookup2(297763347 ^ 297589697);
            // The default for unlisted, empty or null input.
            return StringTable.Lookup2(-2012406903 ^ -2012345569);
        }

        /// <summary>
        /// Ten ordered tests. Each of the first seven accepts either of two inputs, and the last
        /// three accept one each; anything else gets the default.
        /// </summary>
        private static object MapArea(string a)
        {
            // Both inputs in this test give the same result; the first matching test decides.
            if (a == StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488075868) || a == StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850316671))
                return StringTable.Lookup2(244919069 ^ 245002947);
            else if (a == StringTable.Lookup2(742088190 ^ 741868552) || a == StringTable.Lookup2(889421835 ^ 889248269))
                return StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731537161);
            else if (a == StringTable.Lookup2(~-634742482 ^ 634797185) || a == StringTable.Lookup2(~-634742482 ^ 634797241))
                return StringTable.Lookup2(1038698295 ^ 1038753119);
            else if (a == StringTable.Lookup2(~1950041113 ^ -1949834910) || a == StringTable.Lookup2(-247109128 ^ -247057558))
                return StringTable.Lookup2(867187413 ^ 867393607);
            else if (a == StringTable.Lookup2(889421835 ^ 889248431) || a == StringTable.Lookup2(unchecked(-(-994077217)) ^ 994259169))
                return StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573124469);
            else if (a == StringTable.Lookup2(~-634742482 ^ 634797551) || a == StringTable.Lookup2(2083407048 ^ 2083332016))
                return StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585554067);
            else if (a == StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797654425) || a == StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491686938))
                return StringTable.Lookup2(294726543 ^ -1062654092 ^ -784639797);
            else if (a == StringTable.Lookup2(1875642110 >> 1 ^ 937779153))
                return StringTable.Lookup2(227547877 >> 5 ^ 7330937);
            else if (a == StringTable.Lookup2(930200866 ^ 930275800))
                return StringTable.Lookup2(2119356491 ^ 2119273649);
            else if (a == StringTable.Lookup2(387309567 << 6 ^ -982211960))
                return StringTable.Lookup2(-794325316 ^ -794504204);
            // Any input not accepted by the ten tests, including null, gets this value.
            return StringTable.Lookup2(1926490467 ^ 1926279357);
        }

        /// <summary>
        /// Five ordered exact-match tests with a default.
        /// </summary>
        private static object MapClass(string a)
        {
            // Comparison is exact and case-sensitive, and the first match wins.
            if (a == StringTable.Lookup2(-700508925 << 3 ^ -1308887622))
                return StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149931905);
            else if (a == StringTable.Lookup2(348852848 ^ 348652250))
                return StringTable.Lookup2(~83055647 ^ -82855094);
            else if (a == StringTable.Lookup2(-522773462 ^ -522960492))
                return StringTable.Lookup2(-2012406903 ^ -2012330441);
            else if (a == StringTable.Lookup2(-1255741211 ^ -1255802733))
                return StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725385600);
            else if (a == StringTable.Lookup2(380356943 ^ 380146841))
                return StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596144203);
            // The default for unlisted, empty or null input.
            return StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491719646);
        }

        /// <summary>
        /// Two-way translation: one exact input gives one value, and everything else gives the
        /// other.
        /// </summary>
        private static object MapFlag(string a)
        {
            // This is the only input that avoids the default, and it must match exactly, case
            // included.
            if (a == StringTable.Lookup2(1365481352 ^ 1365297772))
                return StringTable.Lookup2(1073497069 ^ 1073683977);
            // Null, empty and any other text all get this value.
            return StringTable.Lookup2(~-1844887625 ^ 1844824756);
        }
        #endregion
    }
}
