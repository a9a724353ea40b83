// Stand-in for Ascend.NET's Ascend.Windows.Forms.GradientPanel: a container control that paints its
// background through a GradientBackgroundRender.
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
    public class GradientPanel : Panel
    {
        private readonly GradientBackgroundRender _render = new GradientBackgroundRender();

        public GradientPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Border Border
        {
            get { return _render.Border; }
            set { _render.Border = value; Invalidate(); }
        }

        public CornerRadius CornerRadius
        {
            get { return _render.CornerRadius; }
            set { _render.CornerRadius = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            _render.DisplayRectangle = ClientRectangle;
            _render.Render(e);
        }
    }
}
