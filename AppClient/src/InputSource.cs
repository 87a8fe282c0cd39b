/*
 * Draws a column of named input boxes, joined by lines to one read-only text box that shows the
 * chosen audio source, and lets the user pick that source from a drop-down menu. The source list
 * maps display names to numeric values; SelectText, SelectValue and menu clicks all keep
 * _selectText, _selectValue and the text box in step with that map. Inilt sizes the control from
 * the number of input names and the box size and runs on every size change, while OnPaint draws
 * boxes and connecting lines from the same measurements. Only a menu click that picks a different
 * name raises SelectChanged.
 */
using AppControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AppClient
{
    public partial class InputSource : UserControl
    {


        #region 变量

        int _y_space = 15;                                      //垂直方向通道间距
        /// <summary>
        /// Length of each horizontal line leaving a box; the vertical line that gathers them sits
        /// this far right of the boxes, and Inilt reserves twice this width.
        /// </summary>
        int _x_space = 50;
        /// <summary>
        /// Extra height Inilt adds around the box stack; w_off / 2 is also the boxes' left indent
        /// and the text box's right indent.
        /// </summary>
        int h_off = 4;
        int w_off = 4;
        string[] _inputList = new string[] { "Input A", "Input B" };
        Size _textSize = new Size(100, 20);
        /// <summary>
        /// Name-to-value map listed in the drop-down; the constructor fills it with two entries.
        /// </summary>
        Dictionary<string, uint> _sourceList = new Dictionary<string, uint>();
        /// <summary>
        /// 当前选中改变时触发
        /// </summary>
        [Category("附加属性"), Description("选择项改变时触发")]
        public event EventHandler SelectChanged;
        #endregion

        #region 构造函数
        public InputSource()
        {
            InitializeComponent();
            _sourceList.Add("Analog", 0);
            _sourceList.Add("SPDIF", 1);
            // Applies the theme colours to the menu once at creation.
            SetColor();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 输入名称列表
        /// </summary>
        [Category("附加属性"), Description("输入名称列表")]
        public string[] InputList
        {
            get { return _inputList; }
            // Inilt resizes the control for the new name count, which also re-enters
            // OnSizeChanged, before the repaint is requested.
            set { _inputList = value; Inilt(); this.Invalidate(false); }
        }

        /// <summary>
        /// 通道名称框的大小
        /// </summary>
        [Category("附加属性"), Description("通道名称框的大小")]
        public Size TextSize
        {
            get { return _textSize; }
            // Only repaints; the control's size is recomputed by Inilt on the next size change or
            // InputList assignment.
            set { _textSize = value; this.Invalidate(false); }
        }

        /// <summary>
        /// 音源输入列表
        /// </summary>
        [Category("附加属性"), Description("音源输入列表")]
        public Dictionary<string, uint> SourceList
        {
            get { return _sourceList; }
            set {
                _sourceList = value;
                // An empty map is stored but leaves the current selection and text untouched.
                if (_sourceList.Count == 0) return;
                if (_sourceList.ContainsKey(_selectText))
                {
                    _selectValue = _sourceList[_selectText];
                    txt.Text = _selectText;
                }
                else
                { 
                    // If the previous selection is not in the new map, it falls back to the first
                    // pair the dictionary enumerates.
                    _selectText = _sourceList.First().Key;
                    _selectValue = _sourceList[_selectText];
                    txt.Text = _selectText;
                }
            }
        }

        string _selectText = "";
        /// <summary>
        /// 已选择的音源输入文本
        /// </summary>
        [Category("附加属性"), Description("已选择的音源输入文本")]
        public string SelectText {
            get { return _selectText; }
            set { 
                // Names not in the map are ignored silently; none of these setters raises
                // SelectChanged.
                if(!_sourceList.ContainsKey(value))return;
                _selectText = value;
                _selectValue = _sourceList[_selectText];
                txt.Text = _selectText;
            }
        }

        uint _selectValue = 0;
        /// <summary>
        /// 已选择的音源输入值，这里主要根据音源输入列表顺序算出
        /// </summary>
        [Category("附加属性"), Description("已选择的音源输入值，这里主要根据音源输入列表顺序算出")]
        public uint SelectValue
        {
            get { return _selectValue; }
            set
            {
                if(!_sourceList.ContainsValue(value))return;
                _selectValue = value;
                // When several names share a value, the first one enumerated is chosen.
                _selectText = _sourceList.First(d=>d.Value == value).Key;
                txt.Text = _selectText;
            }
        }

        BorderStyle _borderStyle = BorderStyle.None;
        /// <summary>
        /// 控件中的边框样式
        /// </summary>
        [Category("附加属性"), Description("控件中的边框样式")]
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                this.Invalidate();
            }
        }

        Font _textFont = new Font("Arial", 10.5F, FontStyle.Bold);
        /// <summary>
        /// 输入名称字体
        /// </summary>
        [Category("附加属性"), Description("输入名称字体"), DefaultValue(typeof(Font))]
        public Font TextFont
        {
            get { return _textFont; }
            // No Invalidate here; the new font shows at the next repaint.
            set { _textFont = value; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void Inilt()
        {
            // An empty name list still lays out two slots, matching OnPaint.
            int origHeightOfText = 2;
            if (_inputList.Length != 0)
            {
                origHeightOfText = _inputList.Length;
            }
            // With defaults: 20 * 2 + 15 * 1 + 4 = 59 high; the next line gives 100 + 50 * 2 + 117
            // = 317 wide.
            int newHeight = _textSize.Height * origHeightOfText+ _y_space * (origHeightOfText - 1) + h_off;
            // Setting Height and Width re-enters OnSizeChanged and Inilt, but the second pass
            // yields the same values.
            this.Height = newHeight;
            this.Width = _textSize.Width + _x_space * 2 + txt.Width;
            txt.Top = (this.Height - txt.Height)/2;
            // In that example the text box top is (59 - 24) / 2 = 17 and its left is 317 - 117 - 2
            // = 198.
            txt.Left = this.Width - txt.Width - w_off / 2;
        }
        #endregion
        #region 重写方法
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Inilt();
        }

        /// <summary>
        /// 画輸入控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Color baseColor = ControlMess.AppColor;                  //APP的基础颜色
            int origHeightOfText = 2;
            if (_inputList.Length != 0)
            {
                origHeightOfText = _inputList.Length;
            }
            // Centres the box stack vertically; with height 59 it is (59 - 55) / 2 = 2, so the
            // h_off margin is split top and bottom.
            int vspace = (this.Height - (_textSize.Height * origHeightOfText + _y_space * (origHeightOfText - 1))) / 2;
            Brush brush = new SolidBrush(baseColor);    //画笔
            Brush fbrush = new SolidBrush(ControlMess.TextColor);    //画笔
            Pen pen = new Pen(baseColor, 2);                        //画笔
            StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox);
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            for (int i = 0; i < origHeightOfText; i++)
            {
                // With default sizes, box i sits at x 2 and y 2 + 35 * i, giving tops 2 and 37.
                Rectangle rect = new Rectangle(new Point(w_off / 2, vspace + (_textSize.Height + _y_space) * i), _textSize);
                g.FillRectangle(brush, rect);
                g.DrawLine(pen , rect.Right, rect.Top + rect.Height / 2, rect.Right + _x_space, rect.Top + rect.Height / 2);
                // Slots beyond the name list, which occur only when it is empty, are drawn blank.
                if (i < _inputList.Length)
                {
                    g.DrawString(_inputList[i], _textFont, fbrush, rect, format);
                }
            }
            // Vertical line at x = 2 + 100 + 50 = 152, running from the first box's centre (12) to
            // the last box's centre (59 - 2 - 10 = 47).
            g.DrawLine(pen, w_off / 2 + _textSize.Width + _x_space, vspace + _textSize.Height/2, w_off / 2 + _textSize.Width + _x_space, this.Height - vspace - _textSize.Height/2);
            // Joins that line to the text box at its middle, y 17 + 12 = 29, ending at its left
            // edge 198.
            g.DrawLine(pen, w_off / 2 + _textSize.Width + _x_space, txt.Top + txt.Height / 2, txt.Left, txt.Top + txt.Height / 2);
            if (_borderStyle == BorderStyle.Fixed3D)
            {
                ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, Border3DStyle.SunkenOuter);
            }
            else if (_borderStyle == BorderStyle.FixedSingle)
            {
                ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, Border3DStyle.Flat);
            }
            brush.Dispose();
            fbrush.Dispose();
            pen.Dispose();
            format.Dispose();
        }

        /// <summary>
        /// 初始化菜单控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_IconClick(object sender, EventArgs e)
        {
            // The menu is rebuilt on every open, so changes to SourceList appear next time.
            Cmenu.Items.Clear();
            // Height starts at 5 and grows 22 per item, so two entries give 49.
            Cmenu.Height = 5;
            Cmenu.Width = txt.Width - 2;
            foreach (var value in _sourceList)
            {
                string name = value.Key;
                var temp = new ToolStripMenuItem();
                temp.AutoSize = false;
                temp.Size = new Size(Cmenu.Width - 1, 22);
                temp.Text = name;
                // The item's Name carries the numeric value as text so item_Click can recover it.
                temp.Name = value.Value.ToString();
                Cmenu.Height += 22;
                temp.TextAlign = ContentAlignment.MiddleCenter;
                temp.Click += item_Click;
                if (name == _selectText)
                {
                    temp.Checked = true;
                }
                Cmenu.Items.Add(temp);
            }
            // Opens just below the text box, 1 pixel in from its left.
            Cmenu.Show(txt, 1, txt.Height);
        }

        /// <summary>
        /// 二级菜单项单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            bool change = false;
            // Compared before overwriting, so choosing the already selected name again does not
            // raise SelectChanged.
            if (_selectText != item.Text) change = true;
            _selectText = item.Text;
            // Parses back the value that txt_IconClick stored in the item's Name.
            _selectValue = Convert.ToUInt32(item.Name);
            txt.Text =  _selectText;
            if (change && SelectChanged != null)
            {
                SelectChanged(this, e);
            }
        }
        #endregion

        /// <summary>
        /// 根据主题颜色，美化
        /// </summary>
        public void SetColor()
        {
            Color mycolor = ControlMess.AppColor;                  //APP的基础颜色
            // The hover colour is derived from the app colour by RenderHelper; splitter and border
            // reuse it. The method is public so callers can re-run it after the app colour
            // changes.
            Cmenu.ItemHover = RenderHelper.GetColor(mycolor, 0, -35, -24, -9);
            Cmenu.ItemPressed = mycolor;
            Cmenu.TitleColor = mycolor;
            Cmenu.ItemSplitter = Cmenu.ItemHover;
            Cmenu.ItemBorder = Cmenu.ItemHover;
        }

    }
}
