/*
 * Game lets the die and pieces be used only on Human turns.
 */
namespace Velbetia.Games.Ludo.Model {
	public enum PlayerType {
		Human,
		Computer
	}
}
