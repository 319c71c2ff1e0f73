using System.Data.OleDb;
using ValdaLor.Code;

namespace App.Invoicing
{
    internal partial class ReceiptBuilder : ReceiptPrinting.ReceiptBuilder
    {
        /// <summary>
        /// Builds one text line from the rows that match id a, with the query picked by code c (1,
        /// 2, 3 or 19). The text starts with a fixed prefix and joins three columns per row.
        /// </summary>
        public static string QueryReportText(int a, int c)
        {
            string text = "";
            string cmdText = "";
            if (c == 1)
            {
                cmdText = StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573306835) + a.ToString();
            }
            else if (c == 2)
            {
                cmdText = StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237374000) + a.ToString();
            }
            else if (c == 3)
            {
                cmdText = StringTable2.StringTable.Lookup2(348852848 ^ 349010062) + a.ToString();
            }
            else if (c == 19)
            {
                cmdText = StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088826544) + a.ToString();
            }
            OleDbDataReader oleDbDataReader = new OleDbCommand(cmdText, Database.Maintenance.DatabaseHelper.MainConnection).ExecuteReader();
            while (oleDbDataReader.Read())
            {
                // Code 19 reads its three values from other column names than codes 1–3.
                if (c == 19)
                {
                    // double.Parse throws when the column text is not a number in the current
                    // culture.
                    text = text + oleDbDataReader[StringTable2.StringTable.Lookup2(561009114 ^ 560991500)].ToString() + StringTable2.StringTable.Lookup2(-826427665 ^ -826433867) + Utils.ToNumberString(double.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622652990)].ToString()), false) + StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1595953095) + oleDbDataReader[StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850381205)].ToString() + StringTable2.StringTable.Lookup2(244919069 ^ 244918415);
                }
                else
                {
                    text = text + oleDbDataReader[StringTable2.StringTable.Lookup2(-794325316 ^ -794690286)].ToString() + StringTable2.StringTable.Lookup2(-729601527 ^ -729611693) + Utils.ToNumberString(double.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(357530169 ^ 357108163)].ToString()), false) + StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133739658) + oleDbDataReader[StringTable2.StringTable.Lookup2(1883453594 ^ 1883465134)].ToString() + StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065559887);
                }
            }
            // Releases the reader on the shared main connection.
            oleDbDataReader.Close();
            // Drops the last two characters, the tail added after the final row. With no rows the
            // text is empty, so the length check keeps Substring from throwing and only the prefix
            // is returned.
            text = StringTable2.StringTable.Lookup2(742088190 ^ 742123696) + (text.Length >= 2 ? text.Substring(0, text.Length - 2) : text);
            return text;
        }

        private class FactorLine
        {
            public int RowIndex;

            public string Code;

            public string Name;

            public string Description;

            public string Unit;

            public string Category;

            public string Reference;

            public string Remark;

            public double Quantity;

            public double Amount;

            public double Price;

            public double Total;

            public double Weight;

            public double Volume;

            public double Width;

            public double Height;

            public double Depth;

            public double Discount;

            public double Tax;

            public string Note;

            public string Label;
        }
    }

}
