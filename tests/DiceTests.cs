/*
 * Rolls each kind of die 300 times, for both the plain Die classes and the generic Die<T> ones. A
 * new die must show 6 or Earth, each roll must return the same DieValue object that Value then
 * holds and that DieRolled reports, and all six faces must appear. The chance of a fair die
 * missing a given face in 300 rolls is (5/6)^300, about 2 × 10^-24, so a failure points to the die
 * rather than to luck.
 */
using System;
using System.Collections.Generic;
using Velbetia.Games.Dice;
using Xunit;
using GenericDice = Velbetia.Games.Dice.Generic;

namespace Ludo.Tests
{
    public class DiceTests
    {
        [Fact]
        public void PlainDiceShowTheirTopFaceThenRollEveryFaceThatTheyHoldAndReport()
        {
            Die numeric = new NumericOneToSixDie();
            Die starAndEarth = new StarAndEarthDie();
            Assert.Equal(6, numeric.Value.Value);
            Assert.Equal(StarAndEarthValues.Earth, starAndEarth.Value.Value);

            foreach (Die die in new[] { numeric, starAndEarth })
            {
                DieValue reported = null;
                die.DieRolled += (sender, e) => reported = e.DieValue;
                HashSet<int> faces = new HashSet<int>();
                for (int i = 0; i < 300; i++)
                {
                    DieValue rolled = die.Roll();
                    Assert.Same(rolled, die.Value);
                    Assert.Same(rolled, reported);
                    // Convert.ToInt32 accepts both the numeric value and the StarAndEarthValues
                    // enum, whose faces are counted by their underlying numbers; these must be 1
                    // to 6.
                    faces.Add(Convert.ToInt32(rolled.Value));
                }
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new SortedSet<int>(faces));
            }
        }

        [Fact]
        public void GenericDiceShowTheirTopFaceThenRollEveryFaceThatTheyHoldAndReport()
        {
            GenericDice.NumericOneToSixDie numeric = new GenericDice.NumericOneToSixDie();
            GenericDice.StarAndEarthDie starAndEarth = new GenericDice.StarAndEarthDie();
            Assert.Equal(6, numeric.Value.Value);
            Assert.Equal(StarAndEarthValues.Earth, starAndEarth.Value.Value);

            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, RollAll(numeric, face => face));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, RollAll(starAndEarth, face => (int)face));
        }

        /// <summary>
        /// Same roll loop for the generic dice, where the number delegate turns each face into an
        /// int, casting the enum for the star-and-earth die.
        /// </summary>
        private static SortedSet<int> RollAll<T>(GenericDice.Die<T> die, Func<T, int> number)
        {
            GenericDice.DieValue<T> reported = null;
            die.DieRolled += (sender, e) => reported = e.DieValue;
            SortedSet<int> faces = new SortedSet<int>();
            for (int i = 0; i < 300; i++)
            {
                GenericDice.DieValue<T> rolled = die.Roll();
                Assert.Same(rolled, die.Value);
                Assert.Same(rolled, reported);
                faces.Add(number(rolled.Value));
            }
            return faces;
        }
    }
}
