namespace Velbetia.Games.Ludo.Model {
	/// <summary>
	/// A piece that may move, and the square it would move to.
	/// </summary>
	public class MoveablePiece {
		private Piece _piece;
		private Square _destination;

		public MoveablePiece(Piece piece, Square destination) {
			_piece = piece;
			_destination = destination;
		}

		public Piece Piece { get { return _piece; } }
		public Square Destination { get { return _destination; } }
	}
}
