namespace Velbetia.Games.Ludo.Model {
	/// <summary>
	/// The options of a game, which the Engine keeps.
	/// </summary>
	public class GameOptions {
	}
}
