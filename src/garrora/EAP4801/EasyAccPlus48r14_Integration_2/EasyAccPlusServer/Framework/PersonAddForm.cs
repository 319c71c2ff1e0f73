using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using ValdaLor.Controls;
using ValdaLor.Classes;
using ValdaLor.Forms;

using AppState;
using Database.Maintenance;
using StringTable2;

namespace EasyAccPlusServer.Framework
{
    public partial class PersonAddForm : LocalForm
    {
        private void TabForm_Validating(object sender, ValidateProEventArgs e)
        {
            if (e.Control.Name == StringTable.Lookup2(30538))
            {
                e.PerformDefault = false;
                if (((Control) FTGhcImPZPa).Text.Trim() == "")
                {
                    RDchxxDDq2H.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(538474);
                    e.ValidateOK = false;
                    return;
                }
                else
                {
                    if (((Control) SKMhxkJJDno).Text.Trim() == "" && ((Control) FK1hcYmWIUX).Text.Trim() == "" &&
                        DatabaseHelper.RecordExists2(StringTable.Lookup2(1161674), StringTable.Lookup2(132458),
                            ((Control) FTGhcImPZPa).Text.Trim(), StringTable.Lookup2(132514), "",
                            StringTable.Lookup2(132388), "", StringTable.Lookup2(132750), this.RUOhcjD6nbI))
                    {
                        RDchxxDDq2H.SelectedIndex = 0;
                        e.ErrorString = StringTable.Lookup2(538568);
                        e.ValidateOK = false;
                        return;
                    }
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1162640))
            {
                e.PerformDefault = false;
                if (ProgramSettings.LookupTextTen == StringTable.Lookup2(1162672) ||
                    ProgramSettings.LookupTextTen == StringTable.Lookup2(1162688))
                {
                    if (RDchxxDDq2H.TabCount == 4 && ((Control) SKMhxkJJDno).Text.Trim() == "")
                    {
                        RDchxxDDq2H.SelectedIndex = 0;
                        e.ErrorString = StringTable.Lookup2(538474);
                        e.ValidateOK = false;
                        return;
                    }
                }

                if (((Control) FK1hcYmWIUX).Text.Trim() == "" && DatabaseHelper.RecordExists2(StringTable.Lookup2(1161674),
                        StringTable.Lookup2(132458), ((Control) FTGhcImPZPa).Text.Trim(), StringTable.Lookup2(132514),
                        ((Control) SKMhxkJJDno).Text.Trim(), StringTable.Lookup2(132388), "",
                        StringTable.Lookup2(132750), this.RUOhcjD6nbI))
                {
                    RDchxxDDq2H.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(538568);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(81806))
            {
                e.PerformDefault = false;
                if (DatabaseHelper.RecordExists2(StringTable.Lookup2(1161674), StringTable.Lookup2(132458),
                        ((Control) FTGhcImPZPa).Text.Trim(), StringTable.Lookup2(132514),
                        ((Control) SKMhxkJJDno).Text.Trim(), StringTable.Lookup2(132388),
                        ((Control) FK1hcYmWIUX).Text.Trim(), StringTable.Lookup2(145134), this.RUOhcjD6nbI))
                {
                    RDchxxDDq2H.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(1162724);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1162860))
            {
                e.PerformDefault = false;
                if (((Control) kmThxzb6HPW).Text.Trim() == "")
                {
                    RDchxxDDq2H.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(538474);
                    e.ValidateOK = false;
                    return;
                }
                else if (DatabaseHelper.RecordExists(StringTable.Lookup2(1161674), StringTable.Lookup2(429716),
                    ((Control) kmThxzb6HPW).Text.Trim(), StringTable.Lookup2(132750), this.RUOhcjD6nbI))
                {
                    RDchxxDDq2H.SelectedIndex = 0;
                    e.ErrorString = StringTable.Lookup2(1162884);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1162992))
            {
                e.PerformDefault = false;
                if (((Control) h9uhxTnCWUc).Text.Trim() == "")
                {
                    RDchxxDDq2H.SelectedIndex = 2;
                    e.ErrorString = StringTable.Lookup2(538474);
                    e.ValidateOK = false;
                    return;
                }

                int outDec;
                if (!int.TryParse(((Control) h9uhxTnCWUc).Text.Trim(), out outDec))
                {
                    RDchxxDDq2H.SelectedIndex = 2;
                    e.ErrorString = StringTable.Lookup2(3168);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1163018))
            {
                e.PerformDefault = false;
                if (((Control) Tt8hbioHhVd).Text.Trim() != "" && DatabaseHelper.RecordExists(StringTable.Lookup2(1161674),
                        StringTable.Lookup2(431184), ((Control) Tt8hbioHhVd).Text.Trim(), StringTable.Lookup2(132750),
                        this.RUOhcjD6nbI))
                {
                    e.ErrorString = StringTable.Lookup2(1163036);
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == StringTable.Lookup2(1163148))
            {
                e.PerformDefault = false;
                if (((Control) d7bhbAvEIpg).Text.Trim() != "" && ((Control) d7bhbAvEIpg).Text.Trim().Length != 6)
                {
                    e.ErrorString = StringTable.Lookup2(3168);
                    e.ValidateOK = false;
                    return;
                }
            }
        }

        private void TabForm_Load_1(object sender, EventArgs e)
        {
            var val = M0Chciku1Uv[((ListControl) Ov0hxfHm1eO).SelectedIndex].QgvMaQyFmJM;

            RDchxxDDq2H.TabPages.Remove(WAGhxOr8WUo);
            RDchxxDDq2H.TabPages.Remove(evvhbQmmFYj);
            h9uhxTnCWUc.Enabled = false;
            mn7hbnZmK5X.Enabled = false;
            if (val == 2)
            {
                RDchxxDDq2H.TabPages.Add(WAGhxOr8WUo);
                RDchxxDDq2H.TabPages.Add(evvhbQmmFYj);
                h9uhxTnCWUc.Enabled = true;
                mn7hbnZmK5X.Enabled = true;
            }
        }


        private void Click1(object sender, EventArgs e)
        {
            if (this.nGuhxooOjd5.ShowDialog() == DialogResult.OK)
            {
                File.Copy(this.nGuhxooOjd5.FileName, ProgramSettings.AppDirectory + StringTable.Lookup2(1163172), true);
                this.K4ZhcTu7egt = this.wOUhx3iIh3K.ImageLocation = ProgramSettings.AppDirectory + StringTable.Lookup2(1163172);
            }
        }

        private void btnDeletePic_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show(StringTable.Lookup2(1163210), StringTable.Lookup2(1780), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                File.Delete(ProgramSettings.AppDirectory + StringTable.Lookup2(1161786) + this.RUOhcjD6nbI.ToString() + StringTable.Lookup2(470642));
                this.wOUhx3iIh3K.Image = Properties.Resources.Emp;
                this.K4ZhcTu7egt = "";
            }
        }

        private void cardholderform1_Load_1(object sender, EventArgs e)
        {
        }

        private void btnGetKeyCard_Click(object sender, EventArgs e)
        {
            X7UhbvHNY1h.Enabled = false;
            ValdaLor.Code.Utils.OpenConnection();
            kmThxzb6HPW.Text = DatabaseHelper.GenerateFactorNumber(StringTable.Lookup2(1161674), StringTable.Lookup2(132750),
                StringTable.Lookup2(431096), StringTable.Lookup2(429716),
                ValdaLor.Classes.Constants.FactorPatterns.Member);
            DatabaseHelper.MainConnection.Close();
            X7UhbvHNY1h.Enabled = true;
        }


        private void SelectedIndexChanged1(object sender, EventArgs e)
        {
            d7bhbAvEIpg.Text = zDWhc1QlOcr.Find(new Predicate<PersonEntry>(ErhhcEHRIvI)).GjhMafPHZNk.ToString(StringTable.Lookup2(446996));
        }

        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (NTLhbEYbsAp.SelectedIndex != 1)
            {
                LyUhcXcGqeq.Text = StringTable.Lookup2(30584);
                RSVhxAw9tm3.Text = StringTable.Lookup2(1163272);
                oB3hxnwpiC4.Enabled = SKMhxkJJDno.Enabled = true;
                an1hxBAOsQ0.Enabled = true;
            }
            else
            {
                if (this.NTLhbEYbsAp.SelectedIndex == 1)
                {
                    LyUhcXcGqeq.Text = StringTable.Lookup2(1163292);
                    RSVhxAw9tm3.Text = StringTable.Lookup2(1163314);
                    oB3hxnwpiC4.Enabled = SKMhxkJJDno.Enabled = false;
                    an1hxBAOsQ0.SelectedIndex = 0;
                    an1hxBAOsQ0.Enabled = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (HQ7hc3BMLCU != null))
            {
                HQ7hc3BMLCU.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
