namespace EasyAccPlusServer.Factor
{
    public partial class FactorListForm : ValdaLor.Forms.LocalForm
    {
        private System.ComponentModel.IContainer components;

        private string ResolveTaxLabel(string caption)
        {
            string label = "";
            if (caption == StringTable2.StringTable.Lookup2(548073628 ^ 547904708))
            {
                label = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488551098);
            }
            else if (caption == StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237424388))
            {
                label = StringTable2.StringTable.Lookup2(228443958 ^ 227486124);
            }
            else if (caption == StringTable2.StringTable.Lookup2(1585647607 ^ 1586603079)
                || caption == StringTable2.StringTable.Lookup2(~83055647 ^ -83042676))
            {
                label = StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643231220);
            }
            else if (caption == StringTable2.StringTable.Lookup2(-764666117 ^ -764667317))
            {
                label = StringTable2.StringTable.Lookup2(421746434 ^ 422682138);
            }
            else if (caption == StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560795078))
            {
                label = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491310312);
            }
            else if (caption == StringTable2.StringTable.Lookup2(1655295272 ^ 1655663040))
            {
                label = StringTable2.StringTable.Lookup2(1146942448 ^ 1146462274);
            }
            else if (caption == StringTable2.StringTable.Lookup2(548073628 ^ 547376666))
            {
                label = StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730196710);
            }
            else if (caption == StringTable2.StringTable.Lookup2(-1517188674 ^ -1516554466))
            {
                label = StringTable2.StringTable.Lookup2(-1125710762 ^ -1124734240);
            }
            else if (caption == StringTable2.StringTable.Lookup2(548073628 ^ 548063348))
            {
                label = StringTable2.StringTable.Lookup2(-2056243023 ^ -2057113215);
            }
            else if (caption == StringTable2.StringTable.Lookup2(-607325066 ^ -607798436))
            {
                label = StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1724289626);
            }
            else if (caption == StringTable2.StringTable.Lookup2(1073497069 ^ 1073151321))
            {
                label = StringTable2.StringTable.Lookup2(-671886171 ^ -673112637);
            }
            else if (caption == StringTable2.StringTable.Lookup2(1348571757 ^ 1348679687))
            {
                label = StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 818534870);
            }
            else if (caption == StringTable2.StringTable.Lookup2(-1116577348 ^ -1116681612)
                || caption == StringTable2.StringTable.Lookup2(~1937898827 ^ -1937985884))
            {
                label = "";
            }
            else if (caption == StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1327327214))
            {
                label = StringTable2.StringTable.Lookup2(~-673457799 ^ 674678882);
            }
            else
            {
                string taxWithSuffix = ValdaLor.Code.Utils.DisplayData.TaxText + StringTable2.StringTable.Lookup2(2119356491 ^ 2118130123);
                string taxText = ValdaLor.Code.Utils.DisplayData.TaxText;
                if (caption == taxWithSuffix)
                {
                    label = StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1414940904);
                }
                if (caption == taxText)
                {
                    label = StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -4723790);
                }
            }
            return label;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
