using System;
using System.Data.OleDb;
using Database.Maintenance;

namespace ValdaLor.Code
{
    // How a kind of document is numbered (ProgramSettings.BarcodePatterns): the number's format, when the count
    // starts again, the first number, and the last number given with its date, as kept in [Patterns].
    public class Pattern
    {
        public int ID;
        public string Name;
        public string PatternCode;
        public string ResetCode;
        public int Start;
        // The last number given; below 0 until one is kept, then the documents of the period are counted.
        public int MaxNumber = -1;
        public DateTime? MaxDate;
        public int TempNumber;

        public Pattern(int id, string name, string patternCode, string resetCode, int start)
        {
            ID = id;
            Name = name;
            PatternCode = patternCode;
            ResetCode = resetCode;
            Start = start;
        }

        // 0 to 3: a new count each day, week, month, year of the Persian calendar; 4 to 6: week, month, year of the
        // Gregorian one; 7: never.
        public static int GetResetID(string resetCode)
        {
            return int.Parse(resetCode);
        }

        // The pattern is a format: {0} the number, {1} the date.
        public static string GetFactorNumber(DateTime date, int number, string patternCode)
        {
            return string.Format(patternCode, number, date);
        }

        public static void ReadDB()
        {
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM Patterns", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                int id = (int)reader["ID"];
                Pattern pattern = Array.Find(AppState.ProgramSettings.BarcodePatterns, p => p.ID == id);
                if (pattern == null)
                {
                    continue;
                }
                pattern.PatternCode = reader["PatternCode"].ToString();
                pattern.ResetCode = reader["ResetCode"].ToString();
                pattern.Start = (int)reader["Start"];
                pattern.MaxNumber = (int)reader["MaxNumber"];
                pattern.MaxDate = reader["MaxDate"] as DateTime?;
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
        }
    }
}
