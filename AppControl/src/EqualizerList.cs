/*
 * Draws an equalizer response chart on a PictureBox and lets the user edit it by dragging control
 * points. Filter settings live in Peq and Hlp struct arrays: _mainPeqList and _mainHLpList hold
 * the main curve, and the _peqList and _hLpList dictionaries hold extra curves. EqItem and HlpItem
 * points in _eqItems and _hlpItems mirror them. On each paint the arrays go to the native FilterY
 * and FilterPhaseY functions, whose 192 samples are scaled to pixel heights and sampled into curve
 * points, then drawn into an offscreen bitmap together with the grid, caption and points. Mouse
 * handlers pick a point on press; dragging changes its gain or frequency, writes the change back
 * to the arrays and raises events, and the public Set methods do the same from code. InitiPeq and
 * InitiHlp rebuild the arrays and items whenever a count changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AppHelper;
using AppWin32;

namespace AppControl
{
    [DefaultEvent("SelectedIndexChanged")]
    [DefaultProperty("Items")]
    public class EqualizerList : PictureBox, IText
    {
        /// <summary>
        /// Name-to-text pairs loaded by SetLableText and written out by GetLableText; it stays null
        /// until SetLableText first runs.
        /// </summary>
        private Dictionary<string, string> _textList;
        private OprateType _eqType;
        private Color[] colorlist;
        private Bitmap bmpBuff;
        private Graphics grpBuff;
        private EqStyle _formStyle;
        private Select _selectType;
        private List<Color> _peqBtnColorList;
        private EqItemCollection _eqItems;
        private HlpItemCollection _hlpItems;
        private Size _eqItemSize;
        private Size _hlpItemSize;
        /// <summary>
        /// Index of the EQ point being edited. OnMouseDown sets it to -1 when an HLP point is
        /// chosen, and OnMouseMove uses -1 to route a drag to MoveHlpItem instead of MoveEqItem;
        /// item_Click also indexes _eqItems with it.
        /// </summary>
        private int _currEqIndex;
        private EqItem _currEqItem;
        /// <summary>
        /// Index of the chosen HLP point in _hlpItems; InitiHlp resets it to 0, and DrawItems draws
        /// the item at this index through SelectedHlpItem.
        /// </summary>
        private int _selectedHlpIndex;
        private HlpItem _selectedHlpItem;
        private MyContextMenuStrip _ctextMenu;
        private float _tableLeft;
        private float _tableRight;
        private float _tableTop;
        private float _tableBottom;
        private int _decCount;
        private int _tickStept;
        private float _maxHz;
        private float _minHz;
        private Color _darkLineColor;
        private Color _tickColor;
        private Color _brightLineColor;
        private Color _chnColor;
        private float[] _pStepList;
        private int _minTickGain;
        private int _maxTickGain;
        private int _minGain;
        private int _maxGain;
        private int _steptGain;
        private byte _fcPlaces;
        /// <summary>
        /// Scratch endpoints reused for each grid line in DrawCurveList; they carry nothing from
        /// one paint to the next.
        /// </summary>
        private PointF p;
        private PointF p1;
        /// <summary>
        /// True between OnMouseDown and OnMouseUp; OnMouseMove drags a point only while this is set
        /// and the left button is held.
        /// </summary>
        private bool _isBtnDown;
        private bool _allByPass;
        private bool _allVisible;
        private bool _showLockMenu;
        private MyContextMenuStrip CtextMenu;
        private int RCO_Y;
        private int std_y;
        private int RCO_X;
        private int buttonleft;
        private float[] FillY_out;
        private Point[] FillPoints;
        private Point[] Start_EndPoints;
        private Color _itemColor;
        private Color _activeItemColor;
        private bool _itemDiffColor;
        /// <summary>
        /// Backing delegates for the public events. Every raise site checks them for null first,
        /// and several of those sites also call Invalidate only inside that check.
        /// </summary>
        private EventHandler _peqMoved;
        private EventHandler _hlpMoved;
        private EventHandler _eqMouseUp;
        private EventHandler _hlpMouseUp;
        private EventHandler _eqPressed;
        private EventHandler _hLpPressed;

        /// <summary>
        /// Native response functions in filter.dll, called with the Cdecl convention. Each takes
        /// the PEQ and HLP struct arrays with their counts and a float buffer passed by reference
        /// to its first element; the caller reads pixel values back out of that buffer after the
        /// call.
        /// </summary>
        [DllImport("filter.dll", EntryPoint = "FilterCurve", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FilterCurve(Peq[] peq, int peq_size, Hlp[] hlp, int hlp_size, ref float y_Out, int pixel);

        [DllImport("filter.dll", EntryPoint = "FilterPhaseCurve", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FilterPhaseCurve(Peq[] peq, int peq_size, Hlp[] hlp, int hlp_size, ref float y_Out, int pixel);

        /// <summary>
        /// The Y variants also take the frequency range. DrawCurveList passes MinHz, MaxHz and a
        /// count of 192, the length of _yOutList and _yPhaseOutList, so any buffer passed here must
        /// hold at least that many floats.
        /// </summary>
        [DllImport("filter.dll", EntryPoint = "FilterY", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FilterY(Peq[] peq, int peq_size, Hlp[] hlp, int hlp_size, ref float y_Out, int pixel, float minHz, float maxHz);

        [DllImport("filter.dll", EntryPoint = "FilterPhaseY", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FilterPhaseY(Peq[] peq, int peq_size, Hlp[] hlp, int hlp_size, ref float y_Out, int pixel, float minHz, float maxHz);

        public OprateType EqType
        {
            get { return _eqType; }
            set { _eqType = value; }
        }

        /// <summary>
        /// 控件文本
        /// </summary>
        [Category("Appearance")]
        [Description("The text associated with the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override string Text { get; set; }

        [Category("Appearance")]
        [Description("The font used to display text in the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override Font Font { get; set; }

        [Category("Appearance")]
        [Description("字体颜色")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        public Font TextFont { get; set; }

        public Color ChnFontColor
        {
            get { return _chnColor; }
            set { _chnColor = value; }
        }

        public Font ChnFont
        {
            get { return _chnFont; }
            set { _chnFont = value; }
        }

        public Font BtnTextFont
        {
            get { return _btnTextFont; }
            set { _btnTextFont = value; }
        }

        public bool IsDrawText
        {
            get { return _isDrawText; }
            set { _isDrawText = value; }
        }

        public enum EqStyle
        {
            Fine = 0,
            Rough = 1
        }

        public EqStyle FormStyle
        {
            get { return _formStyle; }
            set { _formStyle = value; }
        }

        public Select SelectType
        {
            get { return _selectType; }
            set { _selectType = value; }
        }

        public float TableLeft
        {
            get { return _tableLeft; }
            set { _tableLeft = value; }
        }

        public float TableRight
        {
            get { return _tableRight; }
            set { _tableRight = value; }
        }

        public float TableTop
        {
            get { return _tableTop; }
            set { _tableTop = value; }
        }

        public float TableBottom
        {
            get { return _tableBottom; }
            set { _tableBottom = value; }
        }

        public float TableWidth
        {
            get { return TableRight - TableLeft; }
        }

        public float TableHeight
        {
            get { return TableBottom - TableTop; }
        }

        /// <summary>
        /// Horizontal grid unit, one thirtieth of the table width: with the constructor's bounds 47
        /// and 315 it is 268 / 30 ≈ 8.93 pixels. MoveHlpItem, SetEqFc and SetEq convert between
        /// pixels and log frequency with it.
        /// </summary>
        public float OffsetX
        {
            get { return (_tableRight - _tableLeft) / 30; }
        }

        public int DecCount
        {
            get { return _decCount; }
            set { _decCount = value; }
        }

        /// <summary>
        /// Height of one gain row. Fine style sets _decCount to 16, giving 166 / 16 = 10.375
        /// pixels; Rough sets 22, giving about 7.55. A _decCount of 0 makes this float division
        /// yield infinity.
        /// </summary>
        public float OffsetY
        {
            get { return (_tableBottom - _tableTop) / (float)_decCount; }
        }

        /// <summary>
        /// Eq控点
        /// </summary>
        [Description("Eq控点")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public EqItemCollection EqItems
        {
            get { return _eqItems; }
        }

        /// <summary>
        /// ops 控点
        /// </summary>
        [Description("Hlp控点")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public HlpItemCollection HlpItems
        {
            get { return _hlpItems; }
        }

        /// <summary>
        /// 控点的大小
        /// </summary>
        [Description("Eq控点 的大小")]
        public Size EqItemSize
        {
            get { return _eqItemSize; }
            set { _eqItemSize = value; }
        }

        /// <summary>
        /// 控点的大小
        /// </summary>
        [Description("Eq控点 的大小")]
        public Size HlpItemSize
        {
            get { return _hlpItemSize; }
            set { _hlpItemSize = value; }
        }

        /// <summary>
        /// 当前选中的Eq控点
        /// </summary>
        [Browsable(false)]
        [Description("当前选中的Eq控点")]
        public EqItem CurrEqItem
        {
            get { return _currEqItem; }
        }

        /// <summary>
        /// 选中控点的索引
        /// </summary>
        [Description("选中 Eq控点 的索引")]
        public int CurrEqIndex
        {
            get { return _currEqIndex; }
            // A new index also repoints _currEqItem to that entry and repaints; assigning the
            // current index changes nothing, not even _currEqItem.
            set
            {
                if (_currEqIndex != value)
                {
                    _currEqIndex = value;
                    _currEqItem = _eqItems[value];
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 当前选中的Eq控点
        /// </summary>
        [Browsable(false)]
        [Description("当前选中的Eq控点")]
        public HlpItem SelectedHlpItem
        {
            get { return _selectedHlpItem; }
        }

        /// <summary>
        /// 选中Hlp控点的索引
        /// </summary>
        [Description("选中 Hlp控点 的索引")]
        public int SelectedHlpIndex
        {
            get { return _selectedHlpIndex; }
            // Same pattern for HLP points: a changed index repoints _selectedHlpItem and repaints,
            // and an equal value is ignored.
            set
            {
                if (_selectedHlpIndex != value)
                {
                    _selectedHlpIndex = value;
                    _selectedHlpItem = _hlpItems[value];
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 控点颜色列表
        /// </summary>
        [Description("控点的颜色列表")]
        [Category("附加属性")]
        public List<Color> PeqBtnColorList
        {
            get { return _peqBtnColorList; }
            set { _peqBtnColorList = value; }
        }

        /// <summary>
        /// Grid pens. DrawCurveList changes dPen.Width for each line, and the DarkLineColor and
        /// BrightLineColor setters replace these pen objects rather than recolouring them.
        /// </summary>
        Pen dPen = new Pen(Color.FromArgb(231, 231, 228));
        Pen bPen = new Pen(Color.FromArgb(231, 231, 228));
        Pen curve_pen;
        Pen phcurve_pen;
        SolidBrush fillBrush;
        Pen fill_pen;
        private Font m_font;

        public Color DarkLineColor
        {
            get { return _darkLineColor; }
            set
            {
                _darkLineColor = value;
                dPen = new Pen(value);
            }
        }

        public Color TickColor
        {
            get { return _tickColor; }
            set { _tickColor = value; }
        }

        /// <summary>
        /// 控点的颜色
        /// </summary>
        [Description("控点颜色")]
        [Category("附加属性")]
        public Color ItemColor
        {
            get { return _itemColor; }
            set { _itemColor = value; }
        }

        /// <summary>
        /// 选中控点的颜色
        /// </summary>
        [Description("选中控点颜色")]
        [Category("附加属性")]
        public Color ActiveItemColor
        {
            get { return _activeItemColor; }
            set { _activeItemColor = value; }
        }

        public Color BrightLineColor
        {
            get { return _brightLineColor; }
            set
            {
                _brightLineColor = value;
                bPen = new Pen(value);
            }
        }


        /// <summary>
        /// 可控曲线的颜色
        /// </summary>
        [Description("可控曲线颜色")]
        [Category("附加属性")]
        public Color MainCurveColor
        {
            get { return _mainCurveColor; }
            // The equality check skips pen creation when the colour is unchanged. The constructor
            // assigns a colour that differs from the initial _mainCurveColor, and that assignment
            // is what first creates curve_pen, which DrawCurveList needs to be non-null.
            set
            {
                if (_mainCurveColor == value)
                {
                    return;
                }
                _mainCurveColor = value;
                curve_pen = new Pen(value);
            }
        }

        /// <summary>
        /// 小格的偏移切片集
        /// </summary>
        [Description("小格的偏移量集")]
        [Category("附加属性")]
        public float[] pStepList
        {
            get { return _pStepList; }
        }
        /// <summary>
        /// 刻度最小增益
        /// </summary>
        [Description("刻度最小增益")]
        [Category("附加属性")]
        public int MinTickGain
        {
            get { return _minTickGain; }
            set { _minTickGain = value; }
        }

        public int MaxTickGain
        {
            get { return _maxTickGain; }
            set { _maxTickGain = value; }
        }

        public int MinGain
        {
            get { return _minGain; }
            set { _minGain = value; }
        }

        public int MaxGain
        {
            get { return _maxGain; }
            set { _maxGain = value; }
        }

        /// <summary>
        /// 增益步进值
        /// </summary>
        [Description("增益步进值")]
        [Category("附加属性")]
        public int SteptGain
        {
            get { return _steptGain; }
            set { _steptGain = value; }
        }

        /// <summary>
        /// 指示纵向多少格画一度数字
        /// </summary>
        [Description("指示纵向多少格画一度数字")]
        [Category("附加属性")]
        public int TickStept
        {
            get { return _tickStept; }
            set { _tickStept = value; }
        }

        public float MaxHz
        {
            get { return _maxHz; }
            set { _maxHz = value; }
        }

        public float MinHz
        {
            get { return _minHz; }
            set { _minHz = value; }
        }

        /// <summary>
        /// 频率保留的小数位
        /// </summary>
        [Description("频率保留的小数位")]
        [Category("附加属性")]
        public byte FcPlaces
        {
            get { return _fcPlaces; }
            set { _fcPlaces = value; }
        }

        #region += 新增必要的计算参数
        private int _pixl = 0;
        /// <summary>
        /// Output buffers for FilterY and FilterPhaseY. DrawCurveList overwrites them in place with
        /// pixel Y values, so their contents only mean something during one paint.
        /// </summary>
        private float[] _yOutList = new float[192];
        private float[] _yPhaseOutList = new float[192];
        private float _ratio = 0;
        private float _phaseRatio = 0;
        /// <summary>
        /// Curve control points sampled from the output buffers; InitiPeq reallocates both arrays
        /// to ShowNum entries because DrawCurve uses every element.
        /// </summary>
        private Point[] _eqPointList = new Point[12];
        private Point[] _phasePointList = new Point[12];
        #endregion

        #region += 显隐相位曲线和控制显示段数

        /// <summary>
        /// 控制显示相位曲线
        /// </summary>
        [Description("是否显示相位曲线")]
        [Category("附加属性")]
        public bool ShowPhase
        {
            get { return _showPhase; }
            set { _showPhase = value; }
        }

        private bool _showPhase = false;
        /// <summary>
        /// 捕获peq段数(从空选状态到选中)
        /// </summary>
        private int _peqCount = 8;
        /// <summary>
        /// 显示段数
        /// </summary>
        private int _showNum = 8;

        #region += 字体颜色、字体、是否显示文本、颜色、窗体颜色、曲线条数
        private bool _isDrawText = true;
        private Font _btnTextFont = new Font("微软雅黑", 9, FontStyle.Bold);
        private Font _chnFont = new Font("微软雅黑", 9, FontStyle.Regular);
        private Color _fontColor = SystemColors.ControlDarkDark;
        private Color _mainCurveColor = Color.FromArgb(207, 228, 222);

        /// <summary>
        /// Default main-channel bands, 8 entries. InitiPeq resizes the list to shownum entries and
        /// overwrites them.
        /// </summary>
        private Peq[] _mainPeqList = new[]
        {
            new Peq() {Bypass = 0, Fc = 20, Gain = 0, Q = 0.1f, Type = 0},
            new Peq() {Bypass = 0, Fc = 200, Gain = 0, Q = 0.1f, Type = 0},
            new Peq() {Bypass = 0, Fc = 500, Gain = 0, Q = 0.1f, Type = 0},
            new Peq() {Bypass = 0, Fc = 2000, Gain = 0, Q = 0.1f, Type = 0},
            new Peq() {Bypass = 0, Fc = 4000, Gain = 0, Q = 0.1f, Type = 0},
            new Peq() {Bypass = 0, Fc = 10000, Gain = 0, Q = 0.1f, Type = 0},
            new Peq() {Bypass = 0, Fc = 15000, Gain = 0, Q = 0.1f, Type = 0},
            new Peq() {Bypass = 0, Fc = 20000, Gain = 0, Q = 0.1f, Type = 0},
        };

        /// <summary>
        /// Main-channel filter pair: slot 0 holds the Type 1 filter and slot 1 the Type 2 filter.
        /// InitiHlp replaces both, and MoveHlpItem writes HLP items 0 and 1 back into these slots.
        /// </summary>
        private Hlp[] _mainHLpList = new[]
        {
            new Hlp() {Enable = 0, Fc = 40, Slope = 1, Type = 1},
            new Hlp() {Enable = 0, Fc = 140, Slope = 1, Type = 2}
        };

        /// <summary>
        /// Extra curves keyed from 0 to CurveCount - 2, filled by InitiPeq and InitiHlp. With a
        /// single curve, DrawCurveList adds the main arrays at key 0 for the paint and clears both
        /// dictionaries again.
        /// </summary>
        private Dictionary<int, Peq[]> _peqList = new Dictionary<int, Peq[]>();
        private Dictionary<int, Hlp[]> _hLpList = new Dictionary<int, Hlp[]>();
        /// <summary>
        /// Curve colours by curve number. Key 0 is the main curve when extra curves exist, and keys
        /// 1 to 9 serve extra curves 0 to 8, which fits the ten-curve limit of CurveCount.
        /// </summary>
        private Dictionary<int, Color> _colorList = new Dictionary<int, Color>()
        {
            {0,Color.FromArgb(207,228,222)},
            {1,Color.FromArgb(243,65,82)},    
            {2,Color.FromArgb(255,147,0)},    
            {3,Color.FromArgb(254,212,28)},   
            {4,Color.FromArgb(119,172,150)},  
            {5,Color.FromArgb(123,127,137)},  
            {6,Color.FromArgb(191,237,206)},  
            {7,Color.FromArgb(83,174,231)},   
            {8,Color.FromArgb(102,245,203)},   
            {9,Color.FromArgb(140,106,191)},
        };

        /// <summary>
        /// 曲线的条数(可控项充数 默认1条)
        /// </summary>
        private int _curveCount = 1;

        [Description("Eq曲线条数，最多10条")]
        [Category("附加属性")]
        [DefaultValue(1)]
        /// <summary>
        /// Eq曲线条数，最多10条
        /// </summary>
        public int CurveCount
        {
            get { return _curveCount; }
            // The inequality test runs before clamping, so setting 0 while the count is 2 stores 1
            // and rebuilds, and setting 12 stores 10. Both InitiPeq and InitiHlp run because each
            // extra curve needs its own PEQ array and filter pair.
            set
            {
                if (_curveCount != value)
                {
                    value = Math.Max(1, value);
                    value = Math.Min(10, value);
                    _curveCount = value;
                    InitiPeq(_peqCount, _showNum);
                    InitiHlp();
                }
            }
        }

        /// <summary>
        /// Peq段数
        /// </summary>
        [Description("Peq段数")]
        [Category("附加属性")]
        [DefaultValue(31)]
        public int PeqCount
        {
            get { return _peqCount; }
            // Clamped to 8..31, so 40 stores 31. ShowNum is pulled down to the new count, so
            // InitiPeq never shows more bands than it captures: lowering from 31 to 10 with
            // ShowNum 12 leaves ShowNum at 10.
            set
            {
                if (_peqCount != value)
                {
                    value = Math.Max(8, value);
                    value = Math.Min(31, value);
                    _peqCount = value;
                    _showNum = Math.Min(value, _showNum);
                    InitiPeq(_peqCount, _showNum);
                    InitiHlp();

                }
            }
        }
        /// <summary>
        /// 高低通对数，最多3对
        /// </summary>
        private int _hLpCount = 1;

        [Description("高低通对数，最多3对")]
        [Category("附加属性")]
        [DefaultValue(1)]
        public int HLpCount
        {
            get { return _hLpCount; }
            // Clamped to 1..3 pairs. Only InitiHlp runs, and it recreates 2 × HLpCount HLP items.
            set
            {
                if (_hLpCount != value)
                {
                    value = Math.Max(1, value);
                    value = Math.Min(3, value);
                    _hLpCount = value;
                    InitiHlp();
                }
            }
        }

        [Description("显示段数")]
        [Category("附加属性")]
        [DefaultValue(31)]
        public int ShowNum
        {
            get { return _showNum; }
            // The value is capped at PeqCount and kept at least 2, because the drawing code
            // divides by _showNum - 1.
            set
            {
                if (_showNum != value)
                {
                    // Example: with PeqCount 8, a requested 12 stores 8 and a requested 1 stores
                    // 2.
                    value = Math.Max(2, Math.Min(_peqCount, value));
                    _showNum = value;
                    InitiPeq(_peqCount, _showNum);
                    InitiHlp();

                }
            }
        }
        #endregion

        /// <summary>
        /// 控点是否显示不同的颜色
        /// </summary>
        [Description("控点是否显示不同的颜色")]
        [Category("附加属性")]
        public bool ItemDiffColor
        {
            get { return _itemDiffColor; }
            set { _itemDiffColor = value; }
        }

        /// <summary>
        /// 指示均衡器是否全部旁通
        /// </summary>
        [Description("指示均衡器是否全部旁通")]
        [Category("附加属性")]
        public bool AllByPass
        {
            get { return _allByPass; }
            set { _allByPass = value; }
        }



        /// <summary>
        /// 隐藏所有控点
        /// </summary>
        [Description("隐藏所有控点")]
        [Category("附加属性")]
        public bool AllVisible
        {
            get { return _allVisible; }
            set { _allVisible = value; }
        }


        /// <summary>
        /// Returns the live dictionary, so a caller's changes reach the next paint; InitiPeq and
        /// the single-curve paint path clear it.
        /// </summary>
        public Dictionary<int, Peq[]> PeqList
        {
            get { return _peqList; }
        }

        public Dictionary<int, Hlp[]> HLpList
        {
            get { return _hLpList; }
        }

        /// <summary>
        /// 右键控点时是否显示锁定菜单
        /// </summary>
        [Description("右键控点时是否显示锁定菜单")]
        [Category("附加属性")]
        public bool ShowLockMenu
        {
            get { return _showLockMenu; }
            set { _showLockMenu = value; }
        }

        #endregion

        protected override Size DefaultSize
        {
            get { return new Size(360, 300); }
        }

        #region +=  不同曲线的颜色列表 和 当前选中的PEQ、高低通参数
        /// <summary>
        /// 当前选中的所有PEQ
        /// </summary>
        public Peq[] MainPeqList
        {
            get { return _mainPeqList; }
        }

        /// <summary>
        /// 当前选中的所有高低通
        /// </summary>
        public Hlp[] MainHLpList
        {
            get { return _mainHLpList; }
        }
        #endregion


        /// <summary>
        /// 控关闭 滤光片控件
        /// </summary>
        public EqualizerList()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // The offscreen bitmap takes the size the control has during construction, the 360 ×
            // 300 of DefaultSize, and nothing later recreates it. Reading Handle here makes the
            // window handle exist.
            bmpBuff = new Bitmap(Width, Height, Graphics.FromHwnd(Handle));
            grpBuff = Graphics.FromImage(bmpBuff);
            OprateType typename = new OprateType();
            EqType = typename;
            EqStyle style = new EqStyle();
            FormStyle = style;
            Select type = new Select();
            SelectType = type;
            DarkLineColor = Color.FromArgb(231, 231, 228);
            TickColor = Color.Red;
            // phcurve_pen is built once from the red TickColor, and later TickColor changes do not
            // reach it.
            phcurve_pen = new Pen(TickColor);
            BrightLineColor = Color.FromArgb(231, 231, 228);
            _peqBtnColorList = new List<Color>();
            ItemDiffColor = false;
            _eqItems = new EqItemCollection();
            _hlpItems = new HlpItemCollection();
            ItemColor = Color.DarkGray;
            ActiveItemColor = Color.White;
            _eqItemSize = new System.Drawing.Size(14,14);
            _hlpItemSize = new System.Drawing.Size(14, 14);
            // This must differ from the field's initial colour so that the setter actually creates
            // curve_pen.
            MainCurveColor = Color.FromArgb(80, 255, 255, 255);
            // These three values match the fields' initial values, so their setters skip the
            // rebuild. The explicit InitiPeq and InitiHlp calls below are what first fill the
            // arrays and items, and they need _eqItems and _hlpItems created above.
            CurveCount = 1;
            PeqCount = 8;
            HLpCount = 1;
            InitiPeq(_peqCount, _showNum);
            InitiHlp();
            ShowPhase = false;
            ItemDiffColor = true;
            ShowLockMenu = true;
            FcPlaces = 0;
            // The table bounds are set before InlitDrawParameters and InlitMenu; OffsetX and
            // OffsetY are worked out from these four values on every read.
            TableLeft = 47;
            TableRight = 315;
            TableTop = 104;
            TableBottom = 270;
            MinHz = 20;
            MaxHz = 20000;
            InlitDrawParameters();
            InlitMenu();
        }

        /// <summary>
        /// 初始化精细度表格中实用的参数
        /// </summary>
        public void InlitDrawParameters()
        {
            // Only the scale fields change here, so after changing FormStyle this method must be
            // called again. Fine gives gains of -24..24 in 16 rows with ticks every 3. Rough gives
            // -24..20 in 22 rows. _pStepList gets 5 or 1 zeroed entries, and these drive the first
            // grid loop.
            if (FormStyle == EqStyle.Fine)
            {
                _maxTickGain = 24;
                _minTickGain = -24;
                _maxGain = 24;
                _minGain = -24;
                _steptGain = 3;
                _tickStept = 3;
                _decCount = 16;
                _pStepList = new float[5];
            }
            else if (FormStyle == EqStyle.Rough)
            {
                _maxTickGain = 20;
                _minTickGain = -24;
                _maxGain = 20;
                _minGain = -24;
                _steptGain = 2;
                _tickStept = 24;
                _decCount = 22;
                _pStepList = new float[1];
            }
        }

        /// <summary>
        /// 初始化所有PEQ
        /// </summary>
        /// <param name="peqCount">捕获可操作段数</param>
        /// <param name="shownum">显示的段数</param>
        public void InitiPeq(int peqCount, int shownum)
        {
            // Resizes the main list and the point buffers when they do not hold shownum entries.
            if (_mainPeqList.Length != shownum)
            {
                _mainPeqList = new Peq[shownum];
            }
            if (_eqPointList.Length != shownum)
            {
                _eqPointList = new Point[shownum];
                _phasePointList = new Point[shownum];
            }
            // After this clear, older EqItem references, including _currEqItem, no longer belong
            // to _eqItems.
            _peqList.Clear();
            _eqItems.Clear();
            Peq peq;
            for (int i = 0; i < shownum; i++)
            {
                // Log spacing with integer division in the exponent. For shownum 8, shownum / 3 is
                // 2, so i = 3 gives 10 × 10^1.5 ≈ 316 and i = 7 gives about 31622. Nothing here
                // clamps Fc to MinHz or MaxHz.
                peq = new Peq
                {
                    Fc = (uint)(10 * Math.Pow(10, (float)i / (shownum / 3))),
                    Gain = 0,
                    Q = 0.1f,
                    Type = 0
                };
                _mainPeqList[i] = peq;
            }
            // Item Fc values use peqCount in the exponent rather than shownum. With PeqCount 31
            // and ShowNum 8, item 3 gets 10 × 10^0.3 ≈ 19 while _mainPeqList[3] gets 316. Only the
            // first shownum bands become EqItems.
            for (int i = 0; i < peqCount; i++)
            {
                peq = new Peq
                {
                    Fc = (uint)(10 * Math.Pow(10, (float)i / (peqCount / 3))),
                    Gain = 0,
                    Q = 0.1f,
                    Type = 0
                };

                if (i<shownum)
                {
                    // Each item takes DarkLineColor as its idle colour and BrightLineColor as its
                    // active colour.
                    _eqItems.Add(new EqItem(peq) { ItemColor = DarkLineColor, ActiveItemColor = BrightLineColor });
                }
            }

            // One array per extra curve, sized _peqCount and filled from the peqCount parameter
            // with the same log formula.
            for (int i = 0; i < _curveCount - 1; i++)
            {
                Peq[] duct = new Peq[_peqCount];
                for (int j = 0; j < peqCount; j++)
                {
                    peq = new Peq
                    {
                        Fc = (uint)(10 * Math.Pow(10, (float)j / (peqCount / 3))),
                        Gain = 0,
                        Q = 0.1f,
                        Type = 0
                    };

                    duct[j] = peq;
                }
                _peqList[i] = duct;
            }

            Invalidate(false);
        }

        /// <summary>
        /// 初始化高低通
        /// </summary>
        public void InitiHlp()
        {
            // Both are rebuilt from scratch. The loop below fills _hLpList before the item loop
            // looks channels up in it.
            _hlpItems.Clear();
            _hLpList.Clear();
            // Each extra curve channel gets its own high-pass and low-pass pair.
            for (int i = 0; i < _curveCount - 1; i++)
            {
                _hLpList[i] = new[]
                {
                    new Hlp { Fc = 40, Slope = 1, Type = 1, Enable = 0 },
                    new Hlp { Fc = 200, Slope = 1, Type = 2, Enable = 0 }
                };
            }
            // Even positions are high-pass items (Type 1) and odd positions are low-pass items
            // (Type 2). Positions 0 and 1 write into _mainHLpList, and later pairs write into
            // _hLpList[i / 2 - 1] when that channel exists.
            for (int i = 0; i < _hLpCount * 2; i++)
            {
                Hlp hlp;
                if (i % 2 == 0)
                {
                    hlp = new Hlp { Fc = 40, Slope = 1, Type = 1, Enable = 0 };

                    if (i == 0)
                    {

                        _mainHLpList[0] = hlp;
                    }
                    else if (_hLpList.ContainsKey(i / 2 - 1))
                    {
                        _hLpList[i / 2 - 1][0] = hlp;
                    }
                    _hlpItems.Add(new HlpItem(hlp));
                }
                else
                {
                    hlp = new Hlp { Fc = 200, Slope = 1, Type = 2, Enable = 0 };
                    if (i == 1)
                    {
                        _mainHLpList[1] = hlp;
                    }
                    else if (_hLpList.ContainsKey(i / 2 - 1))
                    {
                        _hLpList[i / 2 - 1][1] = hlp;
                    }
                    _hlpItems.Add(new HlpItem(hlp));

                }
            }
            // HLpCount is at least 1, so _hlpItems holds at least two entries and index 0 exists
            // here.
            _selectedHlpIndex = 0;
            _selectedHlpItem = _hlpItems[0];
            Invalidate();
        }

        public Dictionary<int, Color> ColorList
        {
            get { return _colorList; }
            set
            {
                // Reference comparison: assigning the same dictionary object skips the repaint, so
                // editing the dictionary in place needs a separate Invalidate.
                if (_colorList == value)
                {
                    return;
                }
                _colorList = value;
                Invalidate();
            }
        }

        #region 绘制各item
        /// <summary>
        /// 绘制具体项目
        /// </summary>
        /// <param name="g"></param>
        /// <param name="format"></param>
        /// <param name="item"></param>
        private void DrawOneItem(Graphics g, StringFormat format, IItem item)
        {
            string text;
            //绘制大小为point的圆
            SolidBrush Sbrush = new SolidBrush(item.Selected ? item.ActiveItemColor : item.ItemColor);
            // The ellipse is filled before ItemColor is reassigned below, so a colour chosen in
            // this method shows on the next paint.
            g.FillEllipse(Sbrush, item.BtnBounds);
            if (item is EqItem)
            {
                EqItem peqItem = item as EqItem;

                if (((EqItem)item).Index == _currEqIndex)
                {
                    peqItem.ItemColor = DarkLineColor;
                }

                // With ItemDiffColor on, PeqBtnColorList needs an entry for each EqItemIndex drawn
                // here. The constructor leaves the list empty and turns ItemDiffColor on.
                if (_itemDiffColor && peqItem.Index <= 11)
                {
                    peqItem.ItemColor = _peqBtnColorList[peqItem.EqItemIndex];
                }
                else
                {
                    peqItem.ItemColor = Color.FromArgb(207, 228, 222);
                }
            }
            else
            {
                HlpItem hlpItem = item as HlpItem;
                // Type 1 items, the ones GetHlpItem returns for "Hp", get QuasiColor 31 in Fine
                // style or 22 in Rough; all other items get colour 0.
                if (hlpItem.BtnObject.Type == 1)
                {
                    hlpItem.ItemColor = QuasiColor.Getcolor(_formStyle == EqStyle.Fine ? 31 : 22);
                }
                else
                {
                    hlpItem.ItemColor = QuasiColor.Getcolor(0);
                }

            }

            if (((IText)item).IsDrawText)
            {

                using (Font font = new Font(BtnTextFont.FontFamily, 10, BtnTextFont.Style, BtnTextFont.Unit, BtnTextFont.GdiCharSet, BtnTextFont.GdiVerticalFont))
                {
                    if (item.Selected)
                    {
                        // Only a selected point shows a label: EQ points show Fc followed by "Hz",
                        // and HLP points show their Fcstr.
                        text = (item is EqItem) ? item.EqData.Fc + "Hz" : item.Fcstr;
                        float left = item.Center.X;
                        float top1 = item.ItemLocation.Y;
                        //绘制文字
                        SolidBrush Fbrush = new SolidBrush(Color.FromArgb(253, 253, 253));
                        //绘制文字背景
                        int textWidth = (int)g.MeasureString(text, BtnTextFont).Width;
                        // The label box is centred on the point, 8 pixels wider than the text and
                        // _eqItemSize.Height - 4 tall (10 with the default 14). Text 40 wide at
                        // centre x 100 gives a box from x 76 to 124.
                        Rectangle rect = new Rectangle(new Point((int)left - (textWidth / 2) - 4, (int)top1 - 3), new Size(textWidth + 8, _eqItemSize.Height - 4));

                        g.FillRectangle(Fbrush, rect);
                        g.DrawString(text, BtnTextFont, new SolidBrush(FontColor), rect, format);
                    }
                }
            }
        }
        /// <summary>
        /// 绘制所有项目
        /// </summary>
        /// <param name="g"></param>
        /// <param name="format"></param>

        private void DrawItems(Graphics g, StringFormat format)
        {
            for (int i = 0; i < _eqItems.Count; i++)
            {
                // The current item, once one is set, is drawn through CurrEqItem.
                if (_currEqItem == null || _currEqItem.Index != i)
                {
                    DrawOneItem(g, format, _eqItems[i]);
                }
                else
                {
                    DrawOneItem(g, format, CurrEqItem);
                }
            }
            // The HLP item whose Index matches _selectedHlpIndex is drawn through SelectedHlpItem.
            for (int i = 0; i < _hlpItems.Count; i++)
            {
                if (_hlpItems[i].Index != _selectedHlpIndex)
                {
                    DrawOneItem(g, format, _hlpItems[i]);
                }
                else
                {
                    DrawOneItem(g, format, SelectedHlpItem);
                }
            }

        }

        private void DrawText(Graphics g)
        {
            // m_font is a bold 10-point copy of ChnFont, used here only to measure the caption
            // width for centring.
            m_font = new Font(ChnFont.FontFamily, 10, FontStyle.Bold, ChnFont.Unit, ChnFont.GdiCharSet, ChnFont.GdiVerticalFont);
            SizeF textWidth = g.MeasureString(Text, m_font);
            // The caption is centred on the table shifted right by OffsetX. With the defaults that
            // is 47 + 8 + 134 = 189 minus half the text width, placed 3 pixels below the table.
            PointF center = new PointF(TableLeft + (int)OffsetX + (int)((TableRight - TableLeft) / 2) - ((int)textWidth.Width / 2), (int)(TableBottom + 3));


            g.DrawString(Text, ChnFont, new SolidBrush(ChnFontColor), center);
        }
        #endregion

        #region 移动事件
        /// <summary>
        /// 触发事件
        /// </summary>
        [Description("鼠标拖动EQ控点时触发")]
        [Category("附加属性")]
        public event EventHandler PeqMoved
        {
            add { _peqMoved += value; }
            remove { _peqMoved -= value; }
        }

        /// <summary>
        /// 点击EQ控点 后，拖动会触发的函数
        /// </summary>
        /// <param name="item">控点</param>
        /// <param name="e">鼠标状态</param>
        //此为选中EQ滤光片并拖动时触发
        private void MoveEqItem(EqItem item, MouseEventArgs e)
        {
            // Gets the dragged point's index, and in f the gain that the mouse Y implies, in rows
            // above the bottom with a half-row offset.
            uint index = _eqItems.IndexOf(item);
            // Fine example: e.Y of 200 gives (270 - 5.19 - 200) / 10.375 ≈ 6.25.
            float f = (TableBottom - (float).5 * OffsetY - e.Y) / OffsetY;
            if (AllByPass)
            {
                return;
            }
            // Fine snaps non-negative values to multiples of 3, so 6.25 becomes 6. Rough rounds to
            // whole steps up to 12.5 and to even steps above that, so 13.6 becomes 14. Negative
            // values are not snapped.
            if (f >= 0 && FormStyle == EqStyle.Fine)
            {
                f = (float)(Math.Round((double)f / (double)(3)) * (3));
            }
            else if (f >= 0 && FormStyle == EqStyle.Rough)
            {
                if (f <= 12.5)
                {
                    f = (float)(Math.Round(f));
                }
                else
                {
                    f = (float)(Math.Round(((f) / 2)) * 2);
                }

            }
            // The first clamp is ±20. The _maxGain/_minGain test below clamps again and also pins
            // the point's location to the table edge.
            if (f > 20)
            {
                f = 20;
            }
            else if (f < -20)
            {
                f = (float)(-20);
            }

            EqItem compare;
            // Sets the point's x: Fine uses TableLeft + 3 × OffsetX - 4 ≈ 69, Rough uses TableLeft
            // + 12 = 59. Only Width carries that x; Height carries the mouse Y.
            Size size1 = new Size((int)(FormStyle == EqStyle.Fine ? TableLeft + OffsetX * 3 - 4 : TableLeft + 16 - 4), e.Y);
            // Records the neighbours' x positions in the static EqItem.FcPoint and FcPoint1, with
            // separate cases for the first, last and middle points; OnMouseUp resets both to the
            // empty point.
            if (index == 0)
            {
                compare = _eqItems[index + 1];
                EqItem.FcPoint = new Point(compare.BtnBounds[14].X, e.Y);
            }
            else if (index == (_eqItems.Count - 1))
            {
                compare = _eqItems[index - 1];
                EqItem.FcPoint = new Point((int)TableRight + 5, e.Y);
            }
            else
            {
                compare = _eqItems[index - 1];
                EqItem.FcPoint = new Point(compare.BtnBounds[14].X, e.Y);

                compare = _eqItems[index + 1];
                EqItem.FcPoint1 = new Point(compare.BtnBounds[14].X, e.Y);
            }
            int num2 = 0;
            // At either limit the point is pinned to TableTop or to 4 pixels above TableBottom;
            // otherwise it follows the mouse Y.
            if (f >= _maxGain)
            {
                f = _maxGain;
                num2 = (int)TableTop;
                _eqItems[index].Location = new Point(size1.Width, num2);
            }
            else if (f <= _minGain)
            {
                f = _minGain;
                num2 = (int)TableBottom;
                _eqItems[index].Location = new Point(size1.Width, ((int)TableBottom - 4));
            }
            else
            {
                num2 = e.Y;
                _eqItems[index].Location = new Point(size1.Width, e.Y);
            }

            item.EqData.Gain = f;
            // Peq is a struct, so the array element is copied, edited and stored back. Only Gain
            // takes the new value; the other fields are copied from the item's EqData.
            Peq p = _mainPeqList[index];
            p.Bypass = (byte)(item.EqData.Bypass);
            p.Fc = (uint)(item.EqData.Fc);
            p.Gain = f;
            p.Q = item.EqData.Q;
            p.Type = (byte)(item.EqData.Type);
            _mainPeqList[index] = p;

            // The repaint sits inside the subscriber check. Without a PeqMoved handler the change
            // is still stored, and OnMouseMove's own Invalidate redraws when ItemDiffColor is on.
            if (_peqMoved != null)
            {
                EqMovedEventArgs e1 = new EqMovedEventArgs((uint)item.EqData.Fc);
                _peqMoved(this, e1);
                Invalidate();
            }
        }
        /// <summary>
        /// 触发事件
        /// </summary>
        [Description("鼠标拖动高低通控点时触发")]
        [Category("附加属性")]
        public event EventHandler HlpMoved
        {
            add { _hlpMoved += value; }
            remove { _hlpMoved -= value; }
        }
        /// <summary>
        /// 点击高低通控点后，拖动会触发的函数
        /// </summary>
        /// <param name="item">控点</param>
        /// <param name="e">鼠标状态</param>
        private void MoveHlpItem(HlpItem item, MouseEventArgs e)
        {
            // Frequency comes from the mouse X on a log scale of 31 OffsetX columns per decade,
            // starting at 10. e.X at TableLeft gives 10, which is then clamped up to MinHz; 31
            // columns to the right gives 100.
            uint index = _hlpItems.IndexOf(item);
            HlpItem hlp = item;
            float num = ((float)e.X - TableLeft) / OffsetX;
            float f = (float)Math.Pow((double)10.0, (float)num / (float)31 + 1.0f);
            if (AllByPass)
            {
                return;
            }

            // Only x follows the mouse; y is taken from the item's current Center. At MinHz the
            // point is pinned to the left edge, and at MaxHz to HlpItemSize.Width short of the
            // right edge.
            if (f >= _maxHz)
            {
                f = _maxHz;
                _hlpItems[index].Location = new Point((int)(TableRight - _hlpItemSize.Width), _hlpItems[index].Center.Y);
            }
            else if (f <= _minHz)
            {
                f = _minHz;
                _hlpItems[index].Location = new Point((int)TableLeft, _hlpItems[index].Center.Y);
            }
            else
            {
                _hlpItems[index].Location = new Point(e.X, _hlpItems[index].Center.Y);
            }


            // Rounds to FcPlaces decimals with halves away from zero, so 123.5 with 0 places
            // becomes 124.
            hlp.BtnObject.Fc = (float)Math.Round((double)f, _fcPlaces, MidpointRounding.AwayFromZero);


            // Items 0 and 1 are the main pair; hlp1.Fc truncates the rounded value to a ushort.
            if (index < 2)
            {
                Hlp hlp1 = _mainHLpList[index];
                hlp1.Enable = (byte)(item.BtnObject.Enable);
                hlp1.Fc = (ushort)(hlp.BtnObject.Fc);
                hlp1.Slope = (byte)(item.BtnObject.Slope);
                hlp1.Type = (byte)(item.BtnObject.Type);
                _mainHLpList[index] = hlp1;

            }
            else
            {
                // Later items map to extra channels in pairs, the same mapping InitiHlp uses: item
                // 2 goes to channel 0 slot 0, and item 5 to channel 1 slot 1. A channel that does
                // not exist is skipped without error.
                byte duct = (byte)Math.Floor((float)((index - 2) / 2));
                byte densit = (byte)((index - 2) % 2);
                if (_hLpList.ContainsKey(duct))
                    _hLpList[duct][densit] = hlp.BtnObject;
            }
            // As in MoveEqItem, the repaint happens only when HlpMoved has a subscriber.
            if (_hlpMoved != null)
            {
                HlpMovedEventArgs e1 = new HlpMovedEventArgs((float)hlp.BtnObject.Fc);
                _hlpMoved(this, e1);
                Invalidate();

            }

        }
        #endregion
        #region 初始化菜单
        private void InlitMenu()
        {
            // The menu is built once, from ShowLockMenu's value during construction, and later
            // changes to ShowLockMenu do not rebuild it. It has five entries with the lock menu
            // and one without.
            CtextMenu = new MyContextMenuStrip();
            CtextMenu.Renderer = new MyToolStripRender();
            ToolStripItem[] subItems;
            if (_showLockMenu)
            {
                subItems = new[]{
                new ToolStripMenuItem("恢复", null, item_Click ),
                new ToolStripMenuItem("左滤", null, item_Click),
                new ToolStripMenuItem("右滤", null, item_Click),
                new ToolStripMenuItem("全滤", null, item_Click),
                new ToolStripMenuItem("恢复最终", null, item_Click),
            };
            }
            else
            {
                subItems = new[]{
                new ToolStripMenuItem("恢复", null, item_Click ),
            };
            }
            CtextMenu.Items.AddRange(subItems);
        }

        //处理菜单被点击，菜单点击事件
        private void item_Click(object sender, EventArgs e)
        {
            // Dispatches on the clicked entry's position and acts on the point at _currEqIndex.
            // Entries 0 and 4 both call Ditto; without the lock menu only position 0 exists.
            switch (CtextMenu.Items.IndexOf(sender as ToolStripMenuItem))
            {
                case 0:

                    _eqItems[_currEqIndex].Ditto();

                    break;
                case 1:

                    _eqItems[_currEqIndex].XLeftFilter();

                    break;
                case 2:

                    _eqItems[_currEqIndex].XRightFilter();

                    break;
                case 3:
                    _eqItems[_currEqIndex].AllFilter();
                    break;
                case 4:
                    _eqItems[_currEqIndex].Ditto();
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 绘制表格 和 多曲线 、添加子项
        /// <summary>
        /// 绘制正多边形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="item"></param>
        /// <param name="backcolor"></param>
        /// <param name="bordercolor"></param>
        private void DrawRegularPoly(Graphics g, HlpItem item, Color backcolor, Color bordercolor)
        {
            // Six points, with the first repeated to close the outline; DrawPolygon is skipped
            // when the border colour is Transparent.
            PointF[] pointfs = new PointF[]
                {
                    item.LeftInersection,
                    item.RightInersection,
                    item.RightBottom,
                    item.InterSection,
                    item.LeftBottom,
                    item.LeftInersection,
                };
            using (SolidBrush solidBrush = new SolidBrush(backcolor))
            {
                g.FillPolygon(solidBrush, pointfs, FillMode.Winding);
            }
            if (bordercolor != Color.Transparent)
            {
                using (Pen pen = new Pen(bordercolor))
                {
                    g.DrawPolygon(pen, pointfs);
                }
            }
        }

        /// <summary>
        /// 此图片上所有曲线
        /// </summary>
        /// <param name="g"></param>
        private void DrawCurveList(Graphics g)
        {
            #region 绘制39级滤光片
            for (int i = 0; i < _pStepList.Length; i++)
            {
                if (i % 10 == 0)
                {
                    dPen.Width = 1;
                }
                else
                {
                    dPen.Width = (i % 5 == 0) ? 0.8f : 0.5f;
                }
                if (this._pStepList.Length == 39)
                {
                    p = new PointF(this.TableLeft + (int)OffsetX + (i * ((float)(_tableRight - _tableLeft) / 38)), _tableBottom);
                    p1 = new PointF(p.X, p.Y - OffsetY * _decCount);
                }
                else
                {
                    p = new PointF(this.TableLeft + (int)OffsetX, (_tableBottom - 2 * _pStepList[i]));

                    p1 = new PointF(p.X + (this._tableRight - this._tableLeft - ((this.TableLeft + this.OffsetX) - (this._tableLeft))), p.Y);
                }
                g.DrawLine(dPen, p, p1);
            }
            #endregion
            #region 绘制24级滤光片
            // Vertical lines at OffsetX spacing. The values 0, 8, 16 and 24 of i are skipped,
            // leaving 28 lines, and i = 1 lands at TableLeft + (int)OffsetX = 55 with the
            // defaults.
            for (int i = 0; i < 32; i++)
            {
                if (i % 8 != 0)
                {
                    p = new PointF(this.TableLeft + (int)OffsetX + ((i - 1) * ((float)(_tableRight - _tableLeft) / 30)), _tableTop);
                    p1 = new PointF(p.X, p.Y + OffsetY * _decCount);

                    g.DrawLine(dPen, p, p1);
                }
            }
            #endregion
            // Both branches use 192 samples, the length of the output buffers.
            int PixlBuffer = 0;
            if (_isBtnDown)
            {
                PixlBuffer = 192;
            }
            else
            {
                PixlBuffer = 192;
            }
            #region 画多条曲线
            // AllByPass draws only a flat line at TableBottom - OffsetY × (DecCount + MinGain) /
            // 2, which is 270 + 41.5 = 311.5 with the Fine defaults, and skips the curves and
            // filter lines.
            if (_allByPass)
            {
                g.DrawLine(this.curve_pen, new PointF(_tableLeft + (int)OffsetX, _tableBottom - OffsetY * (_decCount + MinGain) / 2), new PointF(_tableRight, _tableBottom - OffsetY * (_decCount + MinGain) / 2));
                return;
            }
            #region 绘制各种曲线
            if (FormStyle == EqStyle.Fine)
            {
                // With one curve nothing more is drawn unless AllVisible is true, and the
                // constructor leaves it false.
                if (_curveCount == 1)
                {
                    if (!AllVisible)
                    {
                        return;
                    }
                    // Dictionary.Add throws if key 0 already exists; both dictionaries are cleared
                    // again at the end of this branch.
                    _hLpList.Add(0, _mainHLpList);
                    _peqList.Add(0, _mainPeqList);
                    FilterY(_mainPeqList, _mainPeqList.Length, _mainHLpList, _mainHLpList.Length, ref _yOutList[0], PixlBuffer, MinHz, MaxHz);
                    FilterPhaseY(_mainPeqList, _mainPeqList.Length, _mainHLpList, _mainHLpList.Length, ref _yPhaseOutList[0], PixlBuffer, MinHz, MaxHz);

                    Color oldcolor = curve_pen.Color;
                    curve_pen.Color = MainCurveColor;

                    // Converts each sample to a pixel Y. _ratio is the zero level plus a fixed
                    // 442.8 pixels, and each unit of sample value moves up one row, so Fine
                    // defaults give 754.3 - 10.375 × value. Phase uses 360.8 instead of 442.8.
                    _ratio = (float)(TableBottom - OffsetY * (MinGain + _decCount) / 2 + 442.8f);
                    _phaseRatio = (float)(TableBottom - OffsetY * (MinGain + _decCount) / 2 + 360.8f);
                    if (_showPhase)
                    {
                        for (int i = 0; i < PixlBuffer; i++)
                        {
                            _yPhaseOutList[i] = _phaseRatio - OffsetY * _yPhaseOutList[i];
                        }
                    }
                    for (int i = 0; i < PixlBuffer; i++)
                    {
                        _yOutList[i] = _ratio - OffsetY * _yOutList[i];
                    }

                    // Sample spacing between displayed bands. ShowNum 8 gives 192 / 7 = 27, so the
                    // bands read samples 0, 27 and so on up to 189; an index past 191 is clamped
                    // where the points are built.
                    _pixl = PixlBuffer / (_showNum - 1);

                    // Bypassed bands have their sample forced to the zero level.
                    for (int i = 0; i < _showNum; i++)
                    {
                        if (_mainPeqList[i].Bypass == 1)
                        {
                            _yOutList[(_pixl * i)] = _tableBottom - OffsetY * (_decCount + MinGain) / 2;
                        }
                    }

                    // The first band is always pinned to the zero level. The x positions are
                    // spaced by one eleventh of the table width starting at twice TableLeft, so
                    // with the defaults band i sits at 94 + 24.36 × i whatever ShowNum is.
                    for (int i = 0; i < _showNum; i++)
                    {
                        if (i == 0)
                        {
                            _yOutList[(_pixl * i)] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2);
                        }
                        _eqPointList[i] = new Point((int)(_tableLeft + (i) * ((_tableRight - _tableLeft) / 11) + (_tableLeft)), (int)_yOutList[(_pixl * i) < PixlBuffer ? (_pixl * i) : PixlBuffer - 1]);
                    }
                    // DrawCurve draws every array entry; InitiPeq sizes the array to _showNum.
                    g.DrawCurve(curve_pen, _eqPointList);

                    if (_showPhase)
                    {
                        for (int i = 0; i < _showNum; i++)
                        {
                            if (_mainPeqList[i].Bypass == 1)
                            {
                                _yPhaseOutList[(_pixl) * i] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2);
                            }
                            _phasePointList[i] = new Point((int)(_tableLeft + (i) * ((_tableRight - _tableLeft) / 11) + (_tableLeft)), (int)_yPhaseOutList[(_pixl * i) < PixlBuffer ? (_pixl * i) : PixlBuffer - 1]);
                        }
                        g.DrawCurve(phcurve_pen, _phasePointList);
                    }
                    curve_pen.Color = oldcolor;
                    // Removes the key 0 entries added above and leaves both dictionaries empty, so
                    // the filter-line loop further down draws only the main pair.
                    _hLpList.Clear();
                    _peqList.Clear();

                    //滤光片的端点处的线段
                    g.DrawLine(curve_pen, _tableLeft, _yOutList[0], (int)(TableLeft + OffsetX), _yOutList[0]);
                    // Short end segments: the left one at the first sample's height, the right one
                    // at TableBottom - _minGain × OffsetY, which is 519 with the Fine defaults.
                    g.DrawLine(curve_pen, (float)TableRight, (float)-1.0 * (float)_minGain * OffsetY + (float)TableBottom, (float)TableRight + OffsetX, (float)-1.0 * (float)_minGain * OffsetY + (float)TableBottom);

                }
                else if (_curveCount > 1)
                {
                    // Each extra curve takes colour key i + 1 when present and otherwise keeps the
                    // pen's current colour. All curves reuse the same buffers and point arrays, so
                    // they are computed and drawn one at a time.
                    for (int i = 0; i < _curveCount - 1; i++)
                    {
                        if (_colorList.ContainsKey(i + 1))
                        {
                            curve_pen.Color = _colorList[i + 1];
                        }
                        FilterY(_peqList[i], _peqList[i].Length, _hLpList[i], _hLpList[i].Length, ref _yOutList[0], PixlBuffer, MinHz, MaxHz);
                        _ratio = (float)(TableBottom - OffsetY * (MinGain + _decCount) / 2 + 442.8f);
                       
                        for (int j = 0; j < PixlBuffer; j++)
                        {
                            _yOutList[j] = _ratio - OffsetY * _yOutList[j];
                        }

                        _pixl = PixlBuffer / (_showNum - 1);

                        for (int j = 0; j < _showNum; j++)
                        {
                            if (_peqList[i][j].Bypass == 1)
                            {
                                _yOutList[(_pixl * j)] = _tableBottom - OffsetY * (_decCount + MinGain) / 2;
                            }
                        }
                        for (int j = 0; j < _showNum; j++)
                        {
                            if (j == 0)
                            {
                                _yOutList[(_pixl * j)] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2);
                            }
                            _eqPointList[j] = new Point((int)(_tableLeft + (j) * ((_tableRight - _tableLeft) / 11) + (_tableLeft)), (int)_yOutList[(_pixl * j) < PixlBuffer ? (_pixl * j) : PixlBuffer - 1]);
                        }
                        g.DrawCurve(curve_pen, _eqPointList);
                    }
                    // The main curve is drawn last, over the extra curves, in _colorList[0], since
                    // extra curves exist on this path.
                    FilterY(_mainPeqList, _mainPeqList.Length, _mainHLpList, _mainHLpList.Length, ref _yOutList[0], PixlBuffer, _minHz, _maxHz);
                    _ratio = (float)(TableBottom - OffsetY * (MinGain + _decCount) / 2 + 442.8f);
                    for (int i = 0; i < PixlBuffer; i++)
                    {
                        _yOutList[i] = _ratio - OffsetY * _yOutList[i];
                    }

                    _pixl = PixlBuffer / (_showNum - 1);
                    if (_curveCount - 1 == 0)
                    {
                        curve_pen.Color = _mainCurveColor;
                    }
                    else
                    {
                        curve_pen.Color = _colorList[0];
                    }
                    for (int i = 0; i < _showNum; i++)
                    {
                        if (_mainPeqList[i].Bypass == 1)
                        {
                            _yOutList[(_pixl * i)] = _tableBottom - OffsetY * (_decCount + MinGain) / 2;
                        }
                    }
                    for (int i = 0; i < _showNum; i++)
                    {
                        _eqPointList[i] = new Point((int)(_tableLeft + (i) * ((_tableRight - _tableLeft) / 11) + (_tableLeft)), (int)_yOutList[(_pixl * i) < PixlBuffer ? (_pixl * i) : PixlBuffer - 1]);
                    }
                    g.DrawCurve(curve_pen, _eqPointList);

                    if (_showPhase)
                    {
                        FilterPhaseY(_mainPeqList, _mainPeqList.Length, _mainHLpList, _mainHLpList.Length, ref _yPhaseOutList[0], PixlBuffer, _minHz, _maxHz);
                        _phaseRatio = (float)(TableBottom - OffsetY * (MinGain + _decCount) / 2 + 360.8f);
                        for (int i = 0; i < PixlBuffer; i++)
                        {
                            _yPhaseOutList[i] = _phaseRatio - OffsetY * _yPhaseOutList[i];
                        }
                        for (int i = 0; i < _showNum; i++)
                        {
                            if (_mainPeqList[i].Bypass == 1)
                            {
                                _yPhaseOutList[(_pixl) * i] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2);
                            }
                            _phasePointList[i] = new Point((int)(_tableLeft + (i) * ((_tableRight - _tableLeft) / 11) + (_tableLeft)), (int)_yPhaseOutList[(_pixl * i) < PixlBuffer ? (_pixl * i) : PixlBuffer - 1]);
                        }
                        g.DrawCurve(phcurve_pen, _phasePointList);
                    }

                    //滤光片的端点处的线段
                    g.DrawLine(curve_pen, _tableLeft, _yOutList[0], (int)(TableLeft + OffsetX), _yOutList[0]);
                    g.DrawLine(curve_pen, (float)TableRight, (float)-1.0 * (float)_minGain * OffsetY + (float)TableBottom, (float)TableRight + OffsetX, (float)-1.0 * (float)_minGain * OffsetY + (float)TableBottom);

                }
            }

            // gains is the depth of the gain range below zero, 24 with both styles' MinGain.
            int gains = -MinGain;
            if (FormStyle == EqStyle.Rough)
            {
                if (_curveCount == 1)
                {
                    if (!AllVisible)
                    {
                        return;
                    }
                    _hLpList.Add(0, _mainHLpList);
                    _peqList.Add(0, _mainPeqList);
                    FilterY(_mainPeqList, _mainPeqList.Length, _mainHLpList, _mainHLpList.Length, ref _yOutList[0], PixlBuffer, MinHz, MaxHz);
                    FilterPhaseY(_mainPeqList, _mainPeqList.Length, _mainHLpList, _mainHLpList.Length, ref _yPhaseOutList[0], PixlBuffer, MinHz, MaxHz);
                    Color oldcolor = curve_pen.Color;
                    curve_pen.Color = _mainCurveColor;
                    // Rough levels add a quadratic term in OffsetY. For gain, _ratio works out to
                    // TableTop + 23 × OffsetY - 6 × OffsetY², the same level that the bypass and
                    // first-band pins below use with 22 rows.
                    _ratio = (float)(TableTop + OffsetY * 23.5 + 23.5 * OffsetY - (OffsetY * gains) - OffsetY * OffsetY * 6);
                    _phaseRatio = (float)(TableTop + OffsetY * 12 + 12 * OffsetY - (OffsetY * gains) - OffsetY * OffsetY * 4.2f);
                    if (_showPhase)
                    {
                        for (int i = 0; i < PixlBuffer; i++)
                        {
                            _yPhaseOutList[i] = _phaseRatio - OffsetY * _yPhaseOutList[i];
                        }
                    }
                    for (int i = 0; i < PixlBuffer; i++)
                    {
                        _yOutList[i] = _ratio - OffsetY * _yOutList[i];
                    }

                    _pixl = PixlBuffer / (_showNum - 1);

                    for (int i = 0; i < _showNum; i++)
                    {
                        if (_mainPeqList[i].Bypass == 1)
                        {
                            _yOutList[(_pixl * i)] = _tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 6;
                            _yPhaseOutList[(_pixl) * i] = _tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 4.2f;
                        }
                    }

                    for (int i = 0; i < _showNum; i++)
                    {
                        if (i == 0)
                        {
                            _yOutList[(_pixl * i)] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 6);
                            _yPhaseOutList[(_pixl * i)] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 4.2f);
                        }
                        // Same placement as in Fine, shifted left by OffsetX / 24, about 0.37
                        // pixels.
                        _eqPointList[i] = new Point((int)(_tableLeft + (i) * ((_tableRight - _tableLeft) / 11) + (_tableLeft - OffsetX / 24)), (int)_yOutList[(_pixl * i) < PixlBuffer ? (int)(_pixl * i) : PixlBuffer - 1]);
                    }
                    g.DrawCurve(curve_pen, _eqPointList);

                    if (_showPhase)
                    {
                        for (int i = 0; i < _showNum; i++)
                        {
                            if (_mainPeqList[i].Bypass == 1)
                            {
                                _yPhaseOutList[(_pixl) * i] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2);
                            }
                            _phasePointList[i] = new Point((int)(_tableLeft + (i) * ((_tableRight - _tableLeft) / 11) + (_tableLeft - OffsetX / 24)), (int)_yPhaseOutList[(_pixl * i) < PixlBuffer ? (_pixl * i) : PixlBuffer - 1]);
                        }
                        g.DrawCurve(phcurve_pen, _phasePointList);
                    }
                    curve_pen.Color = oldcolor;
                    _hLpList.Clear();
                    _peqList.Clear();

                    //滤光片的端点处的线段
                    g.DrawLine(curve_pen, _tableLeft, _yOutList[0], (int)(TableLeft + OffsetX), _yOutList[0]);
                    // In Rough the right end segment follows the last sample rather than a fixed
                    // level.
                    g.DrawLine(curve_pen, (float)TableRight, (float)_yOutList[PixlBuffer - 1], (float)TableRight + OffsetX, (float)_yOutList[PixlBuffer - 1]);
                }
                else
                {
                    // Extra curves in Rough also compute phase for each curve, and the bypass
                    // pinning of their phase points reads _mainPeqList.
                    for (int i = 0; i < _curveCount - 1; i++)
                    {
                        if (_colorList.ContainsKey(i + 1))
                        {
                            curve_pen.Color = _colorList[i + 1];
                        }
                        FilterY(_peqList[i], _peqList[i].Length, _hLpList[i], _hLpList[i].Length, ref _yOutList[0], PixlBuffer, MinHz, MaxHz);
                        FilterPhaseY(_peqList[i], _peqList[i].Length, _hLpList[i], _hLpList[i].Length, ref _yPhaseOutList[0], PixlBuffer, MinHz, MaxHz);
                        _ratio = (float)(TableTop + OffsetY * 23.5 + 23.5 * OffsetY - (OffsetY * gains) - OffsetY * OffsetY * 6);
                        _phaseRatio = (float)(TableTop + OffsetY * 12 + 12 * OffsetY - (OffsetY * gains) - OffsetY * OffsetY * 4.2f);
                        if (_showPhase)
                        {
                            for (int j = 0; j < PixlBuffer; j++)
                            {
                                _yPhaseOutList[j] = _phaseRatio - OffsetY * _yPhaseOutList[j];
                            }
                        }
                        for (int j = 0; j < PixlBuffer; j++)
                        {
                            _yOutList[j] = _ratio - OffsetY * _yOutList[j];
                        }

                        _pixl = PixlBuffer / (_showNum - 1);

                        for (int j = 0; j < _showNum; j++)
                        {
                            if (_peqList[i][j].Bypass == 1)
                            {
                                _yOutList[(_pixl * j)] = _tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 6;
                                _yPhaseOutList[(_pixl) * j] = _tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 4.2f;
                            }
                        }
                        for (int j = 0; j < _showNum; j++)
                        {
                            if (j == 0)
                            {
                                _yOutList[(_pixl * j)] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 6);
                                _yPhaseOutList[(_pixl * j)] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 4.2f);
                            }
                            _eqPointList[j] = new Point((int)(_tableLeft + (j) * ((_tableRight - _tableLeft) / 11) + (_tableLeft - OffsetX / 24)), (int)_yOutList[(_pixl * j) < PixlBuffer ? (_pixl * j) : PixlBuffer - 1]);
                        }
                        g.DrawCurve(curve_pen, _eqPointList);

                        if (_showPhase)
                        {
                            for (int j = 0; j < _showNum; j++)
                            {
                                if (_mainPeqList[j].Bypass == 1)
                                {
                                    _yPhaseOutList[(_pixl) * j] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2);
                                }
                                _phasePointList[j] = new Point((int)(_tableLeft + (j) * ((_tableRight - _tableLeft) / 11) + (_tableLeft - OffsetX / 24)), (int)_yPhaseOutList[(_pixl * j) < PixlBuffer ? (_pixl * j) : PixlBuffer - 1]);
                            }
                            g.DrawCurve(phcurve_pen, _phasePointList);
                        }
                    }
                    FilterY(_mainPeqList, _mainPeqList.Length, _mainHLpList, _mainHLpList.Length, ref _yOutList[0], PixlBuffer, _minHz, _maxHz);
                    _ratio = (float)(TableTop + OffsetY * 23.5 + 23.5 * OffsetY - (OffsetY * gains) - OffsetY * OffsetY * 6);
                    for (int i = 0; i < PixlBuffer; i++)
                    {
                        _yOutList[i] = _ratio - OffsetY * _yOutList[i];
                    }

                    _pixl = PixlBuffer / (_showNum - 1);
                    if (_curveCount - 1 == 0)
                    {
                        curve_pen.Color = _mainCurveColor;
                    }
                    else
                    {
                        curve_pen.Color = _colorList[0];
                    }

                    for (int i = 0; i < _showNum; i++)
                    {
                        if (_mainPeqList[i].Bypass == 1)
                        {
                            _yOutList[(_pixl * i)] = _tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 6;
                        }
                    }
                    for (int i = 0; i < _showNum; i++)
                    {
                        _eqPointList[i] = new Point((int)(_tableLeft + (i) * ((_tableRight - _tableLeft) / 11) + (_tableLeft - OffsetX / 24)), (int)_yOutList[(_pixl * i) < PixlBuffer ? (_pixl * i) : PixlBuffer - 1]);
                    }
                    g.DrawCurve(curve_pen, _eqPointList);

                    if (_showPhase)
                    {
                        FilterPhaseY(_mainPeqList, _mainPeqList.Length, _mainHLpList, _mainHLpList.Length, ref _yPhaseOutList[0], PixlBuffer, _minHz, _maxHz);

                        _phaseRatio = (float)(TableTop + OffsetY * 12 + 12 * OffsetY - (OffsetY * gains) - OffsetY * OffsetY * 4.2f);
                        for (int i = 0; i < PixlBuffer; i++)
                        {
                            _yPhaseOutList[i] = _phaseRatio - OffsetY * _yPhaseOutList[i];
                        }
                        for (int i = 0; i < _showNum; i++)
                        {
                            if (_mainPeqList[i].Bypass == 1)
                            {
                                _yPhaseOutList[(_pixl) * i] = (float)(_tableBottom - OffsetY * (_decCount + MinGain) / 2 - OffsetY * OffsetY * 4.2f);
                            }
                            _phasePointList[i] = new Point((int)(_tableLeft + (i) * ((_tableRight - _tableLeft) / 11) + (_tableLeft - OffsetX / 24)), (int)_yPhaseOutList[(_pixl * i) < PixlBuffer ? (_pixl * i) : PixlBuffer - 1]);
                        }
                        g.DrawCurve(phcurve_pen, _phasePointList);

                    }

                    //滤光片的端点处的线段
                    g.DrawLine(curve_pen, _tableLeft, _yOutList[0], (int)(TableLeft + OffsetX), _yOutList[0]);
                    g.DrawLine(curve_pen, (float)TableRight, (float)_yOutList[PixlBuffer - 1], (float)TableRight + OffsetX, (float)_yOutList[PixlBuffer - 1]);
                }
            }
            #endregion
            #region 画高低通直线
            // Filter lines are drawn only when AllVisible is true, first for the extra channels
            // and then for the main pair.
            if (_allVisible)
            {
                for (int i = 0; i < _hLpList.Count; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        if (_colorList.ContainsKey(i + 1))
                        {
                            curve_pen.Color = _colorList[i + 1];
                        }
                        // Disabled filters (Enable 0) are skipped. Type 1 draws from the item's
                        // RightInersection to its InterSection, Type 2 from its LeftInersection;
                        // the geometry comes from _hlpItems[2 + i + j].
                        if (_hLpList[i][j].Enable == 0)
                        {
                            continue;
                        }
                        if (_hLpList[i][j].Type == 1)
                        {
                            g.DrawLine(curve_pen, _hlpItems[2 + i + j].RightInersection, _hlpItems[2 + i + j].InterSection);
                        }
                        else if (_hLpList[i][j].Type == 2)
                        {
                            g.DrawLine(curve_pen, _hlpItems[2 + i + j].LeftInersection, _hlpItems[2 + i + j].InterSection);
                        }
                    }
                }
                // Main pair: the first filter uses MainCurveColor and the second _colorList[1];
                // both are skipped when item 0 is disabled.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        curve_pen.Color = _mainCurveColor;
                    }
                    else
                    {
                        curve_pen.Color = _colorList[i];
                    }
                    if (_hlpItems[0].BtnObject.Enable == 0)
                    {
                        continue;
                    }
                    if (_hlpItems[i].BtnObject.Type == 1)
                    {
                        g.DrawLine(curve_pen, _hlpItems[i].RightInersection, _hlpItems[i].InterSection);
                    }
                    else if (_hlpItems[i].BtnObject.Type == 2)
                    {
                        g.DrawLine(curve_pen, _hlpItems[i].LeftInersection, _hlpItems[i].InterSection);
                    }
                }
            }

            #endregion
            #endregion
        }
        #endregion
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // After base.OnPaint paints onto the real surface, all drawing goes to grpBuff, which
            // is cleared to transparent on each paint, and the finished bitmap is copied to the
            // origin at the end.
            g = grpBuff;
            g.Clear(Color.Transparent);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            base.OnPaint(e);

            #region += 绘制Picturebox背景
            Color backcolor = Color.FromArgb(77, 77, 77);
            // The gradient background is drawn only without a stretched background image, with a
            // non-transparent BackColor and with the classic theme active. Failures in the brush
            // helper are swallowed so painting continues.
            if ((BackgroundImage == null || BackgroundImageLayout != ImageLayout.Stretch) && BackColor != Color.Transparent && MessageWindow.IsClassicThemeActive)
            {
                try
                {
                    using (LinearGradientBrush brush = MyPSPColors.GetGradientBrush(ClientRectangle, Handle, backcolor))
                    {
                        g.FillRectangle(brush, ClientRectangle);
                    }
                }
                catch { }
            }
            #endregion
            // Curves are drawn first, then the caption and the points, so the points end up on
            // top.
            DrawCurveList(g);

            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                if (IsDrawText)
                {
                    DrawText(g);
                }
                DrawItems(g, format);
            }
            e.Graphics.DrawImage(bmpBuff, new Point());
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Invalidate();
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // A left-button drag moves the current EQ point if there is one, and otherwise the
            // chosen HLP point; _currEqIndex of -1 marks the HLP case.
            if (_isBtnDown && e.Button == MouseButtons.Left)
            {
                if (_currEqIndex != -1 && _currEqItem != null)
                {
                    MoveEqItem(_currEqItem, e);
                }
                else if (_currEqIndex == -1 && _selectedHlpItem != null)
                {
                    MoveHlpItem(_selectedHlpItem, e);
                }
            }
            // The hover logic below and the repaint at the end run only with ItemDiffColor on.
            if (!ItemDiffColor)
            {
                return;
            }
            // Outside the table's vertical band, EQ points are hit-tested at the fixed y of 216
            // with the mouse x, so hovering above or below a column selects its point, and HLP
            // selections are cleared. Inside the band all EQ selections are cleared.
            if (e.Y > TableBottom || e.Y < TableTop)
            {
                for (int i = 0; i < _eqItems.Count; i++)
                {
                    if (_eqItems[i].Contains(new Point(e.X, 216)))
                    {
                        _eqItems[i].Selected = true;
                    }
                    else
                    {
                        _eqItems[i].Selected = false;
                    }
                }
                for (int i = 0; i < _hlpItems.Count; i++)
                {
                    _hlpItems[i].Selected = false;
                }
            }
            else
            {
                for (int i = 0; i < _eqItems.Count; i++)
                {
                    _eqItems[i].Selected = false;
                }
            }

            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Clears every hover selection when the pointer leaves, again only with ItemDiffColor
            // on.
            if (!ItemDiffColor)
            {
                return;
            }
            for (int i = 0; i < _eqItems.Count; i++)
            {

                _eqItems[i].Selected = false;
            }
            for (int i = 0; i < _hlpItems.Count; i++)
            {
                _hlpItems[i].Selected = false;
            }


            Invalidate();
        }

        /// <summary>
        /// 触发事件
        /// </summary>
        [Description("在Eq控点上按下鼠标时触发")]
        [Category("附加属性")]
        public event EventHandler EqPressed
        {
            add { _eqPressed += value; }
            remove { _eqPressed -= value; }
        }

        /// <summary>
        /// 触发事件
        /// </summary>
        [Description("在高低通控点上按下鼠标时触发")]
        [Category("附加属性")]
        public event EventHandler HLpPressed
        {
            add { _hLpPressed += value; }
            remove { _hLpPressed -= value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The choice comes from the Selected flags left by hover handling, not from a hit test
            // at the press point. An HLP pick sets _currEqIndex to -1, and a selected EQ point,
            // checked second, overrides it. With nothing selected, the previous choice stays.
            for (int i = 0; i < _hlpItems.Count; i++)
            {
                if (_hlpItems[i].Selected)
                {
                    _currEqIndex = -1;
                    _selectedHlpIndex = i;
                    _selectedHlpItem = _hlpItems[i];
                    break;
                }
            }
            for (int i = 0; i < _eqItems.Count; i++)
            {
                if (_eqItems[i].Selected)
                {
                    _currEqIndex = i;
                    _currEqItem = _eqItems[i];
                    break;
                }
            }


            _isBtnDown = true;

            #region 右键指向控点时，弹出菜单
            // The context menu opens on a right press whenever an EQ point is current, for both
            // operation types; the press still sets _isBtnDown.
            if (e.Button == MouseButtons.Right && CurrEqIndex != -1 && EqType == OprateType.Peq)
            {
                CtextMenu.Show(this, new Point(e.X, e.Y));
            }
            else if (e.Button == MouseButtons.Right && CurrEqIndex != -1 && EqType == OprateType.Geq)
            {
                CtextMenu.Show(this, new Point(e.X, e.Y));
            }
            #endregion

            // The pressed events use a real hit test at the press point and fire once for each
            // point containing it, carrying that item's Index.
            for (int i = 0; i < _eqItems.Count; i++)
            {
                if (_eqItems[i].Contains(e.X, e.Y) && _eqPressed != null)
                {
                    EqMovedEventArgs args = new EqMovedEventArgs
                    {
                        Index = (int)_eqItems[i].Index
                    };
                    _eqPressed(this, args);
                }
            }

            for (int i = 0; i < _hlpItems.Count; i++)
            {
                if (_hlpItems[i].Contains(e.X, e.Y) && _hLpPressed != null)
                {
                    HlpMovedEventArgs args = new HlpMovedEventArgs
                    {
                        Index = (int)_hlpItems[i].Index
                    };
                    _hLpPressed(this, args);
                }
            }
        }
        /// <summary>
        /// 触发事件
        /// </summary>
        [Description("鼠标高低通控点按下松开时触发")]
        [Category("附加属性")]
        public event EventHandler HlpMouseUp
        {
            add { _hlpMouseUp += value; }
            remove { _hlpMouseUp -= value; }
        }
        /// <summary>
        /// 触发事件
        /// </summary>
        [Description("鼠标Eq控点按下松开时触发")]
        [Category("附加属性")]
        public event EventHandler EqMouseUp
        {
            add { _eqMouseUp += value; }
            remove { _eqMouseUp -= value; }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _isBtnDown = false;
            // Release events fire for each point under the pointer. CurrEqIndex and
            // SelectedHlpIndex move to that point only when a handler is attached, through setters
            // that repaint on change.
            for (int i = 0; i < _eqItems.Count; i++)
            {
                if (_eqItems[i].Contains(e.X, e.Y) && _eqMouseUp != null)
                {
                    _eqMouseUp(this, EventArgs.Empty);
                    CurrEqIndex = i;
                }
            }

            for (int i = 0; i < _hlpItems.Count; i++)
            {
                if (_hlpItems[i].Contains(e.X, e.Y) && _hlpMouseUp != null)
                {
                    _hlpMouseUp(this, EventArgs.Empty);
                    SelectedHlpIndex = i;
                }
            }
            // Resets the static neighbour points that MoveEqItem recorded.
            EqItem.FcPoint = new Point();
            EqItem.FcPoint1 = new Point();
            Invalidate();
        }
        private HlpItem GetHlpItem(string HorL)
        {
            // Returns the first item of the requested type, so with several pairs the Set*Hlp
            // methods change only the first pair's item. Any string other than "Hp" or "Lp" gives
            // null, and the setters then do nothing.
            foreach (HlpItem hlp in _hlpItems)
            {
                if (HorL == "Hp")
                {
                    if (hlp.BtnObject.Type == 1)
                    {
                        return hlp;
                    }
                }
                else if (HorL == "Lp")
                {
                    if (hlp.BtnObject.Type == 2)
                    {
                        return hlp;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 更改滤光片的fc
        /// </summary>
        /// <param name="HorL">Hp滤光片 or  Lp滤光片</param>
        /// <param name="fc">值</param>
        public void SetHlpFc(string HorL, float fc)
        {
            HlpItem hlpcore = GetHlpItem(HorL);
            if (hlpcore != null)
            {
                // Truncates to ushort, so 99.9 becomes 99. Only the item's BtnObject changes, not
                // _mainHLpList, and the event and repaint happen only when HlpMoved has a
                // subscriber.
                hlpcore.BtnObject.Fc = (ushort)fc;
                if (_hlpMoved != null)
                {
                    HlpMovedEventArgs de = new HlpMovedEventArgs(hlpcore.BtnObject.Fc);
                    _hlpMoved(this, de);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 更改滤光片的斜率
        /// </summary>
        /// <param name="HorL">Hp滤光片 or  Lp滤光片</param>
        /// <param name="slope">值</param>
        public void SetHlpSlope(string HorL, byte slope)
        {
            HlpItem hlpcore = GetHlpItem(HorL);
            if (hlpcore != null)
            {
                // Same pattern: the slope is stored on the item and passed in the event argument,
                // with a repaint only when there is a subscriber.
                hlpcore.BtnObject.Slope = slope;
                if (_hlpMoved != null)
                {
                    HlpMovedEventArgs de = new HlpMovedEventArgs(hlpcore.BtnObject.Slope);
                    _hlpMoved(this, de);
                    Invalidate();
                }
            }
        }
        /// <summary>
        ///  更改滤光片的是否旁通
        /// </summary>
        /// <param name="HorL">Hp滤光片 or  Lp滤光片</param>
        /// <param name="bypass">值</param>
        public void SetHlpBypass(string HorL, byte bypass)
        {
            HlpItem hlpcore = GetHlpItem(HorL);
            if (hlpcore != null)
            {
                // Same pattern for the bypass flag.
                hlpcore.BtnObject.Bypass = bypass;
                if (_hlpMoved != null)
                {
                    HlpMovedEventArgs de = new HlpMovedEventArgs(hlpcore.BtnObject.Bypass);
                    _hlpMoved(this, de);
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 更改滤光片
        /// </summary>
        /// <param name="HorL">Hp滤光片 or  Lp滤光片</param>
        /// <param name="fc">值</param>
        public void SetHlp(string HorL, float fc, byte slope, byte bypass)
        {
            HlpItem hlpcore = GetHlpItem(HorL);
            if (hlpcore != null)
            {
                // Unlike SetHlpFc, fc is stored here without the ushort cast.
                hlpcore.BtnObject.Fc = fc;
                hlpcore.BtnObject.Slope = slope;
                hlpcore.BtnObject.Bypass = bypass;

                if (_hlpMoved != null)
                {
                    HlpMovedEventArgs de = new HlpMovedEventArgs(hlpcore.BtnObject.Fc);
                    _hlpMoved(this, de);
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 设置Eq控点的增益
        /// </summary>
        /// <param name="eqIndex"></param>
        /// <param name="gain"></param>
        public void SetEqGain(int eqIndex, float gain)
        {
            // Bypassed points ignore the call; AllByPass also ends it, after the gain has been
            // worked out.
            if (_eqItems[eqIndex].BtnObject.Bypass == 1)
            {
                return;
            }
            EqItem item = _eqItems[eqIndex];
            // f is the point's current height in rows above TableBottom minus the requested gain,
            // clamped to _minGain.._maxGain. It is written to both the item and _mainPeqList, and
            // the point is not moved. Example: a centre 83 pixels above the bottom in Fine is 8
            // rows, so a gain of 3 stores 5.
            float num = (TableBottom - item.Center.Y) / OffsetY;
            float f = num - gain;
            if (AllByPass)
            {
                return;
            }
            if (f >= _maxGain)
            {
                f = _maxGain;
            }
            else if (f <= _minGain)
            {
                f = _minGain;
            }

            // Exceptions from these writes are swallowed, so the repaint still happens.
            try
            {
                item.EqData.Gain = f;
                _mainPeqList[eqIndex].Gain = f;
            }
            catch { }

            this.Invalidate();
        }
        /// <summary>
        /// 设置Eq控点的Fc
        /// </summary>
        /// <param name="eqIndex"></param>
        /// <param name="fc"></param>
        public void SetEqFc(int eqIndex, float fc)
        {
            if (_eqItems[eqIndex].BtnObject.Bypass == 1)
            {
                return;
            }
            // Rounds to 2 decimals, clamps to 20..20000, then places the point OffsetX pixels per
            // decade above 10. For 1000 that is log10(100) × 8.93 ≈ 17.9 pixels, so x ≈ 47 + 26.8
            // - 7 + 17.9 = 84.
            fc = (float)Math.Round((double)fc, 2);
            float xx = ((float)(OffsetX / (float)30));
            float num = (float)(((Math.Log(fc / 10)) / Math.Log(10) * 30) * xx);
            if (fc > 20000)
            {
                fc = 20000;
                num = (float)(((Math.Log(fc / 10)) / Math.Log(10) * 30) * xx);
            }
            if (fc < 20)
            {
                fc = 20;
                num = (float)(((Math.Log(fc / 10)) / Math.Log(10) * 30) * xx);
            }
            EqItem item = _eqItems[eqIndex];
            item.ItemLocation = new Point((int)(TableLeft + OffsetX * 3 - _eqItemSize.Width / 2 + num), item.Center.Y);
            // The stored Fc is rounded again to FcPlaces with halves away from zero, so 1234.57
            // with 0 places becomes 1235; _mainPeqList keeps the uint truncation of that value.
            item.BtnObject.Fc = (float)Math.Round(fc, _fcPlaces, MidpointRounding.AwayFromZero);
            _mainPeqList[eqIndex].Fc = (uint)(item.BtnObject.Fc);

            Invalidate();
        }
        /// <summary>
        /// 设置Eq控点的滤光片类型
        /// </summary>
        /// <param name="eqIndex"></param>
        /// <param name="type"></param>
        public void SetEqType(int eqIndex, byte type)
        {
            EqItem item = _eqItems[eqIndex];
            // Types above 5 are ignored. An accepted type also resets the band's gain in
            // _mainPeqList to 0 and leaves the item's own gain unchanged.
            if (type <= 5)
            {
                item.BtnObject.Type = type;
                _mainPeqList[eqIndex].Type = item.BtnObject.Type;
                _mainPeqList[eqIndex].Gain = 0;

                Invalidate();
            }
            Invalidate();

        }

        /// <summary>
        /// 设置Eq控点的滤光片类型
        /// </summary>
        /// <param name="eqIndex"></param>
        /// <param name="Qvalue"></param>
        public void SetEqQ(int eqIndex, float Qvalue)
        {
            EqItem item = this._eqItems[eqIndex];
            // Q keeps one decimal, so 1.24 becomes 1.2.
            item.BtnObject.Q = (float)(Math.Round(Qvalue, 1));
            this._mainPeqList[eqIndex].Q = item.BtnObject.Q;
            Invalidate();

        }

        /// <summary>
        /// 设置Eq控点的是否被旁通
        /// </summary>
        /// <param name="eqIndex"></param>
        /// <param name="bypass"></param>
        public void SetEqBypass(int eqIndex, byte bypass)
        {
            // This method has no bypass or range check, so it is the way to turn a bypassed point
            // back on; the other Set methods return early while Bypass is 1.
            this._mainPeqList[eqIndex].Bypass = bypass;
            this._eqItems[eqIndex].BtnObject.Bypass = bypass;
            Invalidate();

        }

        /// <summary>
        /// 设置Eq控点
        /// </summary>
        /// <param name="eqIndex"></param>
        /// <param name="gain"></param>
        public void SetEq(int eqIndex, byte type, float fc, float gain, float Qvalue, byte bypass)
        {
            // Applies type, Q, gain and Fc in that order. A bypassed point ends the call at once;
            // AllByPass ends it partway, after type and Q are already stored.
            if (_eqItems[eqIndex].BtnObject.Bypass == 1)
            {
                return;
            }
            #region 改变滤光片类型
            EqItem item = this._eqItems[eqIndex];

            if (type <= 5)
            {
                item.BtnObject.Type = type;
                this._mainPeqList[eqIndex].Type = item.BtnObject.Type;

                this._mainPeqList[eqIndex].Gain = 0;
            }
            #endregion

            #region 改变滤光片q值
            item.BtnObject.Q = (float)(Math.Round(Qvalue , 1));
            this._mainPeqList[eqIndex].Q = item.BtnObject.Q;

            #endregion

            #region 改变滤光片增益
            float num = (TableBottom - item.Center.Y) / OffsetY;
            float f = num - gain;
            if (AllByPass)
            {
                return;
            }
            if (f >= _maxGain)
            {
                f = _maxGain;
            }
            else if (f <= _minGain)
            {
                f = _minGain;
            }

            try
            {
                item.EqData.Gain = f;
                // The struct gets the requested gain itself, while the item gets the row-derived
                // f. The whole struct is then replaced below with the call's raw values, including
                // the unrounded Q and the bypass flag.
                this._mainPeqList[eqIndex].Gain = gain;

            }
            catch { }
            #endregion

            #region 改变滤光片的然后

            float TxX = ((float)(OffsetX / (float)24));
            // Positions the point at OffsetX × 31 / 24 pixels per decade, a different scale from
            // SetEqFc: 1000 gives 2 × 8.93 × 1.29 ≈ 23.1 pixels.
            float fd = (float)((Math.Log(fc / 10) / Math.Log(10)) * 31 * TxX);

            this._mainPeqList[eqIndex] = new Peq() { Type = type, Gain = gain, Fc = (uint)fc, Q = Qvalue, Bypass = bypass };
            item.ItemLocation = new Point((int)(this.TableLeft + this.OffsetX * 3 - this._eqItemSize.Width / 2 + fd), item.Center.Y);
            item.BtnObject.Fc = (float)Math.Round(fc, this._fcPlaces, MidpointRounding.AwayFromZero);
            #endregion

            Invalidate();

        }

        /// <summary>
        /// An index of 0 edits _mainPeqList, and any other value edits _peqList[index], which must
        /// exist; the EqItem at eqIndex is updated in both cases. The type step resets
        /// _mainPeqList's gain whatever the index.
        /// </summary>
        public void SetOtherEq(int index, int eqIndex, byte type, float fc, float gain, float Qvalue, byte bypass)
        {
            if (_eqItems[eqIndex].BtnObject.Bypass == 1)
            {
                return;
            }
            #region 改变滤光片类型
            EqItem item = _eqItems[eqIndex];
            if (type <= 5)
            {
                item.BtnObject.Type = type;

                if (index == 0)
                {
                    this._mainPeqList[eqIndex].Type = item.BtnObject.Type;
                }
                else
                {
                    this._peqList[index][eqIndex].Type = item.BtnObject.Type;
                    this.Invalidate();
                }

                this._mainPeqList[eqIndex].Gain = 0;
            }
            #endregion

            #region 改变滤光片q值
            item.BtnObject.Q = (float)(Math.Round(Qvalue, 1));
            if (index == 0)
            {
                this._mainPeqList[eqIndex].Q = item.BtnObject.Q;
            }
            else
            {
                this._peqList[index][eqIndex].Q = item.BtnObject.Q;
                this.Invalidate();
            }

            #endregion

            #region 改变滤光片增益
            float num = (TableBottom - item.Center.Y) / OffsetY;
            float f = num - gain;
            if (AllByPass)
            {
                return;
            }
            if (f >= _maxGain)
            {
                f = _maxGain;
            }
            else if (f <= _minGain)
            {
                f = _minGain;
            }

            try
            {
                item.EqData.Gain = f;
                if (index == 0)
                {
                    this._mainPeqList[eqIndex].Gain = gain;
                }
                else
                {
                    this._peqList[index][eqIndex].Gain = gain;
                    this.Invalidate();
                }
            }
            catch { }
            #endregion

            #region 改变滤光片的然后

            float TxX = ((float)(OffsetX / (float)24));
            float fd = (float)((Math.Log(fc / 10) / Math.Log(10)) * 31 * TxX);

            if (index == 0)
            {
                this._mainPeqList[eqIndex] = new Peq() { Type = type, Gain = gain, Fc = (uint)fc, Q = Qvalue, Bypass = bypass };
            }
            else
            {
                this._peqList[index][eqIndex] = new Peq() { Type = type, Gain = gain, Fc = (uint)fc, Q = Qvalue, Bypass = bypass };
                this.Invalidate();
            }
            item.ItemLocation = new Point((int)(this.TableLeft + this.OffsetX * 3 - this._eqItemSize.Width / 2 + fd), item.Center.Y);
            item.BtnObject.Fc = (float)Math.Round(fc, this._fcPlaces, MidpointRounding.AwayFromZero);
            #endregion


            Invalidate();

        }

        public void SetOtherHlp(int Index, string HorL, float fc, byte slope, byte bypass)
        {

            HlpItem hlpcore = null;

            // Same search as GetHlpItem: the first item of the requested type.
            foreach (HlpItem hlp in _hlpItems)
            {
                if (HorL == "Hp")
                {
                    if (hlp.BtnObject.Type == 1)
                    {
                        hlpcore = hlp;
                        break;
                    }
                }
                else if (HorL == "Lp")
                {
                    if (hlp.BtnObject.Type == 2)
                    {
                        hlpcore = hlp;
                        break;
                    }
                }
            }
            if (hlpcore != null)
            {
                if (Index == 0)
                {
                    // Type - 1 picks the slot, so Type 1 uses slot 0 and Type 2 uses slot 1. fc is
                    // rounded to a whole number, and Convert.ToUInt16 throws OverflowException
                    // outside 0..65535. A non-zero Index addresses extra channel Index - 1.
                    this._mainHLpList[hlpcore.BtnObject.Type - 1].Fc = Convert.ToUInt16(Math.Round(fc));
                    this._mainHLpList[hlpcore.BtnObject.Type - 1].Slope = slope;
                }
                else
                {
                    this._hLpList[Index - 1][hlpcore.BtnObject.Type - 1].Fc = Convert.ToUInt16(Math.Round(fc));
                    this._hLpList[Index - 1][hlpcore.BtnObject.Type - 1].Slope = slope;
                    this.Invalidate();
                }

                hlpcore.BtnObject.Fc = fc;
                hlpcore.BtnObject.Slope = slope;
                hlpcore.BtnObject.Bypass = bypass;

                if (_hlpMoved != null)
                {
                    HlpMovedEventArgs de = new HlpMovedEventArgs(hlpcore.BtnObject.Fc);
                    _hlpMoved(this, de);
                    Invalidate();
                }
                Invalidate();

            }

        }

        /// <summary>
        /// 获取控件文字
        /// </summary>
        /// <returns></returns>
        public string GetLableText()
        {
            // Returns an empty string until SetLableText has run; otherwise it returns the
            // dictionary's GetXmlString extension output.
            return _textList == null ? string.Empty : _textList.GetXmlString();
        }

        /// <summary>
        /// 设置控件文字
        /// </summary>
        /// <param name="NameAndTexts"></param>
        public void SetLableText(string NameAndTexts)
        {
            // The dictionary is created on first use and emptied before loading, and null input is
            // loaded as an empty string.
            _textList = _textList ?? new Dictionary<string, string>();
            _textList.Clear();
            _textList.SetXmlString(NameAndTexts ?? string.Empty);
        }

        /// <summary>
        /// Passed in arrays to filter.dll. C# structs are laid out sequentially by default, so
        /// field order and types decide what the native code reads. Fc is a ushort here but a uint
        /// in Peq.
        /// </summary>
        public struct Hlp
        {
            public ushort Fc;
            public byte Type;
            public byte Slope;
            public byte Enable;
        }

        public enum OprateType
        {
            Peq = 0,
            Geq = 1
        }

        /// <summary>
        /// The same layout rule holds. SetEqType and SetEq accept Type values 0..5, and a Bypass of
        /// 1 makes the drawing code pin the band to the zero level.
        /// </summary>
        public struct Peq
        {
            public uint Fc;
            public float Gain;
            public float Q;
            public byte Type;
            public byte Bypass;
        }

        public enum Select
        {
            Peq = 0,
            Hp = 1,
            Lp = 2
        }
    }
}
