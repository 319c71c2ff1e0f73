/*
 * Schema-update routines for the application's database, plus a case-insensitive lookup into the
 * user access form list. Each Apply method follows the same sequence: it makes a before-update
 * backup, opens the connection, then runs a fixed series of statements fetched from the string
 * table by numeric key. Any exception stops the remaining statements and is discarded by an empty
 * catch. The finally block then closes MainConnection. Callers therefore get no signal of which
 * statements ran.
 */
using System;
using Database.Maintenance;
using ValdaLor.Classes;

namespace App.Lookup
{
    internal partial class AccessDatabaseTasks : DatabaseHelper
    {
        /// <summary>
        /// Returns the position in UserAccess.AccessForms of the first form whose trimmed name
        /// equals a, ignoring case, or -1 when none matches. Only the form name is trimmed, not a,
        /// so "Sales " in the list matches "sales" but not " sales". Both a and each examined form
        /// name must be non-null, because ToLower is called on them.
        /// </summary>
        static int FindAccessFormIndex(string a)
        {
            int index = Array.FindIndex(UserAccess.AccessForms, delegate (AccessForm af)
           {
               String afn = af.Name.Trim();
               return afn.ToLower().Equals(a.ToLower());
           });

            return index;
        }

        /// <summary>
        /// The backup is taken before the connection is opened, so it is complete before any
        /// statement runs.
        /// </summary>
        public static void ApplyPreDebtorPatch()
        {
            try
            {
                CreateBackupInAppFolder(BackupKind.BeforeUpdate, StringTable2.StringTable.Lookup2(157430), true);
                ValdaLor.Code.Utils.OpenConnection();
                // The statements run in key order. If one throws, the later ones are skipped, but
                // those already executed are not rolled back by this method.
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(157444));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(157566));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(157686));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(157770));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(157908));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(158042));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(158180));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(158322));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(158460));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(158604));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(158752));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(158896));
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after every statement has succeeded and also after a caught exception, so
                // the connection is closed whether or not the patch completed.
                MainConnection.Close();
            }

            // This runs after the try block regardless of outcome, so PreDebtor becomes 1 even if
            // a statement failed. Save persists the flag, and the following Read reloads
            // DisplayData from what was just saved.
            ValdaLor.Code.Utils.DisplayData.PreDebtor = 1;
            ValdaLor.Code.Utils.DisplayData.Save();
            ValdaLor.Code.Utils.DisplayData.Read();
        }

        /// <summary>
        /// Same backup, open, execute and close sequence as the pre-debtor patch, but no flag is
        /// recorded afterwards.
        /// </summary>
        public static void ApplyReceiptUpdates()
        {
            try
            {
                CreateBackupInAppFolder(BackupKind.BeforeUpdate, StringTable2.StringTable.Lookup2(159050), true);
                ValdaLor.Code.Utils.OpenConnection();

                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(159064));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(159186));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(161278));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(161382));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(161486));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(161598));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(161712));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(161826));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(163026));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(163136));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(163246));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(156444));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(163466));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(163576));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(163686));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(163796));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(164900));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(165056));

                // This return still passes through the finally block, so the connection is closed
                // on the success path too.
                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Runs its ledger statements in the fixed order below. A failure at any step skips the
        /// rest, and the finally block still closes the connection.
        /// </summary>
        public static void ApplyLedgerUpdates()
        {
            try
            {
                CreateBackupInAppFolder(BackupKind.BeforeUpdate, StringTable2.StringTable.Lookup2(165212), true);
                ValdaLor.Code.Utils.OpenConnection();

                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(165226));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(165348));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(165524));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(165648));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(165772));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(165896));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(166020));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(166112));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(166200));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(166288));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(166376));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(166464));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(166624));

                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Same pattern as the other update methods: backup, open, execute in sequence, then close
        /// in finally. Nothing is recorded to show that it ran.
        /// </summary>
        public static void ApplyStatementUpdates()
        {
            try
            {
                CreateBackupInAppFolder(BackupKind.BeforeUpdate, StringTable2.StringTable.Lookup2(166784), true);
                ValdaLor.Code.Utils.OpenConnection();

                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(166798));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(166920));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(167014));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(167164));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(167374));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(167630));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(168710));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(168788));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(168908));

                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Unlike the public update methods, this one is private and does extra work after its
        /// statements.
        /// </summary>
        private static void ApplyMenuUpdates()
        {
            try
            {
                CreateBackupInAppFolder(BackupKind.BeforeUpdate, StringTable2.StringTable.Lookup2(169052), true);
                ValdaLor.Code.Utils.OpenConnection();

                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(169066));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(169188));
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(169938));

                // These two calls run only if all three statements above succeeded, and they run
                // before the finally block closes MainConnection. Moving them after the try would
                // place them after the close.
                CreateTablet_i751();
                WriteSequence();
                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                MainConnection.Close();
            }
        }
    }
}
