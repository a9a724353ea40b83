/*
 * Drives a dice-and-pieces board game as a cycle of two calls: RollDie, then MovePiece, each
 * accepted only when the NextAction of the previous Response asks for it. Otherwise the call
 * returns null and changes nothing. _lastResponse, _currentPlayer and _lastRollWasSix are the
 * state that the two calls share. Both calls are synchronized on the instance, because a
 * BackgroundWorker may call them for computer players while the caller calls them for humans. Each
 * accepted call updates that state first and then raises events carrying the new Response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

using Velbetia.Games.Dice;
using Velbetia.Games.Ludo.Model;
using Action = Velbetia.Games.Ludo.Model.Action;

namespace Velbetia.Games.Ludo
{
    public class Engine
    {
        #region Data Members
        
        /// <summary>
        /// Set by every accepted RollDie and read by NextPlayersTurn, where a six keeps the turn
        /// with the same player.
        /// </summary>
        private bool _lastRollWasSix = false;
        
        private NumericOneToSixDie _numericOneToSixDie;
        private Board _board;
        private MoveablePiece _lastMovablePiece;
        /// <summary>
        /// Decides which public call is accepted next; it also supplies the computer loop with its
        /// next action and the pieces it may move.
        /// </summary>
        private Response _lastResponse;
        private System.ComponentModel.BackgroundWorker _worker = null;
        private List<Player> _players;
        private int _numberOfPlayers;
        /// <summary>
        /// Index into _players of the player who must act next.
        /// </summary>
        private int _currentPlayer;
        private GameOptions _options;

        #endregion

        #region Events
        public event DieRolledEventHandler DieRolled;
        public event PieceMovedEventHandler PieceMoved;
        public event PlayerFinishedEventHandler PlayerFinished;
        public event GameOverEventHandler GameOver;

        protected void OnDieRolled(Object engine, ActionEventArgs e)
        {
            // Skipped when no handler is attached. Events are raised on the calling thread, so
            // when the worker plays a computer turn, handlers run on the worker's thread.
            if (DieRolled != null)
            {
                DieRolled(engine, e);
            }
        }
        
        protected void OnPieceMoved(Object engine, ActionEventArgs e)
        {
            if (PieceMoved != null)
            {
                PieceMoved(engine, e);
            }
        }
        
        protected void OnPlayerFinished(Object engine, ActionEventArgs e)
        {
            if (PlayerFinished != null)
            {
                PlayerFinished(engine, e);
            }
        }
        
        protected void OnGameOver(Object engine, ActionEventArgs e)
        {
            if (GameOver != null)
            {
                GameOver(engine, e);
            }
        }
        #endregion

        #region Properties
        public GameOptions Options
        {
            get { return _options; }
            set { _options = value; }
        }
        
        /// <summary>
        /// Exposes the concrete die through its base type, so callers can read the value but not
        /// reach the numeric die's members.
        /// </summary>
        public Velbetia.Games.Dice.Die Die
        {
            get
            {
                return _numericOneToSixDie;
            }
        }
                        
        public Board Board
        {
            get
            {
                return _board;
            }
        }

        public List<Model.Player> Players
        {
            get { return _players; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The Engine controls the whole game logic
        /// </summary>
        /// <param name="players">in this list, the human must always be at position 0</param>
        /// <param name="options">The game options</param>
        public Engine(List<Player> players, GameOptions options)
        {
            _players = players;
            _options = options;
            _numberOfPlayers = _players.Count;
            _currentPlayer = 0;
            _numericOneToSixDie = new NumericOneToSixDie();
            _board = new Board(players);
            // The starting state names player 0 and asks for RollDie, so MovePiece returns null
            // until a die has been rolled.
            _lastResponse = new Response(_numericOneToSixDie.Value, _players[_currentPlayer], Action.RollDie);
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            _worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(Worker_ProgressChanged);
            // Cancellation is what lets EndGame stop the computer loop. Progress reporting is
            // enabled, but its handler does nothing.
            _worker.WorkerSupportsCancellation = true;
            _worker.WorkerReportsProgress = true;
        }
        #endregion

        public void StartGame()
        {
            bool anyPlayerIsComputer = false;

            foreach (Player p in _players)
            {
                if (p.Type == PlayerType.Computer)
                {
                    anyPlayerIsComputer = true;
                }
            }

            // Announces the starting state through DieRolled, so listeners learn whose turn it is
            // before anything is rolled.
            this.OnDieRolled(this, new ActionEventArgs(_lastResponse));

            // Without computer players no thread is started, and the game advances only through
            // the caller's own RollDie and MovePiece calls.
            if (anyPlayerIsComputer)
            {
                _worker.RunWorkerAsync();
            }
        }

        public void EndGame()
        {
            // CancelAsync only requests a stop; the loop sees CancellationPending at the end of
            // its current pass.
            if (_worker.IsBusy)
            {
                _worker.CancelAsync();
            }
        }

        void Worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {}

        void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            // Each pass does at most one roll or one move and then sleeps 500 ms. The loop ends
            // only when it sets e.Cancel itself.
            while (!e.Cancel)
            {
                // Play until it is the human players turn or the game is over
                if (IsComputerPlayer())
                {
                    // On a human's turn nothing happens here, and the loop keeps polling until a
                    // human call moves the turn back to a computer.
                    if (_lastResponse.NextAction == Action.RollDie)
                    {
                        RollDie();
                    }
                    else if (_lastResponse.NextAction == Action.SelectPiece)
                    {
                        #region If the computer must select a piece do it
                        MoveablePiece selectedPieceToMove = null;

                        // With exactly one option the strategy is bypassed. Index 0 is present
                        // because RollDie asks for SelectPiece only when at least one piece can
                        // move.
                        if (_lastResponse.MovablePieces.Count > 1)
                        {
                            selectedPieceToMove = Model.ComputerPlayer.MoveStrategyFactory.Instance.SelectPieceToMove(_lastResponse.MovablePieces);
                        }
                        else
                        {
                            selectedPieceToMove = _lastResponse.MovablePieces[0];
                        }

                        MovePiece(selectedPieceToMove);
                        #endregion
                    }
                }

                // Ends the loop once every player has won.
                if (this.AreAllFinished())
                {
                    e.Cancel = true;
                }

                // If the game was ended, stop the background worker thread also
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// True only when every player has won; an empty player list also gives true.
        /// </summary>
        public bool AreAllFinished()
        {
            foreach (Player player in _players)
            {
                if (!player.HasWon)
                {
                    return false;
                }
            }

            return true;
        }

        private bool IsComputerPlayer()
        {
            return _players[_currentPlayer].Type == PlayerType.Computer;
        }

        /// <summary>
        /// Moves a ball to the new position allowed by the last die roll. You have to select the 
        /// ball to move yourself.
        /// </summary>
        /// <param name="movablePiece"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Response MovePiece(MoveablePiece movablePiece)
        {
            // Accepted only right after a roll that produced movable pieces; any other state
            // returns null.
            if ((_lastResponse != null) && (_lastResponse.NextAction == Action.SelectPiece))
            {
                Response response = new Response();
                _board.MovePiece(movablePiece);
                
                response.MovablePieces.Add(movablePiece);

                // Checked before the turn changes, so the win is credited to the player who just
                // moved.
                if (_board.HasFinished(movablePiece.Piece.Color))
                {
                    _players[_currentPlayer].SetWon(true);
                    response.PlayerWon = _players[_currentPlayer];
                }

                // Select next player
                NextPlayersTurn();
                response.PlayersTurn = _players[_currentPlayer];
                response.NextAction = Action.RollDie;

                // Stored before the events are raised, so handlers that call RollDie see the new
                // state. The instance lock is reentrant, so such calls from the same thread go
                // through.
                _lastResponse = response;

                // Events go in a fixed order: PieceMoved first, then PlayerFinished if the mover
                // won, then GameOver once every player has won.
                OnPieceMoved(this, new ActionEventArgs(response));
                if (response.PlayerWon != null)
                {
                    OnPlayerFinished(this, new ActionEventArgs(response));
                    if (AreAllFinished())
                    {
                        OnGameOver(this, new ActionEventArgs(response));
                    }
                }
                return response;
            }
            else return null;
        }

        /// <summary>
        /// This rolls the die for the actual player
        /// </summary>
        /// <returns>This rolls the die for the actual player</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Response RollDie()
        {
            // Accepted only when a roll is expected; during piece selection this returns null and
            // the die is not rolled.
            if ((_lastResponse != null) && (_lastResponse.NextAction == Action.RollDie))
            {
                Response response = new Response();

                response.DieValue = _numericOneToSixDie.Roll();

                if ((int)_numericOneToSixDie.Value.Value == 6)
                    _lastRollWasSix = true;
                else
                    _lastRollWasSix = false;

                // The possible moves depend on both the die and the current player's color, so a
                // roll is meaningful only for the player whose turn it is.
                response.MovablePieces = _board.GetPossibleMoves(_numericOneToSixDie, _players[_currentPlayer].Color);

                // If there are no movable pieces, then select the next players turn
                // else the next player must select a piece
                if (response.MovablePieces.Count == 0)
                {
                    NextPlayersTurn();
                    response.NextAction = Action.RollDie;
                }
                else
                {
                    response.NextAction = Action.SelectPiece;
                }

                // Set after any turn change, so PlayersTurn names who acts next, which may not be
                // the player who rolled.
                response.PlayersTurn = _players[_currentPlayer];
                _lastResponse = response;

                OnDieRolled(this, new ActionEventArgs(response));
                return response;
            }
            else return null;
        }

        /// <summary>
        /// Sets _currentPlayer to the next player
        /// </summary>
        private void NextPlayersTurn()
        {
            if (!_lastRollWasSix)
            {
                bool lookingForNextPlayer = true;
                int i = 0;
                // Advances with wraparound and skips players who have won. For example, with 4
                // players, current 3, and player 0 already won: index 0 is skipped and player 1 is
                // chosen. The 4-step cap ends the loop even when every player has won.
                while (lookingForNextPlayer)
                {
                    _currentPlayer++;

                    if (_currentPlayer > _numberOfPlayers - 1)
                    {
                        _currentPlayer = 0;
                    }
                    if (!_players[_currentPlayer].HasWon)
                    {
                        lookingForNextPlayer = false;
                    }
                    i++;
                    if (i >= 4)
                    {
                        lookingForNextPlayer = false;
                    }
                }
            }
        }
    }
}
