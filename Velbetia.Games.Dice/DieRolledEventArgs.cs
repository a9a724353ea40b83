/*
 * Carries the face value a die has just rolled to DieRolled handlers, read-only after
 * construction.
 */
using System;

namespace Velbetia.Games.Dice
{
    public class DieRolledEventArgs : EventArgs
    {
        private DieValue _value;

        public DieValue DieValue
        {
            get { return _value; }
        }

        public DieRolledEventArgs(DieValue value)
            : base()
        {
            _value = value;
        }
    }
}
