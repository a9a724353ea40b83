namespace Velbetia.Games.Ludo.Model {
	/// <summary>
	/// The players' colours in the board's clockwise order from square 0, so a colour's number k
	/// places its squares: start square 3 + 13k, home column 52 + 6k to 56 + 6k, goal 57 + 6k and
	/// house 76 + 4k to 79 + 4k. White is the colour of the squares that belong to no player.
	/// </summary>
	public enum Color {
		Yellow = 0,
		Green = 1,
		Blue = 2,
		Red = 3,
		White = 4
	}
}
