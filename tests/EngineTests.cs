/*
 * Drives Engine with a red and a green player. One test plays a whole human game through RollDie
 * and, when a piece must be chosen, MovePiece with the computer strategy choosing; it then checks
 * the events and the final squares. Another checks who holds the turn after sixes, passes and
 * ordinary moves. The last lets computer players run by themselves after StartGame and checks that
 * EndGame stops them.
 */
using System.Collections.Generic;
using System.Threading;
using Velbetia.Games.Ludo;
using Velbetia.Games.Ludo.Model;
using Velbetia.Games.Ludo.Model.ComputerPlayer;
using Xunit;
using Action = Velbetia.Games.Ludo.Model.Action;

namespace Ludo.Tests
{
    public class EngineTests
    {
        private static List<Player> Players(PlayerType type)
        {
            return new List<Player> { new Player("Red player", Color.Red, type), new Player("Green player", Color.Green, type) };
        }

        [Fact]
        public void AWholeGameIsPlayedThroughRollDieAndMovePieceUntilAllHaveFinished()
        {
            GameOptions options = new GameOptions();
            Engine engine = new Engine(Players(PlayerType.Human), options);
            Assert.Same(options, engine.Options);
            List<Player> finished = new List<Player>();
            int gameOver = 0, moved = 0, rolled = 0;
            engine.DieRolled += (sender, e) => rolled++;
            engine.PieceMoved += (sender, e) => moved++;
            engine.PlayerFinished += (sender, e) => finished.Add(e.Response.PlayerWon);
            engine.GameOver += (sender, e) => gameOver++;

            // The 100000-step cap stops a game that never ends. A roll whose next action is not
            // SelectPiece is simply followed by another roll.
            for (int step = 0; step < 100000 && !engine.AreAllFinished(); step++)
            {
                Response response = engine.RollDie();
                if (response.NextAction == Action.SelectPiece)
                    engine.MovePiece(MoveStrategyFactory.Instance.SelectPieceToMove(response.MovablePieces));
            }

            Assert.True(engine.AreAllFinished());
            // Both players must finish, as two distinct players, and GameOver must fire exactly
            // once.
            Assert.Equal(2, finished.Count);
            Assert.NotSame(finished[0], finished[1]);
            Assert.Equal(1, gameOver);
            // At least 2 players × 4 pieces × 4 moves = 32 moves are required. Every move here
            // follows a roll, so there are at least as many rolls.
            Assert.True(moved >= 2 * 4 * 4);
            Assert.True(rolled >= moved);
            foreach (Piece piece in engine.Board.Pieces)
                Assert.Equal(new[] { 57, 63, 69, 75 }[(int)piece.Color], piece.Square.Number);
        }

        [Fact]
        public void ASixKeepsTheTurnAndARollWithNoMovePassesItOn()
        {
            Engine engine = new Engine(Players(PlayerType.Human), new GameOptions());
            Player turn = engine.Players[0];
            bool sawSix = false, sawPass = false;
            // Loops until both a six and a roll with no move have been seen, at most 1000 rounds.
            for (int i = 0; i < 1000 && !(sawSix && sawPass); i++)
            {
                // Each round begins with a roll due, so a move made now is refused with null.
                Assert.Null(engine.MovePiece(new MoveablePiece(engine.Board.Pieces[0], engine.Board.Squares[0])));
                Response response = engine.RollDie();
                if ((int)response.DieValue.Value == 6)
                {
                    Assert.Equal(Action.SelectPiece, response.NextAction);
                    Assert.Same(turn, response.PlayersTurn);
                    // While a piece is still to be chosen, a second roll is refused with null.
                    Assert.Null(engine.RollDie());
                    response = engine.MovePiece(response.MovablePieces[0]);
                    Assert.Same(turn, response.PlayersTurn);
                    sawSix = true;
                }
                else if (response.MovablePieces.Count == 0)
                {
                    Assert.Equal(Action.RollDie, response.NextAction);
                    Assert.NotSame(turn, response.PlayersTurn);
                    sawPass = true;
                }
                else
                {
                    response = engine.MovePiece(response.MovablePieces[0]);
                    Assert.NotSame(turn, response.PlayersTurn);
                }
                // The player named in this response is the one the next round's turn checks
                // compare against.
                turn = response.PlayersTurn;
            }
            Assert.True(sawSix && sawPass);
        }

        [Fact]
        public void ComputerPlayersPlayByThemselvesUntilTheGameIsEnded()
        {
            Engine engine = new Engine(Players(PlayerType.Computer), new GameOptions());
            int rolled = 0;
            // The test thread only sleeps, so DieRolled is raised on another thread; the count is
            // therefore incremented atomically.
            engine.DieRolled += (sender, e) => Interlocked.Increment(ref rolled);
            engine.StartGame();
            // Waits up to 10 seconds, in 100 ms steps, for four rolls.
            for (int wait = 0; wait < 100 && rolled < 4; wait++)
                Thread.Sleep(100);
            engine.EndGame();
            Assert.True(rolled >= 4);
            // The 700 ms pause lets a roll already under way at EndGame be counted. The count must
            // then stay unchanged for another 1.1 seconds.
            Thread.Sleep(700);
            int afterEnd = rolled;
            Thread.Sleep(1100);
            Assert.Equal(afterEnd, rolled);
        }
    }
}
