/*
 * Carries the typed DieValue<T> a die has just rolled to DieRolled handlers; it cannot be changed
 * after construction.
 */
using System;

namespace Velbetia.Games.Dice.Generic
{

    public class DieRolledEventArgs<T> : EventArgs
    {
        private DieValue<T> _value;

        public DieValue<T> DieValue
        {
            get { return _value; }
        }

        public DieRolledEventArgs(DieValue<T> value) : base()
        {
            _value = value;
        }
    }
}
