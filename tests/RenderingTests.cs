/*
 * Checks StringRendering's font fitting and centred drawing against a 100 by 40 rectangle at (20,
 * 10), whose shorter side is 40 and whose centre is (70, 30). Where the text lands is measured
 * from the pixels, with InkBounds finding the dark ones.
 */
using System.Drawing;
using Velbetia.Rendering;
using Xunit;

namespace Ludo.Tests
{
    public class RenderingTests
    {
        [Fact]
        public void TextIsSizedToTheShorterSideAndDrawnInTheMiddleOfItsBounds()
        {
            Font prototype = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            Rectangle bounds = new Rectangle(20, 10, 100, 40);

            Font fitted = StringRendering.GetFontToFitStringInsideBounds(prototype, "abcd", bounds);
            // With a shorter side of 40 in both calls, four characters give size 6 and two give
            // 12. The size is in pixels and keeps the prototype's bold style.
            Assert.Equal(6f, fitted.Size, 3);
            Assert.Equal(GraphicsUnit.Pixel, fitted.Unit);
            Assert.Equal(FontStyle.Bold, fitted.Style);
            Assert.Equal(12f, StringRendering.CalculateBestTextSize(prototype, "ab", new Rectangle(0, 0, 40, 100)), 3);

            using (Bitmap bitmap = new Bitmap(140, 60))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    StringRendering.DrawTextCentered(graphics, Brushes.Black, prototype, "8", bounds);
                }
                // The drawn 8 must lie wholly inside the bounds, with its ink centre within 4
                // pixels of x = 70 and within 6 pixels of y = 30.
                Rectangle ink = InkBounds(bitmap);
                Assert.False(ink.IsEmpty);
                Assert.True(bounds.Contains(ink));
                Assert.InRange(ink.Left + ink.Width / 2f, 70 - 4, 70 + 4);
                Assert.InRange(ink.Top + ink.Height / 2f, 30 - 6, 30 + 6);
            }
        }

        /// <summary>The smallest rectangle holding every dark pixel of the bitmap.</summary>
        internal static Rectangle InkBounds(Bitmap bitmap)
        {
            // Starts from an inverted box so that the first dark pixel, one with brightness under
            // 0.5, sets all four edges.
            int left = bitmap.Width, top = bitmap.Height, right = -1, bottom = -1;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
                    {
                        left = System.Math.Min(left, x);
                        top = System.Math.Min(top, y);
                        right = System.Math.Max(right, x);
                        bottom = System.Math.Max(bottom, y);
                    }
            // If right is still -1, no pixel was dark and the result is Rectangle.Empty. The +1
            // makes right and bottom exclusive, so a single dark pixel at (5, 7) gives (5, 7, 1,
            // 1).
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }
    }
}
