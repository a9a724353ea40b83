namespace Velbetia.Games.Ludo.Model {
	/// <summary>
	/// What the player whose turn it is must do next.
	/// </summary>
	public enum Action {
		RollDie,
		SelectPiece
	}
}
