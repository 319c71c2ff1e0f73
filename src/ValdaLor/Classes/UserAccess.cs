using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Database.Maintenance;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.Classes
{
    // One form's rights for a user: a row of [tbl_Access] (UserID, FormTag, AccessValue = the AccessRules bits).
    public class UserAccess
    {
        // Every form that has rights, filled by ProgramSettings.LoadSettings.
        public static AccessForm[] AccessForms;

        private string _FormTag;
        public string FormTag
        {
            get { return _FormTag; }
            set { _FormTag = value; }
        }

        // Index i is the right 1 << i of AccessRules: View, Add, Edit, Delete.
        private bool[] _TypesEnable = new bool[4];
        public bool[] TypesEnable
        {
            get { return _TypesEnable; }
            set { _TypesEnable = value; }
        }

        // The current user's rights on a form; the administrator (ID 1) has every right, a form not in the list none.
        public static UserAccess GetFromTag(string formTag)
        {
            if (User.CurrentUser.ID == 1)
            {
                UserAccess admin = new UserAccess();
                admin.FormTag = formTag;
                admin.TypesEnable = new bool[] { true, true, true, true };
                return admin;
            }
            UserAccess access = User.CurrentUser.AccessList.Find(delegate (UserAccess a) { return a.FormTag == formTag; });
            if (access == null)
            {
                access = new UserAccess();
                access.FormTag = formTag;
            }
            return access;
        }

        // True when every right asked for is enabled; otherwise, if asked to, tells the user.
        public bool HasAccess(AccessRules rules, bool showMessage)
        {
            for (int i = 0; i < TypesEnable.Length; i++)
            {
                if (((int)rules & (1 << i)) != 0 && !TypesEnable[i])
                {
                    if (showMessage)
                    {
                        MessageBoxFa.Show("شما به این بخش دسترسی ندارید.", "دسترسی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    }
                    return false;
                }
            }
            return true;
        }

        // A user's rights as InsertGroup keeps them, read on the open connection.
        public static List<UserAccess> GetGroup(int userID)
        {
            List<UserAccess> list = new List<UserAccess>();
            OleDbDataReader dr = new OleDbCommand("SELECT [FormTag], [AccessValue] FROM [tbl_Access] WHERE [UserID]=" + userID, DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                UserAccess access = new UserAccess { FormTag = dr["FormTag"].ToString() };
                for (int i = 0; i < access.TypesEnable.Length; i++)
                    access.TypesEnable[i] = (Convert.ToInt32(dr["AccessValue"]) & (1 << i)) != 0;
                list.Add(access);
            }
            dr.Close();
            return list;
        }

        public static void InsertGroup(List<UserAccess> list, int userID)
        {
            Utils.OpenConnection();
            foreach (UserAccess access in list)
            {
                int value = 0;
                for (int i = 0; i < access.TypesEnable.Length; i++)
                {
                    if (access.TypesEnable[i])
                    {
                        value |= 1 << i;
                    }
                }
                DatabaseHelper.ExecuteNonQuery2(string.Format("INSERT INTO [tbl_Access] ([UserID], [FormTag], [AccessValue]) VALUES ({0}, '{1}', {2})",
                    userID, access.FormTag, value));
            }
            DatabaseHelper.MainConnection.Close();
        }

        public static void DeleteGroup(int userID)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2("DELETE FROM [tbl_Access] WHERE [UserID]=" + userID);
            DatabaseHelper.MainConnection.Close();
        }
    }
}
