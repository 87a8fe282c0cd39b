/*
 * Lets the user build device groups from a pool of online devices and save them back to the shared
 * group table. InitControls fills the right panel with one CancelButton per row of
 * CSysMess.GroupDt, and the left panel with a TextButton for each online project device whose guid
 * appears in no group's devNames. Autosort then rebuilds both panels and attaches the click
 * handlers. Clicks collect selections in the addgroup* and movegroup* strings, which the >> and <<
 * buttons and the group context menu use to move devices between the panels. GroupDt changes only
 * on OK, which replaces its rows with the right panel's groups in display order; Close leaves it
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using System.Data;

namespace AppClient
{
    public partial class GroupManageForm : Win8Base
    {
        /// <summary>
        /// Background of an unselected button. Selection state is never stored separately; it is
        /// read back by comparing a button's colour with this value or with seleColor, so both must
        /// stay distinct.
        /// </summary>
        public Color initColor = SystemColors.Control;
        /// <summary>
        /// Left-side selection being gathered for a new group: device guids joined by ',', display
        /// texts joined by '\n', and the one tag all selected devices must share.
        /// </summary>
        public string addgroupname = "";
        public string addgrouptext = "";
        public string addgrouptag = "";

        /// <summary>
        /// Last group button clicked on the right. Autosort replaces every CancelButton with a new
        /// instance, so after a rebuild this reference matches no button on the panel, and the next
        /// click on any group counts as a new selection.
        /// </summary>
        CancelButton SelectedCancelButton = null;
        /// <summary>
        /// Groups chosen for moving back to the left. Entries are separated by '|'; within one
        /// entry the names keep their ',' separators and the texts their '\n' separators, and each
        /// tag has the form "N.proid".
        /// </summary>
        public string movegroupname = "";
        public string movegrouptext = "";
        public string movegrouptag = "";
        /// <summary>
        /// Set by cancelBtn_ContextClick so the context menu handlers know which group they act on.
        /// curProid is the tag part after the '.', and curDevNames is the group button's Name, used
        /// as the key for panel_Right.Controls.
        /// </summary>
        string curProid = "";
        string curDevNames = "";

        public GroupManageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The panels must be filled before the form is shown. The menu captions are then replaced
        /// with localized texts, overriding the designer's English captions.
        /// </summary>
        private void GroupManageForm_Load(object sender, EventArgs e)
        {
            InitControls();

            AddDev.Text = AppCommon.GetText("C0084");
            DelDev.Text = AppCommon.GetText("C0085");
            ModMain.Text = AppCommon.GetText("C0086");
        }

        /// <summary>
        /// Highlight colour for selected buttons: the configured network colour blended 30% toward
        /// white. For example, a channel of 0 becomes (int)(255 - 255*0.3) = 178, and a channel of
        /// 100 becomes (int)(255 - 155*0.3) = 208.
        /// </summary>
        public Color seleColor
        {
            get 
            {
                Color selectedColor = ControlMess.ColorList[CSysMess.SystemSet.NetWorkColor];
                selectedColor = Color.FromArgb(255, (int)(255 - ((255 - selectedColor.R) * 0.3)), (int)(255 - ((255 - selectedColor.G) * 0.3)), (int)(255 - ((255 - selectedColor.B) * 0.3)));
                return selectedColor;
            }
        }

        /// <summary>
        /// 初始化组控件
        /// </summary>
        private void InitControls()
        {
            // Buttons created here get no event handlers. The Autosort calls at the end of each
            // loop rebuild them with handlers attached, so those calls cannot be dropped.
            DataTable dtGroup = CSysMess.GroupDt;
            CancelButton cancelBtn;
            for (int i = 0; i < dtGroup.Rows.Count; i++)
            {
                cancelBtn = new CancelButton();
                cancelBtn.TitleName = dtGroup.Rows[i]["titleName"].ToString();
                cancelBtn.Name = dtGroup.Rows[i]["devNames"].ToString();
                cancelBtn.NewText = dtGroup.Rows[i]["devTexts"].ToString();
                cancelBtn.Tag = dtGroup.Rows[i]["devProids"].ToString();
                cancelBtn.HangNum = Convert.ToInt32(dtGroup.Rows[i]["hangNum"].ToString());
                cancelBtn.InLinkPara = dtGroup.Rows[i]["inlinkparas"].ToString();
                cancelBtn.OutLinkPara = dtGroup.Rows[i]["outlinkparas"].ToString();
                // A null or empty linkmode leaves the button's LinkMode at its own default. Any
                // other value must match a LinkMode member name, or Enum.Parse throws.
                if (!(dtGroup.Rows[i]["linkmode"] is DBNull) && dtGroup.Rows[i]["linkmode"].ToString() != "")
                    cancelBtn.LinkMode = (LinkMode)Enum.Parse(typeof(LinkMode), dtGroup.Rows[i]["linkmode"].ToString());
                cancelBtn.TextBackColor = this.initColor;
                cancelBtn.Initi();
                panel_Right.Controls.Add(cancelBtn);
            }
            Autosort(this.panel_Right.Name);

            int projCount = CSysMess.ProjectDt.Rows.Count;
            for (int i = 0; i < projCount; i++)
            {
                DataRow row = CSysMess.ProjectDt.Rows[i];

                // The inner loop stops at the first group whose devNames contains this guid as a
                // substring. If j is still below the row count after the loop, the device already
                // belongs to a group and is left out of the pool.
                int j = 0;
                for (; j < dtGroup.Rows.Count; j++)
                {
                    string xh = dtGroup.Rows[j]["devNames"].ToString();
                    var xh2 = row["guid"].ToString();
                    if (xh.Contains(xh2))
                        break;
                }
                if (j < dtGroup.Rows.Count) continue;

                var mess = row["mess"] as DevOperate.DevMess;
                // Offline devices are not offered for grouping.
                if (!mess.Online) continue;
                TextButton textbtn = new TextButton();
                textbtn.XH = Convert.ToInt32(row["xh"].ToString());
                textbtn.DevName = row["devname"].ToString();
                textbtn.Name = row["guid"].ToString();
                textbtn.Tag = row["proid"];
                // The factory name is preferred when present; otherwise the unit column is used.
                // The resulting text "<xh> devname - factoryName" is the format that the later
                // parsers split on '<', '>' and '-'.
                var factoryName = row["unit"].ToString();
                if (!(row["factoryname"] is DBNull) && row["factoryname"] != null && row["factoryname"].ToString() != "")
                {
                    factoryName = row["factoryname"].ToString();
                }
                textbtn.DevUnit = factoryName;
                textbtn.NewText = "<" + row["xh"] + "> " + row["devname"] + " - " + factoryName;
                textbtn.NewBackColor = this.initColor;

                panel_Left.Controls.Add(textbtn);
            }

            this.Autosort(this.panel_Left.Name);
        }

        #region 方法
        #region 左边交换区域的相关操作
        /// <summary>
        /// Toggles a left device in or out of the pending new group. A device can be selected only
        /// if it has the same tag as the devices already selected; otherwise warning M0074 is shown
        /// and nothing changes.
        /// </summary>
        private void textButton_Click(object sender, EventArgs e)
        {
            TextButton textButton = sender as TextButton;
            if (textButton.NewBackColor == this.initColor)
            {
                if (addgroupname != "")
                {
                    if (addgrouptag != textButton.Tag.ToString())
                    {
                        AppCommon.ShowWarning("M0074");
                        return;
                    }
                    addgroupname = addgroupname + "," + textButton.Name;
                    addgrouptext = addgrouptext + "\n" + textButton.NewText;
                }
                else
                {
                    addgroupname = textButton.Name;
                    addgrouptext = textButton.NewText;
                    addgrouptag = textButton.Tag.ToString();
                }
                // Recolouring the button is what marks it as selected for the next click and for
                // addtsmi_Click.
                textButton.NewBackColor = this.seleColor;
            }
            else
            {
                textButton.NewBackColor = this.initColor;
                // With no comma the selection holds only this device, so clearing its name, text
                // and tag empties the selection. In the other branch the tag is kept, because the
                // remaining devices still share it.
                if (addgroupname.IndexOf(',') < 0)
                {
                    addgrouptag = addgrouptag.Replace(textButton.Tag.ToString(), "");
                    addgroupname = addgroupname.Replace(textButton.Name, "");
                    addgrouptext = addgrouptext.Replace(textButton.NewText, "");
                }
                else
                {
                    // The separator to remove depends on position. A first entry carries a
                    // trailing ',', later entries a leading one. For example, "a,b,c" minus b
                    // becomes "a,c", and minus a becomes "b,c".
                    if (addgroupname.IndexOf(textButton.Name) == 0)
                    {
                        addgroupname = addgroupname.Replace(textButton.Name + ",", "");
                        addgrouptext = addgrouptext.Replace(textButton.NewText + "\n", "");
                    }
                    else
                    {
                        addgroupname = addgroupname.Replace("," + textButton.Name, "");
                        addgrouptext = addgrouptext.Replace("\n" + textButton.NewText, "");
                    }
                }
            }
        }

        /// <summary>
        /// Creates a group from the left-side selection. An empty selection does nothing; a single
        /// device (no comma) shows warning M0073, so a group needs at least two devices.
        /// </summary>
        private void Addgruop_Click(object sender, EventArgs e)
        {
            if (addgroupname == "")
            { }
            else if (addgroupname.IndexOf(',') < 0)
            {
                AppCommon.ShowWarning("M0073");
            }
            else
            {
                using (GroupEditForm f1 = new GroupEditForm())
                {
                    f1.MainDevStates = "Add";
                    // The current group count is passed to the edit dialog, and the value it
                    // returns becomes the "N." prefix of TitleXH and Tag until Autosort renumbers
                    // the groups.
                    f1.TitleInd = this.panel_Right.Controls.Count;
                    f1.DevText = addgrouptext;
                    f1.DevName = addgroupname;
                    if (f1.ShowDialog() != DialogResult.OK)
                        return;


                    CancelButton cancelBtn = new CancelButton();
                    cancelBtn.InLinkPara = f1.InLinkPara;
                    cancelBtn.OutLinkPara = f1.OutLinkPara;
                    cancelBtn.TitleXH = f1.TitleInd + ".";
                    cancelBtn.TitleName = f1.TitleName;
                    cancelBtn.Name = addgroupname;
                    // Tag takes the form "N.proid". Autosort, cancelBtn_CancelClick and
                    // cancelBtn_ContextClick all split on the '.', so the prefix is required.
                    cancelBtn.Tag = cancelBtn.TitleXH + addgrouptag;
                    cancelBtn.LinkMode = f1.LinkMode;
                    string[] addgrouptexts = addgrouptext.Split('\n');
                    cancelBtn.NewText = f1.DevText;
                    // Row count of the group, taken from the number of '\n'-separated lines in the
                    // selection text.
                    cancelBtn.HangNum = addgrouptexts.Count();
                    cancelBtn.TextBackColor = this.initColor;
                    cancelBtn.Initi(); 

                    CopyDevData copyDevData = new CopyDevData(this, cancelBtn.InLinkPara, cancelBtn.OutLinkPara,
                        cancelBtn.Name, cancelBtn.NewText, cancelBtn.LinkMode, f1.SynchronousMainDev);
                    // The panels change only when the copy reports Finished. The handler reads the
                    // addgroup fields at that moment, moves the group to the right, removes the
                    // chosen devices from the left by Name, clears the selection and re-enables
                    // the buttons.
                    copyDevData.Finished += () =>
                        {
                            panel_Right.Controls.Add(cancelBtn);
                            Autosort(this.panel_Right.Name);

                            string[] selectnames = addgroupname.Split(',');
                            for (int i = 0; i < selectnames.Length; i++)
                            {
                                panel_Left.Controls.Remove(panel_Left.Controls[selectnames[i]]);
                            }
                            Autosort(this.panel_Left.Name);
                            addgroupname = "";
                            addgrouptext = "";
                            addgrouptag = "";
                            btn_Addgruop.Enabled = btn_Movegroup.Enabled = btn_OK.Enabled = btn_Close.Enabled = true;
                        };
                    // The buttons are disabled before Copy starts and re-enabled only in Finished.
                    // Finished is subscribed before Copy is called, so it is handled even if Copy
                    // finishes before returning.
                    btn_Addgruop.Enabled = btn_Movegroup.Enabled = btn_OK.Enabled = btn_Close.Enabled = false;
                    copyDevData.Copy();
                }
            }
        }
        #endregion
        #region 右边交换区域的相关操作
        /// <summary>
        /// Dissolves a group and returns all its devices to the left panel. It also removes the
        /// group from the move selection if the group was part of it.
        /// </summary>
        private void cancelBtn_CancelClick(object sender, EventArgs e)
        {
            CancelButton cancelBtn = sender as CancelButton;
            string[] cancelNames = cancelBtn.Name.Split(',');
            string[] cancelTexts = cancelBtn.NewText.Split('\n');
            // Keeps only the part of the "N.proid" tag after the '.', because left-side buttons
            // carry the bare proid.
            string cancelTag = cancelBtn.Tag.ToString().Split('.')[1];

            panel_Right.Controls.Remove(cancelBtn);
            Autosort(this.panel_Right.Name);

            for (int i = 0; i < cancelNames.Count(); i++)
            {
                TextButton textbtn = new TextButton();
                textbtn.Name = cancelNames[i];
                // Each text line is assumed to start with one extra character (the add-device path
                // writes a space), which Substring(1) drops. For the line " <12> Pump - Acme", XH
                // is 12, DevName is " Pump " (text between '>' and the first '-'), and DevUnit is
                // " Acme".
                textbtn.NewText = cancelTexts[i].Substring(1);
                textbtn.Tag = cancelTag;
                textbtn.XH = Convert.ToInt32(cancelTexts[i].Substring(cancelTexts[i].IndexOf('<') + 1, cancelTexts[i].IndexOf('>') - cancelTexts[i].IndexOf('<') - 1));
                textbtn.DevUnit = cancelTexts[i].Substring(cancelTexts[i].IndexOf('-') + 1);
                textbtn.DevName = cancelTexts[i].Substring(cancelTexts[i].IndexOf('>') + 1, cancelTexts[i].IndexOf('-') - cancelTexts[i].IndexOf('>') - 1);
                textbtn.NewBackColor = this.initColor;


                panel_Left.Controls.Add(textbtn);
            }
            Autosort(this.panel_Left.Name);

            // Returns early when the group was not in the move selection. Otherwise its entry is
            // removed, using the same first-or-later separator rule as the left side but with '|'.
            if (movegroupname.IndexOf(cancelBtn.Name) < 0)
                return;

            if (movegroupname.IndexOf("|") < 0)
            {
                movegrouptag = movegrouptag.Replace(cancelBtn.Tag.ToString(), "");
                movegroupname = movegroupname.Replace(cancelBtn.Name, "");
                movegrouptext = movegrouptext.Replace(cancelBtn.NewText, "");
            }
            else
            {
                if (movegroupname.IndexOf(cancelBtn.Name) == 0)
                {
                    movegrouptag = movegrouptag.Replace(cancelBtn.Tag.ToString() + "|", "");
                    movegroupname = movegroupname.Replace(cancelBtn.Name + "|", "");
                    movegrouptext = movegrouptext.Replace(cancelBtn.NewText + "|", "");
                }
                else
                {
                    movegrouptag = movegrouptag.Replace("|" + cancelBtn.Tag.ToString(), "");
                    movegroupname = movegroupname.Replace("|" + cancelBtn.Name, "");
                    movegrouptext = movegrouptext.Replace("|" + cancelBtn.NewText, "");
                }
            }
        }

        /// <summary>
        /// Adds the clicked group to the move selection. Any earlier entry for the same button is
        /// removed first, so re-adding does not duplicate it. Clicking the button already held in
        /// SelectedCancelButton again does nothing.
        /// </summary>
        private void cancelBtn_TextClick(object sender, EventArgs e)
        {
            CancelButton cancelBtn = (CancelButton)sender;
            if (this.SelectedCancelButton != cancelBtn)
            {
                if (movegroupname.IndexOf('|') < 0)
                {
                    movegrouptag = movegrouptag.Replace(cancelBtn.Tag.ToString(), "");
                    movegroupname = movegroupname.Replace(cancelBtn.Name, "");
                    movegrouptext = movegrouptext.Replace(cancelBtn.NewText, "");
                }
                else
                {
                    if (movegroupname.IndexOf(cancelBtn.Name) == 0)
                    {
                        movegrouptag = movegrouptag.Replace(cancelBtn.Tag.ToString() + "|", "");
                        movegroupname = movegroupname.Replace(cancelBtn.Name + "|", "");
                        movegrouptext = movegrouptext.Replace(cancelBtn.NewText + "|", "");
                    }
                    else
                    {
                        movegrouptag = movegrouptag.Replace("|" + cancelBtn.Tag.ToString(), "");
                        movegroupname = movegroupname.Replace("|" + cancelBtn.Name, "");
                        movegrouptext = movegrouptext.Replace("|" + cancelBtn.NewText, "");
                    }
                }
            }
            if (this.SelectedCancelButton != cancelBtn)
            {
                this.SelectedCancelButton = cancelBtn;
                if (movegroupname != "")
                {
                    movegrouptag = movegrouptag + "|" + cancelBtn.Tag.ToString();
                    movegroupname = movegroupname + "|" + cancelBtn.Name;
                    movegrouptext = movegrouptext + "|" + cancelBtn.NewText;
                }
                else
                {
                    movegrouptag = cancelBtn.Tag.ToString();
                    movegroupname = cancelBtn.Name;
                    movegrouptext = cancelBtn.NewText;
                }
            }
        }

        /// <summary>
        /// Moves every selected group back and then empties the move selection, so a second click
        /// does nothing.
        /// </summary>
        private void Movegroup_Click(object sender, EventArgs e)
        {
            MoveChooseGroup(this.movegroupname, this.movegrouptext, this.movegrouptag);
            this.movegroupname = "";
            this.movegrouptext = "";
            this.movegrouptag = "";
        }

        /// <summary>
        /// 将选中的组移回左边
        /// </summary>
        private void MoveChooseGroup(string moveGN, string moveGT, string moveGG)
        {
            // An empty selection leaves both panels unchanged.
            if (moveGN == "")
            { }
            else
            {
                string[] MoveGroupNames = moveGN.Split('|');
                string[] MoveGroupTexts = moveGT.Split('|');
                string[] MoveGroupTags = moveGG.Split('|');
                for (int i = 0; i < MoveGroupNames.Count(); i++)
                {
                    string[] moveGroupName = MoveGroupNames[i].Split(',');
                    string[] groupTextLists = MoveGroupTexts[i].Split('\n');
                    // The parts of the three '|'-separated strings are matched by index, so all
                    // three must contain the same number of entries.
                    string moveGroupTag = MoveGroupTags[i].Split('.')[1];
                    int xh = 0;
                    while (xh < moveGroupName.Count())
                    {
                        // Each device is looked up by guid in ProjectDt. Only devices that are
                        // found and online get a button on the left; the others simply leave the
                        // group.
                        var rows = CSysMess.ProjectDt.Select("guid='" + moveGroupName[xh] + "'");
                        if (rows.Length != 0)
                        {
                            var mess = rows[0]["mess"] as DevOperate.DevMess;
                            if (mess.Online)
                            {
                                TextButton textbtn = new TextButton();
                                textbtn.Name = moveGroupName[xh];
                                textbtn.NewText = groupTextLists[xh].Substring(1);
                                textbtn.Tag = moveGroupTag;
                                textbtn.XH = Convert.ToInt32(groupTextLists[xh].Substring(groupTextLists[xh].IndexOf('<') + 1, groupTextLists[xh].IndexOf('>') - groupTextLists[xh].IndexOf('<') - 1));
                                textbtn.DevUnit = groupTextLists[xh].Substring(groupTextLists[xh].IndexOf('-') + 1);
                                textbtn.DevName = groupTextLists[xh].Substring(groupTextLists[xh].IndexOf('>') + 1, groupTextLists[xh].IndexOf('-') - groupTextLists[xh].IndexOf('>') - 1);
                                textbtn.NewBackColor = this.initColor;

                                panel_Left.Controls.Add(textbtn);
                                panel_Left.Controls.Add(textbtn);
                            }
                        }
                        xh++;
                    }
                }
                Autosort(this.panel_Left.Name);
                // Groups are removed by key, and panel_Right.Controls uses the button Name, which
                // is the group's ',' list of device names.
                for (int i = 0; i < MoveGroupNames.Length; i++)
                {
                    panel_Right.Controls.Remove(panel_Right.Controls[MoveGroupNames[i]]);
                }
                Autosort(this.panel_Right.Name);
            }
        }

        /// <summary>
        /// 自动排版
        /// </summary>
        private void Autosort(string panelName)
        {
            // Right panel: copies each CancelButton's data, clears the panel, and recreates the
            // buttons in their current order. They are stacked from y = 5 with a 5-pixel gap and
            // centred horizontally. Every control on this panel is assumed to be a CancelButton.
            if (panelName == "panel_Right")                             //右边窗体自动排版
            {
                if (this.panel_Right.Controls.Count == 0)
                    return;
                string[] groupName = new string[this.panel_Right.Controls.Count];
                string[] groupTag = new string[this.panel_Right.Controls.Count];
                string[] groupText = new string[this.panel_Right.Controls.Count];
                int[] groupHang = new int[this.panel_Right.Controls.Count];
                string[] titleName = new string[this.panel_Right.Controls.Count];
                Color[] bgColor = new Color[this.panel_Right.Controls.Count];
                string[] inLinkPara = new string[this.panel_Right.Controls.Count];
                string[] outLinkPara = new string[this.panel_Right.Controls.Count];
                LinkMode[] linkMode = new LinkMode[this.panel_Right.Controls.Count];

                for (int i = 0; i < this.panel_Right.Controls.Count; i++)
                {
                    CancelButton cancelBtn = this.panel_Right.Controls[i] as CancelButton;
                    groupName[i] = cancelBtn.Name;
                    groupTag[i] = cancelBtn.Tag.ToString();
                    groupText[i] = cancelBtn.NewText;
                    groupHang[i] = cancelBtn.HangNum;
                    titleName[i] = cancelBtn.TitleName;
                    bgColor[i] = cancelBtn.TextBackColor;
                    inLinkPara[i] = cancelBtn.InLinkPara;
                    outLinkPara[i] = cancelBtn.OutLinkPara;
                    linkMode[i] = cancelBtn.LinkMode;
                }

                this.panel_Right.Controls.Clear();
                int xh = 0;
                int y1 = 5;
                while (xh < groupName.Count())
                {
                    CancelButton cancelBtn1 = new CancelButton();

                    int x1 = (panel_Right.Width - cancelBtn1.Width) / 2;
                    cancelBtn1.Location = new Point(x1, y1);
                    // Renumbers the groups 1, 2, 3… by position. For example, a button tagged
                    // "4.P1" that now sits first becomes "1.P1", because only the part from the
                    // '.' onward is kept.
                    cancelBtn1.TitleXH = Convert.ToString(xh + 1) + ".";
                    cancelBtn1.TitleName = titleName[xh];
                    cancelBtn1.Name = groupName[xh];
                    cancelBtn1.Tag = (xh + 1) + groupTag[xh].Substring(groupTag[xh].IndexOf('.'));
                    cancelBtn1.NewText = groupText[xh];
                    cancelBtn1.HangNum = groupHang[xh];
                    cancelBtn1.TextBackColor = bgColor[xh];
                    cancelBtn1.InLinkPara = inLinkPara[xh];
                    cancelBtn1.LinkMode = linkMode[xh];
                    cancelBtn1.OutLinkPara = outLinkPara[xh];
                    cancelBtn1.Initi();
                    // These are the only places where the group button events are attached, which
                    // is why every change to the panel ends with a call to Autosort.
                    cancelBtn1.TextClick += new EventHandler(cancelBtn_TextClick);
                    cancelBtn1.CancelClick += new EventHandler(cancelBtn_CancelClick);
                    cancelBtn1.ContextClick += new Action<CancelButton, MyBaseButton>(cancelBtn_ContextClick);
                    panel_Right.Controls.Add(cancelBtn1);
                    y1 += cancelBtn1.Height + 5;
                    xh++;
                }

                return;
            }

            // Left panel: recreates the TextButtons ordered by ascending XH. Each one keeps its
            // colour, so pending selections survive the rebuild. They are centred within the panel
            // width minus 20 pixels.
            if (panelName == "panel_Left")                              //左边窗体自动排版
            {
                if (this.panel_Left.Controls.Count == 0)
                    return;
                int number = this.panel_Left.Controls.Count;
                string[] groupName = new string[number];
                string[] groupTag = new string[number];
                string[] groupText = new string[number];
                int[] groupNum = new int[number];
                string[] devName = new string[number];
                string[] devUnit = new string[number];
                Color[] bgColor = new Color[number];
                List<int> numLists = new List<int>();

                for (int i = 0; i < number; i++)
                {
                    TextButton textbtn = this.panel_Left.Controls[i] as TextButton;
                    groupName[i] = textbtn.Name;
                    groupTag[i] = textbtn.Tag.ToString();
                    groupText[i] = textbtn.NewText;
                    groupNum[i] = textbtn.XH;
                    devName[i] = textbtn.DevName;
                    devUnit[i] = textbtn.DevUnit;
                    bgColor[i] = textbtn.NewBackColor;
                }
                numLists = groupNum.ToList<int>();
                numLists.Sort();
                this.panel_Left.Controls.Clear();
                int xh = 0;
                int y1 = 5;
                while (xh < numLists.Count)
                {
                    // For each sorted XH, the first button with that number is placed, and the
                    // loop then breaks to the next XH.
                    for (int i = 0; i < groupNum.Count(); i++)
                    {
                        if (numLists[xh] == groupNum[i])
                        {
                            TextButton textbtn1 = new TextButton();
                            int x1 = (panel_Left.Width - textbtn1.Width - 20) / 2;
                            textbtn1.Location = new Point(x1, y1);
                            textbtn1.Name = groupName[i];
                            textbtn1.NewText = groupText[i];
                            textbtn1.Tag = groupTag[i];
                            textbtn1.XH = groupNum[i];
                            textbtn1.DevName = devName[i];
                            textbtn1.DevUnit = devUnit[i];
                            textbtn1.NewBackColor = bgColor[i];
                            // Attaches the click handler for left-side buttons, which InitControls
                            // and the other add paths never set.
                            textbtn1.NewClick += new EventHandler(textButton_Click);
                            panel_Left.Controls.Add(textbtn1);

                            y1 += textbtn1.Height + 5;
                            break;
                        }
                    }
                    xh++;
                }
                return;
            }
        }

        /// <summary>
        /// Records which group the menu acts on and opens the context menu just below the group
        /// button.
        /// </summary>
        void cancelBtn_ContextClick(CancelButton cancelBtn, MyBaseButton bbtn)
        {
            curProid = cancelBtn.Tag.ToString().Split('.')[1];
            curDevNames = cancelBtn.Name;
            this.ContextGroup.Show(cancelBtn, new Point(0, cancelBtn.Height));
        }
        //增加项目
        private void AddDev_MouseEnter(object sender, EventArgs e)
        {
            // The submenu is rebuilt on every hover. It lists only left-side devices whose tag
            // equals the group's proid, the same same-tag rule that textButton_Click enforces.
            AddDev.DropDownItems.Clear();
            for (int i = 0; i < this.panel_Left.Controls.Count; i++)
            {
                TextButton textbtn = this.panel_Left.Controls[i] as TextButton;
                if (textbtn.Tag.ToString() != curProid)
                    continue;
                ToolStripMenuItem addtsmi = new ToolStripMenuItem();
                addtsmi.Name = textbtn.Name;
                addtsmi.Text = textbtn.NewText;
                addtsmi.Click += new EventHandler(addtsmi_Click);
                AddDev.DropDownItems.Add(addtsmi);
            }
        }

        /// <summary>
        /// Moves one left device into the group chosen through the context menu. The device's name
        /// is appended with ',' and its text with "\n " (the leading space is what Substring(1)
        /// later removes), and the row count rises by one.
        /// </summary>
        void addtsmi_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem addtsmi = sender as ToolStripMenuItem;
            TextButton textbtn = this.panel_Left.Controls[addtsmi.Name] as TextButton;
            this.panel_Left.Controls.Remove(textbtn);
            this.Autosort(this.panel_Left.Name);

            CancelButton cancelBtn = this.panel_Right.Controls[curDevNames] as CancelButton;
            cancelBtn.Name = cancelBtn.Name + "," + textbtn.Name;
            cancelBtn.NewText = cancelBtn.NewText + "\n " + textbtn.NewText;
            cancelBtn.HangNum += 1;
            cancelBtn.Initi();
            this.Autosort(this.panel_Right.Name);

            // A device that was also in the pending new-group selection is removed from that
            // selection with the usual first-or-later separator rule.
            if (textbtn.NewBackColor == this.seleColor)
            {
                if (this.addgroupname.IndexOf(',') < 0)
                {
                    addgrouptag = addgrouptag.Replace(textbtn.Tag.ToString(), "");
                    addgroupname = addgroupname.Replace(textbtn.Name, "");
                    addgrouptext = addgrouptext.Replace(textbtn.NewText, "");
                }
                else
                {
                    if (addgroupname.IndexOf(textbtn.Name) == 0)
                    {
                        addgroupname = addgroupname.Replace(textbtn.Name + ",", "");
                        addgrouptext = addgrouptext.Replace(textbtn.NewText + "\n", "");
                    }
                    else
                    {
                        addgroupname = addgroupname.Replace("," + textbtn.Name, "");
                        addgrouptext = addgrouptext.Replace("\n" + textbtn.NewText, "");
                    }
                }
            }
            // If the group is highlighted as selected for moving, the new device is appended to
            // the move strings as well, so a later << returns it too.
            if (cancelBtn.TextBackColor == this.seleColor)
            {
                this.movegroupname = this.movegroupname + "," + textbtn.Name;
                this.movegrouptext = this.movegrouptext + "\n " + textbtn.NewText;
            }
        }

        //删除项目
        private void DelDev_MouseEnter(object sender, EventArgs e)
        {
            // Lists the group's members as removal choices. A line whose first character is '*'
            // gets no menu item, so that device cannot be removed from here.
            DelDev.DropDownItems.Clear();
            CancelButton cancelBtn = this.panel_Right.Controls[curDevNames] as CancelButton;
            string[] cancelNames = cancelBtn.Name.Split(',');
            string[] cancelTexts = cancelBtn.NewText.Split('\n');
            for (int i = 0; i < cancelNames.Count(); i++)
            {
                ToolStripMenuItem deltsmi = new ToolStripMenuItem();
                deltsmi.Name = cancelNames[i];
                if (cancelTexts[i].IndexOf('*') == 0)
                {
                }
                else
                {
                    deltsmi.Text = cancelTexts[i].Trim();
                    deltsmi.Click += new EventHandler(deltsmi_Click);
                    DelDev.DropDownItems.Add(deltsmi);
                }
            }
        }

        void deltsmi_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem deltsmi = sender as ToolStripMenuItem;
            CancelButton cancelBtn = this.panel_Right.Controls[curDevNames] as CancelButton;
            // Removing a device from a group of two or fewer would leave too few members. After
            // confirmation M0062 the whole group is dissolved instead; if the user declines,
            // nothing changes.
            if (cancelBtn.Name.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length <= 2)
            {
                if (AppCommon.ShowYesNoQuestion("M0062") != DialogResult.Yes)
                    return;
                cancelBtn_CancelClick(cancelBtn, e);
                return;
            }
            TextButton textbtn = new TextButton();
            textbtn.Name = deltsmi.Name;
            // The menu text was trimmed when the item was built, so it has no leading character to
            // drop. It is parsed as it stands, for example "<7> Fan - Acme" gives XH 7.
            textbtn.NewText = deltsmi.Text;
            textbtn.Tag = curProid;
            textbtn.XH = Convert.ToInt32(deltsmi.Text.Substring(deltsmi.Text.IndexOf('<') + 1, deltsmi.Text.IndexOf('>') - deltsmi.Text.IndexOf('<') - 1));
            textbtn.DevUnit = deltsmi.Text.Substring(deltsmi.Text.IndexOf('-') + 1);
            textbtn.DevName = deltsmi.Text.Substring(deltsmi.Text.IndexOf('>') + 1, deltsmi.Text.IndexOf('-') - deltsmi.Text.IndexOf('>') - 1);
            textbtn.NewBackColor = this.initColor;

            panel_Left.Controls.Add(textbtn);

            this.Autosort(this.panel_Left.Name);

            // The name is removed with its trailing ',' when it comes first and with its leading
            // ',' otherwise; the text is removed with the matching "\n " pattern.
            if (cancelBtn.Name.IndexOf(deltsmi.Name) == 0)
            {
                cancelBtn.Name = cancelBtn.Name.Replace(textbtn.Name + ",", "");
                cancelBtn.NewText = cancelBtn.NewText.Replace(" " + textbtn.NewText + "\n", "");
            }
            else
            {
                cancelBtn.Name = cancelBtn.Name.Replace("," + textbtn.Name, "");
                cancelBtn.NewText = cancelBtn.NewText.Replace("\n " + textbtn.NewText, "");
            }
            cancelBtn.HangNum -= 1;
            cancelBtn.Initi();
            this.Autosort(this.panel_Right.Name);

            // Updates the move selection in the same way when this group is highlighted for
            // moving.
            if (cancelBtn.TextBackColor == this.seleColor)
            {
                if (movegroupname.IndexOf(textbtn.Name) == 0)
                {
                    movegroupname = movegroupname.Replace(textbtn.Name + ",", "");
                    movegrouptext = movegrouptext.Replace(" " + textbtn.NewText + "\n", "");
                }
                else
                {
                    movegroupname = movegroupname.Replace("," + textbtn.Name, "");
                    movegrouptext = movegrouptext.Replace("\n " + textbtn.NewText, "");
                }
            }
        }

        /// <summary>
        /// Opens the group editor in "Mod" mode with the group's current settings. On OK, the
        /// title, text, link parameters and link mode are copied back and the button is
        /// re-initialised in place. The group's Name and row count stay as they were.
        /// </summary>
        private void ModMain_Click(object sender, EventArgs e)
        {
            using (GroupEditForm f1 = new GroupEditForm())
            {
                f1.MainDevStates = "Mod";
                CancelButton cancelButton = this.panel_Right.Controls[curDevNames] as CancelButton;
                f1.InLinkPara = cancelButton.InLinkPara;
                f1.OutLinkPara = cancelButton.OutLinkPara;
                f1.DevText = cancelButton.NewText;
                f1.DevName = cancelButton.Name;
                f1.TitleName = cancelButton.TitleName;
                f1.LinkMode = cancelButton.LinkMode;
                if (f1.ShowDialog() != DialogResult.OK)
                    return;
                cancelButton.TitleName = f1.TitleName;
                cancelButton.NewText = f1.DevText;
                cancelButton.InLinkPara = f1.InLinkPara;
                cancelButton.OutLinkPara = f1.OutLinkPara;
                cancelButton.LinkMode = f1.LinkMode;
                cancelButton.Initi(); 

            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Replaces every row of the shared GroupDt with one row per right-panel group, in display
        /// order. The "N.proid" tag is stored as devProids, which InitControls later reads back.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            DataTable dtGroup = CSysMess.GroupDt;
            dtGroup.Clear();
            for (int i = 0; i < this.panel_Right.Controls.Count; i++)
            {
                CancelButton cancelBtn = this.panel_Right.Controls[i] as CancelButton;
                DataRow rowAdd = dtGroup.NewRow();
                rowAdd["titleName"] = cancelBtn.TitleName;
                rowAdd["devNames"] = cancelBtn.Name;
                rowAdd["devTexts"] = cancelBtn.NewText;
                rowAdd["devProids"] = cancelBtn.Tag;
                rowAdd["hangNum"] = cancelBtn.HangNum;
                rowAdd["inlinkparas"] = cancelBtn.InLinkPara;
                rowAdd["outlinkparas"] = cancelBtn.OutLinkPara;
                rowAdd["linkmode"] = cancelBtn.LinkMode;
                dtGroup.Rows.Add(rowAdd);
                // For each member device found in ProjectDt, the ingains and outgains columns are
                // reset to empty. Empty entries from a stray ',' are skipped.
                var names = cancelBtn.Name.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var t in names)
                {
                    var rows = CSysMess.ProjectDt.Select("guid='" + t + "'");
                    if (rows.Length == 0)
                        continue;
                    rows[0]["ingains"] = "";
                    rows[0]["outgains"] = "";
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes with Cancel without touching GroupDt, so the panel edits are discarded.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }

}
