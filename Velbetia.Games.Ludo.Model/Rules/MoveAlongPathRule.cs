using System;
using System.Collections.Generic;
using Velbetia.Games.Dice;

namespace Velbetia.Games.Ludo.Model.Rules {
	/// <summary>
	/// A piece out of its house moves as many squares along its path as the die shows, and never
	/// past its goal.
	/// </summary>
	public class MoveAlongPathRule : Rule {
		protected override void SetExcludesRules() { }
		protected override void SetExcludedByRules() { }

		public override List<MoveablePiece> GetPossibleMoves(Die die, Piece piece) {
			List<MoveablePiece> moves = new List<MoveablePiece>();
			int position = piece.Path.IndexOf(piece.Square);
			int target = position + Convert.ToInt32(die.Value.Value);
			if (position > 0 && target < piece.Path.Count)
				moves.Add(new MoveablePiece(piece, piece.Path[target]));
			return moves;
		}
	}
}
