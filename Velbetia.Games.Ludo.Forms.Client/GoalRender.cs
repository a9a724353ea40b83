/*
 * Paints one coloured triangular goal area of a Ludo board inside a rectangle. The constructor
 * picks a gradient colour pair and a placement from the player colour. A caller then sets
 * GoalBounds, which also sets the integer DisplayRectangle that Render reads. Render fills a
 * triangle whose base lies along the edge named by Placement and whose apex sits at the middle of
 * the opposite edge. It then outlines the same triangle with a pen as wide as the border's top
 * value; the fill is skipped for an empty rectangle, but the outline is not.
 */
using System;
using System.Windows.Forms;

namespace Velbetia.Games.Ludo.Forms.Client
    {
    public class GoalRender : Ascend.Windows.Forms.GradientBackgroundRender
        {
        /// <summary>
        /// Sets a one-pixel black border and no padding, then chooses colours and placement for the
        /// player colour. White sets only colours, so Placement keeps the enum's default, North. A
        /// colour outside the five cases leaves both the gradient colours and the placement
        /// untouched.
        /// </summary>
        public GoalRender(Model.Color color)
            {
			Padding = new Padding( 0 );

			Border = new Ascend.Border( 1 );
			BorderColor = new Ascend.BorderColor( System.Drawing.Color.Black );

            switch (color)
                {
                case Model.Color.Blue:
                    GradientHighColor = System.Drawing.Color.LightBlue;
                    GradientLowColor = System.Drawing.Color.DarkBlue;
                    Placement = PlacementEnum.South;

                    break;

                case Model.Color.Red:
                    GradientHighColor = System.Drawing.Color.LightCoral;
                    GradientLowColor = System.Drawing.Color.DarkRed;
                    // Writes the backing field directly; the Placement setter only does the same
                    // assignment, so the result matches the other cases.
                    _placement = PlacementEnum.West;

                    break;

                case Model.Color.Green:
                    GradientHighColor = System.Drawing.Color.LightGreen;
                    GradientLowColor = System.Drawing.Color.DarkGreen;
                    Placement = PlacementEnum.East;

                    break;

                case Model.Color.Yellow:
                    GradientHighColor = System.Drawing.Color.LightYellow;
                    GradientLowColor = System.Drawing.Color.Yellow;
                    Placement = PlacementEnum.North;

                    break;

                case Model.Color.White:
                    GradientHighColor = System.Drawing.Color.White;
                    GradientLowColor = System.Drawing.Color.WhiteSmoke;

                    break;
                }
            }

        /// <summary>
        /// Names the side of the rectangle that the triangle's base lies along; the apex is always
        /// the midpoint of the opposite side.
        /// </summary>
        public enum PlacementEnum
            {
            North,
            East,
            South,
            West
            }

        /// <summary>
        /// Render reads only its Top value, as the outline width in pixels; a value of 0 or less
        /// draws no outline at all.
        /// </summary>
        Ascend.Border _border;

        public Ascend.Border Border
            {
            set
                {
                _border = value;
                }
            get
                {
                return _border;
                }
            }

        PlacementEnum _placement;

        public PlacementEnum Placement
            {
            set
                {
                _placement = value;
                }
            get
                {
                return _placement;
                }
            }

        System.Drawing.Color _gradientWhiteHighColor;

        public System.Drawing.Color GradientWhiteHighColor
            {
            set
                {
                _gradientWhiteHighColor = value;
                }
            get
                {
                return _gradientWhiteHighColor;
                }
            }

        System.Drawing.RectangleF _goalBounds;

        /// <summary>
        /// Stores the float bounds and casts each component to int for DisplayRectangle, which is
        /// the rectangle Render actually draws in. For example (10.7, 20.2, 40.9, 30.5) becomes
        /// (10, 20, 40, 30), because the cast truncates toward zero instead of rounding.
        /// </summary>
        public System.Drawing.RectangleF GoalBounds
            {
            set
                {
                _goalBounds = value;

                DisplayRectangle = new System.Drawing.Rectangle(
					(int)value.X,
					(int)value.Y,
					(int)value.Width,
					(int)value.Height );
                }
            get
                {
                return _goalBounds;
                }
            }

        /// <summary>
        /// Holds the outline colour copied from BorderColor.Top on each Render call that draws an
        /// outline.
        /// </summary>
        System.Drawing.Color _adjustedBorderColorTop;

		/// <exception cref="System.ArgumentNullException">@e is null.</exception>
		public override void Render(System.Windows.Forms.PaintEventArgs e)
            {
            if (e == null)
                {
                throw new System.ArgumentNullException("e");
                }

            // Float copy of DisplayRectangle, so the halving below keeps fractions: a width of 41
            // gives a midpoint offset of 20.5, not 20.
            System.Drawing.RectangleF rect =
				new System.Drawing.RectangleF(
					DisplayRectangle.Left,
					DisplayRectangle.Top,
					DisplayRectangle.Width,
					DisplayRectangle.Height );

            // Apex of the triangle, the midpoint of the edge opposite the base. With
            // DisplayRectangle (10, 20, 40, 30) and West placement, the base runs down the left
            // edge from (10, 20) to (10, 50) and the apex is (50, 35).
            System.Drawing.PointF goalCorner = new System.Drawing.PointF(0.0f, 0.0f);

            switch (Placement)
                {
                case PlacementEnum.West:
                    goalCorner = new System.Drawing.PointF(rect.X + rect.Width, rect.Y + rect.Height/2);
                    break;

                case PlacementEnum.North:
                    goalCorner = new System.Drawing.PointF(rect.X + rect.Width/2, rect.Y + rect.Height);
                    break;

                case PlacementEnum.East:
                    goalCorner = new System.Drawing.PointF(rect.X, rect.Y + rect.Height/2);
                    break;

                case PlacementEnum.South:
                    goalCorner = new System.Drawing.PointF(rect.X + rect.Width/2, rect.Y);
                    break;
                }


			// A zero-width or zero-height rectangle would give a degenerate path, so the fill is
			// skipped; the outline section below does not make this check.
			if ( DisplayRectangle.Height > 0 && DisplayRectangle.Width > 0 )
				{
                // Background
                CreateBackBrush();

                // Each case adds three lines: one base corner to the apex, the apex to the other
                // base corner, and back along the base, which closes the triangle for FillPath.
                // The path is disposed as soon as it has been filled.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

                switch (Placement)
                    {
                    case PlacementEnum.West:
                        path.AddLine(rect.X, rect.Y, goalCorner.X, goalCorner.Y);
                        path.AddLine(goalCorner.X, goalCorner.Y, rect.X, rect.Y + rect.Height);
                        path.AddLine(rect.X, rect.Y + rect.Height, rect.X, rect.Y);

                        break;

                    case PlacementEnum.North:
                        path.AddLine(rect.X + rect.Width, rect.Y, goalCorner.X, goalCorner.Y);
                        path.AddLine(goalCorner.X, goalCorner.Y, rect.X, rect.Y);
                        path.AddLine(rect.X, rect.Y, rect.X + rect.Width, rect.Y);

                        break;

                    case PlacementEnum.East:
                        path.AddLine(rect.X + rect.Width, rect.Y + rect.Height, goalCorner.X, goalCorner.Y);
                        path.AddLine(goalCorner.X, goalCorner.Y, rect.X + rect.Width, rect.Y);
                        path.AddLine(rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);

                        break;

                    case PlacementEnum.South:
                        path.AddLine(rect.X , rect.Y + rect.Height, goalCorner.X, goalCorner.Y);
                        path.AddLine(goalCorner.X, goalCorner.Y, rect.X + rect.Width, rect.Y + rect.Height);
                        path.AddLine(rect.X + rect.Width, rect.Y + rect.Height, rect.X , rect.Y + rect.Height);

                        break;
                    }


                e.Graphics.FillPath( BackBrush, path );
                path.Dispose();
				}

			/*
			 * Border
			 */
			if ( _border.Top > 0 )
				{
				_adjustedBorderColorTop = this.BorderColor.Top;

                // One pen draws all three edges, with its width taken from the border's top value.
                // The finally block disposes it even if a DrawLine call throws.
                System.Drawing.Pen pen = new System.Drawing.Pen(_adjustedBorderColorTop, _border.Top);

                try
                    {
                    System.Drawing.PointF goalRenderPointOuter = new System.Drawing.PointF(0.0f, 0.0f);

                    // Repeats the fill geometry using DisplayRectangle values directly, halving
                    // with 2f so the apex lands on the same point as goalCorner. Each case draws
                    // base corner to apex, apex to the other corner, then the base itself.
                    switch (Placement)
                        {
                        case PlacementEnum.West:
                            goalRenderPointOuter = new System.Drawing.PointF(DisplayRectangle.Left + DisplayRectangle.Width,
                                DisplayRectangle.Y + DisplayRectangle.Height/2f);

                            e.Graphics.DrawLine(pen, DisplayRectangle.Left, DisplayRectangle.Top,
                                goalRenderPointOuter.X, goalRenderPointOuter.Y);

                            e.Graphics.DrawLine(pen, goalRenderPointOuter.X, goalRenderPointOuter.Y, 
                                DisplayRectangle.Left,
                                DisplayRectangle.Top + DisplayRectangle.Height);

                            e.Graphics.DrawLine(pen, DisplayRectangle.Left, DisplayRectangle.Top + DisplayRectangle.Height, DisplayRectangle.Left, DisplayRectangle.Y);

                            break;

                        case PlacementEnum.North:
                            goalRenderPointOuter = new System.Drawing.PointF(DisplayRectangle.Left + DisplayRectangle.Width/2f,
                                DisplayRectangle.Top + DisplayRectangle.Height);

                            e.Graphics.DrawLine(pen, DisplayRectangle.Left + DisplayRectangle.Width,
                                DisplayRectangle.Top,
                                goalRenderPointOuter.X, goalRenderPointOuter.Y);

                            e.Graphics.DrawLine(pen, goalRenderPointOuter.X, goalRenderPointOuter.Y,
                                 DisplayRectangle.Left,
                                DisplayRectangle.Top);

                            e.Graphics.DrawLine(pen, DisplayRectangle.Left, DisplayRectangle.Top, DisplayRectangle.Left + DisplayRectangle.Width, DisplayRectangle.Top);

                            break;

                        case PlacementEnum.East:
                            goalRenderPointOuter = new System.Drawing.PointF(DisplayRectangle.Left,
                                DisplayRectangle.Top + DisplayRectangle.Height / 2f);

                            e.Graphics.DrawLine(pen, DisplayRectangle.Left + DisplayRectangle.Width, DisplayRectangle.Top + DisplayRectangle.Height, 
                                goalRenderPointOuter.X,
                                goalRenderPointOuter.Y);

                            e.Graphics.DrawLine(pen, goalRenderPointOuter.X,goalRenderPointOuter.Y,
                                DisplayRectangle.Left + DisplayRectangle.Width,
                                DisplayRectangle.Top);

                            e.Graphics.DrawLine(pen, DisplayRectangle.Left + DisplayRectangle.Width, DisplayRectangle.Top, DisplayRectangle.Left + DisplayRectangle.Width, DisplayRectangle.Top + DisplayRectangle.Height);

                            break;

                        case PlacementEnum.South:
                            goalRenderPointOuter = new System.Drawing.PointF(DisplayRectangle.Left + DisplayRectangle.Width/2f,
                                DisplayRectangle.Top);

                            e.Graphics.DrawLine(pen, DisplayRectangle.Left,
                                DisplayRectangle.Top + DisplayRectangle.Height,
                                goalRenderPointOuter.X, goalRenderPointOuter.Y);

                            e.Graphics.DrawLine(pen, goalRenderPointOuter.X, goalRenderPointOuter.Y, 
                                DisplayRectangle.Left + DisplayRectangle.Width, 
                                DisplayRectangle.Top + DisplayRectangle.Height);

                            e.Graphics.DrawLine(pen, DisplayRectangle.Left + DisplayRectangle.Width, 
                                DisplayRectangle.Top + DisplayRectangle.Height,
                                DisplayRectangle.Left,
                                DisplayRectangle.Top + DisplayRectangle.Height);

                            break;
                        }
                    }
                catch
                    {
                    throw;
                    }
                finally
                    {
                    pen.Dispose();
                    }
				}
            }
        }

    }
