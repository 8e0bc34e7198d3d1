/*
 * Checks CustomBar through its properties and painted pixels: value clamping, how setting one
 * bound keeps it apart from the other, which columns get painted, and that resizing invalidates
 * the control. Each test builds its own bar.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace Tests
{
    public class CustomBarTests
    {
        [Fact]
        public void ValueIsClampedToTheBounds()
        {
            CustomBar.CustomBar bar = new CustomBar.CustomBar();
            bar.Value = 150;
            // The default bounds are 0 to 100, so 150 clamps down to 100 and -5 clamps up to 0.
            Assert.Equal(100, bar.Value);
            bar.Value = -5;
            Assert.Equal(0, bar.Value);
            bar.Value = 40;
            Assert.Equal(40, bar.Value);
        }

        [Fact]
        public void BoundsStayApartAndLeaveValueAsItWas()
        {
            CustomBar.CustomBar bar = new CustomBar.CustomBar();
            bar.Value = 80;
            bar.Minimum = 150;
            // Minimum 150 lands one below Maximum at 99, then Maximum -5 lands one above that at
            // 100, while Value keeps 80.
            Assert.Equal(99, bar.Minimum);
            bar.Maximum = -5;
            Assert.Equal(100, bar.Maximum);
            Assert.Equal(80, bar.Value);
        }

        // Reads which columns of the middle row the bar paints in its ForeColor.
        [Theory]
        [InlineData(0, 100, 0, 0, 0)]
        [InlineData(0, 100, 100, 0, 199)]
        [InlineData(-50, 150, -50, 0, 49)]
        [InlineData(10, 100, 55, 0, 99)]
        public void BarRunsOutFromZero(float min, float max, float value, int first, int last)
        {
            CustomBar.CustomBar bar = new CustomBar.CustomBar();
            bar.Width = 200;
            bar.Minimum = min;
            bar.Maximum = max;
            bar.Value = value;
            // With width 200 and range 0 to 100, value 100 fills columns 0 to 199, and value 0
            // still paints column 0.
            Bitmap bitmap = new Bitmap(bar.Width, bar.Height);
            bar.DrawToBitmap(bitmap, new Rectangle(0, 0, bar.Width, bar.Height));
            System.Collections.Generic.IEnumerable<int> columns = Enumerable.Range(0, bar.Width)
                .Where(x => bitmap.GetPixel(x, bar.Height / 2).ToArgb() == bar.ForeColor.ToArgb());
            Assert.Equal(Enumerable.Range(first, last - first + 1), columns);
        }

        [Fact]
        public void ResizeRedrawsTheBar()
        {
            CustomBar.CustomBar bar = new CustomBar.CustomBar();
            // Reading Handle creates the window first, so the resize can raise Invalidated.
            IntPtr handle = bar.Handle;
            int invalidated = 0;
            bar.Invalidated += (sender, e) => invalidated++;
            bar.Width = 500;
            Assert.True(invalidated > 0);
        }
    }
}
