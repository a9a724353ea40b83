using System;

namespace Velbetia.Games.Ludo.Model.ComputerPlayer {
	/// <summary>
	/// Judges each move by the first strategy that fits it, in the computer player's order of
	/// preference, and keeps the best move; of equally good moves, the first added.
	/// </summary>
	public class CompositeBestForPlayer {
		private static readonly MoveStrategy[] _strategies = {
			new ReachGoalStrategy(), new HitStrategy(), new LeaveHouseStrategy(), new StepStrategy()
		};
		private MoveablePiece _bestMove = null;
		private int _bestRank = int.MaxValue;

		public void AddCorrectMoveStrategy(MoveablePiece move) {
			int rank = Array.FindIndex(_strategies, delegate(MoveStrategy strategy) { return strategy.Fits(move); });
			if (rank < _bestRank) {
				_bestMove = move;
				_bestRank = rank;
			}
		}

		public MoveablePiece GetBestMove() {
			return _bestMove;
		}
	}
}
