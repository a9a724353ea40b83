/*
 * Drives the Windows Forms client through its own forms with no real user input. Controls are
 * looked up by name, protected input and paint handlers are called through reflection, and what a
 * board shows is read back from bitmaps as pixel brightness and colour. Start must open the chosen
 * window, the local Game and GameGlass windows are played by clicking the die and pieces, and the
 * LudoRoom table is checked for its gradient. Parallel runs are turned off for the assembly
 * because these tests share Settings.Default and Application.OpenForms.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velbetia.Games.Ludo.Forms.Client;
using Velbetia.Games.Ludo.Forms.Client.Properties;
using Velbetia.Games.Ludo.Forms.InternetGame;
using Velbetia.Games.Ludo.Model;
using Xunit;
using Board = Velbetia.Games.Ludo.Forms.Client.Board;
using Color = System.Drawing.Color;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ludo.Tests
{
    public class ClientTests
    {
        /// <summary>
        /// Searches every descendant, not just direct children. Single throws when the name is
        /// missing or appears twice, so either case fails the test at the lookup.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Calls a protected event method of the control, as Windows Forms does for user input.</summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control but invoked on the instance, so reflection's
            // virtual dispatch runs any override in Board, GameGlass or LudoRoom. Only names with
            // one non-public instance overload, such as OnPaint or OnMouseClick, work here,
            // because an overloaded name makes GetMethod throw.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static Bitmap Paint(Control control)
        {
            // The bitmap matches the client size, and only OnPaint is raised. Whatever the control
            // draws in OnPaintBackground or through child controls is therefore absent from the
            // bitmap. An empty client area makes the Bitmap constructor throw.
            Bitmap bitmap = new Bitmap(control.ClientSize.Width, control.ClientSize.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
                Raise(control, "OnPaint", new PaintEventArgs(graphics, control.ClientRectangle));
            return bitmap;
        }

        private static void ClickAt(Control control, RectangleF bounds)
        {
            // Left-clicks the centre of the bounds, truncated to whole pixels: bounds at (30, 60)
            // sized 30 by 30 are clicked at (45, 75).
            Raise(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, (int)(bounds.X + bounds.Width / 2), (int)(bounds.Y + bounds.Height / 2), 0));
        }

        /// <summary>Whether a piece's black outline crosses the middle row of the square, just inside its padding.</summary>
        private static bool HasPiece(Bitmap bitmap, RectangleF square)
        {
            // Samples pixels 3 and 4 to the right of the square's left edge on its middle row, and
            // counts brightness under 0.15 as the outline. For a square at (50, 100) sized 30 by
            // 30, these are (53, 115) and (54, 115).
            int y = (int)(square.Y + square.Height / 2);
            return new[] { 3, 4 }.Any(x => bitmap.GetPixel((int)square.X + x, y).GetBrightness() < 0.15f);
        }

        private static RectangleF Cell(float width, float height, float top, int column, int row)
        {
            // Columns and rows are zero-based and rows start at top, so column 6, row 0 of 30 by
            // 30 cells is (180, top, 30, 30).
            return new RectangleF(column * width, top + row * height, width, height);
        }

        /// <summary>Rolls the die until the human has a piece to move.</summary>
        private static void RollUntilAMoveIsAsked(Game game)
        {
            Label instruction = Find<Label>(game, "instructionLabel");
            // Each click rolls once. The cap of 500 rolls keeps a game that never asks for a move
            // from looping forever, and the assertion below then fails the test.
            for (int i = 0; i < 500 && instruction.Text != Resources.InstructionMovePiece; i++)
                Find<Button>(game, "dieButton").PerformClick();
            Assert.Equal(Resources.InstructionMovePiece, instruction.Text);
        }

        private static void WithOnlyTheRedHumanPlaying(System.Action test)
        {
            // The setting is saved first so the finally block can restore it even when the test
            // throws, leaving later tests the original value.
            string green = Settings.Default.GreenPlayer;
            Settings.Default.GreenPlayer = "Green player, Computer, Disabled";
            try
            {
                test();
            }
            finally
            {
                Settings.Default.GreenPlayer = green;
            }
        }

        [Fact]
        public void TheStartupFormDescribesTheChosenGameAndOffersGlassWhenTheDesktopComposes()
        {
            using (StartupForm form = new StartupForm())
            {
                form.Show();
                Assert.Equal("Ludo - Choose type of game", form.Text);
                Assert.True(Find<CheckBox>(form, "glassCheckBox").Enabled);

                // The help caption follows the checked radio button and switches back when the
                // local option is checked again.
                Find<RadioButton>(form, "internetRadioButton").Checked = true;
                Assert.Equal("Start an Internet game using a centralized server", Find<Label>(form, "helpCaption").Text);
                Find<RadioButton>(form, "localRadioButton").Checked = true;
                Assert.Equal("Start a new local game", Find<Label>(form, "helpCaption").Text);
            }
        }

        [Theory]
        [InlineData("localRadioButton", false, typeof(Game))]
        [InlineData("localRadioButton", true, typeof(GameGlass))]
        [InlineData("internetRadioButton", false, typeof(LudoRoom))]
        public void StartOpensTheChosenWindowAndClosesTheStartupForm(string gameType, bool glass, Type window)
        {
            // Not wrapped in using, because clicking Start is expected to dispose this form
            // itself.
            StartupForm form = new StartupForm();
            form.Show();
            Find<RadioButton>(form, gameType).Checked = true;
            Find<CheckBox>(form, "glassCheckBox").Checked = glass;

            Find<Button>(form, "startButton").PerformClick();

            Assert.True(form.IsDisposed);
            // Single requires the chosen window to be the only open form. This holds only while
            // every test closes the forms it opens and tests do not run in parallel.
            Form opened = Application.OpenForms.Cast<Form>().Single();
            Assert.Equal(window, opened.GetType());
            opened.Close();
        }

        [Fact]
        public void TheGameLaysOutTheBoardAndAHumanPlaysItToTheEndByClickingTheDieAndPieces()
        {
            WithOnlyTheRedHumanPlaying(() =>
            {
                using (Game game = new Game())
                {
                    game.Show();
                    Board board = Find<Board>(game, "board");
                    Assert.Equal("Red player", Find<Label>(game, "turnLabel").Text);
                    Assert.Equal(Resources.InstructionRollDie, Find<Label>(game, "instructionLabel").Text);
                    // The board is split into 15 columns and 15 rows, so each square's bounds must
                    // match its grid cell; for example, square 0 is in column 6 of row 0 and
                    // square 42 is in column 1 of row 6.
                    float width = board.Width / 15F, height = board.Height / 15F;
                    Assert.Equal(Rectangle.Round(Cell(width, height, 0, 6, 0)), Rectangle.Round(board.Squares[0].Bounds));
                    Assert.Equal(Rectangle.Round(Cell(width, height, 0, 8, 1)), Rectangle.Round(board.Squares[3].Bounds));
                    Assert.Equal(Rectangle.Round(Cell(width, height, 0, 1, 6)), Rectangle.Round(board.Squares[42].Bounds));
                    Assert.Equal(Rectangle.Round(Cell(width, height, 0, 5, 7)), Rectangle.Round(board.Squares[74].Bounds));
                    // Square 88 starts with a piece and square 42 starts empty. After a roll that
                    // allows a move, clicking 88 moves that piece to 42 and the instruction
                    // returns to rolling.
                    Assert.True(HasPiece(Paint(board), board.Squares[88].Bounds));
                    Assert.False(HasPiece(Paint(board), board.Squares[42].Bounds));

                    RollUntilAMoveIsAsked(game);
                    ClickAt(board, board.Squares[88].Bounds);
                    Assert.True(HasPiece(Paint(board), board.Squares[42].Bounds));
                    Assert.False(HasPiece(Paint(board), board.Squares[88].Bounds));
                    Assert.Equal(Resources.InstructionRollDie, Find<Label>(game, "instructionLabel").Text);

                    // Plays the rest of the game by clicking the first movable piece, found
                    // through its square number. The cap of 2000 rounds stops a game in which red
                    // never finishes.
                    for (int i = 0; i < 2000 && !board.BoardModel.HasFinished(Velbetia.Games.Ludo.Model.Color.Red); i++)
                    {
                        RollUntilAMoveIsAsked(game);
                        ClickAt(board, board.Squares[board.BoardModel.MoveablePieces[0].Piece.Square.Number].Bounds);
                    }
                    Assert.Equal("Red player has finished. Game over.", Find<Label>(game, "statusLabel").Text);
                    Assert.Equal(Resources.InstructionHasFinished, Find<Label>(game, "instructionLabel").Text);
                }
            });
        }

        [Fact]
        public void ComputerPlayersPlayInTheGameWindowByThemselves()
        {
            // Runs with the saved settings, in which the turn after red's must go to the green
            // player, who then plays without any clicks.
            using (Game game = new Game())
            {
                game.Show();
                Label turn = Find<Label>(game, "turnLabel");
                Board board = Find<Board>(game, "board");
                // While red holds the turn, a pending move is made by clicking the first movable
                // piece; otherwise the die is rolled, up to 500 actions in all.
                for (int i = 0; i < 500 && turn.Text == "Red player"; i++)
                {
                    if (board.BoardModel.MoveablePieces.Count > 0)
                        ClickAt(board, board.Squares[board.BoardModel.MoveablePieces[0].Piece.Square.Number].Bounds);
                    else
                        Find<Button>(game, "dieButton").PerformClick();
                }
                Assert.Equal("Green player", turn.Text);
                // Pumps the message queue every 20 ms for up to 1000 rounds, about 20 seconds, so
                // green's play can run until the turn returns to red.
                for (int wait = 0; wait < 1000 && turn.Text != "Red player"; wait++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal("Red player", turn.Text);
                game.Close();
            }
        }

        [Fact]
        public void TheGlassGameLaysOutItsBoardFromTheFormsSizeAndMovesAPieceClickedOnTheForm()
        {
            WithOnlyTheRedHumanPlaying(() =>
            {
                using (GameGlass game = new GameGlass())
                {
                    game.Show();
                    // The board is drawn below the top panel. A width of 450 pixels gives 15 cells
                    // of 30 pixels each.
                    int top = Find<Panel>(game, "topPanel").Bottom;
                    game.ClientSize = new Size(450, top + 452);
                    Bitmap board = Paint(game);
                    // The cell at (50, top + 100) holds a piece at the start. Clicking it after a
                    // roll moves that piece to column 1, row 6, the same cell that square 42
                    // occupies in the Game test.
                    Assert.True(HasPiece(board, new RectangleF(50, top + 100, 30, 30)));
                    // Samples the centres of column 8, rows 1 and 2, at x = 8 × 30 + 15 = 255 and
                    // y = top + 45 and top + 75. The first must be yellowish, with high red and
                    // green and blue under 200, and the second must be near white.
                    Color yellowStart = board.GetPixel(8 * 30 + 15, top + 30 + 15), track = board.GetPixel(8 * 30 + 15, top + 60 + 15);
                    Assert.True(yellowStart.B < 200 && yellowStart.R > 200 && yellowStart.G > 200);
                    Assert.True(track.B > 200 && track.R > 200 && track.G > 200);

                    RollUntilAMoveIsAsked(game);
                    ClickAt(game, new RectangleF(50, top + 100, 30, 30));
                    Assert.True(HasPiece(Paint(game), Cell(30, 30, top, 1, 6)));
                    Assert.False(HasPiece(Paint(game), new RectangleF(50, top + 100, 30, 30)));
                    Assert.Equal(Resources.InstructionRollDie, Find<Label>(game, "instructionLabel").Text);
                }
            });
        }

        [Fact]
        public void TheInternetRoomPaintsItsTableOverItsClientArea()
        {
            using (LudoRoom room = new LudoRoom())
            {
                room.Show();
                room.ClientSize = new Size(300, 200);
                Bitmap table = Paint(room);
                // Rows 1 and 198 must both be green-dominant by more than 40, with the top
                // brighter by more than 0.2, as a vertical gradient from a light top to a darker
                // bottom gives.
                Color top = table.GetPixel(150, 1), bottom = table.GetPixel(150, 198);
                Assert.True(top.G > top.R + 40 && bottom.G > bottom.R + 40);
                Assert.True(top.GetBrightness() > bottom.GetBrightness() + 0.2f);
            }
        }
    }
}
