/*
 * Static data-access helpers over shared OleDb connections: existence checks, inserts and updates
 * built from field lists, sequence and document-number generation, version and license checks,
 * startup validation, and file backup and repair. Almost every query runs on MainConnection. Some
 * methods open and close it themselves through Utils.OpenConnection and MainConnection.Close.
 * Others, such as InsertRecord, UpdateFieldsByKey, GetNextSequence, GenerateFactorNumber and the
 * ExecuteNonQuery2/ExecuteScalar2 wrappers, expect the caller to have opened it. The
 * isConnectionOpen flags and the EnsureConnectionOpen/CloseConnectionIfOpened pair let nested
 * calls leave an outer caller's connection open. InitializeConnection can replace MainConnection
 * and AppDirectory, so later queries and backup paths follow whichever database it picked.
 */
namespace Database.Maintenance;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyAccPlusServer.Backup;
using ValdaLor.Classes;
using static ValdaLor.Classes.Constants;
using ValdaLor.Code;
using static ValdaLor.Code.SMS;
using ValdaLor.Controls;

internal partial class DatabaseHelper
{
	/// <summary>
	/// Built once from lookup fragments, the configured database name and a settings value when the
	/// type initializes. Static initializers run in textual order, so this field must stay above
	/// the two connections that read it, or they would be built with a null string. Later changes
	/// to the settings do not reach connections already created from it.
	/// </summary>
	private static string ConnectionString = StringTable2.StringTable.Lookup2(443150) + AppState.ProgramSettings.DatabaseName + StringTable2.StringTable.Lookup2(20146) + AppState.ProgramSettings.LookupTextNine;

	/// <summary>
	/// Shared by nearly every method here and opened and closed around each use.
	/// InitializeConnection swaps in a connection to the server database when IsLocalMode is set.
	/// </summary>
	public static OleDbConnection MainConnection = new OleDbConnection(ConnectionString);

	/// <summary>
	/// Always uses the local connection string, even after MainConnection is swapped. It is used
	/// only to read the server settings and to clear local data.
	/// </summary>
	public static OleDbConnection LocalConnection = new OleDbConnection(ConnectionString);

	/// <summary>
	/// Filled by LoadLocalServerSettings and used as a path prefix for the server database file.
	/// </summary>
	public static string ServerName = "";

	/// <summary>
	/// When true, MainConnection targets the server database, and backups copy the server database
	/// file and use the server program name in the folder name.
	/// </summary>
	public static bool IsLocalMode;

	/// <summary>
	/// Compared in CheckVersionForEdition; a code that matches no branch there leaves the required
	/// version empty, and that check then returns true.
	/// </summary>
	public static string EditionCode;

	/// <summary>
	/// Returns the first field whose SubID equals subId, or the default value when none does; a
	/// null array throws.
	/// </summary>
	public static DBField FindFieldBySubId(int subId, DBField[] fields)
	{
		return fields.FirstOrDefault((DBField field) => field.SubID == subId);
	}

	/// <summary>
	/// Linear scan returning the first matching position, or -1. For example, SubIDs [5, 7, 7] with
	/// subId 7 give 1.
	/// </summary>
	public static int IndexOfSubId(int subId, DBField[] fields)
	{
		for (int i = 0; i < fields.Length; i++)
		{
			if (fields[i].SubID == subId)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// The short RecordExists/RecordExists2 overloads only forward to the ten-argument forms,
	/// passing null for unused column/value pairs and false for isConnectionOpen so the callee
	/// opens and closes the connection itself.
	/// </summary>
	public static bool RecordExists(string table, string column, string value, string idColumn, int excludeId)
	{
		return RecordExists(table, column, value, null, null, idColumn, excludeId, false);
	}

	public static bool RecordExists(string table, string column, string value, string idColumn, int excludeId, bool isConnectionOpen)
	{
		return RecordExists(table, column, value, null, null, idColumn, excludeId, isConnectionOpen);
	}

	public static bool RecordExists2(string table, string column, string value, string column2, string value2, string idColumn, int excludeId)
	{
		return RecordExists2(table, column, value, column2, value2, null, null, idColumn, excludeId, false);
	}

	/// <summary>
	/// The names cross here: this RecordExists overload calls the RecordExists2 query form, and the
	/// RecordExists2 overload below calls RecordExists. Which query text is produced therefore
	/// depends on the overload picked, not on the method name.
	/// </summary>
	public static bool RecordExists(string table, string column, string value, string column2, string value2, string idColumn, int excludeId, bool isConnectionOpen)
	{
		return RecordExists2(table, column, value, column2, value2, null, null, idColumn, excludeId, isConnectionOpen);
	}

	public static bool RecordExists2(string table, string column, string value, string column2, string value2, string column3, string value3, string idColumn, int excludeId)
	{
		return RecordExists2(table, column, value, column2, value2, column3, value3, idColumn, excludeId, false);
	}

	/// <summary>
	/// Builds the query text around table and column, adds one condition per non-null column/value
	/// pair, and optionally excludes one id. It returns true as soon as the reader reports any row.
	/// A pair is used only when both its column and its value are non-null.
	/// </summary>
	public static bool RecordExists2(string table, string column, string value, string column2, string value2, string column3, string value3, string idColumn, int excludeId, bool isConnectionOpen)
	{
		bool flag = false;
		string text = StringTable2.StringTable.Lookup2(437248) + table + StringTable2.StringTable.Lookup2(437280) + column + StringTable2.StringTable.Lookup2(437298);
		if (column2 != null && value2 != null)
		{
			text = text + StringTable2.StringTable.Lookup2(101764) + column2 + StringTable2.StringTable.Lookup2(437322);
		}
		if (column3 != null && value3 != null)
		{
			text = text + StringTable2.StringTable.Lookup2(101764) + column3 + StringTable2.StringTable.Lookup2(437346);
		}
		// The id is concatenated as an integer. A negative excludeId means no exclusion; a value
		// such as 12 skips the row with id 12, so a record being edited does not count as its own
		// duplicate.
		if (excludeId >= 0)
		{
			text = text + StringTable2.StringTable.Lookup2(101764) + idColumn + StringTable2.StringTable.Lookup2(437370) + excludeId;
		}
		// The connection is opened only when the caller has not already opened it, and is closed
		// further down under the same flag.
		if (!isConnectionOpen)
		{
			Utils.OpenConnection();
		}
		OleDbCommand oleDbCommand = new OleDbCommand(text, MainConnection);
		// OleDb binds parameters by position, not by name, so the values must be added in the same
		// order and under the same null tests that added their conditions to the text.
		oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(437382), value);
		if (column2 != null && value2 != null)
		{
			oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(437398), value2);
		}
		if (column3 != null && value3 != null)
		{
			oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(437416), value3);
		}
		OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
		// Only presence matters; no row is read.
		if (oleDbDataReader.HasRows)
		{
			flag = true;
		}
		oleDbDataReader.Close();
		if (!isConnectionOpen)
		{
			MainConnection.Close();
		}
		return flag;
	}

	public static bool RecordExists(string table, string column, string value, string column2, string value2, string idColumn, int excludeId)
	{
		return RecordExists(table, column, value, column2, value2, null, null, idColumn, excludeId, false);
	}

	public static bool RecordExists2(string table, string column, string value, string column2, string value2, string idColumn, int excludeId, bool isConnectionOpen)
	{
		return RecordExists(table, column, value, column2, value2, null, null, idColumn, excludeId, isConnectionOpen);
	}

	public static bool RecordExists(string table, string column, string value, string column2, string value2, string column3, string value3, string idColumn, int excludeId)
	{
		return RecordExists(table, column, value, column2, value2, column3, value3, idColumn, excludeId, false);
	}

	/// <summary>
	/// Same steps as RecordExists2 but with different joining fragments around the conditions. When
	/// no id is excluded, a closing parenthesis is appended in place of the exclusion clause.
	/// </summary>
	public static bool RecordExists(string table, string column, string value, string column2, string value2, string column3, string value3, string idColumn, int excludeId, bool isConnectionOpen)
	{
		bool flag = false;
		string text = StringTable2.StringTable.Lookup2(437248) + table + StringTable2.StringTable.Lookup2(437434) + column + StringTable2.StringTable.Lookup2(437298);
		if (column2 != null && value2 != null)
		{
			text = text + StringTable2.StringTable.Lookup2(105986) + column2 + StringTable2.StringTable.Lookup2(437322);
		}
		if (column3 != null && value3 != null)
		{
			text = text + StringTable2.StringTable.Lookup2(105986) + column3 + StringTable2.StringTable.Lookup2(437346);
		}
		if (excludeId >= 0)
		{
			text = text + StringTable2.StringTable.Lookup2(437456) + idColumn + StringTable2.StringTable.Lookup2(437370) + excludeId;
		}
		else text += ")";
		if (!isConnectionOpen)
		{
			Utils.OpenConnection();
		}
		OleDbCommand oleDbCommand = new OleDbCommand(text, MainConnection);
		oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(437382), value);
		if (column2 != null && value2 != null)
		{
			oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(437398), value2);
		}
		if (column3 != null && value3 != null)
		{
			oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(437416), value3);
		}
		OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
		if (oleDbDataReader.HasRows)
		{
			flag = true;
		}
		oleDbDataReader.Close();
		if (!isConnectionOpen)
		{
			MainConnection.Close();
		}
		return flag;
	}

	/// <summary>
	/// Adds one named parameter for a field, unboxing its value to the CLR type that its DataType
	/// implies. Ignore fields add nothing. Unboxing needs the exact boxed type, so for example a
	/// long stored in an Integer field throws InvalidCastException.
	/// </summary>
	private static void AddParameter(OleDbCommand command, DBQueryField field)
	{
		if (field.DataType == DBDataType.Ignore)
		{
			return;
		}
		// Null and DBNull are both sent as DBNull before the switch, so none of the casts below
		// ever sees null.
		if (field.Value == DBNull.Value || field.Value == null)
		{
			command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(66674) + field.Name, DBNull.Value);
			return;
		}
		// DataTypes without a case here, such as DateTime and Now, add no parameter. InsertRecord
		// and UpdateFieldsByKey write those values inline, unless the value is DBNull, in which
		// case a placeholder is written and the DBNull branch above fills it.
		switch (field.DataType)
		{
		case DBDataType.String:
		case DBDataType.StringTrim:
			command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(66674) + field.Name, (string)field.Value);
			break;
		case DBDataType.Integer:
			command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(66674) + field.Name, (int)field.Value);
			break;
		case DBDataType.Double:
			command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(66674) + field.Name, (double)field.Value);
			break;
		case DBDataType.Date:
			command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(66674) + field.Name, (DateTime)field.Value);
			break;
		case DBDataType.Boolean:
			command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(66674) + field.Name, (bool)field.Value);
			break;
		}
	}

	/// <summary>
	/// Returns the command's scalar result plus one; for example, 41 gives 42. Any failure,
	/// including a DBNull result on an empty table that cannot be cast to int, leaves the default
	/// of 1. MainConnection must already be open.
	/// </summary>
	public static int GetNextSequence(string table, string column)
	{
		OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(195878) + column + StringTable2.StringTable.Lookup2(437474) + table, MainConnection);
		int num = 1;
		try
		{
			num = (int)oleDbCommand.ExecuteScalar() + 1;
		}
		catch
		{
		}
		return num;
	}

	/// <summary>
	/// Treats fields[0] as the key column. It stores the next sequence value into that field before
	/// inserting, then returns the value that was used.
	/// </summary>
	public static int InsertWithNextId(List<DBQueryField> fields, string table)
	{
		Utils.OpenConnection();
		int num = GetNextSequence(table, fields[0].Name);
		fields[0].Value = num;
		InsertRecord(fields, table);
		MainConnection.Close();
		return num;
	}

	/// <summary>
	/// Builds matching column and value lists, then adds parameters in list order. Both lists are
	/// trimmed with Substring(2), so each piece starts with a two-character joiner. If the list
	/// holds no non-Ignore fields, the empty text makes Substring throw. MainConnection must
	/// already be open.
	/// </summary>
	public static void InsertRecord(List<DBQueryField> fields, string table)
	{
		string text = "";
		string text2 = "";
		foreach (DBQueryField item in fields)
		{
			if (item.DataType == DBDataType.Ignore)
			{
				continue;
			}
			// Non-null DateTime values are formatted straight into the SQL text and Now fields get
			// a fixed fragment, so neither needs a parameter. Every other field gets a placeholder
			// named after the field.
			if (item.Value != DBNull.Value && item.DataType == DBDataType.DateTime)
			{
				text = text + StringTable2.StringTable.Lookup2(183102) + item.Name;
				text2 = text2 + StringTable2.StringTable.Lookup2(437492) + ((DateTime)item.Value).ToString(StringTable2.StringTable.Lookup2(437502)) + StringTable2.StringTable.Lookup2(51754);
			}
			else if (item.Value != DBNull.Value && item.DataType == DBDataType.Now)
			{
				text = text + StringTable2.StringTable.Lookup2(183102) + item.Name;
				text2 += StringTable2.StringTable.Lookup2(437544);
			}
			else
			{
				text = text + StringTable2.StringTable.Lookup2(183102) + item.Name;
				text2 = text2 + StringTable2.StringTable.Lookup2(437562) + item.Name;
			}
		}
		OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(196542) + table + StringTable2.StringTable.Lookup2(13670) + text.Substring(2) + StringTable2.StringTable.Lookup2(437572) + text2.Substring(2) + StringTable2.StringTable.Lookup2(14236), MainConnection);
		// Both loops walk the same list and skip the same Ignore fields, so parameters line up
		// with placeholders by position.
		foreach (DBQueryField item2 in fields)
		{
			AddParameter(oleDbCommand, item2);
		}
		oleDbCommand.ExecuteNonQuery();
	}

	/// <summary>
	/// Opens the connection around UpdateFieldsByKey and returns the number of rows affected.
	/// </summary>
	public static int UpdateRecord(List<DBQueryField> fields, string table)
	{
		Utils.OpenConnection();
		int result = UpdateFieldsByKey(fields, table);
		MainConnection.Close();
		return result;
	}

	/// <summary>
	/// fields[0] is the key and fields 1..n are the values to set. If only the key is present, the
	/// set list is empty and Substring(2) throws. MainConnection must already be open.
	/// </summary>
	public static int UpdateFieldsByKey(List<DBQueryField> fields, string table)
	{
		string text = "";
		for (int i = 1; i < fields.Count; i++)
		{
			if (fields[i].DataType != DBDataType.Ignore)
			{
				if (fields[i].Value != DBNull.Value && fields[i].DataType == DBDataType.DateTime)
				{
					string text2 = ((DateTime)fields[i].Value).ToString(StringTable2.StringTable.Lookup2(437502));
					text = text + StringTable2.StringTable.Lookup2(183102) + fields[i].Name + StringTable2.StringTable.Lookup2(437596) + text2 + StringTable2.StringTable.Lookup2(51754);
				}
				else if (fields[i].Value != DBNull.Value && fields[i].DataType == DBDataType.Now)
				{
					text = text + StringTable2.StringTable.Lookup2(248638) + fields[i].Name + StringTable2.StringTable.Lookup2(437608);
				}
				else
				{
					text = text + StringTable2.StringTable.Lookup2(183102) + fields[i].Name + StringTable2.StringTable.Lookup2(437628) + fields[i].Name;
				}
			}
		}
		// The key's placeholder comes after all the set placeholders in the text.
		OleDbCommand obj = new OleDbCommand(StringTable2.StringTable.Lookup2(437640) + table + StringTable2.StringTable.Lookup2(437658) + text.Substring(2) + StringTable2.StringTable.Lookup2(437280) + fields[0].Name + StringTable2.StringTable.Lookup2(437628) + fields[0].Name, MainConnection);
		for (int j = 1; j < fields.Count; j++)
		{
			AddParameter(obj, fields[j]);
		}
		// The key parameter is added last so that positional binding matches the text order.
		AddParameter(obj, fields[0]);
		return obj.ExecuteNonQuery();
	}

	/// <summary>
	/// Every field, Ignore ones included, is written into the text joined by one fragment, and
	/// Substring(4) drops the first joiner. The method opens and closes the connection itself and
	/// returns the number of affected rows.
	/// </summary>
	public static int UpdateTableRow(string table, List<DBQueryField> fields)
	{
		string text = "";
		foreach (DBQueryField item in fields)
		{
			text = text + StringTable2.StringTable.Lookup2(105986) + item.Name + StringTable2.StringTable.Lookup2(437628) + item.Name;
		}
		string cmdText = StringTable2.StringTable.Lookup2(437672) + table + StringTable2.StringTable.Lookup2(437280) + text.Substring(4);
		Utils.OpenConnection();
		OleDbCommand oleDbCommand = new OleDbCommand(cmdText, MainConnection);
		foreach (DBQueryField item2 in fields)
		{
			AddParameter(oleDbCommand, item2);
		}
		int result = oleDbCommand.ExecuteNonQuery();
		MainConnection.Close();
		return result;
	}

	/// <summary>
	/// Runs on MainConnection as it stands; the caller opens and closes it.
	/// </summary>
	public static int ExecuteNonQuery2(string query)
	{
		return new OleDbCommand(query, MainConnection).ExecuteNonQuery();
	}

	public static int ExecuteNonQueryLocal(string query)
	{
		return new OleDbCommand(query, LocalConnection).ExecuteNonQuery();
	}

	public static object ExecuteScalar2(string query)
	{
		return new OleDbCommand(query, MainConnection).ExecuteScalar();
	}

	/// <summary>
	/// Produces the next unused document number for a pattern. It finds the pattern by ID (index 0
	/// if none matches), derives a date window from the pattern's reset code, and picks a starting
	/// counter. It then formats candidates until one is not found in the table. For example, with
	/// no prior number in the window and Start 100, the counter is raised to 99 and the first
	/// candidate is formatted with 100.
	/// </summary>
	public static string GenerateFactorNumber(string typeColumn, string table, string dateColumn, string numberColumn, FactorPatterns pattern)
	{
		DateTime? fromDate = null;
		DateTime? toDate = null;
		int num = 0;
		for (int i = 0; i < AppState.ProgramSettings.BarcodePatterns.Length; i++)
		{
			if (AppState.ProgramSettings.BarcodePatterns[i].ID == (int)pattern)
			{
				num = i;
				break;
			}
		}
		int num2 = 1;
		int resetID = Pattern.GetResetID(AppState.ProgramSettings.BarcodePatterns[num].ResetCode);
		// Reset codes below 4 ask SetDates for day-only bounds. The switch maps reset IDs 0→1, 1
		// or 4→2, 2 or 5→3, 3 or 6→4 and 7→7; any other ID leaves mode 0.
		bool onlyDay = resetID < 4;
		int mode = 0;
		switch (resetID)
		{
		case 0:
			mode = 1;
			break;
		case 1:
		case 4:
			mode = 2;
			break;
		case 2:
		case 5:
			mode = 3;
			break;
		case 3:
		case 6:
			mode = 4;
			break;
		case 7:
			mode = 7;
			break;
		}
		Utils.SetDates(mode, ref fromDate, ref toDate, onlyDay);
		Pattern value = AppState.ProgramSettings.BarcodePatterns[num];
		value.TempNumber = value.MaxNumber;
		// A negative MaxNumber means no cached counter, so the start comes from a scalar query
		// over the rows in the date window. A result of 5 makes 6 the first candidate, and a
		// failed query starts from 0.
		if (AppState.ProgramSettings.BarcodePatterns[num].MaxNumber < 0)
		{
			OleDbCommand dateCmd = Utils.GetDateCmd(StringTable2.StringTable.Lookup2(437700) + table + StringTable2.StringTable.Lookup2(437474) + typeColumn + StringTable2.StringTable.Lookup2(437280) + StringTable2.StringTable.Lookup2(437730), dateColumn, fromDate, toDate);
			try
			{
				num2 = (int)dateCmd.ExecuteScalar();
			}
			catch
			{
				num2 = 0;
			}
		}
		else
		{
			bool flag = true;
			// The cached MaxNumber is reused only when MaxDate lies inside the window; a null
			// bound does not restrict. Otherwise the counter stays at 1.
			if (fromDate.HasValue && AppState.ProgramSettings.BarcodePatterns[num].MaxDate < fromDate)
			{
				flag = false;
			}
			if (toDate.HasValue && AppState.ProgramSettings.BarcodePatterns[num].MaxDate > toDate)
			{
				flag = false;
			}
			if (flag)
			{
				num2 = AppState.ProgramSettings.BarcodePatterns[num].MaxNumber + 1;
			}
		}
		// The counter is raised to Start-1 so that the increment in the loop gives at least Start.
		if (num2 < AppState.ProgramSettings.BarcodePatterns[num].Start - 1)
		{
			num2 = AppState.ProgramSettings.BarcodePatterns[num].Start - 1;
		}
		value.TempNumber = num2;
		string text;
		string previous = "";
		int num3;
		do
		{
			num2++;
			text = Pattern.GetFactorNumber(DateTime.Today, num2, AppState.ProgramSettings.BarcodePatterns[num].PatternCode);
			// Stops when two consecutive counters format to the same text, as with a pattern that
			// has no counter part, which would otherwise loop forever. That text is returned as
			// is.
			if (previous == text)
			{
				break;
			}
			previous = text;
			// The candidate text is placed inline in the query. A non-zero scalar means the number
			// is taken and the loop tries the next counter. A failed query leaves 0, which accepts
			// the candidate.
			OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(437700) + table + StringTable2.StringTable.Lookup2(437474) + typeColumn + StringTable2.StringTable.Lookup2(437280) + numberColumn + StringTable2.StringTable.Lookup2(437596) + text + StringTable2.StringTable.Lookup2(51754), MainConnection);
			num3 = 0;
			try
			{
				num3 = (int)oleDbCommand.ExecuteScalar();
			}
			catch
			{
			}
		}
		while (num3 != 0);
		return text;
	}

	public static bool IsValueUsed(string table, string column, int value)
	{
		return IsValueUsedExcluding(table, column, value, "");
	}

	/// <summary>
	/// extraCondition is appended raw to the query text; an empty string adds nothing. The method
	/// opens and closes the connection itself and returns true when the scalar is above zero.
	/// </summary>
	public static bool IsValueUsedExcluding(string table, string column, int value, string extraCondition)
	{
		Utils.OpenConnection();
		int num = (int)ExecuteScalar2(StringTable2.StringTable.Lookup2(437700) + table + StringTable2.StringTable.Lookup2(437750) + table + StringTable2.StringTable.Lookup2(437794) + column + StringTable2.StringTable.Lookup2(485060) + value + extraCondition);
		MainConnection.Close();
		return num > 0;
	}

	/// <summary>
	/// Uses System.Version ordering, where missing parts count as lower. For example, "1.2" is
	/// lower than "1.2.0", so IsVersionLower("1.2", "1.2.0") is true. Malformed text throws.
	/// </summary>
	public static bool IsVersionLower(string version, string minimumVersion)
	{
		Version version2 = new Version(minimumVersion);
		return new Version(version).CompareTo(version2) < 0;
	}

	/// <summary>
	/// When the running assembly is newer than the version stored in the database, the method runs
	/// a statement that includes the assembly version and returns true. A lower or equal version,
	/// or any failure, returns false. MainConnection must already be open.
	/// </summary>
	public static bool LogNewerAppVersion()
	{
		try
		{
			Version version = new Version((string)ExecuteScalar2(StringTable2.StringTable.Lookup2(437820)));
			Version version2 = Assembly.GetExecutingAssembly().GetName().Version;
			if (version2.CompareTo(version) > 0)
			{
				ExecuteNonQuery2(StringTable2.StringTable.Lookup2(8986) + version2?.ToString() + StringTable2.StringTable.Lookup2(437920));
				return true;
			}
		}
		catch
		{
		}
		return false;
	}

	/// <summary>
	/// Compares the assembly version with the stored version. If the assembly is newer, it shows a
	/// message and returns false. If it is older, it offers an update, and on Yes it checks for
	/// updates and exits; it returns false in both cases. Equal versions or any exception return
	/// true. Closing an already closed connection in finally does nothing, so the early closes are
	/// harmless.
	/// </summary>
	public static bool CheckAppVersion()
	{
		try
		{
			Utils.OpenConnection();
			Version version = new Version((string)ExecuteScalar2(StringTable2.StringTable.Lookup2(437820)));
			Version version2 = Assembly.GetExecutingAssembly().GetName().Version;
			if (version2.CompareTo(version) > 0)
			{
				MainConnection.Close();
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(437962) + version2?.ToString() + StringTable2.StringTable.Lookup2(438200) + version?.ToString(), StringTable2.StringTable.Lookup2(1780), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
			if (version2.CompareTo(version) < 0)
			{
				MainConnection.Close();
				if (MessageBoxFa.Show(StringTable2.StringTable.Lookup2(438260) + version2?.ToString() + StringTable2.StringTable.Lookup2(438200) + version?.ToString(), StringTable2.StringTable.Lookup2(1780), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
				{
					Utils.CheckUpdatesNet();
					Utils.ExitApp();
				}
				return false;
			}
		}
		catch
		{
		}
		finally
		{
			MainConnection.Close();
		}
		return true;
	}

	/// <summary>
	/// Maps EditionCode to a required minimum version; two branches map to the same lookup. If the
	/// required version is above the stored one, it shows a message and returns false. An unmatched
	/// code leaves the text empty, new Version("") throws, and the catch lets the method return
	/// true.
	/// </summary>
	public static bool CheckVersionForEdition()
	{
		try
		{
			string text = "";
			string editionCode = EditionCode;
			if (editionCode == StringTable2.StringTable.Lookup2(4660) || editionCode == StringTable2.StringTable.Lookup2(3970))
			{
				text = StringTable2.StringTable.Lookup2(150200);
			}
			else if (editionCode == StringTable2.StringTable.Lookup2(7388) || editionCode == StringTable2.StringTable.Lookup2(3986))
			{
				text = StringTable2.StringTable.Lookup2(150200);
			}
			else if (editionCode == StringTable2.StringTable.Lookup2(3962) || editionCode == StringTable2.StringTable.Lookup2(3994))
			{
				text = StringTable2.StringTable.Lookup2(438498);
			}
			ValdaLor.Code.Utils.OpenConnection();
			Version version = new Version((string)ExecuteScalar2(StringTable2.StringTable.Lookup2(437820)));
			Version version2 = new Version(text);
			if (version2.CompareTo(version) > 0)
			{
				MainConnection.Close();
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(438516) + version2?.ToString() + StringTable2.StringTable.Lookup2(438772) + version?.ToString(), StringTable2.StringTable.Lookup2(1780), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
		}
		catch
		{
		}
		finally
		{
			MainConnection.Close();
		}
		return true;
	}

	/// <summary>
	/// Falls back to a default lookup value if the query fails or returns null, because ToString on
	/// null throws inside the try.
	/// </summary>
	public static string ReadDatabaseValue()
	{
		Utils.OpenConnection();
		OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(150290), MainConnection);
		string result = StringTable2.StringTable.Lookup2(150272);
		try
		{
			result = oleDbCommand.ExecuteScalar().ToString();
		}
		catch
		{
		}
		MainConnection.Close();
		return result;
	}

	/// <summary>
	/// Probes with a reader. Any failure is taken to mean the object is missing, and a creation
	/// statement runs. Errors from that statement propagate. MainConnection must already be open.
	/// </summary>
	public static void EnsureTableExists()
	{
		bool flag = true;
		OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(438840), MainConnection);
		try
		{
			oleDbCommand.ExecuteReader().Close();
			flag = false;
		}
		catch
		{
			flag = true;
		}
		if (flag)
		{
			ExecuteNonQuery2(StringTable2.StringTable.Lookup2(438898));
		}
	}

	/// <summary>
	/// Maps document types that have a finance counterpart; every other type falls back to Pay.
	/// </summary>
	public static FinanceTypes ToFinanceType(DocTypes docType)
	{
		switch (docType)
		{
		case DocTypes.Received:
			return FinanceTypes.Received;
		case DocTypes.Pay:
			return FinanceTypes.Pay;
		case DocTypes.Fund:
			return FinanceTypes.Fund;
		case DocTypes.Harvest:
			return FinanceTypes.Harvest;
		case DocTypes.Income:
			return FinanceTypes.Income;
		case DocTypes.Cost:
			return FinanceTypes.Cost;
		case DocTypes.BuyCheck:
			return FinanceTypes.BuyCheck;
		case DocTypes.SellCheck:
			return FinanceTypes.SellCheck;
		case DocTypes.Transfer:
			return FinanceTypes.Transfer;
		case DocTypes.Wage:
			return FinanceTypes.Wage;
		case DocTypes.Dealing:
			return FinanceTypes.Dealing;
		default:
			return FinanceTypes.Pay;
		}
	}

	/// <summary>
	/// Maps document types to SMS sections; any type not listed falls back to Pay.
	/// </summary>
	public static SMSSections ToSmsSection(DocTypes docType)
	{
		switch (docType)
		{
		case DocTypes.Received:
			return SMSSections.Receive;
		case DocTypes.Pay:
			return SMSSections.Pay;
		case DocTypes.Fund:
			return SMSSections.Fund;
		case DocTypes.Harvest:
			return SMSSections.Harvest;
		case DocTypes.Income:
			return SMSSections.Income;
		case DocTypes.Creditor:
			return SMSSections.AddCreditor;
		case DocTypes.Debtor:
			return SMSSections.AddDebtor;
		case DocTypes.Enter:
			return SMSSections.InvEntry;
		case DocTypes.Exit:
			return SMSSections.InvExit;
		case DocTypes.InBack:
			return SMSSections.InvInBack;
		case DocTypes.OutBack:
			return SMSSections.InvOutBack;
		case DocTypes.BuyFactor:
			return SMSSections.FactorBuy;
		case DocTypes.SellFactor:
			return SMSSections.FactorSell;
		case DocTypes.BackFactor:
			return SMSSections.FactorBack;
		case DocTypes.ReturnFactor:
			return SMSSections.FactorReturn;
		case DocTypes.PreSellFactor:
			return SMSSections.FactorPrv;
		case DocTypes.Wage:
			return SMSSections.Wage;
		default:
			return SMSSections.Pay;
		}
	}

	/// <summary>
	/// Formats the query with table, column and id as arguments 0, 1 and 2, optionally adding an
	/// extra filter fragment. ConnectionScope.Operating is saved before the scalar call and written
	/// back after it. MainConnection must already be open.
	/// </summary>
	public static bool HasMatchingRecord(string table, string column, int id, bool withExtraFilter = false)
	{
		bool flag = ConnectionHelper.ConnectionScope.Operating;
		int num = (int)ExecuteScalar2(string.Format(StringTable2.StringTable.Lookup2(439590) + (withExtraFilter ? StringTable2.StringTable.Lookup2(439712) : ""), table, column, id));
		ConnectionHelper.ConnectionScope.Operating = flag;
		return num > 0;
	}

	/// <summary>
	/// Returns 0, 1 or -1. A first scalar that matches a lookup text (compared in lower case) gives
	/// 0, and a DBNull date gives -1. A stored date more than seven days before today gives 1:
	/// eight days back returns 1, exactly seven returns 0. Any other case or any error returns 0.
	/// </summary>
	public static int CheckLicenseStatus()
	{
		try
		{
			object obj = ExecuteScalar2(StringTable2.StringTable.Lookup2(439762));
			if (obj != DBNull.Value && obj.ToString().ToLower() == StringTable2.StringTable.Lookup2(439852))
			{
				return 0;
			}
			obj = ExecuteScalar2(StringTable2.StringTable.Lookup2(439866));
			if (obj == DBNull.Value)
			{
				return -1;
			}
			if (((DateTime)obj).Date < DateTime.Today.AddDays(-7.0))
			{
				return 1;
			}
		}
		catch
		{
		}
		return 0;
	}

	/// <summary>
	/// Opens the connection, reads one row and always closes in finally. Exceptions still propagate
	/// to ValidateDatabaseAccess, which decides what to do with them.
	/// </summary>
	private static void TestDatabaseRead()
	{
		try
		{
			ValdaLor.Code.Utils.OpenConnection();
			OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(439934), MainConnection);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			oleDbDataReader.Read();
			oleDbDataReader.Close();
		}
		finally
		{
			MainConnection.Close();
		}
	}

	/// <summary>
	/// Creates the database file if it is missing and stops if it still is not there. It then tries
	/// a read. If the error message contains a specific lookup text, it reports and gives up
	/// without repairing. Otherwise it runs a silent repair and retries once, returning false only
	/// if that also fails.
	/// </summary>
	public static bool ValidateDatabaseAccess()
	{
		string text = AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(16452) + AppState.ProgramSettings.DatabaseName + StringTable2.StringTable.Lookup2(19912);
		if (!File.Exists(text))
			CreateDatabase();
		if (!File.Exists(text))
		{
			MessageBoxFa.Show(StringTable2.StringTable.Lookup2(440048) + text, StringTable2.StringTable.Lookup2(1780), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
			return false;
		}
		try
		{
			TestDatabaseRead();
		}
		catch (Exception ex)
		{
			if (ex.Message.ToLower().Contains(StringTable2.StringTable.Lookup2(440208)))
			{
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(440230), StringTable2.StringTable.Lookup2(35164));
				return false;
			}
			try
			{
				RunDatabaseRepair(writeLog: false);
				TestDatabaseRead();
			}
			catch
			{
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(440448), StringTable2.StringTable.Lookup2(1780), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Reads the first settings row from the local database. A failure at any step is swallowed, so
	/// values already assigned stay: if bool.Parse fails, ServerName is updated but IsLocalMode
	/// keeps its old value.
	/// </summary>
	private static void LoadLocalServerSettings()
	{
		try
		{
			Utils.OpenConnectionLocal();
			OleDbDataReader oleDbDataReader = new OleDbCommand(StringTable2.StringTable.Lookup2(440610), LocalConnection).ExecuteReader();
			oleDbDataReader.Read();
			ServerName = oleDbDataReader[StringTable2.StringTable.Lookup2(64788)].ToString();
			IsLocalMode = bool.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(223902)].ToString());
			oleDbDataReader.Close();
		}
		catch
		{
		}
		finally
		{
			LocalConnection.Close();
		}
	}

	/// <summary>
	/// Skipped while the settings screen is visible. In local mode it points MainConnection at
	/// ServerName plus the server database name and sets AppDirectory to ServerName, so later
	/// backup and repair paths use the server folder. It returns false only when the server
	/// database file is missing, and shows a path rewritten for display when the path starts with a
	/// lookup prefix.
	/// </summary>
	public static bool InitializeConnection()
	{
		if (!AppState.ProgramSettings.IsSettingsVisible)
		{
			LoadLocalServerSettings();
			if (IsLocalMode)
			{
				MainConnection = new OleDbConnection(StringTable2.StringTable.Lookup2(20052) + ServerName + AppState.ProgramSettings.ServerDatabaseName + StringTable2.StringTable.Lookup2(20146) + AppState.ProgramSettings.LookupTextThirteen);
				AppState.ProgramSettings.AppDirectory = ServerName;
				string text = ServerName + AppState.ProgramSettings.ServerDatabaseName + StringTable2.StringTable.Lookup2(19912);
				if (!File.Exists(text))
				{
					string text2 = text;
					if (text.StartsWith(StringTable2.StringTable.Lookup2(16452)))
					{
						text2 = text.Replace(StringTable2.StringTable.Lookup2(16444), "") + StringTable2.StringTable.Lookup2(16396);
					}
					MessageBoxFa.Show(StringTable2.StringTable.Lookup2(440694) + text2, StringTable2.StringTable.Lookup2(1780), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Clears local data and restarts only if the user answers Yes.
	/// </summary>
	public static void PromptRestartAfterCleanup()
	{
		if (MessageBoxFa.Show(StringTable2.StringTable.Lookup2(440870), StringTable2.StringTable.Lookup2(1780), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
		{
			ClearLocalData();
			Utils.RestartApp();
		}
	}

	public static void ClearLocalData()
	{
		Utils.OpenConnectionLocal();
		ExecuteNonQueryLocal(StringTable2.StringTable.Lookup2(441090));
		LocalConnection.Close();
	}

	/// <summary>
	/// Only the fourth restriction is set, filtering the schema rows; the third column of each row
	/// is collected. The connection passed in must be closed on entry, because Open on an open
	/// connection throws InvalidOperationException. It is left closed on return.
	/// </summary>
	public static List<string> GetTableNames(OleDbConnection connection)
	{
		string[] array = new string[4];
		array[3] = StringTable2.StringTable.Lookup2(441200);
		connection.Open();
		DataTable schema = connection.GetSchema(StringTable2.StringTable.Lookup2(441214), array);
		connection.Close();
		List<string> list = new List<string>();
		for (int i = 0; i < schema.Rows.Count; i++)
		{
			list.Add(schema.Rows[i][2].ToString());
		}
		return list;
	}

	/// <summary>
	/// Returns true only when it opened the connection here. Pass that result to
	/// CloseConnectionIfOpened so a connection opened by an outer caller stays open. Any state
	/// other than Open, such as Broken, counts as not open.
	/// </summary>
	public static bool EnsureConnectionOpen()
	{
		bool flag = MainConnection.State != ConnectionState.Open;
		if (flag)
		{
			ValdaLor.Code.Utils.OpenConnection();
		}
		return flag;
	}

	public static void CloseConnectionIfOpened(bool opened)
	{
		if (opened)
		{
			MainConnection.Close();
		}
	}

	/// <summary>
	/// Returns true when auto backup is off or not yet due. A backup is due when BackupDays is 0 or
	/// at least that many days have passed; for example, 3.5 days since the last backup with
	/// BackupDays 3 is due, and 2.9 days is not. GetBackupFilePath creates the copy. After that,
	/// the date is stored, and any failure returns false.
	/// </summary>
	public static bool RunAutoBackup()
	{
		if (!ValdaLor.Code.Utils.DisplayData.BackupAuto)
		{
			return true;
		}
		TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks);
		TimeSpan timeSpan2 = new TimeSpan(ValdaLor.Code.Utils.DisplayData.LastBackup.Ticks);
		if (ValdaLor.Code.Utils.DisplayData.BackupDays == 0 || timeSpan.Subtract(timeSpan2).TotalDays >= (double)ValdaLor.Code.Utils.DisplayData.BackupDays)
		{
			try
			{
				if (!File.Exists(GetBackupFilePath(ValdaLor.Code.Utils.DisplayData.BackupPath, BackupKind.Auto, true)))
				{
					return false;
				}
				ValdaLor.Code.Utils.OpenConnection();
				ExecuteNonQuery2(StringTable2.StringTable.Lookup2(441230) + PersianDateUtilities.PersianDateHelper.FormatGregorianDate(DateTime.Today) + StringTable2.StringTable.Lookup2(441292));
				MainConnection.Close();
			}
			catch
			{
				return false;
			}
		}
		return true;
	}

	public static bool RunWebAutoBackup()
	{
		if (!ValdaLor.Code.Utils.DisplayData.BackupWebAuto)
		{
			return true;
		}
		TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks);
		TimeSpan timeSpan2 = new TimeSpan(ValdaLor.Code.Utils.DisplayData.LastBackupWeb.Ticks);
		if (ValdaLor.Code.Utils.DisplayData.BackupWebDays == 0 || timeSpan.Subtract(timeSpan2).TotalDays >= (double)ValdaLor.Code.Utils.DisplayData.BackupWebDays)
		{
			try
			{
				// BackupWebType 0 uses the Ftp settings and any other value uses the mail
				// settings. Only an OK dialog result records today's date.
				if ((ValdaLor.Code.Utils.DisplayData.BackupWebType == 0 ? new WebBackupLoadingForm(ValdaLor.Code.Utils.DisplayData.BackupWebFtpServer, ValdaLor.Code.Utils.DisplayData.BackupWebFtpUser, ValdaLor.Code.Utils.DisplayData.BackupWebFtpPass, false) : new WebBackupLoadingForm(ValdaLor.Code.Utils.DisplayData.BackupWebMailServer, ValdaLor.Code.Utils.DisplayData.BackupWebPort, ValdaLor.Code.Utils.DisplayData.BackupWebSsl, ValdaLor.Code.Utils.DisplayData.BackupWebMailUser, ValdaLor.Code.Utils.DisplayData.BackupWebMailPass, ValdaLor.Code.Utils.DisplayData.BackupWebMailSender, ValdaLor.Code.Utils.DisplayData.BackupWebMailReceiver, false)).ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				ValdaLor.Code.Utils.OpenConnection();
				ExecuteNonQuery2(StringTable2.StringTable.Lookup2(441230) + PersianDateUtilities.PersianDateHelper.FormatGregorianDate(DateTime.Today) + StringTable2.StringTable.Lookup2(441332));
				MainConnection.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Backs up into the application folder with no suffix.
	/// </summary>
	public static string CreateBackup(BackupKind kind, bool writeLog = true)
	{
		return CreateBackupInAppFolder(kind, "", writeLog);
	}

	/// <summary>
	/// Creates the backup copy inside folder and returns the path of the copied database file.
	/// </summary>
	public static string GetBackupFilePath(string folder, BackupKind kind, bool writeLog = true)
	{
		return CreateBackupCopy(folder, kind, "", writeLog);
	}

	public static string CreateBackupInAppFolder(BackupKind kind, string suffix, bool writeLog = true)
	{
		string appDirectory = AppState.ProgramSettings.AppDirectory;
		// One of two subfolder fragments is appended depending on how AppDirectory ends, so the
		// result has the same shape either way.
		if (appDirectory.EndsWith(StringTable2.StringTable.Lookup2(16452)))
		{
			appDirectory += StringTable2.StringTable.Lookup2(441374);
		}
		else
		{
			appDirectory += StringTable2.StringTable.Lookup2(441390);
		}
		return CreateBackupCopy(appDirectory, kind, suffix, writeLog);
	}

	/// <summary>
	/// Copies the database file into a new folder named from the time, the kind's label and the
	/// suffix. For the listed kinds it also copies extra files and an optional directory. It logs
	/// the backup when asked and returns the path of the copied database file. kind indexes both
	/// 19-entry arrays, so a value above 18 throws.
	/// </summary>
	public static string CreateBackupCopy(string folder, BackupKind kind, string suffix, bool writeLog = true)
	{
		string[] array = new string[19]
		{
			StringTable2.StringTable.Lookup2(441408), StringTable2.StringTable.Lookup2(441416), StringTable2.StringTable.Lookup2(441424), StringTable2.StringTable.Lookup2(441432), StringTable2.StringTable.Lookup2(441440), StringTable2.StringTable.Lookup2(441448), StringTable2.StringTable.Lookup2(441458), StringTable2.StringTable.Lookup2(441468), StringTable2.StringTable.Lookup2(441478), StringTable2.StringTable.Lookup2(441488),
			StringTable2.StringTable.Lookup2(441498), StringTable2.StringTable.Lookup2(441508), StringTable2.StringTable.Lookup2(441516), StringTable2.StringTable.Lookup2(441526), StringTable2.StringTable.Lookup2(441536), StringTable2.StringTable.Lookup2(441546), StringTable2.StringTable.Lookup2(441556), StringTable2.StringTable.Lookup2(441566), StringTable2.StringTable.Lookup2(441576)
		};
		string[] array2 = new string[19]
		{
			StringTable2.StringTable.Lookup2(441586), StringTable2.StringTable.Lookup2(441636), StringTable2.StringTable.Lookup2(441678), StringTable2.StringTable.Lookup2(441726), StringTable2.StringTable.Lookup2(434688), StringTable2.StringTable.Lookup2(441750), StringTable2.StringTable.Lookup2(441750), StringTable2.StringTable.Lookup2(441750), StringTable2.StringTable.Lookup2(441750), StringTable2.StringTable.Lookup2(441750),
			StringTable2.StringTable.Lookup2(441786), StringTable2.StringTable.Lookup2(441814), StringTable2.StringTable.Lookup2(441842), StringTable2.StringTable.Lookup2(441814), StringTable2.StringTable.Lookup2(441864), StringTable2.StringTable.Lookup2(441886), StringTable2.StringTable.Lookup2(441914), StringTable2.StringTable.Lookup2(441750), StringTable2.StringTable.Lookup2(441750)
		};
		// The folder name is the formatted current time, followed by the kind's label, followed by
		// suffix; an empty suffix adds nothing.
		string text = DateTime.Now.ToString(StringTable2.StringTable.Lookup2(441956)) + array[(int)kind] + suffix;
		string text2 = folder;
		if (!text2.EndsWith(StringTable2.StringTable.Lookup2(16452)))
		{
			text2 += StringTable2.StringTable.Lookup2(16452);
		}
		string destFileName = "";
		string text3 = "";
		// In local mode the server database is copied from AppDirectory, which
		// InitializeConnection set to ServerName. Despite its name, destFileName holds the source
		// path.
		if (IsLocalMode)
		{
			text2 = Path.Combine(text2, AppState.ProgramSettings.ServerProgramName + StringTable2.StringTable.Lookup2(68976) + text);
			Directory.CreateDirectory(text2);
			destFileName = Path.Combine(AppState.ProgramSettings.AppDirectory, AppState.ProgramSettings.ServerDatabaseName + StringTable2.StringTable.Lookup2(19912));
			text3 = Path.Combine(text2, AppState.ProgramSettings.ServerDatabaseName + StringTable2.StringTable.Lookup2(19912));
		}
		else
		{
			text2 = Path.Combine(text2, AppState.ProgramSettings.ProgramName + StringTable2.StringTable.Lookup2(68976) + text);
			Directory.CreateDirectory(text2);
			destFileName = Path.Combine(AppState.ProgramSettings.AppDirectory, AppState.ProgramSettings.DatabaseName + StringTable2.StringTable.Lookup2(19912));
			text3 = Path.Combine(text2, AppState.ProgramSettings.DatabaseName + StringTable2.StringTable.Lookup2(19912));
		}
		// overwrite: true replaces a copy that already exists at the same path instead of
		// throwing.
		File.Copy(destFileName, text3, overwrite: true);
		string result = text3;
		bool flag = false;
		// Kinds not listed, such as Auto and BeforeRepair, copy only the database file.
		switch (kind)
		{
		case BackupKind.Manual:
		case BackupKind.BeforeRestore:
		case BackupKind.BeforeDelete:
		case BackupKind.BeforeImport:
		case BackupKind.BeforeYearClose:
		case BackupKind.BeforeConversion:
		case BackupKind.BeforeUpdate:
		case BackupKind.BeforeTransfer:
		case BackupKind.BeforeMerge:
		case BackupKind.BeforeReset:
		case BackupKind.BeforeCleanup:
			flag = true;
			break;
		}
		if (flag)
		{
			string[] array3 = new string[7]
			{
				StringTable2.StringTable.Lookup2(441990),
				StringTable2.StringTable.Lookup2(442010),
				StringTable2.StringTable.Lookup2(442042),
				StringTable2.StringTable.Lookup2(442064),
				StringTable2.StringTable.Lookup2(442086),
				StringTable2.StringTable.Lookup2(442108),
				StringTable2.StringTable.Lookup2(442133)
			};
			// Each extra file is copied on its own; a missing or locked file is skipped without
			// stopping the backup.
			foreach (string obj in array3)
			{
				try
				{
					destFileName = Path.Combine(AppState.ProgramSettings.AppDirectory, obj);
					text3 = Path.Combine(text2, StringTable2.StringTable.Lookup2(442152) + obj);
					Directory.CreateDirectory(Path.Combine(text2, StringTable2.StringTable.Lookup2(442168)));
					File.Copy(destFileName, text3, overwrite: true);
				}
				catch (Exception)
				{
				}
			}
			// The extra directory is copied only when the setting is non-empty. Unlike the file
			// loop above, an error here propagates to the caller.
			if (AppState.ProgramSettings.EmptyText != "")
			{
				destFileName = Path.Combine(AppState.ProgramSettings.AppDirectory, AppState.ProgramSettings.EmptyText);
				text3 = Path.Combine(text2, AppState.ProgramSettings.EmptyText);
				ValdaLor.Code.Utils.CopyDirectory(destFileName, text3);
			}
		}
		// The log entry's name comes from the second array at the same kind index, and its
		// description is the copied file path.
		if (writeLog)
		{
			ValdaLor.Classes.Log.Insert(new ValdaLor.Classes.Log
			{
				Name = array2[(int)kind],
				Type = 1,
				Desc = result
			});
		}
		return result;
	}

	/// <summary>
	/// Runs a repair with logging and returns the resulting message text.
	/// </summary>
	public static string CreateDatabaseBackup()
	{
		return RunDatabaseRepair(writeLog: true);
	}

	/// <summary>
	/// Backs up first, and a backup failure propagates before any process starts. It then encrypts
	/// the arguments, falling back to plain text if encryption fails. It starts a hidden external
	/// process and reads only its first output line, returning without waiting for the process to
	/// exit. Each known line maps to a message; any other line gives a fallback message, and a
	/// start failure gives another.
	/// </summary>
	public static string RunDatabaseRepair(bool writeLog)
	{
		CreateBackup(BackupKind.BeforeRepair, writeLog);
		string arguments = AppState.ProgramSettings.DatabaseName + StringTable2.StringTable.Lookup2(19912) + AppState.ProgramSettings.LookupTextNine;
		try
		{
			arguments = App.Licensing.LicenseManager.Encrypt(arguments, StringTable2.StringTable.Lookup2(442182));
		}
		catch
		{
		}
		Process process = new Process
		{
			StartInfo = new ProcessStartInfo
			{
				FileName = StringTable2.StringTable.Lookup2(442204),
				Arguments = arguments,
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardOutput = true
			}
		};
		try
		{
			process.Start();
			string text = process.StandardOutput.ReadLine();
			string result = "";
			if (text == StringTable2.StringTable.Lookup2(442238))
			{
				result = StringTable2.StringTable.Lookup2(442318);
			}
			else if (text == StringTable2.StringTable.Lookup2(442246))
			{
				result = StringTable2.StringTable.Lookup2(442394);
			}
			else if (text == StringTable2.StringTable.Lookup2(442264))
			{
				result = StringTable2.StringTable.Lookup2(442524);
			}
			else if (text == StringTable2.StringTable.Lookup2(442282))
			{
				result = StringTable2.StringTable.Lookup2(442654);
			}
			else if (text == StringTable2.StringTable.Lookup2(442300))
			{
				result = StringTable2.StringTable.Lookup2(442784);
			}
			else
			{
				result = StringTable2.StringTable.Lookup2(442918);
			}
			return result;
		}
		catch
		{
			return StringTable2.StringTable.Lookup2(443052);
		}
	}
}
