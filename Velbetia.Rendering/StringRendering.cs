/*
 * Sizes text so it fits inside a rectangle and draws it centered there. A font size comes from the
 * rectangle's shorter side and the text length. A pixel-unit font is then built from a prototype's
 * name and style. The drawing routine measures the text with that font, centers the measured box
 * in the bounds, draws it and disposes of the font. Each Rectangle overload copies its integer
 * bounds into a RectangleF and forwards the call.
 */
using System.Drawing;

namespace Velbetia.Rendering
{
    public class StringRendering
    {
        /// <summary>
        /// Takes 60% of the shorter side and shares it evenly among the characters, so bounds of
        /// 200 by 100 with text "abcd" give 100 * 0.6 / 4 = 15.
        /// </summary>
        public static float CalculateBestTextSize(Font font, string text, RectangleF bounds)
        {
            float width;

            if (bounds.Width > bounds.Height)
                width = bounds.Height * (1f - 0.4f);
            else
                width = bounds.Width * (1f - 0.4f);

            // An empty string divides by 1 instead of 0. A zero-sized side still yields 0, which
            // the Font constructor rejects, so DrawTextCentered draws nothing into empty bounds.
            return width / (text.Length > 0 ? text.Length : 1);
        }

        public static float CalculateBestTextSize(Font font, string text, Rectangle bounds)
        {
            return CalculateBestTextSize(font, text, new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }

        /// <summary>
        /// Returns a new Font that the caller owns and must dispose.
        /// </summary>
        public static Font GetFontToFitStringInsideBounds(Font prototype, string text, RectangleF bounds)
        {
            return new Font(prototype.Name, CalculateBestTextSize(prototype, text, bounds),
                             prototype.Style, GraphicsUnit.Pixel);
        }

        public static Font GetFontToFitStringInsideBounds(Font prototype, string text, Rectangle bounds)
        {
            return GetFontToFitStringInsideBounds(prototype, text, new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }

        public static void DrawTextCentered(Graphics graphics, Brush brush, Font prototype, string text, RectangleF bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            Font scaledFont = GetFontToFitStringInsideBounds(prototype, text, bounds);
            RectangleF drawBounds = new RectangleF();
            // Measuring within bounds.Size lets the text wrap at the bounds' width.
            drawBounds.Size = graphics.MeasureString(text, scaledFont, bounds.Size);
            // Offsets by half the leftover width, so bounds at X 10 with width 200 and a measured
            // width of 80 give X = 10 + 100 - 40 = 70.
            drawBounds.X = bounds.X + (bounds.Width / 2 - drawBounds.Width / 2);
            drawBounds.Y = bounds.Y + (bounds.Height / 2 - drawBounds.Height / 2);
            graphics.DrawString(text, scaledFont, brush, drawBounds);
            // The font was created above for this call only, so it is released once drawing is
            // done.
            scaledFont.Dispose();
        }

        public static void DrawTextCentered(Graphics graphics, Brush brush, Font prototype, string text, Rectangle bounds)
        {
            DrawTextCentered(graphics, brush, prototype, text, new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }
    }
}
