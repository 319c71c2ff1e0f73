/*
 * Loads and saves one per-form sort setting, held in the ts_DefineSort table. Each row stores a
 * form name, two named levels, each with an ascending flag, and a UseCustomShow flag. ReadItem
 * turns a reader row into an object for the GetList and Get queries. Dss_QueryObject turns an
 * object into a field list that DatabaseHelper uses to insert or update. Some methods open and
 * always close the shared DatabaseHelper.MainConnection. Get(string) instead restores whatever
 * state the connection had before the call.
 */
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
    /// One ts_DefineSort row, with each property mapped to the column of the same name except Name.
    /// </summary>
    public class CustomSort : IEntity
    {
        #region  Private Members
        private int _id;
        private string _name;
        private string _FormName;
        /// <summary>
        /// Read from and written to the Level1Name column, with Level1Asc as the matching bool
        /// column; level 2 follows the same pattern.
        /// </summary>
        private string _Level1Name;
        private bool _Level1Asc;
        private string _Level2Name;
        private bool _Level2Asc;
        private bool _UseCustomShow;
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

        public string Level1Name
        {
            get { return _Level1Name; }
            set { _Level1Name = value; }
        }

        public bool Level1Asc
        {
            get { return _Level1Asc; }
            set { _Level1Asc = value; }
        }

        public string Level2Name
        {
            get { return _Level2Name; }
            set { _Level2Name = value; }
        }

        public bool Level2Asc
        {
            get { return _Level2Asc; }
            set { _Level2Asc = value; }
        }

        public bool UseCustomShow
        {
            get { return _UseCustomShow; }
            set { _UseCustomShow = value; }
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

        public CustomSort()
        {
        }

        /// <summary>
        /// Name and FormName both receive the same value, so ReadItem fills Name from the FormName
        /// column.
        /// </summary>
        public CustomSort(int id, string name)
        {
            ID = id;
            FormName = Name = name;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The form name is the object's text form, not Name or ID.
        /// </summary>
        public override string ToString()
        {
            return FormName;
        }

        /// <summary>
        /// بازیابی لیست نام های ستون ها غیر مرتب
        /// </summary>
        /// <returns>شی لیست</returns>
        public static List<CustomSort> GetList()
        {
            // With no filter, every row is returned, ordered by ID in descending order because asc
            // is false.
            return GetList("ts_DefineSort.ID", false, null);
        }

        /// <summary>
        /// بازیابی لیست نام های ستون ها غیر مرتب
        /// </summary>
        /// <returns>شی لیست</returns>
        public static List<CustomSort> GetList(string formName)
        {
            // Rows are filtered to one form and ordered by FormName in descending order; a null or
            // empty formName returns all rows.
            return GetList("ts_DefineSort.FormName", false, formName);
        }

        /// <summary>
        /// بازیابی لیست نام های ستون ها غیر مرتب
        /// </summary>
        /// <returns>شی لیست</returns>
        public static List<CustomSort> GetList(string sort, bool asc, string formName)
        {
            List<CustomSort> items = new List<CustomSort>();

            Code.Utils.OpenConnection();
            // The sort text is placed into ORDER BY as written, while formName is passed as a
            // positional parameter. For example, ("ts_DefineSort.ID", false, null) gives "SELECT *
            // FROM ts_DefineSort ORDER BY ts_DefineSort.ID Desc".
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM ts_DefineSort" + (string.IsNullOrEmpty(formName) ? "" : " WHERE (ts_DefineSort.FormName=?)") + " ORDER BY " + sort + (asc ? "" : " Desc"), DatabaseHelper.MainConnection);
            if (!string.IsNullOrEmpty(formName))
                cmd.Parameters.AddWithValue("@FormName", formName);
			OleDbDataReader reader = cmd.ExecuteReader();
			while (reader.Read())
			{
                items.Add(ReadItem(reader));
			}
			reader.Close();
			// The shared connection is closed here whether or not it was open before the call, so
			// a caller holding it open will find it closed.
			DatabaseHelper.MainConnection.Close();

			return items;
        }

        /// <summary>
        /// بازیابی یک نام ستون
        /// </summary>
        /// <param name="id">شماره ثبت نام ستون</param>
        /// <returns>شی نام ستون</returns>
        public static CustomSort Get(int id)
        {
            CustomSort item = null;
            Code.Utils.OpenConnection();
            // The integer id is formatted straight into the SQL text, for example id 7 gives
            // "SELECT * FROM ts_DefineSort WHERE ID=7".
            OleDbCommand cmd = new OleDbCommand(string.Format("SELECT * FROM {0} WHERE {1}={2}", "ts_DefineSort", "ID", id), DatabaseHelper.MainConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            // Only the first matching row is read; if no row matches, the method returns null.
            if (reader.Read())
            {
                item = ReadItem(reader);
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            return item;
        }

        /// <summary>
        /// بازیابی یک نام ستون
        /// </summary>
        /// <param name="formName">نام فرم مورد نظر</param>
        /// <returns>شی نام ستون</returns>
        public static CustomSort Get(string formName)
        {
            // If no row exists for the form, this default is returned: ID 0, empty level names,
            // and both Asc flags and UseCustomShow false. Callers therefore never get null here.
            CustomSort item = new CustomSort(0, formName) { Level1Name = "", Level2Name = "" };
            // EnsureConnectionOpen reports the earlier state, and CloseConnectionIfOpened uses it
            // below so that a connection the caller already had open stays open.
            bool oldState = DatabaseHelper.EnsureConnectionOpen();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM ts_DefineSort WHERE FormName=?", DatabaseHelper.MainConnection);
            // A null formName is sent as an empty string, which matches only rows whose FormName
            // is empty.
            cmd.Parameters.AddWithValue("@FormName", formName ?? "");
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                item = ReadItem(reader);
            }
            reader.Close();
            DatabaseHelper.CloseConnectionIfOpened(oldState);
            return item;
        }

        /// <summary>
        /// اضافه کردن یک نام ستون به پایگاه داده
        /// </summary>
        /// <param name="item"> یک شی نام ستون</param>
        /// <returns>شماره ترتیب ثبت در پایگاه داده</returns>
        public static int Insert(CustomSort item)
        {
            // Returns the ID that DatabaseHelper.InsertAndGetID gives back for the new row.
            return DatabaseHelper.InsertAndGetID(Dss_QueryObject(item, false), "ts_DefineSort");
        }

        /// <summary>
        /// بروز رسانی یک نام ستون در پایگاه داده
        /// </summary>
        /// <param name="item">مشخصات نام ستون مورد نظر</param>
        public static int Update(CustomSort item)
        {
            // Passes existItem as true and returns the int that UpdateRecord gives back.
            return DatabaseHelper.UpdateRecord(Dss_QueryObject(item, true), "ts_DefineSort");
        }

        #region Helpers

        /// <summary>
        /// خواندن شی نام ستون کاربر از از آرگومان پارامتر
        /// </summary>
        /// <param name="reader">ارگومان پارامتر برای غیره گیری نام ستون</param>
        /// <returns>شی نام ستون</returns>
        static CustomSort ReadItem(OleDbDataReader reader)
        {
            // Every column is cast directly, so a database null in ID, any bool column, RegTime,
            // EditTime or UserID makes the cast throw InvalidCastException.
            return new CustomSort((int)reader["ID"], reader["FormName"].ToString())
            {
                Level1Name = reader["Level1Name"].ToString(),
                Level1Asc = (bool)reader["Level1Asc"],
                Level2Name = reader["Level2Name"].ToString(),
                Level2Asc = (bool)reader["Level2Asc"],
                UseCustomShow = (bool)reader["UseCustomShow"],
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
        static List<DBQueryField> Dss_QueryObject(CustomSort item, bool existItem)
        {
            List<DBQueryField> fields = new List<DBQueryField>();
            // ID is always sent, so for Insert its value comes from the item as set by the caller.
            fields.Add(new DBQueryField("ID", item.ID, DBDataType.Integer));
            fields.Add(new DBQueryField("FormName", item.FormName, DBDataType.StringTrim));
            fields.Add(new DBQueryField("Level1Name", item.Level1Name, DBDataType.StringTrim));
            fields.Add(new DBQueryField("Level1Asc", item.Level1Asc, DBDataType.Boolean));
            fields.Add(new DBQueryField("Level2Name", item.Level2Name, DBDataType.StringTrim));
            fields.Add(new DBQueryField("Level2Asc", item.Level2Asc, DBDataType.Boolean));
            fields.Add(new DBQueryField("UseCustomShow", item.UseCustomShow, DBDataType.Boolean));
            // RegTime is not in the list, and EditTime is always set to the current time, so any
            // value on the item is ignored when saving.
            fields.Add(new DBQueryField("EditTime", DateTime.Now, DBDataType.Now));
            // The saved UserID is always the current user's ID, not item.UserID.
            fields.Add(new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer));
            return fields;
        }

        #endregion

        #endregion

    }
}
