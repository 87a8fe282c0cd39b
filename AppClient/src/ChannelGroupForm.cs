/*
 * Lets the user split a device's input or output channels into linked groups and writes the result
 * back to the device row. On load, the stored gains string is parsed. Its groups become
 * ChannelGroup tiles in the right panel, and the channels not in any group become ChannelSel items
 * in the left panel. Clicks toggle the selection, which lives in each control's back colour and in
 * the comma- or '|'-joined selection strings. The >> and << buttons and the context menu move
 * channels between the panels and keep those strings in step. OK serialises the right panel back
 * into DevRow and computes AddGroup.
 */
using AppControl;
using DevOperate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AppClient
{
	/// <summary>
	/// Joint Debug Set          联调分组设置窗体
	/// </summary>
	public class ChannelGroupForm : Win8Base
	{
		#region 变量
		/// <summary>
		/// Must be set before the form loads; its channel count and gains field are read on load
		/// and the gains field is overwritten on OK.
		/// </summary>
		public DataRow DevRow
		{
			get
			{
				return _dr;
			}
			set
			{
				_dr = value;
			}
		}
		/// <summary>
		/// Expected to be "OUT" or "IN"; any other value leaves both panels empty and makes OK
		/// write nothing.
		/// </summary>
		public String ChanType
		{
			get
			{
				return _chanType;
			}
			set
			{
				_chanType = value;
			}
		}
		/// <summary>
		/// After OK, holds the '|'-joined group entries that are new compared with the stored
		/// string, or every entry when nothing was stored before.
		/// </summary>
		public String AddGroup
		{
			get
			{
				return _addGroup;
			}
			set
			{
				_addGroup = value;
			}
		}
		DataRow _dr = null;
		string _chanType = "";
		string _addGroup = "";
		/// <summary>
		/// The back colour doubles as selection state: handlers compare a control's colour with
		/// initColor and seleColor to decide whether it is selected.
		/// </summary>
		public Color initColor = SystemColors.Control;
		public Color seleColor = Color.Red;
		/// <summary>
		/// Comma-joined control names of the selected left channels; addgrouptext holds their
		/// display texts in the same order.
		/// </summary>
		public string addgroupname = "";
		public string addgrouptext = "";
		/// <summary>
		/// '|'-joined names of the selected right-hand groups, where each name is itself a comma
		/// list of channels; movegrouptext runs in parallel.
		/// </summary>
		public string movegroupname = "";
		public string movegrouptext = "";
		/// <summary>
		/// Name of the group last right-clicked; the context-menu handlers look that group up in
		/// the right panel by this name.
		/// </summary>
		String curChanName = "";
		private IContainer components = null;
		#endregion

		#region 事件

		/// <summary>
		/// Menu captions come from the localised text table and replace the designer texts.
		/// </summary>
		public ChannelGroupForm()
		{
			InitializeComponent();
			AddChan.Text = AppCommon.GetText("C0079");
			DelChan.Text = AppCommon.GetText("C0080");
			ModChan.Text = AppCommon.GetText("C0081");
		}
		/// <summary>
		/// Form load
		/// </summary>
		private void ChannelGroupForm_Load(object sender, EventArgs e)
		{
			// Input channels use offset 65 so their labels become letters; output labels use a
			// numeric offset of 1.
			if (ChanType == "OUT")
			{
				int outputnum = Convert.ToInt32(DevRow["outputnum"].ToString());
				String outgains = DevRow["outgains"].ToString();
				InitControls(outputnum, outgains, "OUT", 1);
			}
			if (ChanType == "IN")
			{
				int inputnum = Convert.ToInt32(DevRow["inputnum"].ToString());
				String ingains = DevRow["ingains"].ToString();
				InitControls(inputnum, ingains, "IN", 65);
			}
		}
		/// <summary>
		/// Builds both panels from the stored gains string, whose entries look like "OUT0,OUT2-3-p"
		/// (channel names, colour flag, link parameter). That entry gives Name "OUT0,OUT2", text
		/// "OUT1,OUT3", ColorFlag 3 and Linkpara "p". For inputs, "IN1" is shown as "IN " plus the
		/// character 1+65, giving "IN B".
		/// </summary>
		void InitControls(int ioputnum, string iogains, string cType, int offset)
		{
			String[] chans = iogains.Split('|');
			for (int i = 0; i < chans.Count(); i++)
			{
				// An empty stored string splits into one empty element, so this stops before any
				// group is built.
				if (chans[0] == "")
				{
					break;
				}
				ChannelGroup chanGroup = new ChannelGroup();
				chanGroup.GroupBackColor = initColor;
				chanGroup.Name = chans[i].Split('-')[0];
				String[] chanList = chanGroup.Name.Split(',');
				chanGroup.GroupText = "";
				foreach (string iCh in chanList)
				{
					if (chanGroup.GroupText == "")
					{
						if (cType == "OUT")
							chanGroup.GroupText = cType + (Convert.ToInt32(iCh.Replace(cType, "")) + offset);
						else
							chanGroup.GroupText = cType + " " + ((Char)(Convert.ToInt32(iCh.Replace(cType, "")) + offset));
					}
					else
					{
						if (cType == "OUT")
							chanGroup.GroupText += "," + cType + (Convert.ToInt32(iCh.Replace(cType, "")) + offset);
						else
							chanGroup.GroupText += "," + cType + " " + ((Char)(Convert.ToInt32(iCh.Replace(cType, "")) + offset));
					}
				}
				// ColorFlag is the index into ControlMess.ColorList that gives the group's
				// cancel-button colour.
				chanGroup.ColorFlag = Convert.ToInt32(chans[i].Split('-')[1]);
				chanGroup.Linkpara = chans[i].Split('-')[2];

				chanGroup.CancelBackColor = ControlMess.ColorList[chanGroup.ColorFlag];
				chanGroup.ChooseGroup_Click += new EventHandler(chanGroup_ChooseGroup_Click);
				chanGroup.CancelGroup_Click += new EventHandler(chanGroup_CancelGroup_Click);
				chanGroup.ContextClick += new EventHandler(chanGroup_ContextClick);
				autoSortPanelRight.Controls.Add(chanGroup);
				// Called after the colour is set, because the lock image is tinted from
				// CancelBackColor.
				InitColorLockImage(chanGroup);
			}
			// Left items are named cType plus the zero-based index; the label adds the same offset
			// used for group texts, so both panels show matching labels.
			for (int j = 0; j < ioputnum; j++)
			{
				// A channel goes in the left list only when its name is not among the channel
				// names of the stored grouping.
				if (!iogains.Split('|').Any(g => AppCommon.LinkGroupHas(g, cType + j)))
				{
					ChannelSel chanSel = new ChannelSel();
					chanSel.ChanBackColor = initColor;
					chanSel.Name = cType + j;
					if (cType == "OUT")
						chanSel.ChanText = cType + (j + offset);
					else
						chanSel.ChanText = cType + " " + ((Char)(j + offset));
					chanSel.ChooseChan_Click += new EventHandler(chanSel_ChooseChan_Click);
					autoSortPanelLeft.Controls.Add(chanSel);
				}
			}
		}
		/// <summary>
		/// Caches one lock image per colour flag in ControlMess, hue-shifted to the group colour
		/// with saturation and value factors of 1, and records that colour in GroupColor. A flag
		/// that is already cached is skipped, so both dictionaries gain each key only once.
		/// </summary>
		void InitColorLockImage(ChannelGroup chanGroup)
		{
			int colorkey = chanGroup.ColorFlag;
			MyColor keyColor = (MyColor)chanGroup.CancelBackColor;
			if (!ControlMess.ColorLockImage.ContainsKey(colorkey))
			{
				float v = keyColor.H;
				using (Bitmap baseImg = new Bitmap(Properties.Resources.lock1))
				{
					MyImage myImg = new MyImage(baseImg);
					myImg.AdjustHSV((int)v, 1f, 1f);
					ControlMess.ColorLockImage.Add(colorkey, myImg.Img);
					ControlMess.GroupColor.Add(colorkey, keyColor);
				}
			}
		}
		/// <summary>
		/// 点击选中通道事件
		/// </summary>
		void chanSel_ChooseChan_Click(object sender, EventArgs e)
		{
			// Toggles the item. Selecting appends it to the add-selection strings; deselecting
			// removes it.
			ChannelSel ch = sender as ChannelSel;
			if (ch.ChanBackColor == initColor)
			{
				ch.ChanBackColor = seleColor;
				if (addgroupname != "")
				{
					addgroupname = addgroupname + "," + ch.Name;
					addgrouptext = addgrouptext + "," + ch.ChanText;
				}
				else
				{
					addgroupname = ch.Name;
					addgrouptext = ch.ChanText;
				}
			}
			else
			{
				ch.ChanBackColor = initColor;
				// For removal, a lone entry is cleared, a leading entry loses its trailing comma,
				// and any other entry loses its leading comma. This keeps the list free of stray
				// separators.
				if (addgroupname.IndexOf(',') < 0)
				{
					addgroupname = addgroupname.Replace(ch.Name, "");
					addgrouptext = addgrouptext.Replace(ch.ChanText, "");
				}
				else
				{
					if (addgroupname.IndexOf(ch.Name + ",") == 0)
					{
						addgroupname = addgroupname.Replace(ch.Name + ",", "");
						addgrouptext = addgrouptext.Replace(ch.ChanText + ",", "");
					}
					else
					{
						addgroupname = addgroupname.Replace("," + ch.Name, "");
						addgrouptext = addgrouptext.Replace("," + ch.ChanText, "");
					}
				}
			}
		}
		/// <summary>
		/// Same toggling as for channels, but groups are joined with '|' because group names
		/// already contain commas.
		/// </summary>
		void chanGroup_ChooseGroup_Click(object sender, EventArgs e)
		{
			ChannelGroup chGroup = sender as ChannelGroup;
			if (chGroup.GroupBackColor == initColor)
			{
				chGroup.GroupBackColor = seleColor;
				if (movegroupname != "")
				{
					movegroupname = movegroupname + "|" + chGroup.Name;
					movegrouptext = movegrouptext + "|" + chGroup.GroupText;
				}
				else
				{
					movegroupname = chGroup.Name;
					movegrouptext = chGroup.GroupText;
				}
			}
			else
			{
				chGroup.GroupBackColor = initColor;
				if (movegroupname.IndexOf('|') < 0)
				{
					movegroupname = movegroupname.Replace(chGroup.Name, "");
					movegrouptext = movegrouptext.Replace(chGroup.GroupText, "");
				}
				else
				{
					if (movegroupname.IndexOf(chGroup.Name + "|") == 0)
					{
						movegroupname = movegroupname.Replace(chGroup.Name + "|", "");
						movegrouptext = movegrouptext.Replace(chGroup.GroupText + "|", "");
					}
					else
					{
						movegroupname = movegroupname.Replace("|" + chGroup.Name, "");
						movegrouptext = movegrouptext.Replace("|" + chGroup.GroupText, "");
					}
				}
			}
		}
		/// <summary>
		/// The selection strings are cleared afterwards because the moved groups no longer exist in
		/// the right panel.
		/// </summary>
		private void Movegroup_Click(object sender, EventArgs e)
		{
			MoveChooseGroup(movegroupname, movegrouptext);
			movegroupname = "";
			movegrouptext = "";
		}
		/// <summary>
		/// Returns every channel of the '|'-separated groups to the left panel, rebuilds that panel
		/// in sorted order, then deletes the groups from the right panel. Channel names and texts
		/// must have matching counts per group, because they are paired by index.
		/// </summary>
		void MoveChooseGroup(string moveGN, string moveGT)
		{
			if (moveGN == "")
			{
				return;
			}
			List<String> list = new List<string>();
			String[] groupnames = moveGN.Split('|');
			String[] grouptexts = moveGT.Split('|');
			for (int i = 0; i < groupnames.Length; i++)
			{
				String[] cNames = groupnames[i].Split(',');
				String[] cTexts = grouptexts[i].Split(',');
				for (int j = 0; j < cNames.Length; j++)
				{
					ChannelSel chanSel = new ChannelSel();
					chanSel.Name = cNames[j];
					chanSel.ChanText = cTexts[j];
					chanSel.ChanBackColor = initColor;
					autoSortPanelLeft.Controls.Add(chanSel);
				}
			}
			// Snapshots name, text and colour of every left item, so the panel can be cleared and
			// rebuilt without losing selections.
			String[] Names = new String[autoSortPanelLeft.Controls.Count];
			String[] Texts = new String[autoSortPanelLeft.Controls.Count];
			Color[] colors = new Color[autoSortPanelLeft.Controls.Count];
			for (int i = 0; i < autoSortPanelLeft.Controls.Count; i++)
			{
				ChannelSel chGroup = autoSortPanelLeft.Controls[i] as ChannelSel;
				Names[i] = chGroup.Name;
				Texts[i] = chGroup.ChanText;
				colors[i] = chGroup.ChanBackColor;
			}
			// Sorting is by string order of the names, not by channel number, so "OUT10" sorts
			// before "OUT2".
			list = Names.ToList();
			list.Sort();
			autoSortPanelLeft.Controls.Clear();
			for (int i = 0; i < list.Count; i++)
			{
				for (int j = 0; j < Names.Count(); j++)
				{
					if (list[i] == Names[j])
					{
						// Every rebuilt item gets the click handler; the items created in the
						// first loop above had none.
						ChannelSel chanSel = new ChannelSel();
						chanSel.ChanBackColor = seleColor;
						chanSel.Name = Names[j];
						chanSel.ChanText = Texts[j];
						chanSel.ChanBackColor = colors[j];
						chanSel.ChooseChan_Click += new EventHandler(chanSel_ChooseChan_Click);
						autoSortPanelLeft.Controls.Add(chanSel);
					}
				}
			}
			// Groups are found by control Name, which equals the group's channel list, so the name
			// must not have changed since it was selected.
			for (int i = 0; i < groupnames.Length; i++)
			{
				autoSortPanelRight.Controls.Remove(autoSortPanelRight.Controls[groupnames[i]]);
			}
			return;
		}
		/// <summary>
		/// Dissolves one group via its cancel button. If the group was selected, it is also dropped
		/// from the move selection using the same three separator cases.
		/// </summary>
		void chanGroup_CancelGroup_Click(object sender, EventArgs e)
		{
			ChannelGroup chGroup = sender as ChannelGroup;
			MoveChooseGroup(chGroup.Name, chGroup.GroupText);
			if (chGroup.GroupBackColor == seleColor)
			{
				if (movegroupname.IndexOf("|") < 0)
				{
					movegroupname = movegroupname.Replace(chGroup.Name, "");
					movegrouptext = movegrouptext.Replace(chGroup.GroupText, "");
				}
				else
				{
					if (movegroupname.IndexOf(chGroup.Name + "|") == 0)
					{
						movegroupname = movegroupname.Replace(chGroup.Name + "|", "");
						movegrouptext = movegrouptext.Replace(chGroup.GroupText + "|", "");
					}
					else
					{
						movegroupname = movegroupname.Replace("|" + chGroup.Name, "");
						movegrouptext = movegrouptext.Replace("|" + chGroup.GroupText, "");
					}
				}
			}
		}
		/// <summary>
		/// Creates a group from the selected left channels once the link-parameter dialog returns
		/// Yes with a non-empty parameter.
		/// </summary>
		private void Addgruop_Click(object sender, EventArgs e)
		{
			if (addgroupname == "")
			{
				return;
			}
			// A comma means at least two channels are selected; a single channel only produces
			// warning M0063.
			if (addgroupname.IndexOf(',') < 0)
			{
				AppCommon.ShowWarning("M0063");
				return;
			}
			using (LinkParamForm frm = new LinkParamForm())
			{
				frm.ChanType = this.ChanType;
				frm.DevRow = DevRow;
				frm.OpenStyle = "newgroup";
				frm.ShowDialog();
				if (frm.DialogResult != DialogResult.Yes)
				{
					return;
				}
				if (frm.Linkpara == "")
				{
					return;
				}
				// Concatenates the existing colour flags and picks the first odd value 2i+1 that
				// does not occur in that text. With flags 3 and 5, the text is "35"; 3 and 5 are
				// found, so 7 is chosen. The upper bound of i comes from outputnum even for
				// inputs.
				String colorkeys = "";
				int newcolor = 0;
				for (int i = 0; i < autoSortPanelRight.Controls.Count; i++)
				{
					ChannelGroup chanGroup = autoSortPanelRight.Controls[i] as ChannelGroup;
					int colorkey = chanGroup.ColorFlag;
					colorkeys = colorkeys + colorkey;
				}
				for (int i = 1; i <= Convert.ToInt32(DevRow["outputnum"].ToString()); i++)
				{
					if (colorkeys.IndexOf(((i) * 2 + 1).ToString()) < 0)
					{
						newcolor = (i) * 2 + 1;
						break;
					}
				}
				// If no candidate colour is free, the dialog result is discarded and no group is
				// made.
				if (newcolor == 0)
				{
					return;
				}
				ChannelGroup chanGroup1 = new ChannelGroup();
				chanGroup1.GroupBackColor = initColor;
				chanGroup1.Name = addgroupname;
				chanGroup1.GroupText = addgrouptext;
				chanGroup1.ColorFlag = newcolor;
				chanGroup1.Linkpara = frm.Linkpara;
				chanGroup1.CancelBackColor = ControlMess.ColorList[newcolor];
				chanGroup1.ChooseGroup_Click += new EventHandler(chanGroup_ChooseGroup_Click);
				chanGroup1.CancelGroup_Click += new EventHandler(chanGroup_CancelGroup_Click);
				chanGroup1.ContextClick += new EventHandler(chanGroup_ContextClick);
				autoSortPanelRight.Controls.Add(chanGroup1);
				InitColorLockImage(chanGroup1);
				// The grouped channels leave the left panel by name, and the add selection is
				// reset.
				String[] AddChanName = addgroupname.Split(',');
				for (int i = 0; i < AddChanName.Length; i++)
				{
					autoSortPanelLeft.Controls.Remove(autoSortPanelLeft.Controls[AddChanName[i]]);
				}
				addgroupname = "";
				addgrouptext = "";
			}
			return;
		}
		/// <summary>
		/// Records the group under the cursor and opens the context menu just below it.
		/// </summary>
		void chanGroup_ContextClick(object sender, EventArgs e)
		{
			ChannelGroup chGroup = sender as ChannelGroup;
			curChanName = chGroup.Name;
			ContextGroup.Show(chGroup, new Point(0, 35));
		}
		/// <summary>
		/// Rebuilds the "add channel" submenu on hover, with one item for each channel currently in
		/// the left panel.
		/// </summary>
		private void AddChan_MouseEnter(object sender, EventArgs e)
		{
			AddChan.DropDownItems.Clear();
			for (int i = 0; i < autoSortPanelLeft.Controls.Count; i++)
			{
				ChannelSel chSel = autoSortPanelLeft.Controls[i] as ChannelSel;
				ToolStripMenuItem mtsmi = new ToolStripMenuItem();
				mtsmi.Name = chSel.Name;
				mtsmi.Text = chSel.ChanText;
				mtsmi.Click += new EventHandler(addtsmi_Click);
				AddChan.DropDownItems.Add(mtsmi);
			}
		}
		/// <summary>
		/// Rebuilds the "remove channel" submenu from the channels of the right-clicked group.
		/// </summary>
		void DelChan_MouseEnter(object sender, EventArgs e)
		{
			DelChan.DropDownItems.Clear();
			ChannelGroup chGroup = autoSortPanelRight.Controls[curChanName] as ChannelGroup;
			String[] names = chGroup.Name.Split(',');
			String[] texts = chGroup.GroupText.Split(',');
			for (int i = 0; i < names.Count(); i++)
			{
				ToolStripMenuItem mtsmi = new ToolStripMenuItem();
				mtsmi.Name = names[i];
				mtsmi.Text = texts[i];
				mtsmi.Click += new EventHandler(deltsmi_Click);
				this.DelChan.DropDownItems.Add(mtsmi);
			}
		}
		/// <summary>
		/// Removes one channel from the right-clicked group and returns it to the left panel.
		/// </summary>
		void deltsmi_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
			ChannelGroup chGroup = autoSortPanelRight.Controls[curChanName] as ChannelGroup;
			// With fewer than three channels, removing one would leave a single channel. After
			// confirmation M0062, the whole group is dissolved instead.
			if (chGroup.Name.Split(',').Length < 3)
			{
				if (AppCommon.ShowYesNoQuestion("M0062") != DialogResult.Yes)
				{
					return;
				}
				chanGroup_CancelGroup_Click(chGroup, e);
				return;
			}
			string rawname = chGroup.Name;
			string rawtext = chGroup.GroupText;
			if (chGroup.Name.IndexOf(tsmi.Name + ",") == 0)
			{
				chGroup.Name = chGroup.Name.Replace(tsmi.Name + ",", "");
				chGroup.GroupText = chGroup.GroupText.Replace(tsmi.Text + ",", "");
			}
			else
			{
				chGroup.Name = chGroup.Name.Replace("," + tsmi.Name, "");
				chGroup.GroupText = chGroup.GroupText.Replace("," + tsmi.Text, "");
			}
			// Moves only the removed channel back. No group in the right panel carries that name,
			// so the group removal step inside finds nothing to delete.
			MoveChooseGroup(tsmi.Name, tsmi.Text);
			// A selected group was renamed, so its old name and text are replaced in the move
			// selection.
			if (chGroup.GroupBackColor == seleColor)
			{
				movegroupname = movegroupname.Replace(rawname, chGroup.Name);
				movegrouptext = movegrouptext.Replace(rawtext, chGroup.GroupText);
			}
		}
		/// <summary>
		/// Moves a left channel into the right-clicked group by appending its name and text, then
		/// keeps both selection strings consistent.
		/// </summary>
		void addtsmi_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mtsmi = sender as ToolStripMenuItem;
			ChannelSel chSel = autoSortPanelLeft.Controls[mtsmi.Name] as ChannelSel;
			autoSortPanelLeft.Controls.Remove(chSel);

			ChannelGroup chGroup = autoSortPanelRight.Controls[curChanName] as ChannelGroup;
			string rawname = chGroup.Name;
			string rawtext = chGroup.GroupText;
			chGroup.Name = chGroup.Name + "," + chSel.Name;
			chGroup.GroupText = chGroup.GroupText + "," + chSel.ChanText;
			if (chGroup.GroupBackColor == seleColor)
			{
				movegroupname = movegroupname.Replace(rawname, chGroup.Name);
				movegrouptext = movegrouptext.Replace(rawtext, chGroup.GroupText);
			}
			// If the moved channel was selected for a new group, it is removed from the add
			// selection with the usual separator cases.
			if (chSel.ChanBackColor == seleColor)
			{
				if (addgroupname.IndexOf(',') < 0)
				{
					addgroupname = addgroupname.Replace(chSel.Name, "");
					addgrouptext = addgrouptext.Replace(chSel.ChanText, "");
				}
				else
				{
					if (addgroupname.IndexOf(chSel.Name + ",") == 0)
					{
						addgroupname = addgroupname.Replace(chSel.Name + ",", "");
						addgrouptext = addgrouptext.Replace(chSel.ChanText + ",", "");
					}
					else
					{
						addgroupname = addgroupname.Replace("," + chSel.Name, "");
						addgrouptext = addgrouptext.Replace("," + chSel.ChanText, "");
					}
				}
			}
		}
		/// <summary>
		/// Opens the parameter dialog in edit mode and stores whatever Linkpara it holds
		/// afterwards, whatever the dialog result.
		/// </summary>
		private void ModChan_Click(object sender, EventArgs e)
		{
			ChannelGroup chGroup = autoSortPanelRight.Controls[curChanName] as ChannelGroup;
			LinkParamForm frm = new LinkParamForm();
			frm.Linkpara = chGroup.Linkpara;
			frm.ChanType = ChanType;
			frm.DevRow = DevRow;
			frm.OpenStyle = "oldgroup";
			frm.ShowDialog();
			chGroup.Linkpara = frm.Linkpara;
		}
		/// <summary>
		/// Writes the field matching ChanType, then closes with DialogResult.Yes so the caller can
		/// read DevRow and AddGroup.
		/// </summary>
		private void Confirm_Click(object sender, EventArgs e)
		{
			if (ChanType == "OUT")
			{
				ConfirmJointDebug("outgains");
			}
			if (ChanType == "IN")
			{
				ConfirmJointDebug("ingains");
			}
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}
		/// <summary>
		/// Rewrites the gains field as "names-flag-param" entries joined by '|' in right-panel
		/// order, then compares them with the previous value. A new entry counts as added unless it
		/// is identical to an old entry.
		/// </summary>
		void ConfirmJointDebug(string fieldStr)
		{
			String iogainsRaw = DevRow[fieldStr].ToString();
			DevRow[fieldStr] = "";
			for (int i = 0; i < autoSortPanelRight.Controls.Count; i++)
			{
				ChannelGroup chanGroup = autoSortPanelRight.Controls[i] as ChannelGroup;
				String iogainNew = chanGroup.Name + "-" + chanGroup.ColorFlag + "-" + chanGroup.Linkpara;
				if (DevRow[fieldStr].ToString() == "")
				{
					DevRow[fieldStr] = iogainNew;
				}
				else
				{
					DevRow[fieldStr] += "|" + iogainNew;
				}
			}
			// With no previous grouping, every group is new.
			if (iogainsRaw == "")
			{
				AddGroup = DevRow[fieldStr].ToString();
			}
			else
			{
				AddGroup = "";
				String[] oldgainsColors = iogainsRaw.Split('|');
				String[] oldgainsString = new String[oldgainsColors.Count()];
				String[] oldgainsKey = new String[oldgainsColors.Count()];
				String[] oldgainsIP = new String[oldgainsColors.Count()];
				for (int i = 0; i < oldgainsColors.Count(); i++)
				{
					oldgainsString[i] = oldgainsColors[i].Split('-')[0];
					oldgainsKey[i] = oldgainsColors[i].Split('-')[1];
					oldgainsIP[i] = oldgainsColors[i].Split('-')[2];
				}
				String[] newgainsColors = DevRow[fieldStr].ToString().Split('|');
				String[] newgainsString = new String[newgainsColors.Count()];
				String[] newgainsKey = new String[newgainsColors.Count()];
				String[] newgainsIP = new String[newgainsColors.Count()];
				// An empty right panel leaves AddGroup empty.
				if (newgainsColors[0] == "")
				{
					return;
				}
				for (int i = 0; i < newgainsColors.Count(); i++)
				{
					newgainsString[i] = newgainsColors[i].Split('-')[0];
					newgainsKey[i] = newgainsColors[i].Split('-')[1];
					newgainsIP[i] = newgainsColors[i].Split('-')[2];
				}
				// Example: old "OUT0,OUT1-3-a" and new "OUT0,OUT1-3-a|OUT2,OUT3-5-b" give AddGroup
				// "OUT2,OUT3-5-b". Changing only the parameter of the first entry would also list
				// it.
				for (int i = 0; i < newgainsString.Count(); i++)
				{
					int j = 0;
					for (; j < oldgainsString.Count(); j++)
					{
						if (newgainsColors[i] == oldgainsColors[j] && newgainsIP[i] == oldgainsIP[j])
						{
							break;
						}
					}
					if (j == oldgainsString.Count())
					{
						if (AddGroup == "")
						{
							AddGroup = newgainsString[i] + "-" + newgainsKey[i] + "-" + newgainsIP[i];
						}
						else
						{
							AddGroup += "|" + newgainsString[i] + "-" + newgainsKey[i] + "-" + newgainsIP[i];
						}
					}
				}
			}
		}
		/// <summary>
		/// Closes without writing back; DevRow keeps its values.
		/// </summary>
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion 

		#region Windows Form Designer generated code
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Frees the designer component container before the base form is disposed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelGroupForm));
			this.panelBox = new AppControl.MyPanel();
			this.Cancel = new AppControl.MyBaseButton();
			this.myPanelRight = new AppControl.MyPanel();
			this.autoSortPanelRight = new System.Windows.Forms.FlowLayoutPanel();
			this.myPanelLeft = new AppControl.MyPanel();
			this.autoSortPanelLeft = new System.Windows.Forms.FlowLayoutPanel();
			this.Confirm = new AppControl.MyBaseButton();
			this.Movegroup = new AppControl.MyBaseButton();
			this.Addgruop = new AppControl.MyBaseButton();
			this.ContextGroup = new AppControl.MyContextMenuStrip();
			this.AddChan = new System.Windows.Forms.ToolStripMenuItem();
			this.DelChan = new System.Windows.Forms.ToolStripMenuItem();
			this.ModChan = new System.Windows.Forms.ToolStripMenuItem();
			this.panelBox.SuspendLayout();
			this.myPanelRight.SuspendLayout();
			this.myPanelLeft.SuspendLayout();
			this.ContextGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBox
			// 
			this.panelBox.Border3DStyle = AppControl.MyPanel.BorderMode.Rectangle;
			this.panelBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
			this.panelBox.Controls.Add(this.Cancel);
			this.panelBox.Controls.Add(this.myPanelRight);
			this.panelBox.Controls.Add(this.myPanelLeft);
			this.panelBox.Controls.Add(this.Confirm);
			this.panelBox.Controls.Add(this.Movegroup);
			this.panelBox.Controls.Add(this.Addgruop);
			this.panelBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBox.Location = new System.Drawing.Point(10, 27);
			this.panelBox.MouseWheelScroll = true;
			this.panelBox.Name = "panelBox";
			this.panelBox.Padding = new System.Windows.Forms.Padding(2);
			this.panelBox.Size = new System.Drawing.Size(519, 403);
			this.panelBox.TabIndex = 0;
			// 
			// Cancel
			// 
			this.Cancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
			this.Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Cancel.Location = new System.Drawing.Point(269, 366);
			this.Cancel.Name = "Cancel";
			this.Cancel.RoundStyle = AppControl.RoundStyle.None;
			this.Cancel.ShowNice = true;
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 11;
			this.Cancel.Text = "Close";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// myPanelRight
			// 
			this.myPanelRight.BackColor = System.Drawing.SystemColors.Control;
			this.myPanelRight.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
			this.myPanelRight.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
			this.myPanelRight.Controls.Add(this.autoSortPanelRight);
			this.myPanelRight.Location = new System.Drawing.Point(292, 3);
			this.myPanelRight.MouseWheelScroll = true;
			this.myPanelRight.Name = "myPanelRight";
			this.myPanelRight.Padding = new System.Windows.Forms.Padding(2);
			this.myPanelRight.Size = new System.Drawing.Size(222, 350);
			this.myPanelRight.TabIndex = 10;
			// 
			// autoSortPanelRight
			// 
			this.autoSortPanelRight.BackColor = System.Drawing.Color.White;
			this.autoSortPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.autoSortPanelRight.Location = new System.Drawing.Point(3, 3);
			this.autoSortPanelRight.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
			this.autoSortPanelRight.Name = "autoSortPanelRight";
			this.autoSortPanelRight.Padding = new System.Windows.Forms.Padding(9, 5, 5, 5);
			this.autoSortPanelRight.Size = new System.Drawing.Size(215, 343);
			this.autoSortPanelRight.TabIndex = 0;
			// 
			// myPanelLeft
			// 
			this.myPanelLeft.BackColor = System.Drawing.SystemColors.Control;
			this.myPanelLeft.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
			this.myPanelLeft.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
			this.myPanelLeft.Controls.Add(this.autoSortPanelLeft);
			this.myPanelLeft.Location = new System.Drawing.Point(0, 3);
			this.myPanelLeft.MouseWheelScroll = true;
			this.myPanelLeft.Name = "myPanelLeft";
			this.myPanelLeft.Padding = new System.Windows.Forms.Padding(2);
			this.myPanelLeft.Size = new System.Drawing.Size(222, 350);
			this.myPanelLeft.TabIndex = 9;
			// 
			// autoSortPanelLeft
			// 
			this.autoSortPanelLeft.BackColor = System.Drawing.Color.White;
			this.autoSortPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.autoSortPanelLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.autoSortPanelLeft.Location = new System.Drawing.Point(3, 3);
			this.autoSortPanelLeft.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
			this.autoSortPanelLeft.Name = "autoSortPanelLeft";
			this.autoSortPanelLeft.Padding = new System.Windows.Forms.Padding(24, 8, 5, 5);
			this.autoSortPanelLeft.Size = new System.Drawing.Size(215, 343);
			this.autoSortPanelLeft.TabIndex = 0;
			// 
			// Confirm
			// 
			this.Confirm.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
			this.Confirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Confirm.Location = new System.Drawing.Point(167, 366);
			this.Confirm.Name = "Confirm";
			this.Confirm.RoundStyle = AppControl.RoundStyle.None;
			this.Confirm.ShowNice = true;
			this.Confirm.Size = new System.Drawing.Size(75, 23);
			this.Confirm.TabIndex = 8;
			this.Confirm.Text = "OK";
			this.Confirm.UseVisualStyleBackColor = true;
			this.Confirm.Click += new System.EventHandler(this.Confirm_Click);
			// 
			// Movegroup
			// 
			this.Movegroup.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
			this.Movegroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Movegroup.Location = new System.Drawing.Point(227, 184);
			this.Movegroup.Name = "Movegroup";
			this.Movegroup.RoundStyle = AppControl.RoundStyle.None;
			this.Movegroup.ShowNice = true;
			this.Movegroup.Size = new System.Drawing.Size(60, 23);
			this.Movegroup.TabIndex = 7;
			this.Movegroup.Text = "<<";
			this.Movegroup.UseVisualStyleBackColor = true;
			this.Movegroup.Click += new System.EventHandler(this.Movegroup_Click);
			// 
			// Addgruop
			// 
			this.Addgruop.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
			this.Addgruop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Addgruop.Location = new System.Drawing.Point(227, 155);
			this.Addgruop.Name = "Addgruop";
			this.Addgruop.RoundStyle = AppControl.RoundStyle.None;
			this.Addgruop.ShowNice = true;
			this.Addgruop.Size = new System.Drawing.Size(60, 23);
			this.Addgruop.TabIndex = 6;
			this.Addgruop.Text = ">>";
			this.Addgruop.UseVisualStyleBackColor = true;
			this.Addgruop.Click += new System.EventHandler(this.Addgruop_Click);
			// 
			// ContextGroup
			// 
			this.ContextGroup.Arrow = System.Drawing.Color.Black;
			this.ContextGroup.Back = System.Drawing.Color.White;
			this.ContextGroup.BackRadius = 4;
			this.ContextGroup.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
			this.ContextGroup.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.ContextGroup.Fore = System.Drawing.Color.Black;
			this.ContextGroup.HoverFore = System.Drawing.Color.White;
			this.ContextGroup.ItemAnamorphosis = true;
			this.ContextGroup.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextGroup.ItemBorderShow = true;
			this.ContextGroup.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextGroup.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextGroup.ItemRadius = 4;
			this.ContextGroup.ItemRadiusStyle = AppControl.RoundStyle.None;
			this.ContextGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddChan,
            this.DelChan,
            this.ModChan});
			this.ContextGroup.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.ContextGroup.Name = "ContextGroup";
			this.ContextGroup.RadiusStyle = AppControl.RoundStyle.All;
			this.ContextGroup.Size = new System.Drawing.Size(216, 70);
			this.ContextGroup.TitleAnamorphosis = true;
			this.ContextGroup.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.ContextGroup.TitleRadius = 4;
			this.ContextGroup.TitleRadiusStyle = AppControl.RoundStyle.All;
			// 
			// AddChan
			// 
			this.AddChan.Name = "AddChan";
			this.AddChan.Size = new System.Drawing.Size(215, 22);
			this.AddChan.Text = "Add Channel";
			this.AddChan.MouseEnter += new System.EventHandler(this.AddChan_MouseEnter);
			// 
			// DelChan
			// 
			this.DelChan.Name = "DelChan";
			this.DelChan.Size = new System.Drawing.Size(215, 22);
			this.DelChan.Text = "Remove Channel";
			this.DelChan.MouseEnter += new System.EventHandler(this.DelChan_MouseEnter);
			// 
			// ModChan
			// 
			this.ModChan.Name = "ModChan";
			this.ModChan.Size = new System.Drawing.Size(215, 22);
			this.ModChan.Text = "Modify Group Message";
			this.ModChan.Click += new System.EventHandler(this.ModChan_Click);
			// 
			// ChannelGroupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderWidth = 8;
			this.CaptionHeight = 25;
			this.ClientSize = new System.Drawing.Size(539, 440);
			this.Controls.Add(this.panelBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChannelGroupForm";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ChannelGroupForm";
			this.Load += new System.EventHandler(this.ChannelGroupForm_Load);
			this.panelBox.ResumeLayout(false);
			this.myPanelRight.ResumeLayout(false);
			this.myPanelLeft.ResumeLayout(false);
			this.ContextGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// The left FlowLayoutPanel holds only ChannelSel items and the right one only ChannelGroup
		/// items. Handlers cast the controls to these types and look them up by control Name.
		/// </summary>
		AppControl.MyPanel panelBox;
		private System.Windows.Forms.FlowLayoutPanel autoSortPanelRight;
		private AppControl.MyBaseButton Confirm;
		private AppControl.MyBaseButton Movegroup;
		private AppControl.MyBaseButton Addgruop;
		private System.Windows.Forms.FlowLayoutPanel autoSortPanelLeft;
		private AppControl.MyPanel myPanelLeft;
		private AppControl.MyPanel myPanelRight;
		private AppControl.MyBaseButton Cancel;
		private AppControl.MyContextMenuStrip ContextGroup;
		private System.Windows.Forms.ToolStripMenuItem AddChan;
		private System.Windows.Forms.ToolStripMenuItem ModChan;
		private System.Windows.Forms.ToolStripMenuItem DelChan;
		#endregion
	}
}
