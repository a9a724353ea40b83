namespace Velbetia.Games.Ludo.Forms.Client
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Ascend;
    using Ascend.Windows.Forms;
    using Velbetia.Games.Ludo.Model;
    using Velbetia.Rendering;
    using Color = System.Drawing.Color;
    using PieceColor = Velbetia.Games.Ludo.Model.Color;

    /// <summary>
    /// Renders a Piece on the Form.
    /// </summary>
    public class PieceRender : GradientBackgroundRender
    {
        /// <summary>
        /// Gets the piece.
        /// </summary>
        /// <value>The piece that is connected with this <see cref="PieceRender"/>.</value>
		public Piece Piece
		{
			get
			{
				// The first piece added stands for the whole stack; null once the list is empty.
				if(_pieces.Count > 0) return _pieces[0];
				else return null;
            }
		}
		
		/// <summary>
        /// Gets the pieces.
        /// </summary>
        /// <value>The list of connected pieces.</value>
        public List<Piece> Pieces
        {
            get
            {                
                return _pieces;
            }
        }
		
		/// <summary>
		/// Pieces sharing one square are kept in this list; its count is the number drawn on the
		/// disc.
		/// </summary>
		private List<Piece> _pieces = new List<Piece>();
		private RectangleF _pieceBounds;
		private Border _border;
		private Color _adjustedBorderColorTop;
		private IBoard _board;
		
		/// <summary>
		/// Gets or sets the border.
		/// </summary>
		/// <value>The border.</value>
		public Border Border
		{
			get
			{
				return _border;
			}
			set
			{
				_border = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the piece bounds.
		/// </summary>
		/// <value>The piece bounds.</value>
		public RectangleF PieceBounds
		{
			get
			{
				return _pieceBounds;
			}
			set
			{
				_pieceBounds = value;
				DisplayRectangle = new Rectangle((int) value.X, (int) value.Y, (int) value.Width, (int) value.Height);
			}
		}

        public PieceRender(Piece piece, IBoard board)
        {
        	// Zero padding lets the ellipse fill the whole bounds.
        	Padding = new Padding(0);
            Border = new Border(2);
            BorderColor = new BorderColor(Color.Black);
            _pieces.Add(piece);
            // The render subscribes to the piece and never unsubscribes, so the piece keeps this
            // render alive for as long as the piece lives.
            piece.SquareChanged += PieceModel_SquareChanged;
            _board = board;
            // A White piece or any unlisted colour keeps the base gradient colours.
            switch (piece.Color)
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
            }
        }
        
        /// <summary>
        /// Renders the specified e.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        public override void Render(PaintEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            if (DisplayRectangle.Height > 0 && DisplayRectangle.Width > 0)
            {                            	
            	// The brush is created again on every paint so it follows the current bounds and
            	// colours.
            	CreateBackBrush();
            	// The full piece.
                e.Graphics.FillEllipse(BackBrush, PieceBounds);                
            	
                // A single piece shows no number; two stacked pieces show "2" centred on the disc.
                if (Pieces.Count > 1)
                {
                	// A new Font is made on every paint here and disposed after drawing.
                	using (Font font = new Font("Sans Serif", 10))
                		StringRendering.DrawTextCentered(e.Graphics, Brushes.Black, font, Pieces.Count.ToString(), PieceBounds);
                }
            }
            
            // The outline is drawn even when the display rectangle is empty, using PieceBounds as
            // set; the pen width is the top border width.
            if(this._border.Top > 0)
            {
            	_adjustedBorderColorTop = BorderColor.Top;	
            	using(Pen topPen = new Pen(_adjustedBorderColorTop, _border.Top))
            	{
            	e.Graphics.DrawEllipse(topPen, PieceBounds);
            	}
            	
            }
        }
        
        /// <summary>
        /// Moves the piece render onto the square its piece now stands on.
        /// </summary>
        /// <param name="sender">The piece.</param>
        /// <param name="e">The e.</param>
        private void PieceModel_SquareChanged(object sender, EventArgs e)
        {
            // The sender must be a Piece; anything else gives null and throws on the next line.
            Piece piece = sender as Piece;            
            // The square's Number is the index into the board's Squares collection.
            SquareRender s  = _board.Squares[piece.Square.Number];            
            // Only the position changes: the new bounds sit at the square's top-left inside its
            // padding, and the size stays the same.
            RectangleF newBounds = new RectangleF(s.DisplayRectangle.X + s.Padding.Left, s.DisplayRectangle.Y + s.Padding.Top, PieceBounds.Width, PieceBounds.Height);
            PieceBounds = newBounds;
        }
    }
}
