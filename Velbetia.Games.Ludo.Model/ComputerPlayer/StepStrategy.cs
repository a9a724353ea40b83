namespace Velbetia.Games.Ludo.Model.ComputerPlayer {
	/// <summary>
	/// A plain step along the path; every move is at least that.
	/// </summary>
	public class StepStrategy : MoveStrategy {
		public override bool Fits(MoveablePiece move) {
			return true;
		}
	}
}
