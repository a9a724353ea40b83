using System.Collections.Generic;
using Velbetia.Games.Dice;
using Velbetia.Games.Ludo.Model.Rules;

namespace Velbetia.Games.Ludo.Model {
	/// <summary>
	/// The 92 squares of the board and the pieces of the players on it. Squares 0-51 are the shared
	/// track, clockwise; the rest belong to the colours (see <see cref="Color"/>).
	/// </summary>
	public class Board {
		private List<Square> _squares = new List<Square>(92);
		private List<Piece> _pieces = new List<Piece>();
		private List<MoveablePiece> _moveablePieces = new List<MoveablePiece>();
		private List<Rule> _rules = new List<Rule>();

		/// <summary>
		/// Four pieces for each player, in that player's house.
		/// </summary>
		public Board(List<Player> players) {
			for (int number = 0; number < 92; number++)
				_squares.Add(new Square(number, OwnerOf(number)));

			foreach (Player player in players) {
				int k = (int)player.Color;
				for (int i = 0; i < 4; i++) {
					List<Square> path = new List<Square>();
					path.Add(_squares[76 + 4 * k + i]);
					for (int step = 0; step < 51; step++)
						path.Add(_squares[(3 + 13 * k + step) % 52]);
					for (int home = 52 + 6 * k; home <= 57 + 6 * k; home++)
						path.Add(_squares[home]);
					_pieces.Add(new Piece(player.Color, path));
				}
			}

			_rules.Add(new LeaveHouseRule());
			_rules.Add(new MoveAlongPathRule());
		}

		public List<Square> Squares { get { return _squares; } }
		public List<Piece> Pieces { get { return _pieces; } }

		/// <summary>
		/// The moves found by the last GetPossibleMoves; none once a piece has moved.
		/// </summary>
		public List<MoveablePiece> MoveablePieces { get { return _moveablePieces; } }

		private static Color OwnerOf(int number) {
			if (number >= 76)
				return (Color)((number - 76) / 4);
			if (number >= 52)
				return (Color)((number - 52) / 6);
			if (number % 13 == 3)
				return (Color)(number / 13);
			return Color.White;
		}

		/// <summary>
		/// The moves that the enabled rules allow the pieces of the colour with the die's value.
		/// </summary>
		public List<MoveablePiece> GetPossibleMoves(Die die, Color color) {
			List<MoveablePiece> moves = new List<MoveablePiece>();
			foreach (Piece piece in _pieces)
				if (piece.Color == color)
					foreach (Rule rule in _rules)
						if (rule.Enabled)
							moves.AddRange(rule.GetPossibleMoves(die, piece));
			_moveablePieces = moves;
			return moves;
		}

		/// <summary>
		/// Moves the piece; the pieces of other colours on the track square where it lands are hit
		/// and sent back to their houses.
		/// </summary>
		/// <returns>The pieces hit, each with the house square it went back to.</returns>
		public List<MoveablePiece> MovePiece(MoveablePiece moveablePiece) {
			List<MoveablePiece> hit = new List<MoveablePiece>();
			foreach (Piece piece in moveablePiece.Destination.PiecesHitBy(moveablePiece.Piece.Color))
				hit.Add(new MoveablePiece(piece, piece.House));
			foreach (MoveablePiece sentHome in hit)
				sentHome.Piece.Square = sentHome.Destination;

			moveablePiece.Piece.Square = moveablePiece.Destination;
			_moveablePieces = new List<MoveablePiece>();
			return hit;
		}

		/// <summary>
		/// Whether all pieces of the colour stand on their goal.
		/// </summary>
		public bool HasFinished(Color color) {
			return _pieces.TrueForAll(delegate(Piece piece) { return piece.Color != color || piece.Square == piece.Goal; });
		}
	}
}
