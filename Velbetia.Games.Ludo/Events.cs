using System;

using Velbetia.Games.Dice;
using Velbetia.Games.Ludo.Model;

namespace Velbetia.Games.Ludo
{
    // Define a handler for new events
    /// <summary>
    /// A new die value has been rolled
    /// </summary>
    public delegate void DieRolledEventHandler(Object engine, ActionEventArgs e);

    /// <summary>
    /// A piece was moved to a new position
    /// </summary>
    public delegate void PieceMovedEventHandler(Object engine, ActionEventArgs e);

    /// <summary>
    /// A player has finished
    /// </summary>
    public delegate void PlayerFinishedEventHandler(Object engine, ActionEventArgs e);

    /// <summary>
    /// The game is over
    /// </summary>
    public delegate void GameOverEventHandler(Object engine, ActionEventArgs e);
}
