/*
 * Builds a window with a check-box list view (one 250-pixel column of 36-pixel icons), a left
 * panel holding a connection-status picture, and a header strip with an import button. When the
 * form is first shown, it takes the shared DevFactory instance and walks every entry of its
 * allMode map. For each key it registers a handle, sets up events from the queried device info,
 * updates process and state, and then asks the factory to connect. Three timers are created with
 * fixed intervals, and fs pushes work onto the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using System.Timers;
using System.Security.Cryptography;
using AppHelper;

namespace AppClient
{
    /// <summary>
    /// Deriving from Win8Base gives this form the shared base look; Dispose below chains to the
    /// base so the base can release its own resources.
    /// </summary>
    public class FrmAloneAarhive : Win8Base
    {
        #region 属性
        /// <summary>
        /// 获取或设置传递来的设备行
        /// </summary>
        public DataRow DevRow { get; set; }
        /// <summary>
        /// 获取或设置操作码
        /// </summary>
        public int OpreatCode { get; set; }
        /// <summary>
        /// 获取或设置预案编号
        /// </summary>
        public int PresetLoadNo { get; set; }
        #endregion

        private Queue<DataFrame> _tempDic;
        /// <summary>
        /// 记录USB连接状态
        /// </summary>
        private bool _usbConnState;
        /// <summary>
        /// 节目下载标记
        /// </summary>
        private bool _isRead;
        /// <summary>
        /// 插入单帧标记
        /// </summary>
        private bool _isAddFrame;
        /// <summary>
        /// 执行操作标识
        /// </summary>
        private bool _loading;
        private int _readMark;
        private byte _presetIndex;
        private string _savePath;
        /// <summary>
        /// 定义设备工厂
        /// </summary>
        DevFactory _fac;

        /// <summary>
        /// 是否正在测试网络
        /// </summary>
        private bool isTesting;

        #region 控件获取
        private System.ComponentModel.IContainer components = null;
        private ListView lv;
        private ImageList img;
        private ColumnHeader columnHeader1;
        private MyPanel myPanel2;
        private MyLable myLable2;
        private PictureBox pictureBox2;
        private MyPanel myPanel5;
        private MyBaseButton btn_Import;
        private MyLable myLable1;
        private Panel panel1;
        private Panel panel2;
        private PictureBox picConnected;
        /// <summary>
        /// Intervals are set in InitializeComponent: tm fires every 1000 ms, tm_OnlineTest every
        /// 5000 ms and tm_Broadcast every 2000 ms, each raising a System.Timers Elapsed event.
        /// </summary>
        private MyTimer tm;
        private MyTimer tm_OnlineTest;
        private MyTimer tm_Broadcast;
        #endregion

        #region 构造函数
        public FrmAloneAarhive()
        {
            // Must run before any control field is used, since it creates every control and timer.
            // It also attaches the Shown, FormClosing and import-click handlers.
            InitializeComponent();
        }

        #endregion

        #region 私有方法

        #region 跳转页面
        private void FrmAarhive_Load(object sender, EventArgs e)
        {
            // Fills the list view once, when the form is loaded.
            this.InitiListView();
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitiListView()
        {
        }
        #endregion

        #region 按键
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing first, so FrmAarhive_FormClosing runs before the form goes
            // away.
            this.Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
        }

        private void btn_Recall_Click(object sender, EventArgs e)
        {}

        private void btn_Delete_Click(object sender, EventArgs e)
        {
        }

        private void btn_Boot_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 读取异步消息
        private void ReadForAck(string key, uint err)
        {
        }
        #endregion

        #region 其他
        private void FrmAarhive_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
        }
        private void SetEnable(bool enable)
        {
        }
        private void lv_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void btn_ReadAll_Click(object sender, EventArgs e)
        {
        }
        #endregion



        #region 接收

        void Broadcast_Event(string key)
        {
        }

        #endregion

        #region 定时器方法
        /// <summary>
        /// 开启定时器
        /// </summary>
        private void StartTimer()
        {
        }

        /// <summary>
        /// 广播轮询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tm_Broadcast_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

        }

        /// <summary>
        /// 状态轮询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// 网络检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tm_OnlineTest_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }
        #endregion

        #region 初始化事件


        private void InitiEvents(string key, BaseMode bm, ProDevInf inf)
        {
        }
        #endregion

        #region 代码优化
        private void SetProcess()
        {
        }

        private void InitiDevice(string newKey)
        {
        }

        /// <summary>
        /// 连接状态发生改变
        /// </summary>
        public void SetState(string key)
        {
        }

        /// <summary>
        /// 生成新的节点数据
        /// </summary>
        private void InitiNewDev(BaseMode bm, ProDevInf devInf, string devUint, bool online, string guid = "")
        {
        }

        #endregion

        #endregion

        #region 【按钮事件】
        private void FrmAloneAarhive_Shown(object sender, EventArgs e)
        {
            // The factory is fetched here, on first show, not in the constructor. Code that reads
            // _fac before the form has been shown sees null.
            _fac = DevFactory.Instance;

            // Each allMode key is a device key paired with its BaseMode. The same key is passed to
            // every call in the loop body, so each device is set up on its own.
            foreach (KeyValuePair<string,BaseMode> item in _fac.allMode)
            {
                _fac.AddHandle(item.Key);
                InitiEvents(item.Key, item.Value, _fac.QueryDevInf(item.Key));


                // SetProcess runs once per device key inside the loop, not once after it, so it
                // runs as many times as allMode has entries.
                SetProcess();

                // SetState is called here for the key before the connection request, in addition
                // to any later connection-state changes.
                SetState(item.Key);


                // The connect request comes last for each key, after AddHandle and InitiEvents
                // have run for that same key.
                _fac.ConnDev(item.Key);
            }
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            // Any exception thrown inside the try is caught and not rethrown, so the click handler
            // always returns normally to the message loop.
            try
            {
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 设计
        protected override void Dispose(bool disposing)
        {
            // The components container, which holds the designer-created timers and image list, is
            // released only on an explicit dispose (disposing true), not from a finalizer. Child
            // controls are left to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lv = new System.Windows.Forms.ListView();
            this.img = new System.Windows.Forms.ImageList();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.myPanel2 = new AppControl.MyPanel();
            this.myLable2 = new AppControl.MyLable();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.myPanel5 = new AppControl.MyPanel();
            this.btn_Import = new AppControl.MyBaseButton();
            this.myLable1 = new AppControl.MyLable();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picConnected = new System.Windows.Forms.PictureBox();
            this.tm = new AppControl.MyTimer();
            this.tm_OnlineTest = new AppControl.MyTimer();
            this.tm_Broadcast = new AppControl.MyTimer();
            this.myPanel2.SuspendLayout();
            this.myPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConnected)).BeginInit();
            this.SuspendLayout();
            this.lv.CheckBoxes = true;
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv.HideSelection = false;
            this.lv.Location = new System.Drawing.Point(0, 55);
            this.lv.Margin = new System.Windows.Forms.Padding(0);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(441, 439);
            this.lv.SmallImageList = this.img;
            this.lv.TabIndex = 41;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            this.img.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.img.ImageSize = new System.Drawing.Size(36, 36);
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.columnHeader1.Text = "设备名称";
            this.columnHeader1.Width = 250;
            this.myPanel2.BackColor = System.Drawing.Color.Transparent;
            this.myPanel2.Controls.Add(this.myLable2);
            this.myPanel2.Controls.Add(this.pictureBox2);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.PanelBackColor = System.Drawing.Color.Empty;
            this.myPanel2.PanelBackImage = null;
            this.myPanel2.Radius = 0;
            this.myPanel2.RoundStyle = AppControl.RoundStyle.None;
            this.myPanel2.Size = new System.Drawing.Size(153, 42);
            this.myPanel2.TabIndex = 0;
            this.myLable2.AutoSize = true;
            this.myLable2.BackColor = System.Drawing.Color.Transparent;
            this.myLable2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.myLable2.Location = new System.Drawing.Point(45, 13);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(65, 16);
            this.myLable2.TabIndex = 16;
            this.myLable2.Text = "节目列表";
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Location = new System.Drawing.Point(12, 13);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 15);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            this.myPanel5.BackColor = System.Drawing.Color.Transparent;
            this.myPanel5.BackgroundImage = global::AppClient.Properties.Resources.系统管理_背景_正常;
            this.myPanel5.BorderColor = System.Drawing.Color.DarkGray;
            this.myPanel5.Controls.Add(this.btn_Import);
            this.myPanel5.Controls.Add(this.myLable1);
            this.myPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel5.DrawBorder = true;
            this.myPanel5.Location = new System.Drawing.Point(0, 0);
            this.myPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.PanelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.myPanel5.PanelBackImage = null;
            this.myPanel5.Radius = 0;
            this.myPanel5.RoundStyle = AppControl.RoundStyle.None;
            this.myPanel5.Size = new System.Drawing.Size(441, 42);
            this.myPanel5.TabIndex = 40;
            this.btn_Import.BackColor = System.Drawing.Color.Transparent;
            this.btn_Import.BackColorEnter = System.Drawing.Color.Transparent;
            this.btn_Import.BackColorLeave = System.Drawing.Color.Transparent;
            this.btn_Import.Location = new System.Drawing.Point(344, 5);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(85, 28);
            this.btn_Import.TabIndex = 17;
            this.btn_Import.Text = "导入";
            this.btn_Import.TextColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(83)))), ((int)(((byte)(223)))));
            this.btn_Import.TextColorLeave = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.btn_Import.UseVisualStyleBackColor = false;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            this.myLable1.AutoSize = true;
            this.myLable1.BackColor = System.Drawing.Color.Transparent;
            this.myLable1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.myLable1.Location = new System.Drawing.Point(45, 12);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(65, 16);
            this.myLable1.TabIndex = 15;
            this.myLable1.Text = "节目列表";
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lv);
            this.panel1.Controls.Add(this.myPanel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(312, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(441, 494);
            this.panel1.TabIndex = 59;
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.picConnected);
            this.panel2.Controls.Add(this.myPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(153, 494);
            this.panel2.TabIndex = 60;
            this.picConnected.BackColor = System.Drawing.Color.Transparent;
            this.picConnected.BackgroundImage = global::AppClient.Properties.Resources.控制软件_设备状态;
            this.picConnected.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picConnected.Location = new System.Drawing.Point(66, 25);
            this.picConnected.Name = "picConnected";
            this.picConnected.Size = new System.Drawing.Size(15, 15);
            this.picConnected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picConnected.TabIndex = 37;
            this.picConnected.TabStop = false;
            this.tm.Interval = 1000D;
            this.tm.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Elapsed);
            this.tm_OnlineTest.Interval = 5000D;
            this.tm_OnlineTest.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_OnlineTest_Elapsed);
            this.tm_Broadcast.Interval = 2000D;
            this.tm_Broadcast.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Broadcast_Elapsed);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(753, 524);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            base.Margin = new System.Windows.Forms.Padding(2);
            base.MaximizeBox = false;
            base.Name = "FrmAloneAarhive";
            base.Text = "FrmAloneAarhive";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAarhive_FormClosing);
            base.Shown += new System.EventHandler(this.FrmAloneAarhive_Shown);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.myPanel5.ResumeLayout(false);
            this.myPanel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picConnected)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Invoke runs the delegate on the thread that owns the form's handle and blocks the caller
        /// until it returns. Calling it before the window handle exists throws
        /// InvalidOperationException.
        /// </summary>
        private void fs(string proId)
        {
            Invoke((MethodInvoker)delegate
            {
            });
        }
        #endregion
    }
}
