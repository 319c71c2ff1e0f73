using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Entities;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Ports;
using Database.Maintenance;

namespace ValdaLor.Classes
{
    /// <summary>
    /// One row of ts_DefineShow, pairing a form name with a column name and its ColumnNameFa text.
    /// Name and FormName always hold the same value after the two-argument constructor.
    /// </summary>
    public class CustomShow : IEntity
    {
        #region  Private Members
        private int _id;
        private string _name;
        private string _FormName;
        private string _ColumnName;
        private string _ColumnNameFa;
        private DateTime _RegTime;
        private DateTime _EditTime;
        private int _UserID;
        #endregion

        #region Properties
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string FormName
        {
            get { return _FormName; }
            set { _FormName = value; }
        }

        public string ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value; }
        }
        public string ColumnNameFa
        {
            get { return _ColumnNameFa; }
            set { _ColumnNameFa = value; }
        }

        public string Title
        {
            get { return ColumnNameFa; }
        }

        public DateTime RegTime
        {
            get { return _RegTime; }
            set { _RegTime = value; }
        }

        public DateTime EditTime
        {
            get { return _EditTime; }
            set { _EditTime = value; }
        }

        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        #endregion

        #region Constructors

        public CustomShow()
        {
        }

        public CustomShow(int id, string name)
        {
            ID = id;
            // Name is set to the same value as FormName, so rows read back from the table never
            // carry a separate Name.
            FormName = Name = name;
        }
        #endregion

        #region Methods

        public override string ToString()
        {
            return FormName;
        }

        /// <summary>
        /// بازیابی لیست نام های ستون ها غیر مرتب
        /// </summary>
        /// <returns>شی لیست</returns>
        public static List<CustomShow> GetList()
        {
            // asc is false, so this lists every row with the highest ID first.
            return GetList("ts_DefineShow.ID", false, null);
        }

        /// <summary>
        /// بازیابی لیست نام های ستون ها غیر مرتب
        /// </summary>
        /// <returns>شی لیست</returns>
        public static List<CustomShow> GetList(string formName)
        {
            // All matching rows share one FormName, so ordering by it leaves their relative order
            // to the database.
            return GetList("ts_DefineShow.FormName", false, formName);
        }

        /// <summary>
        /// بازیابی لیست نام های ستون ها غیر مرتب
        /// </summary>
        /// <returns>شی لیست</returns>
        public static List<CustomShow> GetList(string sort, bool asc, string formName)
        {
            List<CustomShow> items = new List<CustomShow>();
		    // The returned state is handed back at the end, so the helper can decide whether this
		    // call should close the connection.
		    bool oldState = DatabaseHelper.EnsureConnectionOpen();
            // sort is pasted into the SQL text and must be a valid column expression. formName is
            // bound to the positional "?". A null or empty formName drops the WHERE clause and
            // returns every row.
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM ts_DefineShow" + (string.IsNullOrEmpty(formName) ? "" : " WHERE (ts_DefineShow.FormName=?)") + " ORDER BY " + sort + (asc ? "" : " Desc"), DatabaseHelper.MainConnection);
            if (!string.IsNullOrEmpty(formName))
                cmd.Parameters.AddWithValue("@FormName", formName);
			OleDbDataReader reader = cmd.ExecuteReader();
			while (reader.Read())
			{
                items.Add(ReadItem(reader));
			}
			reader.Close();
			DatabaseHelper.CloseConnectionIfOpened(oldState);
			return items;
        }

        /// <summary>
        /// بازیابی یک نام ستون
        /// </summary>
        /// <param name="id">شماره ثبت نام ستون</param>
        /// <returns>شی نام ستون</returns>
        public static CustomShow Get(int id)
        {
            CustomShow item = null;
            Code.Utils.OpenConnection();
            // The int id goes into the text directly. Returns null when no row matches.
            OleDbCommand cmd = new OleDbCommand(string.Format("SELECT * FROM {0} WHERE {1}={2}", "ts_DefineShow", "ID", id), DatabaseHelper.MainConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                item = ReadItem(reader);
            }
            reader.Close();
            // This closes the shared connection even if the caller had opened it.
            DatabaseHelper.MainConnection.Close();
            return item;
        }

        /// <summary>
        /// اضافه کردن یک نام ستون به پایگاه داده
        /// </summary>
        /// <param name="item"> یک شی نام ستون</param>
        /// <returns>شماره ترتیب ثبت در پایگاه داده</returns>
        public static int Insert(CustomShow item)
        {
            return DatabaseHelper.InsertAndGetID(Dsh_QueryObject(item, false), "ts_DefineShow");
        }

        /// <summary>
        /// اضافه کردن مستقیم یک نام ستون به پایگاه داده
        /// </summary>
        /// <param name="item">یک نام ستون</param>
        public static void InsertPartial(CustomShow item)
        {
            DatabaseHelper.InsertRecord(Dsh_QueryObject(item, false), "ts_DefineShow");
        }

        /// <summary>
        /// جایگزینی گروهی نام های ستون های یک فرم در پایگاه داده
        /// </summary>
        /// <param name="formName">نام فرم مورد نظر</param>
        /// <param name="items">لیست نام های ستون</param>
        public static void InsertGroup(string formName, List<CustomShow> items)
        {
            Code.Utils.OpenConnection();
            // All rows of the form are removed before the new set is written, and apostrophes are
            // doubled to stay inside the literal. A null formName deletes rows whose FormName is
            // empty.
            DatabaseHelper.ExecuteNonQuery2("DELETE FROM ts_DefineShow WHERE (FormName='" + (formName ?? "").Replace("'", "''") + "')");
            // An empty list leaves the form with no rows at all.
            if (items.Count < 1)
            {
                DatabaseHelper.MainConnection.Close();
                return;
            }
            // MAX runs after the delete, so IDs freed at the top of the table can be handed out
            // again.
            OleDbCommand cmd = new OleDbCommand("SELECT MAX(ID) FROM ts_DefineShow", DatabaseHelper.MainConnection);
            int nextId = 1;
            try
            {
                // On an empty table MAX gives DBNull, the cast throws and nextId stays 1. With MAX
                // 41 and three items, the IDs become 42, 43 and 44.
                nextId = (int)cmd.ExecuteScalar() + 1;
            }
            catch
            {
            }
            foreach (CustomShow item in items)
            {
                // This overwrites the caller's ID on each item.
                item.ID = nextId++;
                DatabaseHelper.InsertRecord(Dsh_QueryObject(item, false), "ts_DefineShow");
            }
            DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// بروز رسانی یک نام ستون در پایگاه داده
        /// </summary>
        /// <param name="item">مشخصات نام ستون مورد نظر</param>
        public static int Update(CustomShow item)
        {
            return DatabaseHelper.UpdateRecord(Dsh_QueryObject(item, true), "ts_DefineShow");
        }

        /// <summary>
        /// بروز رسانی مستقیم یک نام ستون در پایگاه داده
        /// </summary>
        /// <param name="item">مشخصات نام ستون مورد نظر</param>
        public static void UpdatePartial(CustomShow item)
        {
            DatabaseHelper.UpdateFieldsByKey(Dsh_QueryObject(item, true), "ts_DefineShow");
        }

        #region Helpers

        /// <summary>
        /// خواندن شی نام ستون کاربر از از آرگومان پارامتر
        /// </summary>
        /// <param name="reader">ارگومان پارامتر برای غیره گیری نام ستون</param>
        /// <returns>شی نام ستون</returns>
        static CustomShow ReadItem(OleDbDataReader reader)
        {
            // ToString turns a DBNull text column into an empty string. A DBNull in RegTime,
            // EditTime, ID or UserID makes the cast throw.
            return new CustomShow((int)reader["ID"], reader["FormName"].ToString())
            {
                ColumnName = reader["ColumnName"].ToString(),
                ColumnNameFa = reader["ColumnNameFa"].ToString(),
                RegTime = (DateTime)reader["RegTime"],
                EditTime = (DateTime)reader["EditTime"],
                UserID = (int)reader["UserID"],
            };
        }

        /// <summary>
        /// بازیابی پارامترهای نام ستون
        /// </summary>
        /// <param name="item"> شی نام ستون مورد نظر</param>
        /// <param name="existItem">شی نام ستون موجود</param>
        /// <returns>لیست پارامترهای مورد نظر</returns>
        static List<DBQueryField> Dsh_QueryObject(CustomShow item, bool existItem)
        {
            // RegTime is never written. EditTime is always the current time, and UserID comes from
            // User.CurrentUser rather than from item.UserID.
            List<DBQueryField> fields = new List<DBQueryField>();
            fields.Add(new DBQueryField("ID", item.ID, DBDataType.Integer));
            fields.Add(new DBQueryField("FormName", item.FormName, DBDataType.StringTrim));
            fields.Add(new DBQueryField("ColumnName", item.ColumnName, DBDataType.StringTrim));
            fields.Add(new DBQueryField("ColumnNameFa", item.ColumnNameFa, DBDataType.StringTrim));
            fields.Add(new DBQueryField("EditTime", DateTime.Now, DBDataType.Now));
            fields.Add(new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer));
            return fields;
        }

        #endregion

        #endregion

    }
}
