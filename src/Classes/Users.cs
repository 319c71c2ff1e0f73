/*
 * Holds a user record and the data access for it against tbl_Users, through
 * DatabaseHelper.MainConnection. The read methods open the connection with Utils.OpenConnection,
 * turn each row into a User with Fill, then close MainConnection themselves. Get and
 * GetDefaultFirst also load AccessList through UserAccess.GetGroup before closing, while GetList
 * and GetFirst leave it as the empty list from the constructor. Insert and Update write the
 * columns built by GetDBQueryFields and then rewrite the access rows. Delete never removes the
 * user row: it drops the tbl_Access rows and sets Visible to 0, which GetList then filters out.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using Database.Maintenance;

namespace ValdaLor.Classes
{
    public class User : ValdaLor.Code.IEntity
    {
        /// <summary>
        /// Shared by the whole process; until something assigns it, it is a User with ID 0 and an
        /// empty name.
        /// </summary>
        public static User CurrentUser = new User();

        #region Properties

        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        private string _Password;
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        private string _FirstName;
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        private string _LastName;
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        /// <summary>
        /// Trim drops the space left by an empty part; with both parts null the concatenation gives
        /// " ", which trims to "".
        /// </summary>
        public string FullName
        {
            get { return (FirstName + " " + LastName).Trim(); }
        }

        /// <summary>
        /// Fill reads a null column as 1. SetDefault leaves at most one row at 1, and
        /// GetDefaultFirst sorts by this column.
        /// </summary>
        private int _Default;
        public int Default
        {
            get { return _Default; }
            set { _Default = value; }
        }

        private bool _SaveName;
        public bool SaveName
        {
            get { return _SaveName; }
            set { _SaveName = value; }
        }

        private bool _SavePass;
        public bool SavePass
        {
            get { return _SavePass; }
            set { _SavePass = value; }
        }

        // Rollcall
        private string _LockDateTime;
        /// <summary>
        /// Kept as text, not DateTime; Fill and GetDBQueryFields touch it and IncDec only when the
        /// selected software is Rollcall, SalaryPlus or AS, and otherwise it stays "".
        /// </summary>
        public string LockDateTime
        {
            get { return _LockDateTime; }
            set { _LockDateTime = value; }
        }

        private string _IncDec;
        public string IncDec
        {
            get { return _IncDec; }
            set { _IncDec = value; }
        }

        private DateTime _RegTime;
        public DateTime RegTime
        {
            get { return _RegTime; }
            set { _RegTime = value; }
        }

        private List<UserAccess> _AccessList;
        public List<UserAccess> AccessList
        {
            get { return _AccessList; }
            set { _AccessList = value; }
        }

        #endregion

        #region Constructor

        public User()
            : this(0, "")
        {
        }

        /// <summary>
        /// Name and UserName both get the same value. AccessList starts as an empty list, not null,
        /// so callers can add to it at once.
        /// </summary>
        public User(int id, string name)
        {
            this.ID = id;
            this.Name = UserName = name;
            AccessList = new List<UserAccess>();
        }

        #endregion

        public override string ToString()
        {
            return this.Name;
        }

        public static List<User> GetList()
        {
            return GetList(false);
        }

        /// <summary>
        /// A row is listed when Visible is null or nonzero, so soft-deleted users are left out.
        /// When useNetwork is true a row with a null GroupName is also dropped, since
        /// NULL&lt;&gt;'pc' is not true in SQL. Highest IDs come first.
        /// </summary>
        public static List<User> GetList(bool useNetwork)
        {
            List<User> list = new List<User>();
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM [tbl_Users] WHERE ([Visible] IS NULL OR [Visible]<>0)" + 
                (useNetwork ? " AND ([GroupName]<>'pc')" : "") +
                " ORDER BY ID DESC", DatabaseHelper.MainConnection);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                User item = Fill(dr);
                list.Add(item);
            }
            dr.Close();
            DatabaseHelper.MainConnection.Close();
            return list;
        }

        /// <summary>
        /// The clear must run before the set; if id matches no row, no user is left as default.
        /// </summary>
        public static void SetDefault(int id)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2("UPDATE [tbl_Users] SET [Default]=0");
            DatabaseHelper.ExecuteNonQuery2("UPDATE [tbl_Users] SET [Default]=1 WHERE ID=" + id);
            DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// Returns null when no row has this ID. Visible is not checked, so a soft-deleted user is
        /// still found. The access list is read after the reader is closed but before the
        /// connection is.
        /// </summary>
        public static User Get(int id)
        {
            User entity = null;
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(string.Format("SELECT * FROM [{0}] WHERE [{1}]={2}",
                "tbl_Users", "ID", id), DatabaseHelper.MainConnection);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                entity = Fill(dr);
            }
            dr.Close();
            if (entity != null) entity.AccessList = UserAccess.GetGroup(entity.ID);
            DatabaseHelper.MainConnection.Close();
            return entity;
        }

        /// <summary>
        /// With no WHERE or ORDER BY, the row returned is whichever the provider yields first,
        /// hidden users included, and AccessList is not loaded.
        /// </summary>
        public static User GetFirst()
        {
            User entity = null;
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM Tbl_Users", DatabaseHelper.MainConnection);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                entity = Fill(dr);
            }
            dr.Close();
            DatabaseHelper.MainConnection.Close();
            return entity;
        }

        public static User GetDefaultFirst()
        {
            User entity = null;
            Utils.OpenConnection();
            // Default descending, then lowest ID: rows (ID 3, Default 1) and (ID 1, Default 0)
            // give ID 3; if all are 0, the lowest ID wins.
            OleDbCommand cmd = new OleDbCommand("SELECT TOP 1 * FROM [Tbl_Users] ORDER BY [Default] DESC, ID", DatabaseHelper.MainConnection);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                entity = Fill(dr);
            }
            dr.Close();
            if (entity != null) entity.AccessList = UserAccess.GetGroup(entity.ID);
            DatabaseHelper.MainConnection.Close();
            return entity;
        }

        /// <summary>
        /// Visible is set to 1 so the new row shows in GetList. The id returned by InsertWithNextId
        /// is used for the access rows and returned, but item.ID is not changed.
        /// </summary>
        public static int Insert(User item)
        {
            List<ValdaLor.Code.DBQueryField> queryFields = GetDBQueryFields(item, false);
            queryFields.Add(new ValdaLor.Code.DBQueryField("Visible", 1, ValdaLor.Code.DBDataType.Integer));
            int id = DatabaseHelper.InsertWithNextId(queryFields, "tbl_Users");
            UserAccess.InsertGroup(item.AccessList, id);
            return id;
        }

        /// <summary>
        /// Access rows are replaced, not merged: every existing row for item.ID is deleted, then
        /// item.AccessList is inserted. The returned value is the one from UpdateRecord.
        /// </summary>
        public static int Update(User item)
        {
            int result = DatabaseHelper.UpdateRecord(GetDBQueryFields(item, true), "tbl_Users");
            DeleteAccessList(item.ID);
            UserAccess.InsertGroup(item.AccessList, item.ID);
            return result;
        }

        public static UserDeleteState Delete(int id)
        {
            return Delete(id, true);
        }

        /// <summary>
        /// Passing check as false skips CanDelete. On any state other than OK nothing is changed,
        /// but the connection is closed either way.
        /// </summary>
        public static UserDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();
            UserDeleteState result = UserDeleteState.OK;
            if (check)
            {
                result = User.CanDelete(id);
            }
            if (result == UserDeleteState.OK)
            {
                DatabaseHelper.ExecuteNonQuery2("DELETE FROM [tbl_Access] WHERE [UserID]=" + id);
                DatabaseHelper.ExecuteNonQuery2("UPDATE [tbl_Users] SET [Visible]=0 WHERE id=" + id);
            }
            DatabaseHelper.MainConnection.Close();
            return result;
        }

        public static void DeleteAccessList(int id)
        {
            UserAccess.DeleteGroup(id);
        }

        /// <summary>
        /// name must not be null, since it is trimmed before being passed with id to RecordExists.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return DatabaseHelper.RecordExists("Tbl_users", "Name", name.Trim(), "ID", id);
        }

        #region Helper Functions

        /// <summary>
        /// Columns are read by name, so the query must return all of them; SELECT * does this. A
        /// null text column becomes "" through ToString, and a null SaveName or SavePass becomes
        /// false.
        /// </summary>
        private static User Fill(OleDbDataReader dr)
        {
            User entity = new User((int)dr["ID"], dr["Name"].ToString());
            entity.Password = dr["Password"].ToString();
            entity.FirstName = dr["FirstName"].ToString();
            entity.LastName = dr["LastName"].ToString();
            entity.Default = dr["Default"] == DBNull.Value ? 1 : (int)dr["Default"];
            entity.SaveName = dr["SaveName"] == DBNull.Value ? false : (bool)dr["SaveName"];
            entity.SavePass = dr["SavePass"] == DBNull.Value ? false : (bool)dr["SavePass"];

            // Rollcall
            entity.LockDateTime = "";
            entity.IncDec = "";
            // The same three-way software test appears in GetDBQueryFields; the two must match, or
            // the columns read and written will differ.
            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Rollcall || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.SalaryPlus || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
            {
                entity.LockDateTime = dr["LockDateTime"].ToString();
                entity.IncDec = dr["IncDec"].ToString();
            }
            return entity;
        }

        /// <summary>
        /// Name, Password, FirstName and LastName, and the Rollcall strings when written, must be
        /// non-null, because each is trimmed. Fill gives them strings, but the constructors leave
        /// Password and the name parts null. Default is not written here; only SetDefault changes
        /// it.
        /// </summary>
        private static List<ValdaLor.Code.DBQueryField> GetDBQueryFields(User item, bool isUpdate)
        {
            List<ValdaLor.Code.DBQueryField> list = new List<ValdaLor.Code.DBQueryField>();
            list.Add(new Code.DBQueryField("ID", item.ID, ValdaLor.Code.DBDataType.Integer));
            list.Add(new Code.DBQueryField("Name", item.Name.Trim(), ValdaLor.Code.DBDataType.String));
            list.Add(new Code.DBQueryField("Password", item.Password.Trim(), ValdaLor.Code.DBDataType.String));
            list.Add(new Code.DBQueryField("FirstName", item.FirstName.Trim(), ValdaLor.Code.DBDataType.String));
            list.Add(new Code.DBQueryField("LastName", item.LastName.Trim(), ValdaLor.Code.DBDataType.String));
            list.Add(new Code.DBQueryField("SaveName", item.SaveName, ValdaLor.Code.DBDataType.Boolean));
            list.Add(new Code.DBQueryField("SavePass", item.SavePass, ValdaLor.Code.DBDataType.Boolean));
            // Rollcall
            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Rollcall || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.SalaryPlus || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
            {
                list.Add(new Code.DBQueryField("LockDateTime", item.LockDateTime.Trim(), ValdaLor.Code.DBDataType.String));
                list.Add(new Code.DBQueryField("IncDec", item.IncDec.Trim(), ValdaLor.Code.DBDataType.String));
            }
            return list;
        }

        #endregion

        /// <summary>
        /// Only id 1 is refused, with IDError; every other id is OK. The Begin result is handed
        /// back to End so the scope is closed only as far as this call opened it.
        /// </summary>
        public static UserDeleteState CanDelete(int id)
        {
            bool state = ConnectionHelper.ConnectionScope.Begin();
            UserDeleteState result = UserDeleteState.OK;
            if (id == 1)
            {
                result = UserDeleteState.IDError;
            }
            ConnectionHelper.ConnectionScope.End(state);
            return result;
        }

        /// <summary>
        /// Returns a fixed message for id 1, the same id CanDelete refuses. Otherwise, for each
        /// table in refTables, a nonzero count of rows with this UserID yields a message naming the
        /// caption at the same index. The two arrays must be the same length. With both empty, the
        /// loop never runs and the result is "".
        /// </summary>
        public static string GetHasError(int id)
        {
            if (id == 1)
            {
                return "کاربر مدیریت را نمی توان حذف کرد";
            }
            string[] refTables = { };
            string[] refTableCaptions = { };
            string result = "";
            bool state = ConnectionHelper.ConnectionScope.Begin();
            for (int i = 0; i < refTables.Length; i++)
            {
                if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT([ID]) FROM [" + refTables[i] + "] WHERE [UserID]=" +
                    id.ToString()) > 0)
                {
                    result = string.Format("کاربر در {0} استفاده شده است. ", refTableCaptions[i]);
                    break;
                }
            }
            ConnectionHelper.ConnectionScope.End(state);
            return result;
        }
    }
}
