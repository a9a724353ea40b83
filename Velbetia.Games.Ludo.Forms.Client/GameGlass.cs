using System;
using System.Drawing;
using Velbetia.Rendering;

namespace Velbetia.Games.Ludo.Forms.Client
{
    /// <summary>
    /// The local game of <see cref="Game"/>, drawn by a <see cref="BoardGlass"/> straight onto the
    /// form, with the glass frame extended over the whole client area.
    /// </summary>
    public class GameGlass : Game
    {
        private BoardGlass _boardGlass = new BoardGlass();

        public GameGlass()
        {
            Text = "Ludo (Aero Glass)";
            DoubleBuffered = true;
            board.Dispose();
            // Handled before the board's own handler, which lays the board out in these bounds.
            SizeChanged += delegate { _boardGlass.Bounds = BoardArea(); };
            _boardGlass.AttachToForm(this);
            _boardGlass.Bounds = BoardArea();
        }

        /// <summary>
        /// The client area below the die and the players' panel.
        /// </summary>
        private Rectangle BoardArea()
        {
            return new Rectangle(0, topPanel.Bottom, ClientSize.Width, ClientSize.Height - topPanel.Bottom);
        }

        protected override void OnLoad(EventArgs e)
        {
            DesktopWindowManagerApi.Margins sheetOfGlass = new DesktopWindowManagerApi.Margins(-1);
            DesktopWindowManagerApi.DwmExtendFrameIntoClientArea(Handle, ref sheetOfGlass);
            base.OnLoad(e);
        }

        protected override void SetGameModel(Model.Board model)
        {
            _boardGlass.SetGameModel(model, this);
        }

        protected override void RedrawBoard()
        {
            _boardGlass.Invalidate();
        }
    }
}
