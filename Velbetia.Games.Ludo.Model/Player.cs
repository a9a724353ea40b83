/*
 * Holds a player's name, colour and type, all fixed when the player is created, and whether the
 * player has won, which only SetWon changes.
 */
namespace Velbetia.Games.Ludo.Model {
	public class Player {
		private string _name;
		private Color _color;
		private PlayerType _type;
		private bool _hasWon = false;

		public Player(string name, Color color, PlayerType type) {
			_name = name;
			_color = color;
			_type = type;
		}

		public string Name { get { return _name; } }
		public Color Color { get { return _color; } }
		public PlayerType Type { get { return _type; } }
		public bool HasWon { get { return _hasWon; } }

		/// <summary>
		/// Game shows the finished instruction to a human once this is true.
		/// </summary>
		public void SetWon(bool hasWon) {
			_hasWon = hasWon;
		}
	}
}
