/*
 * Paints a green gradient table across the whole client area of a window that opens at 600 by 600
 * pixels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velbetia.Games.Ludo.Forms.InternetGame
{
	/// <summary>
	/// The room of an Internet game, whose table fills the client area.
	/// </summary>
	public class LudoRoom : Form
	{
		private LudoTableRender _tableRender = new LudoTableRender();

		public LudoRoom()
		{
			Text = "Ludo - Internet game";
			ClientSize = new Size(600, 600);
			// ResizeRedraw repaints the whole window on every resize, so the table keeps filling
			// it; the double-buffering flags draw each frame off screen first.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			_tableRender.GradientHighColor = Color.LightGreen;
			_tableRender.GradientLowColor = Color.DarkGreen;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Set on each paint, so the table follows the current client size.
			_tableRender.DisplayRectangle = ClientRectangle;
			_tableRender.Render(e);
		}
	}
}
