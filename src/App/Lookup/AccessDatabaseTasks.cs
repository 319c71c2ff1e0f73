/*
 * Runs maintenance steps against an OleDb database through the MainConnection shared from
 * DatabaseHelper, taking every command text from StringTable2.StringTable.Lookup2 with a constant
 * key. EnsureSchema opens and closes that connection itself. RunStartupMigrations opens it with
 * ValdaLor.Code.Utils.OpenConnection, runs its steps in a fixed order, and closes it at the end,
 * so CheckLegacyColumn can assume an open connection. ApplyVersionUpdates reads the stored version
 * once and calls each update whose threshold that version falls below. BuildReport only builds
 * text and touches no connection.
 */
namespace App.Lookup
{
    partial class AccessDatabaseTasks : Database.Maintenance.DatabaseHelper
    {
        /// <summary>
        /// Opens MainConnection, so it must be called while that connection is closed, because
        /// OleDbConnection.Open throws if the connection is already open.
        /// </summary>
        public static void EnsureSchema()
        {
            Database.Maintenance.DatabaseHelper.MainConnection.Open();
            // The scalar is unboxed straight to int, so the query must return a boxed Int32. A
            // null or any other type makes the cast throw before the comparison runs.
            if ((int)new System.Data.OleDb.OleDbCommand(StringTable2.StringTable.Lookup2(691132387 ^ 691246043), Database.Maintenance.DatabaseHelper.MainConnection).ExecuteScalar() == 0)
            {
                // Runs only when the first scalar returned 0, so a second call to EnsureSchema
                // skips it once the scalar is no longer 0.
                new System.Data.OleDb.OleDbCommand(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332508765), Database.Maintenance.DatabaseHelper.MainConnection).ExecuteNonQuery();
            }
            // This check is independent of the first one. Both pairs are evaluated on every call,
            // in this order, whether or not the first command ran.
            if ((int)new System.Data.OleDb.OleDbCommand(StringTable2.StringTable.Lookup2(-2056243023 ^ -2056094045), Database.Maintenance.DatabaseHelper.MainConnection).ExecuteScalar() == 0)
            {
                new System.Data.OleDb.OleDbCommand(StringTable2.StringTable.Lookup2(-664621423 ^ -664737775), Database.Maintenance.DatabaseHelper.MainConnection).ExecuteNonQuery();
            }
            // Closing here hands the connection back closed, so a caller that needs it afterwards
            // must open it again.
            Database.Maintenance.DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// Returns one string built left to right from alternating pieces. There is a Lookup2 text,
        /// then a BuildStatement result for a pair of Lookup2 texts, then another Lookup2 text, for
        /// 28 BuildStatement calls in all. Each key is a constant expression (xor, shift, add,
        /// negation or complement of literals), so it is fixed at compile time. Some separator keys
        /// appear more than once, for example -1457249936 ^ -1457101272 after the first and seventh
        /// calls. Reordering the lines changes the order of the output.
        /// </summary>
        public static string BuildReport()
        {
            return StringTable2.StringTable.Lookup2(-1125710762 ^ -1125825670)
                + BuildStatement(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190488326), StringTable2.StringTable.Lookup2(9031849 ^ 9148391)) + StringTable2.StringTable.Lookup2(-1457249936 ^ -1457101272)
                + BuildStatement(StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588927126), StringTable2.StringTable.Lookup2(742088190 ^ 741939852)) + StringTable2.StringTable.Lookup2(-1255741211 ^ -1255886915)
                + BuildStatement(StringTable2.StringTable.Lookup2(-607325066 ^ -607279058), StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731474545)) + StringTable2.StringTable.Lookup2(297763347 ^ 297649483)
                + BuildStatement(StringTable2.StringTable.Lookup2(-1078188147 ^ -1078101173), StringTable2.StringTable.Lookup2(-2010080951 ^ -2009932091)) + StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585614515)
                + BuildStatement(StringTable2.StringTable.Lookup2(-1432625342 ^ -1432714764), StringTable2.StringTable.Lookup2(545179590 ^ 545030254)) + StringTable2.StringTable.Lookup2(-1517188674 ^ -1517039898)
                + BuildStatement(StringTable2.StringTable.Lookup2(730095703 ^ 730152827), StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435825790)) + StringTable2.StringTable.Lookup2(~-634742482 ^ 634855817)
                + BuildStatement(StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6012260), StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51504966)) + StringTable2.StringTable.Lookup2(-1457249936 ^ -1457101272)
                + BuildStatement(StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32763752), StringTable2.StringTable.Lookup2(1038698295 ^ 1038814997)) + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730791528)
                + BuildStatement(StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59402285), StringTable2.StringTable.Lookup2(~1937898827 ^ -1938011398)) + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080722924)
                + BuildStatement(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595999647), StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133584014)) + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643199048)
                + BuildStatement(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415471106), StringTable2.StringTable.Lookup2(244919069 ^ 245064563)) + StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491285026)
                + BuildStatement(StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935310469), StringTable2.StringTable.Lookup2(-1170450040 ^ -1170337292)) + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643199048)
                + BuildStatement(StringTable2.StringTable.Lookup2(2083407048 ^ 2083464986), StringTable2.StringTable.Lookup2(~1950041113 ^ -1949895828)) + StringTable2.StringTable.Lookup2(297763347 ^ 297649483)
                + BuildStatement(StringTable2.StringTable.Lookup2(-2056243023 ^ -2056168491), StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237118492)) + StringTable2.StringTable.Lookup2(-522773462 ^ -522888334)
                + BuildStatement(StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784767347), StringTable2.StringTable.Lookup2(~1950041113 ^ -1949895860)) + StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32557372)
                + BuildStatement(StringTable2.StringTable.Lookup2(2119356491 ^ 2119414457), StringTable2.StringTable.Lookup2(-1432625342 ^ -1432774780)) + StringTable2.StringTable.Lookup2(-884483533 + -407305430 ^ -1291675131)
                + BuildStatement(StringTable2.StringTable.Lookup2(2119356491 ^ 2119414925), StringTable2.StringTable.Lookup2(-522773462 ^ -522889996)) + StringTable2.StringTable.Lookup2(-118033059 ^ -118181371)
                + BuildStatement(StringTable2.StringTable.Lookup2(41454543 + -1413993817 ^ -1372466640), StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308958482)) + StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491755378)
                + BuildStatement(StringTable2.StringTable.Lookup2(-1517188674 ^ -1517235170), StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237118864)) + StringTable2.StringTable.Lookup2(2119356491 ^ 2119210771)
                + BuildStatement(StringTable2.StringTable.Lookup2(1883453594 ^ 1883399860), StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573055107)) + StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982140776)
                + BuildStatement(StringTable2.StringTable.Lookup2(unchecked(347806221 + unchecked(-1436245487)) ^ -1088497318), StringTable2.StringTable.Lookup2(348852848 ^ 348740394)) + StringTable2.StringTable.Lookup2(730095703 ^ 730212111)
                + BuildStatement(StringTable2.StringTable.Lookup2(~-634742482 ^ 634651499), StringTable2.StringTable.Lookup2(-1366920404 ^ -1367066018)) + StringTable2.StringTable.Lookup2(1984809768 ^ 1984924784)
                + BuildStatement(StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731663137), StringTable2.StringTable.Lookup2(unchecked(-634888021) ^ -634771167)) + StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5806662)
                + BuildStatement(StringTable2.StringTable.Lookup2(1078350760 ^ 1078408464), StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491755934)) + StringTable2.StringTable.Lookup2(-729601527 ^ -729715375)
                + BuildStatement(StringTable2.StringTable.Lookup2(228443958 ^ 228368498), StringTable2.StringTable.Lookup2(-1834888706 ^ -1834772448)) + StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415404646)
                + BuildStatement(StringTable2.StringTable.Lookup2(unchecked(-1725192970) ^ -1725250760), StringTable2.StringTable.Lookup2(unchecked(387309567 << 6) ^ -982141382)) + StringTable2.StringTable.Lookup2(unchecked(-1710557888) ^ -1710706152)
                + BuildStatement(StringTable2.StringTable.Lookup2(-728225929 + -839235714 ^ -1567422791), StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935236681)) + StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935233797)
                + BuildStatement(StringTable2.StringTable.Lookup2(2119356491 ^ 2119415937), StringTable2.StringTable.Lookup2(421746434 ^ 421600544)) + StringTable2.StringTable.Lookup2(347806221 + -1436245487 ^ -1088554170)
                + BuildStatement(StringTable2.StringTable.Lookup2(~595789524 ^ -595749465), StringTable2.StringTable.Lookup2(1334450061 ^ 1334336957)) + StringTable2.StringTable.Lookup2(1642814435 ^ 1642664353);
        }

        /// <summary>
        /// Each threshold is a Lookup2 text handed to IsVersionLower together with the stored
        /// version. Any number of the nine blocks can run on one call, and they always run in the
        /// order listed here.
        /// </summary>
        public static void ApplyVersionUpdates()
        {
            // The version is read only once, before any update runs. An update that changes the
            // stored version therefore does not affect which later blocks run during this call;
            // every test uses this earlier value.
            string version = Database.Maintenance.DatabaseHelper.GetDatabaseVersion();
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(version, StringTable2.StringTable.Lookup2(1348571757 ^ 1348720691)))
            {
                // ApplyPreDebtorPatch comes first, so it runs before every other update whose
                // threshold is also above the stored version.
                ApplyPreDebtorPatch();
            }
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(version, StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645769689)))
            {
                ApplyReceiptUpdates();
            }
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(version, StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491756204)))
            {
                ApplyLedgerUpdates();
            }
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(version, StringTable2.StringTable.Lookup2(-442908773 ^ -442764017)))
            {
                ApplyStatementUpdates();
            }
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(version, StringTable2.StringTable.Lookup2(1334450061 ^ 1334336811)))
            {
                ApplyMenuUpdates();
            }
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(version, StringTable2.StringTable.Lookup2(-1125710762 ^ -1125822738)))
            {
                // The InitializeSchemaV1 to V4 calls come after the five Apply calls and are
                // tested against their own thresholds, so they can run in the same pass as those
                // updates.
                InitializeSchemaV1();
            }
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(version, StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643198422)))
            {
                InitializeSchemaV2();
            }
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(version, StringTable2.StringTable.Lookup2(1926490467 ^ 1926341567)))
            {
                InitializeSchemaV3();
            }
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(version, StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415401940)))
            {
                InitializeSchemaV4();
            }
        }

        /// <summary>
        /// The steps run one after another on a single open connection, and every step after
        /// OpenConnection relies on it being open. The connection is not reopened between steps.
        /// </summary>
        public static void RunStartupMigrations()
        {
            ValdaLor.Code.Utils.OpenConnection();
            Database.Maintenance.DatabaseHelper.EnsureTableExists();
            SyncFilesFromDatabase();
            CheckLegacyColumn();
            RepairAndReloadAccess();
            // Closes the connection opened above, so the method leaves it closed when every step
            // returns normally.
            Database.Maintenance.DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// Reads a value from the database, falls back to a Lookup2 default when the read fails,
        /// and compares it with a threshold. Below that threshold it probes with a second command
        /// and runs two commands only when the probe throws.
        /// </summary>
        private static void CheckLegacyColumn()
        {

            // This default is kept when the query below throws, and also when it returns null,
            // because ToString on null then throws inside the same try.
            string param = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491635832);
            var _cmd = new System.Data.OleDb.OleDbCommand(StringTable2.StringTable.Lookup2(548073628 ^ 547928974), Database.Maintenance.DatabaseHelper.MainConnection);
            // The empty catch hides every failure of the read, so a database without the queried
            // value is treated as holding the default.
            try
            {
                param = _cmd.ExecuteScalar().ToString();
            }
            catch { }
            // When IsVersionLower returns false for param against this threshold, nothing else in
            // the method runs.
            if (Database.Maintenance.DatabaseHelper.IsVersionLower(param, StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982141686)))
            {
                var flag = false;
                // The probe's result is discarded. Only whether executing it throws matters.
                _cmd = new System.Data.OleDb.OleDbCommand(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819559532), Database.Maintenance.DatabaseHelper.MainConnection);
                try
                {
                    _cmd.ExecuteScalar();
                }
                catch
                {
                    // Any exception at all sets the flag, not just one particular error, so a
                    // failure for an unrelated reason also leads to the two commands below.
                    flag = true;
                }
                if (flag)
                {
                    // The two commands run through ExecuteNonQuery2 in this order, one after the
                    // other, and the second is issued right after the first returns.
                    Database.Maintenance.DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(930200866 ^ 930346724));
                    Database.Maintenance.DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935235119));
                }
            }
        }
    }
}
