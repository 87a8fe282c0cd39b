/*
 * Declares the Equalizer's backing fields and their defaults, a 16-color palette, and two native
 * imports from filter.dll. The defaults define the initial table, gain range and handle sizes that
 * InlitDrawParameters snapshots and rescales on its first call. FilterY and FilterPhaseY receive
 * Peq and Hlp arrays, a pixel count and frequency bounds, and write into a float passed by
 * reference.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using AppHelper.Resourse;
namespace AppControl
{
    /// <summary>
    /// 初始化
    /// </summary>
    public partial class Equalizer
    {
        #region 属性初始化



        private Dictionary<string, string> _textList;

        /// <summary>
        /// Sixteen fixed colors. InitiPeq reads PeqBtnColorList, not this array.
        /// </summary>
        private Color[] colorlist = new Color[]
        {
            Color.FromArgb(101,175,193),//1
            Color.FromArgb(2,167,119),//2
            Color.FromArgb(118,175,45),//3
            Color.FromArgb(218,170,16),//4
            Color.FromArgb(243,146,0),//5
            Color.FromArgb(234,128,27),//6
            Color.FromArgb(234,88,31),//7
            Color.FromArgb(198,86,101),//8
            Color.FromArgb(155,182,90),//9
            Color.FromArgb(224,84,161),//10
            Color.FromArgb(155,131,199),//11
            Color.FromArgb(102,125,182),//12
            Color.FromArgb(201,168,190),//13
            Color.FromArgb(180,169,211),//14
            Color.FromArgb(182,184,189),//15
            Color.FromArgb(159,87,39),//16
        };

        private EqStyle _formStyle = EqStyle.Fine;
        /// <summary>
        /// Starts empty, so it must be filled before InitiPeq runs with ItemDiffColor set.
        /// </summary>
        private List<Color> _peqBtnColorList = new List<Color>();
        private EqItemCollection _eqItems;
        private HlpItemCollection _hlpItems;
        private Size _eqItemSize = new Size(30, 30);
        private Size _hlpItemSize = new Size(20, 17);
        private int _currEqIndex = -1;
        private EqItem _currEqItem = null;
        private int _selectedHlpIndex = -1;
        private HlpItem _selectedHlpItem = null;


        private Pen dPen;
        private Pen bPen;
        private Pen topPen;
        private Pen curve_pen;
        private Pen phcurve_pen;
        private SolidBrush fillBrush;
        private Pen fill_pen;
        private Font m_font;
        private MyContextMenuStrip _ctextMenu;

        /// <summary>
        /// These bounds give a width of 839 and a height of 434 until InlitDrawParameters adjusts
        /// them.
        /// </summary>
        private float _tableLeft = 31;
        private float _tableRight = 870;
        private float _tableTop = 53;
        private float _tableBottom = 487;
        private int _decCount = 2;

        private int _tickStept = 2;
        private Color _darkLineColor = Color.FromArgb(128, 128, 128);
        private Color _tickColor = Color.FromArgb(215, 216, 218);
        private Color _brightLineColor = Color.FromArgb(255, 255, 255);
        private float[] _pStepList = new float[2] { 1.0f, 2.0f };
        private int _minTickGain = -12;
        private int _maxTickGain = 30;
        /// <summary>
        /// Together with _maxGain, this gives a span of 66, which is the divisor for _ratio.
        /// </summary>
        private int _minGain = -48;
        private int _maxGain = 18;
        private int _steptGain = 3;
        private byte _fcPlaces = 2;

        private int _pixl;
        private float[] _yOutList = null;
        private float[] _yPhaseOutList = null;
        private float _ratio = 4.15f;//yOutList坐标乘系数，由于显示范围匹配
        private float _phaseRatio = 1.0f;
        private Point[] _eqPointList = null;
        private Point[] _phasePointList = null;

        private bool _showPhase = true;
        private int _peqCount = 31;
        private int _showNum = 31;
        private bool _isDrawText = true;
        private Font _btnTextFont = new System.Drawing.Font("宋体", 8f);
        private Color _fontColor = Color.FromArgb(136, 141, 153);
        private Color _mainCurveColor = Color.FromArgb(255, 154, 0);
        /// <summary>
        /// No initializer; it must be assigned before CurveCount is set, since that setter reads
        /// it.
        /// </summary>
        private Dictionary<int, Peq[]> _peqList;
        private Dictionary<int, Hlp[]> _hLpList;
        private int _curveCount;
        #endregion

        #region API
        /// <summary>
        /// Cdecl must match the native export. The ref float y_Out passes the address of a single
        /// float, so callers pass the first element of a buffer such as _yOutList[0].
        /// </summary>
        [DllImport("filter.dll", EntryPoint = "FilterY", CallingConvention = CallingConvention.Cdecl)]
        private extern static void FilterY(Peq[] peq, int peq_size, Hlp[] hlp, int hlp_size, ref float y_Out, int pixel, float minHz, float maxHz);
        [DllImport("filter.dll", EntryPoint = "FilterPhaseY", CallingConvention = CallingConvention.Cdecl)]
        private extern static void FilterPhaseY(Peq[] peq, int peq_size, Hlp[] hlp, int hlp_size, ref float y_Out, int pixel, float minHz, float maxHz);
        #endregion

        /// <summary>
        /// Does nothing itself; the state comes from field initializers, and InlitDrawParameters is
        /// not called here.
        /// </summary>
        public Equalizer()
        {
           
        }

    }
}
