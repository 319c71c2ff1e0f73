/*
 * Builds two Excel import setups and writes the rows a user accepts into the database. Each public
 * entry point fills an ExcelData with a two-row text grid (one entry per field), a save callback
 * and an ordered ExcelField list, then shows ExcelImportWizardForm modally. Both save callbacks
 * follow one path: open the main connection, seed two counters from scalar queries, then for each
 * valid row resolve column 0 to a number, look for an existing record, and insert, update or skip
 * it. Each outcome is recorded on the row. The private Map helpers and ToIntegerText turn cell
 * text into stored values, both in the field definitions and in the save callbacks.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;
using ValdaLor.Forms;

namespace App.Import
{
    /// <summary>
    /// Has only static members and no fields, so nothing is shared between calls. Every counter,
    /// command and reader lives inside a single call to one of the save methods.
    /// </summary>
    internal class ExcelImportTasks
    {
        /// <summary>
        /// Sets up the 29-field import and returns only after the wizard closes. The field list
        /// here and the indices SaveImportRows reads run from 0 to 28. The two must stay in step,
        /// because the save code reads row values purely by position.
        /// </summary>
        public static void OpenImportWizard()
        {
            // The grid has two rows of 29 entries, one per field added below, and two entries of
            // the second row are empty strings. SaveImportRows is bound as the callback that takes
            // the row list and the edit flag. It always returns true, so the bool says nothing
            // about whether rows were stored.
            ExcelData SF_SECURITY_WRR_USER_EXCEL = new ExcelData(new string[,] { { 
            StringTable.Literals.Get(974587590 ^ 974484894), StringTable.Literals.Get(612518907 ^ 612383077), StringTable.Literals.Get(447770772 + 1033624631 ^ 1481381385), StringTable.Literals.Get(-1905369901 ^ -1905512507), StringTable.Literals.Get(~-739012913 ^ 739119092),  StringTable.Literals.Get(-598888845 << 5 ^ -1984490618), StringTable.Literals.Get(1683565423 ^ 1683748507), StringTable.Literals.Get(-1887080931 >> 5 ^ -58807646), StringTable.Literals.Get(-563216283 << 2 ^ 2042265396), StringTable.Literals.Get(1729772445 - 598294965 ^ 1131579202), StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -505143600), StringTable.Literals.Get(1898810902 << 5 ^ 632395910), 
StringTable.Literals.Get(-1536353090 ^ -1536344402), StringTable.Literals.Get(-618777728 ^ -618786386), StringTable.Literals.Get(-1110012070 ^ -1110118004), StringTable.Literals.Get(-1177364652 ^ -1177507398), StringTable.Literals.Get(1884884044 ^ 1885041482), StringTable.Literals.Get(1486938197 ^ 1487052623), StringTable.Literals.Get(-661308168 >> 3 ^ -82672019), StringTable.Literals.Get(464647934 ^ 464750932), StringTable.Literals.Get(-605359616 ^ -605516616), 
StringTable.Literals.Get(-1606368053 >> 1 ^ -803070715), StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069214615), StringTable.Literals.Get(-1177364652 ^ -1177548424), StringTable.Literals.Get(1720772552 ^ 1720859034), StringTable.Literals.Get(-245521013 ^ -245376507), StringTable.Literals.Get(-1110012070 ^ -1110118150), StringTable.Literals.Get(-683060594 ^ -682939392), StringTable.Literals.Get(-1823481638 >> 2 ^ -456055228)
            }, 

                { 
            
            StringTable.Literals.Get(-857493537 ^ -857640613), StringTable.Literals.Get(413525131 ^ 413531945), StringTable.Literals.Get(224829506 >> 1 ^ 112299705),  StringTable.Literals.Get(unchecked(1741473382 + 2103845617) ^ -449824781), StringTable.Literals.Get(-1887080931 >> 5 ^ -58788414), StringTable.Literals.Get(-2051490221 ^ -2051400123), StringTable.Literals.Get(811761672 + -946589947 ^ -134975055), StringTable.Literals.Get(-1058886197 ^ -1058884057), StringTable.Literals.Get(-364134193 ^ -364306917), StringTable.Literals.Get(874749021 ^ 874594995), StringTable.Literals.Get(1158672739 ^ 1158491761),
        StringTable.Literals.Get(-245521013 ^ -245400927), StringTable.Literals.Get(1200385392 << 5 ^ -242257486), StringTable.Literals.Get(~1367248227 ^ -1367102122), StringTable.Literals.Get(-(798507514) ^ -798662192), StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877532867), StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -504977732), StringTable.Literals.Get(-1753898444 ^ -1753791978), StringTable.Literals.Get(1488790501 - 649727995 ^ 838988722), "", StringTable.Literals.Get(587985067 ^ 587796677),   StringTable.Literals.Get(unchecked(1208432570 - -1023403021) ^ -2063205447), StringTable.Literals.Get(unchecked(-1782449832 - 1216298334) ^ 1296226226), StringTable.Literals.Get(-861511294 - -1999717393 ^ 1138050333), StringTable.Literals.Get(614939864 ^ 614849600), StringTable.Literals.Get(107754901 ^ 107926829), "", 
        StringTable.Literals.Get(214702760 ^ -250694661 ^ -37729899),StringTable.Literals.Get(1488790501 - 649727995 ^ 838988606)
        }} 
        , new Func<List<ExcelRow>, bool, bool>(SaveImportRows));

// Field order is the index contract with SaveImportRows. The fields carrying MapColumn5,
// MapFlagColumn and MapOptionColumn sit at positions 5, 20 and 27, the same indices the save
// method maps. Inserting, removing or moving an Add here shifts every later index the save code
// reads.
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(811761672 + -946589947) ^ -134947755), true));
// In this list, this entry and the next are the only ones built with false as the second argument
// plus a third text argument and no mapper. Every other field is built with true.
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-79998827 ^ -80141813), false, StringTable.Literals.Get(unchecked(-1527264414 - -1497467592) ^ -29641014)));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(~1367248227 ^ -1367267234), false, StringTable.Literals.Get(761404767 ^ 761318887)));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(614939864 ^ 614813646), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(874749021 ^ 874635929), true));
// Position 5 carries MapColumn5. SaveImportRows applies the same helper to the raw Values[5]
// before binding it, on both insert and update.
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(107754901 ^ 107931763), true, StringTable.Literals.Get(unchecked(-1782449832 - 1216298334) ^ 1296063170), new Func<string, object>(MapColumn5)));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(2030939139 ^ 2031037905), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1002962424 << 2 ^ -283136648), true));

// Positions 8 to 11 are plain text fields. The save method binds them as cast strings without any
// mapping.
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1110012070 ^ -1110117894), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1144690229 ^ -1144580255), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(464647934 ^ 464629386), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-598888845 << 5 ^ -1984588762), true));

SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-926479499 ^ -926471835), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(993315339 - -1596043758) ^ -1705616937), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1002962424 << 2 ^ -283277002), true));

SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1963510064 ^ -1963636674), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1683565423 ^ 1683706985), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1683565423 ^ 1683706997), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-2051490221 ^ -2051498079), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(642608331 - -794681014) ^ 1437152299), true));

// Position 20 carries MapFlagColumn, which reduces any cell text to one of two looked-up outputs.
// SaveImportRows applies it again to Values[20].
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(-1533890150 + 283895017) ^ -1250105285), true, StringTable.Literals.Get(976997934 << 5 ^ 1199252592), new Func<string, object>(MapFlagColumn)));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(464647934 ^ 464751006), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(~481930955 ^ -482046160), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1898810902 << 5 ^ 632495340), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(418351155 >> 1 ^ 209001035), true));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1720772552 ^ 1720883270), true));

SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(642608331 - -794681014) ^ 1437152289), true));

// Position 27 carries MapOptionColumn, the last mapped field in this list. Position 28, added
// next, is the highest index SaveImportRows reads.
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1963510064 ^ -1963636642), true, StringTable.Literals.Get(171864958 ^ 526223234 ^ 358684362), new Func<string, object>(MapOptionColumn)));
SF_SECURITY_WRR_USER_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1555230232 ^ 1555050602), true));
            // ShowDialog runs the wizard modally. This method does not return until the form is
            // closed.
            new ExcelImportWizardForm(SF_SECURITY_WRR_USER_EXCEL).ShowDialog();

        }

        /// <summary>
        /// Sets up the 53-field import, indices 0 to 52, with SaveExtendedImportRows as its
        /// callback, and shows it in the same modal wizard as the shorter import. Fields 0 to 28
        /// follow the same pattern at the start of both lists. The extra positions include three
        /// date fields and several more mapped columns.
        /// </summary>
        public static void OpenExtendedImportWizard()
        {
            // Same layout as the shorter import: two grid rows of 53 entries each, matching the 53
            // fields below. Several entries of the second row are empty strings.
            ExcelData SF_STORE_ITEM_EXCEL = new ExcelData(new string[,] { { 
            StringTable.Literals.Get(unchecked(1741473382 + 2103845617) ^ -449799665), StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -505007046),  StringTable.Literals.Get(976997934 << 5 ^ 1199152898), StringTable.Literals.Get(-861511294 - -1999717393 ^ 1138087557),  StringTable.Literals.Get(1275778776 ^ 1275635740), StringTable.Literals.Get(-925756064 ^ -925865392), StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -505005596), StringTable.Literals.Get(-79998827 ^ -80114317), StringTable.Literals.Get(214702760 ^ -250694661 ^ -37729283),  StringTable.Literals.Get(-1489876675 << 6 ^ -862933626), StringTable.Literals.Get(874749021 ^ 874759877), StringTable.Literals.Get(1898810902 << 5 ^ 632505106), StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -505006076), StringTable.Literals.Get(1021218248 ^ 1021113186),
        StringTable.Literals.Get(348224902 ^ 348202944), StringTable.Literals.Get(-1059913139 >> 3 ^ -132499395), StringTable.Literals.Get(~-1517491025 ^ 1517416884), StringTable.Literals.Get(-1286126368 ^ -1286232094), StringTable.Literals.Get(2030939139 ^ 2031046431), StringTable.Literals.Get(1488790501 - 649727995 ^ 839074948), StringTable.Literals.Get(612518907 ^ 612411577), StringTable.Literals.Get(693920985 << 6 ^ 1461441824), StringTable.Literals.Get(1028185223 + -2128532864 ^ -1100422023),  StringTable.Literals.Get(-(-1663735710) ^ 1663625584), StringTable.Literals.Get(2030939139 ^ 2031080197), StringTable.Literals.Get(1237585478 ^ 1237773796), StringTable.Literals.Get(976997934 << 5 ^ 1199291098), StringTable.Literals.Get(-1860331354 << 3 ^ -1997740862), StringTable.Literals.Get(214702760 ^ -250694661 ^ -37729559),  StringTable.Literals.Get(1898810902 << 5 ^ 632536426), StringTable.Literals.Get(-(-1770598810) ^ 1770737442), StringTable.Literals.Get(-1421066278 ^ -1420934982), StringTable.Literals.Get(1898810902 << 5 ^ 632495300), StringTable.Literals.Get(1386839708 + -696575699 ^ 690375141), 
        StringTable.Literals.Get(285478004 >> 1 ^ 142661736), StringTable.Literals.Get(1486938197 ^ 1487052763), StringTable.Literals.Get(761404767 ^ 761291519), StringTable.Literals.Get(2030939139 ^ 2031046605), StringTable.Literals.Get(-111060934 ^ -110904348), StringTable.Literals.Get(612518907 ^ 612411405), StringTable.Literals.Get(-926479499 ^ -926552199), StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877538583), StringTable.Literals.Get(-389531204 - -90106903 ^ -299515501), StringTable.Literals.Get(1720772552 ^ 1720845202), StringTable.Literals.Get(-1110012070 ^ -1110152402),  StringTable.Literals.Get(1898810902 << 5 ^ 632497744), StringTable.Literals.Get(-1421066278 ^ -1420895362), StringTable.Literals.Get(292831298 - -803791694 ^ 1096795944), StringTable.Literals.Get(1158672739 ^ 1158485431), StringTable.Literals.Get(-1489876675 << 6 ^ -862934092), StringTable.Literals.Get(874749021 ^ 874635987),
        StringTable.Literals.Get(418351155 >> 1 ^ 209001067),StringTable.Literals.Get(1729772445 - 598294965 ^ 1131551998)
        },
        { 
        
            StringTable.Literals.Get(1499163696 ^ 1499040018 ), StringTable.Literals.Get(201162179 ^ 201156193), StringTable.Literals.Get(-1527264414 - -1497467592 ^ -29652814), StringTable.Literals.Get(-1963510064 ^ -1963595660), StringTable.Literals.Get(1729772445 - 598294965 ^ 1131554650), StringTable.Literals.Get(-2007248931 ^ -2007422229), StringTable.Literals.Get(-1141379536 ^ -1614535969 ^ 607201697), StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -504961358), StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877538413),  StringTable.Literals.Get(-1570555027 ^ -1570557431), StringTable.Literals.Get(642608331 - -794681014 ^ 1437290605), StringTable.Literals.Get(-795505434 ^ -795504416), StringTable.Literals.Get(~670886250 ^ -670888583), StringTable.Literals.Get(-1415235541 ^ -1415059771), StringTable.Literals.Get(15838435 >> 2 ^ 4109330), StringTable.Literals.Get(-1058886197 ^ -1059032359), StringTable.Literals.Get(-78209084 - 497537148 ^ -575919570), StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045710275), StringTable.Literals.Get(-2035171570 >> 2 ^ -508655013), StringTable.Literals.Get(-1570555027 ^ -1570644279), StringTable.Literals.Get(-79998827 ^ -80104105), 
        StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045710191), StringTable.Literals.Get(447770772 + 1033624631 ^ 1481544477), StringTable.Literals.Get(-1058886197 ^ -1059032513), StringTable.Literals.Get(430788713 + -2034070243 ^ -1603453538), StringTable.Literals.Get(761404767 ^ 761329849), StringTable.Literals.Get(-(1248122243) ^ -1248212385), StringTable.Literals.Get(~-1152627957 ^ 1152471310), StringTable.Literals.Get(-(1248122243) ^ -1248211861), "", StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877537625), StringTable.Literals.Get(unchecked(-1782449832 - 1216298334) ^ 1296063364),  StringTable.Literals.Get(~1367248227 ^ -1367269676), StringTable.Literals.Get(1789956882 - 575139303 ^ 1214924197), StringTable.Literals.Get(-1823481638 >> 2 ^ -456058706), StringTable.Literals.Get(-(-1364712873) ^ 1364540689), "", StringTable.Literals.Get(-857493537 ^ -857650705), StringTable.Literals.Get(-925756064 ^ -925830368), StringTable.Literals.Get(520918053 << 4 ^ -255089656), StringTable.Literals.Get(1258977694 ^ 1258854694), StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877440637), StringTable.Literals.Get(-1726377925 ^ -1726253473),  StringTable.Literals.Get(-857493537 ^ -857650777), StringTable.Literals.Get(-598888845 << 5 ^ -1984583382), StringTable.Literals.Get(-646960901 ^ -646787465), "", StringTable.Literals.Get(1028185223 + -2128532864 ^ -1100345757), StringTable.Literals.Get(-1475928668 ^ 1851774249 ^ -967168473), "", StringTable.Literals.Get(-(-1663735710) ^ 1663596376),  StringTable.Literals.Get(1898810902 << 5 ^ 632496660), ""
        
        } }, new Func<List<ExcelRow>, bool, bool>(SaveExtendedImportRows));

// Mapper positions must match SaveExtendedImportRows: MapColumn5 at 5, MapColumn20 at 20,
// ToIntegerText at 21 and 47, and MapColumn22 at 22. The rest are MapFlagColumn at 30, MapColumn39
// at 39, MapColumn41 to MapColumn45 at 41 to 45, and MapOptionColumn at 50. The dates sit at 38,
// 48 and 49.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1258977694 ^ 1258818246), true));
// Positions 1, 2 and 3 are the only fields here built with false and a third text argument. In the
// shorter list only positions 1 and 2 take this form.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-2031932289 ^ -2032050463), false, StringTable.Literals.Get(-2007248931 ^ -2007421123)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1318224354 ^ -1318247204), false, StringTable.Literals.Get(unchecked(-(1248122243)) ^ -1248199995)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-646960901 ^ -646816787), false, StringTable.Literals.Get(unchecked(-78209084 - 497537148) ^ -575922192)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(418351155 >> 1 ^ 209042141), true));
// Position 5 carries MapColumn5, as in the shorter import. An unmatched cell therefore ends up as
// an empty string in the database.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1489876675 << 6 ^ -862940506), true, StringTable.Literals.Get(761404767 ^ 761330589), new Func<string, object>(MapColumn5)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-18035821 ^ -979777655 ^ 997690824), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(~481930955 ^ -481948756), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(67484975 ^ 67617679), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-178779634 ^ -178621276), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(587985067 ^ 587966687), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1415235541 ^ -1415224723), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(1386839708 + -696575699) ^ 690415865), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1110012070 ^ -1110118374), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-605359616 ^ -605548162), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(447770772 + 1033624631) ^ 1481519653), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-2031932289 ^ -2032053383), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(976997934 << 5 ^ 1199291098), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(413525131 ^ 413517177), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1058886197 ^ -1059041679), true));
// Position 20 carries MapColumn20. In the shorter import this position is a plain field, and its
// flag field sits at 20 instead; here the flag field moves to 30.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(642608331 - -794681014) ^ 1437182255), true, StringTable.Literals.Get(-1655222380 ^ -1655330630), new Func<string, object>(MapColumn20)));
// Position 21 uses ToIntegerText, so any cell that is not a whole number within int range is
// stored as the text 0.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1254803672 << 5 ^ -1499199546), true, StringTable.Literals.Get(-795505434 ^ -795382972), new Func<string, object>(ToIntegerText)));
// Position 22 carries MapColumn22, the seven-branch mapper. Its input is compared exactly, so case
// or spacing differences fall to the default output.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(693598270 - -782812192) ^ 1476583098), true, StringTable.Literals.Get(612518907 ^ 612410359), new Func<string, object>(MapColumn22)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(976997934 << 5 ^ 1199253186), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-857493537 ^ -857649981), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1415235541 ^ -1415221435), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1286126368 ^ -1286232254), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(~670886250 ^ -670960169), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(974587590 ^ 974513574), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(2063429137 + -1210093297) ^ 853450890), true));
// Position 30 carries MapFlagColumn, the same two-output mapper used at position 20 of the shorter
// import.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-618777728 ^ -618902216), true, StringTable.Literals.Get(201162179 ^ 201301107), new Func<string, object>(MapFlagColumn)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1154712449 ^ 1154612449), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(730765259 ^ -1768033503 ^ -1122911506), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(~1367248227 ^ -1367102288), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(~-1517491025 ^ 1517407490), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1772139971 ^ 1772276301), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(811761672 + -946589947) ^ -134950739), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(~-1152627957 ^ 1152472890), true));
// Position 38 is typed as a date and has no mapper. SaveExtendedImportRows casts this value to
// DateTime whenever its text is not empty, so any other non-empty value makes the cast throw and
// the row fail.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(237023035 ^ 237128933), true, StringTable.Literals.Get(127484263 ^ 127642007), null, ExcelDataType.Date));
// Positions 39 and 41 to 45 each carry their own MapColumn helper. Position 40, between them, is
// plain text.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1898810902 << 5 ^ 632496438), true, StringTable.Literals.Get(-598888845 << 5 ^ -1984485570), new Func<string, object>(MapColumn39)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-925756064 ^ -925830804), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(unchecked(993315339 - -1596043758) ^ -1705730087), true, StringTable.Literals.Get(-1726377925 ^ -1726252571), new Func<string, object>(MapColumn41)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1421066278 ^ -1420895334), true, StringTable.Literals.Get(413525131 ^ 413601493), new Func<string, object>(MapColumn42)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1522859101 ^ -1522931719), true, StringTable.Literals.Get(-1522859101 ^ -1522931525), new Func<string, object>(MapColumn43)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-2035171570 >> 2 ^ -508654665), true, StringTable.Literals.Get(-18035821 ^ -979777655 ^ 997713348), new Func<string, object>(MapColumn44)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1182377641 >> 6 ^ 18547210), true, StringTable.Literals.Get(-1655222380 ^ -1655331752), new Func<string, object>(MapColumn45)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1330129165 >> 2 ^ -332459752), true));
// Position 47 uses ToIntegerText, the same parse-or-zero conversion as position 21.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(2075286905 ^ 2075179457), true, StringTable.Literals.Get(-1254803672 << 5 ^ -1499200862), new Func<string, object>(ToIntegerText)));
// Positions 48 and 49 are also dates. The save method reads them into expireDate and firdayWorker
// with the same 1900-01-01 fallback used for position 38.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-1726377925 ^ -1726253841), true, StringTable.Literals.Get(413525131 ^ 413600891), null, ExcelDataType.Date));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(~481930955 ^ -482036288), true, StringTable.Literals.Get(-618777728 ^ -618865808), null, ExcelDataType.Date));
// Position 50 carries MapOptionColumn. Positions 51 and 52 after it are passed through as plain
// text.
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1898810902 << 5 ^ 632536142), true, StringTable.Literals.Get(67484975 ^ 67591961), new Func<string, object>(MapOptionColumn)));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(-262723349 << 3 ^ -2101634774), true));
SF_STORE_ITEM_EXCEL.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable.Literals.Get(1486938197 ^ 1487013187), true));
            // Shown modally, like the shorter import; this method returns only after the form
            // closes.
            new ExcelImportWizardForm(SF_STORE_ITEM_EXCEL).ShowDialog();

        }

        /// <summary>
        /// Writes each valid row and reports results on the rows themselves, through AddResult and
        /// Desc; the return value is always true. The edit flag decides whether a row matching an
        /// existing record is updated or only marked Ignored. Each row's work runs in its own try,
        /// so one failing row does not stop the rest. Exceptions from OpenConnection, or from
        /// anything else outside that try, leave the method without closing the connection.
        /// </summary>
        private static bool SaveImportRows(List<ExcelRow> rows, bool edit)
        {
            // count holds the key of an existing record for the current row, or 0 when none was
            // found. state holds the number resolved from column 0, which is bound into both the
            // insert and the update.
            int count = 0;
            int state = 0;
            // Every command below runs on DatabaseHelper.MainConnection and executes only after
            // this call. The connection is closed once, after the loop.
            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader r;

            // countUsers starts as the scalar result and is incremented before each insert, so new
            // records take numbers one past it. For example, a result of 40 gives the first
            // inserted row 41 and the next inserted row 42.
            int countUsers = 0;
            OleDbCommand c = new OleDbCommand(StringTable.Literals.Get(1518266357 ^ 1518078801), Database.Maintenance.DatabaseHelper.MainConnection);
            try
            {
                // The cast to int throws when the scalar is null, DBNull or a boxed type other
                // than int. The empty catch then leaves the counter at 0, so numbering starts at
                // 1.
                countUsers = (int)c.ExecuteScalar();
            }
            catch { }

            // countState follows the same rule for the numbers given to new column-0 entries: it
            // starts from a scalar result, or 0 if that query fails.
            int countState = 0;
            c = new OleDbCommand(StringTable.Literals.Get(224829506 >> 1 ^ 112311505), Database.Maintenance.DatabaseHelper.MainConnection);
            try
            {
                countState = (int)c.ExecuteScalar();
            }
            catch { }
            // Rows are processed in list order. Both counters carry over from one row to the next,
            // so the numbers handed out depend on that order.
            for (int i = 0; i < rows.Count; i++)
            {
                // Invalid rows are skipped entirely: no command runs for them and their AddResult
                // is left unchanged.
                if (rows[i].IsValid)
                {
                    // Reset per row, so a key found for the previous row cannot make this row look
                    // like an existing record. state needs no reset because every branch below
                    // assigns it.
                    count = 0;
                    try
                    {
                        // An empty column 0 skips the lookup and uses the fixed number 1. A null
                        // value is not equal to "" and goes on to the lookup. A non-string value
                        // makes the cast throw, which the catch turns into a Fail.
                        if ((string)rows[i].Values[0] == "")
                        {
                            state = 1;
                        }
                        else
                        {
                            // Looks up the column-0 text and reads one named column of the first
                            // returned row as its number. No row gives 0, which leads to the
                            // non-query below.
                            c = new OleDbCommand(StringTable.Literals.Get(761404767 ^ 761327631), Database.Maintenance.DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-795505434 ^ -795385570), (string)rows[i].Values[0]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                // Only the first returned row is read. A stored value of 0 is
                                // handled the same as no match, so it also leads to a new entry.
                                state = (int)r[StringTable.Literals.Get(~1367248227 ^ -1367216846)];
                            }
                            else
                            {
                                state = 0;
                            }
                            // Closed before the next command runs on the same connection, since
                            // each following step opens a new reader or runs a non-query there.
                            r.Close();
                            if (state == 0)
                            {
                                // The counter is advanced before the command runs. If that command
                                // throws, the number is still used up, and the next new entry
                                // takes the one after it.
                                countState++;
                                c = new OleDbCommand(StringTable.Literals.Get(520918053 << 4 ^ -255087540), Database.Maintenance.DatabaseHelper.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1729772445 - 598294965) ^ 1131550426), countState);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-661308168 >> 3 ^ -82818457), (string)rows[i].Values[0]);
                                // The third value here is the constant 1. The extended import
                                // passes 2 at the same step, so the two imports keep their
                                // column-0 entries apart by this value.
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1905369901 ^ -1905478783), 1);
                                c.ExecuteNonQuery();
                                // The row uses the number just assigned. A starting countState of
                                // 5 gives this row state 6, and the next new column-0 text gets 7.
                                state = countState;
                            }
                        }
                        // First match test: a record found by column 1 supplies its key to count.
                        // With no row, count stays 0.
                        c = new OleDbCommand(StringTable.Literals.Get(unchecked(-1533890150 + 283895017) ^ -1250133515), Database.Maintenance.DatabaseHelper.MainConnection);
                        c.Parameters.AddWithValue(StringTable.Literals.Get(-1905369901 ^ -1905489679), (string)rows[i].Values[1]);
                        r = c.ExecuteReader();
                        if (r.HasRows)
                        {
                            r.Read();
                            // The key is read from a named column of the first row and cast to
                            // int. A stored 0 counts as no match and sends the row on to the
                            // second lookup.
                            count = (int)r[StringTable.Literals.Get(-1887080931 >> 5 ^ -58853514)];
                        }
                        r.Close();
                        // Only when column 1 found nothing does a second lookup by columns 2, 3
                        // and 6 run. The extended import has no such fallback.
                        if (count == 0)
                        {
                            c = new OleDbCommand(StringTable.Literals.Get(224829506 >> 1 ^ 112312279), Database.Maintenance.DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(413525131 ^ 413610821), (string)rows[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-364134193 ^ -364301877), (string)rows[i].Values[3]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(730765259 ^ -1768033503 ^ -1122921012), (string)rows[i].Values[6]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                count = (int)r[StringTable.Literals.Get(612518907 ^ 612603901)];
                            }
                            r.Close();
                        }
                        // A count still at 0 after both lookups means a new record, inserted with
                        // the next countUsers number. Otherwise count holds the existing key used
                        // by the update.
                        if (count == 0)
                        {
                            countUsers++;
                            // OleDb binds parameters by position rather than by name, so the order
                            // of the AddWithValue calls must follow the placeholders in the
                            // command text. Row values are bound in a different order from their
                            // column index: 2, 7, 6, 8, 9 and 19 come before state.
                            c = new OleDbCommand(StringTable.Literals.Get(418351155 >> 1 ^ 209007965), Database.Maintenance.DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1905369901 ^ -1905292477), countUsers);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-1527264414 - -1497467592) ^ -29654556), (string)rows[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1488790501 - 649727995) ^ 838987686), (string)rows[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(214702760 ^ -250694661 ^ -37726091), (string)rows[i].Values[6]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1208432570 - -1023403021) ^ -2063210589), (string)rows[i].Values[8]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1110012070 ^ -1110150362), (string)rows[i].Values[9]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-2031932289 ^ -2032021273), (string)rows[i].Values[19]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(583013464 ^ 583203690), state);
                            // Index 5 here, and later 20 and 27, are mapped again from the raw row
                            // value. Every other row value is bound as the cast string.
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1683565423 ^ 1683740637), MapColumn5((string)rows[i].Values[5]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1141379536 ^ -1614535969 ^ 607203365), (string)rows[i].Values[11]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1555230232 ^ 1555043058), (string)rows[i].Values[12]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1177364652 ^ -1177540032), (string)rows[i].Values[13]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(520918053 << 4 ^ -255082626), (string)rows[i].Values[18]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(976997934 << 5 ^ 1199257748), (string)rows[i].Values[10]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1898810902 << 5 ^ 632504250), (string)rows[i].Values[16]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1421066278 ^ -1420901818), (string)rows[i].Values[14]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1182377641 >> 6 ^ 18553688), (string)rows[i].Values[15]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(693920985 << 6 ^ 1461439400), (string)rows[i].Values[17]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(874749021 ^ 874596479), (string)rows[i].Values[1]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1823481638 >> 2 ^ -456062670), (string)rows[i].Values[3]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1275778776 ^ 1275603164), (string)rows[i].Values[4]);
                            // These two parameters take fixed looked-up texts, and the eight after
                            // them take empty strings, so they are identical for every row this
                            // method inserts.
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(-1770598810)) ^ 1770770352), StringTable.Literals.Get(-1475928668 ^ 1851774249 ^ -967168553));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1182377641 >> 6 ^ 18553040), StringTable.Literals.Get(-1141379536 ^ -1614535969 ^ 607372683));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(874749021 ^ 874603067), "");
                            c.Parameters.AddWithValue(StringTable.Literals.Get(583013464 ^ 583199442), "");
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1555230232 ^ 1555042486), "");
                            c.Parameters.AddWithValue(StringTable.Literals.Get(67484975 ^ 67584995), "");
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1887080931 >> 5 ^ -58796644), "");
                            c.Parameters.AddWithValue(StringTable.Literals.Get(67484975 ^ 67584573), "");
                            c.Parameters.AddWithValue(StringTable.Literals.Get(~-1152627957 ^ 1152469982), "");
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1934837560 ^ -58347561 ^ 1881925723), "");
                            // The current user's ID is bound on every insert and update, between
                            // the constant block and the mapped flag column.
                            c.Parameters.AddWithValue(StringTable.Literals.Get(171864958 ^ 526223234 ^ 358689986), ValdaLor.Classes.User.CurrentUser.ID);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-262723349 << 3 ^ -2101626818), MapFlagColumn((string)rows[i].Values[20]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1059913139 >> 3 ^ -132603961), (string)rows[i].Values[21]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(974587590 ^ 974518654), (string)rows[i].Values[22]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1330129165 >> 2 ^ -332461470), (string)rows[i].Values[23]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1898810902 << 5 ^ 632472256), (string)rows[i].Values[24]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(~481930955 ^ -481996504), (string)rows[i].Values[25]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1860331354 << 3 ^ -1997552378), (string)rows[i].Values[26]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1002962424 << 2 ^ -283314252), MapOptionColumn((string)rows[i].Values[27]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-925756064 ^ -925821682), (string)rows[i].Values[28]);
                            // The insert runs once per new row. Nothing here wraps it with the
                            // earlier commands, so each command's effect stands on its own.
                            c.ExecuteNonQuery();
                            // Marks the outcome for the caller, which sees it on the row objects
                            // because the return value is always true.
                            rows[i].AddResult = AddDBResult.Insert;
                        }
                        else
                        {
                            // An existing record is changed only when edit is true. Otherwise no
                            // command runs and the row is marked Ignored.
                            if (edit)
                            {
                                // Binds the same values in the same order as the insert, minus the
                                // new number at the front, then adds the existing key count as the
                                // last parameter. The two fixed texts come from their own lookups,
                                // separate from those used by the insert.
                                c = new OleDbCommand(StringTable.Literals.Get(-1934837560 ^ -58347561 ^ 1881806731), Database.Maintenance.DatabaseHelper.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(520918053 << 4 ^ -255093346), (string)rows[i].Values[2]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1200385392 << 5 ^ -242265524), (string)rows[i].Values[7]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-646960901 ^ -646784547), (string)rows[i].Values[6]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(798507514)) ^ -798670238), (string)rows[i].Values[8]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(614939864 ^ 614842532), (string)rows[i].Values[9]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(15838435 >> 2 ^ 4102048), (string)rows[i].Values[19]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(~-1152627957 ^ 1152474054), state);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1488790501 - 649727995) ^ 838987608), MapColumn5((string)rows[i].Values[5]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(107754901 ^ 107923807), (string)rows[i].Values[11]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(127484263 ^ 127647117), (string)rows[i].Values[12]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(~-1152627957 ^ 1152469472), (string)rows[i].Values[13]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1021218248 ^ 1021079782), (string)rows[i].Values[18]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(583013464 ^ 583198988), (string)rows[i].Values[10]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1822044661 ^ 1821953167), (string)rows[i].Values[16]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(-1364712873)) ^ 1364533301), (string)rows[i].Values[14]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(127484263 ^ 127646885), (string)rows[i].Values[15]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1318224354 ^ -1318091786), (string)rows[i].Values[17]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-683060594 ^ -682916180), (string)rows[i].Values[1]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(~1367248227 ^ -1367112808), (string)rows[i].Values[3]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1318224354 ^ -1318092774), (string)rows[i].Values[4]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(-1770598810)) ^ 1770770352), StringTable.Literals.Get(1258977694 ^ 1258855620));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-810207498 ^ -810039108), StringTable.Literals.Get(-167248958 ^ -167251290));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(693598270 - -782812192) ^ 1476575800), "");
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-618777728 ^ -618869494), "");
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(292831298 - -803791694) ^ 1096801598), "");
                                c.Parameters.AddWithValue(StringTable.Literals.Get(464647934 ^ 464717874), "");
                                c.Parameters.AddWithValue(StringTable.Literals.Get(237023035 ^ 237130199), "");
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1237585478 ^ 1237774676), "");
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-167248958 ^ -167443224), "");
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(693598270 - -782812192) ^ 1476576026), "");
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(430788713 + -2034070243) ^ -1603467848), ValdaLor.Classes.User.CurrentUser.ID);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(-1663735710)) ^ 1663592696), MapFlagColumn((string)rows[i].Values[20]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069206045), (string)rows[i].Values[21]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1275778776 ^ 1275603296), (string)rows[i].Values[22]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(798507514)) ^ -798670376), (string)rows[i].Values[23]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1275778776 ^ 1275713240), (string)rows[i].Values[24]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(993315339 - -1596043758) ^ -1705673755), (string)rows[i].Values[25]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-178779634 ^ -178582984), (string)rows[i].Values[26]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1028185223 + -2128532864) ^ -1100413101), MapOptionColumn((string)rows[i].Values[27]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1499163696 ^ 1498967134), (string)rows[i].Values[28]);
                                // count is the key found by one of the two lookups. It goes last,
                                // after every value, so the positional order must keep it there.
                                c.Parameters.AddWithValue(StringTable.Literals.Get(2030939139 ^ 2030861203), count);
                                c.ExecuteNonQuery();
                                rows[i].AddResult = AddDBResult.Update;
                            }
                            else
                            {
                                rows[i].AddResult = AddDBResult.Ignored;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception in this row's work lands here: the row gets Fail and a
                        // fixed looked-up description. Commands already run for the row, such as
                        // the column-0 non-query, stay applied, and the loop continues with the
                        // next row.
                        rows[i].AddResult = AddDBResult.Fail;
                        rows[i].Desc = StringTable.Literals.Get(464647934 ^ 464727856);
                    }
                }
            }
            // Closed once after all rows. The method then returns true whatever the per-row
            // outcomes were.
            Database.Maintenance.DatabaseHelper.MainConnection.Close();
            return true;
        }

        /// <summary>
        /// Same flow as SaveImportRows, for the 53-field import, with three differences. New
        /// column-0 entries get the constant 2 instead of 1, and existing records are matched only
        /// by column 1. Three date columns are also read with a fallback. Results go to each row's
        /// AddResult and Desc, and the return value is always true.
        /// </summary>
        private static bool SaveExtendedImportRows(List<ExcelRow> rows, bool edit)
        {
            // count and state have the same meaning as in SaveImportRows: the existing record's
            // key, or 0, and the number resolved from column 0.
            int count = 0;
            int state = 0;
            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader r;
            // Both counter queries and their empty catches behave as in SaveImportRows. A failed
            // query or a non-int result leaves the counter at 0, so numbering starts at 1.
            OleDbCommand c = new OleDbCommand(StringTable.Literals.Get(-178779634 ^ -178585332), Database.Maintenance.DatabaseHelper.MainConnection);
            int countUsers = 0;
            try
            {
                countUsers = (int)c.ExecuteScalar();
            }
            catch { }

            int countState = 0;
            c = new OleDbCommand(StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -504976812), Database.Maintenance.DatabaseHelper.MainConnection);
            try
            {
                countState = (int)c.ExecuteScalar();
            }
            catch { }
            // Rows are handled in list order, with the counters carried across rows.
            for (int i = 0; i < rows.Count; i++)
            {
                // Invalid rows are skipped without any command and keep their AddResult.
                if (rows[i].IsValid)
                {
                    // Reset per row so a previous row's key cannot turn this row into an update.
                    count = 0;
                    try
                    {
                        // Empty column 0 means the fixed number 1, the same fallback as in the
                        // shorter import.
                        if ((string)rows[i].Values[0] == "")
                        {
                            state = 1;
                        }
                        else
                        {
                           // Looks up the column-0 text. The first row's named column becomes
                           // state, and no row gives 0.
                           c = new OleDbCommand(StringTable.Literals.Get(1898810902 << 5 ^ 632500112), Database.Maintenance.DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-245521013 ^ -245413773), (string)rows[i].Values[0]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                state = (int)r[StringTable.Literals.Get(~-1517491025 ^ 1517522174)];
                            }
                            else
                            {
                                state = 0;
                            }
                            r.Close();
                            // No number found, or a stored 0: assign the next countState number
                            // and run the non-query. The counter advances even if that command
                            // then throws.
                            if (state == 0)
                            {
                                countState++;
                                c = new OleDbCommand(StringTable.Literals.Get(-926479499 ^ -926554775), Database.Maintenance.DatabaseHelper.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1720772552 ^ 1720846586), countState);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1110012070 ^ -1110154590), (string)rows[i].Values[0]);
                                // The third value is 2 here, where SaveImportRows passes 1 at the
                                // same step.
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1522859101 ^ -1522930447), 2);
                                c.ExecuteNonQuery();
                                state = countState;
                            }
                        }
                        // The only match test in this method. A record found by column 1 gives
                        // count its key; with no row, count stays 0 and the row is inserted.
                        c = new OleDbCommand(StringTable.Literals.Get(201162179 ^ 201225869), Database.Maintenance.DatabaseHelper.MainConnection);
                        c.Parameters.AddWithValue(StringTable.Literals.Get(-605359616 ^ -605542878), (string)rows[i].Values[1]);
                        r = c.ExecuteReader();
                        if (r.HasRows)
                        {
                            r.Read();
                            count = (int)r[StringTable.Literals.Get(unchecked(-(-1770598810)) ^ 1770666580)];
                        }
                        r.Close();
                        // Each date defaults to 1900-01-01. A cell replaces the default only if
                        // its text is not empty and it is not today's date, so a cell equal to
                        // DateTime.Today is stored as 1900-01-01 as well.
                        DateTime birthday = new DateTime(1900, 1, 1);
                        // ToString on a null value throws, and the cast throws on a non-empty
                        // value that is not a DateTime; either way the catch marks the row Fail. A
                        // value whose text is empty is never cast.
                        if (rows[i].Values[38].ToString() != "" && (DateTime)rows[i].Values[38] != DateTime.Today)
                        {
                            birthday = (DateTime)rows[i].Values[38];
                        }
                        DateTime expireDate = new DateTime(1900, 1, 1);
                        // Same rule for index 48: empty text or today's date keeps 1900-01-01.
                        if (rows[i].Values[48].ToString() != "" && (DateTime)rows[i].Values[48] != DateTime.Today)
                        {
                            expireDate = (DateTime)rows[i].Values[48];
                        }
                        DateTime firdayWorker = new DateTime(1900, 1, 1);
                        // Same rule for index 49, stored in firdayWorker.
                        if (rows[i].Values[49].ToString() != "" && (DateTime)rows[i].Values[49] != DateTime.Today)
                        {
                            firdayWorker = (DateTime)rows[i].Values[49];
                        }
                        // count at 0 means a new record, which takes the next countUsers number.
                        // The counter advances before the insert runs.
                        if (count == 0)
                        {
                            countUsers++;
                            // Parameters are bound by position, and the order differs from the
                            // column index. For example, 29 comes before state, 26 sits between 21
                            // and 22, and 19 sits between 25 and 27.
                            c = new OleDbCommand(StringTable.Literals.Get(-1330129165 >> 2 ^ -332464546), Database.Maintenance.DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1772139971 ^ 1772184147), countUsers);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(107754901 ^ 107930203), (string)rows[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1200385392 << 5 ^ -242265524), (string)rows[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1258977694 ^ 1258850488), (string)rows[i].Values[6]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1934837560 ^ -58347561 ^ 1881926523), (string)rows[i].Values[8]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(1248122243)) ^ -1248209407), (string)rows[i].Values[9]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-795505434 ^ -795381634), (string)rows[i].Values[29]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1154712449 ^ 1154575539), state);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-1709031939 + 1764918371) ^ 55983826), MapColumn5((string)rows[i].Values[5]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1286126368 ^ -1286227926), (string)rows[i].Values[11]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(418351155 >> 1 ^ 209008883), (string)rows[i].Values[12]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(224829506 >> 1 ^ 112307509), (string)rows[i].Values[13]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1486938197 ^ 1487019387), (string)rows[i].Values[18]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1753898444 ^ -1753784480), (string)rows[i].Values[10]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1059913139 >> 3 ^ -132604621), (string)rows[i].Values[16]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(201162179 ^ 201293919), (string)rows[i].Values[14]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-18035821 ^ -979777655 ^ 997716440), (string)rows[i].Values[15]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(730765259 ^ -1768033503 ^ -1122920190), (string)rows[i].Values[17]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(612518907 ^ 612409305), (string)rows[i].Values[1]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(81029910 ^ 81173010), (string)rows[i].Values[3]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1318224354 ^ -1318092774), (string)rows[i].Values[4]);
                            // Indices 20, 21 and 22 pass through MapColumn20, ToIntegerText and
                            // MapColumn22, matching the helpers set on those fields.
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1110012070 ^ -1110150800), MapColumn20((string)rows[i].Values[20]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1158672739 ^ 1158483753), ToIntegerText((string)rows[i].Values[21]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-683060594 ^ -682906392), (string)rows[i].Values[26]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1182377641 >> 6 ^ 18552848), MapColumn22((string)rows[i].Values[22]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-364134193 ^ -364298655), (string)rows[i].Values[23]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(2063429137 + -1210093297) ^ 853418476), (string)rows[i].Values[24]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-245521013 ^ -245408921), (string)rows[i].Values[25]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-795505434 ^ -795380748), (string)rows[i].Values[19]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(993315339 - -1596043758) ^ -1705737005), (string)rows[i].Values[27]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(~-1152627957 ^ 1152469936), (string)rows[i].Values[28]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1860331354 << 3 ^ -1997660914), ValdaLor.Classes.User.CurrentUser.ID);
                            // Index 30 goes through MapFlagColumn. Indices 31 to 37 after it pass
                            // through as cast strings.
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1002962424 << 2 ^ -283309946), MapFlagColumn((string)rows[i].Values[30]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1934388672 ^ -1934529074), (string)rows[i].Values[31]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(2075286905 ^ 2075173569), (string)rows[i].Values[32]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1830444940 - -1210626124) ^ -1253969914), (string)rows[i].Values[33]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-2007248931 ^ -2007445539), (string)rows[i].Values[34]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-245521013 ^ -245455465), (string)rows[i].Values[35]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(~481930955 ^ -481996542), (string)rows[i].Values[36]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1934837560 ^ -58347561 ^ 1881804201), (string)rows[i].Values[37]);
                            // The three dates are bound as DateTime values after the fallback
                            // above, never as the raw cell.
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1729772445 - 598294965) ^ 1131668286), birthday);
                            // Columns 39 and 41 to 45 each pass through their own MapColumn
                            // helper, while 40 and 46 pass through as text.
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1860331354 << 3 ^ -1997545528), MapColumn39((string)rows[i].Values[39]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-2031932289 ^ -2032126103), (string)rows[i].Values[40]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-857493537 ^ -857688863), MapColumn41((string)rows[i].Values[41]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(171864958 ^ 526223234 ^ 358674324), MapColumn42((string)rows[i].Values[42]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1237585478 ^ 1237784008), MapColumn43((string)rows[i].Values[43]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1177364652 ^ -1177432852), MapColumn44((string)rows[i].Values[44]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-1536353090 ^ -1536293032), MapColumn45((string)rows[i].Values[45]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(-2051490221 ^ -2051300779), (string)rows[i].Values[46]);
                            // Index 47 goes through ToIntegerText, so non-numeric text is stored
                            // as 0.
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1518266357 ^ 1518205907), ToIntegerText((string)rows[i].Values[47]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(~1367248227 ^ -1367183664), expireDate);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1683565423 ^ 1683633951), firdayWorker);
                            // Index 50 goes through MapOptionColumn. Indices 51 and 52 are the
                            // last values bound before the insert runs.
                            c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1386839708 + -696575699) ^ 690460573), MapOptionColumn((string)rows[i].Values[50]));
                            c.Parameters.AddWithValue(StringTable.Literals.Get(1301077438 ^ 1301274064), (string)rows[i].Values[51]);
                            c.Parameters.AddWithValue(StringTable.Literals.Get(348224902 ^ 348283158), (string)rows[i].Values[52]);
                            c.ExecuteNonQuery();
                            // Records the insert on the row for the caller to read.
                            rows[i].AddResult = AddDBResult.Insert;
                        }
                        else
                        {
                            // Existing records are updated only when edit is true; otherwise the
                            // row is marked Ignored and nothing is written.
                            if (edit)
                            {
                                // Same values in the same order as the insert, without the leading
                                // number, followed by count as the final parameter. Unlike
                                // SaveImportRows, this method binds no fixed texts or empty
                                // strings.
                                c = new OleDbCommand(StringTable.Literals.Get(-262723349 << 3 ^ -2101715982), Database.Maintenance.DatabaseHelper.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-926479499 ^ -926556997), (string)rows[i].Values[2]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1522859101 ^ -1522925585), (string)rows[i].Values[7]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1898810902 << 5 ^ 632501222), (string)rows[i].Values[6]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1237585478 ^ 1237774882), (string)rows[i].Values[8]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-178779634 ^ -178588046), (string)rows[i].Values[9]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(~670886250 ^ -670963187), (string)rows[i].Values[29]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-994943099 ^ -995053385), state);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1898810902 << 5 ^ 632503922), MapColumn5((string)rows[i].Values[5]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045711999), (string)rows[i].Values[11]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(-1364712873)) ^ 1364533571), (string)rows[i].Values[12]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1254803672 << 5 ^ -1499195372), (string)rows[i].Values[13]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-245521013 ^ -245409627), (string)rows[i].Values[18]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1905369901 ^ -1905483385), (string)rows[i].Values[10]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(993315339 - -1596043758) ^ -1705736573), (string)rows[i].Values[16]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-810207498 ^ -810038422), (string)rows[i].Values[14]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1301077438 ^ 1301160060), (string)rows[i].Values[15]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1729772445 - 598294965) ^ 1131545600), (string)rows[i].Values[17]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(133994803 ^ 134106385), (string)rows[i].Values[1]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-1709031939 + 1764918371) ^ 55980900), (string)rows[i].Values[3]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1898810902 << 5 ^ 632503492), (string)rows[i].Values[4]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-685473266 ^ -685343708), MapColumn20((string)rows[i].Values[20]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-111060934 ^ -110909840), ToIntegerText((string)rows[i].Values[21]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(798507514)) ^ -798670752), (string)rows[i].Values[26]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1887080931 >> 5 ^ -58796550), MapColumn22((string)rows[i].Values[22]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(418351155 >> 1 ^ 209009335), (string)rows[i].Values[23]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1884884044 ^ 1885074048), (string)rows[i].Values[24]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(292831298 - -803791694) ^ 1096801660), (string)rows[i].Values[25]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-18035821 ^ -979777655 ^ 997716744), (string)rows[i].Values[19]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1729772445 - 598294965) ^ 1131546306), (string)rows[i].Values[27]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1772139971 ^ 1772243591), (string)rows[i].Values[28]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-857493537 ^ -857638943), ValdaLor.Classes.User.CurrentUser.ID);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(15838435 >> 2 ^ 4101214), MapFlagColumn((string)rows[i].Values[30]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-2035171570 >> 2 ^ -508653491), (string)rows[i].Values[31]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-1896699064 - -2015824810) ^ 119228746), (string)rows[i].Values[32]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-1527264414 - -1497467592) ^ -29644300), (string)rows[i].Values[33]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1655222380 ^ -1655418988), (string)rows[i].Values[34]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(-(-494691200)) ^ 494887836), (string)rows[i].Values[35]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(285478004 >> 1 ^ 142673420), (string)rows[i].Values[36]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1330129165 >> 2 ^ -332468470), (string)rows[i].Values[37]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(418351155 >> 1 ^ 208985807), birthday);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1830444940 - -1210626124) ^ -1254091488), MapColumn39((string)rows[i].Values[39]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1475928668 ^ 1851774249 ^ -967060581), (string)rows[i].Values[40]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1200385392 << 5 ^ -242305730), MapColumn41((string)rows[i].Values[41]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045702621), MapColumn42((string)rows[i].Values[42]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1753898444 ^ -1753826886), MapColumn43((string)rows[i].Values[43]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1049157790 ^ 1049361190), MapColumn44((string)rows[i].Values[44]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(1486938197 ^ 1487141811), MapColumn45((string)rows[i].Values[45]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1665784936 ^ -1665843298), (string)rows[i].Values[46]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1208432570 - -1023403021) ^ -2063333407), ToIntegerText((string)rows[i].Values[47]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(unchecked(1729772445 - 598294965) ^ 1131668900), expireDate);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-994943099 ^ -995015691), firdayWorker);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(520918053 << 4 ^ -255180284), MapOptionColumn((string)rows[i].Values[50]));
                                c.Parameters.AddWithValue(StringTable.Literals.Get(~-378390702 ^ 378456259), (string)rows[i].Values[51]);
                                c.Parameters.AddWithValue(StringTable.Literals.Get(-1177364652 ^ -1177433148), (string)rows[i].Values[52]);
                                // The key found by the column-1 lookup goes last, after every
                                // value.
                                c.Parameters.AddWithValue(StringTable.Literals.Get(~1367248227 ^ -1367300852), count);
                                c.ExecuteNonQuery();
                                rows[i].AddResult = AddDBResult.Update;
                            }
                            else
                            {
                                rows[i].AddResult = AddDBResult.Ignored;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure in this row's work marks it Fail with a fixed looked-up
                        // description. Commands already run for the row stay applied, and the loop
                        // moves on.
                        rows[i].AddResult = AddDBResult.Fail;
                        rows[i].Desc = StringTable.Literals.Get(unchecked(1028185223 + -2128532864) ^ -1100423479);
                    }
                }
            }
            // Closed once after the loop; the result is always true.
            Database.Maintenance.DatabaseHelper.MainConnection.Close();
            return true;
        }
        /// <summary>
        /// Two-way mapping: text equal to one looked-up input gives one output, and anything else,
        /// including null, gives another. The == comparison is ordinal and case-sensitive, so extra
        /// spaces or a different case fall to the default.
        /// </summary>
        private static object MapColumn20(string s)
        {
            if (s == StringTable.Literals.Get(unchecked(-(-1770598810)) ^ 1770658458))
            {
                return StringTable.Literals.Get(-618777728 ^ -618850176);
            }
            // The default for any unmatched text, so the bound value is always one of these two
            // outputs.
            return StringTable.Literals.Get(-1655222380 ^ -1655330098);
        }
        /// <summary>
        /// Two recognised inputs each map to their own looked-up output. Used at index 5 by both
        /// imports.
        /// </summary>
        private static object MapColumn5(string s)
        {
            if (s == StringTable.Literals.Get( -2007248931 ^ -2007404577))
            {
                return StringTable.Literals.Get(-1110012070 ^ -1110167720);
            }
            else if (s == StringTable.Literals.Get(464647934 ^ 464738024))
            {
                return StringTable.Literals.Get(unchecked(1386839708 + -696575699) ^ 690370527);
            }
            // Unmatched text, including null, maps to an empty string here, unlike the other Map
            // helpers, which return a looked-up default.
            return "";
        }
        /// <summary>
        /// Returns whole-number text in plain form and "0" for anything else. For example, " -7 "
        /// gives "-7" and "007" gives "7". "3.5", "abc", the empty string, null and out-of-range
        /// text such as "3000000000" all give "0".
        /// </summary>
        private static object ToIntegerText(string s)
        {
            int retVal = 0;
            // TryParse sets retVal to 0 when parsing fails, which is what makes the fallback "0".
            if(int.TryParse(s, out retVal))
            {
                retVal = int.Parse(s);
            }
            // The result is returned as text, not as an int, so the bound parameter is always a
            // string.
            return retVal.ToString();
        }
        /// <summary>
        /// Tests seven branches in order and returns the output of the first whose input matches
        /// exactly. The fourth and fifth branches each accept either of two inputs.
        /// </summary>
        private static object MapColumn22(string s)
        {
            if (s == StringTable.Literals.Get(1275778776 ^ 1275723222))
            {
                return StringTable.Literals.Get(1258977694 ^ 1258902160);
            }
            else if (s == StringTable.Literals.Get(107754901 ^ 107945649))
            {
                return StringTable.Literals.Get(-1665784936 ^ -1665857348);
            }
            else if (s == StringTable.Literals.Get(~670886250 ^ -671072857))
            {
                return StringTable.Literals.Get(1258977694 ^ 1258902188);
            }
            else if (s == StringTable.Literals.Get(171864958 ^ 526223234 ^ 358683034) || s == StringTable.Literals.Get(1486938197 ^ 1487129373))
            {
                return StringTable.Literals.Get(-1058886197 ^ -1059043155);
            }
            else if (s == StringTable.Literals.Get(1182377641 >> 6 ^ 18533830) || s == StringTable.Literals.Get(693920985 << 6 ^ 1461329204))
            {
                return StringTable.Literals.Get(unchecked(693598270 - -782812192) ^ 1476597506);
            }
            else if (s == StringTable.Literals.Get( ~1248122242 ^ -1248329233))
            {
                return StringTable.Literals.Get(730765259 ^ -1768033503 ^ -1123004552);
            }
            else if (s == StringTable.Literals.Get(unchecked(-1709031939 + 1764918371) ^ 56093120))
            {
                return StringTable.Literals.Get(614939864 ^ 614733688);
            }
            // Text matching no branch, including null, gets this default output.
            return StringTable.Literals.Get(520918053 << 4 ^ -255088842);
        }
        /// <summary>
        /// Either of two input texts maps to one looked-up output and everything else to another,
        /// so the result is always one of two values. Used at index 20 of the shorter import and
        /// index 30 of the extended one.
        /// </summary>
        private static object MapFlagColumn(string s)
        {
            if (s == StringTable.Literals.Get( ~-1517491025 ^ 1517304038) || s == StringTable.Literals.Get(-1606368053 >> 1 ^ -802993749))
            {
                return StringTable.Literals.Get(-364134193 ^ -364319879);
            }
            return StringTable.Literals.Get(unchecked(1741473382 + 2103845617) ^ -449836743);
        }
        /// <summary>
        /// A chain of 18 exact equality tests, each pairing one input text with one output. The
        /// first match wins, and unmatched text, including null, gets the default on the last line.
        /// </summary>
        private static object MapColumn39(string s)
        {
            if (s == StringTable.Literals.Get(unchecked(-(-494691200)) ^ 494880860))
            {
                return StringTable.Literals.Get(unchecked(-(798507514)) ^ -798714406);
            }
            else if (s == StringTable.Literals.Get(1301077438 ^ 1301280330))
            {
                return StringTable.Literals.Get(1884884044 ^ 1884956600);
            }
            else if (s == StringTable.Literals.Get(-683060594 ^ -682983784))
            {
                return StringTable.Literals.Get(-926479499 ^ -926668957);
            }
            else if (s == StringTable.Literals.Get(-605359616 ^ -605430222))
            {
                return StringTable.Literals.Get(583013464 ^ 583219306);
            }
            else if (s == StringTable.Literals.Get(2030939139 ^ 2030993489))
            {
                return StringTable.Literals.Get(1301077438 ^ 1301279212);
            }
            else if (s == StringTable.Literals.Get(730765259 ^ -1768033503 ^ -1123006312))
            {
                return StringTable.Literals.Get(-1655222380 ^ -1655413786);
            }
            else if (s == StringTable.Literals.Get(1720772552 ^ 1720882444))
            {
                return StringTable.Literals.Get(unchecked(-(-494691200)) ^ 494801220);
            }
            else if (s == StringTable.Literals.Get(~1367248227 ^ -1367187950))
            {
                return StringTable.Literals.Get(-1570555027 ^ -1570760733);
            }
            else if (s == StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -504927716))
            {
                return StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045691405);
            }
            else if (s == StringTable.Literals.Get(-1522859101 ^ -1523044481))
            {
                return StringTable.Literals.Get(-1665784936 ^ -1665855676);
            }
            else if (s == StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069120877))
            {
                return StringTable.Literals.Get(1301077438 ^ 1301279040);
            }
            else if (s == StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069120669))
            {
                return StringTable.Literals.Get(-1330129165 >> 2 ^ -332474190);
            }
            else if (s == StringTable.Literals.Get(unchecked(-861511294 - -1999717393) ^ 1138002061))
            {
                return StringTable.Literals.Get(201162179 ^ 201216221);
            }
            else if (s == StringTable.Literals.Get(unchecked(1791645102 + 1270809114) ^ -1232438554))
            {
                return StringTable.Literals.Get(-1059913139 >> 3 ^ -132559513);
            }
            else if (s == StringTable.Literals.Get(1237585478 ^ 1237787392))
            {
                return StringTable.Literals.Get(unchecked(993315339 - -1596043758) ^ -1705683265);
            }
            else if (s == StringTable.Literals.Get(-563216283 << 2 ^ 2042309836))
            {
                return StringTable.Literals.Get(unchecked(-1533890150 + 283895017) ^ -1250051109);
            }
            else if (s == StringTable.Literals.Get(-683060594 ^ -682983454))
            {
                return StringTable.Literals.Get(unchecked(1386839708 + -696575699) ^ 690469541);
            }
            else if (s == StringTable.Literals.Get(-18035821 ^ -979777655 ^ 997597538))
            {
                return StringTable.Literals.Get(-1415235541 ^ -1415178925);
            }
            // Default for index 39 when no branch matched.
            return StringTable.Literals.Get(1555230232 ^ 1555040320);
        }
        /// <summary>
        /// Five branches, the fourth accepting either of two inputs. Comparison is exact, and
        /// unmatched or null text gets the default.
        /// </summary>
        private static object MapColumn41(string s)
        {
            if (s == StringTable.Literals.Get(201162179 ^ 201136777) )
            {
                return StringTable.Literals.Get(974587590 ^ 974610828);
            }
            else if (s == StringTable.Literals.Get(-605359616 ^ -605429864))
            {
                return StringTable.Literals.Get(-262723349 << 3 ^ -2101712192);
            }
            else if (s == StringTable.Literals.Get(-18035821 ^ -979777655 ^ 997597650))
            {
                return StringTable.Literals.Get(unchecked(-(-1364712873)) ^ 1364521057);
            }
            else if ( unchecked(s == StringTable.Literals.Get(-1896699064 - -2015824810 ^ 119184158) || s == StringTable.Literals.Get(1741473382 + 2103845617 ^ -449722509)))
            {
                return StringTable.Literals.Get(-1522859101 ^ -1523044985);
            }
            else if (s == StringTable.Literals.Get(418351155 >> 1 ^ 208988891))
            {
                return StringTable.Literals.Get(1301077438 ^ 1301279612);
            }
            // Default output for index 41.
            return StringTable.Literals.Get(15838435 >> 2 ^ 3935346);
        }
        /// <summary>
        /// Six branches, each pairing one exact input with one output. Anything else, including
        /// null, returns the default.
        /// </summary>
        private static object MapColumn42(string s)
        {
            if (s == StringTable.Literals.Get(1898810902 << 5 ^ 632497316))
            {
                return StringTable.Literals.Get(unchecked(993315339 - -1596043758) ^ -1705730659);
            }
            else if (s == StringTable.Literals.Get(1822044661 ^ 1821974191))
            {
                return StringTable.Literals.Get(1021218248 ^ 1021158034);
            }
            else if (s == StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069120251))
            {
                return StringTable.Literals.Get(1772139971 ^ 1772329643);
            }
            else if (s == StringTable.Literals.Get(-925756064 ^ -925812204))
            {
                return StringTable.Literals.Get(-1489876675 << 6 ^ -862887884);
            }
            else if (s == StringTable.Literals.Get(-1318224354 ^ -1318170214))
            {
                return StringTable.Literals.Get(1499163696 ^ 1498956724);
            }
            else if (s == StringTable.Literals.Get(unchecked(430788713 + -2034070243) ^ -1603453986))
            {
                return StringTable.Literals.Get(unchecked(-(1248122243)) ^ -1248211931);
            }
            // Default output for index 42.
            return StringTable.Literals.Get(-683060594 ^ -682904342);
        }
        /// <summary>
        /// Five branches, one input each. An unmatched or null value returns the default on the
        /// last line.
        /// </summary>
        private static object MapColumn43(string s)
        {
            if (s == StringTable.Literals.Get(974587590 ^ 974512318))
            {
                return StringTable.Literals.Get(67484975 ^ 67590999);
            }
            else if (s == StringTable.Literals.Get(107754901 ^ 107944455))
            {
                return StringTable.Literals.Get(unchecked(-1709031939 + 1764918371) ^ 56094194);
            }
            else if (s == StringTable.Literals.Get(-685473266 ^ -685265496))
            {
                return StringTable.Literals.Get(974587590 ^ 974399840);
            }
            else if (s == StringTable.Literals.Get(unchecked(642608331 - -794681014) ^ 1437099253))
            {
                return StringTable.Literals.Get(2075286905 ^ 2075226637);
            }
            else if (s == StringTable.Literals.Get(unchecked(2063429137 + -1210093297) ^ 853536916))
            {
                return StringTable.Literals.Get(-1415235541 ^ -1415178337);
            }
            // Default output for index 43.
            return StringTable.Literals.Get(unchecked(-(-1663735710)) ^ 1663594982);
        }
        /// <summary>
        /// Ten branches: the first seven each accept either of two inputs and the last three accept
        /// one. Matching stops at the first hit, and the default covers everything else.
        /// </summary>
        private static object MapColumn44(string s)
        {
            if (s == StringTable.Literals.Get(730765259 ^ -1768033503 ^ -1122827360) || s == StringTable.Literals.Get(1021218248 ^ 1021157896))
            {
                return StringTable.Literals.Get(171864958 ^ 526223234 ^ 358669116);
            }
            else if (s == StringTable.Literals.Get(-1963510064 ^ -1963714296) || s == StringTable.Literals.Get(418351155 >> 1 ^ 208989169))
            {
                return StringTable.Literals.Get(-563216283 << 2 ^ 2042310268);
            }
            else if (s == StringTable.Literals.Get(-685473266 ^ -685264324) || s == StringTable.Literals.Get(1683565423 ^ 1683626789))
            {
                return StringTable.Literals.Get(-1934388672 ^ -1934581238);
            }
            else if (s == StringTable.Literals.Get(1555230232 ^ 1555160702) || s == StringTable.Literals.Get(1158672739 ^ 1158463767))
            {
                return StringTable.Literals.Get(1182377641 >> 6 ^ 18536174);
            }
            else if (s == StringTable.Literals.Get(-2007248931 ^ -2007433381) || s == StringTable.Literals.Get(348224902 ^ 348278052))
            {
                return StringTable.Literals.Get(1884884044 ^ 1884962030);
            }
            else if (s == StringTable.Literals.Get(unchecked(811761672 + -946589947) ^ -134898131) || s == StringTable.Literals.Get(-2051490221 ^ -2051305719))
            {
                return StringTable.Literals.Get(464647934 ^ 464701348);
            }
            else if (s == StringTable.Literals.Get(-598888845 << 5 ^ -1984495670) || s == StringTable.Literals.Get(-364134193 ^ -364317987))
            {
                return StringTable.Literals.Get(1518266357 ^ 1518196199);
            }
            else if (s == StringTable.Literals.Get(-1059913139 >> 3 ^ -132558119))
            {
                return StringTable.Literals.Get(-810207498 ^ -810154906);
            }
            else if (s == StringTable.Literals.Get(107754901 ^ 107939657))
            {
                return StringTable.Literals.Get(413525131 ^ 413587031);
            }
            else if (s == StringTable.Literals.Get(1499163696 ^ 1498963738))
            {
                return StringTable.Literals.Get(~1367248227 ^ -1367195210);
            }
            // Default output for index 44.
            return StringTable.Literals.Get(1525550734 << 4 ^ -1360804064);
        }
        /// <summary>
        /// Five branches, one input each, with a looked-up default for unmatched or null text.
        /// </summary>
        private static object MapColumn45(string s)
        {
            if (s == StringTable.Literals.Get(-1254803672 << 5 ^ -1499081084))
            {
                return StringTable.Literals.Get(-1726377925 ^ -1726307393);
            }
            else if (s == StringTable.Literals.Get(171864958 ^ 526223234 ^ 358683248))
            {
                return StringTable.Literals.Get(-598888845 << 5 ^ -1984485140);
            }
            else if (s == StringTable.Literals.Get(unchecked(993315339 - -1596043758) ^ -1705686951))
            {
                return StringTable.Literals.Get(~-739012913 ^ 739197584);
            }
            else if (s == StringTable.Literals.Get(unchecked(-(798507514)) ^ -798664610))
            {
                return StringTable.Literals.Get(-262723349 << 3 ^ -2101632768);
            }
            else if (s == StringTable.Literals.Get(unchecked(-(-1663735710)) ^ 1663673382))
            {
                return StringTable.Literals.Get(unchecked(993315339 - -1596043758) ^ -1705686975);
            }
            // Default output for index 45.
            return StringTable.Literals.Get(-683060594 ^ -682904574);
        }
        /// <summary>
        /// One exact input maps to one output, and everything else to a second output. Used at
        /// index 27 of the shorter import and index 50 of the extended one.
        /// </summary>
        private static object MapOptionColumn(string s)
        {
            if ( s == StringTable.Literals.Get(unchecked(1488790501 - 649727995) ^ 838869036))
            {
                return StringTable.Literals.Get(~670886250 ^ -671079085);
            }
            // Default for any text other than the single recognised input, null included.
            return StringTable.Literals.Get(761404767 ^ 761331097);
        }
    }
}
