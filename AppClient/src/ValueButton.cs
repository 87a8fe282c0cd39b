/*
 * Shows one of several images on a picture box, chosen by the enabled, selected and hover state,
 * and draws its Text over the image. Every state change goes through RefreshImage, which picks the
 * image and repaints. A mouse down can flip Selected after the MouseDown event has run, and a
 * click can pass a DialogResult to the owning form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// 图片切换按钮：按正常、悬停、选中、选中悬停、禁用状态显示对应图片，图片上绘制文字
    /// </summary>
    public class ValueButton : PictureBox
    {
        private Image _normalImage = null;
        private Image _normalHoverImage = null;
        private Image _selectedImage = null;
        private Image _selectHoverImage = null;
        private Image _enableImage = null;
        private bool _selected = false;
        /// <summary>
        /// Set while the mouse is over the control; it only affects which image RefreshImage picks.
        /// </summary>
        private bool _hover = false;
        private bool _mouseDownSelect = false;
        private Color _fontColor = SystemColors.ControlText;
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        private DialogResult _dialogResult = DialogResult.None;

        public ValueButton()
        {
            // Allows a transparent BackColor.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("Appearance"), Description("Image to show when the button is not selected.")]
        public Image NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; RefreshImage(); }
        }

        [Category("Appearance"), Description("Image to show when the mouse is over the button that is not selected.")]
        public Image NormalHoverImage
        {
            get { return _normalHoverImage; }
            set { _normalHoverImage = value; RefreshImage(); }
        }

        [Category("Appearance"), Description("Image to show when the button is selected.")]
        public Image SelectedImage
        {
            get { return _selectedImage; }
            set { _selectedImage = value; RefreshImage(); }
        }

        [Category("Appearance"), Description("Image to show when the mouse is over the selected button.")]
        public Image SelectHoverImage
        {
            get { return _selectHoverImage; }
            set { _selectHoverImage = value; RefreshImage(); }
        }

        [Category("Appearance"), Description("Image to show when the button is disabled.")]
        public Image EnableImage
        {
            get { return _enableImage; }
            // Used only while Enabled is false.
            set { _enableImage = value; RefreshImage(); }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        [Category("Behavior")]
        public bool Selected
        {
            get { return _selected; }
            // Changing it redraws at once, but it raises no event of its own.
            set { _selected = value; RefreshImage(); }
        }

        /// <summary>
        /// 按下鼠标左键时切换选中状态（在 MouseDown 事件之后）
        /// </summary>
        [Category("Behavior")]
        public bool MouseDownSelect
        {
            get { return _mouseDownSelect; }
            // Read only in OnMouseDown.
            set { _mouseDownSelect = value; }
        }

        /// <summary>
        /// 文字颜色
        /// </summary>
        [Category("Appearance")]
        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; Invalidate(false); }
        }

        /// <summary>
        /// 文字对齐
        /// </summary>
        [Category("Appearance")]
        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; Invalidate(false); }
        }

        /// <summary>
        /// 单击时给所在窗体的返回值
        /// </summary>
        [Category("Behavior")]
        public DialogResult DialogResult
        {
            get { return _dialogResult; }
            // None leaves the form's DialogResult untouched.
            set { _dialogResult = value; }
        }

        /// <summary>
        /// PictureBox hides Text from the designer; this override brings it back and repaints when
        /// it changes.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(false); }
        }

        [Browsable(true)]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; Invalidate(false); }
        }

        private void RefreshImage()
        {
            Image img;
            // A disabled state with an image set wins over every other state. A disabled state
            // without one falls through to the selected or normal image.
            if (!Enabled && _enableImage != null)
                img = _enableImage;
            else if (_selected)
                img = (_hover && _selectHoverImage != null) ? _selectHoverImage : _selectedImage;
            else
                img = (_hover && _normalHoverImage != null) ? _normalHoverImage : _normalImage;
            // Assigns Image only when the choice differs, so a state change that keeps the same
            // image does not reset it.
            if (!object.ReferenceEquals(Image, img)) Image = img;
            Invalidate(false);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            // Refreshed before the base call, so MouseEnter handlers already see the hover image.
            RefreshImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            RefreshImage();
            base.OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // The image choice depends on Enabled, so it is picked again here.
            RefreshImage();
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Handlers see the state from before the click.
            base.OnMouseDown(e);
            // Toggles after the handlers run, so a handler that sets Selected = true leaves it
            // false afterwards.
            if (_mouseDownSelect && e.Button == MouseButtons.Left) Selected = !_selected;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Setting a form's DialogResult closes it when it was shown with ShowDialog.
            if (_dialogResult != DialogResult.None)
            {
                Form f = FindForm();
                // A button that is not on any form does nothing here.
                if (f != null) f.DialogResult = _dialogResult;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // Without text only the image is drawn.
            if (string.IsNullOrEmpty(Text)) return;
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis;
            // Maps each ContentAlignment to TextFormatFlags. MiddleCenter and any other value take
            // the centred default.
            switch (_textAlign)
            {
                case ContentAlignment.TopLeft: flags |= TextFormatFlags.Top | TextFormatFlags.Left; break;
                case ContentAlignment.TopCenter: flags |= TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: flags |= TextFormatFlags.Top | TextFormatFlags.Right; break;
                case ContentAlignment.MiddleLeft: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
                case ContentAlignment.MiddleRight: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
                case ContentAlignment.BottomLeft: flags |= TextFormatFlags.Bottom | TextFormatFlags.Left; break;
                case ContentAlignment.BottomCenter: flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.BottomRight: flags |= TextFormatFlags.Bottom | TextFormatFlags.Right; break;
                default: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
            }
            // Disabled text is gray whatever FontColor is.
            Color color = Enabled ? _fontColor : SystemColors.GrayText;
            // Text stays on one line and ends with an ellipsis when it is wider than the control.
            TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, color, flags);
        }
    }
}
