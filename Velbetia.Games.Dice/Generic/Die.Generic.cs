/*
 * Typed counterpart of the untyped die base: Roll gets a DieValue<T> from the subclass's
 * GetNewRandomValue, stores it, raises DieRolled with it and returns it.
 */
using System;
using Velbetia.Games.Dice.Generic;

namespace Velbetia.Games.Dice.Generic
{
    public abstract class Die<T>
    {
        protected DieValue<T> _value = null;
        protected Random _randomizer = null;

        public DieValue<T> Value
        {
            get { return _value; }
            // Assigning Value raises no DieRolled event.
            set { _value = value; }
        }

        public delegate void DieRolledEventHandler(object die, DieRolledEventArgs<T> e);

        public event DieRolledEventHandler DieRolled;

        protected void OnDieRolled(object die, DieRolledEventArgs<T> e)
        {
            // Handlers always get this die as sender, whatever is passed as die.
            if (this.DieRolled != null) { this.DieRolled(this, e); }
        }
        public Die()
        {
            _randomizer = new Random();
        }


        public DieValue<T> Roll()
        {
            _value = GetNewRandomValue();

            OnDieRolled(this, new DieRolledEventArgs<T>(_value));

            return _value;
        }

        protected abstract DieValue<T> GetNewRandomValue();
    }
}
