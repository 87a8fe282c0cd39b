/*
 * Draws an interactive equaliser graph on a PictureBox, with draggable parametric (EQ) handles and
 * high/low-pass (HLP) handles. On each redraw, DrawItems copies the handle settings into Peq and
 * Hlp arrays stored per curve number. It runs the native filter.dll routines on them to fill
 * magnitude and phase buffers of _pixl points, then DrawCurve paints the result into the grpBuff
 * buffer. Mouse press, move and release hit-test the handles, update the current selection, map
 * pointer positions back to frequency and gain, and raise the Pressed, Moved and MouseUp events.
 * Callers can also set handles by index through SetEq and SetHlp, write extra curves directly with
 * SetOtherEq and SetOtherHlp, and set or read the Gain, Fc and Phase labels through Text.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ItemMouseState = AppControl.ControlState;
using ItemSelectState = AppControl.ControlState;

namespace AppControl
{
    [DefaultProperty("Items"), DefaultEvent("SelectedIndexChanged")]
    public partial class MyEqualizer : PictureBox, IText
    {
        #region Variant

        #region 结构，枚举

        /// <summary>
        /// One parametric band as handed to the native routines. Arrays of this struct go to
        /// filter.dll in their default sequential layout, so the field order and types here must
        /// match the native side. Fc is a uint, Type comes from the handle's _infoTag, and Bypass
        /// is 1 for a bypassed band.
        /// </summary>
        public struct Peq
        {
            public uint Fc;
            public float Gain;
            public float Q;
            public byte Type;
            public byte Bypass;
        }

        /// <summary>
        /// One high- or low-pass section for the native routines. Fc is a ushort, so 65535 Hz is
        /// the highest value it can hold. DrawItems fills Type from the handle's position in the
        /// collection, and Slope and Enable from the handle's own fields.
        /// </summary>
        public struct Hlp
        {
            public ushort Fc;
            public byte Type;
            public byte Slope;
            public byte Enable;
        }

        /// <summary>
        /// Chooses which drags take effect: MoveEqItem changes values only for Peq, and MoveHlpItem
        /// only for Hp or Lp. PEQ and OnlyEq share Peq's value, so all three compare equal.
        /// </summary>
        public enum Select { Peq, Hp, Lp, PEQ = Peq, OnlyEq = Peq }

        /// <summary>
        /// DrawText switches on this value but has only a default branch, so every style lays out
        /// its labels the same way there.
        /// </summary>
        public enum EqStyle { Fine, Rough, Compact, XOver }

        #endregion

        #region 控件变量

        /// <summary>
        /// Label texts keyed by "Gain", "Fc" and "Phase". SetLableText fills it, while GetLableText
        /// and DrawText read all three keys and throw KeyNotFoundException if any is missing.
        /// </summary>
        private Dictionary<string, string> _textList;
        private EqStyle _formStyle;
        private Select _selectType;
        private List<Color> _peqBtnColorList;
        private EqItemCollection _eqItems;
        private HlpItemCollection _hlpItems;
        private Size _eqItemSize;
        private Size _hlpItemSize;
        /// <summary>
        /// Besides backing CurrEqIndex, this index is what DrawItems and OnMouseUp compare against
        /// when they mark one EQ handle Hot and the rest Normal.
        /// </summary>
        private int _currEqIndex;
        private EqItem _currEqItem;
        private int _selectedHlpIndex;
        private HlpItem _selectedHlpItem;
        private Pen dPen;
        private Pen bPen;
        private Pen curve_pen;
        private Pen phcurve_pen;
        private SolidBrush fillBrush;
        private Pen fill_pen;
        private Font m_font;
        private MyContextMenuStrip _ctextMenu;
        /// <summary>
        /// Edges of the plotting area in control pixels. TableWidth, TableHeight, OffsetX, OffsetY
        /// and the HLP drag limits are all derived from them, and the constructor leaves all four
        /// at 0.
        /// </summary>
        private float _tableLeft;
        private float _tableRight;
        private float _tableTop;
        private float _tableBottom;
        /// <summary>
        /// Number of frequency decades across the table width. OffsetX divides the width by this
        /// count, and 0 is treated as a special case there.
        /// </summary>
        private int _decCount;
        private int _tickStept;
        private Color _darkLineColor;
        private Color _tickColor;
        private Color _brightLineColor;
        private Color _chnColor;
        /// <summary>
        /// Two insets used as drag limits in MoveHlpItem: index 0 is horizontal and index 1
        /// vertical. The property returns the array itself and has no setter, so callers can only
        /// change its elements.
        /// </summary>
        private float[] _pStepList;
        private int _minTickGain;
        private int _maxTickGain;
        private int _minGain;
        private int _maxGain;
        private int _steptGain;
        private byte _fcPlaces;
        /// <summary>
        /// Number of points per computed curve. The constructor sizes the four point and output
        /// arrays from it, and the same value goes to the native routines as the point count, so
        /// the two must stay equal.
        /// </summary>
        private int _pixl;
        /// <summary>
        /// Magnitude output of FilterCurve, one float per point. DrawItems passes a reference to
        /// element 0, so the native routine writes into this array in place.
        /// </summary>
        private float[] _yOutList;
        /// <summary>
        /// Phase output of FilterPhaseCurve, filled the same way as _yOutList.
        /// </summary>
        private float[] _yPhaseOutList;
        private float _ratio;
        private float _phaseRatio;
        private Point[] _eqPointList;
        private Point[] _phasePointList;
        private bool _showPhase;
        private int _peqCount;
        private int _showNum;
        private bool _isDrawText;
        private Font _btnTextFont;
        private Font _chnFont;
        private Color _fontColor;
        private Color _mainCurveColor;
        /// <summary>
        /// Band arrays per curve number. DrawItems refreshes the entry at key CurveCount - 1 from
        /// the handles on every redraw; other keys change only through SetOtherEq, and only when
        /// the key already exists.
        /// </summary>
        private Dictionary<int, Peq[]> _peqList;
        /// <summary>
        /// High/low-pass arrays per curve number, kept in the same way as _peqList; SetOtherHlp
        /// writes only to keys already present.
        /// </summary>
        private Dictionary<int, Hlp[]> _hLpList;
        /// <summary>
        /// Curve colours per curve number. DrawItems adds MainCurveColor for the handle-driven
        /// curve when its key is missing, and lowers the alpha of each computed curve's colour to
        /// 150.
        /// </summary>
        private Dictionary<int, Color> _colorList;
        /// <summary>
        /// Defaults to 1, so the handles drive curve key 0.
        /// </summary>
        private int _curveCount;
        /// <summary>
        /// Scratch endpoints that DrawCurve overwrites for every line segment.
        /// </summary>
        private PointF p;
        private PointF p1;
        /// <summary>
        /// Off-screen buffer and its Graphics. Both start null here, and DrawItems and OnMouseDown
        /// draw through grpBuff, so it must be assigned before either of them runs.
        /// </summary>
        private Bitmap bmpBuff;
        private Graphics grpBuff;
        /// <summary>
        /// True from a press until the matching release; OnMouseUp clears it only after its own
        /// call to OnMouseMove.
        /// </summary>
        private bool _isBtnDown;
        private int _hLpCount;
        /// <summary>
        /// When true, DrawItems sends every band to the native routines as bypassed; the stored
        /// per-band flags are left untouched.
        /// </summary>
        private bool _allByPass;
        private bool _allVisible;
        private bool _showLockMenu;

        #endregion

        #region 客户化变量

        Color _itemColor = Color.FromArgb(255, 64, 128, 192);
        Color _activeItemColor = Color.FromArgb(255, 255, 128, 255);
        bool _itemDiffColor = false;
        MyContextMenuStrip CtextMenu;
        /// <summary>
        /// RCO_X and RCO_Y are added to the mouse coordinates in MoveEqItem and MoveHlpItem before
        /// mapping. std_y lowers the label row in DrawText.
        /// </summary>
        int RCO_Y = 0;
        int std_y = 0;
        int RCO_X = 0;
        int buttonleft = 0;
        
        #endregion

        #region 需要重设的变量（DPAE_DEMO没有定义）

        private float[] FillY_out;
        private Point[] FillPoints;
        private Point[] Start_EndPoints;

        #endregion

        #region 从dll中导入的方法

        /// <summary>
        /// Cdecl imports from filter.dll. Each y_Out parameter takes a reference to the first
        /// element of a float array, so the caller's array must hold at least pixel entries.
        /// </summary>
        [DllImport("filter.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void FilterCurve(Peq[] peq, int peq_size, Hlp[] hlp,
                                int hlp_size, ref float y_Out, int pixel);

        [DllImport("filter.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void FilterPhaseCurve(Peq[] peq, int peq_size, Hlp[] hlp,
                                int hlp_size, ref float y_Out, int pixel);

        [DllImport("filter.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void FilterY(Peq[] peq, int peq_size, Hlp[] hlp,
                                int hlp_size, ref float y_Out, int pixel,
                                float minHz, float maxHz);

        [DllImport("filter.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void FilterPhaseY(Peq[] peq, int peq_size, Hlp[] hlp,
                                int hlp_size, ref float y_Out, int pixel,
                                float minHz, float maxHz);

        #endregion

        /// <summary>
        /// Ten-colour palette. InitiPeq cycles handle colours through it with i % 10, and InitiHlp
        /// uses entries 0 and 1 for its two handles.
        /// </summary>
        private Color[] colorlist;

        #endregion

        /// <summary>
        /// Sets the defaults: 512 points, a tick and gain range of -8 to 8 dB in 2 dB steps, 31
        /// bands shown, one curve and one HLP pair. InitGraph is called only after all of these are
        /// assigned.
        /// </summary>
        public MyEqualizer()
        {
            #region  可自定义的属性初始化

            _tableLeft = 0;
            _tableRight = 0;
            _tableTop = 0;
            _tableBottom = 0;
            _decCount = 1;
            _tickStept = 2;
            _darkLineColor = Color.FromArgb(255, 90, 90, 90);
            _tickColor = Color.FromArgb(255, 200, 200, 200);
            _brightLineColor = Color.FromArgb(255, 255, 255, 255);
            _chnColor = Color.FromArgb(255, 200, 200, 200);

            this._formStyle = MyEqualizer.EqStyle.Fine;
            this._pStepList = new float[2];
            this._selectType = Select.Peq;

            this._minTickGain = -8;							// 刻度最小增益	
            this._maxTickGain = 8;							// 刻度最大增益
            this._minGain = -8;								// 增益最小增益	
            this._maxGain = 8;								// 增益最大增益	
            this._steptGain = 2;							// 增益步进值	
            this._fcPlaces = 1;
            this._pixl = 512;					
            this.colorlist = new Color[]{
                                        Color.FromArgb(255,139,58,98),
                                        Color.FromArgb(255,0,255,0),				        
                                        Color.FromArgb(255,255,236,139),
                                        Color.FromArgb(255,64,128,192),
                                        Color.FromArgb(255,131,111,255),
                                        Color.FromArgb(255,0,255,255),
                                        Color.FromArgb(255,255,193,193),
                                        Color.FromArgb(255,180,238,180),
                                        Color.FromArgb(255,218,165,32),
                                        Color.FromArgb(255,0,197,205)};
            // The point and output arrays are sized here from _pixl, which must therefore be
            // assigned above this line.
            this._yOutList = new float[this._pixl];
            this._yPhaseOutList = new float[this._pixl];
            this._ratio = 0F;
            this._phaseRatio = 0F;
            this._eqPointList = new Point[this._pixl];
            this._phasePointList = new Point[this._pixl];
            this._showPhase = true;
            this._peqCount = 31;
            this._showNum = 31;
            this._allByPass = false;
            this._allVisible = true;

            this._isDrawText = true;
            this._btnTextFont = new Font("WenQuanYi Micro Hei",8F);
            this._chnFont = new Font("WenQuanYi Micro Hei", 8F);
            this._fontColor = Color.Black;


            this._mainCurveColor = Color.FromArgb(255, 0, 128, 255);

            //（用到的变量进行了初始化）
            this._peqList = new Dictionary<int, Peq[]>();
            this._hLpList = new Dictionary<int, Hlp[]>();
            this._colorList = new Dictionary<int, Color>();
            this._curveCount = 1;
            this.p = new System.Drawing.PointF();
            this.p1 = new System.Drawing.PointF();
            this.bmpBuff = null; 																// 缓冲位图
            this.grpBuff = null;

            this._isBtnDown = false;

            this._hLpCount = 1;
            this._showLockMenu = true;


            #endregion
            this.InitGraph();
        }

        #region Properties

        //（暂无用）
        public SolidBrush FillBrush
        {
            set
            {

            }
        }


        #region IText接口的实现

        /// <summary>
        /// 图片的名称
        /// </summary>
        [Category("Appearance"),Description("The text associated with the control."), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            set
            {
                // Both setting and getting are no-ops until _textList holds entries; in that state
                // the getter returns null.
                if (_textList == null || _textList.Count <= 0)
                    return;
                SetLableText(value);
            }
            get
            {
                if (_textList == null || _textList.Count <= 0)
                    return null;
                return GetLableText();
            }
        }

        
        /// <summary>
        /// The font used to display text in the control.
        /// </summary>		
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Appearance"), Description("The font used to display text in the control."), Browsable(true)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("字体颜色")]
        public Color FontColor
        {
            get
            {
                return this._fontColor;
            }
            set
            {
                this._fontColor = value;
            }
        }

        /// <summary>
        /// Each get returns a new Regular-style copy of Font, which the caller owns. The setter
        /// likewise stores a Regular copy of the given font, so bold or italic is dropped.
        /// </summary>
        public Font TextFont
        {
            get
            {
                return new Font(this.Font, FontStyle.Regular);
            }
            set
            {
                this.Font = new Font(value, FontStyle.Regular);
            }
        }

        public Color ChnFontColor
        {
            get
            {
                return this._chnColor;
            }
            set
            {
                this._chnColor = value;
            }
        }

        public Font ChnFont
        {
            get
            {
                return this._chnFont;
            }
            set
            {
                this._chnFont = value;
            }
        }

        public Font BtnTextFont
        {
            get
            {
                return this._btnTextFont;
            }
            set
            {
                this._btnTextFont = value;
            }
        }

        public bool IsDrawText
        {
            get
            {
                return this._isDrawText;
            }
            set
            {
                this._isDrawText = value;
            }
        }

        #endregion

        #region 图表属性

        public EqStyle FormStyle
        {
            get
            {
                return _formStyle;
            }
            set
            {
                _formStyle = value;
            }
        }

        public float TableLeft
        {
            get
            {
                return this._tableLeft;
            }
            set
            {
                this._tableLeft = value;
            }
        }

        public float TableRight
        {
            get
            {
                return this._tableRight;
            }
            set
            {
                this._tableRight = value;
            }
        }

        public float TableTop
        {
            get
            {
                return this._tableTop;
            }
            set
            {
                this._tableTop = value;
            }
        }

        public float TableBottom
        {
            get
            {
                return this._tableBottom;
            }
            set
            {
                this._tableBottom = value;
            }
        }

        /// <summary>
        /// Computed from the edges rather than stored; for example, TableLeft 40 and TableRight 360
        /// give 320.
        /// </summary>
        public float TableWidth
        {
            get
            {
                return TableRight - TableLeft;
            }
        }

        public float TableHeight
        {
            get
            {
                return TableBottom - TableTop;
            }
        }

        public float OffsetX
        {
            get
            {
                // A decade count of 0 returns 0 here; otherwise the float division would produce
                // infinity.
                if (_decCount == 0)
                    return 0F;
                // This gives one tenth of the width of a decade; for example a 300 px table with 3
                // decades gives 10 px.
                return ((_tableRight - _tableLeft) / _decCount / 10);
            }
        }

        public int DecCount
        {
            get
            {
                return this._decCount;
            }
            set
            {
                this._decCount = value;
            }
        }

        public float OffsetY
        {
            get
            {
                // Equal minimum and maximum tick gains return 0 here instead of an infinite step.
                if ((_maxTickGain - _minTickGain) == 0)
                    return 0.0F;

                // This gives pixels per dB on the tick scale; for example 160 px over -8..8 gives
                // 10 px per dB.
                return ((_tableBottom - _tableTop) / (_maxTickGain - _minTickGain));
            }
        }
        #endregion

        /// <summary>
        /// Eq控点 的集合，控制Eq控点请使用此集合
        /// </summary>
        [Description("Eq控点"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public EqItemCollection EqItems
        {
            get
            {

                return _eqItems;
            }
        }

        /// <summary>
        /// Hlp控点 的集合，控制Hlp控点请使用此集合
        /// </summary>
        [Description("Hlp控点"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public HlpItemCollection HlpItems
        {
            get
            {
                return _hlpItems;
            }
        }

        /// <summary>
        /// Eq控点 的大小
        /// </summary>
        [Description("Eq控点 的大小")]
        public Size EqItemSize
        {
            get
            {
                return this._eqItemSize;
            }
            set
            {
                // The new size is pushed to every existing EQ handle. Handles created later take
                // whatever value InitiPeq reads at that moment.
                this._eqItemSize = value;

                foreach (EqItem it in EqItems)
                {
                    it.ItemSize = value;
                }
            }
        }

        /// <summary>
        /// Hlp控点 的大小
        /// </summary>

        [Description("Eq控点 的大小")]
        public Size HlpItemSize
        {
            get
            {
                return this._hlpItemSize;
            }
            set
            {
                this._hlpItemSize = value;
                foreach (HlpItem it in HlpItems)
                {
                    it.ItemSize = value;
                }
            }
        }

        /// <summary>
        /// 当前选中的Eq控点
        /// </summary>
        [Description("当前选中的Eq控点"), Browsable(false)]
        public EqItem CurrEqItem
        {
            get
            {
                return _currEqItem;
            }
        }

        /// <summary>
        /// 选中 Eq控点 的索引
        /// </summary>
        [Description("选中 Eq控点 的索引")]
        public int CurrEqIndex
        {
            get
            {
                return _currEqIndex;
            }
            set
            {
                _currEqIndex = value;

                if (value < 0 || value >= this.EqItems.Count)
                    return;

                // Negative values, and values past the last item (the designer sets the index
                // before it adds the items), are stored without selecting an item, which leaves the
                // previous CurrEqItem in place.
                _currEqItem = this.EqItems[value];
                // Marks the chosen handle Hot and repaints. DrawItems and OnMouseUp re-apply the
                // same marking later, so the selection survives redraws and releases.
                EqItems.SelectChange(value, ItemSelectState.Hot);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当前选中的Hlp控点
        /// </summary>
        [Description("当前选中的Eq控点"), Browsable(false)]
        public HlpItem SelectedHlpItem
        {
            get
            {
                return _selectedHlpItem;
            }
        }

        /// <summary>
        /// 选中 Hlp控点 的索引
        /// </summary>
        [Description("选中 Hlp控点 的索引")]
        public int SelectedHlpIndex
        {
            get
            {
                return _selectedHlpIndex;
            }
            set
            {
                // Follows the same pattern as CurrEqIndex: the raw value is stored first, and only
                // an index inside HlpItems changes SelectedHlpItem, marks it Hot and repaints.
                _selectedHlpIndex = value;
                if (value < 0 || value >= this.HlpItems.Count)
                    return;

                _selectedHlpItem = HlpItems[value];
                HlpItems.SelectChange(value, ItemSelectState.Hot);
                this.Invalidate();
            }
        }


        /// <summary>
        /// 控点的颜色列表
        /// </summary>
        [Category("附加属性")]
        [Description("控点的颜色列表")]
        public List<Color> PeqBtnColorList
        {
            set
            {
                _peqBtnColorList = value;
            }
            get
            {
                return _peqBtnColorList;
            }

        }

        #region 图表颜色

        public Color DarkLineColor
        {
            set
            {
                _darkLineColor = value;
            }
            get
            {
                return _darkLineColor;
            }
        }

        public Color TickColor
        {
            set
            {
                _tickColor = value;
            }
            get
            {
                return _tickColor;
            }
        }

        /// <summary>
        /// 控点颜色
        /// </summary>
        [Category("附加属性"), Description("控点颜色")]
        public Color ItemColor
        {
            get
            {
                return this._itemColor;
            }
            set
            {
                this._itemColor = value;
            }
        }

        /// <summary>
        /// 选中控点颜色
        /// </summary>
        [Category("附加属性"), Description("选中控点颜色")]
        public Color ActiveItemColor
        {
            get
            {
                return this._activeItemColor;
            }
            set
            {
                this._activeItemColor = value;
            }
        }

        public Color BrightLineColor
        {
            set
            {
                _brightLineColor = value;
            }
            get
            {
                return _brightLineColor;
            }
        }

        /// <summary>
        /// 可控曲线颜色
        /// </summary>
        [Category("附加属性"), Description("可控曲线颜色")]
        public Color MainCurveColor
        {
            get
            {
                return this._mainCurveColor;
            }
            set
            {
                this._mainCurveColor = value;
            }
        }
        #endregion

        #region 刻度设置

        /// <summary>
        /// 小格的偏移量集
        /// 0 横向
        /// 1 纵向
        /// </summary>
        [Category("附加属性"), Description("小格的偏移量集")]
        public float[] pStepList
        {
            get
            {
                return _pStepList;
            }
        }

        /// <summary>
        /// 刻度最小增益
        /// </summary>
        [Category("附加属性"), Description("刻度最小增益")]
        public int MinTickGain
        {
            get
            {
                return _minTickGain;
            }
            set
            {
                _minTickGain = value;
            }
        }

        /// <summary>
        /// 刻度最大增益
        /// </summary>
        public int MaxTickGain
        {
            get
            {
                return _maxTickGain;
            }
            set
            {
                _maxTickGain = value;
            }
        }

        /// <summary>
        /// 增益最小增益
        /// </summary>
        public int MinGain
        {
            get
            {
                return _minGain;
            }
            set
            {
                _minGain = value;
            }
        }

        /// <summary>
        /// 增益最大增益
        /// </summary>
        public int MaxGain
        {
            get
            {
                return _maxGain;
            }
            set
            {
                _maxGain = value;
            }
        }

        /// <summary>
        /// 增益步进值
        /// </summary>
        [Category("附加属性"), Description("增益步进值")]
        public int SteptGain
        {
            get
            {
                return _steptGain;
            }
            set
            {
                _steptGain = value;
            }
        }

        [Category("附加属性"), Description("指示纵向多少格画一度数字")]
        public int TickStept
        {
            get
            {
                return _tickStept;
            }
            set
            {
                _tickStept = value;
            }
        }

        #endregion


        /// <summary>
        /// 频率保留的小数位
        /// </summary>
        [Category("附加属性"), Description("频率保留的小数位")]
        public byte FcPlaces
        {
            get
            {
                return _fcPlaces;
            }
            set
            {
                _fcPlaces = value;
            }
        }

        /// <summary>
        /// 是否显示相位曲线
        /// </summary>
        [Category("附加属性"), Description("是否显示相位曲线")]
        public bool ShowPhase
        {
            get
            {
                return _showPhase;
            }
            set
            {
                // Setting this repaints at once. The colour, font and scale properties do not, and
                // take effect only on the next repaint.
                _showPhase = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 指示均衡器是否全部旁通
        /// </summary>
        [Category("附加属性"), Description("指示均衡器是否全部旁通")]
        public bool AllByPass
        {
            get
            {
                return _allByPass;
            }
            set
            {
                // Repaints so DrawItems sends the bands again with or without the forced bypass.
                _allByPass = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 隐藏所有控点
        /// </summary>
        [Category("附加属性"), Description("隐藏所有控点")]
        public bool AllVisible
        {
            get
            {
                return _allVisible;
            }
            set
            {
                _allVisible = value;
                this.Invalidate();
            }
        }

        #region 参数获取

        /// <summary>
        /// 均衡器参数的获取
        /// key=EqItem.index,value=Peq[]
        /// </summary>
        public Dictionary<int, Peq[]> PeqList
        {
            get
            {
                return _peqList;
            }
        }


        public Dictionary<int, Hlp[]> HLpList
        {
            get
            {
                return _hLpList;
            }
        }

        #endregion

        /// <summary>
        /// Eq曲线条数，最多10条
        /// </summary>
        [Category("附加属性"), Description("Eq曲线条数，最多10条"), DefaultValue(1)]
        public int CurveCount
        {
            get
            {
                return _curveCount;
            }
            set
            {
                // The setter does not limit the value. DrawItems feeds the handles into key
                // CurveCount - 1, so with 3 curves the handles drive key 2. Keys 0 and 1 are drawn
                // only if they already exist in PeqList, HLpList and ColorList.
                _curveCount = value;
            }
        }

        /// <summary>
        /// Peq段数
        /// </summary>
        [Category("附加属性"), Description("Peq段数"), DefaultValue(31)]
        public int PeqCount
        {
            get
            {
                return this._peqCount;
            }
            set
            {
                // Only stores the count; InitiPeq overwrites it with its own argument.
                this._peqCount = value;
            }
        }

        /// <summary>
        /// 高低通对数，最多3对
        /// </summary>
        [Category("附加属性"), Description("高低通对数，最多3对"), DefaultValue(1)]
        public int HLpCount
        {
            get
            {
                return this._hLpCount;
            }
            set
            {
                this._hLpCount = value;
            }
        }

        /// <summary>
        /// 显示段数
        /// </summary>
        [Category("附加属性"), Description("显示段数"), DefaultValue(31)]
        public int ShowNum
        {
            get
            {
                return this._showNum;
            }
            set
            {
                // Repaints immediately; the count of existing handles does not change.
                this._showNum = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 控点是否显示不同的颜色
        /// </summary>
        [Category("附加属性"), Description("控点是否显示不同的颜色")]
        public bool ItemDiffColor
        {
            get
            {
                return this._itemDiffColor;
            }
            set
            {
                this._itemDiffColor = value;
            }
        }

        /// <summary>
        /// 右键控点时是否显示锁定菜单
        /// </summary>
        [Category("附加属性"), Description("右键控点时是否显示锁定菜单")]
        public bool ShowLockMenu
        {
            get
            {
                return this._showLockMenu;
            }
            set
            {
                this._showLockMenu = value;
            }
        }

        protected override Size DefaultSize
        {
            get
            {
                // Used by the designer and by new instances: 400 by 225 pixels.
                return new Size(400, 225);
            }
        }

        public Select SelectType
        {
            get
            {
                return _selectType;
            }
            set
            {
                _selectType = value;
            }
        }

        public Dictionary<int, Color> ColorList
        {
            set
            {
                _colorList = value;
            }
            get
            {
                return _colorList;
            }
        }

        /// <summary>
        /// Eq类型 1:PEQ 0:GEQ
        /// </summary>
        [Description("Eq类型 1:PEQ 0:GEQ")]
        public bool EqType
        {
            get;
            set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets both handle sizes to 16 by 16 through the fields, without resizing existing handles
        /// the way the EqItemSize and HlpItemSize setters do. It therefore belongs before InitiPeq
        /// and InitiHlp.
        /// </summary>
        public void InlitDrawParameters()
        {
            _eqItemSize = new Size(16, 16);
            _hlpItemSize = new Size(16, 16);
        }

        /// <summary>
        /// Appends handles to EqItems without clearing it, so a second call adds another set.
        /// shownum must not exceed peqCount, because i would then reach negative values and i % 10
        /// would be a negative index into colorlist. A shownum of 0 or less adds nothing.
        /// </summary>
        public void InitiPeq(int peqCount, int shownum)
        {
            this._peqCount = peqCount;
            this._showNum = shownum;
            // Counts down from peqCount, creating shownum items; Id runs 0, 1, 2… and colours
            // cycle through the ten-entry colorlist by i % 10. For example peqCount 31 and shownum
            // 3 give i = 31, 30, 29, which yields Ids 0, 1, 2 and colours 1, 0, 9.
            for (int i = this._peqCount; i > (peqCount - shownum); i--)
            {
                EqItem ei = new EqItem();
                ei.BackColor = colorlist[i % 10];
                ei.BorderColor = Color.FromArgb(255, 80, 80, 80);
                ei.Id = peqCount - i;
                // Each handle starts at (-5, 0), just left of the control's origin, until it is
                // positioned elsewhere.
                ei.Location = new Point(-5, 0);
                ei.ItemSize = this.EqItemSize;
                this.EqItems.Add(ei);
            }
        }

        /// <summary>
        /// Adds exactly two handles, with palette colours 0 and 1, whatever HLpCount holds.
        /// </summary>
        public void InitiHlp()
        {
            HlpItem hi = new HlpItem();
            hi.BackColor = colorlist[0];
            hi.BorderColor = Color.FromArgb(255, 80, 80, 80);
            hi.Id = 0;
            hi.Location = new Point(-5, 0);
            hi.ItemSize = this.HlpItemSize;
            this.HlpItems.Add(hi);

            HlpItem hi1 = new HlpItem();
            hi1.BackColor = colorlist[1];
            hi1.BorderColor = Color.FromArgb(255, 80, 80, 80);
            // Both handles get Id 0; they are told apart by their collection Index, which also
            // sets their Type in DrawItems.
            hi1.Id = 0;
            hi1.Location = new Point(-5, 0);
            hi1.ItemSize = this.HlpItemSize;
            this.HlpItems.Add(hi1);


        }

        /// <summary>
        /// Draws the handle's Id with the caller's StringFormat, in the control's BackColor, at the
        /// handle's horizontal centre. The +1 and -1 cancel, so y is Location.Y - ItemSize.Height +
        /// Height; for example, Location.Y -100, a 16 px handle and a 225 px control give 109.
        /// </summary>
        private void DrawOneItem(Graphics g, StringFormat format, IGraphItem item)
        {
            g.DrawString(item.Id.ToString(), BtnTextFont, new SolidBrush(BackColor), item.Location.X + item.ItemSize.Width / 2 - 1,
                           item.Location.Y + 1 - item.ItemSize.Height + this.Height - 1, format);
        }

        /// <summary>
        /// Rebuilds the handle-driven curve's arrays from the handles. For each stored curve it
        /// copies up to 20 bands and the HLP entries into fresh scratch arrays and calls the native
        /// magnitude and phase routines. It then redraws the buffer through DrawCurve and re-marks
        /// which EQ handle is Hot.
        /// </summary>
        private void DrawItems(Graphics g, StringFormat format)
        {
            // 分析滤波器类型，计算出最后需要绘制的点集合

            //数组清空
            if (_eqItems.Count < 20)
            {
                // Removes stale per-curve entries whose key is at or above the current item count,
                // up to key 19; a curve key below the item count is kept.
                for (int i = _eqItems.Count; i < 20; i++)
                {
                    _peqList.Remove(i);
                }
            } if (_hlpItems.Count < 6)
            {
                for (int i = _hlpItems.Count; i < 6; i++)
                {
                    _hLpList.Remove(i);
                }
            }


            // Caps the bands sent per curve at 20, the length of ptemp, so handles beyond the
            // twentieth are stored but not computed.
            int _currNum = _eqItems.Count > 20 ? 20 : _eqItems.Count;

            Peq[] ptemp = new Peq[20];
            Hlp[] htemp = new Hlp[6];


            #region 控点数据转化为控件真实值

            if (!_hLpList.ContainsKey(_curveCount - 1))
            {
                // Key CurveCount - 1 (0 for one curve) holds the live high/low-pass settings taken
                // from the handles; it is created once and then reused on every redraw.
                _hLpList.Add(_curveCount - 1, new Hlp[6]);
            }
            if (!_peqList.ContainsKey(_curveCount - 1))
            {
                // The array has 31 slots even though at most 20 are passed to the native library,
                // so writes for up to 31 EQ items stay in bounds; a 32nd item would throw
                // IndexOutOfRangeException below.
                _peqList.Add(_curveCount - 1, new Peq[31]);
            }

            // The stored arrays have six slots, so a seventh HLP handle would throw
            // IndexOutOfRangeException here.
            for (int hi = 0; hi < _hlpItems.Count; hi++)
            {
                _hLpList[_curveCount - 1][hi].Fc = (ushort)_hlpItems[hi]._hlpFre;
                // Type alternates with the item's Index, so even indexes give 1 and odd indexes
                // give 0, which makes the two handles added by InitiHlp one of each kind.
                _hLpList[_curveCount - 1][hi].Type = (byte)((_hlpItems[hi].Index + 1) % 2);
                // Maps handle type n to slope 2n-1, with 0 kept as 0; for example types 1, 2 and 3
                // give slopes 1, 3 and 5.
                _hLpList[_curveCount - 1][hi].Slope = _hlpItems[hi]._hlType == 0 ? (byte)0 : (byte)(_hlpItems[hi]._hlType * 2 - 1);
                _hLpList[_curveCount - 1][hi].Enable = _hlpItems[hi]._pass ? (byte)1 : (byte)0;
            }

            for (int i = 0; i < _eqItems.Count; i++)
            {
                _peqList[_curveCount - 1][i].Fc = (uint)_eqItems[i]._eqFre;
                // _infoTag, not the Type property, is what reaches the native call as the band
                // type; SetEq sets both.
                _peqList[_curveCount - 1][i].Type = _eqItems[i]._infoTag;
                // Gain is negated because the handle stores a screen-style offset where up is
                // negative.
                _peqList[_curveCount - 1][i].Gain = -_eqItems[i]._gdFre;
                _peqList[_curveCount - 1][i].Bypass = _eqItems[i]._pass ? (byte)1 : ((byte)0);
                // The Q is the band's own; an unset Q (0) falls back to 0.41 for tag 0 and 0.707
                // otherwise.
                _peqList[_curveCount - 1][i].Q = _eqItems[i].Q > 0F ? _eqItems[i].Q : (float)(_eqItems[i]._infoTag == 0 ? 0.41F : 0.707F);

            }

            #endregion

            // The default colour is added only once, so changing MainCurveColor later does not
            // recolour an existing key.
            if (!_colorList.ContainsKey(_curveCount - 1))
            {
                _colorList.Add(_curveCount - 1, _mainCurveColor);
            }

            // Curves are computed from the highest key down to 0, so _yOutList and _yPhaseOutList
            // end up holding the result for key 0; each pass overwrites the previous one.
            for (int j = _curveCount - 1; j >= 0; j--)
            {
                // Curves whose settings were never given (SetOtherEq/SetOtherHlp need the keys)
                // are skipped.
                if (!_peqList.ContainsKey(j) || !_hLpList.ContainsKey(j) || !_colorList.ContainsKey(j))
                    continue;
                for (int i = 0; i < _currNum; i++)
                {
                    ptemp[i].Fc = _peqList[j][i].Fc;
                    ptemp[i].Type = _peqList[j][i].Type;
                    ptemp[i].Gain = _peqList[j][i].Gain;
                    ptemp[i].Q = _peqList[j][i].Q;
                    // The stored Bypass flags are not changed, so turning AllByPass off restores
                    // each band's own setting on the next redraw.
                    ptemp[i].Bypass = _allByPass ? (byte)1 : _peqList[j][i].Bypass;
                    // This runs once per band rather than once per curve, but only the alpha
                    // changes, so repeated runs give the same colour: alpha 150 with the original
                    // RGB kept.
                    this._colorList[j] = Color.FromArgb(150, this._colorList[j].R, this._colorList[j].G, this._colorList[j].B);
                }
                // For every curve, HLP entries are copied only up to the number of handles, so
                // stored settings in higher slots are ignored.
                for (int hi = 0; hi < _hlpItems.Count; hi++)
                {
                    htemp[hi].Fc = _hLpList[j][hi].Fc;
                    htemp[hi].Type = _hLpList[j][hi].Type;
                    htemp[hi].Slope = _hLpList[j][hi].Slope;
                    htemp[hi].Enable = _hLpList[j][hi].Enable;
                }
                // The native calls always pass 20 PEQ and 6 HLP slots; ptemp and htemp hold exactly
                // that many, and the slots past _currNum stay zero (no band).
                FilterCurve(ptemp, 20, htemp, 6, ref _yOutList[0], _pixl);
                FilterPhaseCurve(ptemp, 20, htemp, 6, ref _yPhaseOutList[0], _pixl);
            }

            // DrawCurve clears the buffer before drawing, so anything drawn into grpBuff earlier
            // in this pass is erased.
            DrawCurve(this.grpBuff);

            // 绘制出点集合
            for (int i = 0; i < EqItems.Count; i++)
            {
                // Same marking as in OnMouseUp. If CurrEqIndex is out of range, no handle ends up
                // Hot.
                if (i == CurrEqIndex)
                    EqItems.SelectChange(i, ItemSelectState.Hot);

                else
                    EqItems.SelectChange(i, ItemSelectState.Normal);
            }
        }

        private void DrawText(Graphics g)
        {

            switch (this.FormStyle)
            {
                default:
                    // Both fonts are created on every call from the control's font family, 8.5 pt
                    // for the labels and 7 pt for measuring the frequency sample width.
                    Font GainFont = new Font(Font.FontFamily, 8.5f, FontStyle.Regular, GraphicsUnit.Point);
                    Font FreqFont = new Font(Font.FontFamily, 7, FontStyle.Regular, GraphicsUnit.Point);
                    SizeF GainStringSize = g.MeasureString("00.0", GainFont);
                    SizeF FreqStringSize = g.MeasureString("00000.0", FreqFont);
                    // Labels are placed relative to the right edge of the table using widths
                    // measured from sample strings, and all three sit on a row 50 px plus two text
                    // heights above TableTop.
                    g.DrawString(_textList["Gain"], GainFont, new SolidBrush(_fontColor),
                                this._tableRight - this._tableLeft / 2 - 7 - FreqStringSize.Width, TableTop - GainStringSize.Height * 2 - std_y - 50, StringFormat.GenericDefault);
                    // All three x positions start from TableRight minus half of TableLeft and
                    // subtract measured widths; for example, TableRight 380 and TableLeft 40 give
                    // a base of 360.
                    g.DrawString(_textList["Fc"], GainFont, new SolidBrush(this._fontColor),
                              this._tableRight - this._tableLeft / 2 - FreqStringSize.Width - GainStringSize.Width, TableTop - GainStringSize.Height * 2 - std_y - 50, StringFormat.GenericDefault);
                    g.DrawString(_textList["Phase"], GainFont, new SolidBrush(this._fontColor),
                              this._tableRight - this._tableLeft / 2 - GainStringSize.Width, TableTop - GainStringSize.Height * 2 - std_y - 50, StringFormat.GenericDefault);

                    break;
            }
        }

        /// <summary>
        /// 鼠标拖动EQ控点时触发
        /// </summary>
        [Category("附加属性"), Description("鼠标拖动EQ控点时触发")]
        public event EventHandler PeqMoved;
        /// <summary>
        /// Puts the handle in the Down state, and only when SelectType is Peq turns the pointer
        /// position into Fc and Gain. SyncLists and PeqMoved run in every mode, so the event fires
        /// even when the handle's values did not change.
        /// </summary>
        private void MoveEqItem(EqItem item, MouseEventArgs e)
        {
            item.MouseState = ItemMouseState.Down;

            if (this.SelectType == Select.Peq)
            {
                // The pointer maps back through the graph's axes: x to a frequency on the log
                // scale, y to a gain, both clamped to the table (see XToFc / YToGain). RCO_X and
                // RCO_Y shift the mouse position into table coordinates; both are 0 unless set
                // elsewhere.
                int moveBuff_x = e.Location.X + RCO_X;
                int moveBuff_y = e.Location.Y + RCO_Y;
                // Fc is rounded to whole hertz before the uint cast, so 999.6 becomes 1000; Gain
                // keeps one decimal place.
                item.Fc = (uint)Math.Round(this.XToFc(moveBuff_x));
                item.Gain = (float)Math.Round(this.YToGain(moveBuff_y), 1);
            }
            this.SyncLists();
            if (PeqMoved != null)
            {
                PeqMoved(this, new MyEventArg(item));
            }
        }

        /// <summary>
        /// 鼠标拖动高低通控点时触发
        /// </summary>
        [Category("附加属性"), Description("鼠标拖动高低通控点时触发")]
        public event EventHandler HlpMoved;
        /// <summary>
        /// Puts the handle in the Down state and, only for Hp or Lp selection, maps the pointer to
        /// Fc and Gain. Unlike MoveEqItem it does not call SyncLists. HlpMoved fires in every mode.
        /// </summary>
        private void MoveHlpItem(HlpItem item, MouseEventArgs e)
        {
            item.MouseState = ItemMouseState.Down;

            if (this.SelectType == Select.Hp || this.SelectType == Select.Lp)
            {
                // All three anchors scale from half the table width divided by 0.7. For example,
                // with a 700 px table that factor is 500, so xx, xx1 and xx2 sit 150, 4400 and
                // 4750 px right of TableLeft.
                float xx = TableLeft + (((this.TableRight - this.TableLeft) / 2) / 0.7F) * 30 / 100;
                float xx1 = TableLeft + (((this.TableRight - this.TableLeft) / 2) / 0.7F) * 880 / 100;
                float xx2 = TableLeft + (((this.TableRight - this.TableLeft) / 2) / 0.7F) * 950 / 100;

                // The expression reduces to one sixth of the table height; for example, a 180 px
                // table puts yy 30 px below TableTop.
                float yy = TableTop + (this.TableBottom - this.TableTop) / 2 / 300 * 100;

                int moveBuff_x = e.Location.X + RCO_X;
                int moveBuff_y = e.Location.Y + RCO_Y;

                // The vertical limits come from _pStepList, which the constructor sets to zeros,
                // so they follow the control height rather than the table.
                if (this._pStepList[0] <= moveBuff_x && moveBuff_x <= xx2 &&
                    this._pStepList[1] <= moveBuff_y && moveBuff_y <= this.Height - this._pStepList[1])
                {
                    // High/low-pass handles use a wider span, 10–17000 Hz, fitted between the 30
                    // and 880 offsets, and their horizontal bound is xx2 rather than TableRight.
                    float fre = (moveBuff_x - xx) / (xx1 - xx) * (17000 - 10) + 10;
                    fre = fre > 10 ? fre : 10;
                    fre = fre < 17000 ? fre : 17000;
                    // The ushort cast drops the fraction, so 8505.9 becomes 8505.
                    item.Fc = (ushort)fre;
                }
                // Gain changes only while the pointer is within 300 px of yy, at 100 px per unit
                // rounded to one decimal; for example, 150 px above yy gives 1.5.
                if ((yy - moveBuff_y) > -300 && (yy - moveBuff_y) < 300)
                {
                    float t;
                    t = (float)(yy - moveBuff_y) / 100;
                    t = (float)Math.Round(t, 1);
                    item.Gain = t;
                }
            }

            if (HlpMoved != null)
            {
                HlpMoved(this, new MyEventArg(item));
            }
        }

        #region 菜单生成

        /// <summary>
        /// Creates a draggable, colour-styled context menu and six items tagged 0 to 5 that all
        /// share the item_Click handler.
        /// </summary>
        private void InlitMenu()
        {
            CtextMenu = new MyContextMenuStrip(DisplayMode.ColorTable);
            CtextMenu.skinStyle.ButtonSelectedBorderColorFirst = Color.Black;
            CtextMenu.skinStyle.ButtonSelectedGradientFirstMiddle = Color.FromArgb(255, 0, 122, 231);
            CtextMenu.skinStyle.ButtonSelectedGradientFirstEnd = Color.FromArgb(255, 0, 122, 231);
            CtextMenu.skinStyle.ContextBackColor = this.BackColor;
            CtextMenu.skinStyle.ContextFontColor = this.ForeColor;
            CtextMenu.skinStyle.ContextBorderColor = Color.LightSkyBlue;
            CtextMenu.Draggable = true;

            ToolStripMenuItem tsmi_1 = new ToolStripMenuItem("Default");
            ToolStripMenuItem tsmi_2 = new ToolStripMenuItem("磨砂绿蓝");
            ToolStripMenuItem tsmi_3 = new ToolStripMenuItem("淡黄");
            ToolStripMenuItem tsmi_4 = new ToolStripMenuItem("午夜蓝");
            ToolStripMenuItem tsmi_5 = new ToolStripMenuItem("黑色硬朗");
            ToolStripMenuItem tsmi_6 = new ToolStripMenuItem("恋之紫");


            foreach (ToolStripMenuItem item in CtextMenu.Items)
            {
                item.Font = new Font("宋体", 10);
                item.Size = new Size(90, 26);
            }

            tsmi_1.Tag = 0;
            tsmi_2.Tag = 1;
            tsmi_3.Tag = 2;
            tsmi_4.Tag = 3;
            tsmi_5.Tag = 4;
            tsmi_6.Tag = 5;


            tsmi_1.Click += new EventHandler(item_Click);
            tsmi_2.Click += new EventHandler(item_Click);
            tsmi_3.Click += new EventHandler(item_Click);
            tsmi_4.Click += new EventHandler(item_Click);
            tsmi_5.Click += new EventHandler(item_Click);
            tsmi_6.Click += new EventHandler(item_Click);
        }

        private void item_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private void DrawRegularPoly(Graphics g, HlpItem item, Color backcolor, Color bordercolor)
        {
        }

        /// <summary>
        /// Order matters: the clear wipes the previous frame, the table is drawn next, and the
        /// curve points are refreshed before the segments are drawn over the table.
        /// </summary>
        private void DrawCurve(Graphics g)
        {
            //清除原来的图形 
            g.Clear(this.BackColor);
            this.DrawTable(g);
            this.UpdateCurvePoints();
            // Draws _pixl-1 segments between consecutive points, so _eqPointList must hold _pixl
            // entries and curve_pen must be set before drawing.
            for (int i = 0; i < (this._pixl - 1); i++)
            {
                this.p.X = this._eqPointList[i].X;
                this.p.Y = this._eqPointList[i].Y;
                this.p1.X = this._eqPointList[i + 1].X;
                this.p1.Y = this._eqPointList[i + 1].Y;

                g.DrawLine(this.curve_pen, this.p, this.p1);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// 在Eq控点上按下鼠标时触发
        /// </summary>
        [Category("附加属性"), Description("在Eq控点上按下鼠标时触发")]
        public event EventHandler EqPressed;

        /// <summary>
        /// 在高低通控点上按下鼠标时触发
        /// </summary>
        [Category("附加属性"), Description("在高低通控点上按下鼠标时触发")]
        public event EventHandler HLpPressed;


        /// <summary>
        /// 高低通控点按下时触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Works on grpBuff, the same buffer DrawItems renders into; the anti-alias mode set
            // below stays on that buffer after this call.
            Graphics g = this.grpBuff;
            // Running OnMouseMove first means the handle positions reflect the current pointer
            // before the hit test.
            OnMouseMove(e);

            this._isBtnDown = true;

            StringFormat format = new StringFormat();

            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            if (e.Button == MouseButtons.Left)
            {
                // Capturing the mouse keeps move and up events coming to this control even when
                // the drag leaves its bounds.
                this.Capture = true;
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                // Every EQ handle under the pointer is tested. If handles overlap, the last match
                // in collection order ends up as CurrEqIndex, and EqPressed fires once for each
                // match.
                foreach (EqItem item in EqItems)
                {
                    Point p = item._pClickOnItemDistance;
                    // The hit box is offset by the grab distance stored on the item; for EQ items
                    // the vertical box is trimmed by 1 px at the bottom and 2 px at the top.
                    if ((e.Location.X - p.X) < item.Location.X + item.ItemSize.Width &&
                       (e.Location.X - p.X) > item.Location.X)
                    {
                        if ((e.Location.Y - p.Y) < item.Location.Y - 1 &&
                            (e.Location.Y - p.Y) > item.Location.Y - item.ItemSize.Height + 2)
                        {
                            // A press is ignored while the item is in the Up mouse state.
                            if (EqItems[item.Index].MouseState != ItemMouseState.Up)
                            {
                                CurrEqIndex = item.Index;

                                if (EqPressed != null)
                                {
                                    EqPressed(this, new MyEventArg(item));
                                }
                            }
                        }
                    }
                }

                // HLP handles use the same test without the 1 and 2 px trims. Their selection is
                // separate from the EQ selection, so one press can select one of each.
                foreach (HlpItem item in HlpItems)
                {
                    Point p = item._pClickOnItemDistance;
                    if ((e.Location.X - p.X) < item.Location.X + item.ItemSize.Width &&
                       (e.Location.X - p.X) > item.Location.X)
                    {
                        if ((e.Location.Y - p.Y) < item.Location.Y &&
                            (e.Location.Y - p.Y) > item.Location.Y - item.ItemSize.Height)
                        {
                            if (HlpItems[item.Index].MouseState != ItemMouseState.Up)
                            {
                                SelectedHlpIndex = item.Index;

                                if (HLpPressed != null)
                                {
                                    HLpPressed(this, new MyEventArg(item));
                                }
                            }
                        }
                    }
                }
            }
            // The repaint is requested and base.OnMouseDown runs only after selection and events,
            // so MouseDown subscribers see the updated selection.
            this.Invalidate();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 高低通控点按下松开时触发
        /// </summary>
        [Description("鼠标高低通控点按下松开时触发"), Category("附加属性")]
        public event EventHandler HlpMouseUp;

        /// <summary>
        /// Eq控点按下松开时触发
        /// </summary>
        [Category("附加属性"), Description("鼠标Eq控点按下松开时触发")]
        public event EventHandler EqMouseUp;
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // As in OnMouseDown, OnMouseMove runs first, here while _isBtnDown is still true.
            OnMouseMove(e);
            this._isBtnDown = false;
            Graphics g = this.grpBuff;
            // Only CurrEqIndex stays Hot after release; every other item is reset to Normal, and
            // all EQ mouse states are cleared before the release events are tested.
            for (int i = 0; i < EqItems.Count; i++)
            {
                if (i == CurrEqIndex)
                    EqItems.SelectChange(i, ItemSelectState.Hot);

                else
                    EqItems.SelectChange(i, ItemSelectState.Normal);
            }
            foreach (EqItem item in EqItems)
            {
                item.MouseState = ItemMouseState.Normal;
            }

            // HlpMouseUp fires for each HLP handle under the release point, before any EqMouseUp,
            // and the handle under the pointer need not be the one that was pressed.
            foreach (HlpItem item in HlpItems)
            {
                Point p = item._pClickOnItemDistance;
                if ((e.Location.X - p.X) < item.Location.X + item.ItemSize.Width &&
                   (e.Location.X - p.X) > item.Location.X)
                {
                    if ((e.Location.Y - p.Y) < item.Location.Y &&
                        (e.Location.Y - p.Y) > item.Location.Y - item.ItemSize.Height)
                    {
                        MyEventArg args = new MyEventArg(item);
                        if (HlpMouseUp != null)
                        {
                            HlpMouseUp(this, args);
                        }
                    }
                }
            }
            // EQ handles under the release point are found with the same trimmed box used on
            // press.
            foreach (EqItem item in EqItems)
            {
                Point p = item._pClickOnItemDistance;
                if ((e.Location.X - p.X) < item.Location.X + item.ItemSize.Width &&
                   (e.Location.X - p.X) > item.Location.X)
                {
                    if ((e.Location.Y - p.Y) < item.Location.Y - 1 &&
                        (e.Location.Y - p.Y) > item.Location.Y - item.ItemSize.Height + 2)
                    {
                        MyEventArg args = new MyEventArg(item);
                        if (EqMouseUp != null)
                        {
                            EqMouseUp(this, args);
                        
                        }
                    }
                }
            }
            this.Invalidate();
            base.OnMouseUp(e);
        }


        /// <summary>
        /// Lookup is by the pair number (HlpIndex) and the side ("H" or "L"; an item without a
        /// side matches either) and returns the first match, or null when none matches.
        /// </summary>
        HlpItem GetHlpItem(int Index, string HorL)
        {
            foreach (HlpItem item in HlpItems)
            {
                if (item.HlpIndex == Index && (string.IsNullOrEmpty(item.HorL) || item.HorL == HorL))
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Does nothing when no handle matches. fc is truncated to ushort, so 999.9 becomes 999 and
        /// values above 65535 wrap.
        /// </summary>
        public void SetHlpFc(int Index, string HorL, float fc)
        {
            HlpItem hitem = GetHlpItem(Index, HorL);
            if (hitem == null)
                return;

            hitem.Fc = (ushort)fc;
        }

        public void SetHlpSlope(int Index, string HorL, byte slope)
        {
            HlpItem hitem = GetHlpItem(Index, HorL);
            if (hitem == null)
                return;
            hitem.Slope = slope;
        }


        public void SetHlpBypass(int Index, string HorL, byte bypass)
        {
            HlpItem hitem = GetHlpItem(Index, HorL);
            if (hitem == null)
                return;
            // Any bypass value other than 1 is stored as 0.
            hitem.Bypass = bypass == 1 ? (byte)1 : (byte)0;
        }

        /// <summary>
        /// Applies bypass, then Fc, then slope to the matching handle, then calls SyncLists and
        /// repaints. The single-field setters above do not call SyncLists or Invalidate themselves.
        /// </summary>
        public void SetHlp(int Index, string HorL, float fc, byte slope, byte bypass)
        {
            SetHlpBypass(Index, HorL, bypass);
            SetHlpFc(Index, HorL, fc);
            SetHlpSlope(Index, HorL, slope);
            this.SyncLists();
            this.Invalidate();
        }

        public void SetEqGain(int eqIndex, float gain)
        {
            // Only the upper bound is checked; a negative index still reaches the indexer.
            if (eqIndex >= EqItems.Count)
                return;

            EqItems[eqIndex].Gain = gain;
        }

        public void SetEqFc(int eqIndex, float fc)
        {
            if (eqIndex >= EqItems.Count)
                return;
            // The uint cast drops the fraction of fc.
            EqItems[eqIndex].Fc = (uint)fc;
        }

        public void SetEqType(int eqIndex, byte type)
        {
            if (eqIndex >= EqItems.Count)
                return;
            EqItems[eqIndex].Type = type;
        }

        public void SetEqQ(int eqIndex, float Qvalue)
        {
            if (eqIndex >= EqItems.Count)
                return;
            EqItems[eqIndex].Q = Qvalue;
        }

        public void SetEqBypass(int eqIndex, byte bypass)
        {
            if (eqIndex >= EqItems.Count)
                return;
            // The bypass argument is written to the handle's Enable property unchanged.
            EqItems[eqIndex].Enable = bypass;
        }

        /// <summary>
        /// Applies type, Fc, gain, Q and bypass through the single-field setters, then sets
        /// _infoTag, syncs and repaints.
        /// </summary>
        public void SetEq(int eqIndex, byte type, float fc, float gain, float Qvalue, byte bypass)
        {
            SetEqType(eqIndex, type);
            SetEqFc(eqIndex, fc);
            SetEqGain(eqIndex, gain);
            SetEqQ(eqIndex, Qvalue);
            SetEqBypass(eqIndex, bypass);
            // This indexes directly after the setters, so an out-of-range eqIndex that those
            // setters skipped still throws here.
            EqItems[eqIndex]._infoTag = type;
            this.SyncLists();
            this.Invalidate();
        }

        /// <summary>
        /// Writes directly into a stored curve's array without touching handles or repainting, so
        /// the change appears at the next redraw. Unknown curve keys are ignored, but eqIndex is
        /// not checked and must be below the array length, which is 31 for arrays created by
        /// DrawItems.
        /// </summary>
        public void SetOtherEq(int index, int eqIndex, byte type, float fc, float gain, float Qvalue, byte bypass)
        {
            if (_peqList.ContainsKey(index))
            {
                _peqList[index][eqIndex].Bypass = bypass;
                // Fc is cast to ushort here, while DrawItems stores it as uint, so values above
                // 65535 wrap.
                _peqList[index][eqIndex].Fc = (ushort)fc;
                _peqList[index][eqIndex].Gain = gain;
                _peqList[index][eqIndex].Q = Qvalue;
                _peqList[index][eqIndex].Type = type;
            }
        }

        /// <summary>
        /// Works like SetOtherEq for a high/low-pass slot: no handle changes and no repaint. Type
        /// is not written, so the slot keeps whatever side it already had.
        /// </summary>
        public void SetOtherHlp(int Index, string HorL, float fc, byte slope, byte bypass)
        {
            if (_hLpList.ContainsKey(Index))
            {
                // HorL is parsed as a 1-based slot number, so "1" writes slot 0; non-numeric text
                // throws FormatException.
                _hLpList[Index][Convert.ToInt32(HorL) - 1].Fc = (ushort)fc;
                _hLpList[Index][Convert.ToInt32(HorL) - 1].Slope = slope;
                _hLpList[Index][Convert.ToInt32(HorL) - 1].Enable = bypass;
            }
        }

        /// <summary>
        /// 获取标签显示的字符串
        /// </summary>
        public string GetLableText()
        {
            // Throws KeyNotFoundException if any of the three keys is missing; the Text getter
            // guards only against an empty dictionary.
            StringBuilder st = new StringBuilder();
            st.Append(_textList["Gain"]);
            // The fixed runs of four and five spaces separate the three labels in the combined
            // text.
            st.Append("\x20\x20\x20\x20");
            st.Append(_textList["Fc"]);
            st.Append("\x20\x20\x20\x20\x20");
            st.Append(_textList["Phase"]);
            return st.ToString();
        }

        /// <summary>
        /// 设置标签的显示文本
        /// </summary>
        /// <param name="NameAndTexts">标签的显示文本</param>
        public void SetLableText(string NameAndTexts)
        {
            // The input is a backslash-separated list of key,value pairs such as "Gain,增益\Fc,频率";
            // empty pieces are skipped, and a piece without a comma is the channel name drawn on
            // the graph.
            string[] sArr = NameAndTexts.Split('\\');
            foreach (string item in sArr)
            {
                if (item == string.Empty) continue;
                // Only the first two comma-separated parts are used, so text after a second comma
                // is dropped, and a repeated key overwrites its earlier value.
                string[] kv = item.Split(',');
                // When several pieces lack a comma, the last one becomes the channel name.
                if (kv.Length < 2) { this._chnName = item; continue; }
                this._textList[kv[0]] = kv[1];
            }
        }
        #endregion
    }
}
