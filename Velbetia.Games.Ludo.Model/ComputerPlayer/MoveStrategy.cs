namespace Velbetia.Games.Ludo.Model.ComputerPlayer {
	/// <summary>
	/// One kind of move that a computer player may make.
	/// </summary>
	public abstract class MoveStrategy {
		/// <summary>
		/// Whether the move is of this kind.
		/// </summary>
		public abstract bool Fits(MoveablePiece move);
	}
}
