/*
 * Shows and edits the camera settings of the current device, held in the DevMess stored in
 * CSysMess.CurDevRow. The constructor fills eight input buttons, an on/off button and three
 * sliders from that object and from the device's parameter table. Clicks and slider moves change
 * the in-memory settings, then send a WRITE_CAMERA_SET frame through FrameBuild.BuildFrame. The
 * designer's timer asks for READ_CAMERA_STATUS on each tick. Replies come back through DataReceive
 * events and are applied on the UI thread, with the init flag stopping those slider updates from
 * being written back to the device.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using System.Drawing;
using DevOperate;

namespace AppClient
{
    public partial class FrmCamera : Win8Base
    {
        /// <summary>
        /// Handlers read _onColor and _offColor when they run, so a new value takes effect on the
        /// next click or received event, not on buttons already painted.
        /// </summary>
        public Color OnColor
        {
            get { return this._onColor; }
            set { this._onColor = value; }
        }
        public Color OffColor
        {
            get { return this._offColor; }
            set { this._offColor = value; }
        }
        Color _onColor = Color.FromArgb(0, 166, 82);
        Color _offColor = Color.Red;

        /// <summary>
        /// Indexed by a status bit: 0 picks the off image and 1 the on image, as filled in the
        /// constructor.
        /// </summary>
        Image[] ImageList = null;
        MyLable[] ChannelList = null;
        MyBaseButton[] ButtonList = null;
        /// <summary>
        /// False while slider values are set by code, so tb_Thrd_ValueChanged sends nothing until
        /// the user moves a slider.
        /// </summary>
        bool init = false;
        public FrmCamera()
        {
            this.InitializeComponent();
            
            this.ButtonList = new MyBaseButton[] { this.btnIn0, this.btnIn1, this.btnIn2, this.btnIn3, this.btnIn4, this.btnIn5, this.btnIn6, this.btnIn7 };
            this.ChannelList = new MyLable[] { this.lbl_In0, this.lbl_In1, this.lbl_In2, this.lbl_In3, this.lbl_In4, this.lbl_In5, this.lbl_In6, this.lbl_In7 };

            #region Load
            DataRow dr = CSysMess.CurDevRow;
            DevMess dm = dr["mess"] as DevMess;
            // Key order ties each input name to button i and bit i; the loop needs at most eight
            // names, and buttons past the key count keep their designer text and get no click
            // handler.
            string[] keys = dm.InputNames.Keys.ToArray();
            for (int i = 0; i < keys.Length; i++)
            {
                ButtonList[i].Text = dm.InputNames[keys[i]];

                ButtonList[i].BaseColor = (dm.CameraFunctionSet.CameraFuncSet.GetBit(i) == 1) ?
                    this._onColor : this._offColor;

                // The shared lambda reads the bit index back from Tag rather than capturing the
                // loop variable.
                ButtonList[i].Tag = i;
                ButtonList[i].Click += (s, e) =>
                {
                    MyBaseButton bm = s as MyBaseButton;
                    int index = (int)(bm.Tag);
                    // Math.Abs(bitval - 1) flips the bit: 1 gives 0, and 0 gives |-1| = 1.
                    byte bitval = dm.CameraFunctionSet.CameraFuncSet.GetBit(index);
                    // SetBit's result is stored back into Valid_Channel, which holds the channel
                    // mask.
                    dm.CameraFunctionSet.CameraFuncSet.Valid_Channel = 
                        dm.CameraFunctionSet.CameraFuncSet.SetBit(index, (byte)Math.Abs(bitval - 1));
                    FrameBuild.BuildFrame(dr, dm.CameraFunctionSet, CFunIndex.WRITE_CAMERA_SET);
                    // The color is read back from the model after the frame is built, so the
                    // button shows the value that was sent.
                    bm.BaseColor = (dm.CameraFunctionSet.CameraFuncSet.GetBit(index) == 1) ? this._onColor : this._offColor;
                };
            }

            // Same flip as the input buttons, applied to OnOff, with caption C0103 for on and
            // C0107 for off.
            btnOnOff.Click += (s, e) =>
            {
                byte onoff = dm.CameraFunctionSet.CameraFuncSet.OnOff;
                dm.CameraFunctionSet.CameraFuncSet.OnOff = (byte)Math.Abs(onoff - 1);
                FrameBuild.BuildFrame(dr, dm.CameraFunctionSet, CFunIndex.WRITE_CAMERA_SET);
                btnOnOff.BaseColor = (dm.CameraFunctionSet.CameraFuncSet.OnOff == 1) ? this._onColor : this._offColor;
                btnOnOff.Text = (dm.CameraFunctionSet.CameraFuncSet.OnOff == 1) ? AppCommon.GetText("C0103") :
                    AppCommon.GetText("C0107");
            };
            btnOnOff.BaseColor = (dm.CameraFunctionSet.CameraFuncSet.OnOff == 1) ? this._onColor : this._offColor;
            btnOnOff.Text = (dm.CameraFunctionSet.CameraFuncSet.OnOff == 1) ? AppCommon.GetText("C0103") :
                    AppCommon.GetText("C0107");

            ImageList = new Image[] { AppClient.Properties.Resources.off,
            AppClient.Properties.Resources.on };
            #endregion

            DataReceive.ReadCameraStatusEvent += new Action<string, ProCameraStatusRead>(DataReceive_ReadCameraEvent);
            DataReceive.ReadCameraSetEvent += new Action<string, ProCameraFunctionSet>(DataReceive_ReadCameraSetEvent);
            this.FormClosing += new FormClosingEventHandler(FrmCamera_FormClosing);
            // Each Select must match at least one CAMERA_FUN_SET row, since [0] is read without a
            // check; numbers are parsed with CSysMess.dbCultureInfo.
            DataTable defdt = dr["defdt"] as DataTable;
            var thrdRow = defdt.Select("module='CAMERA_FUN_SET' AND parmname='Thrd'");
            var attkRow = defdt.Select("module='CAMERA_FUN_SET' AND parmname='Attack'");
            var releRow = defdt.Select("module='CAMERA_FUN_SET' AND parmname='Release'");
            tb_Attack.MaxValue = float.Parse(attkRow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Attack.MinValue = float.Parse(attkRow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Attack.Unit = attkRow[0]["unit"] != DBNull.Value ? attkRow[0]["unit"].ToString() : "";
            tb_Attack.Value = (float)dm.CameraFunctionSet.CameraFuncSet.Attack;
            tb_Attack.SmallChange = float.Parse(attkRow[0]["step"].ToString(), CSysMess.dbCultureInfo);
            // Integer tick spacing from the range: min -60 and max 6 give 66 / 5 = 13.2, cast to
            // 13, and TickStep is then 13 / 5 = 2.
            tb_Attack.TickFrequency = (int)((tb_Attack.MaxValue - tb_Attack.MinValue) / 5f);
            tb_Attack.TickStep = tb_Attack.TickFrequency / 5;
            // Attack and Release show whole numbers, while Thrd keeps the designer's one decimal
            // place.
            tb_Attack.Places = 0;

            tb_Thrd.MaxValue = float.Parse(thrdRow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Thrd.MinValue = float.Parse(thrdRow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Thrd.Unit = thrdRow[0]["unit"] != DBNull.Value ? thrdRow[0]["unit"].ToString() : "";
            tb_Thrd.Value = (float)dm.CameraFunctionSet.CameraFuncSet.Thrd;
            tb_Thrd.SmallChange = float.Parse(thrdRow[0]["step"].ToString(), CSysMess.dbCultureInfo);
            tb_Thrd.TickFrequency = (int)((tb_Thrd.MaxValue - tb_Thrd.MinValue) / 5f);
            tb_Thrd.TickStep = tb_Thrd.TickFrequency / 5;

            tb_Release.MaxValue = float.Parse(releRow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Release.MinValue = float.Parse(releRow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Release.Unit = releRow[0]["unit"] != DBNull.Value ? releRow[0]["unit"].ToString() : "";
            tb_Release.Value = (float)dm.CameraFunctionSet.CameraFuncSet.Release;
            tb_Release.SmallChange = float.Parse(releRow[0]["step"].ToString(), CSysMess.dbCultureInfo);
            tb_Release.TickFrequency = (int)((tb_Release.MaxValue - tb_Release.MinValue) / 5f);
            tb_Release.TickStep = tb_Release.TickFrequency / 5;
            tb_Release.Places = 0;
            // Positions 1 to 8 name the matching input, 0 shows the C0108 text, and any other
            // value leaves the label unchanged; a position above the number of names would index
            // past keys.
            int pos = dm.CameraStatusRead.CameraStatusRead.Camera_Position;
            if (pos > 0 && pos <= 8)
            {
                myLable1.Text = dm.InputNames[keys[pos - 1]];
            }
            else if (pos == 0)
            {
                myLable1.Text = AppCommon.GetText("C0108");
            }
            // Set last so none of the slider assignments above send a frame.
            this.init = true;
        }
        //逻辑辑参数设置
        void DataReceive_ReadCameraSetEvent(string key, ProCameraFunctionSet set)
        {
            // Invoke runs the update on the UI thread and blocks the calling thread until it
            // finishes.
            this.Invoke(new Action(() =>
            {
                // The finally block restores init even if a setter throws, so later user edits are
                // still sent.
                this.init = false;
                try
                {
                    tb_Release.Value = (float)set.CameraFuncSet.Release;
                    tb_Thrd.Value = (float)set.CameraFuncSet.Thrd;
                    tb_Attack.Value = (float)set.CameraFuncSet.Attack;
                }
                finally
                {
                    this.init = true;
                }

                // Only colors are refreshed here; the on/off caption keeps whatever text it had
                // before.
                for (int i = 0; i < 8; i++)
                {
                    ButtonList[i].BaseColor = (set.CameraFuncSet.GetBit(i) == 1) ?
                        this._onColor : this._offColor;
                }

                btnOnOff.BaseColor = (set.CameraFuncSet.OnOff == 1) ? this._onColor : this._offColor;

            }));
           
        }
        void FrmCamera_FormClosing(object sender, EventArgs e)
        {
            // Detaching on close stops the form getting callbacks after it is gone; -= with a new
            // delegate still matches, because delegates compare by target and method.
            DataReceive.ReadCameraStatusEvent -= DataReceive_ReadCameraEvent;
            DataReceive.ReadCameraSetEvent -= new Action<string, ProCameraFunctionSet>(DataReceive_ReadCameraSetEvent);
        }
        //Camera状态回传
        void DataReceive_ReadCameraEvent(string key, ProCameraStatusRead status)
        {
            this.Invoke(new Action(() =>
            {
                for (int i = 0; i < 8; i++)
                {
                    // GetBit must return 0 or 1, because its result indexes the two-entry
                    // ImageList.
                    ChannelList[i].Image = ImageList[status.CameraStatusRead.GetBit(i)];
                }
                // Reads the device row again on each reply, so the label follows the current
                // device's input names.
                DataRow dr = CSysMess.CurDevRow;
                DevMess dm = dr["mess"] as DevMess;
                string[] keys = dm.InputNames.Keys.ToArray();
                int pos = status.CameraStatusRead.Camera_Position;
                if (pos > 0 && pos <= 8)
                {
                    myLable1.Text = dm.InputNames[keys[pos - 1]];
                }
                else if (pos == 0)
                {
                    myLable1.Text = AppCommon.GetText("C0108");
                }
            }));
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            DataRow dr = CSysMess.CurDevRow;
            DevMess dm = dr["mess"] as DevMess;
            // Runs on every timer tick (300 ms in the designer) and only requests status; the
            // reply arrives through ReadCameraStatusEvent.
            FrameBuild.BuildFrame(dr, dm.CameraStatusRead, CFunIndex.READ_CAMERA_STATUS);
        }

        /// <summary>
        /// All three sliders share this handler, and any one change rewrites all three values in a
        /// single frame.
        /// </summary>
        private void tb_Thrd_ValueChanged(object sender, EventArgs e)
        {
            if (init)
            {
                DataRow dr = CSysMess.CurDevRow;
            DevMess dm = dr["mess"] as DevMess;
            dm.CameraFunctionSet.CameraFuncSet.Thrd = tb_Thrd.Value;
            // The cast to uint drops the fraction, so an Attack of 12.7 is stored as 12.
            dm.CameraFunctionSet.CameraFuncSet.Attack = (uint)tb_Attack.Value;
            dm.CameraFunctionSet.CameraFuncSet.Release = (uint)tb_Release.Value;
            FrameBuild.BuildFrame(dr, dm.CameraFunctionSet, CFunIndex.WRITE_CAMERA_SET);
                
            }
        }
    }
}
