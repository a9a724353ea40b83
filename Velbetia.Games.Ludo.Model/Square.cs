using System.Collections.Generic;

namespace Velbetia.Games.Ludo.Model {
	/// <summary>
	/// One square of the board; its Number is its index in Board.Squares.
	/// </summary>
	public class Square {
		private int _number;
		private Color _color;
		private List<Piece> _pieces = new List<Piece>();

		internal Square(int number, Color color) {
			_number = number;
			_color = color;
		}

		public int Number { get { return _number; } }

		/// <summary>
		/// The player's colour for a start square, home column, goal or house square; White for the
		/// rest of the track.
		/// </summary>
		public Color Color { get { return _color; } }

		public List<Piece> Pieces { get { return _pieces; } }

		/// <summary>
		/// The pieces that a piece of the given colour hits when it lands here: those of the other
		/// colours, and only on the shared track, squares 0 to 51.
		/// </summary>
		internal List<Piece> PiecesHitBy(Color color) {
			if (_number > 51)
				return new List<Piece>();
			return _pieces.FindAll(delegate(Piece piece) { return piece.Color != color; });
		}
	}
}
