/*
 * A Windows Forms control that draws a Ludo board and turns left clicks into piece moves. It keeps
 * a board model, builds one square render per model square and one piece render per model piece,
 * and places them on a 15 by 15 grid scaled to the control's size. A new game or a new model
 * rebuilds the render lists and then recomputes every rectangle. Painting draws the board
 * background, then the houses, goals, squares and pieces, so later layers sit on top. The border
 * and gradient properties pass their values to the board render, repaint, and raise a change
 * event.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using PureColor=System.Drawing.Color;
using Ascend.Resources;
using Velbetia.Games.Ludo.Model;

namespace Velbetia.Games.Ludo.Forms.Client
{
    /// <summary>
    /// Defines a Ludo game board.
    /// </summary>
    public class Board : Control, IBoard
    {
        /// <summary>
        /// The game that receives moves when a piece is clicked; it is not set by the constructor,
        /// so it stays null until the Game property, StartNewGame or SetGameModel supplies it.
        /// </summary>
        private Game _game;

        // Parsed model:
        private Model.Board _board;

        // Board graphics:
        internal BoardRender BoardRender;

        // Graphical measures:

        #region Square measures

        /// <summary>
        /// The width of a square of the board for one player.
        /// </summary>
        protected internal float SquareWidth;

        /// <summary>
        /// The height of a square of the board for one player.
        /// </summary>
        protected internal float SquareHeight;

        /// <summary>
        /// Square 1's left coordinate, relative to the board.
        /// </summary>
        protected internal float Square1Left;

        /// <summary>
        /// Square 1's top coordinate, relative to the board.
        /// </summary>
        protected internal float Square1Top;

        /// <summary>
        /// The vertical distance between two squares in the <b>houses</b>.
        /// </summary>
        protected internal float BetweenSquaresInHouseHeight;

        /// <summary>
        /// The horizontal distance between two squares in the <b>houses</b>.
        /// </summary>
        protected internal float BetweenSquaresInHouseWidth;


        #endregion

        #region House measures
        /// <summary>
        /// The height of houses.
        /// </summary>
        protected internal float ColoredHouseHeight;

        /// <summary>
        /// The width of houses.
        /// </summary>
        protected internal float ColoredHouseWidth;

        /// <summary>
        /// The height of white areas in houses, the home areas.
        /// </summary>
        protected internal float WhiteHouseHeight;

        /// <summary>
        /// The width of white areas in houses, the home areas.
        /// </summary>
        protected internal float WhiteHouseWidth;

        /// <summary>
        /// The calculated height for each house, the sum of
        /// <see cref="ColoredHouseHeight">ColoredHouseHeight</see> and
        /// <see cref="WhiteHouseHeight">WhiteHouseHeight</see>.
        /// </summary>
        
        protected internal float HouseHeight;

        /// <summary>
        /// The calculated width for each house, the sum of
        /// <see cref="ColoredHouseWidth">ColoredHouseWidth</see> and
        /// <see cref="WhiteHouseWidth">WhiteHouseWidth</see>.
        /// </summary>
        protected internal float HouseWidth;
        #endregion

        // Renders of houses:
        protected internal HouseRender RedHouseRender, YellowHouseRender, GreenHouseRender, BlueHouseRender;

        /// <summary>
        /// The four goal renders share the central 3 by 3 block of the grid; UpdateSquareBounds
        /// gives each one its rectangle there.
        /// </summary>
        protected internal GoalRender RedGoalRender, YellowGoalRender, GreenGoalRender, BlueGoalRender;

        #region Border events
        /// <summary>
        /// Occurs when the Border property value changes.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory")]//$NON-NLS-1$
        [ResourceDisplayName("DisplayNameBorderChanged")]//$NON-NLS-1$
        [ResourceDescription("BorderChangedDescription")]//$NON-NLS-1$
        public event EventHandler BorderChanged;
        #endregion

        #region Border Color events
        /// <summary>
        /// Occurs when the Border metal scheme color is changed.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory")]//$NON-NLS-1$
        [ResourceDisplayName("DisplayNameBorderColorChanged")]//$NON-NLS-1$
        [ResourceDescription("BorderColorChangedDescription")]//$NON-NLS-1$
        public event EventHandler BorderColorChanged;
        #endregion

        #region GradientLowColor events
        /// <summary>
        /// Occurs when the gradient effect begins color has been changed.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory")]//$NON-NLS-1$
        [ResourceDisplayName("DisplayNameGradientLowColorChanged")]//$NON-NLS-1$
        [ResourceDescription("GradientLowColorChangedDescription")]//$NON-NLS-1$
        public event EventHandler GradientLowColorChanged;
        #endregion

        #region GradientHighColor events
        /// <summary>
        /// Occurs when the gradient ends color has been changed.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory")]//$NON-NLS-1$
        [ResourceDisplayName("DisplayNameGradientHighColorChanged")]//$NON-NLS-1$
        [ResourceDescription("GradientHighColorChangedDescription")]//$NON-NLS-1$
        public event EventHandler GradientHighColorChanged;
        #endregion

        #region GradientMode events
        /// <summary>
        /// Occurs when the gradient effect mode is changed.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory")]//$NON-NLS-1$
        [ResourceDisplayName("DisplayNameGradientModeChanged")]//$NON-NLS-1$
        [ResourceDescription("GradientModeChangedDescription")]//$NON-NLS-1$
        public event EventHandler GradientModeChanged;
        #endregion

        /// <summary>
        /// Plain read and write of the game field; setting it does not rebuild or repaint the
        /// board.
        /// </summary>
        public Game Game
        {
            get
            {
                return _game;
            }
            set
            {
                _game = value;
            }
        }

        /// <summary>
        /// Read-only; the model is replaced only through StartNewGame or SetGameModel.
        /// </summary>
        public Model.Board BoardModel
        {
            get
            {
                return _board;
            }
        }

        #region Collections
        /// <summary>
        /// Returns the live render list itself, so callers see the rectangles that
        /// UpdateSquareBounds writes on each resize.
        /// </summary>
        public List<SquareRender> Squares
        {
            get
            {
                return _squares;
            }
        }
        /// <summary>
        /// Capacity 92 matches the square indices 0 to 91 that UpdateSquareBounds lays out: 52
        /// track squares, 24 home-column and centre squares, and 16 house squares.
        /// </summary>
        private List<SquareRender> _squares = new List<SquareRender>(92);
        /// <summary>
        /// Rebuilt from the model's pieces by InitializeBoard; each render is given this board as
        /// well as its piece.
        /// </summary>
        private List<PieceRender> _pieces = new List<PieceRender>();
        #endregion

        /// <summary>
        /// The order of steps matters here: the house and goal renders and BoardRender must exist
        /// before the appearance properties below are set, because every one of those setters reads
        /// BoardRender.
        /// </summary>
        public Board()
        {
            InitializeComponent();
            // Starts with a model that has no players, so the control can be built and shown
            // before any game begins.
            _board = new Model.Board(new List<Model.Player>());
                // Let's create the renders for the houses, red, yellow, green, and blue:
            RedHouseRender = new HouseRender(Model.Color.Red);
            YellowHouseRender = new HouseRender(Model.Color.Yellow);
            GreenHouseRender = new HouseRender(Model.Color.Green);
            BlueHouseRender = new HouseRender(Model.Color.Blue);
            // Let's create the renders for the goals:
            RedGoalRender = new GoalRender(Model.Color.Red);
            YellowGoalRender = new GoalRender(Model.Color.Yellow);
            GreenGoalRender = new GoalRender(Model.Color.Green);
            BlueGoalRender = new GoalRender(Model.Color.Blue);
            // InitializeRender runs before InitializeBoard and before any property setter, since
            // the setters dereference BoardRender; layout is not computed here and waits for the
            // first OnSizeChanged.
            InitializeRender();
            InitializeBoard();

            // Goes through the property setter, so if the color differs from the render's current
            // one it also invalidates and raises BorderColorChanged.
            BorderColor = new Ascend.BorderColor(SystemColors.ActiveCaption);

            // SupportsTransparentBackColor has to be on before the next line sets a BackColor with
            // zero alpha, because Windows Forms rejects a transparent back color on a control
            // without that style. Double buffering with user painting avoids flicker from the
            // layered draws in OnPaint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // A fully transparent version of the window color, so the parent shows through until a
            // gradient color is applied.
            BackColor = PureColor.FromArgb(0, SystemColors.Window);
            GradientMode = LinearGradientMode.Horizontal;
            GradientHighColor = SystemColors.Window;
            GradientLowColor = SystemColors.MenuBar;
        }

        #region Border properties:
        /// <summary>
        /// Gets or sets the width of the border.
        /// </summary>
        /// <returns>
        /// A <see cref="T:Ascend.Border"/> representing the width, in pixels, of the borders.
        /// </returns>
        [ResourceCategory("AppearanceCategory")]//$NON-NLS-1$
        [ResourceDisplayName("DisplayNameBorder")]//$NON-NLS-1$
        [ResourceDescription("BorderDescription")]//$NON-NLS-1$
        [DefaultValue(typeof(Ascend.Border), "0, 0, 0, 0")]
        public Ascend.Border Border
        {
            // Each appearance property stores its value only in BoardRender; the control keeps no
            // copy of its own.
            get
            {
                return BoardRender.Border;
            }
            set
            {
                // An equal value returns at once, so assigning the current border neither repaints
                // nor raises BorderChanged.
                if (value == BoardRender.Border)
                    return;

                BoardRender.Border = value;
                Invalidate();

                // The event is raised after the new value is stored and the repaint is queued, so
                // handlers read the new border.
                OnBorderChanged(new EventArgs());
            }
        }
        #endregion

        #region BorderColor properties
        /// <summary>
        /// Gets or sets the border color schema.
        /// </summary>
        /// <value>Returns <see cref="BorderColor">BorderColor</see> representing color schema of borders.</value>
        [ResourceCategory("AppearanceCategory")]//$NON-NLS-1$
        [ResourceDescription("BorderColorDescription")]//$NON-NLS-1$
        [DefaultValue(typeof(Ascend.BorderColor), "Left=Color [ActiveCaption],Top=Color [ActiveCaption],Right=Color [ActiveCaption],Bottom=Color [ActiveCaption]")]
        [ResourceDisplayName("DisplayNameBorderColor")]//$NON-NLS-1$
        public Ascend.BorderColor BorderColor
        {
            get
            {
                return BoardRender.BorderColor;
            }
            set
            {
                // Same pattern as Border: no change means no repaint and no event.
                if (value == BoardRender.BorderColor)
                    return;

                BoardRender.BorderColor = value;
                Invalidate();

                OnBorderColorChanged(new EventArgs());
            }
        }
        #endregion

        #region GradientMode properties
        /// <summary>
        /// Determines the direction of color transition.
        /// </summary>
        [ResourceCategory("AppearanceCategory")]//$NON-NLS-1$
        [ResourceDisplayName("DisplayNameGradientMode")]//$NON-NLS-1$
        [ResourceDescription("GradientModeDescription")]//$NON-NLS-1$
        [DefaultValue(LinearGradientMode.Horizontal)]
        public LinearGradientMode GradientMode
        {
            get
            {
                return BoardRender.GradientMode;
            }
            set
            {
                // Skips the repaint and the event when the mode is unchanged.
                if (value == BoardRender.GradientMode) return;
                BoardRender.GradientMode = value;
                Invalidate();
                OnGradientModeChanged(new EventArgs());
            }
        }
        #endregion

        #region GradientHighColor
        [ResourceCategory("AppearanceCategory")]//$NON-NLS-1$
        [ResourceDisplayName("DisplayNameGradientHighColor")]//$NON-NLS-1$
        [ResourceDescription("GradientHighColorDescription")]//$NON-NLS-1$
        [DefaultValue(typeof(PureColor), "Window")]
        public PureColor GradientHighColor
        {
            get
            {
                return this.BoardRender.GradientHighColor;
            }
            set
            {
                // When the color is unchanged the setter returns before touching BackColor, so
                // BackColor keeps whatever it had.
                if (value == BoardRender.GradientHighColor)
                    return;

                BoardRender.GradientHighColor = value;
                // Unlike the other setters, this one also copies the color into the control's
                // BackColor, so the background color follows the gradient's high end.
                this.BackColor  =value;
                this.Invalidate();
                this.OnGradientHighColorChanged(new EventArgs());
            }
        }
        #endregion

        #region GradientLowColor
        [ResourceCategory("AppearanceCategory")]//$NON-NLS-1$
        [ResourceDisplayName("DisplayNameGradientLowColor")]//$NON-NLS-1$
        [ResourceDescription("GradientLowColorDescription")]//$NON-NLS-1$
        [DefaultValue(typeof(PureColor), "MenuBar")]
        public PureColor GradientLowColor
        {
            get
            {
                return BoardRender.GradientLowColor;
            }
            set
            {
                if (value == BoardRender.GradientLowColor)
                    return;

                BoardRender.GradientLowColor = value;
                Invalidate();
                OnGradientLowColorChanged(new EventArgs());
            }
        }
        #endregion

        #region Event Methods
        /// <summary>
        /// Raises the <see cref="E:BorderChanged"/> event.
        /// </summary>
        /// <param name=e>An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected void OnBorderChanged(EventArgs e)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot leave a null delegate to invoke; the other raisers below use the
            // same pattern.
            EventHandler h = BorderChanged;
            if (h != null) h(this, e);
        }

        /// <summary>
        /// Raises the <see cref="E:BorderColorChanged"/> event.
        /// </summary>
        /// <param name=e>An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected void OnBorderColorChanged(EventArgs e)
        {
            EventHandler h = BorderColorChanged;
            if (h != null) h(this, e);
        }

        /// <summary>
        /// Raises the <see cref="E:GradientHighColorChanged"/> event.
        /// </summary>
        /// <param name=e>An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected void OnGradientHighColorChanged(EventArgs e)
        {
            EventHandler h = GradientHighColorChanged;
            if (h != null) h(this, e);
        }

        /// <summary>
        /// Raises the <see cref="E:GradientLowColorChanged"/> event.
        /// </summary>
        /// <param name=e>An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected void OnGradientLowColorChanged(EventArgs e)
        {
            EventHandler h = GradientLowColorChanged;
            if (h != null) h(this, e);
        }

        /// <summary>
        /// Raises the <see cref="E:GradientModeChanged"/> event.
        /// </summary>
        /// <param name=e>An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected void OnGradientModeChanged(EventArgs e)
        {
            EventHandler h = GradientModeChanged;
            if (h != null) h(this, e);
        }
        #endregion


        /// <summary>
        /// Builds a fresh model for the given players and passes it on, which rebuilds the renders,
        /// the layout and the paint.
        /// </summary>
        public void StartNewGame(List<Model.Player> players, Game game)
        {
            // We have to create a new Board object for the new players.
            _board = new Model.Board(players);
            this.SetGameModel(_board, game);
        }

        /// <summary>
        /// Sets the parsed object model representing the game graphically.
        /// </summary>
        /// <param name="board">The parsed, DOM-object model representing the game.</param>
        /// <param name="game">The game.</param>
        public void SetGameModel(Model.Board board, Game game)
        {
            _game = game;
            _board = board;
            // The render lists must be rebuilt before CalculateBoardSize, because
            // UpdateSquareBounds writes rectangles into the existing render objects and reads the
            // new pieces' squares.
            InitializeBoard();
            CalculateBoardSize();
            // Queues a repaint so the new model is drawn at once rather than at the next resize.
            Invalidate();
        }

        /// <summary>
        /// Only a size change recomputes the layout; every rectangle is derived from Bounds, so
        /// stale sizes would stay on screen without this.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            CalculateBoardSize();
            Invalidate();
        }
        /// <summary>
        /// Resizing only queues a repaint; the geometry itself is recomputed in OnSizeChanged.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
        /// <summary>
        /// Creates the board's appearance.
        /// </summary>
        /// <remarks>
        /// In this method, the board's appearance is initialized.
        /// This way, inheriting classes can create their own renders
        /// which define the entire look of the board.
        /// </remarks>
        protected virtual void InitializeRender()
        {
            // Derived classes can override this to put in their own board render; the property
            // setters then read and write that instance.
            BoardRender = new BoardRender();
        }


        /// <summary>
        /// Throws away the old render objects and makes one per model square and per model piece.
        /// List position i then matches model square i, which the layout and the piece lookup by
        /// square number depend on.
        /// </summary>
        private void InitializeBoard()
        {
            // Clearing first keeps repeated calls from appending a second set of renders.
            _squares.Clear();
            foreach (Model.Square s in _board.Squares)
            {
                _squares.Add(new SquareRender(s));
            }
            _pieces.Clear();
            foreach (Model.Piece p in _board.Pieces)
            {
                _pieces.Add(new PieceRender(p, this));
            }
        }

        /// <summary>
        /// Calculates the size of elements in the board.
        /// </summary>
        private void CalculateBoardSize()
        {
            #region Calculate square size.
            // 15 is the height of the board in squares.
            // 15 is the width of the board in squares.
            SquareHeight = this.Bounds.Height / 15F;
            // Worked example: a 450 by 450 control gives squares of 30 by 30. A control that is
            // not square gives rectangular squares, since width and height are divided separately.
            SquareWidth = this.Bounds.Width / 15F;

            // Square 1 lies 6 squares from the left edge, on the top row.
            Square1Left = SquareWidth * 6;
            // With 30-pixel squares, square 1's left edge lies at 180, the start of column 6.
            Square1Top = 0;


            // The coloured rim of a house is one square thick on each side.
            ColoredHouseHeight = SquareHeight;
            ColoredHouseWidth = SquareWidth;

            // With 30-pixel squares the white gap is 20 pixels; it also serves as the spacing
            // between the four squares inside a house.
            WhiteHouseHeight = SquareHeight * 2 / 3;
            WhiteHouseWidth = SquareWidth * 2 / 3;

            BetweenSquaresInHouseHeight = WhiteHouseHeight;
            BetweenSquaresInHouseWidth = WhiteHouseWidth;

            // With 30-pixel squares, HouseWidth and HouseHeight come to 50: the distance from a
            // house's outer edge to its first inner square.
            HouseHeight = ColoredHouseHeight + WhiteHouseHeight;
            HouseWidth = ColoredHouseWidth + WhiteHouseWidth;
            #endregion
            // The measures above must be set before this call, since every rectangle is built from
            // them.
            UpdateSquareBounds();

        }

        /// <summary>
        /// Places every square on the 15 by 15 grid, mostly by stepping one square from an earlier
        /// one, then places the houses, goals and pieces from those rectangles. The loop runs in
        /// index order, so any square it reads already has its bounds for this pass.
        /// </summary>
        private void UpdateSquareBounds()
        {
            // Adjust square bounds properly.
            for (int i = 0; i < _board.Squares.Count; i++)
            {
                // The loop bound is the model's square count, but it indexes the render list; the
                // two have the same length because InitializeBoard builds one from the other.
                SquareRender render = _squares[i];
                RectangleF r = new RectangleF();
                switch (i)
                {
                    // Track squares 0 to 2 run left to right along the top row, columns 6 to 8.
                    // With 30-pixel squares, square 2 sits at x 240, y 0.
                    case 0:
                    case 1:
                    case 2:
                        r.X = Square1Left + (i * SquareWidth);
                        r.Y = Square1Top;
                        break;
                    // Squares 3 to 7 go down column 8, rows 1 to 5.
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        r.X = _squares[i - 1].Bounds.X;
                        r.Y = _squares[i - 1].Bounds.Y + SquareHeight;
                        break;
                    // Square 8 steps diagonally to column 9, row 6, turning the corner into the
                    // right arm.
                    case 8:
                        r.X = _squares[i - 1].Bounds.X + SquareWidth;
                        r.Y = _squares[i - 1].Bounds.Y + SquareHeight;
                        break;
                    // Squares 9 to 13 go right along row 6 to column 14.
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                        r.X = _squares[i - 1].Bounds.X + SquareWidth;
                        r.Y = _squares[i - 1].Bounds.Y;
                        break;
                    // Squares 14 and 15 go down the right edge to rows 7 and 8.
                    case 14:
                    case 15:
                        r.X = _squares[i - 1].Bounds.X;
                        r.Y = _squares[i - 1].Bounds.Y + SquareHeight;
                        break;
                    // Squares 16 to 20 go left along row 8, columns 13 to 9.
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        r.X = _squares[i - 1].Bounds.X - SquareWidth;
                        r.Y = _squares[i - 1].Bounds.Y;
                        break;
                    // Square 21 steps diagonally to column 8, row 9, turning into the bottom arm.
                    case 21:
                        r.X = _squares[i - 1].Bounds.X - SquareWidth;
                        r.Y = _squares[i - 1].Bounds.Y + SquareHeight;
                        break;
                    // Squares 22 to 26 go down column 8 to the bottom row, row 14.
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                        r.X = _squares[i - 1].Bounds.X;
                        r.Y = _squares[i - 1].Bounds.Y + SquareHeight;
                        break;
                    // Squares 27 and 28 go left along the bottom edge to columns 7 and 6.
                    case 27:
                    case 28:
                        r.X = _squares[i - 1].Bounds.X - SquareWidth;
                        r.Y = _squares[i - 1].Bounds.Y;
                        break;
                    // Squares 29 to 33 go up column 6, rows 13 to 9.
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                        r.X = _squares[i - 1].Bounds.X;
                        r.Y = _squares[i - 1].Bounds.Y - SquareHeight;
                        break;
                    // Square 34 steps diagonally to column 5, row 8, into the left arm.
                    case 34:
                        r.X = _squares[i - 1].Bounds.X - SquareWidth;
                        r.Y = _squares[i - 1].Bounds.Y - SquareHeight;
                        break;
                    // Squares 35 to 39 go left along row 8 to column 0.
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                        r.X = _squares[i - 1].Bounds.X - SquareWidth;
                        r.Y = _squares[i - 1].Bounds.Y;
                        break;
                    // Squares 40 and 41 go up the left edge to rows 7 and 6.
                    case 40:
                    case 41:
                        r.X = _squares[i - 1].Bounds.X;
                        r.Y = _squares[i - 1].Bounds.Y - SquareHeight;
                        break;
                    // Squares 42 to 46 go right along row 6, columns 1 to 5.
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                        r.X = _squares[i - 1].Bounds.X + SquareWidth;
                        r.Y = _squares[i - 1].Bounds.Y;
                        break;
                    // Square 47 steps diagonally to column 6, row 5, into the top arm.
                    case 47:
                        r.X = _squares[i - 1].Bounds.X + SquareWidth;
                        r.Y = _squares[i - 1].Bounds.Y - SquareHeight;
                        break;
                    // Squares 48 to 51 go up column 6 to row 1, which closes the loop just below
                    // square 0 at row 0.
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                        r.X = _squares[i - 1].Bounds.X;
                        r.Y = _squares[i - 1].Bounds.Y - SquareHeight;
                        break;
                    // Squares 52 to 56 sit one column left of track squares 3 to 7 (i minus 49),
                    // giving column 7, rows 1 to 5. For example, 52 is placed from square 3 at
                    // column 8, row 1.
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                        r.X = _squares[i - 49].Bounds.X - SquareWidth;
                        r.Y = _squares[i - 49].Bounds.Y;
                        break;
                    // Squares 58 to 62 sit one row above track squares 16 to 20 (i minus 42),
                    // giving row 7, columns 13 to 9.
                    case 58:
                    case 59:
                    case 60:
                    case 61:
                    case 62:
                        r.X = _squares[i - 42].Bounds.X;
                        r.Y = _squares[i - 42].Bounds.Y - SquareHeight;
                        break;
                    // Squares 64 to 68 sit one column right of track squares 29 to 33 (i minus
                    // 35), giving column 7, rows 13 to 9.
                    case 64:
                    case 65:
                    case 66:
                    case 67:
                    case 68:
                        r.X = _squares[i - 35].Bounds.X + SquareWidth;
                        r.Y = _squares[i - 35].Bounds.Y;
                        break;
                    // Squares 70 to 74 sit one row below track squares 42 to 46 (i minus 28),
                    // giving row 7, columns 1 to 5.
                    case 70:
                    case 71:
                    case 72:
                    case 73:
                    case 74:
                        r.X = _squares[i - 28].Bounds.X;
                        r.Y = _squares[i - 28].Bounds.Y + SquareHeight;
                        break;
                    // Squares 88 to 91 are the four spots inside the top-left house, offset by
                    // HouseWidth and HouseHeight from the control's corner. With 30-pixel squares
                    // they fall at x 50 or 100 and y 50 or 100.
                    case 88:
                        r.X = HouseWidth;
                        r.Y = HouseHeight + SquareHeight + BetweenSquaresInHouseHeight;
                        break;
                    case 89:
                        r.X = HouseWidth;
                        r.Y = HouseHeight;
                        break;
                    case 90:
                        r.X = _squares[88].Bounds.X + SquareWidth + BetweenSquaresInHouseWidth;
                        r.Y = _squares[88].Bounds.Y;
                        break;
                    case 91:
                        r.X = _squares[90].Bounds.X;
                        r.Y = _squares[89].Bounds.Y;
                        break;
                    // Squares 76 to 79 fill the top-right house. They start HouseWidth to the
                    // right of column 9. With 30-pixel squares, 76 lands at x 320, y 50 and 77 at
                    // x 370, y 50.
                    case 76:
                        r.X = _squares[2].Bounds.X + SquareWidth + HouseWidth;
                        r.Y = HouseHeight;
                        break;
                    case 77:
                        r.X = _squares[76].Bounds.X + SquareWidth + BetweenSquaresInHouseWidth;
                        r.Y = HouseHeight;
                        break;
                    case 78:
                        r.X = _squares[76].Bounds.X;
                        r.Y = _squares[76].Bounds.Y + SquareHeight + BetweenSquaresInHouseHeight;
                        break;
                    case 79:
                        r.X = _squares[77].Bounds.X;
                        r.Y = _squares[78].Bounds.Y;
                        break;
                    // Squares 80 to 83 fill the bottom-right house. Their rows start HouseHeight
                    // below track square 15 at row 8, so with 30-pixel squares they fall at y 320
                    // and 370.
                    case 80:
                        r.X = _squares[77].Bounds.X;
                        r.Y = _squares[15].Bounds.Y + SquareHeight + HouseHeight;
                        break;
                    case 81:
                        r.X = _squares[80].Bounds.X;
                        r.Y = _squares[80].Bounds.Y + SquareHeight + BetweenSquaresInHouseHeight;
                        break;
                    case 82:
                        r.X = _squares[76].Bounds.X;
                        r.Y = _squares[80].Bounds.Y;
                        break;
                    case 83:
                        r.X = _squares[82].Bounds.X;
                        r.Y = _squares[81].Bounds.Y;
                        break;
                    // Squares 84 to 87 fill the bottom-left house, reusing the rows of 80 to 83
                    // and the columns of the top-left house.
                    case 84:
                        r.X = HouseWidth + SquareWidth + BetweenSquaresInHouseWidth;
                        r.Y = _squares[83].Bounds.Y;
                        break;
                    case 85:
                        r.X = HouseWidth;
                        r.Y = _squares[84].Bounds.Y;
                        break;
                    case 86:
                        r.X = _squares[84].Bounds.X;
                        r.Y = _squares[82].Bounds.Y;
                        break;
                    case 87:
                        r.X = _squares[85].Bounds.X;
                        r.Y = _squares[86].Bounds.Y;
                        break;
                    // Squares 75, 57, 63 and 69 each sit one step inward from the last square of
                    // their column or row, at the centre block's edges: 75 at column 6, row 7; 57
                    // at column 7, row 6; 63 at column 8, row 7; 69 at column 7, row 8. Their
                    // cases only need their predecessor to be placed, so where they appear in the
                    // switch does not matter.
                    case 75:
                        r.X = _squares[74].Bounds.Left + SquareWidth;
                        r.Y = _squares[74].Bounds.Top;
                        break;
                    // From square 56 at column 7, row 5, this gives column 7, row 6.
                    case 57:
                        r.X = _squares[56].Bounds.Left;
                        r.Y = _squares[56].Bounds.Top + SquareHeight;
                        break;
                    case 63:
                        r.X = _squares[62].Bounds.Left - SquareWidth;
                        r.Y = _squares[62].Bounds.Top;
                        break;
                    case 69:
                        r.X = _squares[68].Bounds.Left;
                        r.Y = _squares[68].Bounds.Top - SquareHeight;
                        break;

                }
                // An index with no case keeps an X and Y of zero, but every square still gets the
                // full square size.
                r.Width = SquareWidth;
                r.Height = SquareHeight;
                render.Bounds = r;
            }

            // Adjust house location.
            RedHouseRender.HouseBounds = new RectangleF(_squares[41].Bounds.X, _squares[0].Bounds.Y,
                SquareWidth*6, SquareHeight*6);
            // The white area is the house rectangle inset by one coloured square on every side.
            // With 30-pixel squares, a 180 by 180 house gives a 120 by 120 white area. The other
            // three houses repeat this.
            RedHouseRender.WhiteBounds = new RectangleF(
                RedHouseRender.HouseBounds.X + ColoredHouseWidth,
                RedHouseRender.HouseBounds.Y + ColoredHouseHeight,
                RedHouseRender.HouseBounds.Width - 2*ColoredHouseWidth,
                RedHouseRender.HouseBounds.Height - 2*ColoredHouseHeight);

            YellowHouseRender.HouseBounds = new RectangleF(_squares[8].Bounds.X, _squares[0].Bounds.Y,
                SquareWidth*6, SquareHeight*6);
            YellowHouseRender.WhiteBounds = new RectangleF(
                YellowHouseRender.HouseBounds.X + ColoredHouseWidth,
                YellowHouseRender.HouseBounds.Y + ColoredHouseHeight,
                YellowHouseRender.HouseBounds.Width - 2*ColoredHouseWidth,
                YellowHouseRender.HouseBounds.Height - 2*ColoredHouseHeight);

            // Green takes its column from the yellow house and its top from square 21, row 9. Blue
            // below reuses red's column and green's row, so the four houses fill the four corners.
            GreenHouseRender.HouseBounds = new RectangleF(YellowHouseRender.HouseBounds.X, _squares[21].Bounds.Y,
                SquareWidth*6, SquareHeight*6);
            GreenHouseRender.WhiteBounds = new RectangleF(
                GreenHouseRender.HouseBounds.X + ColoredHouseWidth,
                GreenHouseRender.HouseBounds.Y + ColoredHouseHeight,
                GreenHouseRender.HouseBounds.Width - 2*ColoredHouseWidth,
                GreenHouseRender.HouseBounds.Height - 2*ColoredHouseHeight);

            BlueHouseRender.HouseBounds = new RectangleF(RedHouseRender.HouseBounds.X, GreenHouseRender.HouseBounds.Y,
                SquareWidth*6, SquareHeight*6);
            BlueHouseRender.WhiteBounds = new RectangleF(
                BlueHouseRender.HouseBounds.X + ColoredHouseWidth,
                BlueHouseRender.HouseBounds.Y + ColoredHouseHeight,
                BlueHouseRender.HouseBounds.Width - 2*ColoredHouseWidth,
                BlueHouseRender.HouseBounds.Height - 2*ColoredHouseHeight);

            // Adjust goal locations.
            RedGoalRender.GoalBounds = new RectangleF(_squares[51].Bounds.X,
                _squares[46].Bounds.Y, SquareWidth*1.5f, SquareHeight*3);
            // The red and yellow goals share the centre block's top-left corner, taken from square
            // 51's column and square 46's row. Red is a tall one-and-a-half by three square area
            // and yellow a wide three by one-and-a-half square area.
            YellowGoalRender.GoalBounds = new RectangleF(_squares[51].Bounds.X,
                _squares[46].Bounds.Y, SquareWidth*3, SquareHeight*1.5f);
            // Green starts half a square into column 7 at row 6. With 30-pixel squares that is x
            // 225, y 180, size 45 by 90.
            GreenGoalRender.GoalBounds = new RectangleF(_squares[56].Bounds.X + SquareWidth*0.5f,
                _squares[13].Bounds.Y, SquareWidth*1.5f, SquareHeight*3);
            // Blue starts at column 6, half a square into row 7. With 30-pixel squares that is x
            // 180, y 225, size 90 by 45.
            BlueGoalRender.GoalBounds = new RectangleF(_squares[33].Bounds.X,
                _squares[74].Bounds.Y + SquareHeight*0.5f, SquareWidth*3, SquareHeight*1.5f);



            // Adjust pieces bounds.
            foreach (PieceRender p in _pieces)
            {
                // The piece's square number is used directly as the index into the render list, so
                // model square numbers must equal their list positions.
                SquareRender square = _squares[p.Piece.Square.Number];
                p.PieceBounds = square.Bounds;
                RectangleF newBounds = p.PieceBounds;
                // The piece's rectangle is its square's rectangle shrunk by the padding's total
                // width and height, then moved by its left and top. For example, a 30 by 30 square
                // at (240, 0) with a padding of 3 on every side gives a 24 by 24 piece at (243,
                // 3).
                newBounds.Size -= square.Padding.Size;
                PointF newLocation = newBounds.Location;
                newLocation.X += square.Padding.Left;
                newLocation.Y += square.Padding.Top;
                newBounds.Location = newLocation;
                p.PieceBounds = newBounds;
            }
        }
        /// <summary>
        /// Later draws cover earlier ones: board background, houses, goals, squares, then pieces on
        /// top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Stops painting once disposal has begun, when the renders may no longer be usable.
            if (Disposing) return;
            base.OnPaint(e);
            // The background always covers the whole client area from the origin, whatever the
            // layout measures are.
            BoardRender.DisplayRectangle = new Rectangle(0, 0, Width, Height);
            BoardRender.Render(e);

            RedHouseRender.Render(e);
            YellowHouseRender.Render(e);
            GreenHouseRender.Render(e);
            BlueHouseRender.Render(e);

            RedGoalRender.Render(e);
            YellowGoalRender.Render(e);
            GreenGoalRender.Render(e);
            BlueGoalRender.Render(e);

            // Square renders are drawn in list order; the centre goal squares are skipped below.
            foreach (SquareRender s in _squares)
            {
                // Goal squares are drawn by the goal renders.
                if (s.Square.Number == 75 || s.Square.Number == 69 ||
                    s.Square.Number == 63 || s.Square.Number == 57)
                    continue;
                s.Render(e);
            }

            // Pieces are drawn last so they always appear above their squares.
            foreach (PieceRender p in _pieces)
            {
                p.Render(e);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Board
            // 
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Board_MouseClick);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Only the left button acts. A click on an empty square, or on a spot outside every
        /// square, does nothing.
        /// </summary>
        private void Board_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The pixel position is turned into a model square through the render rectangles
                // from the last layout pass.
                Model.Square square = GetSquareAt(new PointF(e.X, e.Y));
                if (square != null && square.Pieces.Count > 0)
                {
                    // For each piece on the clicked square, the model's list of movable pieces is
                    // searched in order. The first match is handed to the game and the method
                    // returns, so one click moves at most one piece. Pieces with no movable entry
                    // are skipped.
                    foreach (Model.Piece p in square.Pieces)
                    {
                        foreach (MoveablePiece m in _board.MoveablePieces)
                            if (m.Piece == p)
                            {
                                _game.MovePiece(m);
                                return;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// A linear scan that returns the model square of the first render whose rectangle contains
        /// the point. With non-overlapping squares this is the one square under the point.
        /// </summary>
        private Model.Square GetSquareAt(PointF point)
        {
            for (int i = 0; i < _squares.Count; i++)
            {
                RectangleF bounds = _squares[i].Bounds;
                if (bounds.Contains(point))
                    return _squares[i].Square;
            }
            // Points on a house's coloured rim, on the white area between house squares, or
            // outside the grid match no square.
            return null;
        }
    }
    /// <summary>
    /// Exposes the square renders, and with them their rectangles, without the rest of the control.
    /// </summary>
    public interface IBoard
    {
        List<SquareRender> Squares { get; }
    }
    /// <summary>
    /// The single operation a board needs from a game: carrying out one chosen move.
    /// </summary>
    public interface IGame
    {
        void MovePiece(MoveablePiece moveablePiece);
    }
}
