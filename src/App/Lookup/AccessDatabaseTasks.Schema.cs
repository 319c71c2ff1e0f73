/*
 * Upgrades the Access lookup database in four schema steps. Each step backs up the database, opens
 * the connection, runs a fixed sequence of statements whose text comes from StringTable, and
 * closes MainConnection in a finally block. The V3 and V4 steps then seed rows through
 * SeedPageRecords and SeedFormRecords, which run on that still-open connection and number new rows
 * after the value of a scalar query. The file also exposes record checks that defer to
 * RecordChecks, and LoadSubjects, which reads ExtendedSubItem rows, optionally filtered by one
 * subject id.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

using App.Items;
using Database.Maintenance;

namespace App.Lookup
{
    internal partial class AccessDatabaseTasks : DatabaseHelper
    {
        /// <summary>
        /// First schema step: backup, open, three statements in order, then close.
        /// </summary>
        private static void InitializeSchemaV1()
        {
            try
            {
                // The backup is requested before the connection is opened and before any statement
                // runs, so it comes ahead of every change this step makes.
                CreateBackupInAppFolder(BackupKind.BeforeUpgrade, StringTable.Lookup2(-1627274707 << 2 ^ 2080744532), true);
                ValdaLor.Code.Utils.OpenConnection();

                // The statements run one after another. If one throws, the rest of the step is
                // skipped, the empty catch discards the exception, and statements that already ran
                // are not undone here.
                ExecuteNonQuery2(StringTable.Lookup2(~-1844887625 ^ 1844735142));
                ExecuteNonQuery2(StringTable.Lookup2(-1255741211 ^ -1255914099));
                ExecuteNonQuery2(StringTable.Lookup2(573681882 << 4 ^ 588882862));
            }
            catch (Exception)
            { }
            finally
            {
                // Runs whether the step finished or threw, so the connection opened above is
                // closed on both paths.
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Second schema step, with the same backup, open, run and close pattern, running seventeen
        /// statements in a fixed order.
        /// </summary>
        private static void InitializeSchemaV2()
        {
            try
            {
                CreateBackupInAppFolder(BackupKind.BeforeUpgrade, StringTable.Lookup2(228443958 ^ 228551042), true);
                ValdaLor.Code.Utils.OpenConnection();

                // Any exception from here to the end of the block stops the remaining statements
                // without being reported to the caller.
                ExecuteNonQuery2(StringTable.Lookup2(-1125710762 ^ -1125799276));
                ExecuteNonQuery2(StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774846600));
                ExecuteNonQuery2(StringTable.Lookup2(244919069 ^ 245073083));
                ExecuteNonQuery2(StringTable.Lookup2(548073628 ^ 547897520));
                ExecuteNonQuery2(StringTable.Lookup2(-2056243023 ^ -2056091645));
                ExecuteNonQuery2(StringTable.Lookup2(-1489958871 ^ -1489782369));
                ExecuteNonQuery2(StringTable.Lookup2(-1627274707 << 2 ^ 2080750094));
                ExecuteNonQuery2(StringTable.Lookup2(297763347 ^ 297611603));
                ExecuteNonQuery2(StringTable.Lookup2(1243677558 ^ 1243852976));
                ExecuteNonQuery2(StringTable.Lookup2(351298583 << 5 ^ -1643235668));
                ExecuteNonQuery2(StringTable.Lookup2(-1532040164 ^ -1532208946));
                ExecuteNonQuery2(StringTable.Lookup2(-1457249936 ^ -1457089496));
                ExecuteNonQuery2(StringTable.Lookup2(-1116577348 ^ -1116679070));
                ExecuteNonQuery2(StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149991495));
                ExecuteNonQuery2(StringTable.Lookup2(991211718 >> 6 ^ 15655947));
                ExecuteNonQuery2(StringTable.Lookup2(1334450061 ^ 1334354081));
                ExecuteNonQuery2(StringTable.Lookup2(1642814435 ^ 1642720325));
            }
            catch (Exception)
            { }
            finally
            {
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Third schema step. It runs eight statements and then seeds page records inside the same
        /// try block.
        /// </summary>
        private static void InitializeSchemaV3()
        {
            try
            {
                CreateBackupInAppFolder(BackupKind.BeforeUpgrade, StringTable.Lookup2(-1834888706 ^ -1834784290), true);
                ValdaLor.Code.Utils.OpenConnection();

                ExecuteNonQuery2(StringTable.Lookup2(-1731314867 << 2 ^ 1664767258));
                ExecuteNonQuery2(StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491743362));
                ExecuteNonQuery2(StringTable.Lookup2(-1517188674 ^ -1517080536));
                ExecuteNonQuery2(StringTable.Lookup2(-2056243023 ^ -2056092069));
                ExecuteNonQuery2(StringTable.Lookup2(~1950041113 ^ -1949926752));
                ExecuteNonQuery2(StringTable.Lookup2(930200866 ^ 930316136));
                ExecuteNonQuery2(StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415438032));
                ExecuteNonQuery2(StringTable.Lookup2(-2070451564 ^ -2070565714));

                // Called while the connection from OpenConnection is still open and before the
                // finally block closes MainConnection. An exception from the seeding is discarded
                // like one from the statements above.
                SeedPageRecords();
            }
            catch (Exception)
            { }
            finally
            {
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Inserts five rows, numbering them on from the current scalar result. It does not open or
        /// close the connection itself, so it depends on the caller having opened MainConnection
        /// first.
        /// </summary>
        private static void SeedPageRecords()
        {
            OleDbCommand command = new OleDbCommand(StringTable.Lookup2(351298583 << 5 ^ -1643232176), MainConnection);
            // Fallback start id, used when the scalar query throws or its result cannot be cast to
            // int.
            int nextId = 1;
            try
            {
                // For example, a scalar result of 7 gives nextId 8, so the five inserts below use
                // ids 8 through 12. A DBNull result fails the cast and leaves nextId at 1.
                nextId = (int)command.ExecuteScalar() + 1;
            }
            catch
            { }

            // Template for each insert. Every call below fills it with seven arguments: the id,
            // three looked-up strings, and three booleans.
            string insertFormat = StringTable.Lookup2(-671886171 ^ -672051399);

            // nextId++ passes the current id and then advances it, so each row gets the next
            // number. string.Format writes the booleans as "False" and "True".
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(1926490467 ^ 1926311535), StringTable.Lookup2(-1612147698 ^ -1612040106), false, StringTable.Lookup2(387309567 << 6 ^ -981992592), false, true));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(~-2065560286 ^ 2065642993), StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558276675), false, StringTable.Lookup2(-1612147698 ^ -1612148546), false, true));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567577687), StringTable.Lookup2(1926490467 ^ 1926317371), false, StringTable.Lookup2(-442758292 << 4 ^ 1505800816), false, true));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(380356943 ^ 380178113), StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326915864), false, StringTable.Lookup2(889421835 ^ 889423035), false, true));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(228443958 ^ 228524278), StringTable.Lookup2(2083407048 ^ 2083317904), false, StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567462843), false, true));
        }

        /// <summary>
        /// Fourth schema step. It runs one statement and then seeds form records in the same try
        /// block, so a failure in either part is discarded and the connection is still closed.
        /// </summary>
        private static void InitializeSchemaV4()
        {
            try
            {
                CreateBackupInAppFolder(BackupKind.BeforeUpgrade, StringTable.Lookup2(294726543 ^ -1062654092 ^ -784678125), true);
                ValdaLor.Code.Utils.OpenConnection();

                ExecuteNonQuery2(StringTable.Lookup2(297763347 ^ 297616869));

                SeedFormRecords();
            }
            catch (Exception)
            { }
            finally
            {
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Inserts twenty rows on the connection the caller left open. Each row gets a sequential
        /// id and two looked-up strings, starting after the scalar result as SeedPageRecords does.
        /// </summary>
        private static void SeedFormRecords()
        {
            OleDbCommand command = new OleDbCommand(StringTable.Lookup2(1818851914 >> 1 ^ 909538645), MainConnection);
            int nextId = 1;
            try
            {
                // The same fallback applies here: if the query throws or the cast fails, numbering
                // starts at 1.
                nextId = (int)command.ExecuteScalar() + 1;
            }
            catch
            { }

            string insertFormat = StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156488087);

            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(387941899 ^ 387786451), StringTable.Lookup2(1249911370 ^ 1250093702)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(1814884123 ^ 1814973983), StringTable.Lookup2(244919069 ^ 245097425)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(294726543 ^ -1062654092 ^ -784685621), StringTable.Lookup2(unchecked(-(-994077217)) ^ 994222829)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(-1255741211 ^ -1255913077), StringTable.Lookup2(-1517188674 ^ -1517076110)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(-522773462 ^ -522863226), StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326925188)));
            // Its second argument uses the same lookup expression as the second argument on the
            // row at 158, so both rows receive the same text there.
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(-1905052234 >> 2 ^ -476156787), StringTable.Lookup2(-700508925 << 3 ^ -1308991276)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372449670), StringTable.Lookup2(691132387 ^ 691216175)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(-1116577348 ^ -1116683268), StringTable.Lookup2(-1761139742 ^ -1761219794)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(351298583 << 5 ^ -1643241324), StringTable.Lookup2(65346761 >> 1 ^ 32523944)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850240027), StringTable.Lookup2(1818851914 >> 1 ^ 909538793)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(357530169 ^ 357423417), StringTable.Lookup2(-412943771 >> 3 ^ -51472512)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(297763347 ^ 297607471), StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573022585)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086910855), StringTable.Lookup2(387309567 << 6 ^ -982173940)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(387309567 << 6 ^ -982165092), StringTable.Lookup2(867187413 ^ 867365401)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149185081), StringTable.Lookup2(712108258 ^ 712187950)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(1728190951 ^ 1728102229), StringTable.Lookup2(-700508925 << 3 ^ -1308991276)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291682885), StringTable.Lookup2(1038698295 ^ 1038847995)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(-1246767378 << 1 ^ 1801259106), StringTable.Lookup2(~-1844887625 ^ 1844709508)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(867187413 ^ 867343555), StringTable.Lookup2(-2028777786 >> 6 ^ -31554057)));
            ExecuteNonQuery2(string.Format(insertFormat, nextId++, StringTable.Lookup2(-794325316 ^ -794474906), StringTable.Lookup2(~1950041113 ^ -1949928662)));
        }

        /// <summary>
        /// Passes the id straight to RecordChecks.IsPresent and returns its answer unchanged.
        /// </summary>
        public static bool IsEntryPresent(int id)
        {
            return RecordChecks.IsPresent(id);
        }

        /// <summary>
        /// Passes the id straight to RecordChecks.IsEnabled and returns its answer unchanged.
        /// </summary>
        public static bool IsEntryEnabled(int id)
        {
            return RecordChecks.IsEnabled(id);
        }

        /// <summary>
        /// Reads subject rows into ExtendedSubItem objects. A subId of 0 or less appends no filter,
        /// so the query runs without one.
        /// </summary>
        public static List<ExtendedSubItem> LoadSubjects(int subId)
        {
            string filter = "";
            if (subId > 0)
            {
                // The id is concatenated onto the filter text. For example, subId 5 gives the
                // looked-up prefix followed by "5".
                filter = StringTable.Lookup2(-1896047627 >> 3 ^ -237151620) + subId.ToString();
            }

            List<ExtendedSubItem> items = new List<ExtendedSubItem>();
            ValdaLor.Code.Utils.OpenConnection();

            // The query text is the looked-up base statement followed directly by the filter, so
            // the filter text must supply any separator it needs.
            OleDbDataReader reader = new OleDbCommand(StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491602504) + filter, MainConnection).ExecuteReader();
            while (reader.Read())
            {
                string notes = "";
                // Notes is chosen by the first matching test: the first column test sets one text,
                // the second is checked only if the first fails, and if neither matches Notes
                // stays empty.
                if (reader[StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126075420)].ToString() == StringTable.Lookup2(-118033059 ^ -118210657))
                {
                    notes = StringTable.Lookup2(-1246767378 << 1 ^ 1801283350);
                }
                else if (reader[StringTable.Lookup2(-1896047627 >> 3 ^ -237151790)].ToString() == StringTable.Lookup2(65346761 >> 1 ^ 32523442))
                {
                    notes = StringTable.Lookup2(712108258 ^ 712188418);
                }

                // SubID is cast straight to int, so a value of another type in that column throws
                // here. Code, SubName and Description are trimmed, while Remarks is kept as read.
                ExtendedSubItem item = new ExtendedSubItem()
                {
                    SubID = (int)reader[StringTable.Lookup2(351298583 << 5 ^ -1643215762)],
                    Code = reader[StringTable.Lookup2(548073628 ^ 547895920)].ToString().Trim(),
                    SubName = reader[StringTable.Lookup2(-1432625342 ^ -1432808018)].ToString().Trim(),
                    Description = reader[StringTable.Lookup2(-533453086 ^ -533271538)].ToString().Trim(),
                    Remarks = reader[StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133597684)].ToString(),
                    Notes = notes
                };
                items.Add(item);
            }

            // The reader is closed before the connection, and both are closed only after every row
            // has been read.
            reader.Close();
            MainConnection.Close();
            return items;
        }
    }
}
