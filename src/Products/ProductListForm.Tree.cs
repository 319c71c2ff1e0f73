/*
 * Rebuilds the category tree under its fixed root node: top-level categories of type B, sorted by
 * name, each with its direct children read by ParentCode. Every node's Tag holds its category code
 * as an int, which trvCategory_AfterSelect casts back.
 */
using AppState;
using Database.Maintenance;
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EasyAccPlusServer.Products
{
    partial class ProductListForm
    {
        private void ShowTrees(bool Search)
        {
            if (!Search)
            {
                // Outside search mode the tree search box is emptied.
                txtSearch.Text = "";
            }
            trvCategory.Nodes[0].Nodes.Clear();
            ValdaLor.Code.Utils.OpenConnection();
            // The Order software reads OrdCategory; all others read ProCategory.
            string Sql = "SELECT CatCode,CatName FROM " + (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order ? "OrdCategory" : "ProCategory") + " WHERE CatType='B' ORDER BY CatName";
            OleDbDataReader reader = new OleDbCommand(Sql, DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                TreeNode MainNode = new TreeNode(reader["CatName"].ToString());
                MainNode.Tag = (int)reader["CatCode"];
                trvCategory.Nodes[0].Nodes.Add(MainNode);
                string Sql2 = "SELECT CatCode,CatName FROM " + (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order ? "OrdCategory" : "ProCategory") + " WHERE ParentCode=" + MainNode.Tag.ToString();
                OleDbDataReader reader2 = new OleDbCommand(Sql2, DatabaseHelper.MainConnection).ExecuteReader();
                while (reader2.Read())
                {
                    string text = reader2["CatName"].ToString();
                    // In search mode only children whose name contains the trimmed text are added;
                    // top-level categories are always kept, even with no matching child.
                    if (Search)
                    {
                        if (text.Contains(txtSearch.Text.Trim()))
                        {
                            TreeNode SubNode = new TreeNode(text);
                            SubNode.Tag = (int)reader2["CatCode"];
                            MainNode.Nodes.Add(SubNode);
                        }
                    }
                    else
                    {
                        TreeNode SubNode = new TreeNode(text);
                        SubNode.Tag = (int)reader2["CatCode"];
                        MainNode.Nodes.Add(SubNode);
                    }
                }
                reader2.Close();
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            trvCategory.Nodes[0].Expand();
            // The root becomes the selection and the category fields are reset, so the next query
            // lists every category.
            trvCategory.SelectedNode = trvCategory.Nodes[0];
            CatCode = 0;
            ParentName = "";
            OtherCatCode = 0;
            CatName = "";
        }
    }
}
