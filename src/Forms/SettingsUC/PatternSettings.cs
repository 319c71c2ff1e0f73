/*
 * Shows each numbering pattern of ProgramSettings.BarcodePatterns as a grid row whose Tag holds
 * the pattern. Save copies the edited cells back into those patterns and rewrites their rows in
 * Patterns. Init must run before Save, since Save reads every row's Tag.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using AppState;
using Database.Maintenance;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    // Settings tab: how each kind of document is numbered (ProgramSettings.BarcodePatterns), kept in [Patterns].
    public class PatternSettings : UserControl
    {
        /// <summary>
        /// With AllowUserToAddRows off the grid has no blank new row, so every row has the Tag that
        /// Save casts.
        /// </summary>
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes };
        private readonly Button saveButton = new Button { Text = "ذخیره", Dock = DockStyle.Bottom };

        public PatternSettings()
        {
            grid.Columns.Add("Name", "نوع سند");
            grid.Columns.Add("PatternCode", "الگوی شماره ({0} شماره، {1} تاریخ)");
            grid.Columns.Add("ResetCode", "شروع دوباره (0 روز ... 7 هرگز)");
            grid.Columns.Add("Start", "اولین شماره");
            // The name column is read-only and is never written to Patterns.
            grid.Columns[0].ReadOnly = true;
            saveButton.Click += delegate { Save(); };
            Controls.Add(grid);
            Controls.Add(saveButton);
        }

        public void Init()
        {
            grid.Rows.Clear();
            foreach (Pattern pattern in ProgramSettings.BarcodePatterns)
                grid.Rows[grid.Rows.Add(pattern.Name, pattern.PatternCode, pattern.ResetCode, pattern.Start)].Tag = pattern;
        }

        private void Save()
        {
            Utils.OpenConnection();
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                Pattern pattern = (Pattern)grid.Rows[i].Tag;
                // An empty cell becomes an empty string here and 0 for Start.
                pattern.PatternCode = Convert.ToString(grid.Rows[i].Cells[1].Value);
                pattern.ResetCode = Convert.ToString(grid.Rows[i].Cells[2].Value);
                pattern.Start = Convert.ToInt32(grid.Rows[i].Cells[3].Value);
                // Each row is deleted and inserted again under the same ID. MaxNumber and MaxDate
                // come from the pattern unchanged, and a null MaxDate is stored as DBNull.
                DatabaseHelper.ExecuteNonQuery2("DELETE FROM Patterns WHERE ID=" + pattern.ID);
                // OleDb matches the ? marks by position, so the parameters must be added in column
                // order.
                OleDbCommand command = new OleDbCommand("INSERT INTO Patterns (ID, PatternCode, ResetCode, Start, MaxNumber, MaxDate) VALUES (?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
                command.Parameters.AddWithValue("@ID", pattern.ID);
                command.Parameters.AddWithValue("@PatternCode", pattern.PatternCode);
                command.Parameters.AddWithValue("@ResetCode", pattern.ResetCode);
                command.Parameters.AddWithValue("@Start", pattern.Start);
                command.Parameters.AddWithValue("@MaxNumber", pattern.MaxNumber);
                command.Parameters.AddWithValue("@MaxDate", pattern.MaxDate.HasValue ? (object)pattern.MaxDate.Value : DBNull.Value);
                command.ExecuteNonQuery();
            }
            DatabaseHelper.MainConnection.Close();
        }
    }
}
