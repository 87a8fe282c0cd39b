/*
 * Skins a borderless form by tracking mouse state for the form and four caption buttons. The
 * caption buttons' rectangles come from virtual properties that derived classes override, and the
 * derived class paints everything. Mouse down either marks the button under the pointer as pressed
 * or, on the caption strip, starts a drag with mouse capture. Mouse move then relocates the form
 * by the screen-space delta. Mouse up ends any drag and runs a button's action only if that button
 * was pressed and the release lands inside it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Borderless form base for skinned forms (MyForm): keeps the mouse state of the form and of
    /// its four caption buttons (minimise, maximise, system menu, close), whose rectangles the
    /// derived class supplies, runs the buttons, and moves the form when the caption is dragged.
    /// The derived class paints everything.
    /// </summary>
    public class FormBase : Form
    {
        private EMouseState _mouseState = EMouseState.Normal;
        private EMouseState _miniMouseState = EMouseState.Normal;
        private EMouseState _maxMouseState = EMouseState.Normal;
        private EMouseState _sysBtnMouseState = EMouseState.Normal;
        private EMouseState _closeMouseState = EMouseState.Normal;
        private Color _textColor = Color.White;
        private bool _hasBoard = true;
        private bool _mouseMode;
        private int _captionHeight = 30;
        private Point _moveStart;
        private Point _formStart;

        /// <summary>Back image, stretched over the whole form by the derived painter.</summary>
        protected Image _backImage = null;

        public FormBase()
        {
            // ResizeRedraw repaints the whole form on every resize, and UserPaint leaves all
            // drawing to OnPaint in the derived class.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        }

        protected virtual Rectangle MaxRect
        {
            // Rectangle.Empty contains no point, so with these defaults no button is ever hit, and
            // every left press in the caption starts a drag.
            get { return Rectangle.Empty; }
        }

        protected virtual Rectangle MiniRect
        {
            get { return Rectangle.Empty; }
        }

        protected virtual Rectangle SysBtnRect
        {
            get { return Rectangle.Empty; }
        }

        protected virtual Rectangle CloseRect
        {
            get { return Rectangle.Empty; }
        }

        /// <summary>State of the form itself: MouseOver while the pointer is inside, MouseDown while a button is held, UnEnable when disabled.</summary>
        [Browsable(false)]
        public EMouseState MouseState
        {
            get { return Enabled ? _mouseState : EMouseState.UnEnable; }
        }

        [Browsable(false)]
        public EMouseState MiniMouseState
        {
            // Hiding the box reports UnEnable even if the stored state still says MouseOver or
            // MouseDown.
            get { return MinimizeBox && Enabled ? _miniMouseState : EMouseState.UnEnable; }
        }

        [Browsable(false)]
        public EMouseState MaxMouseState
        {
            get { return MaximizeBox && Enabled ? _maxMouseState : EMouseState.UnEnable; }
        }

        [Browsable(false)]
        public EMouseState SysBtnMouseState
        {
            get { return ControlBox && Enabled ? _sysBtnMouseState : EMouseState.UnEnable; }
        }

        [Browsable(false)]
        public EMouseState CloseMouseState
        {
            get { return ControlBox && Enabled ? _closeMouseState : EMouseState.UnEnable; }
        }

        /// <summary>Caption shown by the painter: the form's Text.</summary>
        [Browsable(false)]
        public string CaptionText
        {
            get { return Text; }
        }

        [Category("附加属性"), Description("标题文字颜色")]
        public Color TextColor
        {
            get { return _textColor; }
            set
            {
                _textColor = value;
                Invalidate();
            }
        }

        [Category("附加属性"), Description("背景图片")]
        public Image BackImage
        {
            get { return _backImage; }
            set
            {
                _backImage = value;
                Invalidate();
            }
        }

        [Category("附加属性"), DefaultValue(true), Description("是否绘制边框")]
        public bool HasBoard
        {
            get { return _hasBoard; }
            set
            {
                _hasBoard = value;
                Invalidate();
            }
        }

        /// <summary>True while the form is being dragged by its caption.</summary>
        [Browsable(false)]
        public bool MouseMode
        {
            get { return _mouseMode; }
        }

        /// <summary>Height of the strip at the top that drags the form.</summary>
        [Category("附加属性"), DefaultValue(30), Description("标题栏高度")]
        public int CaptionHeight
        {
            get { return _captionHeight; }
            // No check is applied here; a value of zero or less means no press inside the client
            // area starts a drag.
            set { _captionHeight = value; }
        }

        private void SetButtonStates(Point pt, EMouseState inside)
        {
            // Each button is judged on its own, so overlapping rectangles would all take the given
            // state.
            _miniMouseState = MiniRect.Contains(pt) ? inside : EMouseState.Normal;
            _maxMouseState = MaxRect.Contains(pt) ? inside : EMouseState.Normal;
            _sysBtnMouseState = SysBtnRect.Contains(pt) ? inside : EMouseState.Normal;
            _closeMouseState = CloseRect.Contains(pt) ? inside : EMouseState.Normal;
        }

        private bool OnButton(Point pt)
        {
            return MiniRect.Contains(pt) || MaxRect.Contains(pt) || SysBtnRect.Contains(pt) || CloseRect.Contains(pt);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _mouseState = EMouseState.MouseOver;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouseState = EMouseState.Normal;
            // All four buttons return to Normal, as long as no rectangle reaches (-100, -100).
            SetButtonStates(new Point(-100, -100), EMouseState.Normal);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _mouseState = EMouseState.MouseDown;
            SetButtonStates(e.Location, EMouseState.MouseDown);
            // Drags start only with the left button, above CaptionHeight, off every button, and
            // while the window is neither maximised nor minimised.
            if (e.Button == MouseButtons.Left && e.Y < _captionHeight && !OnButton(e.Location) && WindowState == FormWindowState.Normal)
            {
                _mouseMode = true;
                // Screen coordinates are used because client coordinates shift as the form itself
                // moves.
                _moveStart = Control.MousePosition;
                _formStart = Location;
                Capture = true;
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_mouseMode)
            {
                Point now = Control.MousePosition;
                // For example, a form at (100, 50) pressed at screen (300, 60) with the pointer
                // now at (320, 75) moves to (120, 65).
                Location = new Point(_formStart.X + now.X - _moveStart.X, _formStart.Y + now.Y - _moveStart.Y);
                return;
            }
            // A left-button move marks the button under the pointer as MouseDown, so a press that
            // slides onto a button and is released there still counts as a click on it.
            EMouseState inside = e.Button == MouseButtons.Left ? EMouseState.MouseDown : EMouseState.MouseOver;
            EMouseState mini = _miniMouseState, max = _maxMouseState, sys = _sysBtnMouseState, close = _closeMouseState;
            SetButtonStates(e.Location, inside);
            // Repaints only when some button's state changed, not on every move.
            if (mini != _miniMouseState || max != _maxMouseState || sys != _sysBtnMouseState || close != _closeMouseState)
            {
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The drag flag is read before it is cleared, so the release that ends a drag is not
            // also treated as a click.
            bool moved = _mouseMode;
            _mouseMode = false;
            Capture = false;
            _mouseState = ClientRectangle.Contains(e.Location) ? EMouseState.MouseOver : EMouseState.Normal;
            // These checks must run before SetButtonStates below overwrites the MouseDown states
            // with MouseOver.
            bool mini = _miniMouseState == EMouseState.MouseDown && MiniRect.Contains(e.Location) && MinimizeBox;
            bool max = _maxMouseState == EMouseState.MouseDown && MaxRect.Contains(e.Location) && MaximizeBox;
            bool sys = _sysBtnMouseState == EMouseState.MouseDown && SysBtnRect.Contains(e.Location) && ControlBox;
            bool close = _closeMouseState == EMouseState.MouseDown && CloseRect.Contains(e.Location) && ControlBox;
            SetButtonStates(e.Location, EMouseState.MouseOver);
            Invalidate();
            // Releasing after a drag, or with a button other than left, changes no window state.
            if (moved || e.Button != MouseButtons.Left)
            {
                return;
            }
            if (mini)
            {
                WindowState = FormWindowState.Minimized;
            }
            else if (max)
            {
                // Toggles between Maximized and Normal on each click.
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
            else if (sys && ContextMenuStrip != null)
            {
                Rectangle r = SysBtnRect;
                // The system button does nothing without an assigned ContextMenuStrip; the menu
                // opens at the button's bottom-left corner in client coordinates.
                ContextMenuStrip.Show(this, new Point(r.Left, r.Bottom));
            }
            else if (close)
            {
                Close();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Enabled feeds every state getter, so the form repaints to show or clear UnEnable.
            Invalidate();
        }
    }
}
