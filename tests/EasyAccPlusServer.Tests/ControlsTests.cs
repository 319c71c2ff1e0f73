/*
 * Tests three custom controls by driving them as a user would. It types into the date picker's
 * inner text box, clicks tabs and closes MDI children, and raises the combo box's protected text
 * and key handlers through Raise. Forms are shown so the controls are created and their events
 * fire. Application.DoEvents runs the messages a click or close queues before the result is
 * checked.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValdaLor.Controls;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    public class ControlsTests
    {
        private static void Raise(Control control, Type declaring, string method, EventArgs e)
        {
            // The method is looked up on the declaring type, so protected handlers of ComboBox or
            // Control, such as OnTextUpdate and OnKeyDown, run on the combo as if the user had
            // typed or pressed a key.
            declaring.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void DatePickerTakesATypedPersianDateShowsItsValueInPersianAndEmptyTextIsNoDate()
        {
            var picker = new ValdaLor.ToolStripEasyDateTime { UsePersianFormat = true };
            TextBox box = picker.Control.Controls.OfType<TextBox>().Single();
            // The date is typed in Persian digits; 30 Esfand 1403, a leap-year day, reads back as
            // 20 March 2025.
            box.Text = "۱۴۰۳/۱۲/۳۰";
            Assert.Equal(new DateTime(2025, 3, 20), picker.Value);

            // The time of day is left out of the text, and 20 March 2024 shows as the first day of
            // 1403.
            picker.Value = new DateTime(2024, 3, 20, 15, 30, 0);
            Assert.Equal("1403/01/01", box.Text);

            // Clearing the text leaves the picker with no date.
            box.Text = "";
            Assert.Null(picker.Value);
        }

        [Fact]
        public void MdiTabStripHasATabPerChildWindowThatActivatesItAndGoesWhenItCloses()
        {
            using (Form main = new Form())
            {
                var strip = new ValdaLor.MdiTabStrip.MdiTabStrip();
                int added = 0, removed = 0;
                strip.MdiTabAdded += (s, e) => added++;
                strip.MdiTabRemoved += (s, e) => removed++;
                main.Controls.Add(strip);
                main.IsMdiContainer = true;
                main.Show();
                Form first = new Form { Text = "first", MdiParent = main };
                first.Show();
                Form second = new Form { Text = "second", MdiParent = main };
                second.Show();
                // Tabs follow the order the children were shown, and each is titled with its
                // child's text.
                Assert.Equal(new[] { "first", "second" }, strip.Tabs.Cast<ToolStripItem>().Select(t => t.Text));

                strip.Tabs[0].PerformClick();
                // DoEvents lets the activation, and later the close, be processed before the
                // checks.
                Application.DoEvents();
                Assert.Same(first, main.ActiveMdiChild);

                first.Close();
                Application.DoEvents();
                Assert.Equal(new[] { "second" }, strip.Tabs.Cast<ToolStripItem>().Select(t => t.Text));
                // added counts both children and removed only the closed one.
                Assert.Equal(2, added);
                Assert.Equal(1, removed);
            }
        }

        [Fact]
        public void EasyCompletionComboOffersTheItemsMatchingTheTypedRegexAndEnterSelectsOne()
        {
            using (Form form = new Form())
            {
                var combo = new EasyCompletionToolStripComboBox { MatchingMethod = StringMatchingMethod.UseRegexs };
                combo.Items.AddRange(new object[] { "All persons", "Ali Rezaei", "Reza Ahmadi", "Sara Rezvani" });
                ToolStrip strip = new ToolStrip();
                strip.Items.Add(combo);
                form.Controls.Add(strip);
                form.Show();
                combo.SelectedIndex = 0;

                // The match ignores case and is anchored at the start, so only "Reza Ahmadi"
                // matches; "Sara Rezvani" has the letters further in.
                combo.Text = "^rez";
                Raise(combo.ComboBox, typeof(ComboBox), "OnTextUpdate", EventArgs.Empty);
                // The offered items appear in a ListBox added to the form that hosts the strip.
                ListBox offered = form.Controls.OfType<ListBox>().Single();
                Assert.True(offered.Visible);
                Assert.Equal(new object[] { "Reza Ahmadi" }, offered.Items.Cast<object>());

                // The pattern takes the three names that end in i with an a before it, and leaves
                // out "All persons".
                combo.Text = "a.*i$";
                Raise(combo.ComboBox, typeof(ComboBox), "OnTextUpdate", EventArgs.Empty);
                Assert.Equal(new object[] { "Ali Rezaei", "Reza Ahmadi", "Sara Rezvani" }, offered.Items.Cast<object>());

                Raise(combo.ComboBox, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Down));
                // Down, then Enter, picks "Reza Ahmadi", which is index 2 of the combo's own
                // items, and hides the list.
                Raise(combo.ComboBox, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.False(offered.Visible);
                Assert.Equal(2, combo.SelectedIndex);
            }
        }
    }
}
