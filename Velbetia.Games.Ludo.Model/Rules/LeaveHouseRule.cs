using System;
using System.Collections.Generic;
using Velbetia.Games.Dice;

namespace Velbetia.Games.Ludo.Model.Rules {
	/// <summary>
	/// A piece in its house leaves onto its start square on a six.
	/// </summary>
	public class LeaveHouseRule : Rule {
		protected override void SetExcludesRules() { }
		protected override void SetExcludedByRules() { }

		public override List<MoveablePiece> GetPossibleMoves(Die die, Piece piece) {
			List<MoveablePiece> moves = new List<MoveablePiece>();
			if (piece.Square == piece.House && Convert.ToInt32(die.Value.Value) == 6)
				moves.Add(new MoveablePiece(piece, piece.Path[1]));
			return moves;
		}
	}
}
