/*
 * Shows a checkbox tree of one channel type's enabled device parameters so the user can choose
 * which ones are linked, and hands the choice back as text. The caller sets DevRow, ChanType,
 * Linkpara and OpenStyle before showing the form. On load the tree is built from the param table,
 * pre-checked from Linkpara (or fully checked for a new group), then relabelled with translated
 * text. Clicking a checkbox copies its state down that branch. OK rebuilds Linkpara from the
 * checked leaves' Tags and closes with DialogResult.Yes, while Close returns No.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevOperate;
using System.Drawing;

namespace AppClient
{
    public class LinkParamForm : Win8Base
    {
        private AppControl.MyPanel myPanelBox;
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private TreeView tv;
        /// <summary>
        /// Must be set before the form loads, because Load reads its proid and mess columns.
        /// </summary>
        private DataRow _devRow = null;
        /// <summary>
        /// Used both as the chntype filter on the parameter rows and as the root node's Name.
        /// </summary>
        private string _chanType = "Out";//默认通道参数类型为Out
        /// <summary>
        /// Module entries joined by '.', each written as module=param with several params joined by
        /// '+', e.g. PEQ=Gain+Q.LPF=Fc; Load reads it to pre-check leaves and OK rewrites it.
        /// </summary>
        private string _linkpara = "";

        /// <summary>
        /// The value "newgroup" makes Load check every leaf.
        /// </summary>
        private string _openStyle = "";
        public LinkParamForm()
        {
            InitializeComponent();
        }

        [Description("设备关联的数据行")]
        public DataRow DevRow
        {
            get { return _devRow; }
            set { _devRow = value; }
        }

        [Description("联调通道类型")]
        public string ChanType
        {
            get { return _chanType; }
            set { _chanType = value; }
        }

        [Description("组合联调的参数列表")]
        public string Linkpara
        {
            get { return _linkpara; }
            set { _linkpara = value; }
        }

        [Description("当前窗体的打开方式")]
        public string OpenStyle
        {
            get { return _openStyle; }
            set { _openStyle = value; }
        }

        private void LinkParamForm_Load(object sender, EventArgs e)
        {
            // An empty Linkpara splits into one empty element, which the checks below use to skip
            // parsing; a null value would throw here.
            var checkarray = Linkpara.Split('.');
            string[] module = new string[checkarray.Count()];//列表模块集合，为了确认列表节点是否需要显示
            string[] parmname = new string[checkarray.Count()];//列表参数名集合    
            if (checkarray[0] != "")
            {
                for (var i = 0; i < checkarray.Count(); i++)
                {
                    // Each entry must contain '=', or indexing [1] throws; the parameter part may
                    // still hold several names joined by '+'.
                    module[i] = checkarray[i].Split('=')[0];
                    parmname[i] = checkarray[i].Split('=')[1];

                }
            }
            DevMess devmess = DevRow["mess"] as DevMess;
            int proid = Convert.ToInt32(DevRow["proid"].ToString());
            var pardt = CSysMess.DB.ExecSql("select * from param where proid=" + proid + " and enable = 'T'");
            var node = new TreeNode();
            node.Name = ChanType;
            node.Text = ChanType;
            tv.Nodes.Add(node);
            //构建选择树
            DataRow[] drs = pardt.Select("chntype ='" + ChanType + "'");
            foreach (var dr in drs)
            {
                string module1 = dr["module"].ToString();
                string module0 = dr["module"].ToString();
                string parmname1 = dr["parmname"].ToString();
                string tag = module0 + "=" + parmname1;
                // Bypass modules are placed under their main module's group, e.g. a COMP_BPS row
                // goes into COMPRESSOR, while the Tag built above keeps COMP_BPS.
                switch (module0)
                {
                    case "COMP_BPS":
                        module1 = "COMPRESSOR";
                        break;
                    case "NG_BPS":
                        module1 = "NG";
                        break;
                    case "LIMIT_BPS":
                        module1 = "LIMIT";
                        break;
                }
                if (node.Nodes[module1] == null)
                {
                    // These modules map to themselves and no group is ever created for them, so
                    // their rows never reach the tree.
                    if (module0 == "VU" || module0 == "AutoMix_In_Set" || module0 == "AutoMix_Out_Set" || module0 == "FE_Level" || module0 == "FEBPS" || module0 == "InputPower")
                        continue;
                    var node1 = new TreeNode();
                    node1.Name = module1;
                    node1.Text = module1;
                    node.Nodes.Add(node1);
                    var node2 = new TreeNode();
                    if (checkarray[0] != "")
                    {
                        for (var i = 0; i < checkarray.Count(); i++)
                        {
                            // Matching is by substring containment, so the entry PEQ=Gain+Q checks
                            // both the Gain and the Q rows of module PEQ; the first match is
                            // enough.
                            if (module[i].Contains(dr["module"].ToString()) && parmname[i].Contains(dr["parmname"].ToString()))
                            {
                                node2.Checked = true;
                                break;
                            }
                        }
                    }
                    //显示翻译后的参数文本，为了便于后续处理，通过Tag标记如gain=fader 这样的模块参数组合
                    node2.Name = parmname1;
                    node2.Text = parmname1;
                    node2.Tag = tag;
                    // For a new group every leaf starts checked, whatever Linkpara held.
                    if (OpenStyle == "newgroup")
                        node2.Checked = true;
                    node.Nodes[module1].Nodes.Add(node2);
                }
                else
                {
                    // Builds the leaf the same way for a group that already exists; the module
                    // skip list is not applied again here.
                    var node2 = new TreeNode();
                    if (checkarray[0] != "")
                    {
                        for (var i = 0; i < checkarray.Count(); i++)
                        {
                            if (module[i].Contains(dr["module"].ToString()) && parmname[i].Contains(dr["parmname"].ToString()))
                            {
                                node2.Checked = true;
                                break;
                            }
                        }
                    }
                    //显示翻译后的参数文本，为了便于后续处理，通过Tag标记如gain=fader 这样的模块参数组合
                    node2.Name = parmname1;
                    node2.Text = parmname1;
                    node2.Tag = tag;
                    if (OpenStyle == "newgroup")
                        node2.Checked = true;
                    node.Nodes[module1].Nodes.Add(node2);
                }
            }
            node.ExpandAll();
            // Translation runs last and changes only Text, so the Names used for lookups above
            // stay untranslated.
            SetTreeLanguage(tv.Nodes);
        }


        /// <summary>
        /// 翻译联调通道树节点
        /// </summary>
        /// <param name="rootNodes"></param>
        private void SetTreeLanguage(TreeNodeCollection rootNodes)
        {
            // Walks exactly three levels (root, module group, parameter leaf) and replaces Text by
            // Name via AppCommon.GetText; matching is case-sensitive and names without a case keep
            // their text.
            foreach (TreeNode node in rootNodes)
            {
                switch (node.Name)
                {
                    case "IN":
                        node.Text = AppCommon.GetText("C0018");
                        break;
                    case "OUT":
                        node.Text = AppCommon.GetText("C0019");
                        break;
                }
                foreach (TreeNode node1 in node.Nodes)
                {
                    switch (node1.Name)
                    {
                        case "GAIN":
                            node1.Text = AppCommon.GetText("C0034"); break;
                        case "PEQ":
                            // PEQ gets one label under an IN root and another under any other
                            // root.
                            if (node.Name == "IN")
                                node1.Text = AppCommon.GetText("C0036");
                            else
                                node1.Text = AppCommon.GetText("C0038");
                            break;
                        case "HPF":
                            node1.Text = AppCommon.GetText("C0032"); break;
                        case "LPF":
                            node1.Text = AppCommon.GetText("C0033"); break;
                        case "COMPRESSOR":
                            node1.Text = AppCommon.GetText("C0039"); break;
                        case "LIMIT":
                            node1.Text = AppCommon.GetText("C0040"); break;
                        case "COMP_BPS":
                            node1.Text = AppCommon.GetText("C0067"); break;
                        case "LIMIT_BPS":
                            node1.Text = AppCommon.GetText("C0068"); break;
                        case "DELAY":
                            node1.Text = AppCommon.GetText("C0037"); break;
                        case "NG":
                            node1.Text = AppCommon.GetText("C0035"); break;
                        case "NG_BPS":
                            node1.Text = AppCommon.GetText("C0069"); break;
                    }
                    foreach (TreeNode node2 in node1.Nodes)
                    {
                        switch (node2.Name)
                        {
                            case "Gain":
                                node2.Text = AppCommon.GetText("C0034"); break;
                            case "Mute":
                                node2.Text = AppCommon.GetText("C0070"); break;
                            case "Phase":
                                node2.Text = AppCommon.GetText("C0071"); break;
                            case "Fc":
                                node2.Text = AppCommon.GetText("C0072"); break;
                            case "Q":
                                node2.Text = AppCommon.GetText("C0073"); break;
                            case "Type":
                                node2.Text = AppCommon.GetText("C0074"); break;
                            case "Bypass":
                                node2.Text = AppCommon.GetText("C0048"); break;
                            case "Thrd":
                                node2.Text = AppCommon.GetText("C0047"); break;
                            case "Ratio":
                                node2.Text = AppCommon.GetText("C0043"); break;
                            case "Attack":
                                node2.Text = AppCommon.GetText("C0044"); break;
                            case "Release":
                                node2.Text = AppCommon.GetText("C0045"); break;
                            case "Knee":
                                node2.Text = AppCommon.GetText("C0046"); break;
                            case "Time":
                                node2.Text = AppCommon.GetText("C0075"); break;
                        }
                    }
                }
            }
        }

          /// <summary>
          /// Recursively copies a node's Checked state to every descendant; a node with no children
          /// ends the recursion.
          /// </summary>
          private static void SetNodeAtt(TreeNode treeNode)
        {
            if (treeNode.Nodes.Count == 0)
                return;

            foreach (TreeNode childNode in treeNode.Nodes)
            {
                childNode.Checked = treeNode.Checked;
                SetNodeAtt(childNode);
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Maps the raw module taken from each checked leaf's Tag to its '+'-joined parameter
            // names.
            var module = new Dictionary<string,string>();
            // Kept so the previous value can be restored when nothing is checked.
            var linkpara = Linkpara;
            Linkpara = "";
            // Only leaves under the single root are read; a group node's own checkbox counts only
            // through the states it copied to its leaves.
            foreach (TreeNode node1 in  tv.Nodes[0].Nodes)
            {
                foreach (TreeNode node2 in node1.Nodes)
                {
                    if (node2.Checked == true)
                    {
                        var modulename = node2.Tag.ToString().Split('=')[0];
                        var parmname = node2.Tag.ToString().Split('=')[1];
                        // Example: checked leaves COMPRESSOR=Thrd, COMPRESSOR=Ratio and
                        // COMP_BPS=Bypass give COMPRESSOR mapped to Thrd+Ratio and COMP_BPS mapped
                        // to Bypass, because the Tag keeps the raw module.
                        if (!module.ContainsKey(modulename))
                        module[modulename] = "";
                        if (module[modulename] == "")
                            module[modulename] = parmname;
                        else
                            module[modulename] += "+" + parmname;
                    }
                }
                 
            }
            // Entries are joined with '.' into the same format that Load parses.
            foreach (var keyValuePair in module)
            {
                var modpar = keyValuePair.Key + "=" + keyValuePair.Value;
                if (Linkpara == "")
                    Linkpara  = modpar;
                else
                    Linkpara += "." + modpar;
            }
            // With no leaf checked the old Linkpara is restored, tip M0064 is shown and the form
            // stays open.
            if (Linkpara == "")
            {
                Linkpara = linkpara;
                AppCommon.ShowTips("M0064");
                return;
            }
            // Yes tells the caller that Linkpara now holds the new selection.
            DialogResult = System.Windows.Forms.DialogResult.Yes;
            Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // No tells the caller to ignore Linkpara.
            DialogResult = System.Windows.Forms.DialogResult.No;
            Close();
        }

        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Reacts only to clicks in the 13-pixel strip just left of the node label, where the
            // checkbox is drawn, so clicking the text does not change the branch.
            if (e.X < e.Node.Bounds.X && e.X > e.Node.Bounds.X - 13)
            {
                TreeNode node = e.Node;
                SetNodeAtt(node);
            }
        }

        #region 代码生成器生成的代码

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and only the
            // base disposal does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanelBox = new AppControl.MyPanel();
            this.tv = new System.Windows.Forms.TreeView();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.myPanelBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanelBox
            // 
            this.myPanelBox.Border3DStyle = AppControl.MyPanel.BorderMode.Raised;
            this.myPanelBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanelBox.Controls.Add(this.tv);
            this.myPanelBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanelBox.Location = new System.Drawing.Point(8, 25);
            this.myPanelBox.MouseWheelScroll = true;
            this.myPanelBox.Name = "myPanelBox";
            this.myPanelBox.Padding = new System.Windows.Forms.Padding(3);
            this.myPanelBox.Size = new System.Drawing.Size(314, 478);
            this.myPanelBox.TabIndex = 0;
            // 
            // tv
            // 
            this.tv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv.CheckBoxes = true;
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.Location = new System.Drawing.Point(4, 4);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(305, 469);
            this.tv.TabIndex = 8;
            this.tv.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_NodeMouseClick);
            // 
            // btn_Ok
            // 
            this.btn_Ok.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Ok.Location = new System.Drawing.Point(70, 518);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 3;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.btn_Close.Location = new System.Drawing.Point(185, 518);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // LinkParamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 8;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(330, 564);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.myPanelBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinkParamForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LinkParamForm";
            this.Load += new System.EventHandler(this.LinkParamForm_Load);
            this.myPanelBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
