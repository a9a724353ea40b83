namespace Velbetia.Games.Ludo.Forms.Client
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Ascend;
    using Ascend.Windows.Forms;
    using Velbetia.Rendering;

    /// <summary>
    /// The board render responsible for drawing the board background
    /// on the form.
    /// </summary>
    internal class BoardRender : GradientBackgroundRender
    {
        /// <summary>
        /// Occurs when the fore color is changed.
        /// </summary>
        public event EventHandler ForeColorChanged;

        private SolidBrush _foreBrush;
        /// <summary>
        /// Stored only for callers; nothing in this class reads it.
        /// </summary>
        private float _dotSize = 4;        
        private Color _foreColor = Color.Yellow;

        public float DotSize
        {
            get { return _dotSize; }
            set { _dotSize = value; }
        }

        public Color ForeColor
        {
            get
            {
                return _foreColor;
            }

            set
            {
                // Setting the same colour again returns early, so no brush is built and no event
                // is raised.
                if (value == _foreColor)
                {
                    return;
                }

                _foreColor = value;                

                // The brush is rebuilt before the event fires, so handlers already see the new
                // colour in the brush.
                CreateForeBrush();
                OnForeColorChanged(new EventArgs());
            }
        }

        public BoardRender()
        {
            Border = new Border(1);
            BorderColor = new BorderColor(Color.Black);            
        }

        protected virtual void OnForeColorChanged(EventArgs e)
        {
            if (ForeColorChanged != null)
            {
                ForeColorChanged(this, e);
            }
        }

        /// <summary>
        /// Renders the board by drawing its gradient background.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        public override void Render(PaintEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Nothing is drawn when the board has zero or negative size.
            if (DisplayRectangle.Height > 0 && DisplayRectangle.Width > 0)
            {
                base.Render(e);
                // A new brush is made on every paint; CreateForeBrush disposes the previous one.
                CreateForeBrush();                
            }
        }

        protected virtual void CreateForeBrush()
        {
            if (_foreBrush != null)
                _foreBrush.Dispose();
            // When disabled, the fore colour is ignored and the system gray text colour is used.
            if (Enabled)
            {
                _foreBrush = new SolidBrush(_foreColor);
            }
            else
            {
                _foreBrush = new SolidBrush(SystemColors.GrayText);               
            }
        }
    }
}
