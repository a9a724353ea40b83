/*
 * Paints a gradient table background through the base renderer, and skips painting when the
 * display area is empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Ascend.Windows.Forms;

namespace Velbetia.Games.Ludo.Forms.InternetGame
{
	internal class LudoTableRender : GradientBackgroundRender
	{
		public LudoTableRender():base()
		{

		}

		public override void  Render(PaintEventArgs e)
		{
			if(null == e)
				throw new ArgumentNullException("e");

			// A zero or negative width or height leaves the area unpainted instead of calling the
			// base renderer.
			if(DisplayRectangle.Width > 0 && DisplayRectangle.Height > 0)
			{
				base.Render(e);
			}
		}
	}
}
