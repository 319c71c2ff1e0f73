/*
 * Imports accounting document rows from a spreadsheet in three variants, each pairing a public
 * entry method with a private callback that writes rows to the database. An entry method stores
 * the store name and document type in static fields, describes the expected columns on an
 * ExcelData object tied to its callback, and opens the import wizard modally. When invoked, a
 * callback reads those static fields, opens the main connection, takes the current highest number
 * from the store's H table, then resolves each valid row's account references, advances that
 * number and inserts one record into the store's V table. Outcomes are recorded on the rows
 * themselves, and the connection is closed before returning.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Constants = ValdaLor.Classes.Constants;
using User = ValdaLor.Classes.User;

namespace DocumentImport
{
    /// <summary>
    /// Holds all state in static fields, so only one import can be configured at a time; starting
    /// another import overwrites the store name and document type that any earlier callback would
    /// read.
    /// </summary>
    class DocumentImporter
    {
        /// <summary>
        /// Table-name prefix and document-type value shared with the callbacks, which cannot
        /// receive it as an argument because their signature is fixed to the row list and an error
        /// flag; it is concatenated directly into SQL text and into column names.
        /// </summary>
        private static string stStoreName;
        /// <summary>
        /// Decides which insert statement ApplyAddedToDB runs; the other two callbacks do not read
        /// it.
        /// </summary>
        private static DocTypes eDocType;
        /// <summary>
        /// Sets the static fields before the wizard is shown, because the callback passed to
        /// ExcelData reads them rather than taking parameters.
        /// </summary>
        public static void ImportDocument(string stStoreName, DocTypes eDocType)
        {
            DocumentImporter.stStoreName = stStoreName;
            DocumentImporter.eDocType = eDocType;
            // The header row and one example row for the seven columns; the field list below
            // follows the same order, which fixes the indices 0 to 6 that ApplyAddedToDB uses in
            // Values.
            string[,] stSampleValues =
               {
                   {"DocNo", "Date", "Amount", "GlNo", "SlNo", "Remarks", "UserNotes"},
                   {"01", "1390/01/01", "1000", "10", "1", "", ""}
               };
            // ApplyAddedToDB is handed over as a delegate here, tying this column layout to that
            // callback's index-based reads.
            ExcelData oExcelData = new ExcelData(stSampleValues, ApplyAddedToDB);
            oExcelData.Fields.Add(new ExcelField("DocNo", false, "", null, ExcelDataType.String, ""));
            oExcelData.Fields.Add(new ExcelField("Date", false, "", null, ExcelDataType.Date, ""));
            oExcelData.Fields.Add(new ExcelField("Amount", false, "", null, ExcelDataType.Double, ""));
            // IfZero_GlNo is attached only to the GlNo column; it maps the cell text to one of the
            // three recognised codes or to an empty string.
            oExcelData.Fields.Add(new ExcelField("GlNo", false, "", IfZero_GlNo, ExcelDataType.String, ""));
            oExcelData.Fields.Add(new ExcelField("SlNo", true, "", null, ExcelDataType.String, ""));
            oExcelData.Fields.Add(new ExcelField("Remarks", true, "", null, ExcelDataType.String, ""));
            oExcelData.Fields.Add(new ExcelField("UserNotes", true, "", null, ExcelDataType.String, ""));

            // Under Bourse the whole ExcelData is rebuilt, discarding the fields added above; the
            // first column becomes Khosur and the fifth AccNo, but positions stay the same, so
            // Values[0] and Values[4] in the callback then carry these columns. The sample values
            // are not replaced and still show the DocNo header.
            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse)
            {
                oExcelData = new ExcelData(stSampleValues, ApplyAddedToDB);
                oExcelData.Fields.Add(new ExcelField("Khosur", false, "", null, ExcelDataType.String, ""));
                oExcelData.Fields.Add(new ExcelField("Date", false, "", null, ExcelDataType.Date, ""));
                oExcelData.Fields.Add(new ExcelField("Amount", false, "", null, ExcelDataType.Double, ""));
                oExcelData.Fields.Add(new ExcelField("GlNo", false, "", IfZero_GlNo, ExcelDataType.String, ""));
                oExcelData.Fields.Add(new ExcelField("AccNo", false, "", null, ExcelDataType.String, ""));
                oExcelData.Fields.Add(new ExcelField("Remarks", true, "", null, ExcelDataType.String, ""));
                oExcelData.Fields.Add(new ExcelField("UserNotes", true, "", null, ExcelDataType.String, ""));
            }

            // The second constructor argument is false in all three entry methods.
            ExcelImportWizardForm oAddExcelForm = new ExcelImportWizardForm(oExcelData, false);
            oAddExcelForm.ShowDialog();
        }
        /// <summary>
        /// Returns true regardless of how many rows failed; per-row success or failure is reported
        /// only through each row's AddResult and Desc, and the IsHaveError argument is not read.
        /// </summary>
        private static bool ApplyAddedToDB(List<ExcelRow> aRows, bool IsHaveError)
        {
            Utils.OpenConnection();
            int iMaxNo;
            // The store name is concatenated into both the table name and the doctype literal, so
            // it must be a plain identifier without quotes.
            OleDbCommand oCommand = new OleDbCommand("select max(number) from " + stStoreName + "H where doctype='" + stStoreName + "'", DatabaseHelper.MainConnection);
            // When the table has no matching rows, max returns NULL, which comes back as DBNull
            // and fails the int cast; the catch then starts numbering at 0, so the first inserted
            // row gets 1.
            try { iMaxNo = (int)oCommand.ExecuteScalar(); }
            catch { iMaxNo = 0; }
            // Rows are processed one by one with no transaction, so rows inserted before a later
            // failure stay in the database.
            for (int i = 0; i < aRows.Count; i++)
            {
                // Rows the wizard marked invalid are skipped entirely and keep whatever AddResult
                // they already had; they also do not advance iMaxNo.
                if (aRows[i].IsValid)
                {
                    int iGLNumber = 0;
                    string stGLTitle = "";
                    int iSLNumber = -1;
                    string stSLTitle = "";
                    int iSLType = 0;
                    try
                    {
                        // The GL is looked up by code using the value in the first column; only
                        // the first matching record is read.
                        oCommand = new OleDbCommand("select number,title from GLs where code=?", DatabaseHelper.MainConnection);
                        oCommand.Parameters.AddWithValue("parCode", (string)aRows[i].Values[0]);
                        OleDbDataReader odr;
                        odr = oCommand.ExecuteReader();
                        if (odr.HasRows)
                        {
                            odr.Read();
                            iGLNumber = (int)odr["number"];
                            stGLTitle = odr["title"].ToString();
                        }
                        odr.Close();

                        // A GL whose number field is 0 cannot be told apart from a missing GL,
                        // because 0 is also the not-found value; either way the row fails.
                        if (iGLNumber == 0) { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "حساب کل وجود ندارد"; continue; }

                        // Column 3 decides the SL type: "10" gives type 1 with SL number 0 and a
                        // fixed title, "20" gives type 2, which needs an SL lookup below, and "22"
                        // gives type 3. For example, a cell holding "20" with an SL code that
                        // exists in SLs goes on to the insert with that SL's number and title.
                        if ((string)aRows[i].Values[3] == "10") { iSLType = 1; iSLNumber = 0; stSLTitle = "شخص یا شرکت"; }
                        else if ((string)aRows[i].Values[3] == "20") { iSLType = 2; }
                        else if ((string)aRows[i].Values[3] == "22") { iSLType = 3; }

                        // Any value other than the three codes leaves iSLType at 0 and fails the
                        // row; continue skips the iMaxNo increment, so no number is used up.
                        if (iSLType == 0) { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "نوع حساب های تفصیلی(معین) صحیح باید تنها یکی از اعداد 1 و 2 و 3 باشد"; continue; }

                        // Type 1 rows are rejected when the selected software is Bourse, before
                        // any SL lookup.
                        if (iSLType == 1 && AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse) { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "دفترکل حساب بانکی برای طرف حساب شخص مجاز نمی باشد"; continue; }

                        // The SL is looked up by code from column 4, which under Bourse holds the
                        // AccNo column.
                        if (iSLType == 2)
                        {
                            oCommand = new OleDbCommand("select number,title from SLs where code=?", DatabaseHelper.MainConnection);
                            oCommand.Parameters.AddWithValue("parCode", (string)aRows[i].Values[4]);
                            odr = oCommand.ExecuteReader();
                            if (odr.HasRows)
                            {
                                odr.Read();
                                iSLNumber = (int)odr["number"];
                                stSLTitle = odr["title"].ToString();
                            }
                            odr.Close();

                            // -1 is the not-found value, since 0 is a valid SL number for type 1
                            // rows.
                            if (iSLNumber == -1) { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "حساب تفصیلی(معین) وجود ندارد"; continue; }

                        }
                        // Type 3 rows are rejected under Finance, Loan or Bourse; under any other
                        // software they go on to the insert with SL number -1 and an empty SL
                        // title.
                        if (iSLType == 3)
                        {
                            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan ||
                                AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse)
                            {
                                aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "تفصیل برای کدگذاری های حقوق و دستمزد مجاز نمی باشد"; continue;
                            }
                        }

                        // The number advances only after all checks pass, so numbers are
                        // consecutive across accepted rows. For example, with a current max of 41
                        // and three valid rows, the rows get 42, 43 and 44; a row that fails
                        // inside the insert has already used its number.
                        iMaxNo++;

                        // Pay and None use the first statement; Harvest, Fund and Wage use the
                        // second; any other document type inserts nothing, yet the row is still
                        // marked Insert and the number is still used up.
                        if (eDocType == DocTypes.Pay || eDocType == DocTypes.None)
                        {
                            // OleDb binds "?" placeholders by position in the order parameters are
                            // added; the names passed to AddWithValue are ignored by the provider,
                            // so only the order of these calls decides which value lands in which
                            // column.
                            oCommand = new OleDbCommand("insert into " + stStoreName + "V (doctype,docnumber,rowno,date,glnumber,slnumber,title,shoprice,tax,duty,doctitle,getid,gltitle,sltitle,seltype,shrefrow,LockedNumber,GLSLRemarks,ShowSLRemarks,Creator,UserNotes) values " +
                        "('" + stStoreName + "'," + "?,?,?,?,?,0,?,0,0,'',?,?,?,?,?,?,0,?,0,?,?)", DatabaseHelper.MainConnection);
                            oCommand.Parameters.AddWithValue("CountParam", iMaxNo);
                            oCommand.Parameters.AddWithValue("DateParam", (DateTime)aRows[i].Values[1]);
                            oCommand.Parameters.AddWithValue("glnumberparam", iGLNumber);
                            oCommand.Parameters.AddWithValue("slnumberparam", stGLTitle);
                            oCommand.Parameters.AddWithValue("parTitle", (double)aRows[i].Values[2]);
                            oCommand.Parameters.AddWithValue("parRemarks", (string)aRows[i].Values[5]);
                            oCommand.Parameters.AddWithValue("parseltype", iSLType);
                            oCommand.Parameters.AddWithValue("parshrefrow", iSLNumber);
                            oCommand.Parameters.AddWithValue("parLockedNumber", stSLTitle);
                            oCommand.Parameters.AddWithValue("parglsltitle", User.CurrentUser.ID);
                            oCommand.Parameters.AddWithValue("parUserNotes", (string)aRows[i].Values[6]);
                            oCommand.ExecuteNonQuery();
                        }
                        else if (eDocType == DocTypes.Harvest || eDocType == DocTypes.Fund || eDocType == DocTypes.Wage)
                        {
                            // This statement fixes getid to 'D' and sellocktitle to 'N', with
                            // doctype again taken from the store name.
                            oCommand = new OleDbCommand("insert into " + stStoreName + "V (doctype,docnumber,rowno,date,glnumber,slnumber,title,shoprice,tax,duty,getid,sellocktitle,doctitle,gltitle,sltitle,seltype,shrefrow,Creator,UserNotes) values " +
                        "('" + stStoreName + "'," + "?,?,?,?,?,?,?,0,0,'D'," + "'N',?,?,?,?,?,?,?,?)", DatabaseHelper.MainConnection);
                            oCommand.Parameters.AddWithValue("CountParam", iMaxNo);
                            oCommand.Parameters.AddWithValue("DateParam", (DateTime)aRows[i].Values[1]);
                            oCommand.Parameters.AddWithValue("glnumberparam", iGLNumber);
                            oCommand.Parameters.AddWithValue("parTitle", (double)aRows[i].Values[2]);
                            oCommand.Parameters.AddWithValue("parRemarks", (string)aRows[i].Values[5]);
                            oCommand.Parameters.AddWithValue("parseltype", iSLType);
                            oCommand.Parameters.AddWithValue("parshrefrow", iSLNumber);
                            oCommand.Parameters.AddWithValue("parLockedNumber", User.CurrentUser.ID);
                            oCommand.Parameters.AddWithValue("parUserNotes", (string)aRows[i].Values[6]);
                            oCommand.ExecuteNonQuery();
                        }
                        // Reached only when no check failed and no exception was thrown, whether
                        // or not an insert statement ran.
                        aRows[i].AddResult = AddDBResult.Insert;
                    }
                    catch { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "افزودن به پایگاه داده با خطا مواجه گردید"; }
                }
            }
            // Closed here rather than in a finally block, so an exception thrown outside the
            // per-row try, such as from OpenConnection, skips this line.
            DatabaseHelper.MainConnection.Close();
            // Always true; callers cannot tell from the return value whether any row failed.
            return true;
        }
        /// <summary>
        /// The same setup as ImportDocument with only four columns and ApplyAddedToDB2 as the
        /// callback; eDocType is stored but ApplyAddedToDB2 does not read it.
        /// </summary>
        public static void ImportSimpleRecords(string stStoreName, DocTypes eDocType)
        {
            DocumentImporter.stStoreName = stStoreName;
            DocumentImporter.eDocType = eDocType;
            string[,] stSampleValues =
               {
                   {"DocNo", "Date", "Amount", "UserNotes"},
                   {"01", "1390/01/01", "1000", ""}
               };
            // The four columns fix ApplyAddedToDB2's indices: 0 is the value matched against GL
            // titles, 1 the date, 2 the amount and 3 the user notes.
            ExcelData oExcelData = new ExcelData(stSampleValues, ApplyAddedToDB2);
            oExcelData.Fields.Add(new ExcelField("DocNo", false, "", null, ExcelDataType.String, ""));
            oExcelData.Fields.Add(new ExcelField("Date", false, "", null, ExcelDataType.Date, ""));
            oExcelData.Fields.Add(new ExcelField("Amount", false, "", null, ExcelDataType.Double, ""));
            oExcelData.Fields.Add(new ExcelField("UserNotes", true, "", null, ExcelDataType.String, ""));

            ExcelImportWizardForm oAddExcelForm = new ExcelImportWizardForm(oExcelData, false);
            oAddExcelForm.ShowDialog();
        }

        /// <summary>
        /// Has the same numbering, per-row Fail handling and connection handling as ApplyAddedToDB,
        /// but resolves only a GL and has a single insert form that does not depend on the document
        /// type.
        /// </summary>
        private static bool ApplyAddedToDB2(List<ExcelRow> aRows, bool IsHaveError)
        {
            Utils.OpenConnection();
            int iMaxNo;
            OleDbCommand oCommand = new OleDbCommand("select max(number) from " + stStoreName + "H where doctype='" + stStoreName + "'", DatabaseHelper.MainConnection);
            try { iMaxNo = (int)oCommand.ExecuteScalar(); }
            catch { iMaxNo = 0; }
            for (int i = 0; i < aRows.Count; i++)
            {
                if (aRows[i].IsValid)
                {
                    int iGLNumber = 0;
                    try
                    {
                        // Matches the first column against the GL title rather than its code; the
                        // title read back is held in a local that goes out of scope at once.
                        oCommand = new OleDbCommand("select number,title from GLs where title=?", DatabaseHelper.MainConnection);
                        oCommand.Parameters.AddWithValue("parCode", (string)aRows[i].Values[0]);
                        OleDbDataReader odr;
                        odr = oCommand.ExecuteReader();
                        if (odr.HasRows)
                        {
                            odr.Read();
                            iGLNumber = (int)odr["number"];
                            string stGLTitle = odr["title"].ToString();
                        }
                        odr.Close();

                        // As in ApplyAddedToDB, a GL numbered 0 is treated as missing.
                        if (iGLNumber == 0) { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "عنوان فرعی(حقوق و دستمزد) وجود ندارد"; continue; }

                        // Every row that finds its GL uses up a number, even if the insert that
                        // follows throws.
                        iMaxNo++;

                        // Uses the same column list and fixed 'D' and 'N' literals as the Harvest,
                        // Fund and Wage branch of ApplyAddedToDB.
                        oCommand = new OleDbCommand("insert into " + stStoreName + "V (doctype,docnumber,rowno,date,glnumber,slnumber,title,shoprice,tax,duty,getid,sellocktitle,doctitle,gltitle,sltitle,seltype,shrefrow,Creator,UserNotes) values " +
                        "('" + stStoreName + "'," + "?,?,?,?,?,?,?,0,0,'D','N',?,?,?,?,?,?,?,?)", DatabaseHelper.MainConnection);
                        oCommand.Parameters.AddWithValue("CountParam", iMaxNo);
                        oCommand.Parameters.AddWithValue("DateParam", (DateTime)aRows[i].Values[1]);
                        oCommand.Parameters.AddWithValue("glnumberparam", iGLNumber);
                        oCommand.Parameters.AddWithValue("parTitle", (double)aRows[i].Values[2]);
                        oCommand.Parameters.AddWithValue("parUserNotes", (string)aRows[i].Values[3]);
                        oCommand.Parameters.AddWithValue("parLockedNumber", User.CurrentUser.ID);
                        oCommand.ExecuteNonQuery();
                        // Set only after ExecuteNonQuery returns without throwing.
                        aRows[i].AddResult = AddDBResult.Insert;
                    }
                    catch { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "افزودن به پایگاه داده با خطا مواجه گردید"; }
                }
            }
            DatabaseHelper.MainConnection.Close();
            return true;
        }

        /// <summary>
        /// Same setup as ImportDocument with BasketCode as the first column and ApplyAddedToDB3 as
        /// the callback; there is no Bourse variant of the field list here.
        /// </summary>
        public static void ImportDetailedRecords(string stStoreName, DocTypes eDocType)
        {
            DocumentImporter.stStoreName = stStoreName;
            DocumentImporter.eDocType = eDocType;
            // The seven columns use the same positions as ImportDocument's, so ApplyAddedToDB3
            // reads indices 0 to 6 the same way, except that column 0 is a basket code.
            string[,] stSampleValues =
               {
                   {"BasketCode", "Date", "Amount", "GlNo", "SlNo", "Remarks", "UserNotes"},
                   {"110", "1390/01/01", "1000", "10", "1", "", ""}
               };
            // ApplyAddedToDB3 is handed over as a delegate, tying this column layout to its
            // index-based reads.
            ExcelData oExcelData = new ExcelData(stSampleValues, ApplyAddedToDB3);
            oExcelData.Fields.Add(new ExcelField("BasketCode", false, "", null, ExcelDataType.String, ""));
            oExcelData.Fields.Add(new ExcelField("Date", false, "", null, ExcelDataType.Date, ""));
            oExcelData.Fields.Add(new ExcelField("Amount", false, "", null, ExcelDataType.Double, ""));
            oExcelData.Fields.Add(new ExcelField("GlNo", false, "", IfZero_GlNo, ExcelDataType.String, ""));
            oExcelData.Fields.Add(new ExcelField("SlNo", true, "", null, ExcelDataType.String, ""));
            oExcelData.Fields.Add(new ExcelField("Remarks", true, "", null, ExcelDataType.String, ""));
            oExcelData.Fields.Add(new ExcelField("UserNotes", true, "", null, ExcelDataType.String, ""));

            ExcelImportWizardForm oAddExcelForm = new ExcelImportWizardForm(oExcelData, false);
            oAddExcelForm.ShowDialog();
        }
        /// <summary>
        /// Follows ApplyAddedToDB's checks for SL type, SL lookup and software restrictions, but
        /// resolves a basket instead of a GL and always uses one insert form, whatever the document
        /// type.
        /// </summary>
        private static bool ApplyAddedToDB3(List<ExcelRow> aRows, bool IsHaveError)
        {
            Utils.OpenConnection();
            int iMaxNo;
            OleDbCommand oCommand = new OleDbCommand("select max(number) from " + stStoreName + "H where doctype='" + stStoreName + "'", DatabaseHelper.MainConnection);
            try { iMaxNo = (int)oCommand.ExecuteScalar(); }
            catch { iMaxNo = 0; }
            for (int i = 0; i < aRows.Count; i++)
            {
                if (aRows[i].IsValid)
                {
                    int iBasketNo = 0;
                    int iSLNumber = -1;
                    string stSLTitle = "";
                    int iSLType = 0;
                    try
                    {
                        // The table and both column names are built from the store name: the table
                        // is the store name plus B107, and the columns are the store name plus
                        // "number" and plus "code"; the reader is indexed with the same built
                        // column name.
                        oCommand = new OleDbCommand("select " + stStoreName + "number from " + stStoreName + "B107 where " + stStoreName + "code=?", DatabaseHelper.MainConnection);
                        oCommand.Parameters.AddWithValue("parCode", (string)aRows[i].Values[0]);
                        OleDbDataReader odr;
                        odr = oCommand.ExecuteReader();
                        if (odr.HasRows)
                        {
                            odr.Read();
                            iBasketNo = (int)odr[stStoreName + "number"];
                        }
                        odr.Close();

                        // A basket numbered 0 counts as not found, as with GL numbers.
                        if (iBasketNo == 0) { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "زیرحساب حقوق و دستمزد وجود ندارد"; continue; }

                        // Column 3 is classified the same way as in ApplyAddedToDB: "10" gives
                        // type 1 with SL 0 and a fixed title, "20" gives type 2, "22" gives type
                        // 3, and anything else fails the row.
                        if ((string)aRows[i].Values[3] == "10") { iSLType = 1; iSLNumber = 0; stSLTitle = "شخص یا شرکت"; }
                        else if ((string)aRows[i].Values[3] == "20") { iSLType = 2; }
                        else if ((string)aRows[i].Values[3] == "22") { iSLType = 3; }

                        if (iSLType == 0) { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "نوع حساب های تفصیلی(معین) صحیح باید تنها یکی از اعداد 1 و 2 و 3 باشد"; continue; }

                        // The Bourse restriction on type 1 applies here as well, even though this
                        // import has no Bourse-specific field list.
                        if (iSLType == 1 && AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse) { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "دفترکل حساب بانکی برای طرف حساب شخص مجاز نمی باشد"; continue; }

                        if (iSLType == 2)
                        {
                            oCommand = new OleDbCommand("select number,title from SLs where code=?", DatabaseHelper.MainConnection);
                            oCommand.Parameters.AddWithValue("parCode", (string)aRows[i].Values[4]);
                            odr = oCommand.ExecuteReader();
                            if (odr.HasRows)
                            {
                                odr.Read();
                                iSLNumber = (int)odr["number"];
                                stSLTitle = odr["title"].ToString();
                            }
                            odr.Close();

                            if (iSLNumber == -1) { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "حساب تفصیلی(معین) وجود ندارد"; continue; }
                        }
                        if (iSLType == 3)
                        {
                            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse)
                            {
                                aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "تفصیل برای کدگذاری های حقوق و دستمزد مجاز نمی باشد"; continue;
                            }
                        }

                        // As in the other callbacks, only rows that pass every check advance the
                        // number.
                        iMaxNo++;

                        // Fixes slnumber, shoprice and tax to 0, doctitle and glslbasketcode to
                        // empty strings, and LockedNumber and ShowSLRemarks to 0; the remaining
                        // values bind by position, as noted for ApplyAddedToDB.
                        oCommand = new OleDbCommand("insert into " + stStoreName + "V (doctype,docnumber,rowno,date,basketnumber,glnumber,slnumber,shoprice,tax,duty,doctitle,getid,glslbasketcode,gltitle,sltitle,seltype,shrefrow,LockedNumber,GLSLRemarks,ShowSLRemarks,Creator,UserNotes) values " +
                        "('" + stStoreName + "'," + "?,?,?,?,?,?,0,0,0,'',?,'', ?,?,?,?,0,?,0,?,?)", DatabaseHelper.MainConnection);
                        oCommand.Parameters.AddWithValue("CountParam", iMaxNo);
                        oCommand.Parameters.AddWithValue("parbasketnumber", iBasketNo);
                        oCommand.Parameters.AddWithValue("DateParam", (DateTime)aRows[i].Values[1]);
                        oCommand.Parameters.AddWithValue("parTitle", (double)aRows[i].Values[2]);
                        oCommand.Parameters.AddWithValue("parRemarks", (string)aRows[i].Values[5]);
                        oCommand.Parameters.AddWithValue("parseltype", iSLType);
                        oCommand.Parameters.AddWithValue("parshrefrow", iSLNumber);
                        oCommand.Parameters.AddWithValue("parLockedNumber", stSLTitle);
                        oCommand.Parameters.AddWithValue("parglsltitle", User.CurrentUser.ID);
                        oCommand.Parameters.AddWithValue("parUserNotes", (string)aRows[i].Values[6]);
                        oCommand.ExecuteNonQuery();
                        aRows[i].AddResult = AddDBResult.Insert;
                    }
                    catch { aRows[i].AddResult = AddDBResult.Fail; aRows[i].Desc = "افزودن به پایگاه داده با خطا مواجه گردید"; }
                }
            }
            DatabaseHelper.MainConnection.Close();
            return true;
        }
        /// <summary>
        /// Accepts only "10", "20" and "22"; "22" is accepted only when the software is not
        /// Finance, Loan or Bourse, matching the type 3 rejection in ApplyAddedToDB and
        /// ApplyAddedToDB3.
        /// </summary>
        private static object IfZero_GlNo(string stValue)
        {
            // Each accepted code is returned unchanged; every other input, including "22" under
            // the three restricted software types, becomes an empty string. For example, "22"
            // under Loan yields "", which the callbacks' column-3 check would then reject.
            if (stValue == "10") return "10";
            else if (stValue == "20") return "20";
            else if (stValue == "22" && AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Finance && AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Loan &&
                     AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Bourse) return "22";
            else return "";
        }
    }
}
