/*
 * A six-faced die whose faces are StarAndEarthValues: a roll of 1 to 6 is mapped to Star, Two to
 * Five, or Earth, and the die shows Earth before its first roll.
 */
using Velbetia.Games.Dice.Generic;

namespace Velbetia.Games.Dice.Generic
{
    public class StarAndEarthDie : Die<StarAndEarthValues>
    {
        public StarAndEarthDie()
        {
            this._value = new DieValue<StarAndEarthValues>(StarAndEarthValues.Earth);
        }

        #region Die<StarAndEarthValues> Members

        protected override DieValue<StarAndEarthValues> GetNewRandomValue()
        {
            // Upper bound 7 is exclusive, so roll ranges over 1 to 6 with equal chance.
            int roll = _randomizer.Next(1, 7);
            // Earth is only a starting value; every branch of the switch below overwrites it.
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
                // Only a roll of 6 lands here; each roll maps to the member with the same number,
                // e.g. 4 to Four.
                default:
                    newValue = StarAndEarthValues.Earth;
                    break;
            }

            // Roll assigns this same object to _value again.
            _value = new DieValue<StarAndEarthValues>(newValue);

            return _value;
        }

        #endregion
    }
}
