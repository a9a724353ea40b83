/*
 * Base for rules that turn a die and a piece into allowed moves; each rule keeps lists of rules it
 * excludes and rules that exclude it.
 */
using System.Collections.Generic;
using Velbetia.Games.Dice;

namespace Velbetia.Games.Ludo.Model.Rules {
	public abstract class Rule {

		private bool _enabled = true;
		protected List<Rule> _excludesRules = new List<Rule>();
		protected List<Rule> _excludedByRules = new List<Rule>();

		/// <summary>
		/// These overrides run before the subclass's constructor body, so they must not rely on
		/// anything that body sets.
		/// </summary>
		protected Rule() {
			SetExcludedByRules();
			SetExcludesRules();
		}

		public bool Enabled { get { return _enabled; } set { _enabled = value; } }
		public List<Rule> ExcludedByRules { get { return _excludedByRules; } }
		public List<Rule> ExcludesRules { get { return _excludesRules; } }

		protected abstract void SetExcludesRules();
		protected abstract void SetExcludedByRules();
		public abstract List<MoveablePiece> GetPossibleMoves(Die die, Piece piece);
	}

}
