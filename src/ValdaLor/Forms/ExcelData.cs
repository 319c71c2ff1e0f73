using System;
using System.Collections.Generic;

namespace ValdaLor.Forms
{
    // What an Excel import reads: the sheet's column captions and names (two rows), the fields in order and the
    // method that saves the rows read (the rows, whether existing records are updated) for ExcelImportWizardForm.
    public class ExcelData
    {
        public string[,] Header;
        public Func<List<ExcelRow>, bool, bool> SaveRows;
        public List<ExcelField> Fields = new List<ExcelField>();

        public ExcelData(string[,] header, Func<List<ExcelRow>, bool, bool> saveRows)
        {
            Header = header;
            SaveRows = saveRows;
        }
    }

    public class ExcelField
    {
        public string Name;
        public bool Optional;
        public string Caption;
        public Func<string, object> Converter;
        public ExcelDataType Type;
        public object DefaultValue;

        public ExcelField(string name, bool optional, string caption = null, Func<string, object> converter = null,
            ExcelDataType type = ExcelDataType.String, object defaultValue = null)
        {
            Name = name;
            Optional = optional;
            Caption = caption;
            Converter = converter;
            Type = type;
            DefaultValue = defaultValue;
        }
    }

    // One sheet row: its values in field order, whether they read well, and what saving it did.
    public class ExcelRow
    {
        public object[] Values;
        public bool IsValid;
        public AddDBResult AddResult;
        public string Desc;
    }

    public enum ExcelDataType
    {
        String,
        Double,
        Date
    }

    public enum AddDBResult
    {
        Fail,
        Ignored,
        Insert,
        Update
    }
}
