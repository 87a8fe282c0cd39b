namespace AppControl
{
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Data for one button; the control fills Rectangle during painting and changes MouseState as
    /// the mouse moves.
    /// </summary>
    public class ButtonItem
    {
        private bool _visible;
        private bool _enable;

        public ButtonItem()
        {
        }

        public string Name
        {
            get;
            set;
        }

        [DefaultValue("ButtonItem")]
        public string Text
        {
            get;
            set;
        }

        public Image Image
        {
            get;
            set;
        }

        /// <summary>
        /// Starts false because the backing field is never set by the constructor.
        /// </summary>
        public bool Visible
        {
            get => _visible;
            set => _visible = value;
        }

        public bool IsSelect
        {
            get;
            set;
        }

        /// <summary>
        /// Set on every paint, so hit testing uses the layout of the last drawn frame.
        /// </summary>
        internal Rectangle Rectangle
        {
            get;
            set;
        }

        internal ControlState MouseState
        {
            get;
            set;
        }

        /// <summary>
        /// Starts false, so a new item ignores the mouse until Enable is set to true.
        /// </summary>
        public bool Enable
        {
            get => _enable;
            set => _enable = value;
        }

        public object Tag
        {
            get;
            set;
        }
    }
}
