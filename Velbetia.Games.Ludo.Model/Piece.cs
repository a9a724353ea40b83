using System;
using System.Collections.Generic;

namespace Velbetia.Games.Ludo.Model {
	public class Piece {
		private Color _color;
		private Square _square;
		private List<Square> _path;

		/// <summary>
		/// Raised when the piece stands on another square.
		/// </summary>
		public event EventHandler SquareChanged;

		/// <param name="path">The squares the piece walks: its house square, its start square, 51
		/// track squares in all, its five home squares and its goal. It starts in its house.</param>
		internal Piece(Color color, List<Square> path) {
			_color = color;
			_path = path;
			Square = path[0];
		}

		public Color Color { get { return _color; } }

		public Square Square {
			get { return _square; }
			internal set {
				if (_square != null)
					_square.Pieces.Remove(this);
				_square = value;
				_square.Pieces.Add(this);
				if (SquareChanged != null)
					SquareChanged(this, EventArgs.Empty);
			}
		}

		internal List<Square> Path { get { return _path; } }
		internal Square House { get { return _path[0]; } }
		internal Square Goal { get { return _path[_path.Count - 1]; } }
	}
}
