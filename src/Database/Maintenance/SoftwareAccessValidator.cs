/*
 * Decides whether a record given by an int id may be acted on by running ordered chains of lookups
 * through DatabaseHelper. Each of the four public validators stops at the first lookup that
 * reports the id, shows an information box whose two texts come from StringTable.Literals, and
 * returns false; it returns true only when every lookup that applies has found nothing. Which
 * lookups apply is chosen by testing AppState.ProgramSettings.SelectedSoftware, so the same id can
 * pass under one edition and be refused under another. Three private helpers each open a
 * connection through Utils.OpenConnection, read one int scalar from a query that embeds the id
 * twice, and close DatabaseHelper.MainConnection. ApplySoftwareMenus instead runs a fixed sequence
 * of non-query statements, some of them only for particular editions.
 */
using ValdaLor.Classes;
using System.Data.Common;
using System.Security;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Management;
using Database.Maintenance;

namespace Database.Maintenance
{
    /// <summary>
    /// Has only static members. Although it derives from DatabaseHelper, every database call is
    /// written against DatabaseHelper by name, so nothing here needs an instance of this class.
    /// </summary>
    class SoftwareAccessValidator : DatabaseHelper
    {
        /// <summary>
        /// Checks run strictly in source order and the first hit wins: only that hit's message
        /// appears, and later lookups never reach the database. Reordering the blocks changes which
        /// message a user sees when an id is found in several places. Example: with
        /// SelectedSoftware set to Inventory and an id other than 1, four things run: the two
        /// lookups that apply to every edition, the eight-edition block, and the block shared by
        /// AccountingPlus, Inventory and AS. Everything else is skipped without a query.
        /// </summary>
        public static bool ValidateSoftwareAccess(int id)
        {
            // Id 1 is refused under every edition before any database work, so no query is ever
            // issued for it.
            if (id == 1)
            {
                // Every rejection in this class has the same shape: two texts taken from
                // StringTable.Literals, an OK button and the Information icon. The value Show
                // returns is not used, and false is returned right after.
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1683565423 ^ 1683495009), StringTable.Literals.Get(unchecked(-1527264414 - -1497467592) ^ -29794592), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // This lookup runs for every edition, ahead of all the edition-specific blocks, so an
            // id it finds is refused whatever SelectedSoftware holds.
            if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(unchecked(-(1769582066)) ^ -1769540762), StringTable.Literals.Get(1301077438 ^ 1301147330), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877525695), StringTable.Literals.Get(-1110012070 ^ -1110014064), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // Accounting, AccountingPlus and AS share this block. AS also appears in almost every
            // later list, so under AS this method runs the largest set of lookups of any edition.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-18035821 ^ -979777655 ^ 997474302), StringTable.Literals.Get(583013464 ^ 583083812), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-861511294 - -1999717393) ^ 1138136673), StringTable.Literals.Get(612518907 ^ 612516657), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // This is the widest edition list in the method. All eight named editions reach this
            // lookup, including Inventory and Order, which skip most other blocks.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(761404767 ^ 761473293), StringTable.Literals.Get(-1887080931 >> 5 ^ -58910708), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(285478004 >> 1 ^ 142815838), StringTable.Literals.Get(unchecked(693598270 - -782812192) ^ 1476408468), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Check and Loan join the accounting editions and AS here. The two lookups in the
            // block are tried in turn, so a hit on the first hides the second and its message.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(~-1517491025 ^ 1517430674), StringTable.Literals.Get(~-1517491025 ^ 1517428780), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1822044661 ^ 1822098747), StringTable.Literals.Get(-1144690229 ^ -1144692479), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // Reached only when the first lookup in this block found nothing for the id.
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877526043), StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045565385), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-810207498 ^ -810286154), StringTable.Literals.Get(-1934837560 ^ -58347561 ^ 1881743317), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // The same editions as the block above without Loan and Check. The order of the
            // comparisons does not affect which editions enter; only the set of names matters.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(707168322 ^ 707247608), StringTable.Literals.Get(unchecked(1386839708 + -696575699) ^ 690332853), id))
                {
                    // The second text passed here comes from the same Literals expression as the
                    // rejection in the eight-edition block above, so these two hits share that
                    // text and differ only in the first.
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(~-1152627957 ^ 1152549176), StringTable.Literals.Get(unchecked(693598270 - -782812192) ^ 1476408468), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Factor, Asset and Taxpayer reach this block together with the accounting editions
            // and AS, but Finance, Loan, Check, Inventory and Order do not.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1823481638 >> 2 ^ -455946636), StringTable.Literals.Get(-364134193 ^ -364186701), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-810207498 ^ -810286918), StringTable.Literals.Get(-245521013 ^ -245519039), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // IsValueUsedExcluding takes a fourth Literals text in addition to the usual pair
                // and the id. The check that follows has the same shape with its own texts.
                if (DatabaseHelper.IsValueUsedExcluding(StringTable.Literals.Get(1258977694 ^ 1259032358), StringTable.Literals.Get(1720772552 ^ 1720833204), id, StringTable.Literals.Get(1158672739 ^ 1158596519)))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1330129165 >> 2 ^ -332610748), StringTable.Literals.Get(-2051490221 ^ -2051492199), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsedExcluding(StringTable.Literals.Get(1518266357 ^ 1518326093), StringTable.Literals.Get(-79998827 ^ -80059415), id, StringTable.Literals.Get(-1655222380 ^ -1655277328)))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(1789956882 - 575139303) ^ 1214878397), StringTable.Literals.Get(1884884044 ^ 1884882054), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // This is plain IsValueUsed again. It runs only if both IsValueUsedExcluding calls
                // above returned false.
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(unchecked(-1709031939 + 1764918371 ^ 55966314)), StringTable.Literals.Get(unchecked(993315339 - -1596043758 ^ -1705555835)), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1110012070 ^ -1109936320), StringTable.Literals.Get(-2007248931 ^ -2007251177), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1286126368 ^ -1286177672), StringTable.Literals.Get(-167248958 ^ -167327554), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1934837560 ^ -58347561 ^ 1881681851), StringTable.Literals.Get(127484263 ^ 127486381), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Five editions enter here. Check, which shares the blocks on either side, is left
            // out, so under Check none of the six lookups in this block runs.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-167248958 ^ -167329056), StringTable.Literals.Get(1486938197 ^ 1487000361), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(2075286905 ^ 2075354197), StringTable.Literals.Get(~481930955 ^ -481928706), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(2075286905 ^ 2075354359), StringTable.Literals.Get(1884884044 ^ 1884831536), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-795505434 ^ -795560634), StringTable.Literals.Get(224829506 >> 1 ^ 112417003), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-245521013 ^ -245588087), StringTable.Literals.Get(1154712449 ^ 1154658557), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(~1367248227 ^ -1367324534), StringTable.Literals.Get(-262723349 << 3 ^ -2101784686), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // The second text of this lookup comes from the same Literals expression as the
                // Order-only check further down, so both hits test against that same text.
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-563216283 << 2 ^ 2042182634), StringTable.Literals.Get(unchecked(1208432570 - -1023403021) ^ -2063193925), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1934388672 ^ -1934448434), StringTable.Literals.Get(133994803 ^ 133992953), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(unchecked(1208432570 - -1023403021) ^ -2063195849), StringTable.Literals.Get(874749021 ^ 874688289), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-994943099 ^ -994876039), StringTable.Literals.Get(730765259 ^ -1768033503 ^ -1122800608), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(unchecked(-(1248122243)) ^ -1248194269), StringTable.Literals.Get(-1905369901 ^ -1905299537), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(~670886250 ^ -670945819), StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045633151), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Check shares this block with the accounting editions and AS; Finance and Loan do not
            // enter it.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(2075286905 ^ 2075354795), StringTable.Literals.Get(unchecked(-861511294 - -1999717393) ^ 1138136815), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1518266357 ^ 1518328861), StringTable.Literals.Get(~-378390702 ^ 378388583), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-605359616 ^ -605303214), StringTable.Literals.Get(unchecked(1028185223 + -2128532864) ^ -1100270469), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1154712449 ^ 1154662375), StringTable.Literals.Get(127484263 ^ 127486381), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Plain Accounting is missing from this list, unlike almost every other block. Under
            // Accounting these eight lookups are skipped, while AccountingPlus, Inventory and AS
            // run them.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(unchecked(-(-1770598810)) ^ 1770523978), StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -505055784), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-994943099 ^ -994876581), StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069324633), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-810207498 ^ -810284112), StringTable.Literals.Get(~-1152627957 ^ 1152550792), id))
                {
                    // The unchecked block affects only how the constant integer arithmetic inside
                    // it is evaluated: a sum or difference outside the int range wraps around
                    // instead of being a compile-time error. It does not change what is shown or
                    // returned.
                    unchecked
                    {
                        ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1488790501 - 649727995 ^ 839003832), StringTable.Literals.Get(1208432570 - -1023403021 ^ -2063133939), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    }
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(2030939139 ^ 2030866873), StringTable.Literals.Get(-661308168 >> 3 ^ -82602781), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-(-1364712873)) ^ 1364648035), StringTable.Literals.Get(1683565423 ^ 1683563429), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // Passes the same second text as the first lookup in this block, so the two checks
                // differ only in the first text.
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1726377925 ^ -1726435713), StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -505055784), id))
                {
                    unchecked
                    {
                        ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1533890150 + 283895017 ^ -1249924907), StringTable.Literals.Get(-(-1663735710) ^ 1663737684), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    }
                    return false;
                }
                // Wrapping the whole condition in unchecked has the same narrow effect as the
                // unchecked blocks. It covers the constant arithmetic inside, not the boolean the
                // call returns.
                if (unchecked(DatabaseHelper.IsValueUsed(StringTable.Literals.Get(811761672 + -946589947 ^ -134770211), StringTable.Literals.Get(-(1769582066) ^ -1769512590), id)))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(285478004 >> 1 ^ 142817496), StringTable.Literals.Get(unchecked(-1782449832 - 1216298334) ^ 1296216880), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (unchecked(DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-(1248122243) ^ -1248193241), StringTable.Literals.Get(2063429137 + -1210093297 ^ 853404764), id)))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(81029910 ^ 81089658), StringTable.Literals.Get(1683565423 ^ 1683563429), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045564269), StringTable.Literals.Get(-857493537 ^ -857563997), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-245521013 ^ -245589407), StringTable.Literals.Get(~-1517491025 ^ 1517493146), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1887080931 >> 5 ^ -58889434), StringTable.Literals.Get(-2031932289 ^ -2032001277), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877496647), StringTable.Literals.Get(-1421066278 ^ -1421068528), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Order gets one lookup of its own here. The edition test is joined with && and comes
            // first, so the database is not queried unless the edition is Order. The second text
            // comes from the same expression as one lookup in the Finance/Loan block above.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order && DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1415235541 ^ -1415284495), StringTable.Literals.Get(unchecked(1208432570 - -1023403021) ^ -2063193925), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(2075286905 ^ 2075336081), StringTable.Literals.Get(-661308168 >> 3 ^ -82661547), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // Bourse and Coin run only this block, the id-1 rule and the two lookups that apply to
            // every edition. They appear in none of the accounting lists.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1555230232 ^ 1555290698), StringTable.Literals.Get(-795505434 ^ -795557990), id))
                {
                    unchecked
                    {
                        ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(283218401 + 1942422156 ^ -2069258231), StringTable.Literals.Get(-389531204 - -90106903 ^ -299422439), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    }
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1525550734 << 4 ^ -1360929118), StringTable.Literals.Get(-1330129165 >> 2 ^ -332609856), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-178779634 ^ -178697402), StringTable.Literals.Get(1822044661 ^ 1822046527), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1200385392 << 5 ^ -242444104), StringTable.Literals.Get(-167248958 ^ -167327554), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-78209084 - 497537148) ^ -575697170), StringTable.Literals.Get(1525550734 << 4 ^ -1360994262), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1860331354 << 3 ^ -1997669358), StringTable.Literals.Get(~-378390702 ^ 378338257), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1301077438 ^ 1301145294), StringTable.Literals.Get(107754901 ^ 107756895), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(67484975 ^ 67404961), StringTable.Literals.Get(1720772552 ^ 1720833204), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(81029910 ^ 81078546), StringTable.Literals.Get(-994943099 ^ -994945201), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // Inside the shared block, this lookup applies to Bourse alone and the next one to
                // Coin alone. The && stops the query from running under the other edition.
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse && DatabaseHelper.IsValueUsed(StringTable.Literals.Get(761404767 ^ 761487163), StringTable.Literals.Get(-1726377925 ^ -1726438585), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1421066278 ^ -1420984914), StringTable.Literals.Get(612518907 ^ 612516657), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin && DatabaseHelper.IsValueUsed(StringTable.Literals.Get(81029910 ^ 81092154), StringTable.Literals.Get(81029910 ^ 81090666), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1059913139 >> 3 ^ -132439395), StringTable.Literals.Get(-994943099 ^ -994945201), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Only Loan and AS reach this lookup.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1963510064 ^ -1963559450), StringTable.Literals.Get(-646960901 ^ -646898809), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1683565423 ^ 1683515425), StringTable.Literals.Get(-1963510064 ^ -1963508198), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Only AS reaches this lookup. As with the Order check, the edition test comes first,
            // so runs under other editions skip the query.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS && unchecked(DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1830444940 - -1210626124 ^ -1253946254), StringTable.Literals.Get(-1896699064 - -2015824810 ^ 119047566), id)))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(447770772 + 1033624631) ^ 1481445245), StringTable.Literals.Get(1275778776 ^ 1275780626), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // This lookup applies to every edition. It runs only after all edition-specific
            // lookups for the current edition have found nothing, so its message is the last that
            // can appear.
            if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(~-1152627957 ^ 1152577772), StringTable.Literals.Get(-618777728 ^ -618725124), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(201162179 ^ 201079279), StringTable.Literals.Get(15838435 >> 2 ^ 3957746), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // Reached only when no lookup returned true.
            return true;
        }
        /// <summary>
        /// Unlike ValidateSoftwareAccess, this method has no lookup that runs for every edition. An
        /// edition named in none of the lists below returns true for any id except 1. Example:
        /// under Loan, id 1 passes the first rule and goes on to the blocks that include Loan,
        /// where a lookup can still refuse it.
        /// </summary>
        public static bool ValidateReportAccess(int id)
        {
            // Both parts of the condition must hold. Under Loan, id 1 goes on to the lookups;
            // under every other edition it is refused at once, with no query.
            if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Loan && id == 1)
            {
                unchecked
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-(-494691200) ^ 494741264), StringTable.Literals.Get(-1896699064 - -2015824810 ^ 119127608), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                }
                return false;
            }
            // This block has the same edition list and the same shape as the Factor/Asset/Taxpayer
            // block in ValidateSoftwareAccess: a plain lookup, two IsValueUsedExcluding calls,
            // then two plain lookups, each with its own texts.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1254803672 << 5 ^ -1498950846), StringTable.Literals.Get(583013464 ^ 583054640), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(693920985 << 6 ^ 1461220016), StringTable.Literals.Get(-262723349 << 3 ^ -2101784686), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // Like the other IsValueUsedExcluding calls, this one adds a fourth Literals text.
                // It runs only if the lookup above found nothing.
                if (DatabaseHelper.IsValueUsedExcluding(StringTable.Literals.Get(976997934 << 5 ^ 1199108984), StringTable.Literals.Get(1822044661 ^ 1822068893), id, StringTable.Literals.Get(-1536353090 ^ -1536415110)))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-661308168 >> 3 ^ -82582841), StringTable.Literals.Get(171864958 ^ 526223234 ^ 358874166), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsedExcluding(StringTable.Literals.Get(-1823481638 >> 2 ^ -455946610), StringTable.Literals.Get(-646960901 ^ -646936173), id, StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877526611)))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-1782449832 - 1216298334) ^ 1296301626), StringTable.Literals.Get(520918053 << 4 ^ -255243622), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1934837560 ^ -58347561 ^ 1881681685), StringTable.Literals.Get(464647934 ^ 464607126), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1905369901 ^ -1905321245), StringTable.Literals.Get(-685473266 ^ -685471036), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-178779634 ^ -178703722), StringTable.Literals.Get(614939864 ^ 614964656), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1301077438 ^ 1301125908), StringTable.Literals.Get(587985067 ^ 587987041), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Uses the same five editions as the Finance/Loan block in ValidateSoftwareAccess,
            // with six lookups of its own tried in order.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1905369901 ^ -1905302031), StringTable.Literals.Get(unchecked(292831298 - -803791694) ^ 1096647416), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1049157790 ^ 1049208762), StringTable.Literals.Get(285478004 >> 1 ^ 142741232), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1275778776 ^ 1275850582), StringTable.Literals.Get(-1141379536 ^ -1614535969 ^ 607350151), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1182377641 >> 6 ^ 18391320), StringTable.Literals.Get(-1286126368 ^ -1286124502), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1486938197 ^ 1487002199), StringTable.Literals.Get(171864958 ^ 526223234 ^ 358831508), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-(1769582066)) ^ -1769531922), StringTable.Literals.Get(1884884044 ^ 1884882054), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1963510064 ^ -1963586386), StringTable.Literals.Get(1499163696 ^ 1499188568), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-(1248122243)) ^ -1248173511), StringTable.Literals.Get(-364134193 ^ -364132347), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1822044661 ^ 1822100229), StringTable.Literals.Get(-683060594 ^ -683019290), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-1527264414 - -1497467592) ^ -29876600), StringTable.Literals.Get(-646960901 ^ -646963151), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069254349), StringTable.Literals.Get(-1934837560 ^ -58347561 ^ 1881781879), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-661308168 >> 3 ^ -82579809), StringTable.Literals.Get(-1823481638 >> 2 ^ -455872260), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Reached by the accounting editions, Check and AS. Two lookups run, and the first hit
            // ends the method.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(587985067 ^ 587910009), StringTable.Literals.Get(1200385392 << 5 ^ -242413720), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1898810902 << 5 ^ 632327070), StringTable.Literals.Get(-1655222380 ^ -1655224482), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1421066278 ^ -1421016184), StringTable.Literals.Get(-1522859101 ^ -1522818357), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(127484263 ^ 127404195), StringTable.Literals.Get(unchecked(-(798507514)) ^ -798509364), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // For Finance, the accounting editions and AS, the combined query in
            // HasReportReferences runs. It opens and closes the connection itself, so it is the
            // only step here that calls Utils.OpenConnection directly.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (HasReportReferences(id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1772139971 ^ 1772224489), StringTable.Literals.Get(unchecked(-(-1770598810)) ^ 1770600784), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Reached by AccountingPlus, Inventory and AS. Plain Accounting is again left out, so
            // under Accounting none of these four lookups run.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1525550734 << 4 ^ -1360931792), StringTable.Literals.Get(-1606368053 >> 1 ^ -803159283), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(707168322 ^ 707248862), StringTable.Literals.Get(unchecked(-(-1364712873)) ^ 1364710755), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // Passes the same second text as the lookup before it; the two checks differ only
                // in the first text.
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(418351155 >> 1 ^ 209123679), StringTable.Literals.Get(-1606368053 >> 1 ^ -803159283), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-389531204 - -90106903) ^ -299471149), StringTable.Literals.Get(-618777728 ^ -618775734), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-2031932289 ^ -2032004667), StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069351163), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-605359616 ^ -605308572), StringTable.Literals.Get(-685473266 ^ -685471036), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1158672739 ^ 1158598439), StringTable.Literals.Get(unchecked(-(798507514)) ^ -798548114), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1275778776 ^ 1275829506), StringTable.Literals.Get(unchecked(-861511294 - -1999717393) ^ 1138208089), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Order's single lookup in this method. The edition test comes first and
            // short-circuits the query under every other edition.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order && DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1489876675 << 6 ^ -862777446), StringTable.Literals.Get(-1330129165 >> 2 ^ -332613140), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(348224902 ^ 348140002), StringTable.Literals.Get(-605359616 ^ -605357366), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // Bourse and Coin share four lookups here. The last check in the block adds a
            // Bourse-only condition.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1823481638 >> 2 ^ -455946636), StringTable.Literals.Get(1518266357 ^ 1518225053), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1158672739 ^ 1158593955), StringTable.Literals.Get(1182377641 >> 6 ^ 18476624), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1884884044 ^ 1884830452), StringTable.Literals.Get(unchecked(-(-1770598810)) ^ 1770623218), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-364134193 ^ -364212779), StringTable.Literals.Get(-685473266 ^ -685471036), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(unchecked(642608331 - -794681014) ^ 1437233827), StringTable.Literals.Get(1499163696 ^ 1499188568), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-598888845 << 5 ^ -1984657568), StringTable.Literals.Get(-925756064 ^ -925753942), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // Passes the same second text as the lookup just above it.
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1002962424 << 2 ^ -283193746), StringTable.Literals.Get(1499163696 ^ 1499188568), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(2030939139 ^ 2030887287), StringTable.Literals.Get(-364134193 ^ -364132347), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse && DatabaseHelper.IsValueUsed(StringTable.Literals.Get(237023035 ^ 237104479), StringTable.Literals.Get(2075286905 ^ 2075327505), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(464647934 ^ 464567086), StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045633151), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Only Loan and AS reach this lookup.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1898810902 << 5 ^ 632324598), StringTable.Literals.Get(2030939139 ^ 2030898539), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-925756064 ^ -925672628), StringTable.Literals.Get(285478004 >> 1 ^ 142741232), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Only AS reaches this last lookup, and the edition test short-circuits the query
            // under the other editions.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS && DatabaseHelper.IsValueUsed(StringTable.Literals.Get(418351155 >> 1 ^ 209094579), StringTable.Literals.Get(-1286126368 ^ -1286085240), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(292831298 - -803791694) ^ 1096576276), StringTable.Literals.Get(-1536353090 ^ -1536355212), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // Also returned when the selected edition matches none of the lists and the id is not
            // 1, since then no lookup ran.
            return true;
        }
        /// <summary>
        /// Builds one query string by joining a Literals text, the id, a second Literals text and
        /// the id again, so the id appears twice in its decimal ToString form; id 42, for example,
        /// is written in both places as 42. The scalar is cast straight to int, so the query must
        /// return a boxed Int32; a null or a value of another type throws instead of returning
        /// false.
        /// </summary>
        static private bool HasReportReferences(int id)
        {
            // Paired with the Close below, so the connection is opened for this one scalar query.
            ValdaLor.Code.Utils.OpenConnection();
            int result = (int)DatabaseHelper.ExecuteScalar2(StringTable.Literals.Get(1683565423 ^ 1683514765) + id.ToString() + StringTable.Literals.Get(-2035171570 >> 2 ^ -508747599) + id.ToString());
            // Closed before the result is examined, because the comparison needs only the local
            // int.
            DatabaseHelper.MainConnection.Close();
            // Only a positive scalar counts as a reference. Zero or a negative value gives false,
            // so the two returns amount to returning result > 0.
            if (result > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Here the unconditional rule refuses id 0, not id 1. Id 1 is refused only under Bourse
        /// and Coin, inside their block. Example: under Accounting, id 1 goes through the
        /// accounting lookups and HasEntryReferences and can return true. Under Coin, the earlier
        /// blocks do not apply, so id 1 is refused as soon as the Bourse/Coin block starts.
        /// </summary>
        public static bool ValidateEntryState(int id)
        {
            // Checked before any edition test, so id 0 is refused under every edition without
            // touching the database.
            if (id == 0)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1141379536 ^ -1614535969 ^ 607291519), StringTable.Literals.Get(285478004 >> 1 ^ 142741232), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // Six lookups for Finance, Loan, the accounting editions and AS, tried in order. The
            // first hit ends the method.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1655222380 ^ -1655277898), StringTable.Literals.Get(1499163696 ^ 1499093234), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-861511294 - -1999717393) ^ 1138158085), StringTable.Literals.Get(1237585478 ^ 1237583500), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(15838435 >> 2 ^ 4018870), StringTable.Literals.Get(-1665784936 ^ -1665722534), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(874749021 ^ 874697643), StringTable.Literals.Get(-1330129165 >> 2 ^ -332530314), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(348224902 ^ 348143586), StringTable.Literals.Get(1204462110 ^ -1042761899 ^ -2045566583), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1720772552 ^ 1720825758), StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069324633), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-178779634 ^ -178693446), StringTable.Literals.Get(464647934 ^ 464568892), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1049157790 ^ 1049210974), StringTable.Literals.Get(unchecked(283218401 + 1942422156) ^ -2069324633), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(587985067 ^ 587909723), StringTable.Literals.Get(587985067 ^ 587908201), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-167248958 ^ -167335204), StringTable.Literals.Get(1884884044 ^ 1884882054), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-646960901 ^ -646900827), StringTable.Literals.Get(-1059913139 >> 3 ^ -132426613), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1275778776 ^ 1275824038), StringTable.Literals.Get(1049157790 ^ 1049159764), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Check joins the accounting editions and AS here, but Finance and Loan do not.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(unchecked(1830444940 - -1210626124) ^ -1253952630), StringTable.Literals.Get(-1110012070 ^ -1109935208), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-1709031939 + 1764918371) ^ 55940030), StringTable.Literals.Get(-1141379536 ^ -1614535969 ^ 607372325), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1726377925 ^ -1726436375), StringTable.Literals.Get(-1860331354 << 3 ^ -1997671950), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(348224902 ^ 348139456), StringTable.Literals.Get(520918053 << 4 ^ -255243622), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // The widest list in this method: Finance, Check and Loan all reach
            // HasEntryReferences. Under any of them, the combined query runs only after the
            // lookups that apply to that edition found nothing.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (HasEntryReferences(id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1860331354 << 3 ^ -1997695074), StringTable.Literals.Get(-605359616 ^ -605357366), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                // Inside the Bourse/Coin block id 1 is refused as well, on top of id 0 being
                // refused at the top. No other edition tests for 1 in this method.
                if (id == 1)
                {
                    unchecked
                    {
                        ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1527264414 - -1497467592 ^ -29879622), StringTable.Literals.Get(1789956882 - 575139303 ^ 1214819809), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    }
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(2030939139 ^ 2030869057), StringTable.Literals.Get(-1318224354 ^ -1318303012), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1258977694 ^ 1259023032), StringTable.Literals.Get(-1823481638 >> 2 ^ -455872260), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1934837560 ^ -58347561 ^ 1881678247), StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877526517), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-683060594 ^ -683146998), StringTable.Literals.Get(-646960901 ^ -646963151), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1800842756 ^ 1967986520 ^ -505053306), StringTable.Literals.Get(~670886250 ^ -670948777), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1177364652 ^ -1177320266), StringTable.Literals.Get(1555230232 ^ 1555228370), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(413525131 ^ 413457669), StringTable.Literals.Get(-178779634 ^ -178700596), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(285478004 >> 1 ^ 142824062), StringTable.Literals.Get(-18035821 ^ -979777655 ^ 997524688), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                // This lookup applies to Bourse only; under Coin the block ends after the four
                // shared lookups.
                if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse && DatabaseHelper.IsValueUsed(StringTable.Literals.Get(464647934 ^ 464565402), StringTable.Literals.Get(127484263 ^ 127432101), id))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(~-1517491025 ^ 1517438964), StringTable.Literals.Get(-598888845 << 5 ^ -1984575830), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Reached when no rule refused the id, including under editions that none of the
            // blocks name.
            return true;
        }
        /// <summary>
        /// Follows the same pattern as HasReportReferences with its own pair of Literals texts. It
        /// opens the connection, runs one scalar query with the id inserted twice, closes
        /// MainConnection, and returns result &gt; 0. The same rule applies: the scalar must be a
        /// boxed int for the cast to succeed.
        /// </summary>
        static private bool HasEntryReferences(int id)
        {
            ValdaLor.Code.Utils.OpenConnection();
            int result = (int)DatabaseHelper.ExecuteScalar2(StringTable.Literals.Get(-2007248931 ^ -2007328039) + id.ToString() + StringTable.Literals.Get(15838435 >> 2 ^ 4013740) + id.ToString());
            DatabaseHelper.MainConnection.Close();
            if (result > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Runs non-query statements through ExecuteNonQuery2 in source order and reports nothing
        /// back: no return value, no message, and no check of what each statement did. Unlike the
        /// helpers above, it makes no Utils.OpenConnection call of its own. Example: under
        /// Accounting it runs nine statements. These are the two leading ones, the non-AS
        /// alternative, the accounting statement, the broad-list statement and the four trailing
        /// ones. Under AS it runs ten, because the Loan/AS statement is added.
        /// </summary>
        public static void ApplySoftwareMenus()
        {
            // These two statements run first under every edition.
            DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(-364134193 ^ -364210821));
            DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(1884884044 ^ 1884838470));
            // Exactly one of these two statements runs: the first under AS, the second under every
            // other edition, including editions named nowhere else.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(-795505434 ^ -795551046));
            }
            else
            {
                DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(1182377641 >> 6 ^ 18395228));
            }
            // Only Accounting, AccountingPlus and AS run this statement.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(1720772552 ^ 1720824056));
            }
            // Factor, Asset, Order, the accounting editions and AS run this statement. Loan,
            // Finance, Check, Inventory, Bourse and Coin do not.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(-598888845 << 5 ^ -1984652994));
            }
            // Only Loan and AS run this statement.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(-683060594 ^ -683145978));
            }
            // These four statements run under every edition and always after the edition-specific
            // ones.
            DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(-1860331354 << 3 ^ -1997696380));
            DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(-1606368053 >> 1 ^ -803129979));
            DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(unchecked(-(-1364712873)) ^ 1364624829));
            DatabaseHelper.ExecuteNonQuery2(StringTable.Literals.Get(-925756064 ^ -925676244));
        }
        /// <summary>
        /// No check here depends on SelectedSoftware: id 1 is refused, then the same chain runs
        /// under every edition. HasOperationReferences sits in the middle of the chain. Its query
        /// runs only after the four lookups before it found nothing, and the two lookups after it
        /// run only if it returned false.
        /// </summary>
        public static bool ValidateOperationAccess(int id)
        {
            // Refused before any database work, under every edition.
            if (id == 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-79998827 ^ -80079867), StringTable.Literals.Get(-618777728 ^ -618775734), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // This lookup and the three after it run under every edition, in order. The first hit
            // decides the message.
            if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1489876675 << 6 ^ -862775334), StringTable.Literals.Get(-683060594 ^ -683144646), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(642608331 - -794681014) ^ 1437209411), StringTable.Literals.Get(-1860331354 << 3 ^ -1997746694), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(unchecked(1789956882 - 575139303) ^ 1214905345), StringTable.Literals.Get(1822044661 ^ 1822124353), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(1822044661 ^ 1822124215), StringTable.Literals.Get(-1665784936 ^ -1665782958), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(520918053 << 4 ^ -255321094), StringTable.Literals.Get(-1570555027 ^ -1570610215), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-925756064 ^ -925676378), StringTable.Literals.Get(1254629674 ^ 2122639389 ^ 877445629), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-925756064 ^ -925675744), StringTable.Literals.Get(unchecked(-(-494691200)) ^ 494753746), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(unchecked(-861511294 - -1999717393) ^ 1138163661), StringTable.Literals.Get(237023035 ^ 237021169), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // The combined query is reached only after the four plain lookups above returned false
            // for this id.
            if (HasOperationReferences(id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-364134193 ^ -364209641), StringTable.Literals.Get(-683060594 ^ -683058620), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // Runs only if HasOperationReferences returned false. The unchecked wrapper affects
            // only the constant arithmetic inside the condition.
            if (unchecked(DatabaseHelper.IsValueUsed(StringTable.Literals.Get(-1533890150 + 283895017 ^ -1249913131), StringTable.Literals.Get(-1709031939 + 1764918371 ^ 55941844), id)))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(-1963510064 ^ -1963561580), StringTable.Literals.Get(1258977694 ^ 1258975572), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // The final lookup in the chain; a hit here still returns false with its own message.
            if (DatabaseHelper.IsValueUsed(StringTable.Literals.Get(1884884044 ^ 1884837864), StringTable.Literals.Get(285478004 >> 1 ^ 142827150), id))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.Literals.Get(464647934 ^ 464563642), StringTable.Literals.Get(974587590 ^ 974589452), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            // Reached only when every lookup and the combined query found nothing for the id.
            return true;
        }
        /// <summary>
        /// Follows the same pattern as the other two helpers with its own Literals texts. It opens
        /// the connection, joins text, id, text and id into one query, casts the scalar to int,
        /// closes MainConnection, and returns true only for a positive count.
        /// </summary>
        static private bool HasOperationReferences(int id)
        {
            ValdaLor.Code.Utils.OpenConnection();
            // The id is inserted twice as its decimal string, between and after the two looked-up
            // texts.
            int result = (int)DatabaseHelper.ExecuteScalar2(StringTable.Literals.Get(-111060934 ^ -111148048) + id.ToString() + StringTable.Literals.Get(-2051490221 ^ -2051415541) + id.ToString());
            DatabaseHelper.MainConnection.Close();
            if (result > 0)
            {
                return true;
            }

            return false;
        }
    }
}
