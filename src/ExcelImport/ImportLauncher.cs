/*
 * Imports stock items from an Excel sheet into the Stocks_Items_Data table through a modal wizard.
 * ShowImportWizard picks one of three field layouts from the selected software setting. Each
 * layout builds an ExcelData from a column template, a list of ExcelField definitions and an
 * import callback, then opens ExcelImportWizardForm on it. Each callback walks the rows it is
 * given, resolves or creates a PTP entry (MasterType 10) for one text column, finds any existing
 * item by code, skips rows that clash with existing names or codes, and then inserts or optionally
 * updates the item. All database work shares DatabaseHelper.MainConnection, which each callback
 * opens first and closes last, and per-row outcomes are reported back through each row's AddResult
 * and Desc.
 */
namespace ExcelImport {
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using ValdaLor.Forms;
    using ValdaLor.Classes;
    using ValdaLor.Code;
    using Database.Maintenance;
    /// <summary>
    /// Holds no state: every member is static, and ShowImportWizard is the only member not marked
    /// private.
    /// </summary>
    class ImportLauncher {
        public static void ShowImportWizard() {
            // AccountingPlus and AS share one layout, Order gets its own, and any other selected
            // software falls through to the general layout. Each branch returns, so only one
            // wizard opens per call.
            if((AppState.ProgramSettings.SelectedSoftware==ValdaLor.Classes.Constants.Softwares.AccountingPlus) || (AppState.ProgramSettings.SelectedSoftware==ValdaLor.Classes.Constants.Softwares.AS)) {
                ShowPlusWizard();
                return;
            }
            if(AppState.ProgramSettings.SelectedSoftware==ValdaLor.Classes.Constants.Softwares.Order) {
                ShowOrderWizard();
                return;
            }
            ShowGeneralWizard();
        }
        private static void ShowGeneralWizard() {
            // The two-dimensional array is the sheet template: one row of ten column titles and
            // one row of empty strings, the same width as the ten ExcelField entries added below.
            // ImportGeneralItems is the callback handed the parsed rows.
            ExcelData Ed=new ExcelData(new string[,] {{"الكود","كود الصنف","اسم الصنف","البيان التفصيلي","كود النوع","سعر التكلفة","الوحدة","اقصى حد للرصيد","الحد الادني للرصيد","حد الطلب"},
                                                         {"","","","","","","","","",""}},ImportGeneralItems);
            // ImportGeneralItems reads each row by index, and the positions it casts to double (4,
            // 7 and 9) are exactly the ones declared ExcelDataType.Double here. Field order
            // therefore matters: moving or inserting a field here needs the same change to every
            // index used in the callback.
            Ed.Fields.Add(new ExcelField("Code",false,"CCode",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("MNdx",true,"MNdx",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("Name",true,"IName",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("IDesc",true,"IDesc",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("CP",true,"CP",null,ExcelDataType.Double,0.0));
            Ed.Fields.Add(new ExcelField("Count",true,"",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("MU",true,"MU",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("MaxLimit",true,"MaxLimit",null,ExcelDataType.Double,0.0));
            Ed.Fields.Add(new ExcelField("OrderLimit",true,"",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("Gheir_Mostahlal",true,"Gheir_Mostahlal",null,ExcelDataType.Double,0.0));
            // ShowDialog is modal, so this method returns only after the wizard form is closed.
            ExcelImportWizardForm SW=new ExcelImportWizardForm(Ed);
            SW.ShowDialog();
        }
        private static void ShowPlusWizard() {
            // Same ten-column template as the general layout, but the field list below puts Name
            // before MNdx and has Gaza in place of OrderLimit. ImportPlusItems receives the rows.
            ExcelData Ed=new ExcelData(new string[,] {{"الكود","كود الصنف","اسم الصنف","البيان التفصيلي","كود النوع","سعر التكلفة","الوحدة","اقصى حد للرصيد","الحد الادني للرصيد","حد الطلب"},
                                                         {"","","","","","","","","",""}},ImportPlusItems);
            // Positions 4, 7 and 9 are again the Double fields, matching the double casts in
            // ImportPlusItems, and all other positions are strings.
            Ed.Fields.Add(new ExcelField("Code",false,"CCode",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("Name",true,"IName",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("MNdx",true,"MNdx",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("IDesc",true,"IDesc",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("CP",true,"CP",null,ExcelDataType.Double,0.0));
            Ed.Fields.Add(new ExcelField("Count",true,"",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("MU",true,"MU",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("MaxLimit",true,"MaxLimit",null,ExcelDataType.Double,0.0));
            Ed.Fields.Add(new ExcelField("Gaza",true,"",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("Gheir_Mostahlal",true,"Gheir_Mostahlal",null,ExcelDataType.Double,0.0));
            // The form gets the ExcelData holding template, fields and callback, and is shown
            // modally.
            ExcelImportWizardForm SW=new ExcelImportWizardForm(Ed);
            SW.ShowDialog();
        }
        private static void ShowOrderWizard() {
            // A narrower template of eight titles and eight empty cells, matching the eight fields
            // below, handled by ImportOrderItems.
            ExcelData Ed=new ExcelData(new string[,] {{"الكود","كود الصنف","اسم الصنف","البيان التفصيلي","كود النوع","سعر التكلفة","الوحدة","اقصى حد للرصيد"},
                                                         {"","","","","","","",""}},ImportOrderItems);
            // In this layout the Double fields sit at positions 2 and 7, which is where
            // ImportOrderItems casts to double. That callback uses position 1 for the PTP lookup
            // and position 3 as the item name.
            Ed.Fields.Add(new ExcelField("Code",false,"CCode",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("MU",true,"MU",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("CP",true,"CP",null,ExcelDataType.Double,0.0));
            Ed.Fields.Add(new ExcelField("Name",true,"IName",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("MNdx",true,"MNdx",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("Count",true,"",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("IDesc",true,"IDesc",null,ExcelDataType.String,""));
            Ed.Fields.Add(new ExcelField("MinLimit",true,"MinLimit",null,ExcelDataType.Double,0.0));
            ExcelImportWizardForm SW=new ExcelImportWizardForm(Ed);
            SW.ShowDialog();
        }
        /// <summary>
        /// Always returns true once the loop ends, however many rows failed. The outcome of each
        /// row is its AddResult: Insert, Update, Ignored or Fail. UpdateExisting decides whether a
        /// row whose code already exists overwrites that item or is ignored. Rows whose IsValid is
        /// false are skipped and their AddResult is not set here.
        /// </summary>
        private static bool ImportGeneralItems(List<ExcelRow> RS,bool UpdateExisting) {
            // ID2 holds the PTP id for the current row, and ID holds the CNdx of an existing item
            // with the same code (0 when none). Both are reassigned on every processed row before
            // they are used.
            int ID2=0,ID=0;
            // Must run before any command below, since every OleDbCommand here is built on
            // DatabaseHelper.MainConnection. The matching Close comes after the loop.
            Utils.OpenConnection();
            OleDbDataReader DR;
            int ICnt=0;
            // Seeds the counter for new item keys. MAX over no matching rows returns DBNull, and
            // casting that to int throws, so the empty catch leaves ICnt at 0 and the first new
            // item gets CNdx 1. Example: if the largest CNdx among codes not starting with '0' is
            // 57, inserts in this run get 58, 59 and so on.
            OleDbCommand CMD=new OleDbCommand("SELECT MAX(CNdx) from Stocks_Items_Data WHERE NOT (CCode LIKE '0%')",DatabaseHelper.MainConnection);
            try {
                ICnt=(int)CMD.ExecuteScalar();
            }catch{}
            int n=0;
            // Same pattern for PTP keys: n starts at the largest ID with MasterType 10, or at 0 if
            // there is none or the query fails. It is shared by all rows, so each new PTP entry
            // takes the next number.
            CMD=new OleDbCommand("SELECT MAX(ID) from PTP WHERE MasterType=10",DatabaseHelper.MainConnection);
            try {
                n=(int)CMD.ExecuteScalar();
            }catch{}
            for(int i=0;i<RS.Count;i++) {
                if(RS[i].IsValid) {
                    // A try around each row means an exception marks only that row Fail, and the
                    // loop carries on with the next one.
                    try {
                        // A blank value at position 3 maps to PTP id 1 without touching the PTP
                        // table.
                        if((string)RS[i].Values[3]=="") {
                            ID2=1;
                        }else {
                            // System.Data.OleDb binds parameters by the order they are added, not
                            // by name, so the one value added below fills @PH. The same positional
                            // rule decides every column mapping in this file. The lookup matches
                            // HashName across all MasterType values.
                            CMD=new OleDbCommand("SELECT ID FROM PTP WHERE HashName=@PH",DatabaseHelper.MainConnection);
                            CMD.Parameters.AddWithValue("@ID",(string)RS[i].Values[3]);
                            DR=CMD.ExecuteReader();
                            if(DR.HasRows) {
                                DR.Read();
                                ID2=(int)DR["ID"];
                            }else {
                                ID2=0;
                            }
                            // The reader must be closed before another command runs on the same
                            // connection.
                            DR.Close();

                            // Example: with n at 12 and a value at position 3 not yet in PTP, a
                            // row with ID 13, that HashName and MasterType 10 is inserted, and the
                            // item gets MNdx 13. A later row in this run with the same value then
                            // finds 13 through the lookup above instead of creating another entry.
                            if(ID2==0) {
                                n=n+1;
                                CMD=new OleDbCommand("INSERT INTO PTP (ID,HashName,MasterType) VALUES (@ID,@ID2,10)",DatabaseHelper.MainConnection);
                                CMD.Parameters.AddWithValue("@PTP",n);
                                CMD.Parameters.AddWithValue("@ID2",(string)RS[i].Values[3]);
                                CMD.ExecuteNonQuery();
                                ID2=n;
                            }
                        }
                        // Position 0 is the code key. If an item with this CCode exists, ID
                        // becomes its CNdx, which later decides between update and insert.
                        CMD=new OleDbCommand("SELECT CNdx FROM Stocks_Items_Data WHERE CCode=@PC",DatabaseHelper.MainConnection);
                        CMD.Parameters.AddWithValue("@PC",(string)RS[i].Values[0]);
                        DR=CMD.ExecuteReader();
                        if(DR.HasRows) {
                            DR.Read();
                            ID=(int)DR["CNdx"];
                        }else {
                            ID=0;
                        }
                        DR.Close();
                        // Removes every occurrence of the string returned by
                        // StringTools.AddHiddenChar() from positions 2 and 6 before they are
                        // checked and stored. The string cast also means a non-string value at
                        // these positions throws and marks the row Fail.
                        RS[i].Values[2]=((string)RS[i].Values[2]).Replace(StringTools.AddHiddenChar(),"");
                        RS[i].Values[6]=((string)RS[i].Values[6]).Replace(StringTools.AddHiddenChar(),"");
                        // The checks run in order, and the first one that matches marks the row
                        // Ignored so nothing is written for it. A check is skipped when its value
                        // is empty. The existing item's CNdx (ID) is passed with each check.
                        if(((string)RS[i].Values[1]!="") && DatabaseHelper.RecordExists("IName","Stocks_Items_Data",(string)RS[i].Values[1],"CNdx",ID,true)) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if(((string)RS[i].Values[2]!="") && DatabaseHelper.RecordExists2("CCode","Stocks_Items_Data",(string)RS[i].Values[2],"IName",(string)RS[i].Values[2],"CNdx",ID,true)) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if(((string)RS[i].Values[6]!="") && DatabaseHelper.RecordExists2("CCode","Stocks_Items_Data",(string)RS[i].Values[6],"IName",(string)RS[i].Values[6],"CNdx",ID,true)) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if((string)RS[i].Values[6]!="" && (string)RS[i].Values[6]==(string)RS[i].Values[2]) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if(ID==0)  {
                            ICnt++;
                            // The thirteen values below fill the thirteen placeholders in order.
                            // CNdx=ICnt, CCode=position 0, IName=position 1, MaxLimit and MinLimit
                            // both take position 4, MU=position 5, MNdx=ID2, CP=position 2,
                            // IDesc=position 6, Gheir_Mohalah and Gheir_Mostahlal both take
                            // position 7, UserID=current user, StockII=position 9.
                            CMD=new OleDbCommand("INSERT INTO Stocks_Items_Data (CNdx,CCode,IName,MaxLimit,MinLimit,MU,MNdx,CP,IDesc,Gheir_Mohalah,Gheir_Mostahlal,UserID,StockII) VALUES (@ICnt,@Code,@Name,@ML,@MaxLimit,@IU,@SL,@CP,@PKN,@ML2,@OL,@UID,@Stock)",DatabaseHelper.MainConnection);
                            CMD.Parameters.AddWithValue("@ICnt",ICnt);
                            CMD.Parameters.AddWithValue("@Code",(string)RS[i].Values[0]);
                            CMD.Parameters.AddWithValue("@Name",(string)RS[i].Values[1]);
                            CMD.Parameters.AddWithValue("@ML",(double)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@MaxLimit",(double)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@IU",(string)RS[i].Values[5]);
                            CMD.Parameters.AddWithValue("@SL",ID2);
                            CMD.Parameters.AddWithValue("@CP",(string)RS[i].Values[2]);
                            CMD.Parameters.AddWithValue("@PKN",(string)RS[i].Values[6]);
                            CMD.Parameters.AddWithValue("@ML",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@OL",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@UID",User.CurrentUser.ID);
                            CMD.Parameters.AddWithValue("@Stock",(double)RS[i].Values[9]);
                            CMD.ExecuteNonQuery();

                            RS[i].AddResult=AddDBResult.Insert;
                        }else if(UpdateExisting) {
                            // Writes the same column values as the insert, and the item key is
                            // added last for the WHERE clause. The order of the calls below, not
                            // their names, decides the mapping: the call named @PKN fills CP and
                            // the one named @CP fills IDesc. CCode is rewritten with the same
                            // value it was matched on.
                            CMD=new OleDbCommand("UPDATE Stocks_Items_Data SET CCode=@Code,IName=@Name,MaxLimit=@ML,MinLimit=@OL,MU=@IU,MNdx=@SL,CP=@CP,IDesc=@PKN,Gheir_Mohalah=@MaxLimit,Gheir_Mostahlal=@OrderLimit,UserID=@UID,StockII=@Stock WHERE CNdx=@ID",DatabaseHelper.MainConnection);
                            CMD.Parameters.AddWithValue("@Code",(string)RS[i].Values[0]);
                            CMD.Parameters.AddWithValue("@Name",(string)RS[i].Values[1]);
                            CMD.Parameters.AddWithValue("@ML",(double)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@OL",(double)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@IU",(string)RS[i].Values[5]);
                            CMD.Parameters.AddWithValue("@SL",ID2);
                            CMD.Parameters.AddWithValue("@PKN",(string)RS[i].Values[2]);
                            CMD.Parameters.AddWithValue("@CP",(string)RS[i].Values[6]);
                            CMD.Parameters.AddWithValue("@MaxLimit",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@OrderLimit",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@UID",User.CurrentUser.ID);
                            CMD.Parameters.AddWithValue("@Stock",(double)RS[i].Values[9]);
                            CMD.Parameters.AddWithValue("@ID",ID);
                            CMD.ExecuteNonQuery();

                            RS[i].AddResult=AddDBResult.Update;
                        }else {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }
                    }catch {
                        RS[i].AddResult=AddDBResult.Fail;
                        RS[i].Desc="Invalid";
                    }

                }
            }
            // Closes the shared connection after all rows are processed.
            DatabaseHelper.MainConnection.Close();
            return(true);
        }
        /// <summary>
        /// Follows the same steps as ImportGeneralItems, with identical SQL and value positions.
        /// The difference is that the hidden-character string is stripped from positions 2 and 3
        /// instead of 2 and 6. Position 3 is stripped only after the PTP lookup has used it, so
        /// that lookup sees the unstripped value. Position 6 is stored and compared without
        /// stripping.
        /// </summary>
        private static bool ImportPlusItems(List<ExcelRow> RS,bool UpdateExisting) {
            int ID2=0,ID=0;
            Utils.OpenConnection();
            OleDbDataReader DR;
            int ICnt=0;
            // Starting key for new items; stays 0 when the MAX is DBNull or the query fails.
            OleDbCommand CMD=new OleDbCommand("SELECT MAX(CNdx) from Stocks_Items_Data WHERE NOT (CCode LIKE '0%')",DatabaseHelper.MainConnection);
            try {
                ICnt=(int)CMD.ExecuteScalar();
            }catch{}
            int n=0;
            // Starting PTP key for MasterType 10, advanced once per new PTP entry in this run.
            CMD=new OleDbCommand("SELECT MAX(ID) from PTP WHERE MasterType=10",DatabaseHelper.MainConnection);
            try {
                n=(int)CMD.ExecuteScalar();
            }catch{}
            for(int i=0;i<RS.Count;i++) {
                if(RS[i].IsValid) {
                    try {
                        // An empty position 3 means PTP id 1 with no lookup.
                        if((string)RS[i].Values[3]=="") {
                            ID2=1;
                        }else {
                            // Filled by position, so @PH receives position 3.
                            CMD=new OleDbCommand("SELECT ID FROM PTP WHERE HashName=@PH",DatabaseHelper.MainConnection);
                            CMD.Parameters.AddWithValue("@ID",(string)RS[i].Values[3]);
                            DR=CMD.ExecuteReader();
                            if(DR.HasRows) {
                                DR.Read();
                                ID2=(int)DR["ID"];
                            }else {
                                ID2=0;
                            }
                            DR.Close();

                            // No matching HashName: a new PTP entry takes n+1, and the item uses
                            // that id.
                            if(ID2==0) {
                                n=n+1;
                                CMD=new OleDbCommand("INSERT INTO PTP (ID,HashName,MasterType) VALUES (@ID,@ID2,10)",DatabaseHelper.MainConnection);
                                CMD.Parameters.AddWithValue("@PTP",n);
                                CMD.Parameters.AddWithValue("@ID2",(string)RS[i].Values[3]);
                                CMD.ExecuteNonQuery();
                                ID2=n;
                            }
                        }
                        // Looks up an existing item by the code at position 0; ID stays 0 when
                        // there is none.
                        CMD=new OleDbCommand("SELECT CNdx FROM Stocks_Items_Data WHERE CCode=@PC",DatabaseHelper.MainConnection);
                        CMD.Parameters.AddWithValue("@PC",(string)RS[i].Values[0]);
                        DR=CMD.ExecuteReader();
                        if(DR.HasRows) {
                            DR.Read();
                            ID=(int)DR["CNdx"];
                        }else {
                            ID=0;
                        }
                        DR.Close();
                        RS[i].Values[2]=((string)RS[i].Values[2]).Replace(StringTools.AddHiddenChar(),"");
                        RS[i].Values[3]=((string)RS[i].Values[3]).Replace(StringTools.AddHiddenChar(),"");
                        // Ordered duplicate checks; the first match leaves the row Ignored.
                        if(((string)RS[i].Values[1]!="") && DatabaseHelper.RecordExists("IName","Stocks_Items_Data",(string)RS[i].Values[1],"CNdx",ID,true)) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if(((string)RS[i].Values[2]!="") && DatabaseHelper.RecordExists2("CCode","Stocks_Items_Data",(string)RS[i].Values[2],"IName",(string)RS[i].Values[2],"CNdx",ID,true)) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if(((string)RS[i].Values[6]!="") && DatabaseHelper.RecordExists2("CCode","Stocks_Items_Data",(string)RS[i].Values[6],"IName",(string)RS[i].Values[6],"CNdx",ID,true)) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if((string)RS[i].Values[6]!="" && (string)RS[i].Values[6]==(string)RS[i].Values[2]) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if(ID==0)  {
                            ICnt++;
                            // Same positional mapping as the general insert, including position 7
                            // written to both Gheir_Mohalah and Gheir_Mostahlal.
                            CMD=new OleDbCommand("INSERT INTO Stocks_Items_Data (CNdx,CCode,IName,MaxLimit,MinLimit,MU,MNdx,CP,IDesc,Gheir_Mohalah,Gheir_Mostahlal,UserID,StockII) VALUES (@ICnt,@Code,@Name,@ML,@MaxLimit,@IU,@SL,@CP,@PKN,@ML2,@OL,@UID,@Stock)",DatabaseHelper.MainConnection);
                            CMD.Parameters.AddWithValue("@ICnt",ICnt);
                            CMD.Parameters.AddWithValue("@Code",(string)RS[i].Values[0]);
                            CMD.Parameters.AddWithValue("@Name",(string)RS[i].Values[1]);
                            CMD.Parameters.AddWithValue("@ML",(double)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@MaxLimit",(double)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@IU",(string)RS[i].Values[5]);
                            CMD.Parameters.AddWithValue("@SL",ID2);
                            CMD.Parameters.AddWithValue("@CP",(string)RS[i].Values[2]);
                            CMD.Parameters.AddWithValue("@PKN",(string)RS[i].Values[6]);
                            CMD.Parameters.AddWithValue("@ML",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@OL",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@UID",User.CurrentUser.ID);
                            CMD.Parameters.AddWithValue("@Stock",(double)RS[i].Values[9]);
                            CMD.ExecuteNonQuery();

                            RS[i].AddResult=AddDBResult.Insert;
                        }else if(UpdateExisting) {
                            // Positional binding again: position 2 lands in CP and position 6 in
                            // IDesc, and the last value, ID, selects the row.
                            CMD=new OleDbCommand("UPDATE Stocks_Items_Data SET CCode=@Code,IName=@Name,MaxLimit=@ML,MinLimit=@OL,MU=@IU,MNdx=@SL,CP=@CP,IDesc=@PKN,Gheir_Mohalah=@MaxLimit,Gheir_Mostahlal=@OrderLimit,UserID=@UID,StockII=@Stock WHERE CNdx=@ID",DatabaseHelper.MainConnection);
                            CMD.Parameters.AddWithValue("@Code",(string)RS[i].Values[0]);
                            CMD.Parameters.AddWithValue("@Name",(string)RS[i].Values[1]);
                            CMD.Parameters.AddWithValue("@ML",(double)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@OL",(double)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@IU",(string)RS[i].Values[5]);
                            CMD.Parameters.AddWithValue("@SL",ID2);
                            CMD.Parameters.AddWithValue("@PKN",(string)RS[i].Values[2]);
                            CMD.Parameters.AddWithValue("@CP",(string)RS[i].Values[6]);
                            CMD.Parameters.AddWithValue("@MaxLimit",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@OrderLimit",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@UID",User.CurrentUser.ID);
                            CMD.Parameters.AddWithValue("@Stock",(double)RS[i].Values[9]);
                            CMD.Parameters.AddWithValue("@ID",ID);
                            CMD.ExecuteNonQuery();

                            RS[i].AddResult=AddDBResult.Update;
                        }else {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }
                    }catch {
                        RS[i].AddResult=AddDBResult.Fail;
                        RS[i].Desc="Invalid";
                    }

                }
            }
            // Closed once, after the loop; the method then reports true.
            DatabaseHelper.MainConnection.Close();
            return(true);
        }
        /// <summary>
        /// Runs the same steps on the eight-field order layout. Position 1 feeds the PTP lookup,
        /// position 3 is the name checked and stored as IName, and positions 4 and 6 are stripped
        /// and checked against CCode and IName. Its insert and update write fewer columns:
        /// MinLimit, Gheir_Mostahlal and StockII are never set here.
        /// </summary>
        private static bool ImportOrderItems(List<ExcelRow> RS,bool UpdateExisting) {
            int ID2=0,ID=0;
            Utils.OpenConnection();
            OleDbDataReader DR;
            int ICnt=0;
            // Same key seeding as the other importers: 0 on an empty result, otherwise the current
            // maximum.
            OleDbCommand CMD=new OleDbCommand("SELECT MAX(CNdx) from Stocks_Items_Data WHERE NOT (CCode LIKE '0%')",DatabaseHelper.MainConnection);
            try {
                ICnt=(int)CMD.ExecuteScalar();
            }catch{}
            int n=0;
            CMD=new OleDbCommand("SELECT MAX(ID) from PTP WHERE MasterType=10",DatabaseHelper.MainConnection);
            try {
                n=(int)CMD.ExecuteScalar();
            }catch{}
            for(int i=0;i<RS.Count;i++) {
                if(RS[i].IsValid) {
                    try {
                        // In this layout, a blank position 1 maps to PTP id 1.
                        if((string)RS[i].Values[1]=="") {
                            ID2=1;
                        }else {
                            // The value added under the name @ID fills @PH by position, and it is
                            // taken from position 1.
                            CMD=new OleDbCommand("SELECT ID FROM PTP WHERE HashName=@PH",DatabaseHelper.MainConnection);
                            CMD.Parameters.AddWithValue("@ID",(string)RS[i].Values[1]);
                            DR=CMD.ExecuteReader();
                            if(DR.HasRows) {
                                DR.Read();
                                ID2=(int)DR["ID"];
                            }else {
                                ID2=0;
                            }
                            DR.Close();

                            // Creates the missing PTP entry with the next number from n.
                            if(ID2==0) {
                                n=n+1;
                                CMD=new OleDbCommand("INSERT INTO PTP (ID,HashName,MasterType) VALUES (@ID,@ID2,10)",DatabaseHelper.MainConnection);
                                CMD.Parameters.AddWithValue("@PTP",n);
                                CMD.Parameters.AddWithValue("@ID2",(string)RS[i].Values[1]);
                                CMD.ExecuteNonQuery();
                                ID2=n;
                            }
                        }
                        // Code match on position 0 decides between insert and update.
                        CMD=new OleDbCommand("SELECT CNdx FROM Stocks_Items_Data WHERE CCode=@PC",DatabaseHelper.MainConnection);
                        CMD.Parameters.AddWithValue("@PC",(string)RS[i].Values[0]);
                        DR=CMD.ExecuteReader();
                        if(DR.HasRows) {
                            DR.Read();
                            ID=(int)DR["CNdx"];
                        }else {
                            ID=0;
                        }
                        DR.Close();
                        // Here the hidden-character string is stripped from positions 4 and 6, the
                        // two values checked next.
                        RS[i].Values[4]=((string)RS[i].Values[4]).Replace(StringTools.AddHiddenChar(),"");
                        RS[i].Values[6]=((string)RS[i].Values[6]).Replace(StringTools.AddHiddenChar(),"");
                        // The name at position 3 is checked first, then positions 4 and 6. The
                        // first hit marks the row Ignored.
                        if(((string)RS[i].Values[3]!="") && DatabaseHelper.RecordExists("IName","Stocks_Items_Data",(string)RS[i].Values[3],"CNdx",ID,true)) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if(((string)RS[i].Values[4]!="") && DatabaseHelper.RecordExists2("CCode","Stocks_Items_Data",(string)RS[i].Values[4],"IName",(string)RS[i].Values[4],"CNdx",ID,true)) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if(((string)RS[i].Values[6]!="") && DatabaseHelper.RecordExists2("CCode","Stocks_Items_Data",(string)RS[i].Values[6],"IName",(string)RS[i].Values[6],"CNdx",ID,true)) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if((string)RS[i].Values[6]!="" && (string)RS[i].Values[6]==(string)RS[i].Values[4]) {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }else if(ID==0)  {
                            ICnt++;
                            // The ten values fill the ten placeholders in order. CNdx=ICnt,
                            // CCode=position 0, IName=position 3, MaxLimit=position 2, MU=position
                            // 5, MNdx=ID2, CP=position 4, IDesc=position 6, Gheir_Mohalah=position
                            // 7, UserID=current user.
                            CMD=new OleDbCommand("INSERT INTO Stocks_Items_Data (CNdx,CCode,IName,MaxLimit,MU,MNdx,CP,IDesc,Gheir_Mohalah,UserID) VALUES (@ICnt,@Code,@Name,@ML,@IU,@SL,@CP,@PKN,@ML2,@UID)",DatabaseHelper.MainConnection);
                            CMD.Parameters.AddWithValue("@ICnt",ICnt);
                            CMD.Parameters.AddWithValue("@Code",(string)RS[i].Values[0]);
                            CMD.Parameters.AddWithValue("@Name",(string)RS[i].Values[3]);
                            CMD.Parameters.AddWithValue("@ML",(double)RS[i].Values[2]);
                            CMD.Parameters.AddWithValue("@IU",(string)RS[i].Values[5]);
                            CMD.Parameters.AddWithValue("@SL",ID2);
                            CMD.Parameters.AddWithValue("@CP",(string)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@PKN",(string)RS[i].Values[6]);
                            CMD.Parameters.AddWithValue("@ML",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@UID",User.CurrentUser.ID);
                            CMD.ExecuteNonQuery();

                            RS[i].AddResult=AddDBResult.Insert;
                        }else if(UpdateExisting) {
                            // Same columns as the insert, in order, with ID bound last to the
                            // WHERE clause. The call named @PKN fills CP and the one named @CP
                            // fills IDesc.
                            CMD=new OleDbCommand("UPDATE Stocks_Items_Data SET CCode=@Code,IName=@Name,MaxLimit=@ML,MU=@IU,MNdx=@SL,CP=@CP,IDesc=@PKN,Gheir_Mohalah=@MaxLimit,UserID=@UID WHERE CNdx=@ID",DatabaseHelper.MainConnection);
                            CMD.Parameters.AddWithValue("@Code",(string)RS[i].Values[0]);
                            CMD.Parameters.AddWithValue("@Name",(string)RS[i].Values[3]);
                            CMD.Parameters.AddWithValue("@ML",(double)RS[i].Values[2]);
                            CMD.Parameters.AddWithValue("@IU",(string)RS[i].Values[5]);
                            CMD.Parameters.AddWithValue("@SL",ID2);
                            CMD.Parameters.AddWithValue("@PKN",(string)RS[i].Values[4]);
                            CMD.Parameters.AddWithValue("@CP",(string)RS[i].Values[6]);
                            CMD.Parameters.AddWithValue("@MaxLimit",(double)RS[i].Values[7]);
                            CMD.Parameters.AddWithValue("@UID",User.CurrentUser.ID);
                            CMD.Parameters.AddWithValue("@ID",ID);
                            CMD.ExecuteNonQuery();

                            RS[i].AddResult=AddDBResult.Update;
                        }else {
                            RS[i].AddResult=AddDBResult.Ignored;
                        }
                    }catch(Exception) {
                        RS[i].AddResult=AddDBResult.Fail;
                        RS[i].Desc="Invalid";
                    }

                }
            }
            // Closes the shared connection; the true result carries no row outcomes.
            DatabaseHelper.MainConnection.Close();
            return(true);
        }
    }
}
