/*
 * xUnit tests build the HideFlags dialog from an integer, set or read its checkboxes by control
 * name, then click done or send a mouse press, and check returnValue and whether the form closed.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HideFlags.Tests
{
    public class HideFlagsTests
    {
        /// <summary>
        /// Names of the ticked checkboxes placed directly on the form, sorted so the comparison
        /// ignores control order.
        /// </summary>
        private static string[] Ticked(Form form)
        {
            return form.Controls.OfType<CheckBox>().Where(b => b.Checked).Select(b => b.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void OpensWithTheBoxesOfItsValueTicked()
        {
            using (var form = new HideFlags(37))
                Assert.Equal(new[] { "ench", "others", "unbreakable" }, Ticked(form));
            using (var form = new HideFlags(101))
                Assert.Equal(new[] { "ench", "others", "unbreakable" }, Ticked(form));
        }

        [Fact]
        public void DoneSumsTheTickedBoxesAndCloses()
        {
            // No using here, because clicking done is expected to dispose the form.
            var form = new HideFlags(0);
            ((CheckBox)form.Controls["atrributes"]).Checked = true;
            ((CheckBox)form.Controls["place"]).Checked = true;
            // PerformClick does nothing unless the button can be selected, so the form is shown
            // first.
            form.Show();

            ((Button)form.Controls["done"]).PerformClick();

            Assert.Equal(18, form.returnValue);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ALeftPressGoesThroughUser32AndLeavesTheFormOpen()
        {
            using (var form = new HideFlags(0))
            {
                form.Show();
                // OnMouseDown is protected, so reflection raises a left press at (10, 120).
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 120, 0) });
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void DoneGivesTheSumAgainWhenTheDialogIsShownASecondTime()
        {
            using (var form = new HideFlags(5))
            using (var timer = new Timer { Interval = 100 })
            {
                // The timer keeps running, so a Tick inside each modal loop clicks done and ends
                // that ShowDialog call.
                timer.Tick += (sender, e) => ((Button)form.Controls["done"]).PerformClick();
                timer.Start();

                form.ShowDialog();
                Assert.Equal(5, form.returnValue);
                form.ShowDialog();
                Assert.Equal(5, form.returnValue);
            }
        }
    }
}
