namespace Velbetia.Games.Dice.Generic
{
    /// <summary>
    /// Holds a typed face but exposes no getter, so the stored value cannot be read outside
    /// subclasses.
    /// </summary>
    public class DieValue<T>
    {
        protected T _value;

        public DieValue(T value)
        {
            _value = value;
        }
    }
}
