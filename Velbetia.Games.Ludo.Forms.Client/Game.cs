using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Velbetia.Games.Ludo.Forms.Client.Properties;
using Velbetia.Games.Ludo.Model;

namespace Velbetia.Games.Ludo.Forms.Client
{
    /// <summary>
    /// The window of a local game: the board, the die at the top and whose turn it is.
    /// </summary>
    public partial class Game : Form, IGame
    {
        private Engine _engine;

        /// <summary>
        /// The last response of the engine that the window shows.
        /// </summary>
        private Response _response;

        public Game()
        {
            InitializeComponent();
            _engine = new Engine(PlayersFromSettings(), new GameOptions());
            _engine.DieRolled += (engine, e) => OnUiThread(ShowResponse, e.Response);
            _engine.PieceMoved += (engine, e) => OnUiThread(ShowResponse, e.Response);
            _engine.PlayerFinished += (engine, e) => OnUiThread(ShowPlayerFinished, e.Response);
            _engine.GameOver += (engine, e) => OnUiThread(ShowGameOver, e.Response);
        }

        /// <summary>
        /// The enabled players of the settings ("name, Human or Computer, Enabled or Disabled"), in
        /// their clockwise order, turned so that the first human starts, as Engine asks.
        /// </summary>
        private static List<Player> PlayersFromSettings()
        {
            string[] settings = { Settings.Default.RedPlayer, Settings.Default.YellowPlayer, Settings.Default.GreenPlayer, Settings.Default.BluePlayer };
            Model.Color[] colors = { Model.Color.Red, Model.Color.Yellow, Model.Color.Green, Model.Color.Blue };
            List<Player> players = new List<Player>();
            for (int i = 0; i < settings.Length; i++)
            {
                string[] fields = settings[i].Split(',');
                if (fields[2].Trim() == "Enabled")
                {
                    players.Add(new Player(fields[0].Trim(), colors[i], (PlayerType)Enum.Parse(typeof(PlayerType), fields[1].Trim())));
                }
            }
            int human = players.FindIndex(player => player.Type == PlayerType.Human);
            if (human > 0)
            {
                players.AddRange(players.GetRange(0, human));
                players.RemoveRange(0, human);
            }
            return players;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetGameModel(_engine.Board);
            _engine.StartGame();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _engine.EndGame();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Shows the engine's board.
        /// </summary>
        protected virtual void SetGameModel(Model.Board model)
        {
            board.SetGameModel(model, this);
        }

        protected virtual void RedrawBoard()
        {
            board.Invalidate();
        }

        /// <summary>
        /// Moves a piece that the human whose turn it is has clicked.
        /// </summary>
        public void MovePiece(MoveablePiece moveablePiece)
        {
            if (IsHumansTurn() && moveablePiece.Piece.Color == _response.PlayersTurn.Color)
            {
                _engine.MovePiece(moveablePiece);
            }
        }

        private void dieButton_Click(object sender, EventArgs e)
        {
            if (IsHumansTurn())
            {
                _engine.RollDie();
            }
        }

        private bool IsHumansTurn()
        {
            return _response != null && _response.PlayersTurn.Type == PlayerType.Human;
        }

        /// <summary>
        /// The engine raises its events for computer players on its worker's thread; the window is
        /// only changed on its own.
        /// </summary>
        private void OnUiThread(System.Action<Response> show, Response response)
        {
            if (InvokeRequired)
            {
                BeginInvoke(show, response);
            }
            else
            {
                show(response);
            }
        }

        private void ShowResponse(Response response)
        {
            _response = response;
            Player player = response.PlayersTurn;
            if (response.DieValue != null)
            {
                dieButton.Text = response.DieValue.Value.ToString();
            }
            turnLabel.Text = player.Name;
            turnPictureBox.Image = (Bitmap)Resources.ResourceManager.GetObject(
                (player.Type == PlayerType.Human ? "person_" : "computer_") + player.Color.ToString().ToLowerInvariant(), Resources.Culture);

            if (player.Type == PlayerType.Computer)
            {
                instructionLabel.Text = "";
            }
            else if (player.HasWon)
            {
                instructionLabel.Text = Resources.InstructionHasFinished;
            }
            else if (response.NextAction == Model.Action.RollDie)
            {
                instructionLabel.Text = Resources.InstructionRollDie;
            }
            else
            {
                instructionLabel.Text = Resources.InstructionMovePiece;
            }
            RedrawBoard();
        }

        private void ShowPlayerFinished(Response response)
        {
            statusLabel.Text += response.PlayerWon.Name + " has finished. ";
        }

        private void ShowGameOver(Response response)
        {
            statusLabel.Text += "Game over.";
        }
    }
}
