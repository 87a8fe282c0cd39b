/*
 * Builds a routing panel for one device row and writes the user's route edits back to it. On load
 * it reads the row's "mess" object and creates one routing control per output, listing that
 * output's unmuted mixer entries. It then stacks the controls centered in the panel and puts a
 * heading label above them. Button clicks only record a pending mute value per "input-output" key.
 * SetRoute later applies the changed values to the mixer list and calls DevHelper.InitlRoute on
 * the row. DevRow must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AppClient
{
    public partial class FrmRoutea : Form
    {
        private DataRow _dr = null;
        /// <summary>
        /// Pending edits keyed "input-output", valued with the mute byte to apply; a later click on
        /// the same key overwrites the earlier value.
        /// </summary>
        private Dictionary<string, byte> routelist = new Dictionary<string, byte>();
        public FrmRoutea()
        {
            InitializeComponent();
        }
        public DataRow DevRow
        {
            set
            {
                this._dr = value;
            }
            get
            {
                return this._dr;
            }
        }

        private void FrmRoutea_Load(object sender, EventArgs e)
        {
            this.Initial();
        }

        private void Initial()
        {
            int w = this.Width;
            this.pnl_Route.Controls.Clear();
            DevOperate.DevMess clcontrol = _dr["mess"] as DevOperate.DevMess;
            foreach (string clname in clcontrol.OutputNames.Keys)
            {
                AppControl.RoutingControl inst = new AppControl.RoutingControl();
                inst.OutputName = clname;
                inst.Name = clname;
                inst.InputNum = clcontrol.InputNum;
                inst.OutPutText = clcontrol.OutputNames[clname] + " =";
                List<string> inputs = new List<string>();
                foreach (string aname in clcontrol.MixerList.Keys)
                {
                    // Mixer keys end in "-" plus the output name, so this ordinal suffix test
                    // keeps only entries for the current output.
                    if (!aname.EndsWith("-" + clname, StringComparison.Ordinal)) continue;
                    // A mute of 0 means the input is routed, so only those start out listed as
                    // active.
                    if (clcontrol.MixerList[aname].Mixer.Mute == 0)
                    {
                        inputs.Add(aname);
                    }
                }
                inst.RouteList = inputs;
                inst.ButtonClick += new EventHandler(rc_ButtonClick);
                this.pnl_Route.Controls.Add(inst);
            }
            // Sizing comes from the first control, so at least one output is required and all
            // controls are treated as the same size.
            int ss = this.pnl_Route.Controls[0].Width;
            int ht = this.pnl_Route.Controls[0].Height;
            int x = (this.pnl_Route.Width - ss) / 2;
            // Centers the stack with 20 px gaps; e.g. panel height 392, control height 40, three
            // controls: (392 - 180 + 20) / 2 = 116.
            int y = (this.pnl_Route.Height - ((ht + 20) * this.pnl_Route.Controls.Count) + 20) / 2;
            for (int ii = 0; ii < this.pnl_Route.Controls.Count; ii++)
            {
                this.pnl_Route.Controls[ii].Location = new Point(x, y + (ht + 20) * ii);
            }
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.BackColor = Color.Transparent;
            lbl.Font = new Font(SystemFonts.DefaultFont.Name, 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl.ForeColor = Color.Black;
            lbl.ImeMode = ImeMode.NoControl;
            lbl.Location = new Point(322, 8);
            lbl.Name = "lbl";
            lbl.Size = new Size(88, 16);
            lbl.TabIndex = 9;
            String hzstr = AppCommon.GetText("C0017");
            if (clcontrol.InputNum < 3)
                lbl.Text = hzstr;
            else
                lbl.Text = "==== " + hzstr;
            // Shifts the label right by 18 px per input; e.g. 4 inputs puts it 35 + 90 + 72 + 40 =
            // 237 px right of the first control.
            if (clcontrol.InputNum > 1)
                lbl.Left = this.pnl_Route.Controls[0].Left + 35 + 90 + clcontrol.InputNum * 18 + 40;
            else
                lbl.Left = this.pnl_Route.Controls[0].Left + 35 + 90 + 40;
            lbl.Top = y - (int)(lbl.Height * 1.5);
            this.pnl_Route.Controls.Add(lbl);
        }

        void rc_ButtonClick(object sender, EventArgs e)
        {
            DevOperate.DevMess devm = _dr["mess"] as DevOperate.DevMess;
            // Any click flags the system state as unsaved, even before SetRoute runs.
            DevOperate.CSysMess.Saved = false;
            AppControl.RoutingControl rcl = sender as AppControl.RoutingControl;
            AppControl.ButtonItem btn = rcl.ButtonList.SelectedItem;
            string sname = btn.Name + "-" + rcl.OutputName;
            byte value = 0;
            // A selected button records 0 (routed), and any other state records 1 (muted), which
            // matches the Mute == 0 rule used when building the list.
            if (btn.IsSelect)
                value = 0;
            else
                value = 1;
            if (!routelist.ContainsKey(sname))
            {
                routelist.Add(sname, value);
            }
            else
            {
                routelist[sname] = value;
            }
        }
        public void SetRoute()
        {
            DevOperate.DevMess devm = _dr["mess"] as DevOperate.DevMess;
            foreach (string str in routelist.Keys)
            {
                // Keys whose pending value already equals the current mute are skipped, so only
                // real changes are written.
                if (routelist[str] == devm.MixerList[str].Mixer.Mute) continue;
                devm.MixerList[str].Mixer.Mute = (byte)routelist[str];
            }
            DevOperate.DevHelper.InitlRoute(_dr);
        }
    }
}
