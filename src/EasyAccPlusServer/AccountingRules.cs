/*
 * Holds edition-specific rules for an accounting database. It builds display labels from optional
 * parts and reports whether an id is still referenced in tables tied to the selected edition. It
 * also compares a stored balance against an amount and runs fixed batches of SQL at startup and on
 * update. The two label builders read flags from DisplayData and append a part only when its flag
 * equals 2 and its text is not empty. IsBalanceBelow leaves its results in two static fields,
 * which keep their values until the next call overwrites them.
 */
namespace AccountingRules
{
    using AppState;
    using Database.Maintenance;
    using StringTable2;
    using System;
    using System.Data.OleDb;

    internal class SoftwareChecks : DatabaseHelper
    {
        /// <summary>
        /// Balance read by IsBalanceBelow from the first result row. It is shared by every caller,
        /// so it always holds the last call's value.
        /// </summary>
        public static double CurrentBalance;
        /// <summary>
        /// Second balance read by IsBalanceBelow. IsBalanceBelow subtracts it from CurrentBalance
        /// before comparing.
        /// </summary>
        public static double PreviousBalance;

        /// <summary>
        /// Appends subName and then groupName after name, each preceded by a separator from the
        /// string table. A null part passes the != "" test and adds only its separator. For
        /// example, if only FactorSelectSub is 2, the inputs "A", "B", "C" give "A" + separator +
        /// "B".
        /// </summary>
        public static string BuildDisplayName(string name, string subName, string groupName)
        {
            string str = name;
            if ((ValdaLor.Code.Utils.DisplayData.FactorSelectSub == 2) && (subName != ""))
            {
                str = str + StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291747485) + subName;
            }
            if ((ValdaLor.Code.Utils.DisplayData.FactorSelectGroup == 2) && (groupName != ""))
            {
                str = str + StringTable.Lookup2(-2070451564 ^ -2070493014) + groupName;
            }
            return str;
        }

        /// <summary>
        /// Builds the label in a fixed order: group, then subGroup, then name, then serial, then
        /// tableNo. group and subGroup come before name, each followed by its own separator. serial
        /// is placed between an opening and a closing string. tableNo is added last, after a text
        /// replacement. With every flag at 2, the result has the shape group, sep, subGroup, sep,
        /// name, open, serial, close, prefix, tableNo.
        /// </summary>
        public static string BuildFullLabel(string name, string subGroup, string group, string serial, string tableNo)
        {
            string label = "";
            if ((ValdaLor.Code.Utils.DisplayData.FactorGroup == 2) && (group != ""))
            {
                label = label + group + StringTable.Lookup2(561009114 ^ 561116132);
            }
            if ((ValdaLor.Code.Utils.DisplayData.FactorSubGroup == 2) && (subGroup != ""))
            {
                label = label + subGroup + StringTable.Lookup2(1984809768 ^ 1984719126);
            }
            label += name;
            if ((ValdaLor.Code.Utils.DisplayData.FactorSerial == 2) && (serial != ""))
            {
                label = label + StringTable.Lookup2(-522773462 ^ -522770100) + serial + StringTable.Lookup2(~-426912845 ^ 426908624);
            }
            if ((ValdaLor.Code.Utils.DisplayData.FactorTableNo == 2) && (tableNo != ""))
            {
                // Before tableNo is appended, each occurrence of one table string in it is
                // replaced by another.
                label = label + StringTable.Lookup2(-442758292 << 4 ^ 1505756046)
                    + tableNo.Replace(StringTable.Lookup2(561009114 ^ 560998614), StringTable.Lookup2(~83055647 ^ -83091794));
            }
            return label;
        }

        /// <summary>
        /// All four keys are resolved through the string table. The first two give the table and
        /// field that IsValueUsed searches for id. On a hit it shows an information box built from
        /// the last two keys and returns true. Otherwise it returns false and shows nothing.
        /// </summary>
        private static bool ReportIfUsed(int tableKey, int fieldKey, int messageKey, int captionKey, int id)
        {
            if (!DatabaseHelper.IsValueUsed(StringTable.Lookup2(tableKey), StringTable.Lookup2(fieldKey), id))
            {
                return false;
            }
            ValdaLor.Controls.MessageBoxFa.Show(StringTable.Lookup2(messageKey), StringTable.Lookup2(captionKey), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
            return true;
        }

        /// <summary>
        /// Returns true when no check for the current edition finds id, and false on the first hit.
        /// Editions can fall into several groups: AccountingPlus and AS appear in the first two,
        /// and AS and Asset in the last. Their checks therefore run group after group in the order
        /// shown. An edition named in no group returns true without querying.
        /// </summary>
        public static bool ValidateSoftwareUsage(int id)
        {
            var software = ProgramSettings.SelectedSoftware;

            if (software == ValdaLor.Classes.Constants.Softwares.Accounting
                || software == ValdaLor.Classes.Constants.Softwares.AccountingPlus
                || software == ValdaLor.Classes.Constants.Softwares.Factor
                || software == ValdaLor.Classes.Constants.Softwares.Asset
                || software == ValdaLor.Classes.Constants.Softwares.Taxpayer
                || software == ValdaLor.Classes.Constants.Softwares.AS)
            {
                // The || operator stops at the first ReportIfUsed that returns true. Only one
                // message is shown, and the later tables are not queried.
                if (ReportIfUsed(~595789524 ^ -595764381, -(-994077217) ^ 994129639, 357530169 ^ 357488743, unchecked(1992409283 + 810777029) ^ -1491780484, id)
                    || ReportIfUsed(686290097 + 1045331550 ^ 1731711449, 297763347 ^ 297721557, 1365481352 ^ 1365390694, -1348755488 + 1192421019 ^ -156335985, id)
                    || ReportIfUsed(1655295272 ^ 1655205546, ~-1491170171 ^ 1491087292, 1418345285 + -1906453591 ^ -488002192, -(-1878420041) ^ 1878420669, id)
                    || ReportIfUsed(244919069 ^ 244879157, 2083407048 ^ 2083461134, -1170450040 ^ -1170342456, -700508925 << 3 ^ -1309102356, id))
                {
                    return false;
                }
            }

            // Inventory-related checks. They also run for AccountingPlus and AS after the first
            // group passes.
            if (software == ValdaLor.Classes.Constants.Softwares.AccountingPlus
                || software == ValdaLor.Classes.Constants.Softwares.Inventory
                || software == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (ReportIfUsed(-603101847 ^ -1603503916 ^ 2086706847, -(-1878420041) ^ 1878472335, -1902196576 >> 5 ^ -59420017, -1420702437 << 6 ^ -730644428, id)
                    || ReportIfUsed(-(-994077217) ^ 994175379, 41454543 + -1413993817 ^ -1372460368, 555039978 + 1117945169 ^ 1672879883, -1612147698 ^ -1612147974, id)
                    || ReportIfUsed(730095703 ^ 730195045, -826427665 ^ -826480087, 561009114 ^ 561116236, -466206838 ^ -466208386, id)
                    || ReportIfUsed(-1905052234 >> 2 ^ -476231259, 1999451688 ^ -1784735234 ^ -491556080, 351298583 << 5 ^ -1643305746, -764666117 ^ -764667889, id)
                    || ReportIfUsed(1818851914 >> 1 ^ 909450147, -466206838 ^ -466132148, -1837293849 ^ 809648812 ^ -1572930833, 930200866 ^ 930200534, id)
                    || ReportIfUsed(1883453594 ^ 1883414420, -247109128 ^ -247188162, -1116577348 ^ -1116486000, -1532040164 ^ -1532040472, id)
                    || ReportIfUsed(-1761139742 ^ -1761195090, 991211718 >> 6 ^ 15535621, -1455774207 ^ -1455750759, 1984809768 ^ 1984810460, id)
                    || ReportIfUsed(555039978 + 1117945169 ^ 1672876601, -729601527 ^ -729647409, 1655295272 ^ 1655204528, 1818851914 >> 1 ^ 909425617, id)
                    || ReportIfUsed(-700508925 << 3 ^ -1309032238, 491623126 - -305845115 ^ 797522583, 324725232 ^ -1191572174 ^ -1415492382, -328072437 ^ -328071681, id)
                    || ReportIfUsed(742088190 ^ 742054866, -412943771 >> 3 ^ -51575926, -1366920404 ^ -1366828276, -2028777786 >> 6 ^ -31700017, id))
                {
                    return false;
                }
            }

            // Order has a single check and returns false only when it finds id.
            if (software == ValdaLor.Classes.Constants.Softwares.Order
                && ReportIfUsed(-1432625342 ^ -1432717508, 555039978 + 1117945169 ^ 1672931069, -603101847 ^ -1603503916 ^ 2086712613, -328072437 ^ -328071681, id))
            {
                return false;
            }

            if (software == ValdaLor.Classes.Constants.Softwares.Bourse)
            {
                if (ReportIfUsed(-1612147698 ^ -1612106170, -118033059 ^ -117986917, ~1937898827 ^ -1937790032, 534317242 + 240422650 ^ 774738240, id)
                    || ReportIfUsed(-764666117 ^ -764560339, 867187413 ^ 867264019, 1598480113 << 3 ^ -97034520, 244919069 ^ 244919785, id))
                {
                    return false;
                }
            }

            if (software == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                if (ReportIfUsed(387309567 << 6 ^ -982081162, 227547877 >> 5 ^ 7199761, 1488330827 ^ -2052301730 ^ -585378543, 561009114 ^ 561010478, id)
                    || ReportIfUsed(686290097 + 1045331550 ^ 1731669027, -(-994077217) ^ 994129639, 347806221 + -1436245487 ^ -1088547458, 1875642110 >> 1 ^ 937821579, id)
                    || ReportIfUsed(-1420702437 << 6 ^ -730720138, 534317242 + 240422650 ^ 774651400, -(-1107389721) ^ 1107346637, -1612147698 ^ -1612147974, id)
                    || ReportIfUsed(1365481352 ^ 1365428388, 991211718 >> 6 ^ 15596415, 889421835 ^ 889334325, -1078188147 ^ -1078189703, id))
                {
                    return false;
                }
            }

            // Asset and AS reach this last check only if their earlier groups found nothing.
            if (software == ValdaLor.Classes.Constants.Softwares.Asset
                || software == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (ReportIfUsed(-522773462 ^ -522817234, -1420702437 << 6 ^ -730719738, -(1725192970) ^ -1725307092, 1334450061 ^ 1334448505, id))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// When filterId is 0, the three filter fragments stay empty and the query is unfiltered.
        /// Otherwise each fragment is a table prefix followed by filterId. filterA is repeated in
        /// several parts of the concatenated SQL, and id closes the statement. The method returns
        /// CurrentBalance - PreviousBalance &lt; amount. For example, 500 and 200 with amount 400
        /// give 300 &lt; 400, which is true.
        /// </summary>
        public static bool IsBalanceBelow(int id, int filterId, double amount)
        {
            string filterA = "";
            string filterB = "";
            string filterC = "";
            if (filterId != 0)
            {
                filterA = StringTable.Lookup2(-1532040164 ^ -1532010638) + filterId.ToString();
                filterB = StringTable.Lookup2(-(634888021) ^ -634793153) + filterId.ToString();
                filterC = StringTable.Lookup2(-2028777786 >> 6 ^ -31588729) + filterId.ToString();
            }
            // The flag returned here goes back to CloseConnectionIfOpened after the reader is
            // closed, so these two calls work as a pair.
            bool opened = DatabaseHelper.EnsureConnectionOpen();
            string sql = string.Concat(new string[]
            {
                StringTable.Lookup2(-464329321 + 1110244882 ^ 645812301), filterA,
                StringTable.Lookup2(227547877 >> 5 ^ 7157511), filterA,
                StringTable.Lookup2(573681882 << 4 ^ 588952786), filterA,
                StringTable.Lookup2(-1170450040 ^ -1170349218), filterA,
                StringTable.Lookup2(1038698295 ^ 1038678789), filterA,
                StringTable.Lookup2(1073497069 ^ 1073610359), filterB,
                StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126127984), filterC,
                StringTable.Lookup2(-190555045 >> 5 ^ -5971142), filterA,
                StringTable.Lookup2(-607325066 ^ -607307962), filterA,
                StringTable.Lookup2(227547877 >> 5 ^ 7160949), id.ToString()
            });
            OleDbDataReader reader = new OleDbCommand(sql, DatabaseHelper.MainConnection).ExecuteReader();
            // Both fields are reset before reading. A query with no rows then leaves both at 0
            // instead of the previous call's values, and the method returns 0 < amount.
            CurrentBalance = 0;
            PreviousBalance = 0;
            if (reader.HasRows)
            {
                reader.Read();
                // Only the first row is read. Both columns must convert to text that double.Parse
                // accepts under the current culture. DBNull becomes an empty string, which Parse
                // rejects with a FormatException.
                CurrentBalance = double.Parse(reader[StringTable.Lookup2(~1736524703 ^ -1736476172)].ToString());
                PreviousBalance = double.Parse(reader[StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291773699)].ToString());
            }
            // The reader is closed before the connection is released, because an open reader keeps
            // the connection busy.
            reader.Close();
            DatabaseHelper.CloseConnectionIfOpened(opened);
            return CurrentBalance - PreviousBalance < amount;
        }

        /// <summary>
        /// Runs a fixed series of non-query statements chosen by edition, in the order listed.
        /// Bourse and Coin run one edition-specific statement and two shared ones, then return.
        /// Order runs four and returns. Every other edition runs four common statements, and
        /// Inventory, AccountingPlus and AS run three more.
        /// </summary>
        public static void RunStartupTasks()
        {
            var software = ProgramSettings.SelectedSoftware;
            if (software == ValdaLor.Classes.Constants.Softwares.Bourse || software == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                string query = StringTable.Lookup2(548073628 ^ 548101590);
                if (software == ValdaLor.Classes.Constants.Softwares.Coin)
                {
                    // Coin swaps the first statement. The two statements after it are the same as
                    // for Bourse.
                    query = StringTable.Lookup2(-729601527 ^ -729643099);
                }
                DatabaseHelper.ExecuteNonQuery2(query);
                query = StringTable.Lookup2(-(-1107389721) ^ 1107346185);
                DatabaseHelper.ExecuteNonQuery2(query);
                query = StringTable.Lookup2(1073497069 ^ 1073606033);
                DatabaseHelper.ExecuteNonQuery2(query);
                // Returning here keeps Bourse and Coin out of the general batch below.
                return;
            }
            if (software == ValdaLor.Classes.Constants.Softwares.Order)
            {
                DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(351298583 << 5 ^ -1643303920));
                DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(712108258 ^ 712001448));
                DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(1418345285 + -1906453591 ^ -488005290));
                DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(-2070451564 ^ -2070488408));
                return;
            }
            // Reached by every edition except Bourse, Coin and Order.
            DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(-729601527 ^ -729638265));
            DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(491623126 - -305845115 ^ 797562513));
            DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(2119356491 ^ 2119393645));
            DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(65346761 >> 1 ^ 32710958));
            if (software == ValdaLor.Classes.Constants.Softwares.Inventory
                || software == ValdaLor.Classes.Constants.Softwares.AccountingPlus
                || software == ValdaLor.Classes.Constants.Softwares.AS)
            {
                DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(-2056243023 ^ -2056156927));
                DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(-2031213979 - -1845085182 ^ -186230897));
                DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(~-1844887625 ^ 1844933206));
            }
        }

        /// <summary>
        /// One statement runs for every edition, and Inventory, AccountingPlus and AS then run two
        /// more, in this order.
        /// </summary>
        public static void RunUpdateTasks()
        {
            DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(722281374 + 97391484 ^ 819627334));
            var software = ProgramSettings.SelectedSoftware;
            if (software == ValdaLor.Classes.Constants.Softwares.Inventory
                || software == ValdaLor.Classes.Constants.Softwares.AccountingPlus
                || software == ValdaLor.Classes.Constants.Softwares.AS)
            {
                DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(-1905052234 >> 2 ^ -476217401));
                DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(1814884123 ^ 1814912487));
            }
        }
    }
}
