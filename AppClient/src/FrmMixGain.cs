/*
 * Edits the gain and phase of one mixer route, reading the DevMess model from the row's "mess"
 * column and parameter limits from its "defdt" table. On load the bar takes its range from the
 * definitions, and its value, phase and title from the model. Every handler writes the bar's state
 * into the route's mixer entry and marks settings unsaved. Value changes enable the timer so a
 * frame follows after a delay, while mouse-up, focus loss and phase clicks build one at once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevOperate;
using AppControl;

namespace AppClient
{
    public partial class FrmMixGain : Win8Form
    {
        DataRow _dr = null;
        /// <summary>
        /// Route key used both to index MixerList and, split on '-', to look up input and output
        /// names.
        /// </summary>
        string _route;

        /// <param name="route">In0-Out0,...</param>
        public FrmMixGain(DataRow dr,string route)
        {
            _dr = dr;
            _route = route;

            InitializeComponent();

            this.tb_MixGain.TitleBoxColor = AppControl.ControlMess.AppColor;

            this.tb_MixGain.ValueChanged += new EventHandler(tb_MixGain_ValueChanged);
            this.tb_MixGain.BarMouseUp += new MouseEventHandler(tb_MixGain_BarMouseUp);
            this.tb_MixGain.LostFocus += new EventHandler(tb_MixGain_LostFocus);

            // Elapsed runs on the form's thread because the designer sets SynchronizingObject to
            // this form.
            this.tm.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Elapsed);
            this.tm.AutoReset = true;
        }

        private void FrmMixGain_Load(object sender, EventArgs e)
        {
            DevMess devmess = _dr["mess"] as DevMess;
            DataTable defdt = _dr["defdt"] as DataTable;
            DataRow[] drs = defdt.Select("module='MIXER' and parmname='Gain'");
            // With no matching definition row, the designer's range of -40 to 6 with step 1 stays.
            if (drs.Length > 0)
            {
                tb_MixGain.MaxValue = float.Parse(drs[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                tb_MixGain.MinValue = float.Parse(drs[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                tb_MixGain.SmallChange = float.Parse(drs[0]["step"].ToString(), CSysMess.dbCultureInfo);
            }
            tb_MixGain.Value = devmess.MixerList[_route].Mixer.Gain;
            tb_MixGain.PhaseValue = devmess.MixerList[_route].Mixer.Phase;
            // For "In0-Out2", routesep is {"In0", "Out2"}, so the title joins that input's name
            // and that output's name.
            string[] routesep = _route.Split(new char[] { '-' });
            tb_MixGain.Text = devmess.InputNames[routesep[0]] + "-" + devmess.OutputNames[routesep[1]];
        }

        void tb_MixGain_ValueChanged(object sender, EventArgs e)
        {
            CSysMess.Saved = false;
            DevMess devmess = _dr["mess"] as DevMess;
            devmess.MixerList[_route].Mixer.Gain = tb_MixGain.Value;
            // Frames are sent from the timer rather than on every value step.
            this.tm.Enabled = true;
        }

        void tb_MixGain_BarMouseUp(object sender, MouseEventArgs e)
        {
            CSysMess.Saved = false;
            DevMess devmess = _dr["mess"] as DevMess;
            devmess.MixerList[_route].Mixer.Gain = tb_MixGain.Value;
            FrameBuild.BuildFrame(_dr, devmess.MixerList[_route], CFunIndex.功能区域5, true);
        }

        void tb_MixGain_LostFocus(object sender, EventArgs e)
        {
            CSysMess.Saved = false;
            DevMess devmess = _dr["mess"] as DevMess;
            devmess.MixerList[_route].Mixer.Gain = tb_MixGain.Value;
            FrameBuild.BuildFrame(_dr, devmess.MixerList[_route], CFunIndex.功能区域5, true);
        }

        private void tb_MixGain_InvertButtonClick(object sender, EventArgs e)
        {
            CSysMess.Saved = false;
            DevMess devmess = _dr["mess"] as DevMess;
            devmess.MixerList[_route].Mixer.Phase = tb_MixGain.PhaseValue;
            FrameBuild.BuildFrame(_dr, devmess.MixerList[_route], CFunIndex.功能区域5, false);
        }

        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disabled first so the auto-resetting timer fires once per enable.
            tm.Enabled = false;
            DevMess devmess = _dr["mess"] as DevMess;
            FrameBuild.BuildFrame(_dr, devmess.MixerList[_route], CFunIndex.功能区域5, false);
        }
    }
}
