/*
 * Copies the processing parameters of one device channel onto other channels of a device listed in
 * CSysMess.ProjectDt. There are two pages, one for input channels and one for output channels.
 * Each page holds a source device and channel, a target device, one checkbox per target channel,
 * and a tree of parameter groups for each checked channel. Context menus built on demand from the
 * project table fill these fields. On OK, checked parameters are cloned into the target DevMess,
 * turned into DataFrames and queued in _tempDic. When the target is online, btn_Ok_Click sends the
 * first frame and ReadForAck sends each following one as the device acknowledges.
 */
using AppClient.Properties;
using AppControl;
using AppHelper;
using DevOperate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
namespace AppClient
{
    public partial class FrmChannelCopyA : Win8Base
    {
        /// <summary>
        /// Builds both pages, hooks their icon clicks to the menu builders and shows the input page
        /// first; the page contents themselves are filled later by Initi during Load.
        /// </summary>
        public FrmChannelCopyA()
        {
            InitializeComponent();

            // ReadForAck receives every acknowledgement raised through DataReceive and filters it
            // by _sendKey, so the chained sending in btn_Ok_Click only advances when an ack
            // arrives here.
            DataReceive.RecAckEvents += new DataReceive.AckEvents(ReadForAck);
            btn_Close.BaseColor = ControlMess.AppColor;
            btn_Ok.BaseColor = ControlMess.AppColor;
            // Each icon click opens a context menu built at that moment; Cmenu_In serves the input
            // page and Cmenu_Out the output page.
            inPage.txt_TargetDevice.IconClick += new EventHandler(txt_InTargetDevice_IconClick);
            inPage.txt_SourceDevice.IconClick += new EventHandler(txt_InSourceDevice_IconClick);
            inPage.txt_SourceChannel.IconClick += new EventHandler(txt_InSourceChannel_IconClick);
            outPage.txt_TargetDevice.IconClick += new EventHandler(txt_OutTargetDevice_IconClick);
            outPage.txt_SourceDevice.IconClick += new EventHandler(txt_OutSourceDevice_IconClick);
            outPage.txt_SourceChannel.IconClick += new EventHandler(txt_OutSourceChannel_IconClick);
            inPage.Dock = DockStyle.Fill;
            pnl.Controls.Add(inPage);
        }

        #region ==================参数属性===============
        /// <summary>
        /// 设备行
        /// </summary>
        public DataRow DevRow { get; set; }
        #endregion
        #region ==============自定义参数================
        /// <summary>
        /// The two pages live for the whole life of the form; switching tabs only re-parents them,
        /// so their selections, checkboxes and trees survive a tab change.
        /// </summary>
        private ChannelCopyPage inPage = new ChannelCopyPage();
        private ChannelCopyPage outPage = new ChannelCopyPage();
        bool _isBusy = false;
        /// <summary>
        /// Parameter groups offered for each checked input channel, in this order; the order of the
        /// tree children, and so the order frames are queued on OK, follows this array.
        /// </summary>
        string[] iarr = new string[] { "Gain", "NoiseGate", "PEQ", "Delay" };
        /// <summary>
        /// Parameter groups offered for each checked output channel, in tree order; X-Over is
        /// copied from the PEQ list of the channel in btn_Ok_Click.
        /// </summary>
        string[] oarr = new string[] { "Gain", "X-Over", "Delay", "Compressor", "Clipper", "HPF", "LPF" };
        /// <summary>
        /// Frames still waiting to be sent; btn_Ok_Click fills it and sends the head, and
        /// ReadForAck dequeues one more per acknowledgement until it is empty.
        /// </summary>
        Queue<DataFrame> _tempDic = new Queue<DataFrame>();
        /// <summary>
        /// Guid of the device the current transfer is sent to.
        /// </summary>
        string _sendKey = "";
        #endregion
        #region ==============程序部分================

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmChannelCopyA_Load(object sender, EventArgs e)
        {
            // Texts are set before Initi so the pages are localized before their fields are
            // filled.
            SetLanguage();
            Initi();
        }
        /// <summary>
        /// 界面初始化
        /// </summary>
        private void Initi()
        {
            // Without a device row nothing is filled and both pages stay empty.
            if (DevRow == null) return;
            DevMess mess = DevRow["mess"] as DevMess;

            //输入信号选择
            DataRow row = DevRow;
            // The label suffix is the unit unless factoryname holds a non-empty value; for example
            // xh 3, devname Amp, unit A and an empty factoryname give "<3> Amp - A".
            string unit = row["unit"].ToString();
            if (row["factoryname"] is DBNull == false && row["factoryname"] != null && row["factoryname"].ToString() != "")
                unit = row["factoryname"].ToString();
            inPage.txt_SourceDevice.Text = "<" + DevRow["xh"] + "> " + DevRow["devname"] + " - " + unit;
            inPage.txt_SourceDevice.Tag = DevRow["guid"];

            // The pages start with the form's own device as both source and target, and the first
            // channel In0 (Out0 on the output page) as the source channel.
            inPage.txt_SourceChannel.Text = mess.InputNames["In0"];
            inPage.txt_SourceChannel.Tag = "In0";

            inPage.txt_TargetDevice.Text = "<" + DevRow["xh"] + "> " + DevRow["devname"] + " - " + unit;
            inPage.txt_TargetDevice.Tag = DevRow["guid"];
            // Builds the target checkboxes only after the source fields are set, because
            // InitiChannel reads them to leave the source channel out.
            InitiChannel(inPage.txt_TargetDevice, "In");
            //输出信号选择

            outPage.txt_SourceDevice.Text = "<" + DevRow["xh"] + "> " + DevRow["devname"] + " - " + unit;
            outPage.txt_SourceDevice.Tag = DevRow["guid"];

            outPage.txt_SourceChannel.Text = mess.OutputNames["Out0"];
            outPage.txt_SourceChannel.Tag = "Out0";

            outPage.txt_TargetDevice.Text = "<" + DevRow["xh"] + "> " + DevRow["devname"] + " - " + unit;
            outPage.txt_TargetDevice.Tag = DevRow["guid"];
            InitiChannel(outPage.txt_TargetDevice, "Out");
        }

        /// <summary>
        /// Lists every device in the project table; the item Name carries the device guid and the
        /// Tag carries the direction, which the shared handler IOSourceDeviceItem_Click uses to
        /// tell which page the menu belongs to.
        /// </summary>
        private void txt_InSourceDevice_IconClick(object sender, EventArgs e)
        {
            if (CSysMess.ProjectDt.Rows.Count == 0) return;
            Cmenu_In.Items.Clear();
            // The menu is sized by hand: it starts at 5 pixels and grows 22 per item, so three
            // devices give a height of 5 + 3 × 22 = 71.
            Cmenu_In.Height = 5;
            Cmenu_In.Width = inPage.txt_SourceDevice.Width - 2;
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu_In.Width - 1, 22);
                DataRow row = CSysMess.ProjectDt.Rows[i];
                string unit = row["unit"].ToString();
                if (row["factoryname"] is DBNull == false && row["factoryname"] != null && row["factoryname"].ToString() != "")
                    unit = row["factoryname"].ToString();
                item.Text = "<" + CSysMess.ProjectDt.Rows[i]["xh"] + "> " + CSysMess.ProjectDt.Rows[i]["devname"] + " - " + unit;
                item.Name = CSysMess.ProjectDt.Rows[i]["guid"].ToString();
                item.Tag = "In";
                Cmenu_In.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += new EventHandler(IOSourceDeviceItem_Click);
                // The device currently held in the source field is shown checked; the field's Tag
                // holds that device's guid.
                if (item.Name == inPage.txt_SourceDevice.Tag.ToString())
                {
                    item.Checked = true;
                }
                Cmenu_In.Items.Add(item);
            }
            Cmenu_In.Show(inPage.txt_SourceDevice, 1, inPage.txt_SourceDevice.Height);
        }

        private void txt_InSourceChannel_IconClick(object sender, EventArgs e)
        {
            // Channels are taken from the device currently chosen as source, looked up by the guid
            // in the field's Tag.
            DevMess mess = GetDevMess(inPage.txt_SourceDevice.Tag.ToString());
            Cmenu_In.Items.Clear();
            Cmenu_In.Height = 5;
            Cmenu_In.Width = inPage.txt_SourceChannel.Width - 2;
            foreach (string key in mess.InputNames.Keys)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu_In.Width - 1, 22);
                item.Text = mess.InputNames[key];
                // The item Name is the channel key (such as In0), which IOSourceChannel_Click
                // stores in the field's Tag.
                item.Name = key;
                item.Tag = "In";
                Cmenu_In.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += new EventHandler(IOSourceChannel_Click);
                if (key == inPage.txt_SourceChannel.Tag.ToString())
                {
                    item.Checked = true;
                }
                Cmenu_In.Items.Add(item);
            }
            Cmenu_In.Show(inPage.txt_SourceChannel, 1, inPage.txt_SourceChannel.Height);
        }

        /// <summary>
        /// Unlike the source menu, the target menu only lists devices whose proid matches that of
        /// the current target device, looked up through GetDevProid.
        /// </summary>
        private void txt_InTargetDevice_IconClick(object sender, EventArgs e)
        {
            if (CSysMess.ProjectDt.Rows.Count == 0) return;
            MyTextBox tBox = inPage.txt_TargetDevice;
            string proid = GetDevProid(tBox.Tag.ToString());
            Cmenu_In.Items.Clear();
            Cmenu_In.Height = 5;
            Cmenu_In.Width = inPage.txt_TargetDevice.Width - 2;
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                // Rows from another proid are skipped; when the current guid is not found, proid
                // is the empty string and only rows whose proid text is empty would match.
                if (proid != CSysMess.ProjectDt.Rows[i]["proid"].ToString()) continue;
                DataRow row = CSysMess.ProjectDt.Rows[i];
                string unit = row["unit"].ToString();
                if (row["factoryname"] is DBNull == false && row["factoryname"] != null && row["factoryname"].ToString() != "")
                    unit = row["factoryname"].ToString();
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu_In.Width - 1, 22);
                item.Text = "<" + CSysMess.ProjectDt.Rows[i]["xh"] + "> " + CSysMess.ProjectDt.Rows[i]["devname"] + " - " + unit;
                item.Name = CSysMess.ProjectDt.Rows[i]["guid"].ToString();
                item.Tag = "In";
                Cmenu_In.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += new EventHandler(IOTargetDeviceItem_Click);
                if (item.Name == inPage.txt_TargetDevice.Tag.ToString())
                {
                    item.Checked = true;
                }
                Cmenu_In.Items.Add(item);
            }
            Cmenu_In.Show(inPage.txt_TargetDevice, 1, inPage.txt_TargetDevice.Height);
        }

        /// <summary>
        /// Same menu as the input-page source menu, but built on Cmenu_Out and tagged Out; both
        /// menus end in the same handler.
        /// </summary>
        private void txt_OutSourceDevice_IconClick(object sender, EventArgs e)
        {
            if (CSysMess.ProjectDt.Rows.Count == 0) return;
            Cmenu_Out.Items.Clear();
            Cmenu_Out.Height = 5;
            Cmenu_Out.Width = outPage.txt_SourceDevice.Width - 2;
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                DataRow row = CSysMess.ProjectDt.Rows[i];
                string unit = row["unit"].ToString();
                if (row["factoryname"] is DBNull == false && row["factoryname"] != null && row["factoryname"].ToString() != "")
                    unit = row["factoryname"].ToString();
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu_Out.Width - 1, 22);
                item.Text = "<" + CSysMess.ProjectDt.Rows[i]["xh"] + "> " + CSysMess.ProjectDt.Rows[i]["devname"] + " - " + unit;
                item.Name = CSysMess.ProjectDt.Rows[i]["guid"].ToString();
                item.Tag = "Out";
                Cmenu_Out.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += new EventHandler(IOSourceDeviceItem_Click);
                if (item.Name == outPage.txt_SourceDevice.Tag.ToString())
                {
                    item.Checked = true;
                }
                Cmenu_Out.Items.Add(item);
            }
            Cmenu_Out.Show(outPage.txt_SourceDevice, 1, outPage.txt_SourceDevice.Height);
        }

        private void txt_OutSourceChannel_IconClick(object sender, EventArgs e)
        {
            // This check looks at DevRow, not at the chosen source device; the channel list itself
            // comes from the device in the source field's Tag.
            if (DevRow == null) return;
            DevMess mess = GetDevMess(outPage.txt_SourceDevice.Tag.ToString());
            Cmenu_Out.Items.Clear();
            Cmenu_Out.Height = 5;
            Cmenu_Out.Width = outPage.txt_SourceChannel.Width - 2;
            foreach (string key in mess.OutputNames.Keys)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu_Out.Width - 1, 22);
                item.Text = mess.OutputNames[key];
                item.Name = key;
                item.Tag = "Out";
                Cmenu_Out.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += new EventHandler(IOSourceChannel_Click);
                if (key == outPage.txt_SourceChannel.Tag.ToString())
                {
                    item.Checked = true;
                }
                Cmenu_Out.Items.Add(item);
            }
            Cmenu_Out.Show(outPage.txt_SourceChannel, 1, outPage.txt_SourceChannel.Height);
        }

        /// <summary>
        /// Output-page counterpart of the target menu, restricted to devices sharing the current
        /// target device's proid.
        /// </summary>
        private void txt_OutTargetDevice_IconClick(object sender, EventArgs e)
        {
            if (CSysMess.ProjectDt.Rows.Count == 0) return;
            MyTextBox tBox = outPage.txt_TargetDevice;
            string proid = GetDevProid(tBox.Tag.ToString());
            Cmenu_Out.Items.Clear();
            Cmenu_Out.Height = 5;
            Cmenu_Out.Width = outPage.txt_TargetDevice.Width - 2;
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                if (proid != CSysMess.ProjectDt.Rows[i]["proid"].ToString()) continue;
                DataRow row = CSysMess.ProjectDt.Rows[i];
                string unit = row["unit"].ToString();
                if (row["factoryname"] is DBNull == false && row["factoryname"] != null && row["factoryname"].ToString() != "")
                    unit = row["factoryname"].ToString();
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu_Out.Width - 1, 22);
                item.Text = "<" + CSysMess.ProjectDt.Rows[i]["xh"] + "> " + CSysMess.ProjectDt.Rows[i]["devname"] + " - " + unit;
                item.Name = CSysMess.ProjectDt.Rows[i]["guid"].ToString();
                item.Tag = "Out";
                Cmenu_Out.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += new EventHandler(IOTargetDeviceItem_Click);
                if (item.Name == outPage.txt_TargetDevice.Tag.ToString())
                {
                    item.Checked = true;
                }
                Cmenu_Out.Items.Add(item);
            }
            Cmenu_Out.Show(outPage.txt_TargetDevice, 1, outPage.txt_TargetDevice.Height);
        }

        /// <summary>
        /// Choosing a source device from either page resets both pages. Both get this device as
        /// source and target, their first channel as source channel, and freshly built target
        /// checkboxes.
        /// </summary>
        private void IOSourceDeviceItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            bool isIn = item.Tag.ToString() == "In" ? true : false;
            if (isIn)
            {
                // Re-selecting the device already shown, compared by label text, leaves everything
                // as it is and keeps the current checkboxes and tree.
                if (inPage.txt_SourceDevice.Text == item.Text) return;
            }
            else
            {
                if (outPage.txt_SourceDevice.Text == item.Text) return;
            }

            inPage.txt_SourceDevice.Text = item.Text;
            inPage.txt_SourceDevice.Tag = item.Name;
            // A single lookup serves both pages, since the input and output channel names come
            // from the same DevMess.
            DevMess mess = GetDevMess(item.Name);
            inPage.txt_SourceChannel.Text = mess.InputNames["In0"];
            inPage.txt_SourceChannel.Tag = "In0";
            inPage.txt_TargetDevice.Text = item.Text;
            inPage.txt_TargetDevice.Tag = item.Name;
            InitiChannel(inPage.txt_TargetDevice, "In");


            outPage.txt_SourceDevice.Text = item.Text;
            outPage.txt_SourceDevice.Tag = item.Name;
            outPage.txt_SourceChannel.Text = mess.OutputNames["Out0"];
            outPage.txt_SourceChannel.Tag = "Out0";
            outPage.txt_TargetDevice.Text = item.Text;
            outPage.txt_TargetDevice.Tag = item.Name;
            InitiChannel(outPage.txt_TargetDevice, "Out");
        }

        /// <summary>
        /// A new source channel only affects its own page. The target checkboxes are rebuilt so the
        /// new source channel can be left out, and the parameter tree is emptied along with the old
        /// checkbox choices.
        /// </summary>
        private void IOSourceChannel_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            bool isIn = item.Tag.ToString() == "In" ? true : false;
            if (isIn)
            {
                if (inPage.txt_SourceChannel.Text == item.Text) return;
                inPage.txt_SourceChannel.Text = item.Text;
                inPage.txt_SourceChannel.Tag = item.Name;
                InitiChannel(inPage.txt_TargetDevice, "In");
                inPage.tv.Nodes.Clear();
            }
            else
            {
                if (outPage.txt_SourceChannel.Text == item.Text) return;
                outPage.txt_SourceChannel.Text = item.Text;
                outPage.txt_SourceChannel.Tag = item.Name;
                InitiChannel(outPage.txt_TargetDevice, "Out");
                outPage.tv.Nodes.Clear();
            }
        }

        /// <summary>
        /// A new target device is applied to both pages together, so both always point at the same
        /// target device; both pages' checkboxes and trees are rebuilt and earlier choices are
        /// lost.
        /// </summary>
        private void IOTargetDeviceItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            bool isIn = item.Tag.ToString() == "In" ? true : false;
            if (isIn)
            {
                if (inPage.txt_TargetDevice.Text == item.Text) return;
            }
            else
            {
                if (outPage.txt_TargetDevice.Text == item.Text) return;
            }

            inPage.txt_TargetDevice.Text = item.Text;
            inPage.txt_TargetDevice.Tag = item.Name;
            InitiChannel(inPage.txt_TargetDevice, "In");
            outPage.txt_TargetDevice.Text = item.Text;
            outPage.txt_TargetDevice.Tag = item.Name;
            InitiChannel(outPage.txt_TargetDevice, "Out");
        }

        /// <summary>
        /// Linear scan of the project table by guid text; the first matching row wins and null is
        /// returned when none matches.
        /// </summary>
        private DevMess GetDevMess(string key)
        {
            DevMess mess = null;
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                object guId = CSysMess.ProjectDt.Rows[i]["guid"];
                if (guId.ToString() == key)
                {
                    mess = CSysMess.ProjectDt.Rows[i]["mess"] as DevMess;
                    break;
                }
            }
            return mess;
        }
        /// <summary>
        /// Same scan as GetDevMess but returns the row's proid as text, or the empty string when
        /// the guid is not found.
        /// </summary>
        private string GetDevProid(string key)
        {
            string proid = "";
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                object guId = CSysMess.ProjectDt.Rows[i]["guid"];
                if (guId.ToString() == key)
                {
                    proid = CSysMess.ProjectDt.Rows[i]["proid"].ToString();
                    break;
                }
            }
            return proid;
        }
        /// <summary>
        /// Same scan again, returning the whole row or null; btn_Ok_Click passes this row to
        /// FrameBuild for every frame.
        /// </summary>
        private DataRow GetDataRow(string key)
        {
            DataRow row = null;
            for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
            {
                object guId = CSysMess.ProjectDt.Rows[i]["guid"];
                if (guId.ToString() == key)
                {
                    row = CSysMess.ProjectDt.Rows[i];
                    break;
                }
            }
            return row;
        }

        /// <summary>
        /// Rebuilds the target-channel checkbox list of one page from the DevMess of the device in
        /// tBox.Tag; "In" selects the input page and any other value the output page.
        /// </summary>
        private void InitiChannel(MyTextBox tBox, string type)
        {
            // Checkboxes are stacked with 10 pixels above the first one and between each pair: Top
            // = 10 + num × (10 + height), so with a height of 20 the third box sits at 10 + 2 × 30
            // = 70.
            int space = 10;
            if (type == "In")
            {
                DevMess mess = GetDevMess(tBox.Tag.ToString());
                inPage.pnl_Target.Controls.Clear();
                int num = 0;
                foreach (string key in mess.InputNames.Keys)
                {
                    //源设备源通道不添加
                    if (inPage.txt_SourceDevice.Tag == inPage.txt_TargetDevice.Tag && key == inPage.txt_SourceChannel.Tag.ToString()) continue;
                    MyCheckBox chk = new MyCheckBox();
                    chk.Name = key;
                    chk.Text = mess.InputNames[key];
                    // num only grows for boxes actually added, so a skipped source channel leaves
                    // no gap in the column.
                    chk.Top = space + num * (space + chk.Height);
                    chk.Left = 5;
                    // Each checkbox adds or removes that channel's node in the page tree through
                    // chk_CheckedChanged.
                    chk.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    inPage.pnl_Target.Controls.Add(chk);
                    num++;
                }
                // The tree is cleared together with the checkboxes, because btn_Ok_Click looks up
                // tree nodes by checkbox name and every new box starts unchecked.
                inPage.tv.Nodes.Clear();
            }
            else
            {
                DevMess mess = GetDevMess(tBox.Tag.ToString());
                outPage.pnl_Target.Controls.Clear();
                int num = 0;
                foreach (string key in mess.OutputNames.Keys)
                {
                    //源设备源通道不添加
                    if (outPage.txt_SourceDevice.Tag == outPage.txt_TargetDevice.Tag && key == outPage.txt_SourceChannel.Tag.ToString()) continue;
                    MyCheckBox chk = new MyCheckBox();
                    chk.Name = key;
                    chk.Text = mess.OutputNames[key];
                    chk.Top = space + num * (space + chk.Height);
                    chk.Left = 5;
                    chk.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    outPage.pnl_Target.Controls.Add(chk);
                    num++;
                }
                outPage.tv.Nodes.Clear();
            }
        }

        /// <summary>
        /// Keeps the page tree in step with the checkboxes. Checking a box adds a node named after
        /// the channel, with a child per parameter group, every child checked. Unchecking removes
        /// that node by key. The direction is taken from whether the checkbox name contains "In".
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            // Which optional groups are offered is decided from DevRow's DevMess, the form's
            // starting device, not from the device chosen as source or target.
            DevMess mess = DevRow["mess"] as DevMess;
            MyCheckBox chk = sender as MyCheckBox;
            if (chk.Checked)
            {
                if (chk.Name.Contains("In"))
                {
                    TreeNode node1 = new TreeNode();
                    node1.Name = chk.Name;
                    node1.Text = chk.Text;
                    node1.Checked = true;
                    inPage.tv.Nodes.Add(node1);
                    foreach (string key in iarr)
                    {
                        if (key == "Delay")
                        {
                            // The Delay group is listed for input channels only when DevRow's
                            // delay list has an entry for In0.
                            if (!mess.DelayList.ContainsKey("In0")) continue;
                        }
                        TreeNode node2 = new TreeNode();
                        node2.Name = key;
                        node2.Text = key;
                        node2.Checked = true;
                        node1.Nodes.Add(node2);
                    }
                    node1.ExpandAll();
                }
                else
                {
                    TreeNode node1 = new TreeNode();
                    node1.Name = chk.Name;
                    node1.Text = chk.Text;
                    // Output channel nodes are not marked checked themselves; btn_Ok_Click looks
                    // only at the checked state of their children.
                    outPage.tv.Nodes.Add(node1);
                    foreach (string key in oarr)
                    {
                        if (key == "Compressor")
                        {
                            // Compressor is listed only when DevRow's DevMess has a non-empty
                            // compressor list.
                            if (mess.CompList == null || mess.CompList.Keys.Count == 0)
                            {
                                continue;
                            }
                        }
                        TreeNode node2 = new TreeNode();
                        node2.Name = key;
                        node2.Text = key;
                        node2.Checked = true;
                        node1.Nodes.Add(node2);
                    }
                    node1.ExpandAll();
                }
            }
            else
            {
                if (chk.Name.Contains("In"))
                {
                    inPage.tv.Nodes.RemoveByKey(chk.Name);
                }
                else
                {
                    outPage.tv.Nodes.RemoveByKey(chk.Name);
                }
            }
            // New nodes are created with the raw group name as text; relabelling both trees after
            // every change replaces that with the localized text.
            SetTreeLanguage(inPage.tv.Nodes);
            SetTreeLanguage(outPage.tv.Nodes);
        }

        /// <summary>
        /// Turns the checked tree entries into device frames. For each checked target checkbox and
        /// each checked child of its node, the source channel's settings are cloned into the target
        /// channel and one frame per changed object is queued. For example, Gain, NoiseGate and a
        /// four-band PEQ on one channel queue 1 + 2 + 4 = 7 frames.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // With both trees empty there is nothing to copy, so a tip is shown and nothing is
            // changed.
            if (inPage.tv.Nodes.Count == 0 && outPage.tv.Nodes.Count == 0)
            {
                AppCommon.ShowTips("M055");////M055
                return;
            }
            _tempDic.Clear();
            // All device lookups use the input page's fields; the output loop reuses them, and the
            // device-choice handlers set both pages to the same source and target device.
            DevMess inSourceMess = GetDevMess(inPage.txt_SourceDevice.Tag.ToString());
            DevMess inTargetMess = GetDevMess(inPage.txt_TargetDevice.Tag.ToString());
            DataRow inTargetRow = GetDataRow(inPage.txt_TargetDevice.Tag.ToString());
            string inChn = inPage.txt_SourceChannel.Tag.ToString();
            foreach (Control c in inPage.pnl_Target.Controls)
            {
                if (c is MyCheckBox == false) continue;
                MyCheckBox chk = c as MyCheckBox;
                if (chk.Checked == false) continue;
                // A checked checkbox always has a tree node of the same name, because checking it
                // is what added the node.
                TreeNode node = inPage.tv.Nodes[chk.Name];
                foreach (TreeNode tn in node.Nodes)
                {
                    if (tn.Checked == false) continue;
                    switch (tn.Name)
                    {
                        case "Gain"://复制增益
                            // Clone gives the target its own copy of the settings, so later edits
                            // to one channel do not change the other.
                            inTargetMess.GainList[chk.Name].Gain = (Gain)inSourceMess.GainList[inChn].Gain.Clone();
                            DataFrame frm1 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.GainList[chk.Name]);
                            _tempDic.Enqueue(frm1);
                            break;
                        case "NoiseGate"://复制NoiseGate
                            inTargetMess.NoiseGateList[chk.Name].RmsDrc = (RmsDrc)inSourceMess.NoiseGateList[inChn].RmsDrc.Clone();
                            DataFrame frm2 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.NoiseGateList[chk.Name]);
                            _tempDic.Enqueue(frm2);
                            // NoiseGate queues two frames, first the gate settings and then its
                            // bypass state.
                            inTargetMess.NgBypassList[chk.Name].Bypass = (Bypass)inSourceMess.NgBypassList[inChn].Bypass.Clone();
                            DataFrame frm3 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.NgBypassList[chk.Name]);
                            _tempDic.Enqueue(frm3);
                            break;
                        case "PEQ"://复制PEQ
                            // One frame per PEQ band; the band count is taken from the source
                            // channel's array.
                            for (int i = 0; i < inSourceMess.PeqList[inChn].Length; i++)
                            {
                                inTargetMess.PeqList[chk.Name][i].Peq = (Peq)inSourceMess.PeqList[inChn][i].Peq.Clone();
                                DataFrame frm = FrameBuild.BuildFrame(inTargetRow, inTargetMess.PeqList[chk.Name][i]);
                                _tempDic.Enqueue(frm);
                            }
                            break;
                        case "Delay"://延时
                            // A source channel without a delay entry is skipped silently and
                            // queues no frame.
                            if (!inSourceMess.DelayList.ContainsKey(inChn))
                            {
                                break;
                            }
                            inTargetMess.DelayList[chk.Name].Delay = (Delay)inSourceMess.DelayList[inChn].Delay.Clone();
                            DataFrame frm4 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.DelayList[chk.Name]);
                            _tempDic.Enqueue(frm4);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Output channels are copied the same way, with the source output channel key oChn as
            // the source for every group.
            string oChn = outPage.txt_SourceChannel.Tag.ToString();
            foreach (Control c in outPage.pnl_Target.Controls)
            {
                if (c is MyCheckBox == false) continue;
                MyCheckBox chk = c as MyCheckBox;
                if (chk.Checked == false) continue;
                TreeNode node = outPage.tv.Nodes[chk.Name];
                foreach (TreeNode tn in node.Nodes)
                {
                    if (tn.Checked == false) continue;
                    switch (tn.Name)
                    {
                        case "Gain"://复制增益
                            inTargetMess.GainList[chk.Name].Gain = (Gain)inSourceMess.GainList[oChn].Gain.Clone();
                            DataFrame frm1 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.GainList[chk.Name]);
                            _tempDic.Enqueue(frm1);
                            break;
                        case "Clipper"://复制Clipper
                            inTargetMess.ClipList[chk.Name].PeakDrc = (PeakDrc)inSourceMess.ClipList[oChn].PeakDrc.Clone();
                            DataFrame frm2 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.ClipList[chk.Name]);
                            _tempDic.Enqueue(frm2);
                            inTargetMess.ClipBypassList[chk.Name].Bypass = (Bypass)inSourceMess.ClipBypassList[oChn].Bypass.Clone();
                            DataFrame frm3 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.ClipBypassList[chk.Name]);
                            _tempDic.Enqueue(frm3);
                            break;
                        case "X-Over"://复制X-Over
                            // X-Over is carried by the PEQ list of the output channel, one frame
                            // per entry, the same way PEQ is for inputs.
                            for (int i = 0; i < inSourceMess.PeqList[oChn].Length; i++)
                            {
                                inTargetMess.PeqList[chk.Name][i].Peq = (Peq)inSourceMess.PeqList[oChn][i].Peq.Clone();
                                DataFrame frm = FrameBuild.BuildFrame(inTargetRow, inTargetMess.PeqList[chk.Name][i]);
                                _tempDic.Enqueue(frm);
                            }
                            break;
                        case "Delay"://延时
                            inTargetMess.DelayList[chk.Name].Delay = (Delay)inSourceMess.DelayList[oChn].Delay.Clone();
                            DataFrame frm4 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.DelayList[chk.Name]);
                            _tempDic.Enqueue(frm4);
                            break;
                        case "Compressor"://复制Compressor
                            // Compressor is skipped when the source device has no compressor list
                            // or no entry for the source channel.
                            if (inSourceMess.CompList == null || !inSourceMess.CompList.ContainsKey(oChn))
                            {
                                break;
                            }
                            inTargetMess.CompList[chk.Name].RmsDrc = (RmsDrc)inSourceMess.CompList[oChn].RmsDrc.Clone();
                            DataFrame frm5 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.CompList[chk.Name]);
                            _tempDic.Enqueue(frm5);
                            break;
                        case "HPF"://复制HPF
                            inTargetMess.HpfList[chk.Name].Hlpf = (Hlpf)inSourceMess.HpfList[oChn].Hlpf.Clone();
                            DataFrame frm6 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.HpfList[chk.Name]);
                            _tempDic.Enqueue(frm6);
                            break;
                        case "LPF"://复制LPF
                            inTargetMess.LpfList[chk.Name].Hlpf = (Hlpf)inSourceMess.LpfList[oChn].Hlpf.Clone();
                            DataFrame frm7 = FrameBuild.BuildFrame(inTargetRow, inTargetMess.LpfList[chk.Name]);
                            _tempDic.Enqueue(frm7);
                            break;
                        default:
                            break;
                    }
                }
            }
            // The cloned values are already stored in the target DevMess at this point; frames are
            // only sent when the target is online and at least one was queued, otherwise the queue
            // is left unsent.
            if (inTargetMess.Online && _tempDic.Count > 0)
            {
                FrmProcess proc = new FrmProcess();
                proc.ProStyle = FrmProcess.Style.ProcessBar;
                proc.TopLevel = false;
                proc.FormBorderStyle = FormBorderStyle.None;
                // The bar runs from 0 to the number of queued frames; ReadForAck moves it one step
                // per acknowledgement.
                proc.Maximum = _tempDic.Count;
                proc.Show();
                proc.Top = (this.Height - proc.Height) / 2;
                proc.Left = (this.Width - proc.Width) / 2;
                this.Controls.Add(proc);
                proc.BringToFront();
                // Buttons are disabled and _isBusy set before the first send, so the close check
                // in FrmChannelCopyA_FormClosing applies while frames are in flight.
                SetEnable(false);
                string key = inTargetRow["guid"].ToString();
                // _sendKey lets ReadForAck ignore acknowledgements from other devices.
                _sendKey = key;
                // Only the first frame is sent here; each later one is sent from ReadForAck after
                // the previous one is acknowledged.
                DataSend.DevFrameList[key].Enqueue(_tempDic.Dequeue());
            }
        }

        /// <summary>
        /// _isBusy is always the inverse of the buttons' enabled state.
        /// </summary>
        private void SetEnable(bool b)
        {
            btn_List.Enabled = b;
            btn_Close.Enabled = b;
            btn_Ok.Enabled = b;
            _isBusy = !b;
        }

        /// <summary>
        /// Advances the chained send by one frame per acknowledgement. It returns early until the
        /// form's handle exists, then runs on the UI thread through Invoke because the progress
        /// form and the queue belong to it.
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            if (!IsHandleCreated) return;
            this.Invoke((MethodInvoker)(() =>
            {
                FrmProcess proc = this.Controls["FrmProcess"] as FrmProcess;
                // The ack is ignored when no progress form is found among this form's controls or
                // when it comes from a device other than _sendKey.
                if (proc == null || key != _sendKey) return;
                // Trace with three frames: OK sends frame 1 and leaves 2 queued; ack 1 sets the
                // bar to 1 and sends frame 2; ack 2 sets it to 2 and sends frame 3; ack 3 finds
                // the queue empty, fills the bar, closes it and re-enables the buttons.
                if (_tempDic.Count == 0)
                {
                    proc.BarValue = proc.Maximum;
                    proc.Close();
                    SetEnable(true);
                }
                else
                {
                    proc.BarValue += 1;
                    DataSend.DevFrameList[key].Enqueue(_tempDic.Dequeue());
                }
            }));
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region ==================语言设置====================
        /// <summary>
        /// 设置语言
        /// </summary>
        public void SetLanguage()
        {
            // The form title comes from the FrmMainSingle text group, while the tab labels use
            // plain text codes.
            this.Text = AppCommon.GetText("FrmMainSingle", "ts_ChannelCopy");////ts_ChannelCopy
            // Tab buttons are matched by their designer names Input and Output, the same names
            // btn_List_ButtonClick switches on.
            foreach (ButtonItem item in btn_List.Items)
            {
                switch (item.Name)
                {
                    case "Input":
                        item.Text = AppCommon.GetText("C0018");////C0018
                        break;
                    case "Output":
                        item.Text = AppCommon.GetText("C0019");////C0019
                        break;
                }
            }
            btn_List.Invalidate();
            inPage.SetLanguage();
            outPage.SetLanguage();
        }

        /// <summary>
        /// Only leaf nodes are relabelled, chosen by node Name; a node with children is descended
        /// into instead, so channel nodes keep the channel name they were given.
        /// </summary>
        private void SetTreeLanguage(TreeNodeCollection node)
        {
            foreach (TreeNode tn in node)
            {
                if (tn.Nodes.Count == 0)
                {
                    switch (tn.Name)
                    {
                        case "HPF":
                            tn.Text = AppCommon.GetText("C0032");////C0032
                            break;
                        case "LPF":
                            tn.Text = AppCommon.GetText("C0033");////C0033
                            break;
                        case "Gain":
                            tn.Text = AppCommon.GetText("C0034");////C0034
                            break;
                        case "NoiseGate":
                            tn.Text = AppCommon.GetText("C0035");////C0035
                            break;
                        case "PEQ":
                            tn.Text = AppCommon.GetText("C0036");////C0036
                            break;
                        case "Delay":
                            tn.Text = AppCommon.GetText("C0037");////C0037
                            break;
                        case "X-Over":
                            tn.Text = AppCommon.GetText("C0038");////C0038
                            break;
                        case "Compressor":
                            tn.Text = AppCommon.GetText("C0039");////C0039
                            break;
                        case "Clipper":
                            tn.Text = AppCommon.GetText("C0040");////C0040
                            break;
                    }
                }
                else
                {
                    SetTreeLanguage(tn.Nodes);
                }
            }
        }
        #endregion

        /// <summary>
        /// While frames are being sent, closing asks for confirmation. Yes lets the close go ahead;
        /// any other answer cancels it and clears _isBusy, so a second close attempt is not asked
        /// again.
        /// </summary>
        private void FrmChannelCopyA_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isBusy)
            {
                DialogResult res = AppCommon.ShowYesNoQuestion("M0054");////M0054
                if (res == DialogResult.Yes) return;
                _isBusy = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows one page at a time in pnl by clearing it and adding the chosen page; the pages are
        /// kept in fields, so nothing on them is rebuilt.
        /// </summary>
        private void btn_List_ButtonClick(object sender, EventArgs e)
        {
            switch (btn_List.SelectedItem.Name)
            {
                case "Input":
                    pnl.Controls.Clear();
                    inPage.Dock = DockStyle.Fill;
                    pnl.Controls.Add(inPage);
                    break;
                case "Output":
                    pnl.Controls.Clear();
                    outPage.Dock = DockStyle.Fill;
                    pnl.Controls.Add(outPage);
                    break;
            }
        }
    }
}
