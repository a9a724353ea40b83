/*
 * Untyped star-and-earth die: each roll of 1 to 6 becomes the StarAndEarthValues member with that
 * number, wrapped as an object, with Earth shown before the first roll.
 */
using Velbetia.Games.Dice;

namespace Velbetia.Games.Dice
{
    public class StarAndEarthDie : Die
    {
        public StarAndEarthDie()
        {
            this._value = new DieValue(StarAndEarthValues.Earth);
        }

        #region Die Members

        protected override DieValue GetNewRandomValue()
        {
            // Next's upper bound is exclusive, so roll is 1 to 6, one equally likely number per
            // face.
            int roll = _randomizer.Next(1, 7);
            // Earth is just an initial value; every branch of the switch assigns newValue.
            StarAndEarthValues newValue = StarAndEarthValues.Earth;

            switch (roll)
            {
                case 1:
                    newValue = StarAndEarthValues.Star;
                    break;
                case 2:
                    newValue = StarAndEarthValues.Two;
                    break;
                case 3:
                    newValue = StarAndEarthValues.Three;
                    break;
                case 4:
                    newValue = StarAndEarthValues.Four;
                    break;
                case 5:
                    newValue = StarAndEarthValues.Five;
                    break;
                // Reached only by a roll of 6, giving Earth; a roll of 1 gives Star.
                default:
                    newValue = StarAndEarthValues.Earth;
                    break;
            }

            // Roll stores this same object in _value again.
            _value = new DieValue(newValue);

            return _value;
        }

        #endregion
    }
}
