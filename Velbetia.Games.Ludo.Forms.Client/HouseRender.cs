/*
 * Draws a Ludo house as a bordered gradient box whose colors follow the piece color, with a second
 * white house render nested inside for each non-white color. Callers set HouseBounds for the outer
 * area and WhiteBounds for the inner area. Render paints the outer gradient first and then the
 * inner one over it, so the white area covers part of the colored one.
 */
namespace Velbetia.Games.Ludo.Forms.Client
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Ascend;
    using Ascend.Windows.Forms;
    using Velbetia.Games.Ludo.Model;
    using Color = System.Drawing.Color;
    using PieceColor = Velbetia.Games.Ludo.Model.Color;

    /// <summary>
    /// The house render responsible for drawing a house containing
    /// at max four pieces on the form.
    /// </summary>
    public class HouseRender : GradientBackgroundRender
    {
        private RectangleF _houseBounds;
        private Color _gradientWhiteHighColor;
        private HouseRender _whiteRender;
        public Color GradientWhiteHighColor
        {
            get { return _gradientWhiteHighColor; }
            set { _gradientWhiteHighColor = value; }
        }
        /// <summary>
        /// Delegates to the nested white render, which only non-White houses create; on a White
        /// house _whiteRender is null, so this property must not be used there.
        /// </summary>
        public RectangleF WhiteBounds
        {
            get { return _whiteRender.HouseBounds; }
            set { _whiteRender.HouseBounds = value; }
        }
        /// <summary>
        /// Gets or sets the bounds of the house.
        /// </summary>
        /// <value>The house bounds.</value>        
        public RectangleF HouseBounds
        {
            get
            {
                return _houseBounds;
            }
            set
            {
                _houseBounds = value;
                // Casting truncates toward zero, so bounds (10.7, 5.2, 50.9, 40.6) give a display
                // rectangle of (10, 5, 50, 40).
                DisplayRectangle = new Rectangle((int) value.X, (int) value.Y, (int) value.Width, (int) value.Height);
            }
        }

        public HouseRender(PieceColor color)
        {
            Border = new Border(1);
            BorderColor = new BorderColor(Color.Black);
            // A White house builds no inner render, which stops the nesting after one level.
            if (color != PieceColor.White)
            {
                _whiteRender = new HouseRender(PieceColor.White);
            }
            // A color with no case here leaves the gradient colors as the base class holds them.
            switch (color)
            {
                case PieceColor.Red:
                    GradientHighColor = Color.LightCoral;
                    GradientLowColor = Color.DarkRed;
                    break;
                case PieceColor.Yellow:
                    GradientHighColor = Color.LightYellow;
                    GradientLowColor = Color.Yellow;
                    break;
                case PieceColor.Green:
                    GradientHighColor = Color.LightGreen;
                    GradientLowColor = Color.DarkGreen;
                    break;
                case PieceColor.Blue:
                    GradientHighColor = Color.LightBlue;
                    GradientLowColor = Color.DarkBlue;
                    break;
                case PieceColor.White:
                    GradientHighColor = Color.White;
                    GradientLowColor = Color.WhiteSmoke;
                    break;
            }
        }

        /// <summary>
        /// Renders the house by drawing itself and the white inner area
        /// when its bounds are set.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        public override void Render(PaintEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // A zero or negative size, as before HouseBounds is set, skips all drawing, including
            // the inner white area.
            if (DisplayRectangle.Height > 0 && DisplayRectangle.Width > 0)
            {
                base.Render(e);

                // The inner area is drawn after base.Render so it appears on top; it is skipped
                // until WhiteBounds holds a non-empty rectangle.
                if (_whiteRender != null && !_whiteRender.HouseBounds.IsEmpty)
                {
                    _whiteRender.Render(e);
                }
            }
        }
    }
}
