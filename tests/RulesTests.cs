/*
 * Checks Board's rules on a board with a yellow human and a green computer player. The tests cover
 * the square layout, leaving the house, walking the track and home column, hitting opponents, and
 * the order in which the computer strategy picks a move. xUnit makes a new class instance for each
 * test, so every test starts from a fresh _board. Place moves pieces straight to a square through
 * MovePiece, and Showing fakes a roll with a die preset to one face.
 */
using System.Collections.Generic;
using Velbetia.Games.Dice;
using Velbetia.Games.Ludo.Model;
using Velbetia.Games.Ludo.Model.ComputerPlayer;
using Xunit;

namespace Ludo.Tests
{
    public class RulesTests
    {
        private readonly Board _board = new Board(new List<Player> {
            new Player("Yellow player", Color.Yellow, PlayerType.Human),
            new Player("Green player", Color.Green, PlayerType.Computer) });

        private static Die Showing(int face)
        {
            // Setting Value directly fixes the face that GetPossibleMoves reads, without rolling.
            return new NumericOneToSixDie { Value = new DieValue(face) };
        }

        private Piece Place(Color color, int index, int square)
        {
            // The index counts only among that colour's pieces, in the board's piece order.
            Piece piece = _board.Pieces.FindAll(p => p.Color == color)[index];
            _board.MovePiece(new MoveablePiece(piece, _board.Squares[square]));
            return piece;
        }

        [Fact]
        public void TheBoardHasItsSquaresAndEachPlayersPiecesInItsHouse()
        {
            Assert.Equal(92, _board.Squares.Count);
            for (int i = 0; i < 92; i++)
                Assert.Equal(i, _board.Squares[i].Number);
            // The 8 pieces start on squares 76 to 83 in the board's piece order. A board with no
            // players has no pieces.
            Assert.Equal(new[] { 76, 77, 78, 79, 80, 81, 82, 83 }, _board.Pieces.ConvertAll(p => p.Square.Number));
            Assert.Equal(Color.Yellow, _board.Squares[3].Color);
            Assert.Equal(Color.Green, _board.Squares[63].Color);
            Assert.Equal(Color.Red, _board.Squares[88].Color);
            Assert.Equal(Color.White, _board.Squares[1].Color);
            Assert.Empty(new Board(new List<Player>()).Pieces);
        }

        [Fact]
        public void APieceLeavesItsHouseOnlyOnASix()
        {
            for (int face = 1; face < 6; face++)
                Assert.Empty(_board.GetPossibleMoves(Showing(face), Color.Yellow));

            // Every green piece in the house can leave on a six, and all go to square 16.
            // MoveablePieces then holds the very list that was returned, and making a move empties
            // it.
            List<MoveablePiece> moves = _board.GetPossibleMoves(Showing(6), Color.Green);
            Assert.Equal(4, moves.Count);
            Assert.All(moves, m => Assert.Equal(16, m.Destination.Number));
            Assert.Same(moves, _board.MoveablePieces);
            _board.MovePiece(moves[0]);
            Assert.Empty(_board.MoveablePieces);
        }

        [Fact]
        public void APieceWalksItsOwnPathIntoItsHomeColumnAndNeverPastItsGoal()
        {
            Place(Color.Green, 0, 50);
            // The track wraps, so five steps from 50 end on 3. From 13, three steps take a green
            // piece off the track into its home column, to square 59.
            Assert.Equal(3, _board.GetPossibleMoves(Showing(5), Color.Green)[0].Destination.Number);
            Place(Color.Green, 0, 13);
            Assert.Equal(59, _board.GetPossibleMoves(Showing(3), Color.Green)[0].Destination.Number);

            Place(Color.Yellow, 0, 55);
            // Yellow's goal is 57. From 55, a 3 would overshoot, so there is no move, while a 2
            // lands exactly on it. Once a piece is at the goal, no move is left for it.
            Assert.Empty(_board.GetPossibleMoves(Showing(3), Color.Yellow));
            MoveablePiece last = Assert.Single(_board.GetPossibleMoves(Showing(2), Color.Yellow));
            Assert.Equal(57, last.Destination.Number);
            _board.MovePiece(last);
            Assert.Empty(_board.GetPossibleMoves(Showing(1), Color.Yellow));
            Assert.False(_board.HasFinished(Color.Yellow));
            // HasFinished is true only once all four yellow pieces are on 57.
            for (int i = 1; i < 4; i++)
                Place(Color.Yellow, i, 57);
            Assert.True(_board.HasFinished(Color.Yellow));
            Assert.False(_board.HasFinished(Color.Green));
        }

        [Fact]
        public void APieceLandingOnAnOpponentOnTheTrackSendsItHomeButNotItsOwnColour()
        {
            Piece green = Place(Color.Green, 2, 5);
            Piece yellow = Place(Color.Yellow, 0, 3);

            // Yellow moving from 3 onto green's square 5 returns the pieces it hit, and the green
            // piece goes back to square 82 in the house.
            List<MoveablePiece> hit = _board.MovePiece(new MoveablePiece(yellow, _board.Squares[5]));

            Assert.Same(green, Assert.Single(hit).Piece);
            Assert.Equal(82, green.Square.Number);
            // A further piece landing on 5 hits nothing, and the square lists its pieces in
            // arrival order.
            Assert.Empty(_board.MovePiece(new MoveablePiece(_board.Pieces[1], _board.Squares[5])));
            Assert.Equal(new[] { yellow, _board.Pieces[1] }, _board.Squares[5].Pieces);
        }

        [Fact]
        public void TheComputerPrefersTheGoalThenAHitThenLeavingItsHouseOverAStep()
        {
            // Green sits on 20, so a six lets the yellow piece on 14 hit it. A six takes the piece
            // on 1 to the goal, and piece 3 is still in the house.
            Place(Color.Green, 0, 20);
            Piece stepper = Place(Color.Yellow, 0, 30);
            Piece hitter = Place(Color.Yellow, 1, 14);
            Piece finisher = Place(Color.Yellow, 2, 1);
            Piece leaver = _board.Pieces[3];

            // Each preferred choice is removed in turn. Once the piece from 1 is at the goal, the
            // hit wins. Once the hitter is on 15, whose six reaches 21 rather than 20, leaving the
            // house wins. Once that piece is on 40, only plain steps from 15, 30 and 40 remain,
            // and the piece on 30 is chosen.
            Assert.Same(finisher, Select(6).Piece);
            Place(Color.Yellow, 2, 57);
            Assert.Same(hitter, Select(6).Piece);
            Place(Color.Yellow, 1, 15);
            Assert.Same(leaver, Select(6).Piece);
            Place(Color.Yellow, 3, 40);
            Assert.Same(stepper, Select(6).Piece);
        }

        private MoveablePiece Select(int face)
        {
            // Runs yellow's possible moves for the face through the same computer strategy that
            // EngineTests uses to pick moves.
            return MoveStrategyFactory.Instance.SelectPieceToMove(_board.GetPossibleMoves(Showing(face), Color.Yellow));
        }
    }
}
