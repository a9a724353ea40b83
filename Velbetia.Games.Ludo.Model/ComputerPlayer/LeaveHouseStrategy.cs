namespace Velbetia.Games.Ludo.Model.ComputerPlayer {
	/// <summary>
	/// The move brings the piece out of its house.
	/// </summary>
	public class LeaveHouseStrategy : MoveStrategy {
		public override bool Fits(MoveablePiece move) {
			return move.Piece.Square == move.Piece.House;
		}
	}
}
