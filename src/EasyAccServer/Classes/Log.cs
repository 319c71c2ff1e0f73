/*
 * Reads, inserts and updates rows of the log table as Log objects over OleDb. Both readers select
 * the same columns under the same aliases and pass each row to DBObjectByItem, which reads by
 * alias, so the query aliases and the lookups must change together. Insert and Update both build
 * their field list with GetValues.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Entities;
using Database.Maintenance;

namespace ValdaLor.Classes
{
    public class Log : IEntity
    {
        #region Properties
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _type;
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }
        private DateTime _dateandtime;
        public DateTime DateAndTime
        {
            get { return _dateandtime; }
            set { _dateandtime = value; }
        }
        private string _desc;
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private int _userID;
        public int UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private string _userName;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _userFullName;

        public string UserFullName
        {
            get { return _userFullName; }
            set { _userFullName = value; }
        }
        /// <summary>
        /// Sort options for log lists, each naming a column of the log table.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[] {
            new SortItem("date_time","لا يوجد",true),
            new SortItem("name","لا يوجد",true),
            new SortItem("type","لا يوجد",true),
            new SortItem("desc","لا يوجد",true)
        };
        #endregion
        #region Ctor
        /// <summary>
        /// New entries are attributed to the current user; rows read back later overwrite UserID
        /// with the stored value.
        /// </summary>
        public Log() 
        {
            UserID = User.CurrentUser.ID;        
        }
        public Log(int id, string name)
        {
            ID = id;
            Name = name;
            UserID = ValdaLor.Classes.User.CurrentUser.ID;
        }
        #endregion
        #region Methods
        public override string ToString()
        {
            return Name;
        }
        public static List<Log> GetList()
        {
            // Default list: all users, no date bounds, ordered by date_time descending.
            return GetList("date_time",false,null,null,null);
        }

        public static List<Log> GetList(string sort, bool asc, DateTime? from, DateTime? to, int? userID)
        {
            // Only a single word of letters, digits or underscores can become the ORDER BY column,
            // because it is concatenated into the SQL; anything else, such as "date_time desc"
            // with its space, falls back to date_time.
            if (string.IsNullOrEmpty(sort) || !System.Text.RegularExpressions.Regex.IsMatch(sort, @"^\w+$"))
                sort = "date_time";

            List<Log> lst = new List<Log>();
            Utils.OpenConnection();

            // A WHERE user_id filter is added only when userID is given; the date bounds and the
            // column name date_time are passed to Utils.GetDateCmd along with the SQL.
            OleDbDataReader reader = Utils.GetDateCmd(@"SELECT log_id as ""رقم الحركة"",
                                                        log_name as ""اسم الحركة"",
                                                        log_type as ""نوع الحركة"",
                                                        date_time as ""التاريخ"",
                                                        log_desc as ""ملاحظات"",
                                                        user_id as ""المستخدم"", 
                                                        user_name as ""اسم المستخدم"", 
                                                        user_full_name as ""كامل الاسم""
                                                        FROM log " + (userID == null ? "" : string.Format(" WHERE user_id={0} ", userID)) +
                                                                       " ORDER BY " + sort + (asc ? "" : " DESC"), "date_time", from, to).ExecuteReader();

            while (reader.Read())
            {
                lst.Add(DBObjectByItem(reader));
            }
            // The reader is closed before the main connection is closed.
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            return lst;
        }
        public static Log Get(int id)
        {
            // Stays null when no row has the given id.
            Log find = null;
            Utils.OpenConnection();

            OleDbDataReader reader = new OleDbCommand(
                                                        string.Format(@"SELECT log_id as ""رقم الحركة"",
                                                        log_name as ""اسم الحركة"",
                                                        log_type as ""نوع الحركة"",
                                                        date_time as ""التاريخ"",
                                                        log_desc as ""ملاحظات"",
                                                        user_id as ""المستخدم"", 
                                                        user_name as ""اسم المستخدم"", 
                                                        user_full_name as ""كامل الاسم""
                                                        FROM {0} WHERE {1}={2}", "log", "log_id", id)
                                                        , DatabaseHelper.MainConnection).ExecuteReader();

            if (reader.Read())
            {
                find = DBObjectByItem(reader);
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            return find;
        }
        public static int Insert(Log item)
        {
            bool connectionOpened = DatabaseHelper.EnsureConnectionOpen();
            // The id comes from the sequence before the insert and is written into values[0],
            // which GetValues always fills with log_id, so that field must stay first.
            int id = DatabaseHelper.GetNextSequence("log", "log_id");
            List<DBQueryField> values = GetValues(item, false);
            values[0].Value = id;
            DatabaseHelper.InsertRecord(values, "log");
            // Closes the connection only if EnsureConnectionOpen opened it here, leaving a
            // caller's open connection in place.
            DatabaseHelper.CloseConnectionIfOpened(connectionOpened);
            return id;
        }
        public static int Update(Log item)
        {
            // Passing IsEdit as true leaves date_time out of the fields sent; the returned int
            // comes straight from UpdateRecord.
            return DatabaseHelper.UpdateRecord(GetValues(item, true), "log");
        }


        private static Log DBObjectByItem(OleDbDataReader dr)
        {
            // The integer and date columns are cast directly, so a NULL in any of them throws
            // InvalidCastException; text columns become "" through ToString.
            return new Log((int)dr["رقم الحركة"], dr["اسم الحركة"].ToString())
            {
                Type = (int)dr["نوع الحركة"],
                DateAndTime = (DateTime)dr["التاريخ"],
                Desc = dr["ملاحظات"].ToString(),
                UserID = (int)dr["المستخدم"],
                UserName = dr["اسم المستخدم"].ToString(),
                UserFullName = (dr["كامل الاسم"]?.ToString() + " - " + dr["اسم المستخدم"]?.ToString()).Trim(),
            };
        }

        private static List<DBQueryField> GetValues(Log a, bool IsEdit)
        {
            List<DBQueryField> values = new List<DBQueryField>();
            //Basic values
            values.Add(new DBQueryField("log_id", a.ID, DBDataType.Integer));
            // Name is trimmed here, so it must not be null.
            values.Add(new DBQueryField("log_name", a.Name.Trim(), DBDataType.String));
            values.Add(new DBQueryField("log_type", a.Type, DBDataType.Integer));
            values.Add(new DBQueryField("log_desc", a.Desc, DBDataType.String));
            values.Add(new DBQueryField("user_id", a.UserID, DBDataType.Integer));
            if (!IsEdit)
            { values.Add(new DBQueryField("date_time", DateTime.Now, DBDataType.Now)); }

            return values;
        }

        #endregion
    }
}
