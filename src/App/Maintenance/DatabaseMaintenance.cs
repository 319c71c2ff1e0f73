/*
 * Clears and trims the Access tables used by the farmer data, and rewrites Jar counts up to a
 * cutoff date. Every command runs on the shared MainConnection, which none of these methods open
 * or close, so callers must open it first. Commands bind their parameters through OLE DB, which
 * matches them by position rather than by name.
 */
namespace App.Maintenance
{
	using ValdaLor.Code;
	using Database.Maintenance;
	using System;
	using System.Collections.Generic;
	using System.Data.OleDb;

	internal class DatabaseMaintenance : DatabaseHelper
	{

        /// <summary>
        /// Pairs a Jar row's YearID (ItemId) with its JarCount (Weight) while RecalculateScores
        /// works through one farmer.
        /// </summary>
        private struct WeightedEntry
        {
            public int ItemId;
            public double Weight;
        }
        /// <summary>
        /// Empties the data tables. Right after FarmersList, FarmerSub and FarmerSubSub are
        /// emptied, their autonumber columns are reset with COUNTER(0, 1), seed 0 and step 1.
        /// </summary>
        public static void CreateTables()
		{
			ExecuteNonQuery2("DELETE FROM AreaDoneOrder");
			ExecuteNonQuery2("DELETE FROM KarAmelOrder");
			ExecuteNonQuery2("DELETE FROM Kunts");
			ExecuteNonQuery2("DELETE FROM Abkhori");
			ExecuteNonQuery2("DELETE FROM GisConcrete");
			ExecuteNonQuery2("DELETE FROM FarmersList");
			ExecuteNonQuery2("ALTER TABLE FarmersList ALTER COLUMN FarmerID COUNTER(0, 1);");
			ExecuteNonQuery2("DELETE FROM Datas");
			ExecuteNonQuery2("DELETE FROM FarmerSub");
			ExecuteNonQuery2("ALTER TABLE FarmerSub ALTER COLUMN SubID COUNTER(0, 1);");
			ExecuteNonQuery2("DELETE FROM FarmerSubSub");
			ExecuteNonQuery2("ALTER TABLE FarmerSubSub ALTER COLUMN SubSubID COUNTER(0, 1);");
			ExecuteNonQuery2("DELETE FROM Gis");
		}

		/// <summary>
		/// Deletes, in seven tables, every row dated on or after the given date. The bracketed
		/// [EsfahanFishDate] is an Access parameter filled by the single value added. A row with a
		/// null Date fails that comparison, so each table gets a second DELETE for those rows.
		/// </summary>
		public static void ArchiveBefore(DateTime EsfahanFishDate)
		{
			OleDbCommand command = new OleDbCommand("DELETE FROM Jar WHERE ((([Date])>=[EsfahanFishDate]))", MainConnection);
			command.Parameters.AddWithValue("@EsfahanFishDate", EsfahanFishDate);
			command.ExecuteNonQuery();
			new OleDbCommand("DELETE FROM Jar WHERE Date IS NULL", MainConnection).ExecuteNonQuery();
			OleDbCommand command2 = new OleDbCommand("DELETE FROM Other WHERE ((([Date])>=[EsfahanFishDate]))", MainConnection);
			command2.Parameters.AddWithValue("@EsfahanFishDate", EsfahanFishDate);
			command2.ExecuteNonQuery();
			new OleDbCommand("DELETE FROM Other WHERE Date IS NULL", MainConnection).ExecuteNonQuery();
			OleDbCommand command3 = new OleDbCommand("DELETE FROM Well WHERE (([Date])>=[EsfahanFishDate])", MainConnection);
			command3.Parameters.AddWithValue("@EsfahanFishDate", EsfahanFishDate);
			command3.ExecuteNonQuery();
			new OleDbCommand("DELETE FROM Well WHERE Date IS NULL", MainConnection).ExecuteNonQuery();
			OleDbCommand command4 = new OleDbCommand("DELETE FROM Landlord WHERE ((Date >= [EsfahanFishDate]))", MainConnection);
			command4.Parameters.AddWithValue("@EsfahanFishDate", EsfahanFishDate);
			command4.ExecuteNonQuery();
			new OleDbCommand("DELETE FROM Landlord WHERE [Date] IS NULL", MainConnection).ExecuteNonQuery();
			OleDbCommand command5 = new OleDbCommand("DELETE FROM LandlordOffices WHERE ((Date >= [EsfahanFishDate]))", MainConnection);
			command5.Parameters.AddWithValue("@EsfahanFishDate", EsfahanFishDate);
			command5.ExecuteNonQuery();
			new OleDbCommand("DELETE FROM LandlordOffices WHERE [Date] IS NULL", MainConnection).ExecuteNonQuery();
			OleDbCommand command6 = new OleDbCommand("DELETE FROM Office WHERE ((Date >= [EsfahanFishDate]))", MainConnection);
			command6.Parameters.AddWithValue("@EsfahanFishDate", EsfahanFishDate);
			command6.ExecuteNonQuery();
			new OleDbCommand("DELETE FROM Office WHERE [Date] IS NULL", MainConnection).ExecuteNonQuery();
			OleDbCommand command7 = new OleDbCommand("DELETE FROM PlaqueNumber WHERE ((Date >= [EsfahanFishDate]))", MainConnection);
			command7.Parameters.AddWithValue("@EsfahanFishDate", EsfahanFishDate);
			command7.ExecuteNonQuery();
			new OleDbCommand("DELETE FROM PlaqueNumber WHERE [Date] IS NULL", MainConnection).ExecuteNonQuery();
		}

		/// <summary>
		/// Farmer ids are read into a list and the reader is closed before any per-farmer command
		/// runs on the same connection.
		/// </summary>
		public static void RecalculateScores(DateTime EsfahanFishDate)
		{
			List<string> list = new List<string>();
			OleDbCommand command = new OleDbCommand("SELECT DISTINCT FarmerID FROM Jar", MainConnection);
			OleDbDataReader reader = command.ExecuteReader();
			while (reader.Read())
			{
				list.Add(reader["FarmerID"].ToString());
			}
			reader.Close();
			foreach (string FarmerID in list)
			{
				OleDbDataReader reader2;
				List<WeightedEntry> list2 = new List<WeightedEntry>();
				command = new OleDbCommand("SELECT YearID, JarCount FROM Jar WHERE FarmerID=@FarmerID AND [Date]<@EsfahanFishDate ORDER BY YearID", MainConnection);
				command.Parameters.AddWithValue("@FarmerID", FarmerID);
				command.Parameters.AddWithValue("@EsfahanFishDate", EsfahanFishDate);
				reader2 = command.ExecuteReader();
				// Each value goes through ToString and Parse, so a null YearID or JarCount gives
				// an empty string and Parse throws a FormatException.
				while (reader2.Read())
				{
					WeightedEntry item;
					item = new WeightedEntry
					{
						ItemId = int.Parse(reader2["YearID"].ToString()),
						Weight = double.Parse(reader2["JarCount"].ToString())
					};
					list2.Add(item);
				}
				reader2.Close();
				// The count of rows with negative YearID seeds the numbering of inserted rows. If
				// ExecuteScalar throws, the error is ignored and numbering starts from 0.
				command = new OleDbCommand("SELECT Count(*) FROM Jar WHERE FarmerID=@FarmerID AND YearID<0", MainConnection);
				command.Parameters.AddWithValue("@FarmerID", FarmerID);
				int num = 0;
				try
				{
					num = (int) command.ExecuteScalar();
				}
				catch
				{
				}
				foreach (WeightedEntry JarData in list2)
				{
					// Parameters are added in the order JarCount, FarmerID, YearID to match the
					// placeholders, since OLE DB binds by position.
					command = new OleDbCommand("UPDATE Jar SET JarCount=@JarCount WHERE FarmerID=@FarmerID AND YearID=@YearID", MainConnection);
					command.Parameters.AddWithValue("@JarCount", JarData.Weight);
					command.Parameters.AddWithValue("@FarmerID", FarmerID);
					command.Parameters.AddWithValue("@YearID", JarData.ItemId);
					// Only when no row matched and the weight is non-zero is a new row added.
					// Example: with two negative-YearID rows, num starts at 2. An unmatched entry
					// with YearID 5 and weight 3.5 inserts YearID 3, Text 5, JarCount 3.5, dated
					// at the cutoff. The next such entry gets YearID 4.
					if ((command.ExecuteNonQuery() == 0) && (JarData.Weight != 0.0))
					{
						num++;
						command = new OleDbCommand("INSERT INTO Jar (YearID, FarmerID, Text, [Date], JarCount) VALUES (@YearID, @FarmerID, @Text, @Date, @JarCount)", MainConnection);
						command.Parameters.AddWithValue("@YearID", num);
						command.Parameters.AddWithValue("@FarmerID", FarmerID);
						command.Parameters.AddWithValue("@Text", JarData.ItemId);
						command.Parameters.AddWithValue("@Date", EsfahanFishDate);
						command.Parameters.AddWithValue("@JarCount", JarData.Weight);
						command.ExecuteNonQuery();
					}
				}
			}
		}
	}
}
