/*
 * Shows a dialog where the user picks a main device, a title and a link mode for a group of
 * devices, and chooses which input and output modules take part in the link; the results come back
 * through the properties. Before showing the dialog, the caller fills DevText, DevName and
 * MainDevStates. In "Mod" mode the caller also fills the saved InLinkPara, OutLinkPara, TitleName
 * and LinkMode. On load, the device list fills the combo box, the project row found from DevName
 * drives a query for its parameters, and CreateNodes builds one checkable two-level tree per
 * direction, pre-checking modules from the saved strings. On OK, CreateParaString turns the
 * checked modules back into link strings, and DevText is rewritten with a '*' marking the main
 * device, which is the format Mod mode reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevOperate;
using AppControl;
using AppHelper;

namespace AppClient
{
    public partial class GroupEditForm: Win8Base
    {
        #region dat
        /// <summary>
        /// Incremented by one in GroupEditForm_Load, so a caller that passes 3 reads back 4 once
        /// the dialog has loaded.
        /// </summary>
        private int _titleInd = 0;
        /// <summary>
        /// 标题序号
        /// </summary>
        [Description("标题序号")]
        public int TitleInd
        {
            get { return _titleInd; }
            set { _titleInd = value; }
        }

        private String _titleName = "";
        /// <summary>
        /// 标题名称
        /// </summary>
        [Description("标题名称")]
        public String TitleName
        {
            get { return _titleName; }
            set {  _titleName = value; }
        }
        
        /// <summary>
        /// A newline-separated device list. In Add mode the entries are plain, and the first one
        /// must contain a '-' because the title is taken from it. In Mod mode, and after OK, each
        /// entry starts with one marker character: '*' for the main device and a space for the
        /// rest.
        /// </summary>
        private string _devText = "";
        /// <summary>
        /// 联调组合设备文本
        /// </summary>
        [Description("联调组合设备文本")]
        public string DevText
        {
            get { return _devText; }
            set { _devText = value; }
        }

        /// <summary>
        /// Comma-separated. Only the first element is used, as the guid looked up in
        /// CSysMess.ProjectDt on load, and that lookup must find at least one row.
        /// </summary>
        private string _devName = "";
        /// <summary>
        /// 联调组合设备名称
        /// </summary>
        [Description("联调组合设备名称")]
        public string DevName
        {
            get { return _devName; }
            set { _devName = value; }
        }

        private string _mainDev = "";
        /// <summary>
        /// 主设备名称
        /// </summary>
        [Description("主设备名称")]
        public string MainDev
        {
            get { return _mainDev; }
            set { _mainDev = value; }
        }

        /// <summary>
        /// Only "Add" and "Mod" change how the dialog loads. "Add" also pre-checks every module and
        /// both root nodes.
        /// </summary>
        private string _mainDevStates = "Add";
        /// <summary>
        /// 主设备状态
        /// </summary>
        [Description("主设备状态")]
        public string MainDevStates
        {
            get { return _mainDevStates; }
            set { _mainDevStates = value; }
        }

        /// <summary>
        /// Reads the check box directly, so it reports the box's state even while rbtAsync has
        /// disabled it.
        /// </summary>
        public bool SynchronousMainDev
        {
            get { return cbxSync.Checked; }
        }

        private DataRow _devRow = null;
        /// <summary>
        /// 设备关联的数据行
        /// </summary>
        [Description("设备关联的数据行")]
        public DataRow DevRow
        {
            get { return _devRow; }
            set { _devRow = value; }
        }

        /// <summary>
        /// Uses the form module=param+param, with entries joined by '.', for example
        /// GAIN=Gain+Mute.HPF=Fc+Q. CreateNodes parses this string and CreateParaString writes it.
        /// </summary>
        private string _inLinkPara = "";
        /// <summary>
        /// 输入联调功能参数
        /// </summary>
        [Description("输入联调功能参数")]
        public string InLinkPara
        {
            get { return _inLinkPara; }
            set { _inLinkPara = value; }
        }

        private string _outLinkPara = "";
        /// <summary>
        /// 输出联调功能参数
        /// </summary>
        [Description("输出联调功能参数")]
        public string OutLinkPara
        {
            get { return _outLinkPara; }
            set { _outLinkPara = value; }
        }

        /// <summary>
        /// Written on OK only when one of the two radio buttons is checked; otherwise it keeps the
        /// value the caller set.
        /// </summary>
        private DevOperate.LinkMode _linkMode = default(DevOperate.LinkMode);
        /// <summary>
        /// 联调功能模式参数
        /// </summary>
        [Description("联调功能模式参数")]
        public DevOperate.LinkMode LinkMode
        {
            get { return _linkMode; }
            set { _linkMode = value; }
        }

        #endregion

        #region initalize
        public GroupEditForm()
        {
            InitializeComponent();
        }

        #endregion
          
        #region operate
        /// <summary>
        /// Cancelling closes the dialog without writing any property.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Everything assigned before the empty-selection check below goes straight into the
            // properties. If that check fails, only the two link strings are restored, so MainDev,
            // TitleName and DevText keep their new values.
            this.MainDev = com_MainDev.Text;
            this.TitleName = txt_TitName.Text;
            this.DevText = "";
            string orgInLinkPara;
            string orgOutLinkPara;

            // Rebuilds DevText with a one-character prefix per device: '*' for the entry that
            // compares equal to MainDev and a space otherwise. For items A, B and C with B as main
            // device, the result is " A\n*B\n C", which GroupEditForm_Load strips with
            // Substring(1) in Mod mode.
            for (int i = 0; i < com_MainDev.Items.Count(); i++)
            {
                if (com_MainDev.Items[i] == this.MainDev)
                {
                    if(this.DevText == "")
                        this.DevText = "*" + ((Object[])com_MainDev.Items)[i];
                    else
                        this.DevText = this.DevText + "\n*" + ((Object[])com_MainDev.Items)[i];
                }
                else
                {
                    if(this.DevText == "")
                        this.DevText = " " + ((Object[])com_MainDev.Items)[i];
                    else
                        this.DevText = this.DevText + "\n " + ((Object[])com_MainDev.Items)[i];
                }
            }

            // Saved so that a rejected OK leaves the previous link strings in place.
            orgInLinkPara = this.InLinkPara;
            orgOutLinkPara = this.OutLinkPara;
            this.InLinkPara = this.CreateParaString(this.tv_Input);
            this.OutLinkPara = this.CreateParaString(this.tv_Output);

            // At least one module in either tree must be checked. Otherwise tip M0064 is shown and
            // the dialog stays open.
            if (this.InLinkPara == "" && OutLinkPara == "")
            {
                this.InLinkPara = orgInLinkPara;
                this.OutLinkPara = orgOutLinkPara;
                AppCommon.ShowTips("M0064");
                return;
            }

            // If neither radio button is checked, LinkMode keeps its earlier value.
            if (this.rbtSync.Checked)
            {
                this.LinkMode = DevOperate.LinkMode.Sync;
            }
            else if (this.rbtAsync.Checked)
            {
                this.LinkMode = DevOperate.LinkMode.ASync;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Turns the checked module nodes under the root into a link string, merging the parameters
        /// of nodes whose tags share a module key.
        /// </summary>
        private string CreateParaString(TreeView tv)
        {
            string retParaLink = "";
            Dictionary<string, string> paraLinks = new Dictionary<string, string>();

            // Only second-level nodes are read, and the root's own check state is ignored. NG_BPS
            // and LIMIT_BPS reach the result only through the NG and LIMIT tags they were folded
            // into.
            foreach(TreeNode tn in tv.Nodes[0].Nodes)
            {
                string tnTag = tn.Checked ? tn.Tag.ToString() : "";
                if(tnTag=="")
                {
                    continue;
                }

                // A tag can hold several key=value entries separated by '.', for example
                // NG=Thrd+Ratio.NG_BPS=Bypass, so each entry is split out separately.
                string[] tns1 = tnTag.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                for(int i = 0 ; i < tns1.Length ; i ++)
                {
                    string[] tnPara = tns1[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    // Repeated keys are joined with '+'. For example, a GAIN node tagged
                    // GAIN=Gain+Mute and a PHASE node tagged GAIN=Phase together give
                    // GAIN=Gain+Mute+Phase.
                    if(!paraLinks.ContainsKey(tnPara[0]))
                    {
                        paraLinks[tnPara[0]] = tnPara[1];
                    }
                    else
                    {
                        paraLinks[tnPara[0]] = paraLinks[tnPara[0]] + "+" + tnPara[1];
                    }
                }
            }
            // Entries are joined with '.', producing the same format CreateNodes parses. With
            // nothing checked, the result is an empty string.
            foreach (KeyValuePair<string, string> kv in paraLinks)
            {
                string onePara = kv.Key + "=" + kv.Value;
                if (retParaLink == "")
                {
                    retParaLink = onePara;
                }
                else
                {
                    retParaLink = retParaLink + "." + onePara;
                }
            }
            return retParaLink;
        }

        /// <summary>
        /// Fills the combo box and the title from DevText and sets the link-mode radio button. It
        /// then increments TitleInd, loads the project's enabled parameters and builds both trees.
        /// </summary>
        private void GroupEditForm_Load(object sender, EventArgs e)
        {
            if (MainDevStates == "Add")
            {
                // In Add mode the entries are used as they are and the first becomes the main
                // device. The title is the segment between the first and second '-' of that entry,
                // so "1 - Amp - L" gives "Amp".
                string[] devs = DevText.Split(new Char[] { '\n' });
                List<string> lstDevs = new List<string>();
                for (int i = 0; i < devs.Count(); i++)
                {
                    lstDevs.Add(devs[i]);
                }
                com_MainDev.Items = lstDevs.ToArray<string>();
                com_MainDev.Text = devs[0];
                txt_TitName.Text = devs[0].Split(new char[] { '-' })[1].Trim();
                this.rbtSync.Checked = true;
            }
            if (MainDevStates == "Mod")
            {
                // In Mod mode each entry carries the one-character prefix written by btn_Ok_Click,
                // which is stripped for display. The entry starting with '*' is selected as the
                // main device.
                string[] devs = DevText.Split(new Char[] { '\n' });
                List<string> lstDevs = new List<string>();
                for (int i = 0; i < devs.Count(); i++)
                {
                    lstDevs.Add(devs[i].Substring(1));
                }
                com_MainDev.Items = lstDevs.ToArray<string>();
                for (int i = 0; i < devs.Count(); i++)
                {
                    if (devs[i].IndexOf('*')==0)
                    {
                        com_MainDev.Text = lstDevs[i];
                    }
                }
                txt_TitName.Text = TitleName;
                // Any LinkMode value other than ASync selects Sync.
                if (LinkMode == DevOperate.LinkMode.ASync)
                {
                    rbtAsync.Checked = true;
                }
                else
                {
                    rbtSync.Checked = true;
                }
            }
            this.TitleInd = _titleInd + 1;

            // The guid is escaped by doubling single quotes before it goes into the DataTable
            // filter. projDrs[0] needs at least one matching row.
            string[] devNameArr = DevName.Split(new char[] { ',' });
            DataRow[] projDrs = CSysMess.ProjectDt.Select("guid='" + devNameArr[0].Replace("'", "''") + "'");
            DevRow = projDrs[0];
            // proid comes from the project row and is concatenated into the SQL text. Only rows
            // with enable = 'T' are loaded.
            DataTable dt = CSysMess.DB.ExecSql("select * from param where proid=" + DevRow["proid"] + " and enable = 'T'");//参数集

            CreateNodes(InLinkPara, "In", dt, this.tv_Input);
            CreateNodes(OutLinkPara, "Out", dt, this.tv_Output);
        }

        /// <summary>
        /// Builds one tree: a root named IN or OUT, with one child per module found in dt for that
        /// channel type. Each child is tagged module=params and checked according to the saved link
        /// string.
        /// </summary>
        private void CreateNodes(string linkpara, string type, DataTable dt, TreeView tv) 
        {
            // An empty string still splits into one element, so both arrays have length one with a
            // null entry, and no module matches.
            string[] arrlk = linkpara.Split(new Char[] { '.' });
            string[] arrModule = new string[arrlk.Count()];
            string[] arrPara = new string[arrlk.Count()];
            if (linkpara != "")
            {
                //将联调参数分解为模块和参数
                for (int i = 0; i < arrlk.Count(); i++)
                {
                    // Each entry must contain '='. The text before it is the module and the text
                    // after it, still '+'-joined, is its parameter list.
                    arrModule[i] = arrlk[i].Split(new Char[] { '=' })[0];
                    arrPara[i] = arrlk[i].Split(new Char[] { '=' })[1];
                }
            }
            //输入输出类型目录，即一级节点
            TreeNode node = new TreeNode();
            // Name is upper case because the chntype filter and SetTreeLanguage match on IN and
            // OUT. Text is replaced by a localized string later.
            node.Name = type.ToUpper();
            node.Text = type;
            tv.Nodes.Add(node);
            //获取当前类型的参数
            DataRow[] drs = dt.Select("chntype ='" + node.Name + "'");

            // Detached while nodes are created, so that setting Checked here does not cascade. It
            // is re-attached after the tree is built.
            tv.AfterCheck -= new TreeViewEventHandler(tv_Input_AfterCheck);

            //根据参数构造模块目录，即二级节点
            Dictionary<string, TreeNode> nodeList = new Dictionary<string, TreeNode>();
            foreach (DataRow dr in drs)
            {

                string mname = dr["module"].ToString();
                string mname2 = dr["module"].ToString();
                string pname = dr["parmname"].ToString();

                // The Phase parameter of GAIN gets its own PHASE node, but that node's tag still
                // uses GAIN as its key, so CreateParaString merges it back into the GAIN entry.
                if (dr["parmname"].ToString() == "Phase" && mname == "GAIN")
                {
                    mname = "PHASE";
                }

                if (!nodeList.ContainsKey(mname))
                {
                    // VU and COMP_BPS rows are dropped. Because no dictionary entry is added for
                    // them, every later row of those modules reaches this branch and is dropped
                    // too.
                    if (mname2 == "VU" || mname2 == "COMP_BPS")
                    {
                        continue;
                    }
                 
                    TreeNode item = new TreeNode();
                    item.Name = mname;
                    item.Text = mname;
                    // NG_BPS and LIMIT_BPS are kept only in nodeList, so their tags can be folded
                    // into NG and LIMIT below; they are never shown in the tree.
                    if (mname2 != "NG_BPS" && mname2 != "LIMIT_BPS")
                        node.Nodes.Add(item);
                    nodeList[mname] = item;
                    // The first parameter of a module sets the tag, and later rows append to it,
                    // for example HPF=Fc becomes HPF=Fc+Q.
                    item.Tag = mname2 + "=" + pname;

                    // In Add mode every module starts checked. Otherwise a module starts checked
                    // when its raw module name appears in the saved string; for GAIN, its own
                    // parameter must also appear in that entry.
                    if (this.MainDevStates == "Add" || 
                        (mname2 == "GAIN" && Array.IndexOf(arrModule, mname2) >= 0 &&
                            arrPara[Array.IndexOf(arrModule, mname2)].Split('+').Contains(pname)) ||
                        (mname2 != "GAIN" && arrModule.Contains(mname2)))
                    {
                        item.Checked = true;

                    }
                    else
                    {
                        item.Checked = false;
                    }
                    // Re-evaluates the root's check state from the modules added so far. A hidden
                    // BPS node has no parent and is left alone.
                    SetParentNodeAtt(item);
                }
                else
                {
                    // Appends this row's parameter to the tag of the node stored under the row's
                    // module name.
                    TreeNode tn = nodeList[dr["module"].ToString()];
                    tn.Tag = (tn.Tag) + "+" + dr["parmname"].ToString();
                }
            }

            // Appending the hidden BPS tag after a '.' means that checking NG or LIMIT also emits
            // an NG_BPS or LIMIT_BPS entry, for example NG=Thrd.NG_BPS=Bypass.
            if (nodeList.ContainsKey("NG_BPS") && nodeList.ContainsKey("NG"))
            {
                nodeList["NG"].Tag = string.Format("{0}.{1}", nodeList["NG"].Tag, nodeList["NG_BPS"].Tag);
            }
            if (nodeList.ContainsKey("LIMIT_BPS") && nodeList.ContainsKey("LIMIT"))
            {
                nodeList["LIMIT"].Tag = string.Format("{0}.{1}", nodeList["LIMIT"].Tag, nodeList["LIMIT_BPS"].Tag);
            }
            node.ExpandAll();
            SetTreeLanguage(tv.Nodes);
            tv.AfterCheck += new TreeViewEventHandler(tv_Input_AfterCheck);
            // Set after the handler is re-attached, so the AfterCheck cascade runs and checks
            // every module.
            if(MainDevStates=="Add")
                node.Checked = true;
            // Colours checked nodes red and the rest black to show the initial state.
            SetNodeFont(node);
        }

        /// <summary>
        /// Replaces node texts with localized strings looked up by node Name at three depths. Names
        /// without a matching case keep their current text.
        /// </summary>
        private void SetTreeLanguage(TreeNodeCollection rootNodes)
        {
            foreach (TreeNode node1 in rootNodes)
            {
                switch (node1.Name)
                {
                    case "IN":
                        node1.Text = AppCommon.GetText("C0018");
                        break;
                    case "OUT":
                        node1.Text = AppCommon.GetText("C0019");
                        break;
                }

                foreach (TreeNode node2 in node1.Nodes)
                {
                    switch (node2.Name)
                    {
                        case "GAIN":
                            node2.Text = AppCommon.GetText("C0034");
                            break;
                        case "PEQ":
                            // PEQ uses a different text key under IN than under OUT.
                            if (node1.Name == "IN")
                                node2.Text = AppCommon.GetText("C0036");
                            else
                                node2.Text = AppCommon.GetText("C0038");
                            break;
                        case "HPF":
                            node2.Text = AppCommon.GetText("C0032");
                            break;
                        case "LPF":
                            node2.Text = AppCommon.GetText("C0033");
                            break;
                        case "PHASE":
                            node2.Text = AppCommon.GetText("C0071");
                            break;
                        case "COMPRESSOR":
                            node2.Text = AppCommon.GetText("C0039");
                            break;
                        case "LIMIT":
                            node2.Text = AppCommon.GetText("C0040");
                            break;
                        case"COMP_BPS":
                            node2.Text=AppCommon.GetText("C0067");
                            break;
                        case "LIMIT_BPS":
                            node2.Text = AppCommon.GetText("C0068");
                            break;
                        case "DELAY":
                            node2.Text = AppCommon.GetText("C0037");
                            break;
                        case "NG":
                            node2.Text = AppCommon.GetText("C0035");
                            break;
                        case "NG_BPS":
                            node2.Text = AppCommon.GetText("C0069");
                            break;
                    }
                    foreach (TreeNode node3 in node2.Nodes)
                    {
                        switch (node3.Name)
                        {
                            case"Gain":
                                node3.Text = AppCommon.GetText("C0034");
                                break;
                            case "Mute":
                                node3.Text = AppCommon.GetText("C0070");
                                break;
                            case "Phase":
                                node3.Text = AppCommon.GetText("C0071");
                                break;
                            case "Fc":
                                node3.Text = AppCommon.GetText("C0072");
                                break;
                            case "Q":
                                node3.Text = AppCommon.GetText("C0073");
                                break;
                            case "Type":
                                node3.Text = AppCommon.GetText("C0074");
                                break;
                            case "Bypass":
                                node3.Text = AppCommon.GetText("C0048");
                                break;
                            case"Thrd":
                                node3.Text = AppCommon.GetText("C0047");
                                break;
                            case "Ratio":
                                node3.Text = AppCommon.GetText("C0043");
                                break;
                            case "Attack":
                                node3.Text= AppCommon.GetText("C0044");
                                break;
                            case "Release":
                                node3.Text = AppCommon.GetText("C0045");
                                break;
                            case "Knee":
                                node3.Text=AppCommon.GetText("C0046");
                                break;
                            case "Time":
                                node3.Text = AppCommon.GetText("C0075");
                                break;
                        }
                    }
                }
            }
        }
        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Copies the node's check state to all of its descendants. Each assignment raises
        /// AfterCheck, so callers detach tv_Input_AfterCheck first.
        /// </summary>
        private void SetChildNodeAtt(TreeNode treeNode)
        {
            foreach(TreeNode tn in treeNode.Nodes)
            {
                tn.Checked = treeNode.Checked;
                this.SetChildNodeAtt(tn);
            }
        }

        /// <summary>
        /// Marks the parent checked only when every sibling, this node included, is checked, then
        /// repeats one level up until it reaches the root.
        /// </summary>
        private void SetParentNodeAtt(TreeNode treeNode)
        {
            bool checkedAtt = true;

            if (treeNode.Parent == null)
            {
                return;
            }

            foreach (TreeNode tn in treeNode.Parent.Nodes)
            {
                checkedAtt = checkedAtt && tn.Checked;
            }

            treeNode.Parent.Checked = checkedAtt;

            this.SetParentNodeAtt(treeNode.Parent);
        }


        /// <summary>
        /// Recolours the subtree recursively: red for checked nodes, black for unchecked ones. A
        /// new regular-style Font is built from the node's own font or, when that is null, from the
        /// tree's font.
        /// </summary>
        private void SetNodeFont(TreeNode treeNode)
        {
            Font defaultFont = treeNode.NodeFont;
            if (defaultFont == null)
            {
                defaultFont = treeNode.TreeView.Font;
            }
            if (treeNode.Checked)
            {
                treeNode.NodeFont = new Font(defaultFont, FontStyle.Regular);
                treeNode.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                treeNode.NodeFont = new Font(defaultFont, FontStyle.Regular);
                treeNode.ForeColor = System.Drawing.Color.Black;
            }

            foreach (TreeNode item in treeNode.Nodes)
            {
                this.SetNodeFont(item);
            }
        }


        /// <summary>
        /// Handles AfterCheck for both trees, since the designer attaches it to tv_Input and
        /// tv_Output alike.
        /// </summary>
        private void tv_Input_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;

            // Removed while parents and children are updated, because each Checked assignment
            // would otherwise re-enter this handler. Parents are settled before children.
            e.Node.TreeView.AfterCheck -= new TreeViewEventHandler(this.tv_Input_AfterCheck);
            this.SetParentNodeAtt(node);
            this.SetChildNodeAtt(node);
            e.Node.TreeView.AfterCheck += new TreeViewEventHandler(this.tv_Input_AfterCheck);
            // Recolours from the root, because the cascade may have changed nodes anywhere in this
            // tree.
            this.SetNodeFont(e.Node.TreeView.Nodes[0]);
        }
        #endregion

        /// <summary>
        /// Selecting Async disables the "Synchronous main device data" box and selecting Sync
        /// re-enables it. The box's checked state is not changed.
        /// </summary>
        private void rbtAsync_CheckedChanged(object sender, EventArgs e)
        {
            this.cbxSync.Enabled = !this.rbtAsync.Checked;
        }
    }
}
