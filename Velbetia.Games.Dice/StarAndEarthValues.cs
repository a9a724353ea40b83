/*
 * Faces of a star-and-earth die, numbered 1 to 6 like rolls.
 */
namespace Velbetia.Games.Dice
{
    public enum StarAndEarthValues
    {
        Star = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Earth = 6
    }
}
