/*
 * Wraps a Response as event data, so the engine's die, move, finish and game-over events each hand
 * their handlers one.
 */
using System;
using Velbetia.Games.Ludo.Model;

namespace Velbetia.Games.Ludo
{
    public class ActionEventArgs : EventArgs
    {
        private Response _response;

        public Response Response
        {
            get { return _response; }
            set { _response = value; }
        }

        public ActionEventArgs(Response response)
        {
            _response = response;
        }
    }
}
