/*
 * Loads products from the database into the ItemList cache and the ListView, then filters that
 * cache by search text without touching the database. DataTools and FindText build the SELECT from
 * the category fields set by tree selection, the cobIncDec choice and OrderText's saved sort,
 * choosing tables by the selected software. FindList reloads everything, while FindNewRow fetches
 * one product after an add or edit and inserts or replaces just that row. Both convert columns to
 * strings through the same header-to-field mapping, so their loops must stay in step with each
 * other and with CreateNewColumns.
 */
using AppState;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using PersianDateUtilities;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Products
{
    public partial class ProductListForm
    {
        private void FindList()
        {
            // The list is hidden while rows are added and shown again near the end. ItemList is
            // cleared alongside, so the cache never holds rows from an earlier query.
            Items.Visible = false;
            Items.Items.Clear();
            ItemList.Clear();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(DataTools(), DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                // The stock filter is applied here in code rather than in SQL, and not at all in
                // the Order software.
                if (ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Order)
                {
                    double aaa = Double.Parse(reader["Quantity"].ToString());
                    if (cobFilter.SelectedIndex > 0 && ISGoodRow(aaa))
                        continue;
                }
                // One cell per visible column, in column order; index advances in every branch
                // with i, so cell positions line up with headers.
                string[] arr = new string[Items.Columns.Count];
                int index = 0;
                for (int i = 0; i < Items.Columns.Count; i++)
                {
                    // Headers carrying the currency name are cut at the first '(', so a header
                    // like 'SaleCost ( cur )' becomes 'SaleCost' before ColumnName maps it to a
                    // field.
                    string ColName = Items.Columns[i].Text;
                    if(ColName.Contains(Utils.DisplayData.CurrencyName))
                    {
                        int poss = ColName.IndexOf('(');
                        ColName = ColName.Substring(0, poss).Trim();
                    }
                    string TempColName = ColumnName(ColName);
                    if (ColName == Language.GetString("Code"))
                    {
                        // The code column always reads ProCode directly, whatever ColumnName
                        // returns.
                        arr[index++] = reader["ProCode"].ToString();
                    }
                    else if (ColName == Language.GetString("Barcode"))
                    {
                        // Line breaks are removed so a multi-line barcode fits in one list cell.
                        arr[index++] = reader[TempColName].ToString().Replace(Environment.NewLine, "");
                    }
                    else if (ColName == Language.GetString("IncreaseCost") || ColName == Language.GetString("Last_PurchaseCost") || ColName == Language.GetString("Last_SaleCost") ||
                        ColName == Language.GetString("LastOutCost"))
                    {
                        // These columns are formatted as numbers without the currency flag;
                        // columns whose header carries the currency name are formatted with it.
                        arr[index++] = Utils.ToNumberStringList(Double.Parse(reader[TempColName].ToString()), false);
                    }
                    else if (Items.Columns[i].Text.Contains(Utils.DisplayData.CurrencyName))
                    {
                        arr[index++] = Utils.ToNumberStringList(Double.Parse(reader[TempColName].ToString()), true);
                    }
                    else
                    {
                        arr[index++] = reader[TempColName].ToString();
                    }
                }
                ListViewItem listItem = new ListViewItem(arr);
                // The Tag holds the product code as an int; every row-level handler, and
                // FindNewRow's edit path, reads it back.
                listItem.Tag = int.Parse(reader["ProCode"].ToString());
                // Inactive products are shown on a silver background, the same colour
                // btnKinToAccept toggles.
                if (!bool.Parse(reader["IsActive"].ToString()))
                {
                    listItem.BackColor = Color.Silver;
                }
                ItemList.Add(listItem);
                // The same ListViewItem instance goes into both the cache and the view, which lets
                // FindNewRow locate it with ItemList.IndexOf.
                Items.Items.Add(listItem);
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            stbItemCount.Text = Items.Items.Count.ToString();
            // The previous selection no longer exists after the reload, so the row buttons are
            // disabled.
            btnEdit.Enabled = btnDelete.Enabled = btnClear.Enabled = btnKinToAccept.Enabled = btnView.Enabled = btnProfitFactor.Enabled = btnReport.Enabled = false;
            Items.Visible = true;
            // When a positive SearchCount limit is exceeded, the continue-search button and label
            // appear, since btnFind_TextChanged stops filtering live in that case.
            if (Utils.DisplayData.SearchCount > 0 && ItemList.Count > Utils.DisplayData.SearchCount)
            {
                btnSearchAll.Visible = lblItemsSearched.Visible = true;
            }
            else
                btnSearchAll.Visible = lblItemsSearched.Visible = false;
            if (!string.IsNullOrEmpty(btnFind.Text)) //اگر متنی برای جستجو موجود باشد
            {
                FindSearchList();
            }
            // A setting value of 2 leaves column widths as they are; any other value auto-sizes
            // them.
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(Items);
        }
        /// <summary>
        /// Rebuilds the visible rows from ItemList only; empty text restores every cached row.
        /// </summary>
        private void FindSearchList()
        {
            Items.Items.Clear();
            // NormalizePersianLetters is applied to both the search text and each cell, so letter
            // variants that the helper unifies compare equal.
            string SearchText = PersianDateHelper.NormalizePersianLetters(btnFind.Text);
            if (string.IsNullOrEmpty(SearchText))
            {
                Items.Items.AddRange(ItemList.ToArray());
            }
            else
            {
                foreach (ListViewItem listItem in ItemList)
                {
                    // A row is added once, at its first cell that contains the text; the break
                    // stops it being added again for a later matching cell.
                    for (int i = 0; i < listItem.SubItems.Count; i++)
                    {
                        if (PersianDateHelper.NormalizePersianLetters(listItem.SubItems[i].Text).Contains(SearchText))
                        {
                            Items.Items.Add(listItem);
                            break;
                        }
                    }
                }
            }
            // The status count reflects only the rows left after filtering.
            stbItemCount.Text = Items.Items.Count.ToString();
            btnKinToAccept.Enabled = btnEdit.Enabled = btnClear.Enabled = btnView.Enabled = btnProfitFactor.Enabled = btnReport.Enabled = btnDelete.Enabled = false;
        }
        /// <summary>
        /// Builds the list query. cobIncDec 1 keeps rows with Qty1+Qty2 below zero, and 2 keeps
        /// rows above zero. The category clause is WHERE 1=1 for the root, so the appended AND
        /// filters always follow a WHERE. Example: AccountingPlus with CatCode 7, cobIncDec 2 and
        /// no saved sort gives SELECT * FROM P_Products P INNER JOIN ProCategory PC ON
        /// P.CatCode=PC.CatCode WHERE P.CatCode=7 AND (Qty1+Qty2)&gt;0.
        /// </summary>
        private string DataTools()
        {
            string Other = "";
            if (cobIncDec.SelectedIndex == 1)
                Other = " AND (Qty1+Qty2)<0";
            else if (cobIncDec.SelectedIndex == 2)
                Other = " AND (Qty1+Qty2)>0";
            string CatText = "";
            if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                // A root selection means no category filter; a level-1 selection filters by the
                // parent code, and a level-2 selection by the category code itself.
                if (OtherCatCode == 0)
                {
                    CatText = " WHERE 1=1";
                }
                else if (CatCode == 0)
                {
                    CatText = " WHERE PC.ParentCode=" + OtherCatCode.ToString();
                }
                else
                {
                    CatText = " WHERE PC.CatCode=" + CatCode.ToString();
                }
            }
            else
            {
                if (OtherCatCode == 0)
                {
                    CatText = " WHERE 1=1";
                }
                else if (CatCode == 0)
                {
                    CatText = " WHERE PC.ParentCode=" + OtherCatCode.ToString();
                }
                else
                {
                    CatText = " WHERE P.CatCode=" + CatCode.ToString();
                }
            }
            // The Products query is the default; Inventory, AccountingPlus or AS, and Order
            // replace it with their own tables. The Order query aliases its product table PR, so
            // its category clause is rewritten from PC.CatCode to PR.CatCode.
            string Sql = "SELECT * FROM Products P INNER JOIN ProCategory PC ON P.CatCode=PC.CatCode" + CatText + Other + OrderText();
            if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory)
            {
                Sql = "SELECT * FROM InvProducts P INNER JOIN ProCategory PC ON P.CatCode=PC.CatCode" + CatText + Other + OrderText();
            }
            else if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                Sql = "SELECT * FROM P_Products P INNER JOIN ProCategory PC ON P.CatCode=PC.CatCode" + CatText + Other + OrderText();
            }
            else if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                Sql = "SELECT * FROM OrderedProducts PR INNER JOIN OrdCategory PC ON PR.CatCode=PC.CatCode" + CatText.Replace("WHERE PC.CatCode", "WHERE PR.CatCode") + Other + OrderText();
            }
            return Sql;
        }
        /// <summary>
        /// Builds the ORDER BY from the two sort levels saved for this form's title. Each level
        /// name may carry the localized ascending word; when it is found after position 0, the name
        /// is cut one character before it. Names that SortColumnName does not know map to empty and
        /// are dropped, and when both are empty no ORDER BY is added. Example: ProCode ascending
        /// and P.Unit descending give ORDER BY ProCode,P.Unit DESC.
        /// </summary>
        private string OrderText()
        {
            CustomSort cs = CustomSort.Get(Text);
            string colname = cs.Level1Name;
            string colname2 = cs.Level2Name;
            int poss = colname.IndexOf(Language.GetString("asc"));
            if (poss > 0)
                colname = colname.Substring(0, poss - 1);
            poss = colname2.IndexOf(Language.GetString("asc"));
            if (poss > 0)
                colname2 = colname2.Substring(0, poss - 1);
            string col = SortColumnName(colname);
            string col2 = SortColumnName(colname2);
            if(col == "" && col2 == "")
            {
                return "";
            }
            string order = " ORDER BY ";
            if (col != "")
            {
                order += col;
                if (!cs.Level1Asc)
                {
                    order += " DESC";
                }
            }
            if (col != "" && col2 != "")
            {
                order += ",";
            }
            if (col2 != "")
            {
                order += col2;
                if (!cs.Level2Asc)
                {
                    order += " DESC";
                }
            }
            return order;
        }
        /// <summary>
        /// Fetches one product and either inserts it as a new row (Code 0) or replaces the selected
        /// row (non-zero Code). For a new product the code is the highest ProCode in Products; if
        /// that read fails, the exception is swallowed and Code stays 0.
        /// </summary>
        private void FindNewRow(int Code)
        {
            bool IsEdit = true;
            Utils.OpenConnection();
            if (Code == 0)
            {
                IsEdit = false;
                OleDbCommand Command = new OleDbCommand("SELECT MAX(ProCode) FROM Products", DatabaseHelper.MainConnection);
                try
                {
                    Code = (int)Command.ExecuteScalar();
                }
                catch { }
            }
            // FindText also applies the current category clause, so a product outside the selected
            // category returns no row and the list is left unchanged.
            OleDbCommand cb = new OleDbCommand(FindText(Code), DatabaseHelper.MainConnection);
            OleDbDataReader reader = cb.ExecuteReader();
            while (reader.Read())
            {
                // Cell building mirrors FindList's loop, so both must change together.
                string[] arr = new string[Items.Columns.Count];
                int index = 0;
                for (int i = 0; i < Items.Columns.Count; i++)
                {
                    string ColName = Items.Columns[i].Text;
                    if (ColName.Contains(Utils.DisplayData.CurrencyName))
                    {
                        int poss = ColName.IndexOf('(');
                        ColName = ColName.Substring(0, poss).Trim();
                    }
                    string TempColName = ColumnName(ColName);
                    if (ColName == Language.GetString("Code"))
                    {
                        arr[index++] = reader["ProCode"].ToString();
                    }
                    else if (ColName == Language.GetString("Barcode"))
                    {
                        arr[index++] = reader[TempColName].ToString().Replace(Environment.NewLine, "");
                    }
                    else if (ColName == Language.GetString("IncreaseCost") || ColName == Language.GetString("Last_PurchaseCost") || ColName == Language.GetString("Last_SaleCost") ||
                        ColName == Language.GetString("LastOutCost"))
                    {
                        arr[index++] = Utils.ToNumberStringList(Double.Parse(reader[TempColName].ToString()), false);
                    }
                    else if (Items.Columns[i].Text.Contains(Utils.DisplayData.CurrencyName))
                    {
                        arr[index++] = Utils.ToNumberStringList(Double.Parse(reader[TempColName].ToString()), true);
                    }
                    else
                    {
                        arr[index++] = reader[TempColName].ToString();
                    }
                }
                ListViewItem listItem = new ListViewItem(arr);
                listItem.Tag = int.Parse(reader["ProCode"].ToString());
                if (!bool.Parse(reader["IsActive"].ToString()))
                {
                    listItem.BackColor = Color.Silver;
                }
                // An edit requires the selected row: it is replaced at the same index in both
                // ItemList and the ListView, then selected again.
                if (IsEdit)
                {
                    int index2 = Items.SelectedItems[0].Index;
                    ItemList[ItemList.IndexOf(Items.SelectedItems[0])] = listItem;
                    Items.Items[index2] = listItem;
                    Items.Items[index2].Selected = true;
                }
                else
                {
                    ItemList.Add(listItem);
                    Items.Items.Add(listItem);
                }
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            stbItemCount.Text = Items.Items.Count.ToString();
            btnEdit.Enabled = btnDelete.Enabled = btnClear.Enabled = btnKinToAccept.Enabled = btnView.Enabled = btnProfitFactor.Enabled = btnReport.Enabled = false;
            if (Utils.DisplayData.SearchCount > 0 && ItemList.Count > Utils.DisplayData.SearchCount)
            {
                btnSearchAll.Visible = lblItemsSearched.Visible = true;
            }
            else
                btnSearchAll.Visible = lblItemsSearched.Visible = false;
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(Items);
        }
        /// <summary>
        /// Uses the same category clause and table choice as DataTools, adds a product-code
        /// condition and omits the cobIncDec filter. WHERE 1=1 at the root lets the AND P.ProCode
        /// condition always attach.
        /// </summary>
        private string FindText(int Code)
        {
            string CatText = "";
            if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                if (OtherCatCode == 0)
                {
                    CatText = " WHERE 1=1";
                }
                else if (CatCode == 0)
                {
                    CatText = " WHERE PC.ParentCode=" + OtherCatCode.ToString();
                }
                else
                {
                    CatText = " WHERE PC.CatCode=" + CatCode.ToString();
                }
            }
            else
            {
                if (OtherCatCode == 0)
                {
                    CatText = " WHERE 1=1";
                }
                else if (CatCode == 0)
                {
                    CatText = " WHERE PC.ParentCode=" + OtherCatCode.ToString();
                }
                else
                {
                    CatText = " WHERE P.CatCode=" + CatCode.ToString();
                }
            }
            string Sql = "SELECT * FROM Products P INNER JOIN ProCategory PC ON P.CatCode=PC.CatCode" + CatText + " AND P.ProCode=" + Code.ToString() + OrderText();
            if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory)
            {
                Sql = "SELECT * FROM InvProducts P INNER JOIN ProCategory PC ON P.CatCode=PC.CatCode" + CatText + " AND P.ProCode=" + Code.ToString() + OrderText();
            }
            else if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                Sql = "SELECT * FROM P_Products P INNER JOIN ProCategory PC ON P.CatCode=PC.CatCode" + CatText + " AND P.ProCode=" + Code.ToString() + OrderText();
            }
            else if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                Sql = "SELECT * FROM OrderedProducts PR INNER JOIN OrdCategory PC ON PR.CatCode=PC.CatCode" + CatText.Replace("WHERE PC.CatCode", "WHERE PR.CatCode") + " AND PR.ProCode=" + Code.ToString() + OrderText();
            }
            return Sql;
        }
        /// <summary>
        /// Maps saved sort names to SQL columns the way ColumnName maps headers, except that serial
        /// code is always table-qualified and quantity is qualified with P. outside the Inventory,
        /// AccountingPlus and AS software.
        /// </summary>
        private string SortColumnName(string ColName)
        {
            string Result = "";
            switch (ColName)
            {
                case "کد":
                    Result = "ProCode";
                    break;
                case "بارکد":
                    Result = "Barcode";
                    break;
                case "شماره سریال":
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                        Result = "PR.SerialCode";
                    else
                        Result = "P.SerialCode";
                    break;
                case "نام کالا":
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                        Result = "PR.ProName";
                    else if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                        Result = "P.ProName";
                    else
                        Result = "P.ProName";
                    break;
                case "واحد شمارش":
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                        Result = "PR.Unit";
                    else
                        Result = "P.Unit";
                    break;
                case "محاسبه کسر بسته":
                    Result = "PackDivide";
                    break;
                case "بسته سفارش":
                    Result = "OrderPack";
                    break;
                case "کد گروه":
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                        Result = "PR.CatCode";
                    else
                        Result = "P.CatCode";
                    break;
                case "تعداد موجودی":
                    if (ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                        Result = "Quantity";
                    else
                        Result = "P.Quantity";
                    break;
                case "فزونی و کسری":
                    Result = "PurchPcnt";
                    break;
                case "حداقل میزان موجودی":
                    Result = "MinQty";
                    break;
                case "قیمت خرید":
                    Result = "PurchCost";
                    break;
                case "قیمت فروش":
                    Result = "SaleCost";
                    break;
                case "قیمت فروش دوم":
                    Result = "SaleCost2";
                    break;
                case "قیمت تمام شده":
                    Result = "LastCost";
                    break;
                case "نام گروه جزیات":
                    Result = "MemberName";
                    break;
                case "افزایش هزینه تولید محصول":
                    Result = "IncreaseCost";
                    break;
                case "درصد مالیات فروش":
                    Result = "VatPcnt";
                    break;
            }
            return Result;
        }
    }
}
