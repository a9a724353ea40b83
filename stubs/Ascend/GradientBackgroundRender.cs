// Stand-in for Ascend.NET's Ascend.Windows.Forms.GradientBackgroundRender: fills DisplayRectangle with
// a linear gradient from GradientHighColor to GradientLowColor and draws the border around it.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
    public class GradientBackgroundRender
    {
        private Brush _backBrush;

        public GradientBackgroundRender()
        {
            BorderColor = new BorderColor(SystemColors.ActiveBorder);
            GradientHighColor = SystemColors.Window;
            GradientLowColor = SystemColors.Control;
            GradientMode = LinearGradientMode.Vertical;
            Enabled = true;
        }

        public Rectangle DisplayRectangle { get; set; }
        public Padding Padding { get; set; }
        public Border Border { get; set; }
        public BorderColor BorderColor { get; set; }
        public CornerRadius CornerRadius { get; set; }
        public Color GradientHighColor { get; set; }
        public Color GradientLowColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// The gradient brush made by the last CreateBackBrush.
        /// </summary>
        public Brush BackBrush { get { return _backBrush; } }

        /// <summary>
        /// Makes the gradient brush over the current DisplayRectangle, which must not be empty.
        /// </summary>
        protected virtual void CreateBackBrush()
        {
            if (_backBrush != null)
                _backBrush.Dispose();
            _backBrush = new LinearGradientBrush(DisplayRectangle, GradientHighColor, GradientLowColor, GradientMode);
        }

        public virtual void Render(PaintEventArgs e)
        {
            Rectangle r = DisplayRectangle;
            if (r.Width <= 0 || r.Height <= 0)
                return;

            CreateBackBrush();
            if (CornerRadius.All > 0)
            {
                using (GraphicsPath path = RoundedRectangle(r, CornerRadius.All))
                {
                    e.Graphics.FillPath(BackBrush, path);
                    if (Border.Top > 0)
                        using (Pen pen = new Pen(BorderColor.Top, Border.Top))
                            e.Graphics.DrawPath(pen, path);
                }
                return;
            }

            e.Graphics.FillRectangle(BackBrush, r);
            FillSide(e.Graphics, BorderColor.Left, r.Left, r.Top, Border.Left, r.Height);
            FillSide(e.Graphics, BorderColor.Top, r.Left, r.Top, r.Width, Border.Top);
            FillSide(e.Graphics, BorderColor.Right, r.Right - Border.Right, r.Top, Border.Right, r.Height);
            FillSide(e.Graphics, BorderColor.Bottom, r.Left, r.Bottom - Border.Bottom, r.Width, Border.Bottom);
        }

        private static void FillSide(Graphics graphics, Color color, int x, int y, int width, int height)
        {
            if (width > 0 && height > 0)
                using (SolidBrush brush = new SolidBrush(color))
                    graphics.FillRectangle(brush, x, y, width, height);
        }

        private static GraphicsPath RoundedRectangle(Rectangle r, int radius)
        {
            int d = System.Math.Min(2 * radius, System.Math.Min(r.Width, r.Height) - 1);
            GraphicsPath path = new GraphicsPath();
            path.AddArc(r.Left, r.Top, d, d, 180, 90);
            path.AddArc(r.Right - d - 1, r.Top, d, d, 270, 90);
            path.AddArc(r.Right - d - 1, r.Bottom - d - 1, d, d, 0, 90);
            path.AddArc(r.Left, r.Bottom - d - 1, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
