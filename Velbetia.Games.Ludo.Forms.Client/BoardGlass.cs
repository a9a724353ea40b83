using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ascend;
using Ascend.Resources;
using Velbetia.Games.Ludo.Forms.InternetGame;
using Velbetia.Games.Ludo.Model;

namespace Velbetia.Games.Ludo.Forms.Client
{
    /// <summary>
    /// Another type of <see cref="Board"/>, only this board is bigger and nicer. Includes a color gradient in the background.
    /// </summary>
    public class BoardGlass : Component, IBoard
    {

        #region props

        internal BoardRender BoardRender;

        /// <summary>
        /// the current width of squares on the board
        /// </summary>
        protected internal float SquareWidth;

        /// <summary>
        /// the current hight of squares on the board
        /// </summary>
        protected internal float SquareHeight;

        /// <summary>
        /// the left of square 1 (where pieces are coming out)
        /// </summary>
        protected internal float Square1Left;

        /// <summary>
        /// the top of square 1 (where pieces are coming out)
        /// </summary>
        protected internal float Square1Top;

        /// <summary>
        /// the height of the white squares in a goal or house
        /// </summary>
        protected internal float BetweenSquaresInHouseHeight;

        /// <summary>
        /// the width of the white squares in a goal or house
        /// </summary>
        protected internal float BetweenSquaresInHouseWidth;

        /// <summary>
        /// the height of the colored part of a dog house
        /// </summary>
        protected internal float ColoredHouseHeight;

        /// <summary>
        /// the width of the colored part of a dogs house
        /// </summary>
        protected internal float ColoredHouseWidth;

        /// <summary>
        /// the height of all the white squares in a house
        /// </summary>
        protected internal float WhiteHouseHeight;

        /// <summary>
        /// the width of all the white squares in a house
        /// </summary>
        protected internal float WhiteHouseWidth;

        /// <summary>
        /// the height of the entire dog house
        /// </summary>
        protected internal float HouseHeight;

        /// <summary>
        /// the width of the entire dog house
        /// </summary>
        protected internal float HouseWidth;

        /// <summary>
        /// the dog house of the red player
        /// </summary>
        protected internal HouseRender RedHouseRender;

        /// <summary>
        /// the dog house of the yellow player
        /// </summary>
        protected internal HouseRender YellowHouseRender;

        /// <summary>
        /// the dog house of the green player
        /// </summary>
        protected internal HouseRender GreenHouseRender;

        /// <summary>
        /// the dog house of the blue player
        /// </summary>
        protected internal HouseRender BlueHouseRender;

        /// <summary>
        /// the "spisebord" of the red player
        /// </summary>
        protected internal GoalRender RedGoalRender;

        /// <summary>
        /// the "spisebord" of the yellow player
        /// </summary>
        protected internal GoalRender YellowGoalRender;

        /// <summary>
        /// the "spisebord" of the green player
        /// </summary>
        protected internal GoalRender GreenGoalRender;

        /// <summary>
        /// the "spisebord" of the blue player
        /// </summary>
        protected internal GoalRender BlueGoalRender;

        private IGame _game;
        private Model.Board _board;
        private List<SquareRender> _squares = new List<SquareRender>(92);
        private List<PieceRender> _pieces = new List<PieceRender>();
        private Form _form = null;

        private EventHandler _borderChangedEvent;
        private EventHandler _borderColorChangedEvent;
        private EventHandler _gradientLowColorChangedEvent;
        private EventHandler _gradientHighColorChangedEvent;
        private EventHandler _gradientModeChangedEvent;

        /// <summary>
        /// Occurs when property <see cref="Border"/> has changed.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory"), ResourceDescription("BorderChangedDescription"), ResourceDisplayName("DisplayNameBorderChanged")]
        public event EventHandler BorderChanged { add { _borderChangedEvent += value; } remove { _borderChangedEvent -= value; } }
        /// <summary>
        /// Occurs when property <see cref="BorderColor"/> has changed.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory"), ResourceDescription("BorderColorChangedDescription"), ResourceDisplayName("DisplayNameBorderColorChanged")]
        public event EventHandler BorderColorChanged { add { _borderColorChangedEvent += value; } remove { _borderColorChangedEvent -= value; } }
        /// <summary>
        /// Occurs when property <see cref="GradientLowColor"/> has changed.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory"), ResourceDescription("GradientLowColorChangedDescription"), ResourceDisplayName("DisplayNameGradientLowColorChanged")]
        public event EventHandler GradientLowColorChanged { add { _gradientLowColorChangedEvent += value; } remove { _gradientLowColorChangedEvent -= value; } }
        /// <summary>
        /// Occurs when property <see cref="GradientHighColor"/> has changed.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory"), ResourceDescription("GradientHighColorChangedDescription"), ResourceDisplayName("DisplayNameGradientHighColorChanged")]
        public event EventHandler GradientHighColorChanged { add { _gradientHighColorChangedEvent += value; } remove { _gradientHighColorChangedEvent -= value; } }
        /// <summary>
        /// Occurs when property <see cref="GradientMode"/> has changed.
        /// </summary>
        [ResourceCategory("PropertyChangedCategory"), ResourceDescription("GradientModeChangedDescription"), ResourceDisplayName("DisplayNameGradientModeChanged")]
        public event EventHandler GradientModeChanged { add { _gradientModeChangedEvent += value; } remove { _gradientModeChangedEvent -= value; } }

        /// <summary>
        /// The <see cref="IGame"/> in which this <see cref="IBoard"/> is attached to
        /// </summary>
        public IGame Game { get { return _game; } set { _game = value; } }

        /// <summary>
        /// the <see cref="List{t}"/> of all <see cref="SquareRender"/>'s attached to this <see cref="BoardGlass"/>
        /// </summary>
        public List<SquareRender> Squares { get { return _squares; } }


        /// <summary>
        /// The <see cref="Velbetia.Games.Ludo.Model.Board"/> model to reference for this <see cref="BoardGlass"/>
        /// </summary>
        public Model.Board BoardModel
        {
            get { return _board; }
        }

        /// <summary>
        /// The <see cref="Form"/> this <see cref="IBoard"/> is attached to
        /// </summary>
        public Form Form
        {
            get { return _form; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardGlass"/> class.
        /// </summary>
        public BoardGlass()
        {
            InitializeComponent();

            // An empty model board is used until a game is set, so painting and layout have
            // something to work with before StartNewGame or SetGameModel is called.
            _board = new Model.Board(new List<Model.Player>());

            RedHouseRender = new HouseRender(Model.Color.Red);
            YellowHouseRender = new HouseRender(Model.Color.Yellow);
            GreenHouseRender = new HouseRender(Model.Color.Green);
            BlueHouseRender = new HouseRender(Model.Color.Blue);

            RedGoalRender = new GoalRender(Model.Color.Red);
            YellowGoalRender = new GoalRender(Model.Color.Yellow);
            GreenGoalRender = new GoalRender(Model.Color.Green);
            BlueGoalRender = new GoalRender(Model.Color.Blue);

            // BoardRender must exist before the appearance properties below are set, because their
            // setters read and write BoardRender.
            InitializeRender();
            InitializeBoard();
            BorderColor = new BorderColor(SystemColors.ActiveCaption);
            GradientMode = LinearGradientMode.Horizontal;
            GradientHighColor = SystemColors.Window;
            GradientLowColor = SystemColors.MenuBar;
        }
        #endregion

        #region properties

        /// <summary>
        /// The position and size of this <see cref="BoardGlass"/>.
        /// </summary>
        public Rectangle Bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                // The comparison uses the value as it was passed in, before it is cut down, so
                // setting a size that only rounds to the current bounds still invalidates the form
                // and raises BoundsChanged again.
                if (_bounds == value)
                    return;

                // Both sides are cut down to a multiple of 15, since the board is a 15 by 15 grid;
                // for example a 500 by 470 value is stored as 495 by 465, so every square is a
                // whole number of pixels.
                int width = value.Width / 15;
                int height = value.Height / 15;

                value.Width = width * 15;
                value.Height = height * 15;

                _bounds = value;
                Invalidate();
                OnBoundsChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Occurs when property <see cref="Bounds"/> has changed.
        /// </summary>
        public event OnBoundsChangedEventHandler BoundsChanged;

        /// <summary>
        /// Raises the <see cref="BoundsChanged" /> event.
        /// </summary>
        /// <param name="e">The arguments of the event.</param>
        protected void OnBoundsChanged(EventArgs e)
        {
            if (BoundsChanged != null)
                BoundsChanged(this, e);
        }

        /// <summary>
        /// Is type of <see cref="BoardGlass"/> where bounds of <see cref="BoardGlass.BoundsChanged"/> event is changed.
        /// </summary>
        /// <param name="sender">The sender of the event is of type <see cref="BoardGlass"/>.</param>
        /// <param name="e">The arguments of the event.</param>
        public delegate void OnBoundsChangedEventHandler(object sender, EventArgs e);

        private Rectangle _bounds;

        /// <summary>
        /// The border of the form.
        /// </summary>
        /// <value>New value of the border.</value>
        [DefaultValue(typeof(Border), "0, 0, 0, 0")]
        [ResourceCategory("AppearanceCategory"), ResourceDescription("BorderDescription"), ResourceDisplayName("DisplayNameBorder")]
        public Border Border
        {
            get { return BoardRender.Border; }
            set
            {
                if (value == BoardRender.Border)
                    return;

                BoardRender.Border = value;
                Invalidate();
                OnBorderChanged(new EventArgs());
            }
        }

        /// <summary>
        /// The border color of the form.
        /// </summary>
        /// <value>New value of the border color.</value>
        [DefaultValue(typeof(BorderColor), "Left=Color [ActiveCaption],Top=Color [ActiveCaption],Right=Color [ActiveCaption],Bottom=Color [ActiveCaption]")]
        [ResourceCategory("AppearanceCategory"), ResourceDescription("BorderColorDescription"), ResourceDisplayName("DisplayNameBorderColor")]
        public BorderColor BorderColor
        {
            get { return BoardRender.BorderColor; }
            set
            {
                if (value == BoardRender.BorderColor)
                    return;

                BoardRender.BorderColor = value;
                Invalidate();
                OnBorderColorChanged(new EventArgs());
            }
        }

        /// <summary>
        /// The direction of the gradient.
        /// </summary>
        /// <value>New value of the gradient direction.</value>
        [DefaultValue(LinearGradientMode.Horizontal)]
        [ResourceCategory("AppearanceCategory"), ResourceDescription("GradientModeDescription"), ResourceDisplayName("DisplayNameGradientMode")]
        public LinearGradientMode GradientMode
        {
            get { return BoardRender.GradientMode; }
            set
            {
                if (value == BoardRender.GradientMode)
                    return;

                BoardRender.GradientMode = value;
                Invalidate();
                OnGradientModeChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Color to use the most to the down in the gradient.
        /// </summary>
        /// <value>New value of the top color.</value>
        [DefaultValue(typeof(System.Drawing.Color), "Window")]
        [ResourceCategory("AppearanceCategory"), ResourceDescription("GradientHighColorDescription"), ResourceDisplayName("DisplayNameGradientHighColor")]
        public System.Drawing.Color GradientHighColor
        {
            get { return BoardRender.GradientHighColor; }
            set
            {
                if (value == BoardRender.GradientHighColor)
                    return;

                BoardRender.GradientHighColor = value;
                Invalidate();
                OnGradientHighColorChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Color to use the most to the left in the gradient.
        /// </summary>
        /// <value>New value of the left color.</value>
        [DefaultValue(typeof(System.Drawing.Color), "MenuBar")]
        [ResourceCategory("AppearanceCategory"), ResourceDescription("GradientLowColorDescription"), ResourceDisplayName("DisplayNameGradientLowColor")]
        public System.Drawing.Color GradientLowColor
        {
            get { return BoardRender.GradientLowColor; }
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

        #region onEvents

        /// <summary>
        /// Raises the <see cref="BorderChanged" /> event.
        /// </summary>
        /// <param name="e">The arguments of the event.</param>
        protected void OnBorderChanged(EventArgs e)
        {
            if (_borderChangedEvent != null)
                _borderChangedEvent(this, e);
        }

        /// <summary>
        /// Raises the <see cref="BorderColorChanged" /> event.
        /// </summary>
        /// <param name="e">The arguments of the event.</param>
        protected void OnBorderColorChanged(EventArgs e)
        {
            if (_borderColorChangedEvent != null)
                _borderColorChangedEvent(this, e);
        }

        /// <summary>
        /// Raises the <see cref="GradientHighColorChanged" /> event.
        /// </summary>
        /// <param name="e">The arguments of the event.</param>
        protected void OnGradientHighColorChanged(EventArgs e)
        {
            if (_gradientHighColorChangedEvent != null)
                _gradientHighColorChangedEvent(this, e);
        }

        /// <summary>
        /// Raises the <see cref="GradientLowColorChanged" /> event.
        /// </summary>
        /// <param name="e">The arguments of the event.</param>
        protected void OnGradientLowColorChanged(EventArgs e)
        {
            if (_gradientLowColorChangedEvent != null)
                _gradientLowColorChangedEvent(this, e);
        }

        /// <summary>
        /// Raises the <see cref="GradientModeChanged" /> event.
        /// </summary>
        /// <param name="e">The arguments of the event.</param>
        protected void OnGradientModeChanged(EventArgs e)
        {
            if (_gradientModeChangedEvent != null)
                _gradientModeChangedEvent(this, e);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Attaches this <see cref="BoardGlass"/> to a <see cref="Form"/>
        /// </summary>
        /// <param name="form"></param>
        public void AttachToForm(Form form)
        {
            // The form events are added every time this is called and are never removed, so
            // attaching the board to the same form twice makes every paint and click run twice.
            _form = form;
            _form.SizeChanged += Form_SizeChanged;
            _form.Resize += Form_Resize;
            _form.Paint += Form_Paint;
            _form.MouseClick += Board_MouseClick;
        }

        /// <summary>
        /// Invalidates this <see cref="BoardGlass"/>
        /// </summary>
        public void Invalidate()
        {
            if (_form != null)
                _form.Invalidate();
        }

        /// <summary>
        /// Starts of a new game by resetting the <see cref="Model.Board"/> of the <see cref="BoardGlass"/>
        /// </summary>
        /// <param name="players">The <see cref="Player"/>s of the new game</param>
        /// <param name="game">The <see cref="IGame"/> this <see cref="IBoard"/> belongs to</param>
        public void StartNewGame(List<Player> players, IGame game)
        {
            // The players passed in become a new model board, and this replaces the renders of the
            // old board.
            _board = new Velbetia.Games.Ludo.Model.Board(players);
            SetGameModel(_board, game);
        }

        /// <summary>
        /// Sets the <see cref="IGame"/> of the <see cref="IBoard"/> and also the <see cref="Model.Board"/> of <see cref="BoardGlass"/>
        /// </summary>
        /// <param name="board"></param>
        /// <param name="game"></param>
        public void SetGameModel(Velbetia.Games.Ludo.Model.Board board, IGame game)
        {
            // The order matters: the renders must be rebuilt from the new board before
            // CalculateBoardSize reads them by index, and they must have bounds before the
            // repaint.
            _game = game;
            _board = board;
            InitializeBoard();
            CalculateBoardSize();
            Invalidate();
        }
        #endregion

        #region EventHandlers

        private void Form_Paint(object sender, PaintEventArgs e)
        {
            // Painting is skipped while the form is being disposed.
            if (!_form.Disposing)
            {
                // BoardRender is given the current bounds on every paint, so the background always
                // follows the latest size.
                BoardRender.DisplayRectangle = Bounds;
                BoardRender.Render(e);

                // The draw order decides what lies on top: background and border first, then
                // houses and goals, then squares, and pieces last so they are drawn over the
                // squares.
                RedHouseRender.Render(e);
                YellowHouseRender.Render(e);
                GreenHouseRender.Render(e);
                BlueHouseRender.Render(e);

                RedGoalRender.Render(e);
                YellowGoalRender.Render(e);
                GreenGoalRender.Render(e);
                BlueGoalRender.Render(e);

                // Squares 57, 63, 69 and 75 are skipped, because the GoalRender objects drawn
                // above already cover them.
                foreach (SquareRender squareRender in _squares)
                    if (squareRender.Square.Number != 75 && squareRender.Square.Number != 69 && squareRender.Square.Number != 63 && squareRender.Square.Number != 57)
                        squareRender.Render(e);

                foreach (PieceRender pieceRender in _pieces)
                    pieceRender.Render(e);
            }
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Only a size change works out the layout again; Resize only repaints.
        /// </summary>
        private void Form_SizeChanged(object sender, EventArgs e)
        {
            CalculateBoardSize();
            Invalidate();
        }

        #endregion

        #region privateMethods

        /// <summary>
        /// Subclasses may override this to supply a different BoardRender. It is called from the
        /// constructor, so an override runs before the subclass constructor.
        /// </summary>
        protected virtual void InitializeRender()
        {
            BoardRender = new BoardRender();
        }

        /// <summary>
        /// Initializes the <see cref="Model.Board"/>
        /// </summary>
        private void InitializeBoard()
        {
            // The render lists are rebuilt from scratch, so renders left from an earlier board are
            // not kept.
            _squares.Clear();
            foreach (Square square in _board.Squares)
                _squares.Add(new SquareRender(square));

            _pieces.Clear();
            foreach (Piece piece in _board.Pieces)
                _pieces.Add(new PieceRender(piece, this));
        }

        /// <summary>
        /// Calculates and sets position and size of all <see cref="Square"/>s and <see cref="Piece"/>s of the <see cref="Model.Board"/>
        /// </summary>
        private void CalculateBoardSize()
        {
            //Size changed in regards to the resizement of the form.
            SquareHeight = Bounds.Height / 15F;
            SquareWidth = Bounds.Width / 15F;
            // Square 1 sits in column 6 of the 15 columns, so its left edge is six square widths
            // from the left; with 33 pixel squares that is 198.
            Square1Left = Bounds.Left + SquareWidth * 6;
            // Like Square1Left, Square1Top is offset by the bounds, so the track lines up with the
            // gradient background wherever the board is placed.
            Square1Top = Bounds.Top;

            ColoredHouseHeight = SquareHeight;
            ColoredHouseWidth = SquareWidth;

            // The white parts of a house take two thirds of a square; with 30 pixel squares that
            // is 20 pixels, and the whole house band (HouseHeight) becomes 30 + 20 = 50.
            WhiteHouseHeight = SquareHeight * (2 / 3F);
            WhiteHouseWidth = SquareWidth * (2 / 3F);

            BetweenSquaresInHouseHeight = WhiteHouseHeight;
            BetweenSquaresInHouseWidth = WhiteHouseWidth;

            HouseHeight = ColoredHouseHeight + WhiteHouseHeight;
            HouseWidth = ColoredHouseWidth + WhiteHouseWidth;

            UpdateSquareBounds();
        }

        /// <summary>
        /// Updates the square bounds.
        /// </summary>
        private void UpdateSquareBounds()
        {
            #region Change square sizes
            // Squares are placed in index order, because most cases take their position from a
            // square with a lower index. The loop needs _squares to hold one render per model
            // square, in the same order, which InitializeBoard sets up.
            for (int sNumber = 0; sNumber < _board.Squares.Count; sNumber++)
            {
                SquareRender render = _squares[sNumber];

                RectangleF rect = new RectangleF();
                switch (sNumber)
                {
                    // Squares 0 to 2 form the top row of the track, starting at Square1Left. Every
                    // other square takes its position from these three in the end, so moving them
                    // moves the whole track.
                    case 0:
                    case 1:
                    case 2:
                        rect.X = Square1Left + sNumber * SquareWidth;
                        rect.Y = Square1Top;
                        break;
                    // From here each case steps one square from the square before it: down, right,
                    // up or left. The single diagonal steps (8, 21, 34, 47) turn a corner of the
                    // cross-shaped track.
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        rect.X = _squares[sNumber - 1].Bounds.X;
                        rect.Y = _squares[sNumber - 1].Bounds.Y + SquareHeight;
                        break;
                    case 8:
                        rect.X = _squares[sNumber - 1].Bounds.X + SquareWidth;
                        rect.Y = _squares[sNumber - 1].Bounds.Y + SquareHeight;
                        break;
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                        rect.X = _squares[sNumber - 1].Bounds.X + SquareWidth;
                        rect.Y = _squares[sNumber - 1].Bounds.Y;
                        break;
                    case 14:
                    case 15:
                        rect.X = _squares[sNumber - 1].Bounds.X;
                        rect.Y = _squares[sNumber - 1].Bounds.Y + SquareHeight;
                        break;
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        rect.X = _squares[sNumber - 1].Bounds.X - SquareWidth;
                        rect.Y = _squares[sNumber - 1].Bounds.Y;
                        break;
                    case 21:
                        rect.X = _squares[sNumber - 1].Bounds.X - SquareWidth;
                        rect.Y = _squares[sNumber - 1].Bounds.Y + SquareHeight;
                        break;
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                        rect.X = _squares[sNumber - 1].Bounds.X;
                        rect.Y = _squares[sNumber - 1].Bounds.Y + SquareHeight;
                        break;
                    case 27:
                    case 28:
                        rect.X = _squares[sNumber - 1].Bounds.X - SquareWidth;
                        rect.Y = _squares[sNumber - 1].Bounds.Y;
                        break;
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                        rect.X = _squares[sNumber - 1].Bounds.X;
                        rect.Y = _squares[sNumber - 1].Bounds.Y - SquareHeight;
                        break;
                    case 34:
                        rect.X = _squares[sNumber - 1].Bounds.X - SquareWidth;
                        rect.Y = _squares[sNumber - 1].Bounds.Y - SquareHeight;
                        break;
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                        rect.X = _squares[sNumber - 1].Bounds.X - SquareWidth;
                        rect.Y = _squares[sNumber - 1].Bounds.Y;
                        break;
                    case 40:
                    case 41:
                        rect.X = _squares[sNumber - 1].Bounds.X;
                        rect.Y = _squares[sNumber - 1].Bounds.Y - SquareHeight;
                        break;
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                        rect.X = _squares[sNumber - 1].Bounds.X + SquareWidth;
                        rect.Y = _squares[sNumber - 1].Bounds.Y;
                        break;
                    case 47:
                        rect.X = _squares[sNumber - 1].Bounds.X + SquareWidth;
                        rect.Y = _squares[sNumber - 1].Bounds.Y - SquareHeight;
                        break;
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                        rect.X = _squares[sNumber - 1].Bounds.X;
                        rect.Y = _squares[sNumber - 1].Bounds.Y - SquareHeight;
                        break;
                    // The home columns 52 to 56, 58 to 62, 64 to 68 and 70 to 74 each start next
                    // to a track square. The fixed offsets (49, 42, 35, 28) point square 52 at
                    // square 3, 58 at 16, 64 at 29 and 70 at 42; after that each column step
                    // builds on the square placed before it.
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                        rect.X = _squares[sNumber - 49].Bounds.X - SquareWidth;
                        rect.Y = _squares[sNumber - 49].Bounds.Y;
                        break;
                    case 58:
                    case 59:
                    case 60:
                    case 61:
                    case 62:
                        rect.X = _squares[sNumber - 42].Bounds.X;
                        rect.Y = _squares[sNumber - 42].Bounds.Y - SquareHeight;
                        break;
                    case 64:
                    case 65:
                    case 66:
                    case 67:
                    case 68:
                        rect.X = _squares[sNumber - 35].Bounds.X + SquareWidth;
                        rect.Y = _squares[sNumber - 35].Bounds.Y;
                        break;
                    case 70:
                    case 71:
                    case 72:
                    case 73:
                    case 74:
                        rect.X = _squares[sNumber - 28].Bounds.X;
                        rect.Y = _squares[sNumber - 28].Bounds.Y + SquareHeight;
                        break;
                    // Squares 76 to 91 are the base spots, four for each house, set from
                    // HouseWidth, HouseHeight and the white gaps inside the house. Square 88 comes
                    // later in the loop than 76 to 87, but those do not use it, and 90 and 91 are
                    // placed after 88 and 89.
                    case 88:
                        rect.X = Bounds.Left + HouseWidth;
                        rect.Y = HouseHeight + _squares[0].Bounds.Y + SquareHeight + BetweenSquaresInHouseHeight;
                        break;
                    case 89:
                        rect.X = Bounds.Left + HouseWidth;
                        rect.Y = HouseHeight + _squares[0].Bounds.Y;
                        break;
                    case 90:
                        rect.X = _squares[88].Bounds.X + SquareWidth + BetweenSquaresInHouseWidth;
                        rect.Y = _squares[88].Bounds.Y;
                        break;
                    case 91:
                        rect.X = _squares[90].Bounds.X;
                        rect.Y = _squares[89].Bounds.Y;
                        break;
                    case 76:
                        rect.X = _squares[2].Bounds.X + SquareWidth + HouseWidth;
                        rect.Y = HouseHeight + _squares[0].Bounds.Y;
                        break;
                    case 77:
                        rect.X = _squares[76].Bounds.X + SquareWidth + BetweenSquaresInHouseWidth;
                        rect.Y = HouseHeight + _squares[0].Bounds.Y;
                        break;
                    case 78:
                        rect.X = _squares[76].Bounds.X;
                        rect.Y = _squares[76].Bounds.Y + SquareHeight + BetweenSquaresInHouseHeight;
                        break;
                    case 79:
                        rect.X = _squares[77].Bounds.X;
                        rect.Y = _squares[78].Bounds.Y;
                        break;
                    case 80:
                        rect.X = _squares[77].Bounds.X;
                        rect.Y = _squares[15].Bounds.Y + SquareHeight + HouseHeight;
                        break;
                    case 81:
                        rect.X = _squares[80].Bounds.X;
                        rect.Y = _squares[80].Bounds.Y + SquareHeight + BetweenSquaresInHouseHeight;
                        break;
                    case 82:
                        rect.X = _squares[76].Bounds.X;
                        rect.Y = _squares[80].Bounds.Y;
                        break;
                    case 83:
                        rect.X = _squares[82].Bounds.X;
                        rect.Y = _squares[81].Bounds.Y;
                        break;
                    // Squares 84 to 87 read squares 82 and 83, which this loop has already placed
                    // by the time it reaches 84.
                    case 84:
                        rect.X = Bounds.Left + HouseWidth + SquareWidth + BetweenSquaresInHouseWidth;
                        rect.Y = _squares[83].Bounds.Y;
                        break;
                    case 85:
                        rect.X = Bounds.Left + HouseWidth;
                        rect.Y = _squares[84].Bounds.Y;
                        break;
                    case 86:
                        rect.X = _squares[84].Bounds.X;
                        rect.Y = _squares[82].Bounds.Y;
                        break;
                    case 87:
                        rect.X = _squares[85].Bounds.X;
                        rect.Y = _squares[86].Bounds.Y;
                        break;

                    #region Goal Squares

                    // The four goal squares 57, 63, 69 and 75 follow the last square of their home
                    // column. Form_Paint does not draw them, because the goal areas are drawn by
                    // the GoalRender objects instead, but they still get bounds so pieces on them
                    // have a place and can be clicked.
                    case 75:
                        rect.X = _squares[74].Bounds.Left + SquareWidth;
                        rect.Y = _squares[74].Bounds.Top;
                        break;
                    case 57:
                        rect.X = _squares[56].Bounds.Left;
                        rect.Y = _squares[56].Bounds.Top + SquareHeight;
                        break;
                    case 63:
                        rect.X = _squares[62].Bounds.Left - SquareWidth;
                        rect.Y = _squares[62].Bounds.Top;
                        break;
                    case 69:
                        rect.X = _squares[68].Bounds.Left;
                        rect.Y = _squares[68].Bounds.Top - SquareHeight;
                        break;

                        #endregion
                }

                rect.Width = SquareWidth;
                rect.Height = SquareHeight;

                render.Bounds = rect;
            }
            #endregion

            #region container
            // Each house is 6 by 6 squares, placed in a corner of the grid next to the track. Its
            // white inner part is set in from every side by one coloured square, so it is 4 by 4
            // squares.
            RedHouseRender.HouseBounds = new RectangleF(_squares[41].Bounds.X, _squares[0].Bounds.Y, SquareWidth * 6, SquareHeight * 6);
            RedHouseRender.WhiteBounds = new RectangleF(RedHouseRender.HouseBounds.X + ColoredHouseWidth, RedHouseRender.HouseBounds.Y + ColoredHouseHeight,
                                                        RedHouseRender.HouseBounds.Width - 2 * ColoredHouseWidth, RedHouseRender.HouseBounds.Height - 2 * ColoredHouseHeight);

            YellowHouseRender.HouseBounds = new RectangleF(_squares[8].Bounds.X, _squares[0].Bounds.Y, SquareWidth * 6, SquareHeight * 6);
            YellowHouseRender.WhiteBounds = new RectangleF(YellowHouseRender.HouseBounds.X + ColoredHouseWidth, YellowHouseRender.HouseBounds.Y + ColoredHouseHeight,
                                                        YellowHouseRender.HouseBounds.Width - 2 * ColoredHouseWidth, YellowHouseRender.HouseBounds.Height - 2 * ColoredHouseHeight);

            // Green and blue are placed below, by reusing the X of yellow and red. Because of
            // this, the red and yellow houses must be set first.
            GreenHouseRender.HouseBounds = new RectangleF(YellowHouseRender.HouseBounds.X, _squares[21].Bounds.Y, SquareWidth * 6, SquareHeight * 6);
            GreenHouseRender.WhiteBounds = new RectangleF(GreenHouseRender.HouseBounds.X + ColoredHouseWidth, GreenHouseRender.HouseBounds.Y + ColoredHouseHeight,
                                                        GreenHouseRender.HouseBounds.Width - 2 * ColoredHouseWidth, GreenHouseRender.HouseBounds.Height - 2 * ColoredHouseHeight);

            BlueHouseRender.HouseBounds = new RectangleF(RedHouseRender.HouseBounds.X, GreenHouseRender.HouseBounds.Y, SquareWidth * 6, SquareHeight * 6);
            BlueHouseRender.WhiteBounds = new RectangleF(BlueHouseRender.HouseBounds.X + ColoredHouseWidth, BlueHouseRender.HouseBounds.Y + ColoredHouseHeight,
                                                        BlueHouseRender.HouseBounds.Width - 2 * ColoredHouseWidth, BlueHouseRender.HouseBounds.Height - 2 * ColoredHouseHeight);

            #endregion container

            #region goals
            // The goal areas take their corner from track and home squares and are 1.5 by 3 or 3
            // by 1.5 squares, so they depend on the loop above having run first.
            RedGoalRender.GoalBounds = new RectangleF(_squares[51].Bounds.X, _squares[46].Bounds.Y, SquareWidth * (3 / 2F), SquareHeight * 3);
            YellowGoalRender.GoalBounds = new RectangleF(_squares[51].Bounds.X, _squares[46].Bounds.Y, SquareWidth * 3, SquareHeight * (3 / 2F));
            GreenGoalRender.GoalBounds = new RectangleF(_squares[56].Bounds.X + SquareWidth * (1 / 2F), _squares[13].Bounds.Y, SquareWidth * (3 / 2F), SquareHeight * 3);
            BlueGoalRender.GoalBounds = new RectangleF(_squares[33].Bounds.X, _squares[74].Bounds.Y + SquareHeight * (1 / 2F), SquareWidth * 3, SquareHeight * (3 / 2F));
            #endregion goals

            #region Pieces
            // Each piece gets the bounds of the square it is on, made smaller by that square's
            // padding. A piece whose Square.Number is outside _squares would throw here.
            foreach (PieceRender pieceRender in _pieces)
            {
                SquareRender squareRender = _squares[pieceRender.Piece.Square.Number];

                pieceRender.PieceBounds = squareRender.Bounds;
                RectangleF pRect = pieceRender.PieceBounds;
                // The padding size is taken away from the size, then the left and top padding are
                // added to the position, so the piece sits inside the padded area of its square.
                pRect.Size -= squareRender.Padding.Size;
                PointF pLocation = pRect.Location;
                pLocation.X += squareRender.Padding.Left;
                pLocation.Y += squareRender.Padding.Top;
                pRect.Location = pLocation;
                pieceRender.PieceBounds = pRect;
            }
            #endregion Pieces
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Boards mouse click. Used to find if a player has clicked on a <see cref="MoveablePiece"/> and activate that <see cref="Piece"/> and move it
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">MouseEventArgs of the mouse event</param>
        private void Board_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click can move a piece. The first piece on the clicked square that is
            // found in _board.MoveablePieces is moved, and one click never moves more than one
            // piece.
            if (e.Button == MouseButtons.Left)
            {
                Square square = GetSquareAt(new PointF(e.X, e.Y));
                if (square != null && square.Pieces.Count > 0)
                {
                    foreach (Piece piece in square.Pieces)
                    {
                        foreach (MoveablePiece moveablePiece in _board.MoveablePieces)
                        {
                            if (moveablePiece.Piece == piece)
                            {
                                // _game is set only by the Game property, StartNewGame or
                                // SetGameModel, and a board made by the default constructor has
                                // none, so it is null until one of these sets it.
                                _game.MovePiece(moveablePiece);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="Model.Square"/> at the specified point
        /// </summary>
        /// <param name="point"></param>
        /// <returns><see cref="Model.Square"/> at the specified point, otherwise <see langword="null"/></returns>
        private Square GetSquareAt(PointF point)
        {
            // This returns the first square whose bounds hold the point. The goal squares are not
            // drawn but can still be clicked.
            for (int i = 0; i < _squares.Count; i++)
            {
                RectangleF rect = _squares[i].Bounds;
                if (rect.Contains(point))
                    return _squares[i].Square;
            }
            return null;
        }
        #endregion
    }
}
