using System.Collections.Generic;
using Velbetia.Games.Dice;

namespace Velbetia.Games.Ludo.Model {
	/// <summary>
	/// The outcome of one step of the game: the die rolled, whose turn it is now and what that
	/// player must do next, the pieces that may move, and the player who has just won, if any.
	/// </summary>
	public class Response {
		private DieValue _dieValue;
		private Player _playersTurn;
		private Action _nextAction;
		private List<MoveablePiece> _movablePieces = new List<MoveablePiece>();
		private Player _playerWon;

		public Response() { }

		public Response(DieValue dieValue, Player playersTurn, Action nextAction) {
			_dieValue = dieValue;
			_playersTurn = playersTurn;
			_nextAction = nextAction;
		}

		public DieValue DieValue { get { return _dieValue; } set { _dieValue = value; } }
		public Player PlayersTurn { get { return _playersTurn; } set { _playersTurn = value; } }
		public Action NextAction { get { return _nextAction; } set { _nextAction = value; } }
		public List<MoveablePiece> MovablePieces { get { return _movablePieces; } set { _movablePieces = value; } }
		public Player PlayerWon { get { return _playerWon; } set { _playerWon = value; } }
	}
}
