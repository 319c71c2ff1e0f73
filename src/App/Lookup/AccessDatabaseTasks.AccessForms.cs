/*
 * Runs version-gated maintenance on an OleDb database through the inherited MainConnection. Each
 * public step first reads a stored version with a scalar query and acts only when IsVersionLower
 * reports it below a threshold. SyncFilesFromDatabase turns three settings rows into a multi-row
 * value list, inserts it only when a count query returns zero, then copies five files inside the
 * app directory. RepairAndReloadAccess probes with a query and, only if that probe throws, backs
 * up, runs a statement, calls ReportAccessFormUsage and runs a second statement.
 * ReportAccessFormUsage links each stored row to an entry in UserAccess.AccessForms by keyword.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

namespace App.Lookup
{
	internal partial class AccessDatabaseTasks : Database.Maintenance.DatabaseHelper
	{
		private static void SyncFilesFromDatabase()
		{
			// The default stays in place when the scalar query throws, and also when it returns
			// null, because ToString on null throws and the empty catch swallows that too.
			string text = StringTable2.StringTable.Lookup2(-247109128 ^ -246996232);
			OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(-1710557888 ^ -1710703022), Database.Maintenance.DatabaseHelper.MainConnection);
			try
			{
				text = oleDbCommand.ExecuteScalar().ToString();
			}
			catch
			{
			}
			if (Database.Maintenance.DatabaseHelper.IsVersionLower(text, StringTable2.StringTable.Lookup2(1642814435 ^ 1642665823)))
			{
				char[] array = new char[]
				{
					'#'
				};
				oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(-1348755488 + 1192421019 ^ -156448079), Database.Maintenance.DatabaseHelper.MainConnection);
				OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
				// Read's result is never checked, so the query must return at least three rows in
				// order. The first gives text2, the second a '#'-separated list of at least 44
				// fields, and the third a SepRows list of at least nine entries.
				oleDbDataReader.Read();
				string text2 = oleDbDataReader[StringTable2.StringTable.Lookup2(889421835 ^ 889421087)].ToString();
				oleDbDataReader.Read();
				string[] array2 = oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595972233)].ToString().Split(array);
				bool flag = array2[7] == StringTable2.StringTable.Lookup2(545179590 ^ 545184658);
				bool flag2 = array2[42] == StringTable2.StringTable.Lookup2(-533453086 ^ -533448010);
				bool flag3 = array2[43] == StringTable2.StringTable.Lookup2(~1736524703 ^ -1736531916);
				oleDbDataReader.Read();
				string[] array3 = oleDbDataReader[StringTable2.StringTable.Lookup2(1078350760 ^ 1078374076)].ToString().Split(ValdaLor.Code.Utils.SepRows, StringSplitOptions.None);
				// A first entry that is not an integer throws FormatException here, and nothing in
				// this method catches it.
				int num = int.Parse(array3[0]);
				oleDbDataReader.Close();
				string text3 = StringTable2.StringTable.Lookup2(491623126 - -305845115 ^ 797443213);
				string text4 = StringTable2.StringTable.Lookup2(9031849 ^ 9015647);
				// The three Format calls take the same argument layout. text3 separates fields and
				// text4 starts every row after the first. The first two rows use the odd entries
				// 1, 3, 5 and 7, and the third row uses the even entries 2, 4, 6 and 8. For
				// example, with array3 = [5, a, b, c, d, e, f, g, h], the first two rows carry a,
				// c, e, g and the third carries b, d, f, h, all with num 5.
				string text5 = string.Format(StringTable2.StringTable.Lookup2(722281374 + 97391484 ^ 819680764), new object[]
				{
					flag,
					text3,
					num,
					text3,
					array3[1],
					text3,
					array3[3],
					text3,
					array3[5],
					text3,
					array3[7],
					text3,
					flag3,
					text3,
					flag2,
					text3,
					text2
				});
				text5 += string.Format(StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354058726), new object[]
				{
					text4,
					flag,
					text3,
					num,
					text3,
					array3[1],
					text3,
					array3[3],
					text3,
					array3[5],
					text3,
					array3[7],
					text3,
					flag3,
					text3,
					flag2,
					text3,
					text2
				});
				text5 += string.Format(StringTable2.StringTable.Lookup2(-1710557888 ^ -1710704582), new object[]
				{
					text4,
					flag,
					text3,
					num,
					text3,
					array3[2],
					text3,
					array3[4],
					text3,
					array3[6],
					text3,
					array3[8],
					text3,
					flag3,
					text3,
					flag2,
					text3,
					text2
				});
				// These two fixed rows put five text3 separators in a row, which leaves four empty
				// fields between the fixed values.
				text5 = text5 + text4 + StringTable2.StringTable.Lookup2(1334450061 ^ 1334336119) + text3 + StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086732265) + text3 + text3 + text3 + text3 + text3 + StringTable2.StringTable.Lookup2(1249911370 ^ 1250062256) + text3 + StringTable2.StringTable.Lookup2(-1489958871 ^ -1489812013) + text3;
				text5 = text5 + text4 + StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126106954) + text3 + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664676192) + text3 + text3 + text3 + text3 + text3 + StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664786638) + text3 + StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32555934) + text3;
				// The cast throws if the count comes back as anything other than a boxed Int32.
				// Because the insert runs only when the count is zero, a later run after rows
				// exist skips it.
				if ((int)Database.Maintenance.DatabaseHelper.ExecuteScalar2(StringTable2.StringTable.Lookup2(-442908773 ^ -442764909)) == 0)
				{
					Database.Maintenance.DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15604919) + text5 + StringTable2.StringTable.Lookup2(-1116577348 ^ -1116721492));
				}
				// Each copy overwrites its target. All five copies share one try, so the first
				// failing copy silently skips the ones after it.
				try
				{
					File.Copy(AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 560331950), AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-466206838 ^ -466199058), true);
					File.Copy(AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585616627), AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(1078350760 ^ 1078342100), true);
					File.Copy(AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-522773462 ^ -522890446), AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(~83055647 ^ -83048076), true);
					File.Copy(AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491757362), AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-466206838 ^ -466199258), true);
					File.Copy(AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-328072437 ^ -328184813), AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622255876), true);
				}
				catch
				{
				}
			}
		}

		private static void RepairAndReloadAccess()
		{
			string text = StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190324362);
			OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(348852848 ^ 348739938), Database.Maintenance.DatabaseHelper.MainConnection);
			try
			{
				text = oleDbCommand.ExecuteScalar().ToString();
			}
			catch
			{
			}
			if (Database.Maintenance.DatabaseHelper.IsVersionLower(text, StringTable2.StringTable.Lookup2(-328072437 ^ -328184795)))
			{
				// The flag is set only when the probe query throws. A successful probe means
				// nothing is repaired.
				bool flag = false;
				oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585616599), Database.Maintenance.DatabaseHelper.MainConnection);
				try
				{
					oleDbCommand.ExecuteScalar();
				}
				catch
				{
					flag = true;
				}
				if (flag)
				{
					// The backup is taken before the first statement, and ReportAccessFormUsage
					// runs between the two statements.
					Database.Maintenance.DatabaseHelper.Backup(Database.Maintenance.DatabaseHelper.BackupKind.BeforeUpdate, false);
					Database.Maintenance.DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237118214));
					AccessDatabaseTasks.ReportAccessFormUsage();
					Database.Maintenance.DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(-1255741211 ^ -1255884067));
				}
			}
		}

		/// <summary>
		/// All rows are read and the reader is closed before any write is issued on the same
		/// connection.
		/// </summary>
		private static void ReportAccessFormUsage()
		{
			List<AccessDatabaseTasks.AccessFormRow> list = new List<AccessDatabaseTasks.AccessFormRow>();
			OleDbDataReader oleDbDataReader = new OleDbCommand(StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927036673), Database.Maintenance.DatabaseHelper.MainConnection).ExecuteReader();
			while (oleDbDataReader.Read())
			{
				// Id and PageSize must parse as integers, or the method throws partway through.
				list.Add(new AccessDatabaseTasks.AccessFormRow
				{
					Id = int.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(1655295272 ^ 1655414678)].ToString()),
					PageSize = int.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133747372)].ToString()),
					Keyword = oleDbDataReader[StringTable2.StringTable.Lookup2(380356943 ^ 380214173)].ToString()
				});
			}
			oleDbDataReader.Close();
			int num = 0;
			using (List<AccessDatabaseTasks.AccessFormRow>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					AccessDatabaseTasks.AccessFormRow accessFormRow = enumerator.Current;
					// A negative index means no matching access form. That row is skipped and does
					// not advance num.
					int num2 = AccessDatabaseTasks.FindAccessFormIndex(accessFormRow.Keyword);
					if (num2 >= 0)
					{
						ValdaLor.Classes.AccessForm accessForm = ValdaLor.Classes.UserAccess.AccessForms[num2];
						// num numbers only the matched rows, starting at 1. For example, matched,
						// unmatched, matched rows produce statements numbered 1 and 2, and each
						// statement also passes the constant 1 as its last argument.
						num++;
						Database.Maintenance.DatabaseHelper.ExecuteNonQuery2(string.Format(StringTable2.StringTable.Lookup2(1442047641 ^ 1441903743), new object[]
						{
							num,
							accessFormRow.PageSize,
							accessForm.Id,
							accessForm.Tag,
							1
						}));
					}
				}
			}
		}
	}
}
