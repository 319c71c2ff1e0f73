/*
 * Holds one check's data and gives static routines that save, load and run removal statements for
 * the checks tied to a finance record, which is identified by a finance-type string and an integer
 * ID. Each routine first calls GetCheckEvidence on the type string and picks one of two storage
 * layouts. The first layout also handles reminder rows and check-sheet updates. The second stores
 * the bank, branch and account fields instead. GetFinanceType turns the type string into the
 * integer code used in every query, so the same string must reach CheckAdd, CheckFill and
 * CheckDelete for a record's checks to line up. All commands run on DatabaseHelper.MainConnection,
 * and their SQL and column names come from StringTable2.StringTable.Lookup2.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using Database.Maintenance;

namespace ValdaLor.Classes
{
    /// <summary>
    /// A plain data holder for one check, plus static routines that move lists of these objects to
    /// and from the database. No instance method touches the database; only the static routines do.
    /// </summary>
    public class Check
    {
        /// <summary>
        /// Holds the row key. CheckAdd assigns it from its own counter, and CheckFill parses it
        /// from the row.
        /// </summary>
        private int checkID;
        private string checkNumber;
        /// <summary>
        /// CheckAdd stores this per-check person only when its personID argument is 0; otherwise
        /// the caller's person replaces it for every check.
        /// </summary>
        private int personID;
        private string personName;
        private System.DateTime checkDate;
        private double checkPrice;
        private string checkStatus;
        private string checkDesc;
        private int bankID;
        private string bankName;
        private string checkTo;
        /// <summary>
        /// Only CheckFill fills this second date, from its own column; CheckAdd never writes it.
        /// </summary>
        private System.DateTime checkDate2;
        private string checkType;
        /// <summary>
        /// CheckBank, CheckBranch and CheckAccountNumber are saved and loaded only in the second
        /// layout; the first layout ignores them.
        /// </summary>
        private string checkBank;
        private string checkBranch;
        private string checkAccountNumber;
        private string checkSayyad;
        private int checkTag;
        /// <summary>
        /// CheckFill resets this to false and sets it true only when a reminder row exists. When it
        /// is true, CheckAdd writes a reminder row for the check.
        /// </summary>
        private bool hasReminder;
        /// <summary>
        /// Stored with the reminder row. Only CheckFill's first layout reads it back, taking it
        /// from the first reminder row found.
        /// </summary>
        private int reminderNumber;
        /// <summary>
        /// Saved only by the first layout of CheckAdd. CheckFill never sets it, so loaded checks
        /// keep 0.
        /// </summary>
        private int checkbookID;
        /// <summary>
        /// A value above 0 makes CheckAdd's first layout run an extra statement for that sheet.
        /// CheckFill leaves it at 0, so a reloaded list skips that statement.
        /// </summary>
        private int checksheetID;

        public int CheckID
        {
            get
            {
                return checkID;
            }
            set
            {
                checkID = value;
            }
        }

        public string CheckNumber
        {
            get
            {
                return checkNumber;
            }
            set
            {
                checkNumber = value;
            }
        }

        public int PersonID
        {
            get
            {
                return personID;
            }
            set
            {
                personID = value;
            }
        }

        public string PersonName
        {
            get
            {
                return personName;
            }
            set
            {
                personName = value;
            }
        }

        public System.DateTime CheckDate
        {
            get
            {
                return checkDate;
            }
            set
            {
                checkDate = value;
            }
        }

        public double CheckPrice
        {
            get
            {
                return checkPrice;
            }
            set
            {
                checkPrice = value;
            }
        }

        public string CheckStatus
        {
            get
            {
                return checkStatus;
            }
            set
            {
                checkStatus = value;
            }
        }

        public string CheckDesc
        {
            get
            {
                return checkDesc;
            }
            set
            {
                checkDesc = value;
            }
        }

        public int BankID
        {
            get
            {
                return bankID;
            }
            set
            {
                bankID = value;
            }
        }

        public string BankName
        {
            get
            {
                return bankName;
            }
            set
            {
                bankName = value;
            }
        }

        public string CheckTo
        {
            get
            {
                return checkTo;
            }
            set
            {
                checkTo = value;
            }
        }

        public System.DateTime CheckDate2
        {
            get
            {
                return checkDate2;
            }
            set
            {
                checkDate2 = value;
            }
        }

        public string CheckType
        {
            get
            {
                return checkType;
            }
            set
            {
                checkType = value;
            }
        }

        public string CheckBank
        {
            get
            {
                return checkBank;
            }
            set
            {
                checkBank = value;
            }
        }

        public string CheckBranch
        {
            get
            {
                return checkBranch;
            }
            set
            {
                checkBranch = value;
            }
        }

        public string CheckAccountNumber
        {
            get
            {
                return checkAccountNumber;
            }
            set
            {
                checkAccountNumber = value;
            }
        }

        public string CheckSayyad
        {
            get
            {
                return checkSayyad;
            }
            set
            {
                checkSayyad = value;
            }
        }
        public int CheckTag
        {
            get
            {
                return checkTag;
            }
            set
            {
                checkTag = value;
            }
        }

        public bool HasReminder
        {
            get
            {
                return hasReminder;
            }
            set
            {
                hasReminder = value;
            }
        }

        public int ReminderNumber
        {
            get
            {
                return reminderNumber;
            }
            set
            {
                reminderNumber = value;
            }
        }

        public int CheckbookID
        {
            get
            {
                return checkbookID;
            }
            set
            {
                checkbookID = value;
            }
        }

        public int ChecksheetID
        {
            get
            {
                return checksheetID;
            }
            set
            {
                checksheetID = value;
            }
        }

        /// <summary>
        /// Runs the removal statements for every check of one finance record. The statements depend
        /// on GetCheckEvidence(financeType), and the type's numeric code and financeID are written
        /// straight into the SQL text.
        /// </summary>
        public static void CheckDelete(string financeType, int financeID)
        {
            // In the first layout, the dependent rows are collected before any statement runs,
            // because the statements are keyed on values read from those rows.
            if (GetCheckEvidence(financeType) == StringTable2.StringTable.Lookup2(-671886171 ^ -671960989))
            {
                // text and text2 start from looked-up seeds. Each result row appends one value to
                // each of them, building two lists for the statements below.
                string text = StringTable2.StringTable.Lookup2(930200866 ^ 930531170);
                string text2 = StringTable2.StringTable.Lookup2(1672985147 ^ 1672527995);


                // An unknown type string gives -1 from GetFinanceType, and that -1 goes into the
                // query text unchanged.
                OleDbDataReader oleDbDataReader = new OleDbCommand(StringTable2.StringTable.Lookup2(-664621423 ^ -664415039) + GetFinanceType(financeType) + StringTable2.StringTable.Lookup2(742088190 ^ 742139724) + financeID, DatabaseHelper.MainConnection).ExecuteReader();
                while (oleDbDataReader.Read())
                {
                    // Each row adds a looked-up prefix, a column value and a looked-up suffix.
                    // text2 does the same with another column, so both grow once per row.
                    text = text + StringTable2.StringTable.Lookup2(1728190951 ^ 1728406335) + oleDbDataReader[StringTable2.StringTable.Lookup2(1078350760 ^ 1078012240)].ToString() + StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126119602);
                    text2 = text2 + StringTable2.StringTable.Lookup2(573681882 << 4 ^ 589067952) + oleDbDataReader[StringTable2.StringTable.Lookup2(-729601527 ^ -729525955)].ToString() + StringTable2.StringTable.Lookup2(1926490467 ^ 1926395745);
                }
                // The reader is closed before the statements below run on the same connection.
                oleDbDataReader.Close();
                // text is used only when it differs from the string compared here. With no rows it
                // keeps its seed, and whether that matches depends on the looked-up values.
                if (text != StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937523519))
                {
                    // Drops the last four characters, for example 20 characters down to 16. A
                    // string shorter than four characters would make Substring throw
                    // ArgumentOutOfRangeException.
                    text = text.Substring(0, text.Length - 4);
                    // Both statements take the same trimmed list as their tail, and they run in
                    // this order.
                    DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(9031849 ^ 9350137) + text);
                    DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(244919069 ^ 245256347) + text);
                }
                if (text2 != StringTable2.StringTable.Lookup2(1078350760 ^ 1078012392))
                {
                    // Applies the same four-character trim as for text, with the same length
                    // requirement.
                    text2 = text2.Substring(0, text2.Length - 4);
                    DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(-247109128 ^ -247328188) + text2);
                    // The method ends after the third statement. If text2 does not qualify,
                    // control reaches the end of the method anyway.
                    return;
                }
            }
            else
            {
                // The second layout needs one statement keyed only on the type code and financeID.
                DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(-575178223 ^ -575666635) + GetFinanceType(financeType) + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834570932) + financeID);
            }

        }

        /// <summary>
        /// Inserts every check in checkList for one finance record. It assigns each new row an ID
        /// from a counter seeded by a scalar query, and writes that ID back to the Check object.
        /// All rows get the same dateTime, type code, financeID and current user ID. Rows are
        /// inserted one at a time, so an exception stops the loop after the earlier rows have
        /// already been saved.
        /// </summary>
        public static void CheckAdd(string financeType, int financeID, List<Check> checkList, int personID, string personName, System.DateTime dateTime)
        {
            // The first layout inserts checkbook and check-sheet IDs and may add reminder rows;
            // the else branch inserts bank, branch and account text instead.
            if (GetCheckEvidence(financeType) == StringTable2.StringTable.Lookup2(730095703 ^ 730137745))
            {
                OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476335639), DatabaseHelper.MainConnection);
                int num = 0;
                try
                {
                    // If the scalar is not a boxed int, such as DBNull or null, the cast throws,
                    // and the empty catch leaves the counter at 0, so numbering starts at 1.
                    num = (int)oleDbCommand.ExecuteScalar();
                }
                catch
                {
                }
                // A second counter numbers reminder rows separately from check rows, seeded the
                // same way and defaulting to 0 on failure.
                oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(-118033059 ^ -118388347), DatabaseHelper.MainConnection);
                int num2 = 0;
                try
                {
                    num2 = (int)oleDbCommand.ExecuteScalar();
                }
                catch
                {
                }
                // A fresh command is built for each check so that parameters from one row never
                // carry over to the next.
                foreach (Check current in checkList)
                {
                    // Incremented before the insert, so with a scalar of 41 and three checks the
                    // rows get 42, 43 and 44.
                    num++;
                    oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(1243677558 ^ 1244036698), DatabaseHelper.MainConnection);
                    // OleDb binds parameters by position, not by name, so the order of these
                    // AddWithValue calls must match the placeholders in the command text.
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133828032), num);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-2056243023 ^ -2055751269), current.CheckNumber);
                    // A personID of 0 means each check keeps its own person. Any other value
                    // stamps the given ID and name on every check in the list.
                    if (personID == 0)
                    {
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5824262), current.PersonID);
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834822662), current.PersonName);
                    }
                    else
                    {
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(712108258 ^ 712239866), personID);
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133532372), personName);
                    }
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-118033059 ^ -117999615), current.BankID);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1125710762 ^ -1125778476), current.BankName);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088930478), current.CheckTo);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(357530169 ^ 357104473), current.CheckDate);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(2119356491 ^ 2119520563), current.CheckPrice);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596450319), current.CheckStatus);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487616704), current.CheckDesc);
                    // The same dateTime goes on every check in the batch, unlike CheckDate, which
                    // is per check.
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 559952496), dateTime);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(994077217 ^ 994569153), current.CheckType);
                    // An unrecognised financeType is stored as -1 here, since GetFinanceType's
                    // result is not checked.
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-247109128 ^ -247043168), GetFinanceType(financeType));
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1814884123 ^ 1815080651), financeID);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-466206838 ^ -466502030), current.CheckSayyad);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156400625), User.CurrentUser.ID);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1326812496 ^ -1326583638), current.CheckbookID);
                    oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573331331), current.ChecksheetID);
                    oleDbCommand.ExecuteNonQuery();
                    // The ID must be set before the reminder block, because the reminder row
                    // stores current.CheckID. Setting it later would link the reminder to a stale
                    // value.
                    current.CheckID = num;
                    if (current.HasReminder)
                    {
                        // Advances only for checks with reminders. With a seed of 7 and checks
                        // flagged yes, no, yes, the reminder rows get 8 and 9.
                        num2++;
                        oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97421860), DatabaseHelper.MainConnection);
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(2083407048 ^ 2083112734), num2);
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935447981), current.CheckDate);
                        // The reminder text is a looked-up prefix joined to the check number.
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148849737), StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643444532) + current.CheckNumber);
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1255741211 ^ -1256100675), current.ReminderNumber);
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(994077217 ^ 994569009), current.CheckID);
                        oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190404606), User.CurrentUser.ID);
                        oleDbCommand.ExecuteNonQuery();
                    }
                    // Zero or negative sheet IDs skip this statement. The ID is concatenated into
                    // the SQL rather than passed as a parameter.
                    if (current.ChecksheetID > 0)
                    {
                        DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937527045) + current.ChecksheetID);
                    }
                }
            }
            else
            {
                // The second layout keeps one counter, seeded like the first, and ignores
                // HasReminder, CheckbookID and ChecksheetID.
                OleDbCommand oleDbCommand2 = new OleDbCommand(StringTable2.StringTable.Lookup2(1585647607 ^ 1585744633), DatabaseHelper.MainConnection);
                int num3 = 0;
                try
                {
                    num3 = (int)oleDbCommand2.ExecuteScalar();
                }
                catch
                {
                }
                foreach (Check current2 in checkList)
                {
                    // Same numbering rule as the first layout: a seed of 10 gives the first check
                    // 11.
                    num3++;
                    oleDbCommand2 = new OleDbCommand(StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291364293), DatabaseHelper.MainConnection);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080408030), num3);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645425711), current2.CheckNumber);
                    if (personID == 0)
                    {
                        oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1334629016 ^ -1334759568), current2.PersonID);
                        oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-522773462 ^ -522969554), current2.PersonName);
                    }
                    else
                    {
                        oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819541250), personID);
                        oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-533453086 ^ -533256986), personName);
                    }
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086703329), current2.BankID);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156468743), current2.BankName);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(889421835 ^ 889454919), current2.CheckTo);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126257616), current2.CheckDate);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415092806), current2.CheckPrice);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1348571757 ^ 1348869063), current2.CheckBank);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1366920404 ^ -1367213330), current2.CheckBranch);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1728190951 ^ 1728419957), current2.CheckStatus);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -436202002), current2.CheckDesc);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(712108258 ^ 712148770), current2.CheckAccountNumber);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~-634742482 ^ 634578711), dateTime);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1255741211 ^ -1256101627), current2.CheckType);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-2012406903 ^ -2012341807), GetFinanceType(financeType));
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(730095703 ^ 730292615), financeID);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(2119356491 ^ 2119522709), current2.CheckSayyad);
                    oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088635286), User.CurrentUser.ID);
                    oleDbCommand2.ExecuteNonQuery();
                    // Writing the ID back lets the caller see the key each check received.
                    current2.CheckID = num3;
                }
            }
        }

        /// <summary>
        /// Loads the checks of one finance record into new Check objects, using the layout chosen
        /// by GetCheckEvidence. It returns an empty list when no rows match.
        /// </summary>
        public static List<Check> CheckFill(string financeType, int financeID)
        {
            List<Check> list = new List<Check>();
            if (GetCheckEvidence(financeType) == StringTable2.StringTable.Lookup2(9031849 ^ 8959087))
            {
                OleDbDataReader oleDbDataReader = new OleDbCommand(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372111756) + GetFinanceType(financeType) + StringTable2.StringTable.Lookup2(1585647607 ^ 1585739077) + financeID, DatabaseHelper.MainConnection)
                    .ExecuteReader();
                while (oleDbDataReader.Read())
                {
                    // Numeric columns are parsed from ToString(). A DBNull gives an empty string,
                    // which makes int.Parse or double.Parse throw FormatException. The date casts
                    // throw InvalidCastException on DBNull. double.Parse uses the current culture.
                    Check item = new Check
                    {
                        CheckID = int.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(-1255741211 ^ -1256091107)].ToString()),
                        CheckNumber = oleDbDataReader[StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080408598)].ToString(),
                        PersonID = int.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567594373)].ToString()),
                        PersonName = oleDbDataReader[StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435855700)].ToString(),
                        CheckDate = (System.DateTime)oleDbDataReader[StringTable2.StringTable.Lookup2(-1532040164 ^ -1532403490)],
                        CheckPrice = double.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(1883453594 ^ 1883550786)].ToString()),
                        CheckStatus = oleDbDataReader[StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935448237)].ToString(),
                        CheckDesc = oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567235073)].ToString(),
                        BankID = int.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(-1834888706 ^ -1834984076)].ToString()),
                        BankName = oleDbDataReader[StringTable2.StringTable.Lookup2(1655295272 ^ 1655586824)].ToString(),
                        CheckTo = oleDbDataReader[StringTable2.StringTable.Lookup2(1984809768 ^ 1984579182)].ToString(),
                        CheckDate2 = (System.DateTime)oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797960969)],
                        CheckType = oleDbDataReader[StringTable2.StringTable.Lookup2(1365481352 ^ 1365515000)].ToString(),
                        CheckSayyad = oleDbDataReader[StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491412912)].ToString(),
                        HasReminder = false,
                        ReminderNumber = 0
                    };
                    // Checks are added in the order the reader returns them, and reminders are
                    // filled in only after all rows are read.
                    list.Add(item);
                }
                oleDbDataReader.Close();
                // The main reader is closed first, then each check gets its own reminder query, so
                // N checks take N+1 queries.
                foreach (Check current in list)
                {
                    oleDbDataReader = new OleDbCommand(StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784365219) + current.CheckID, DatabaseHelper.MainConnection)
                        .ExecuteReader();
                    // Only the first matching reminder row is read. A check with no reminder row
                    // keeps HasReminder false and ReminderNumber 0.
                    if (oleDbDataReader.Read())
                    {
                        current.HasReminder = true;
                        current.ReminderNumber = int.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59541437)].ToString());
                    }
                    oleDbDataReader.Close();
                }
            }
            else
            {
                // Like the first layout's query, this one concatenates the type code and financeID
                // into the text and does no reminder lookup.
                OleDbDataReader oleDbDataReader2 = new OleDbCommand(StringTable2.StringTable.Lookup2(-575178223 ^ -575605705) + GetFinanceType(financeType) + StringTable2.StringTable.Lookup2(297763347 ^ 297334945) + financeID, DatabaseHelper.MainConnection)
                    .ExecuteReader();
                while (oleDbDataReader2.Read())
                {
                    // Fills the bank, branch and account fields but not the reminder flag, so
                    // HasReminder keeps its default of false.
                    Check item2 = new Check
                    {
                        CheckID = int.Parse(oleDbDataReader2[StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1665105402)].ToString()),
                        CheckNumber = oleDbDataReader2[StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190694754)].ToString(),
                        PersonID = int.Parse(oleDbDataReader2[StringTable2.StringTable.Lookup2(1642814435 ^ 1642683757)].ToString()),
                        PersonName = oleDbDataReader2[StringTable2.StringTable.Lookup2(545179590 ^ 545000746)].ToString(),
                        CheckDate = (System.DateTime)oleDbDataReader2[StringTable2.StringTable.Lookup2(-1366920404 ^ -1367212050)],
                        CheckPrice = double.Parse(oleDbDataReader2[StringTable2.StringTable.Lookup2(573681882 << 4 ^ 589070712)].ToString()),
                        CheckStatus = oleDbDataReader2[StringTable2.StringTable.Lookup2(-442908773 ^ -442616981)].ToString(),
                        CheckDesc = oleDbDataReader2[StringTable2.StringTable.Lookup2(1348571757 ^ 1348869991)].ToString(),
                        BankID = int.Parse(oleDbDataReader2[StringTable2.StringTable.Lookup2(691132387 ^ 691034985)].ToString()),
                        BankName = oleDbDataReader2[StringTable2.StringTable.Lookup2(561009114 ^ 561503482)].ToString(),
                        CheckTo = oleDbDataReader2[StringTable2.StringTable.Lookup2(1672985147 ^ 1672492925)].ToString(),
                        CheckDate2 = (System.DateTime)oleDbDataReader2[StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308678848)],
                        CheckType = oleDbDataReader2[StringTable2.StringTable.Lookup2(-2010080951 ^ -2009656263)].ToString(),
                        CheckBank = oleDbDataReader2[StringTable2.StringTable.Lookup2(-794325316 ^ -794812490)].ToString(),
                        CheckBranch = oleDbDataReader2[StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585241291)].ToString(),
                        CheckAccountNumber = oleDbDataReader2[StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622319450)].ToString(),
                        CheckSayyad = oleDbDataReader2[StringTable2.StringTable.Lookup2(-1612147698 ^ -1611725516)].ToString()
                    };
                    list.Add(item2);
                }
                oleDbDataReader2.Close();
            }
            // The caller gets a new list each time, with CheckbookID and ChecksheetID left at 0 in
            // both layouts.
            return list;
        }

        /// <summary>
        /// Maps a finance-type string to one of two looked-up layout markers. Four type strings
        /// give the first marker, three give the second, and any other input, including null, gives
        /// "". The comparisons are ordinal and case-sensitive. Callers take their first branch only
        /// when the result equals the string they compare against; any other result sends them to
        /// the else branch.
        /// </summary>
        public static string GetCheckEvidence(string financeType)
        {
            if (financeType == StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133653484)
                || financeType == StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309029430)
                || financeType == StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774699946)
                || financeType == StringTable2.StringTable.Lookup2(1442047641 ^ 1441957647))
            {
                return StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588933478);
            }
            if (financeType == StringTable2.StringTable.Lookup2(~595789524 ^ -595748055)
                || financeType == StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909498365)
                || financeType == StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7201715))
            {
                return StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133654678);
            }
            return "";
        }

        /// <summary>
        /// Turns a finance-type string into the integer code stored with each check. Seven type
        /// strings map to 1 through 7, checked in order, so the first match wins.
        /// </summary>
        public static int GetFinanceType(string financeType)
        {
            if (financeType == StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126183718))
            {
                return 1;
            }
            if (financeType == StringTable2.StringTable.Lookup2(-1612147698 ^ -1612057076))
            {
                return 2;
            }
            if (financeType == StringTable2.StringTable.Lookup2(-2012406903 ^ -2012454731))
            {
                return 3;
            }
            if (financeType == StringTable2.StringTable.Lookup2(1926490467 ^ 1926398907))
            {
                return 4;
            }
            if (financeType == StringTable2.StringTable.Lookup2(244919069 ^ 244861135))
            {
                return 5;
            }
            if (financeType == StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491838484))
            {
                return 6;
            }
            if (financeType == StringTable2.StringTable.Lookup2(2119356491 ^ 2119416917))
            {
                return 7;
            }
            // Any unlisted string, including null, gives -1. Callers write this -1 into SQL text
            // or parameters without checking it.
            return -1;
        }

        /// <summary>
        /// Maps a finance-type string to a display name. Each of seven looked-up names is returned
        /// for either of two type strings, tested in order.
        /// </summary>
        public static string GetFinanceName(string financeType)
        {
            if (financeType == StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415514378)
                || financeType == StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372465184))
            {
                return StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190324168);
            }
            if (financeType == StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149036613)
                || financeType == StringTable2.StringTable.Lookup2(1078350760 ^ 1078349820))
            {
                return StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190324184);
            }
            if (financeType == StringTable2.StringTable.Lookup2(-1455774207 ^ -1455694531)
                || financeType == StringTable2.StringTable.Lookup2(-118033059 ^ -118036175))
            {
                return StringTable2.StringTable.Lookup2(~-426912845 ^ 426796066);
            }
            if (financeType == StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32761020)
                || financeType == StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415514038))
            {
                return StringTable2.StringTable.Lookup2(-1149881379 ^ -1149994079);
            }
            if (financeType == StringTable2.StringTable.Lookup2(1334450061 ^ 1334539359)
                || financeType == StringTable2.StringTable.Lookup2(~1736524703 ^ -1736531772))
            {
                return StringTable2.StringTable.Lookup2(-764666117 ^ -764520847);
            }
            if (financeType == StringTable2.StringTable.Lookup2(348852848 ^ 348811540)
                || financeType == StringTable2.StringTable.Lookup2(1334450061 ^ 1334446925))
            {
                return StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730788262);
            }
            if (financeType == StringTable2.StringTable.Lookup2(-118033059 ^ -117991101)
                || financeType == StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32674488))
            {
                return StringTable2.StringTable.Lookup2(-1834888706 ^ -1834598238);
            }
            // An unlisted or null type gives an empty name.
            return "";
        }
    }
}
