/*
 * Base for dice that keep a current face value: Roll asks the subclass's GetNewRandomValue for a
 * new face, stores it, raises DieRolled with it and returns it.
 */
using Velbetia.Games.Dice;
using System;

namespace Velbetia.Games.Dice
{
    public abstract class Die
    {
        protected DieValue _value = null;
        protected Random _randomizer = null;

        public DieValue Value
        {
            get { return _value; }
            // Setting Value directly raises no DieRolled event.
            set { _value = value; }
        }

        public delegate void DieRolledEventHandler(object die, DieRolledEventArgs e);

        public event DieRolledEventHandler DieRolled;

        protected void OnDieRolled(object die, DieRolledEventArgs e)
        {
            if (this.DieRolled != null) { this.DieRolled(this, e); }
        }
        public Die()
        {
            _randomizer = new Random();
        }


        public DieValue Roll()
        {
            _value = GetNewRandomValue();

            // The value is stored before the event is raised, so handlers reading Value see the
            // new face.
            OnDieRolled(this, new DieRolledEventArgs(_value));

            return _value;
        }

        protected abstract DieValue GetNewRandomValue();
    }
}
