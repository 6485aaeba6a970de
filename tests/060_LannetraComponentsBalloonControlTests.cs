using System;
using System.Drawing;
using Lannetra.Components.BalloonControls.ColoredProgressBar;
using Xunit;

namespace Tests
{
    public class ColoredProgressBarTests
    {
        [Fact]
        public void DrawsTheBarToItsValueAndRefusesValuesOutOfRange()
        {
            using (var bar = new ColoredProgressBar { Width = 102, Height = 20, BarColor = Color.Red, CornerRadius = 0 })
            using (var bmp = new Bitmap(102, 20))
            {
                int changed = 0;
                bar.ValueChanged += (s, e) => changed++;
                bar.Value = 50;
                Assert.Equal(1, changed);
                Assert.Throws<ArgumentOutOfRangeException>(() => bar.Value = 101);
                bar.DrawToBitmap(bmp, new Rectangle(0, 0, 102, 20));
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(20, 10).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(90, 10).ToArgb());
            }
        }
    }
}
