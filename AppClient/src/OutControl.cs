/*
 * Shows a row of five image buttons (mute, gain, phase, delay, limit) joined by short lines, with
 * a caption drawn to the right of the row. Numeric editors for gain, delay and limit sit inside
 * their buttons. Mouse presses on mute or phase and edits in any of the three editors record which
 * kind of value changed in ValueType, then raise ValueChanged, so a subscriber reads ValueType
 * together with the Mute, Phase, Gain, Delay or Limit properties. Layout is recomputed by Initi
 * whenever the size, spacing or caption width changes. OnPaint draws the connectors, optional tip
 * labels and the caption into an off-screen bitmap. Tip labels can be saved and restored as one
 * "name|text;" string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// Layout and painting find the buttons by their position in Controls, so the child order set
    /// up in InitializeComponent and the constructor must be kept.
    /// </summary>
    public class OutControl : PictureBox, IText
    {
        #region 成员变量

        private ValueButton btn_Mute;
        private ValueButton btn_Limit;
        private ValueButton btn_Delay;
        private ValueButton btn_Phase;
        private ValueButton btn_Gain;
        private MyUpDownText txt_Gain;
        private MyUpDownText txt_Delay;
        private MyUpDownText txt_Limit;
        private IContainer components = null;

        /// <summary>
        /// Maps each child control name to the tip label drawn above it. Keys are fixed in the
        /// constructor; SetLableText only replaces values.
        /// </summary>
        private Dictionary<string, string> _textList = new Dictionary<string, string>();
        /// <summary>
        /// Stored as it was last set or clicked. Only the setter pushes it to the button, so a
        /// click updates this field without touching the button from here.
        /// </summary>
        private byte _mute = 0;
        private byte _phase = 1;
        public enum ChangeType
        {
            Gain,
            Delay,
            Limit,
        }
        private ChangeType _valueType = ChangeType.Gain;
        /// <summary>
        /// Horizontal gap in pixels between adjacent buttons; the connector lines span exactly this
        /// gap.
        /// </summary>
        private int _space = 15;
        /// <summary>
        /// Width in pixels of the strip right of the last button where Text is centered.
        /// </summary>
        private int _textOffset = 50;
        private bool _showDelay = false;
        /// <summary>
        /// -1 means no link group. Any other value is looked up in ControlMess when painting the
        /// caption.
        /// </summary>
        private int _linkNo = -1;
        private Font _textFont = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        private Font _tipFont = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        private bool _showTipText = false;
        private byte _delayBypass = 0;
        private uint _limitBypass = 0;

        /// <summary>
        /// Raised after a button press or editor change; read ValueType to learn which value the
        /// event concerns.
        /// </summary>
        [Description("Value改变事件"), Category("附加属性")]
        public event EventHandler ValueChanged;

        #endregion

        #region 构造函数

        public OutControl()
        {
            // InitializeComponent must run first, because the loop below and the editor placement
            // need the child controls to exist.
            InitializeComponent();
            FormBase.LoadStyle(this,this.GetType().Name);
            foreach(Control c in this.Controls)
            {
                // Replace strips only "btn_", so btn_Mute gets "MUTE" while an editor such as
                // txt_Gain gets "TXT_GAIN". Those editor entries stay in the map after the editors
                // move into their buttons.
                _textList.Add(c.Name,c.Name.Replace("btn_","").ToUpper());
            }

            // Centers the editor inside its button, nudged 1 px down. With a 54x19 button and a
            // 50x14 editor, Top = (19-14)/2+1 = 3 and Left = (54-50)/2 = 2.
            txt_Gain.Top = (btn_Gain.Height - txt_Gain.Height) / 2 + 1;
            txt_Gain.Left = (btn_Gain.Width - txt_Gain.Width) / 2;
            // Giving the editor a new parent removes it from this.Controls, leaving only the five
            // buttons there for Initi and OnPaint.
            btn_Gain.Controls.Add(txt_Gain);
            txt_Gain.Places = 1;

            txt_Delay.Top = (btn_Delay.Height - txt_Delay.Height) / 2 + 1;
            txt_Delay.Left = (btn_Delay.Width - txt_Delay.Width) / 2;
            btn_Delay.Controls.Add(txt_Delay);
            txt_Delay.Places = 2;

            txt_Limit.Top = (btn_Limit.Height - txt_Limit.Height) / 2 + 1;
            txt_Limit.Left = (btn_Limit.Width - txt_Limit.Width) / 2;
            btn_Limit.Controls.Add(txt_Limit);
            txt_Limit.Places = 0;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 静音.  1为静音 0为不静音
        /// </summary>
        public byte Mute
        {
            get { return _mute; }
            set
            {
                _mute = value;
                // Any nonzero value selects the button; only 0 clears it.
                this.btn_Mute.Selected = _mute == 0 ? false : true;
            }
        }
        /// <summary>
        /// 相位. 0为180 1为0
        /// </summary>
        public byte Phase
        {
            get { return _phase; }
            set
            {
                _phase = value;
                // Inverted from Mute: 1 leaves the button unselected and any other value selects
                // it.
                this.btn_Phase.Selected = _phase == 1 ? false : true;
            }
        }
        /// <summary>
        /// No copy is kept here; the value lives in the embedded editor, whose designer range is
        /// -60 to 0.
        /// </summary>
        public float Gain
        {
            get { return this.txt_Gain.Value; }
            set { this.txt_Gain.Value = value; }
        }
        public float Delay
        {
            get { return this.txt_Delay.Value; }
            set { this.txt_Delay.Value = value; }
        }
        public float Limit
        {
            // The editor's designer range is -90 to 21 with step 1.
            get { return this.txt_Limit.Value; }
            set { this.txt_Limit.Value = value; }
        }
        /// <summary>
        /// 操作的对象
        /// </summary>
        public ChangeType ValueType
        {
            // Mute and phase clicks also set this to Gain, so Gain is reported both for gain edits
            // and for those two buttons.
            get { return _valueType; }
        }
        public int Space
        {
            get
            {
                return _space;
            }
            set
            {
                _space = value;
                // Re-lays the buttons and resizes the control, because Initi derives the total
                // width from the spacing.
                Initi();
            }
        }
        public int TextOffset
        {
            get
            {
                return _textOffset;
            }
            set
            {
                _textOffset = value;
                this.Initi();
            }
        }
        public bool ShowDelay
        {
            get { return _showDelay; }
            set
            {
                _showDelay = value;
                Initi();
            }
        }
        public int LinkNo
        {
            get
            {
                return _linkNo;
            }
            set
            {
                // Only stored; it takes effect at the next repaint.
                this._linkNo = value;
            }
        }
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
       Category("Appearance"), Description("The text associated with the control.")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        public Font TextFont
        {
            get
            {
                return _textFont;
            }
            set
            {
                _textFont = value;
                this.Invalidate(false);
            }
        }
        public Font TipFont
        {
            get
            {
                return _tipFont;
            }
            set
            {
                _tipFont = value;
                this.Invalidate(false);
            }
        }
        public bool ShowTipText
        {
            get
            {
                return this._showTipText;
            }
            set
            {
                _showTipText = value;
                this.Invalidate(false);
            }
        }
        /// <summary>
        /// 压限最大值
        /// </summary>
        [Description("压限最大值"), Category("附加属性")]
        public float ThrdMaxValue
        {
            // Passes straight through to the limit editor's bounds; the gain and delay bound
            // properties below do the same for their editors.
            get { return txt_Limit.MaxValue; }
            set { txt_Limit.MaxValue = value; }
        }

        /// <summary>
        /// 压限最小值
        /// </summary>
        [Description("压限最小值"), Category("附加属性")]
        public float ThdMinValue
        {
            get { return txt_Limit.MinValue; }
            set { txt_Limit.MinValue = value; }
        }

        /// <summary>
        /// 增益最大值
        /// </summary>
        [Description("增益最大值"), Category("附加属性")]
        public float GainMaxValue
        {
            get { return txt_Gain.MaxValue; }
            set { txt_Gain.MaxValue = value; }
        }

        /// <summary>
        /// 增益最小值
        /// </summary>
        [Description("增益最小值"), Category("附加属性")]
        public float GainMinValue
        {
            get { return txt_Gain.MinValue; }
            set { txt_Gain.MinValue = value; }
        }

        /// <summary>
        /// 延时最大值
        /// </summary>
        [Description("延时最大值"), Category("附加属性")]
        public float DelayMaxValue
        {
            get { return txt_Delay.MaxValue; }
            set { txt_Delay.MaxValue = value; }
        }

        /// <summary>
        /// 延时最小值
        /// </summary>
        [Description("延时最小值"), Category("附加属性")]
        public float DelayMinValue
        {
            get { return txt_Delay.MinValue; }
            set { txt_Delay.MinValue = value; }
        }
        public int ItemHeight
        {
            // All five buttons share the 54x19 designer size, so the gain button's height stands
            // for every item.
            get { return btn_Gain.Height; }
        }
        public byte DelayBypass
        {
            get { return _delayBypass; }
            set
            {
                _delayBypass = value;
                // Only the value 1 disables the delay editor; every other value enables it.
                // LimitBypass below follows the same rule.
                this.txt_Delay.Enabled = _delayBypass == 1 ? false : true;
            }
        }
        public uint LimitBypass
        {
            get { return _limitBypass; }
            set
            {
                _limitBypass = value;
                this.txt_Limit.Enabled = _limitBypass == 1 ? false : true;
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Needs at least five children in Controls, or the indexing throws. Each button is placed
        /// at i*(width+_space) and bottom-aligned, and the control's width becomes the row plus
        /// _textOffset. For 54-pixel buttons with space 15 and offset 50, the last pass gives 50 +
        /// 69*4 + 54 = 380.
        /// </summary>
        private void Initi()
        {
            int textWidth = _textOffset;
            int count=5;
            for (int i = 0; i < count; i++)
            {
                Control c = this.Controls[i];
                c.Left = c.Width * i + _space * i;
                c.Top = this.Height - c.Height;
                textWidth = _textOffset + (c.Width + _space) * i + c.Width;
            }
            // Changing Width raises OnSizeChanged, which calls Initi again. That second pass
            // computes the same width, so the size does not change again.
            this.Width = textWidth;
            this.Invalidate(false);
        }
        /// <summary>
        /// Maps the sending editor's name to a ChangeType before forwarding the event. A name not
        /// listed leaves ValueType unchanged.
        /// </summary>
        private void txt_ValueChanged(object sender, EventArgs e)
        {
            MyUpDownText b = sender as MyUpDownText;
            switch (b.Name)
            {
                case "txt_Gain":
                    this._valueType = ChangeType.Gain;
                    break;
                case "txt_Delay":
                    this._valueType = ChangeType.Delay;
                    break;
                case "txt_Limit":
                    this._valueType = ChangeType.Limit;
                    break;
            }
            if (ValueChanged == null) return;
            ValueChanged(this, e);
        }
        /// <summary>
        /// Selected is read as it stands when this handler runs and inverted: a selected mute
        /// button gives _mute 0, a selected phase button gives _phase 1. Other buttons fall through
        /// and still raise ValueChanged.
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            ValueButton b = sender as ValueButton;
            switch (b.Name)
            {
                case "btn_Mute":
                    this._mute = b.Selected ? (byte)0 : (byte)1;
                    this._valueType = ChangeType.Gain;
                    break;
                case "btn_Phase":
                    this._phase = b.Selected ? (byte)1 : (byte)0;
                    this._valueType = ChangeType.Gain;
                    break;
            }
            if (ValueChanged == null) return;
            ValueChanged(this, e);
        }
        /// <summary>
        /// Off-screen buffer reused across paints and rebuilt only when the control's size changes.
        /// </summary>
        Bitmap bmpBuff=null;
        Graphics grpBuff=null;
        protected override void OnPaint(PaintEventArgs e)
        {
            #region 缓冲
            if (bmpBuff != null)
            {
                // A size mismatch disposes the old buffer so a new one matching Width and Height
                // is created below.
                if (bmpBuff.Width != this.Width || bmpBuff.Height != this.Height)
                {
                    grpBuff.Dispose();
                    bmpBuff.Dispose();
                    bmpBuff = null;
                }
            }
            if (bmpBuff == null)
            {
                bmpBuff = new Bitmap(this.Width, this.Height);
                grpBuff = Graphics.FromImage(bmpBuff);
            }

            // Clearing to transparent keeps earlier frames from showing through when items move.
            grpBuff.Clear(Color.Transparent);

            #endregion
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.FromArgb(145, 145, 145), 1.0F);

            Color color = Color.FromArgb(150, SystemColors.WindowText);
            Color outlineColor = Color.FromArgb(80, SystemColors.WindowText);

            // The style is fetched on each paint. A TextColor entry overrides the caption, tip and
            // connector colors together.
            AppStyleCfg c = AppStyleCfg.GetAppStyle(AppCommon.ProName, "OutControl");

            if (c.AttributeMap.ContainsKey("TextColor"))
            {
                outlineColor = AppStyleCfg.ToColor(c.AttributeMap["TextColor"]);
                color = AppStyleCfg.ToColor(c.AttributeMap["TextColor"]);
                pen.Color = AppStyleCfg.ToColor(c.AttributeMap["TextColor"]);
            }


            if (string.IsNullOrEmpty(this.Text) == false)
            {
                SizeF sf = grpBuff.MeasureString(this.Text, this._textFont);
                // Centers the caption in the rightmost _textOffset pixels. With Width 380, offset
                // 50 and a caption 30 wide, tx = 380-50+(50-30)/2 = 340.
                float tx = this.Width-_textOffset+(_textOffset - sf.Width) / 2;
                SolidBrush sbTextBrush = null;
                if (LinkNo > -1)
                {
                    // A linked control with a ColorLockImage entry gets a group-colored box, 1 px
                    // larger on each side, with white text. A link number without an entry falls
                    // back to the normal color at the null check below.
                    if (ControlMess.ColorLockImage.ContainsKey(LinkNo))
                    {
                        using (SolidBrush sb = new SolidBrush(ControlMess.GroupColor[LinkNo]))
                        {
                            grpBuff.FillRectangle(sb, new System.Drawing.RectangleF(tx - 1, this.Height - sf.Height - 1, sf.Width + 2, sf.Height + 2));
                        }
                        sbTextBrush = new SolidBrush(Color.White);
                    }
                }
                else
                {
                    sbTextBrush = new SolidBrush(color);
                }
                if (sbTextBrush == null)
                {
                    sbTextBrush = new SolidBrush(color);
                }
                grpBuff.DrawString(this.Text, _textFont, sbTextBrush, tx, this.Height - sf.Height);
                sbTextBrush.Dispose();
            }

            // Walks only the children left after the constructor, meaning the five buttons. A
            // connector is drawn after each button except the last.
            for (int i = 0; i <this.Controls.Count; i++)
            {
                Control c1 = this.Controls[i];
                if (i < this.Controls.Count - 1)
                {
                    // The line is drawn at the button's vertical middle. With Height 27 and button
                    // height 19, y = 27 - 9 - 1 = 17.
                    grpBuff.DrawLine(pen, c1.Right, this.Height - btn_Mute.Height / 2 - 1, c1.Right + _space, this.Height - btn_Mute.Height / 2 - 1);
                }

                if (_showTipText)
                {
                    // Throws if a child's name has no entry in _textList; every name present at
                    // construction has one.
                    string tipText = _textList[c1.Name];
                    SizeF tipSize = grpBuff.MeasureString(tipText, _tipFont);

                    SolidBrush sbOutlineBrush = new SolidBrush(outlineColor);
                    // Centers the tip horizontally over its button and vertically in the strip
                    // above it, which is c1.Top tall.
                    grpBuff.DrawString(tipText, _tipFont, sbOutlineBrush, c1.Left + (c1.Width - tipSize.Width) / 2, (c1.Top - tipSize.Height) / 2);
                }
   
            }
            g.DrawImage(bmpBuff, 0, 0);

            pen.Dispose();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps button positions and the derived width in step with any resize, including the
            // one made by the designer code.
            Initi();
        }

        /// <summary>
        /// 获取标签描述
        /// </summary>
        /// <returns></returns>
        public string GetLableText()
        {
            // Produces "name|text;name|text" in dictionary order, including the editor entries. A
            // label containing ';' or '|' is split apart when read back by SetLableText.
            string text = "";
            foreach (string s in _textList.Keys)
            {
                text = text + s + "|" + this._textList[s] + ";";
            }
            return text.TrimEnd(';');
        }
        /// <summary>
        /// 设置标签描述
        /// </summary>
        /// <param name="NameAndTexts">元素名称</param>
        public void SetLableText(string NameAndTexts)
        {
           
            try
            {
                // Each ';'-separated entry must have at least a name and text. Parts after the
                // second '|' are ignored, unknown names are skipped, and any exception is
                // swallowed, leaving the labels already applied.
                if (string.IsNullOrEmpty(NameAndTexts)) return;
                string[] Keys = NameAndTexts.Split(';');
                for (int i = 0; i < Keys.Length; i++)
                {
                    string[] nameAndText = Keys[i].Split('|');
                    if (nameAndText.Length < 2)
                    {
                        continue;
                    }
                    if (this._textList.ContainsKey(nameAndText[0]))
                    {
                        this._textList[nameAndText[0]] = nameAndText[1];
                    }
                }
                this.Invalidate(false);
            }
            catch
            {
            }
        }
        #endregion

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Controls.Add order fixes child indexes. Once the constructor moves the three editors
        /// out, the order is gain, phase, delay, limit, mute, and Initi lays them out left to right
        /// in that order. Only mute and phase get the mouse-down handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OutControl));
            this.txt_Gain = new MyUpDownText();
            this.txt_Delay = new MyUpDownText();
            this.txt_Limit = new MyUpDownText();
            this.btn_Mute = new ValueButton();
            this.btn_Gain = new ValueButton();
            this.btn_Phase = new ValueButton();
            this.btn_Delay = new ValueButton();
            this.btn_Limit = new ValueButton();
            ((ISupportInitialize)(this.btn_Mute)).BeginInit();
            ((ISupportInitialize)(this.btn_Gain)).BeginInit();
            ((ISupportInitialize)(this.btn_Phase)).BeginInit();
            ((ISupportInitialize)(this.btn_Delay)).BeginInit();
            ((ISupportInitialize)(this.btn_Limit)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_Gain
            // 
            this.txt_Gain.BackColor = SystemColors.Control;
            this.txt_Gain.BorderImage = ((Image)(resources.GetObject("txt_Gain.BorderImage")));
            this.txt_Gain.DisableBorderImage = ((Image)(resources.GetObject("txt_Gain.DisableBorderImage")));
            this.txt_Gain.EnableBorderImage = ((Image)(resources.GetObject("txt_Gain.EnableBorderImage")));
            this.txt_Gain.Increment = 0.1F;
            this.txt_Gain.Location = new Point(108, 7);
            this.txt_Gain.MaxValue = 0F;
            this.txt_Gain.MinValue = -60F;
            this.txt_Gain.Name = "txt_Gain";
            this.txt_Gain.ReadOnly = false;
            this.txt_Gain.ShowBorder = false;
            this.txt_Gain.ShowDownButton = false;
            this.txt_Gain.Size = new Size(50, 14);
            this.txt_Gain.TabIndex = 3;
            this.txt_Gain.TextAlign = HorizontalAlignment.Center;
            this.txt_Gain.TextDisableBackColor = Color.Transparent;
            this.txt_Gain.Value = 0F;
            this.txt_Gain.ValueChanged += new EventHandler(this.txt_ValueChanged);
            // 
            // txt_Delay
            // 
            this.txt_Delay.BackColor = SystemColors.Control;
            this.txt_Delay.BorderImage = ((Image)(resources.GetObject("txt_Delay.BorderImage")));
            this.txt_Delay.DisableBorderImage = ((Image)(resources.GetObject("txt_Delay.DisableBorderImage")));
            this.txt_Delay.EnableBorderImage = ((Image)(resources.GetObject("txt_Delay.EnableBorderImage")));
            this.txt_Delay.Increment = 0.1F;
            this.txt_Delay.Location = new Point(247, 7);
            this.txt_Delay.MaxValue = 0F;
            this.txt_Delay.MinValue = -60F;
            this.txt_Delay.Name = "txt_Delay";
            this.txt_Delay.ReadOnly = false;
            this.txt_Delay.ShowBorder = false;
            this.txt_Delay.ShowDownButton = false;
            this.txt_Delay.Size = new Size(50, 14);
            this.txt_Delay.TabIndex = 8;
            this.txt_Delay.TextAlign = HorizontalAlignment.Center;
            this.txt_Delay.TextDisableBackColor = Color.Transparent;
            this.txt_Delay.Unit = "ms";
            this.txt_Delay.Value = 0F;
            this.txt_Delay.ValueChanged += new EventHandler(this.txt_ValueChanged);
            // 
            // txt_Limit
            // 
            this.txt_Limit.BackColor = SystemColors.Control;
            this.txt_Limit.BorderImage = ((Image)(resources.GetObject("txt_Limit.BorderImage")));
            this.txt_Limit.DisableBorderImage = ((Image)(resources.GetObject("txt_Limit.DisableBorderImage")));
            this.txt_Limit.EnableBorderImage = ((Image)(resources.GetObject("txt_Limit.EnableBorderImage")));
            this.txt_Limit.Increment = 1F;
            this.txt_Limit.Location = new Point(322, 7);
            this.txt_Limit.MaxValue = 21F;
            this.txt_Limit.MinValue = -90F;
            this.txt_Limit.Name = "txt_Limit";
            this.txt_Limit.ReadOnly = false;
            this.txt_Limit.ShowBorder = false;
            this.txt_Limit.ShowDownButton = false;
            this.txt_Limit.Size = new Size(50, 14);
            this.txt_Limit.TabIndex = 10;
            this.txt_Limit.TextAlign = HorizontalAlignment.Center;
            this.txt_Limit.TextDisableBackColor = Color.Transparent;
            this.txt_Limit.Unit = "dBu";
            this.txt_Limit.Value = 0F;
            this.txt_Limit.ValueChanged += new EventHandler(this.txt_ValueChanged);
            // 
            // btn_Mute
            // 
            this.btn_Mute.BackColor = Color.Transparent;
            this.btn_Mute.DialogResult = DialogResult.None;
            this.btn_Mute.EnableImage = null;
            this.btn_Mute.FontColor = SystemColors.ControlText;
            this.btn_Mute.MouseDownSelect = true;
            this.btn_Mute.Location = new Point(35, 4);
            this.btn_Mute.Name = "btn_Mute";
            this.btn_Mute.NormalHoverImage = ((Image)(resources.GetObject("btn_Mute.NormalHoverImage")));
            this.btn_Mute.NormalImage = ((Image)(resources.GetObject("btn_Mute.NormalImage")));
            this.btn_Mute.Selected = false;
            this.btn_Mute.SelectedImage = ((Image)(resources.GetObject("btn_Mute.SelectedImage")));
            this.btn_Mute.SelectHoverImage = ((Image)(resources.GetObject("btn_Mute.SelectHoverImage")));
            this.btn_Mute.Size = new Size(54, 19);
            this.btn_Mute.TabIndex = 0;
            this.btn_Mute.TabStop = false;
            this.btn_Mute.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_Mute.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            // 
            // btn_Gain
            // 
            this.btn_Gain.BackColor = Color.Transparent;
            this.btn_Gain.DialogResult = DialogResult.None;
            this.btn_Gain.EnableImage = null;
            this.btn_Gain.FontColor = SystemColors.ControlText;
            this.btn_Gain.Location = new Point(107, 4);
            this.btn_Gain.Name = "btn_Gain";
            this.btn_Gain.NormalHoverImage = ((Image)(resources.GetObject("btn_Gain.NormalHoverImage")));
            this.btn_Gain.NormalImage = ((Image)(resources.GetObject("btn_Gain.NormalImage")));
            this.btn_Gain.Selected = false;
            this.btn_Gain.SelectedImage = ((Image)(resources.GetObject("btn_Gain.SelectedImage")));
            this.btn_Gain.SelectHoverImage = ((Image)(resources.GetObject("btn_Gain.SelectHoverImage")));
            this.btn_Gain.Size = new Size(54, 19);
            this.btn_Gain.TabIndex = 1;
            this.btn_Gain.TabStop = false;
            this.btn_Gain.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_Phase
            // 
            this.btn_Phase.BackColor = Color.Transparent;
            this.btn_Phase.DialogResult = DialogResult.None;
            this.btn_Phase.EnableImage = null;
            this.btn_Phase.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_Phase.FontColor = SystemColors.ControlText;
            this.btn_Phase.MouseDownSelect = true;
            this.btn_Phase.Location = new Point(179, 4);
            this.btn_Phase.Name = "btn_Phase";
            this.btn_Phase.NormalHoverImage = ((Image)(resources.GetObject("btn_Phase.NormalHoverImage")));
            this.btn_Phase.NormalImage = ((Image)(resources.GetObject("btn_Phase.NormalImage")));
            this.btn_Phase.Selected = false;
            this.btn_Phase.SelectedImage = ((Image)(resources.GetObject("btn_Phase.SelectedImage")));
            this.btn_Phase.SelectHoverImage = ((Image)(resources.GetObject("btn_Phase.SelectHoverImage")));
            this.btn_Phase.Size = new Size(54, 19);
            this.btn_Phase.TabIndex = 6;
            this.btn_Phase.TabStop = false;
            this.btn_Phase.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_Phase.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            // 
            // btn_Delay
            // 
            this.btn_Delay.BackColor = Color.Transparent;
            this.btn_Delay.DialogResult = DialogResult.None;
            this.btn_Delay.EnableImage = null;
            this.btn_Delay.FontColor = SystemColors.ControlText;
            this.btn_Delay.Location = new Point(246, 4);
            this.btn_Delay.Name = "btn_Delay";
            this.btn_Delay.NormalHoverImage = ((Image)(resources.GetObject("btn_Delay.NormalHoverImage")));
            this.btn_Delay.NormalImage = ((Image)(resources.GetObject("btn_Delay.NormalImage")));
            this.btn_Delay.Selected = false;
            this.btn_Delay.SelectedImage = ((Image)(resources.GetObject("btn_Delay.SelectedImage")));
            this.btn_Delay.SelectHoverImage = ((Image)(resources.GetObject("btn_Delay.SelectHoverImage")));
            this.btn_Delay.Size = new Size(54, 19);
            this.btn_Delay.TabIndex = 7;
            this.btn_Delay.TabStop = false;
            this.btn_Delay.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_Limit
            // 
            this.btn_Limit.BackColor = Color.Transparent;
            this.btn_Limit.DialogResult = DialogResult.None;
            this.btn_Limit.EnableImage = null;
            this.btn_Limit.FontColor = SystemColors.ControlText;
            this.btn_Limit.Location = new Point(321, 4);
            this.btn_Limit.Name = "btn_Limit";
            this.btn_Limit.NormalHoverImage = ((Image)(resources.GetObject("btn_Limit.NormalHoverImage")));
            this.btn_Limit.NormalImage = ((Image)(resources.GetObject("btn_Limit.NormalImage")));
            this.btn_Limit.Selected = false;
            this.btn_Limit.SelectedImage = ((Image)(resources.GetObject("btn_Limit.SelectedImage")));
            this.btn_Limit.SelectHoverImage = ((Image)(resources.GetObject("btn_Limit.SelectHoverImage")));
            this.btn_Limit.Size = new Size(54, 19);
            this.btn_Limit.TabIndex = 9;
            this.btn_Limit.TabStop = false;
            this.btn_Limit.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // OutControl
            // 
            this.Controls.Add(this.txt_Limit);
            this.Controls.Add(this.txt_Delay);
            this.Controls.Add(this.txt_Gain);
            this.Controls.Add(this.btn_Gain);
            this.Controls.Add(this.btn_Phase);
            this.Controls.Add(this.btn_Delay);
            this.Controls.Add(this.btn_Limit);
            this.Controls.Add(this.btn_Mute);
            this.Size = new Size(385, 27);
            ((ISupportInitialize)(this.btn_Mute)).EndInit();
            ((ISupportInitialize)(this.btn_Gain)).EndInit();
            ((ISupportInitialize)(this.btn_Phase)).EndInit();
            ((ISupportInitialize)(this.btn_Delay)).EndInit();
            ((ISupportInitialize)(this.btn_Limit)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
