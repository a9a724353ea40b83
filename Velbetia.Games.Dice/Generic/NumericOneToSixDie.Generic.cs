/*
 * A six-sided die of ints that shows 6 before its first roll and rolls 1 to 6.
 */
using Velbetia.Games.Dice;

namespace Velbetia.Games.Dice.Generic
{
    public class NumericOneToSixDie : Die<int>
    {
        public NumericOneToSixDie()
            : base()
        {
            this._value = new DieValue<int>(6);
        }

        #region Die<int> Members

        protected override DieValue<int> GetNewRandomValue()
        {
            // Next excludes 7, so faces are 1 to 6.
            return new DieValue<int>(_randomizer.Next(1, 7));
        }
        #endregion
    }
}
