/*
 * Reads lookup lists from the Access database and builds SQL text for farmer queries. Both loaders
 * open MainConnection through Utils.OpenConnection, turn each reader row into a DBField-based
 * item, then close the reader and the connection before returning the list.
 */
namespace App.Lookup
{
	using ValdaLor.Classes;
	using ValdaLor.Code;
	using ValdaLor.Entities;
	using App.Items;
	using App.Categories;
	using Database.Maintenance;
	using System;
	using System.Collections.Generic;
	using System.Data.OleDb;
	using System.Linq;

	internal partial class AccessDatabaseTasks : DatabaseHelper
	{
		/// <summary>
		/// A set filter.Sort1 overrides the default column and direction. For example, Sort1 null
		/// with prefix "Name" and true gives " ORDER BY Name ASC", and Sort2 is ignored. Sort1 "A"
		/// descending with Sort2 "B" ascending gives " ORDER BY A DESC, B ASC". filter itself must
		/// not be null.
		/// </summary>
		public static string BuildSortClause(string sOrderPrefix, bool sSortAsc, SearchFilter filter)
		{
			string strSQL = " ORDER BY ";
			string sSort1 = filter.Sort1 ?? sOrderPrefix;
			bool flag = filter.Sort1 == null ? sSortAsc : filter.SortAsc1;
			strSQL = strSQL + sSort1 + (flag ? " ASC" : " DESC");
			// A second key is added only when Sort1 is set and differs from Sort2, so the same
			// column is never listed twice.
			if ((filter.Sort1 != null) && (filter.Sort1 != filter.Sort2))
			{
				strSQL = strSQL + ((filter.Sort2 == null) ? "" : ", " + filter.Sort2 + (filter.SortAsc2 ? " ASC" : " DESC"));
			}
			return strSQL;
		}

		public static List<ExtendedSubItem> LoadSubItems()
		{
			List<ExtendedSubItem> list = new List<ExtendedSubItem>();
			Utils.OpenConnection();
			OleDbDataReader sorter = new OleDbCommand("SELECT * FROM FarmerSubSub ORDER BY Number DESC", MainConnection).ExecuteReader();
			while (sorter.Read())
			{
				string md = sorter["SubSubTitle"].ToString();
				// When ShowMobile is 2, a non-empty QomCode is appended to the shown title after a
				// space.
				if ((Utils.DisplayData.ShowMobile == 2) && (sorter["QomCode"].ToString() != ""))
				{
					md = md + " " + sorter["QomCode"].ToString();
				}
				list.Add(new ExtendedSubItem((int) sorter["SubSubID"], md));
			}
			sorter.Close();
			MainConnection.Close();
			return list;
		}

		public static List<SubCategory> LoadSubCategories()
		{
			List<SubCategory> list = new List<SubCategory>();
			Utils.OpenConnection();
			OleDbDataReader sorter = new OleDbCommand("SELECT * FROM FarmersList ORDER BY EsfahanFishNumber", MainConnection).ExecuteReader();
			while (sorter.Read())
			{
				list.Add(new SubCategory((int) sorter["FarmerID"], sorter["EsfahanFishNumber"].ToString()));
			}
			sorter.Close();
			MainConnection.Close();
			return list;
		}

		private static string BuildStatement(string fieldName, string filterText)
		{
			// Doubling single quotes keeps the text inside its quoted literals. Null becomes
			// empty, and an empty filter makes both title tests true, so only the fieldName test
			// (column equal to 0) filters rows. The alias column fieldNameClick then holds
			// "fieldName=0".
			string safeFilterText = (filterText ?? "").Replace("'", "''");
			return string.Concat(new[] { " SELECT Farmerslist.RowID, Farmerslist.FarmerID, Farmerslist.EsfahanFishNumber, FarmerSubSub.SubSubTitle, FarmerSub.SubTitle, '", fieldName, "='+CSTR(FarmersList.", fieldName, ") AS ", fieldName, "Click FROM Farmerslist, FarmerSubSub, FarmerSub  WHERE FarmerslistSubSubID=FarmerSub.SubSubID AND FarmerslistSubID=FarmerSub.SubID AND ((((FarmerSubSub.SubSubTitle)='", safeFilterText, "' Or '", safeFilterText, "'='')AND ((FarmerSub.SubTitle)='", safeFilterText, "' Or '", safeFilterText, "'=''))AND((((Farmerslist.", fieldName, "))=0)))" });
		}

		private class AccessFormRow
		{
			public int Id;
			public int PageNumber;
			public int PageSize;
			public int TotalCount;
			public string Keyword;
		}

		private sealed class AccessFormFilter
		{
			public string TargetName;

			internal bool MatchesName(AccessForm form)
			{
				return form.Name == TargetName;
			}
		}
	}
}
