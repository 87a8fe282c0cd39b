/*
 * Implements a PictureBox-based equalizer control that exposes designer-visible settings for a
 * plotting table, gain ranges, colors and collections of draggable EQ and high/low-pass handles.
 * InlitDrawParameters derives the plotting rectangle, output buffers and scale factors from the
 * stored table bounds. It then rebuilds both handle collections through InitiPeq and InitiHlp, so
 * those run last and pick up the current sizes and colors. MoveEqItem and MoveHlpItem shift a
 * handle by the pointer's distance from it, clamp it to the table, repaint and raise PeqMoved or
 * HlpMoved. A context menu is built once by InlitMenu, and every item click goes to item_Click.
 * The Tag property carries a label string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using AppHelper.UITypeEditorHeler.DesignHelper;
using AppHelper.Resourse;


namespace AppControl
{
    [DefaultProperty("Items")]
    [DefaultEvent("SelectedIndexChanged")]
    public partial class Equalizer:PictureBox,IText
    {
        
        #region IText 成员
        /// <summary>
        /// Shown in the property grid, but reads always return null and assigned values are not
        /// stored, so the control keeps no text of its own.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The text associated with the control.")]
        [Category("Appearance")]
        public override string Text 
        {
            get
            {
                return null;
            }
            set
            {
            }
        } 
        #endregion

        /// <summary>
        /// Overridden only to attach designer attributes; the value still lives in the base
        /// control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("The font used to display text in the control.")]
        [Category("Appearance")]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [Description("字体颜色")]
        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        [Category("附加属性")]
        [Description("控点的颜色列表")]
        public List<Color> PeqBtnColorList
        {
            get { return _peqBtnColorList; }
            set { _peqBtnColorList = value; }
        }

        #region 封装字段属性
        /// <summary>
        /// Backed by m_font, which has no initializer, so this reads null until assigned; it is
        /// independent of Font.
        /// </summary>
        public Font TextFont
        {
            get { return m_font; }
            set { m_font = value; }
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

        public EqStyle FormStyle
        {
            get { return _formStyle; }
            set { _formStyle = value; }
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

        /// <summary>
        /// With the field defaults (left 31, right 870) this gives 839 before InlitDrawParameters
        /// rescales the table.
        /// </summary>
        public float TableWidth

        {
            get
            {
                return TableRight - TableLeft;
            }
        }

        /// <summary>
        /// With the field defaults (top 53, bottom 487) this gives 434.
        /// </summary>
        public float TableHeight
        {
            get
            {
                return TableBottom - TableTop;
            }
        }

        /// <summary>
        /// With the defaults: 130 × 839 / 870 ≈ 125.37. After InlitDrawParameters sets TableLeft to
        /// 0, TableWidth equals TableRight, and this becomes exactly 130.
        /// </summary>
        public float OffsetX
        {
            get
            {
                return 130f * TableWidth / TableRight;
            }
        }

        public int DecCount
        {
            get { return _decCount; }
            set { _decCount = value; }
        }

        /// <summary>
        /// With the defaults: -10.5 × 434 / 487 ≈ -9.36.
        /// </summary>
        public float OffsetY
        {
            get
            {

                return -10.5f * (float)TableHeight / TableBottom;
            }
        }

        /// <summary>
        /// Read-only reference; Content serialization makes the designer write the items into this
        /// collection rather than replace it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Eq控点")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public EqItemCollection EqItems
        {
            get { return _eqItems; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Hlp控点")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public HlpItemCollection HlpItems
        {
            get { return _hlpItems; }
        }

        [Description("Eq控点 的大小")]
        public Size EqItemSize
        {
            get { return _eqItemSize; }
            set { _eqItemSize = value; }
        }

        [Description("Eq控点 的大小")]
        public Size HlpItemSize
        {
            get { return _hlpItemSize; }
            set { _hlpItemSize = value; }
        }

        /// <summary>
        /// Read-only and starts null. Setting CurrEqIndex (initially -1) does not touch this field,
        /// so the two are kept separately.
        /// </summary>
        [Browsable(false)]
        [Description("当前选中的Eq控点")]
        public EqItem CurrEqItem
        {
            get { return _currEqItem; }
        }

        [Description("选中 Eq控点 的索引")]
        public int CurrEqIndex
        {
            get { return _currEqIndex; }
            set { _currEqIndex = value; }
        }

        [Browsable(false)]
        [Description("当前选中的Eq控点")]
        public HlpItem SelectedHlpItem
        {
            get { return _selectedHlpItem; }
        }

        [Description("选中 Hlp控点 的索引")]
        public int SelectedHlpIndex
        {
            get { return this._selectedHlpIndex; }
            set { _selectedHlpIndex = value; }
        }

        public Color DarkLineColor
        {
            get { return _darkLineColor; }
            set { _darkLineColor = value; }
        }

        public Color TickColor
        {
            get { return _tickColor; }
            set { _tickColor = value; }
        }

        [Description("控点颜色")]
        [Category("附加属性")]
        public Color ItemColor
        {
            get { return _itemColor; }
            set { _itemColor = value; }
        }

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
            set { _brightLineColor = value; }
        }

        [Category("附加属性")]
        [Description("可控曲线颜色")]
        public Color MainCurveColor
        {
            get { return _mainCurveColor; }
            set { _mainCurveColor = value; }
        }

        /// <summary>
        /// Replaced by InlitDrawParameters with either {1, 2} or {1, 2, 5}, depending on the style
        /// and gain settings.
        /// </summary>
        [Category("附加属性")]
        [Description("小格的偏移量集")]
        public float[] pStepList
        {
            get { return _pStepList; }
        }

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

        [Description("增益步进值")]
        [Category("附加属性")]
        public int SteptGain
        {
            get { return _steptGain; }
            set { _steptGain = value; }
        }

        [Category("附加属性")]
        [Description("指示纵向多少格画一度数字")]
        public int TickStept
        {
            get { return _tickStept; }
            set { _tickStept = value; }
        }

        [Description("频率保留的小数位")]
        [Category("附加属性")]
        public byte FcPlaces
        {
            get { return _fcPlaces; }
            set { _fcPlaces = value; }
        }

        [Description("是否显示相位曲线")]
        [Category("附加属性")]
        public bool ShowPhase
        {
            get { return _showPhase; }
            set { _showPhase = value; }
        }

        [Description("指示均衡器是否全部旁通")]
        [Category("附加属性")]
        public bool AllByPass
        {
            get { return _allByPass; }
            set { _allByPass = value; }
        }

        [Category("附加属性")]
        [Description("隐藏所有控点")]
        public bool AllVisible
        {
            get { return _allVisible; }
            set { _allVisible = value; }
        }

        /// <summary>
        /// One 128-entry Peq array per curve index; the CurveCount setter creates the missing keys.
        /// </summary>
        public Dictionary<int, Peq[]> PeqList
        {
            get { return _peqList; }
        }

        [Description("Eq曲线条数，最多10条")]
        [DefaultValue(1)]
        [Category("附加属性")]
        public int CurveCount
        {
            get { return _curveCount; }
            set
            {
                // Only adds entries. Lowering the count leaves higher keys in place, and existing
                // arrays are kept. For example, setting 3 when only key 0 exists adds keys 1 and
                // 2. _peqList must already be assigned.
                _curveCount = value;
                for (int i = 0; i < _curveCount; i++)
                {
                    if (!_peqList.ContainsKey(i))
                    {
                        _peqList.Add(i, new Peq[128]);
                    }
                }
            }
        }

        public Dictionary<int, Hlp[]> HLpList
        {
            get { return _hLpList; }
        }

        [Description("Peq段数")]
        [DefaultValue(31)]
        [Category("附加属性")]
        public int PeqCount
        {
            get { return _peqCount; }
            set { _peqCount = value; }
        }


        [Description("高低通对数，最多3对")]
        [DefaultValue(1)]
        [Category("附加属性")]
        public int HLpCount
        {
            get { return _hLpCount; }
            set { _hLpCount = value; }
        }

        [Description("显示段数")]
        [DefaultValue(31)]
        [Category("附加属性")]
        public int ShowNum
        {
            get { return _showNum; }
            set { _showNum = value; }
        }


        [Description("控点是否显示不同的颜色")]
        [Category("附加属性")]
        public bool ItemDiffColor
        {
            get { return _itemDiffColor; }
            set { _itemDiffColor = value; }
        }


        #endregion

        /// <summary>
        /// Size used when the control is first created, before any explicit size is set.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(380, 290);
            }
        }

        /// <summary>
        /// NaN marks that the base bounds have not been captured yet; any real value means the
        /// snapshot has been taken.
        /// </summary>
        private float _baseTableBottom = float.NaN;
        private float _baseTableRight = float.NaN;
        /// <summary>
        /// The first call snapshots TableBottom and TableRight. Every call first restores them, so
        /// the relative adjustments below do not shrink the table again on repeated calls.
        /// </summary>
        public void InlitDrawParameters()
        {
            if (float.IsNaN(_baseTableBottom))
            {
                _baseTableBottom = TableBottom;
                _baseTableRight = TableRight;
            }
            TableBottom = _baseTableBottom;
            TableRight = _baseTableRight;
            TableTop = 68;
            // TableHeight is read before this assignment. With defaults: base bottom 487 and top
            // 68 give a height of 419, so bottom becomes 389.
            TableBottom = TableHeight - 30;
            // Uses the new height of 321 (389 - 68): 195 × 321 / 389 ≈ 160.91. Convert.ToInt32
            // rounds -160.91 to -161, and negating it gives 161.
            RCO_Y = -Convert.ToInt32(-195f * TableHeight / TableBottom);
            TableLeft = 0;
            // TableLeft is zeroed first, so the width here equals the restored right edge. For
            // example, 870 - 130 gives 740.
            TableRight = TableWidth - 130;
            RCO_X = 108;
            switch (this._formStyle)
            {
                case EqStyle.Fine:

                    // With TableRight at 740, OffsetX is 130, so both buffers get 610 entries and
                    // _pixl is 740.
                    _yOutList = new float[(int)(TableWidth - OffsetX)];
                    _yPhaseOutList = new float[(int)(TableWidth - OffsetX)];
                    _pixl = (int)TableWidth;
                    buttonleft = 0;
                    _pStepList = new float[2] { 1f, 2f };
                    if (_maxGain > 12)
                    {
                        // The default maximum gain of 18 gives (18 - 12) / 2 = 3. This is integer
                        // division, so 19 also gives 3.
                        _steptGain = (_maxGain - 12) / 2;
                        _pStepList = new float[3] { 1f, 2f, 5f };
                    }

                    break;
                case EqStyle.Rough:

                    // Rough mode doubles the buffer lengths and the pixel count: 1220 entries and
                    // 1480 with the default table.
                    _yOutList = new float[(int)((TableWidth - OffsetX) * 2)];
                    _yPhaseOutList = new float[(int)((TableWidth - OffsetX) * 2)];
                    _pixl = (int)TableWidth * 2;
                    buttonleft = -117;
                    // Each pass overwrites the array, so only the final i (_maxTickGain) decides
                    // the result. With 30 it ends as {1, 2, 5}; with 0 or a value that is not a
                    // multiple of 5 it ends as {1, 2}. If the minimum exceeds the maximum, the
                    // loop does not run and the previous array stays.
                    for (int i = _minTickGain; i <= _maxTickGain; i++)
                    {
                        _pStepList = new float[2] { 1f, 2f };
                        if (i % 5 == 0 && i != 0)
                        {
                            _pStepList = new float[3] { 1f, 2f, 5f };
                        }
                    }

                    break;
            }

            // Pixels per gain unit. With defaults: 321 / (18 - (-48)) = 321 / 66 ≈ 4.86. Equal
            // gains make the float division yield infinity.
            _ratio = (TableBottom - TableTop) / (_maxGain - _minGain);
            // With the default table, 321 / 720 ≈ 0.446.
            _phaseRatio = (TableBottom - TableTop) / 720f;
           

            #region  信号点

            // Fixed at 128 entries, independent of PeqCount.
            _eqPointList = new Point[128];
            _phasePointList = new Point[128];
            #endregion
            InitiPeq(_peqCount, ShowNum);
            InitiHlp();
        }

        public void InitiPeq(int peqCount, int shownum)
        {
            // Clears the existing items first, so calling this again replaces the handles instead
            // of appending to them.
            this.EqItems.Clear();

            for (int i = 0; i < peqCount; i++)
            {
                EqItem eqitem = new EqItem();
                eqitem.Size = this.EqItemSize;
          
                // Only the first shownum handles are visible; the rest exist but stay hidden.
                eqitem.Visible = i < shownum;
                if (i == 0)
                {
                    eqitem.Text = "Pl";
                }
                else if (i == 1)
                {
                    eqitem.Text = "Pr";
                }
                else
                {
                    // Pads to two digits. For example, 5 becomes "05" and 12 stays "12".
                    eqitem.Text = string.Format("{0:d2}", i);
                }
                if (i == 0 || i == 1)
                {
                    // With ItemDiffColor set, PeqBtnColorList must contain the indexes used here.
                    // Otherwise every handle gets ItemColor.
                    eqitem.BackColorEx = _itemDiffColor ? _peqBtnColorList[i] : _itemColor;
                }
                else
                {
                    // Cycles through list entries 2 to 17. For example, i = 2 maps to 2, i = 17
                    // maps to 17, and i = 18 wraps back to 2. Up to 18 colors are therefore
                    // needed.
                    eqitem.BackColorEx = _itemDiffColor ? _peqBtnColorList[(i-2) % 16 + 2] : _itemColor;
                }
                this.EqItems.Add(eqitem);
            }
        }

        public void InitiHlp()
        {
            // Always rebuilds exactly eight handles, arranged as alternating HP/LP pairs.
            this.HlpItems.Clear();
            for (int i = 0; i < 8; i++)
            {
                HlpItem hlpitem = new HlpItem();
                hlpitem.GroupIndex = 1;
                hlpitem.Size = this.HlpItemSize;
                hlpitem.Visible = i < 2;
                if (i == 0)
                {
                    hlpitem.Text = "HP";
                    // High-pass handles start at 20; low-pass handles start at 20000.
                    hlpitem.Fc = 20f;
                }
                else if (i == 1)
                {
                    hlpitem.Text = "LP";
                    hlpitem.Fc = 20000f;
                }
                if (i == 2)
                {
                    hlpitem.Text = "HP0";
                    hlpitem.Fc = 20f;
                }
                else if (i == 3)
                {
                    hlpitem.Text = "LP0";
                    hlpitem.Fc = 20000f;
                }
                if (i == 4)
                {
                    hlpitem.Text = "HP1";
                    hlpitem.Fc = 20f;
                }
                else if (i == 5)
                {
                    hlpitem.Text = "LP1";
                    hlpitem.Fc = 20000f;
                }
                if (i == 6)
                {
                    hlpitem.Text = "HP2";
                    hlpitem.Fc = 20f;
                }
                else if (i == 7)
                {
                    hlpitem.Text = "LP2";
                    hlpitem.Fc = 20000f;
                }
                // Overwrites the earlier Visible value, so visibility depends only on HLpCount.
                // For example, 1 shows two handles, 3 shows six, and 4 or more shows all eight.
                hlpitem.Visible = i < _hLpCount * 2;
                this.HlpItems.Add(hlpitem);
            }
        }

        #region draw

        void DrawOneItem(Graphics g, StringFormat format, IItem item)
        {
   
        }

        void DrawItems(Graphics g, StringFormat format)
        {
          
        }
        void DrawText(Graphics g)
        {
        }



        #endregion

        #region 自定义事件

        [Description("鼠标拖动EQ控点时触发")]
        [Category("附加属性")]
        public event EventHandler PeqMoved;

        void MoveEqItem(EqItem item, MouseEventArgs e)
        {
            // Moves the handle by the vertical distance between the pointer and item.GetY().
            item.TopLeftY += e.Y - item.GetY();
            // Clamps so that TopLeftY stays between TableTop and TableBottom minus half the handle
            // height. With the default table and a 30-pixel handle, that range is 53 to 374.
            if (item.TopLeftY <= TableTop - item.Height / 2.0)
            {
                item.TopLeftY = (int)(TableTop - item.Height / 2.0);
            }
            else if (item.TopLeftY >= TableBottom - item.Height / 2.0)
            {
                item.TopLeftY = (int)(TableBottom - item.Height / 2.0);
            }

            if (this._formStyle == EqStyle.Rough)
            {
                // Returns before Invalidate and PeqMoved, so the vertical change already applied
                // is kept without a repaint or an event.
                if (e.X - item.GetX() < -1) return;
                item.TopLeftX = item.TopLeftX + e.X - item.GetX();
                // With RCO_X 108 and width 740, TopLeftX is limited to the range -107 to 632.
                if (item.TopLeftX + RCO_X < -1)
                {
                    item.TopLeftX = -RCO_X + 1;
                }
                else if ((int)item.TopLeftX + RCO_X > (int)TableWidth)
                {
                    item.TopLeftX = (int)TableWidth - (int)RCO_X;
                }
            }
            Invalidate();

            // Raised after the repaint request, with null event arguments.
            if (PeqMoved != null)
                PeqMoved.Invoke(this, null);
        }

        [Category("附加属性")]
        [Description("鼠标拖动高低通控点时触发")]
        public event EventHandler HlpMoved;

        void MoveHlpItem(HlpItem item, MouseEventArgs e)
        {
            // Vertical movement applies only in Fine mode; in Rough mode only X changes.
            if (this._formStyle == EqStyle.Fine)
            {
                item.TopLeftY = item.TopLeftY + e.Y - item.GetY();
                if (item.TopLeftY <= (float)((double)this.TableTop - (double)item.Height / 2.0))
                {
                    item.TopLeftY = (float)((double)this.TableTop - (double)item.Height / 2.0);
                }
                else if (item.TopLeftY > (float)((double)this.TableBottom - (double)item.Height / 2.0))
                {
                    item.TopLeftY = (float)((double)this.TableBottom - (double)item.Height / 2.0);
                }
            }
            item.TopLeftX = item.TopLeftX + e.X - item.GetX();
            // The TableRight bound applies in both styles. The RCO_X bounds are reached only in
            // Rough mode and only when X is not already above TableRight.
            if (this._formStyle == EqStyle.Fine && item.TopLeftX < this.TableLeft)
            {
                item.TopLeftX = this.TableLeft;
            }
            else if (item.TopLeftX > this.TableRight)
            {
                item.TopLeftX = this.TableRight;
            }
            else if (this._formStyle == EqStyle.Rough)
            {
                // Below -109 it snaps to -109 (with RCO_X 108). With the default width of 740, X
                // above 632 snaps to 632.
                if (item.TopLeftX + (float)this.RCO_X < -1.0)
                    item.TopLeftX = (float)(-this.RCO_X + -1);
                else if ((int)item.TopLeftX + this.RCO_X > (int)TableWidth)
                    item.TopLeftX = TableWidth - RCO_X;
            }
            this.Invalidate();
            if (this.HlpMoved == null)
                return;
            // Raised with null event arguments after the repaint request.
            this.HlpMoved((object)this, (EventArgs)null);
        }

        /// <summary>
        /// Created lazily by InlitMenu. This is separate from the _ctextMenu field; the menu code
        /// here uses only this one.
        /// </summary>
        private MyContextMenuStrip CtextMenu;
        /// <summary>
        /// 初始化菜单
        /// </summary>
        void InlitMenu()
        {
            // The null guard makes repeated calls build the menu and attach the click handlers
            // only once.
            if (CtextMenu == null)
            {
                CtextMenu = new MyContextMenuStrip();
                CtextMenu.ForeColor = Color.White;
                CtextMenu.BackColor = Color.Black;
                CtextMenu.ItemF16.Text = "Hlp.PassCurve";
                CtextMenu.ItemF17.Text = "Limit Curve";
                CtextMenu.ItemF31.Text = "Hlp.PassCurve";
                CtextMenu.ItemF9.Text = "Hlp.PassCurve";
                CtextMenu.ItemF19.Text = "Limit Curve";
                CtextMenu.ItemF33.Text = "Hlp.PassCurve";
                CtextMenu.ItemF30.Text = "Interface";
                CtextMenu.ItemF31_1.Text = "Textbook Interface";
                CtextMenu.ItemF31_2.Text = "Graphic Interface";
                CtextMenu.ItemF32.Text = "Peq Number";
                CtextMenu.ItemF32_1.Text = "32 bands";
                CtextMenu.ItemF32_2.Text = "16 bands";
                CtextMenu.ItemF32_3.Text = "8 bands";
                CtextMenu.ItemF32_4.Text = "5 bands";
                CtextMenu.ItemF32_5.Text = "3 bands";
                CtextMenu.ItemF16.Click += new EventHandler(item_Click);
                CtextMenu.ItemF17.Click += new EventHandler(item_Click);
                CtextMenu.ItemF31.Click += new EventHandler(item_Click);
                CtextMenu.ItemF9.Click += new EventHandler(item_Click);
                CtextMenu.ItemF19.Click += new EventHandler(item_Click);
                // ItemF33 starts checked. ItemF30 and ItemF32 get text but no click handler.
                CtextMenu.ItemF33.Checked = true;
                CtextMenu.ItemF33.Click += new EventHandler(item_Click);
                CtextMenu.ItemF31_1.Click += new EventHandler(item_Click);
                CtextMenu.ItemF31_2.Click += new EventHandler(item_Click);
                CtextMenu.ItemF32_1.Click += new EventHandler(item_Click);
                CtextMenu.ItemF32_2.Click += new EventHandler(item_Click);
                CtextMenu.ItemF32_3.Click += new EventHandler(item_Click);
                CtextMenu.ItemF32_4.Click += new EventHandler(item_Click);
                CtextMenu.ItemF32_5.Click += new EventHandler(item_Click);
            }
        }

        void item_Click(object sender, EventArgs e)
        {
            if (CtextMenu == null) return;
            // Walks only the top-level Items. Entries that are not ToolStripMenuItem are skipped
            // by the as-cast.
            foreach (var item in CtextMenu.Items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null)
                {
                    ToolStripMenuItem currItem = sender as ToolStripMenuItem;
                    // Compares by Name rather than by reference. The matching entry is checked and
                    // every other top-level entry is unchecked.
                    if (menuItem.Name == currItem.Name)
                    {
                        menuItem.Checked = true;
                    }
                    else
                    {
                        menuItem.Checked = false;
                    }
                }
            }
        }





        #endregion


        private void DrawRegularPoly(Graphics g, HlpItem item, Color backcolor, Color bordercolor)
        {
            
        }

        private void DrawCurve(Graphics g)
        {

        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // Set before base.OnPaint so that the base drawing and any Paint handlers draw with
            // anti-aliasing.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            base.OnPaint(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }


     
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            
        }


        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

        }


        #region 按下鼠标

        [Description("在Eq控点上按下鼠标时触发")]
        [Category("附加属性")]
        public event EventHandler EqPressed;

        [Description("在高低通控点上按下鼠标时触发")]
        [Category("附加属性")]
        public event EventHandler HLpPressed;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            
            base.OnMouseDown(e);

        }

        #endregion







        [Description("鼠标高低通控点按下松开时触发")]
        [Category("附加属性")]
        public event EventHandler HlpMouseUp;

        [Description("鼠标Eq控点按下松开时触发")]
        [Category("附加属性")]
        public event EventHandler EqMouseUp;

        /// <summary>
        /// 松开时关闭菜单
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // When _selecttype is 0, the menu is left as it is.
            if (_selecttype == 0) return;
            // The menu is hidden only if it was built and ItemF31_1 is checked.
            if (CtextMenu != null && CtextMenu.ItemF31_1.Checked)
            {
                CtextMenu.Hide();
            }
        }

        #region 外部使用昨天的方法



        HlpItem GetHlpItem(int Index, String HorL)
        {
            return null;
        }
        public void SetHlpFc(int Index, String HorL, float fc)
        {
            //HorL="H"/"L"
            HlpItem hlpitem = GetHlpItem(Index, HorL);
            // Sets the value on the item returned by GetHlpItem for this index and side, then
            // requests a repaint.
            hlpitem.Fc = fc;
            Invalidate();
        }
        public void SetHlpSlope(int Index, String HorL, byte slope)
        {
            //HorL="H"/"L"
            HlpItem hlpitem = GetHlpItem(Index, HorL);
            hlpitem.Slope = slope;
            Invalidate();
        }
        public void SetHlpBypass(int Index, String HorL, byte bypass)
        {
            //HorL="H"/"L"
            HlpItem hlpitem = GetHlpItem(Index, HorL);
            // The bypass argument is stored unchanged in Enable.
            hlpitem.Enable = bypass;
            Invalidate();
        }
        public void SetHlp(int Index, String HorL, Single fc, byte slope, byte bypass)
        {
        }

        public void SetEqGain(int eqIndex, Single gain)
        {
        }
        public void SetEqFc(int eqIndex, Single fc)
        {
        }
        public void SetEqType(int eqIndex, Byte type)
        {
        }
        public void SetEqQ(int eqIndex, Single Qvalue)
        {
        }
        public void SetEqBypass(int eqIndex, Byte bypass)
        {
        }
        //设置Eq
        public void SetEq(int eqIndex, Byte type, Single fc, Single gain, Single Qvalue, Byte bypass)
        {
        }

        #endregion

        public string GetLableText()
        {

            // A null Tag gives an empty string; any other Tag gives its ToString() result.
            return this.Tag == null ? "" : this.Tag.ToString();

        }


        public void SetLableText(string NameAndTexts)
        {
            // Stores the label in Tag, replacing whatever Tag held before.
            this.Tag = NameAndTexts; //以便后续更改。
        }
    }
}
