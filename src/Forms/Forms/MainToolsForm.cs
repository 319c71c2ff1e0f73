/*
 * Lays out the clock and date control, and below it a unit converter of three combo boxes, a value
 * box and a result label. The group combo fills the two unit combos from UnitConverter.Units. Any
 * change to a combo or to the value recomputes the result through ConvertValue. Final positions
 * and the window size are set on Load, from the date control's bounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EasyAccPlusServer.Tools;
using ValdaLor.Classes;
using ValdaLor.ToolsUC;

namespace ValdaLor.Forms;

// The tools: today's Persian, Gregorian and Hijri dates with the clock (ZamanTools, and the date and time window
// ZamanForm), and unit conversion through UnitConverter's groups of units.
public class MainToolsForm : LocalForm
{
    /// <summary>
    /// Their order must match UnitConverter.Units, since the selected index picks the group there.
    /// </summary>
    private static readonly string[] groupNames = { "طول", "وزن", "مساحت", "حجم", "زمان", "فشار", "دما" };
    private readonly ComboBox groupComboBox = new ComboBox(), fromComboBox = new ComboBox(), toComboBox = new ComboBox();
    private readonly TextBox valueTextBox = new TextBox();
    private readonly Label resultLabel = new Label();

    public MainToolsForm()
    {
        Button zamanButton = new Button { Name = "zamanButton", Text = "ساعت و تاریخ", Location = new Point(10, 0), Size = new Size(120, 28) };
        zamanButton.Click += delegate { new ZamanForm().ShowDialog(); };
        GroupBox unitBox = new GroupBox { Text = "تبدیل واحد", Location = new Point(5, 0), Size = new Size(447, 115) };
        ComboBox[] combos = { groupComboBox, fromComboBox, toComboBox };
        string[] captions = { "کمیت :", "از :", "به :" };
        // Each caption goes 165 pixels to the right of its combo, at the same height plus 3.
        Point[] places = { new Point(230, 20), new Point(230, 50), new Point(10, 50) };
        for (int i = 0; i < combos.Length; i++)
        {
            combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
            combos[i].SetBounds(places[i].X, places[i].Y, 160, 22);
            unitBox.Controls.Add(new Label { Text = captions[i], Location = new Point(places[i].X + 165, places[i].Y + 3), AutoSize = true });
            unitBox.Controls.Add(combos[i]);
            combos[i].SelectedIndexChanged += ConvertValue;
        }
        valueTextBox.SetBounds(230, 80, 160, 22);
        valueTextBox.TextChanged += ConvertValue;
        resultLabel.SetBounds(10, 83, 200, 22);
        unitBox.Controls.Add(new Label { Text = "مقدار :", Location = new Point(395, 83), AutoSize = true });
        unitBox.Controls.Add(valueTextBox);
        unitBox.Controls.Add(resultLabel);
        fromComboBox.DisplayMember = toComboBox.DisplayMember = "UnitPersianName";
        groupComboBox.Items.AddRange(groupNames);
        groupComboBox.SelectedIndexChanged += delegate
        {
            // Each combo gets its own array, because two controls bound to one list share its
            // current position and choosing a unit in one would change the other.
            fromComboBox.DataSource = UnitConverter.Units[groupComboBox.SelectedIndex].ToArray();
            toComboBox.DataSource = UnitConverter.Units[groupComboBox.SelectedIndex].ToArray();
        };

        ZamanTools zaman = new ZamanTools { Location = new Point(5, 5) };
        Controls.Add(zaman);
        Controls.Add(zamanButton);
        Controls.Add(unitBox);
        Load += delegate
        {
            // under the window's font the date control grows: the rest goes below it
            zamanButton.Top = zaman.Bottom + 5;
            unitBox.Top = zamanButton.Bottom + 5;
            unitBox.Width = zaman.Width;
            ClientSize = new Size(zaman.Right + 5, unitBox.Bottom + 5);
        };
        MaximizeBox = false;
        Name = "MainToolsForm";
        Text = "ابزارها";
        ControlTools.SetFormFont(this);
        // Set last, after the handlers are attached, so the unit lists are filled for the first
        // group.
        groupComboBox.SelectedIndex = 0;
    }

    private void ConvertValue(object sender, EventArgs e)
    {
        UnitConverter from = fromComboBox.SelectedItem as UnitConverter, to = toComboBox.SelectedItem as UnitConverter;
        // The value parses under the current culture; a blank or non-numeric value, or a missing
        // unit, clears the result.
        if (from == null || to == null || !double.TryParse(valueTextBox.Text, out double value))
            resultLabel.Text = "";
        else
            resultLabel.Text = "= " + UnitConverter.ConvertString(value, from, to) + " " + to.UnitSymbol;
    }
}
