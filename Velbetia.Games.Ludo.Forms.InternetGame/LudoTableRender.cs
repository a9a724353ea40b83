using System;
using System.Windows.Forms;
using System.Drawing;

using Ascend.Windows.Forms;

namespace Velbetia.Games.Ludo.Forms.InternetGame
{
	internal class LudoTableRender : GradientBackgroundRender
	{
		int _posOffset = 2;
		public LudoTableRender():base()
		{

		}

		public override void  Render(PaintEventArgs e)
		{
			if(null == e)
				throw new ArgumentNullException("e");

			// Each inset adds the fixed offset of 2 to the padding and border, so a padding of 3
			// and a border of 1 give 6.
			float top = _posOffset + Padding.Top + Border.Top;
			float left = this.DisplayRectangle.Left + Padding.Left + _posOffset;
			float right = _posOffset + Padding.Right + Border.Right;
			float bottom = _posOffset + Padding.Bottom + Border.Bottom;

			RectangleF place = new RectangleF(left, this.DisplayRectangle.Top + top,
				this.DisplayRectangle.Width - (left + right), 
				this.DisplayRectangle.Height - (top + bottom));

			// The gradient is painted only when the display area has positive width and height, so
			// a collapsed panel draws nothing.
			if(DisplayRectangle.Width > 0 && DisplayRectangle.Height > 0)
			{
				base.Render(e);
			}
		}
	}
}
