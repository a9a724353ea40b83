/*
 * Wraps a die's face as an untyped object, such as a boxed int or a StarAndEarthValues member.
 */
namespace Velbetia.Games.Dice
{
    public class DieValue
    {
        protected object _value;

        public object Value
        {
            get
            {
                return _value;
            }
        }

        public DieValue(object value)
        {
            _value = value;

        }


    }


}
