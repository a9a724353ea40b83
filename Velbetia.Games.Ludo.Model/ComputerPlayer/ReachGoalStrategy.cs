namespace Velbetia.Games.Ludo.Model.ComputerPlayer {
	/// <summary>
	/// The move brings the piece onto its goal.
	/// </summary>
	public class ReachGoalStrategy : MoveStrategy {
		public override bool Fits(MoveablePiece move) {
			return move.Destination == move.Piece.Goal;
		}
	}
}
