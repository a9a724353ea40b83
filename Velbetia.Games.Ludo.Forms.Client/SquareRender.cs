namespace Velbetia.Games.Ludo.Forms.Client
{
    using System.Drawing;
    using System.Windows.Forms;
    using Ascend;
    using Ascend.Windows.Forms;
    using Velbetia.Games.Ludo.Model;
    using Color = System.Drawing.Color;

    /// <summary>
    /// The square render responsible for drawing one square of the board on the form.
    /// </summary>
    public class SquareRender : GradientBackgroundRender
    {
        private Square _square;
        private RectangleF _bounds;

        /// <summary>
        /// A square that belongs to a player takes the colours of that player's house; the shared
        /// track takes the white of a house's inner area.
        /// </summary>
        public SquareRender(Square square)
        {
            _square = square;
            Padding = new Padding(3);
            Border = new Border(1);
            BorderColor = new BorderColor(Color.Black);
            HouseRender house = new HouseRender(square.Color);
            GradientHighColor = house.GradientHighColor;
            GradientLowColor = house.GradientLowColor;
        }

        public Square Square
        {
            get { return _square; }
        }

        /// <summary>
        /// Gets or sets the bounds of the square; like HouseRender.HouseBounds, it also sets the
        /// truncated DisplayRectangle that rendering uses.
        /// </summary>
        public RectangleF Bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                _bounds = value;
                DisplayRectangle = new Rectangle((int) value.X, (int) value.Y, (int) value.Width, (int) value.Height);
            }
        }
    }
}
