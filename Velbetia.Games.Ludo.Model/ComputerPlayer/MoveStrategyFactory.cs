/*
 * Chooses which piece a computer player moves by handing every movable piece to a
 * CompositeBestForPlayer, which picks the best move among them.
 */
using System.Collections.Generic;
using Velbetia.Games.Ludo.Model.Rules;

namespace Velbetia.Games.Ludo.Model.ComputerPlayer {
	public  class MoveStrategyFactory {

		/// <summary>
		/// Private constructor, so the lazily created Instance is the only way to get this class.
		/// </summary>
		private MoveStrategyFactory() { }
		private static MoveStrategyFactory _instance = null;
		public static MoveStrategyFactory Instance { get {
				if (_instance == null)
					_instance = new MoveStrategyFactory();
				return _instance;
			} }

		public MoveablePiece SelectPieceToMove(List<MoveablePiece> movablePieces) {
			CompositeBestForPlayer bestForPlayer = new CompositeBestForPlayer();
			foreach (MoveablePiece piece in movablePieces)
				bestForPlayer.AddCorrectMoveStrategy(piece);
			return bestForPlayer.GetBestMove();
		}
	}

}
