/*
 * Numbers the two kinds of die, one-to-six and star-and-earth.
 */
namespace Velbetia.Games.Dice
{
    public enum DieTypes
    {
        NumericOneToSix = 1,
        StarAndEarth = 2
    }
}
