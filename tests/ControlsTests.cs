/*
 * Exercises shared controls directly rather than through the program's views. Most tests put the
 * control in a shown Form. They drive it by invoking protected handlers through reflection, or
 * paint it into a bitmap and judge the result from pixel colours. Each test builds and disposes
 * its own controls, so no state is shared between them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Controls;
using Xunit;

namespace EKF.Tests
{
    /// <summary>
    /// The shared controls of Controls that no view of the program drives here.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// Finds protected instance handlers such as OnColumnHeaderMouseClick and OnNavigating on
        /// the framework base types.
        /// </summary>
        private const BindingFlags protectedMember = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void GridFilledWithoutDataSourceDeletesRowsAndStillRaisesEventsAfterItsSortFails()
        {
            using (Form form = new Form())
            {
                // With no new-row placeholder, the grid holds only the three added rows, so index
                // 0 is "a".
                VELLABEXDataGridView grid = new VELLABEXDataGridView { AllowUserToAddRows = false };
                form.Controls.Add(grid);
                form.Show();
                grid.Columns.Add("Name", "Name");
                foreach (string name in new[] { "a", "b", "c" }) grid.Rows.Add(name);
                grid.DeleteRow(0);
                Assert.Equal(new[] { "b", "c" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

                // The sort works on a DataTable only; here it throws, and the grid must not stay in
                // its sorting state.
                grid.SortColumnIndexList.Add(0);
                // Right-clicks the header cell (row -1) of column 0, the column that was just
                // added to SortColumnIndexList.
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", protectedMember).Invoke(grid,
                    new object[] { new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
                // The menu found here is the one the header click opened; clicking its first item
                // starts the sort.
                ToolStrip menu = ToolStripManager.FindToolStrip("");
                // Record.Exception swallows the sort's exception so the test can go on to check
                // the grid afterwards.
                Record.Exception(() => menu.Items[0].PerformClick());
                // Disposed so the menu does not outlive the test.
                menu.Dispose();
                int changed = 0;
                grid.SelectionChanged += (s, e) => changed++;
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                // SelectionChanged must still fire after the failed sort; clearing the selection
                // and then selecting row 1 gives at least one count.
                Assert.NotEqual(0, changed);
            }
        }

        [Fact]
        public void PictureIsMirroredOnceInRightLayoutAndBackInLeftLayout()
        {
            using (Form form = new Form())
            using (Bitmap image = new Bitmap(2, 1))
            {
                // A 2×1 image, red at x=0 and blue at x=1, so a mirror swaps the two pixels.
                image.SetPixel(0, 0, Color.Red);
                image.SetPixel(1, 0, Color.Blue);
                VELLABEXPictureBox box = new VELLABEXPictureBox { Size = new Size(2, 1), Image = image };
                form.Controls.Add(box);
                box.Location = new Point(10, 10);
                // The second RightLayout must not mirror again: after two calls x=0 is blue, not
                // red. The asserts read the same Bitmap object, so the mirroring happens in place.
                box.RightLayout();
                box.RightLayout();
                Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(0, 0).ToArgb());
                box.LeftLayout();
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(0, 0).ToArgb());
            }
        }

        /// <summary>
        /// Public and static so that GetMethod("Fail") finds it and WaitShown can invoke it with a
        /// null target.
        /// </summary>
        public static object Fail()
        {
            throw new InvalidOperationException("failed");
        }

        [Fact]
        public void WaitDialogClosesAndHandsBackWhatItsMethodThrew()
        {
            TargetInvocationException e = Assert.Throws<TargetInvocationException>(
                () => WaitForm.WaitShown(typeof(ControlsTests).GetMethod("Fail"), null, "Wait", "Working", null));
            // The reflective call wraps the method's exception, so the original
            // InvalidOperationException is the inner one.
            Assert.IsType<InvalidOperationException>(e.InnerException);
        }

        [Fact]
        public void BrowserTimesOutOnItsOwnThread()
        {
            using (Form form = new Form())
            {
                UniWebBrowser browser = new UniWebBrowser { Timeout = 50 };
                form.Controls.Add(browser);
                form.Show();
                Thread seen = null;
                browser.WebStatusChanged += (s, e) => { if (browser.WebStatus == WebStatus.Timeout) seen = Thread.CurrentThread; };
                // A page starts loading; under Mono the control has no engine to raise this itself.
                typeof(WebBrowser).GetMethod("OnNavigating", protectedMember).Invoke(browser,
                    new object[] { new WebBrowserNavigatingEventArgs(new Uri("about:blank"), "") });
                // Pumps messages for at most 100 rounds of 20 ms, stopping as soon as the timeout
                // has been seen.
                for (int i = 0; i < 100 && seen == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                // The Timeout status must be raised on the test's UI thread, not on a worker
                // thread.
                Assert.Same(Thread.CurrentThread, seen);
            }
        }

        /// <summary>
        /// The rows of the title band of a TitlePanel of that width in which its white text shows.
        /// </summary>
        private static int titleRows(int width, string text)
        {
            using (Form form = new Form())
            using (Bitmap bitmap = new Bitmap(width, 60))
            {
                TitlePanel panel = new TitlePanel { Size = bitmap.Size, Text = text };
                form.Controls.Add(panel);
                form.Show();
                panel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                // Counts the rows from y=3 across TitleHeight rows that hold any pixel with blue
                // above 128 between x=15 and width-16. For width 300, that scans x 15..284.
                return Enumerable.Range(3, panel.TitleHeight).Count(y => Enumerable.Range(15, width - 30).Any(x => bitmap.GetPixel(x, y).B > 128));
            }
        }

        [Fact]
        public void TitleTooWideIsDrawnSmallerNotLarger()
        {
            string text = "Program a key group to radio";
            int textWidth;
            using (TitlePanel panel = new TitlePanel())
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Measures the text in the panel's own font; width textWidth+29 is then too narrow
                // for it, and textWidth+100 is wide enough.
                textWidth = (int)g.MeasureString(text, panel.Font).Width;
            }
            // One pixel narrower than the text needs: it is drawn half a pixel smaller.
            Assert.InRange(titleRows(textWidth + 29, text), 1, titleRows(textWidth + 100, text));
        }

        /// <summary>
        /// An empty subclass, so the test can create and paint a VirtualButton.
        /// </summary>
        private class Plain : VirtualButton { }

        [Fact]
        public void ButtonTextFollowsItsHorizontalAndVerticalAlignment()
        {
            Plain button = new Plain { Width = 200, Height = 60, Text = "X", TextAlign_Hor = StringAlignment.Far, TextAlign_Ver = StringAlignment.Center };
            using (Bitmap bitmap = new Bitmap(200, 60))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                button.OnPaint(g);
                // Ink is any opaque pixel whose red, green and blue are all below 80.
                Point[] ink = (from x in Enumerable.Range(0, 200) from y in Enumerable.Range(0, 60)
                               let c = bitmap.GetPixel(x, y) where c.A > 0 && c.R < 80 && c.G < 80 && c.B < 80 select new Point(x, y)).ToArray();
                // With Far alignment, the leftmost ink must lie in the right quarter (x ≥ 150 of
                // 200).
                Assert.InRange(ink.Min(p => p.X), 150, 200);
                // Centre alignment puts the mean ink row between 20 and 40 of the 60-pixel height.
                Assert.InRange(ink.Average(p => p.Y), 20, 40);
            }
        }

        [Fact]
        public void NarrowAndFlatButtonsPaint()
        {
            using (Bitmap bitmap = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Width 16 is the default radius 12 plus twice the border 2.
                new Plain { Width = 16, Height = 30 }.OnPaint(g);
                // Height 1 leaves no room inside the border; the test passes if painting does not
                // throw.
                new Plain { Width = 60, Height = 1 }.OnPaint(g);
            }
        }
    }
}
