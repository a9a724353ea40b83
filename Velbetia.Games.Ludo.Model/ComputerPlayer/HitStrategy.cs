namespace Velbetia.Games.Ludo.Model.ComputerPlayer {
	/// <summary>
	/// The move hits an opponent's piece and sends it home.
	/// </summary>
	public class HitStrategy : MoveStrategy {
		public override bool Fits(MoveablePiece move) {
			return move.Destination.PiecesHitBy(move.Piece.Color).Count > 0;
		}
	}
}
