/*
 * A six-sided die that shows a boxed 6 before its first roll and rolls a boxed int from 1 to 6.
 */
namespace Velbetia.Games.Dice
{
    public class NumericOneToSixDie : Die
    {
        public NumericOneToSixDie()
            : base()
        {
            this._value = new DieValue(6);
        }

        #region Die Members

        protected override DieValue GetNewRandomValue()
        {
            return new DieValue(_randomizer.Next(1, 7));
        }
        #endregion
    }
}
