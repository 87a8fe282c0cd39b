/*
 * Keeps a numeric entry box and a slider showing the same gain by scaling linearly between the
 * entry's MinValue..MaxValue range and the slider's Minimum..Maximum range. A change in either
 * control runs its handler, which writes the scaled value into the other control and raises the
 * public ValueChanged. The shared mod flag stops that write-back from running the second handler.
 * The Value setter goes through the entry's handler with null arguments, so changes made by code
 * move the slider without raising the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// A gain control that keeps an up-down entry and a slider in step and reports each change once
    /// through ValueChanged.
    /// </summary>
    public class AutoMixSwitch : UserControl
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private AppControl.MyUpDownText myUpDownText1;
        private AppControl.MyLable myLable1;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts true so the first change from either control gets through, and each handler sets
        /// it back to true when it ends.
        /// </summary>
        bool mod = true;
        /// <summary>
        /// Sent with EventArgs.Empty, so listeners read the new number from Value.
        /// </summary>
        public event EventHandler ValueChanged;
        public AutoMixSwitch()
        {
            InitializeComponent();
            // These subscriptions need the child controls that InitializeComponent creates, so
            // they must come after it.
            myUpDownText1.ValueChanged += new EventHandler(myUpDownText1_ValueChanged);
            trackBar1.ValueChanged += new EventHandler(trackBar1_ValueChanged); 
            trackBar1.MouseWheel += new MouseEventHandler(TrackBar1_MouseWheel);
            this.MouseWheel += new MouseEventHandler(AutoMixSwitch_MouseWheel);
        }

        private void AutoMixSwitch_MouseWheel(object sender, MouseEventArgs e)
        {
           
        }

        private void TrackBar1_MouseWheel(object sender, MouseEventArgs e)
        {
           
        }

        public string LabelText
        {
            get { return myLable1.Text; }
            set { myLable1.Text = value; }
        }

        /// <summary>
        /// Unit and Uint read and write the same property of the entry box.
        /// </summary>
        public string Unit
        {
            set { myUpDownText1.Unit = value; }
            get { return myUpDownText1.Unit; }
        }

        public float Increment
        {
            set { myUpDownText1.Increment = value; }
            get { return myUpDownText1.Increment; }
        }

        public int Places
        {
            set { myUpDownText1.Places = value; }
            get { return myUpDownText1.Places; }
        }

        /// <summary>
        /// MinValue and MaxValue also set the span that both handlers scale by, so changing them
        /// changes where a given Value puts the slider.
        /// </summary>
        public float MinValue
        {
            set { myUpDownText1.MinValue = value; }
            get { return myUpDownText1.MinValue; }
        }

        public float MaxValue
        {
            set { myUpDownText1.MaxValue = value; }
            get { return myUpDownText1.MaxValue; }
        }

        /// <summary>
        /// With the default 0..100 slider and -60..100 entry range, one slider step is 1.6 units.
        /// </summary>
        public int TrackMinValue
        {
            set { trackBar1.Minimum = value; }
            get { return trackBar1.Minimum; }
        }

        public int TrackMaxValue
        {
            set { trackBar1.Maximum = value; }
            get { return trackBar1.Maximum; }
        }

        public string Uint
        {
            set 
            {
                myUpDownText1.Unit = value; 
            }
            get { return myUpDownText1.Unit; }
        }
        public float Value
        {
            set 
            {
                myUpDownText1.Value = value;
                // Calls the handler directly so the slider follows. The null EventArgs marks a value
                // set by code, which raises no ValueChanged.
                myUpDownText1_ValueChanged(myUpDownText1, null);
            }
            get { return myUpDownText1.Value; }
        }
        void myUpDownText1_ValueChanged(object sender, EventArgs e)
        {
           
            // The mod flag is a re-entrancy guard. Setting one control here raises the other's
            // ValueChanged, which returns early while mod is false, so the two never echo each
            // other and ValueChanged fires once per change.
            if (!mod)
                return;
            mod = false;        
            // Maps the value onto the slider's range, 0..100 with trackBar1's designer settings. For
            // example, with MinValue -60, MaxValue 100 and Value 0: (0 + 60) / 160 * 100 = 37.5,
            // truncated to 37.
            trackBar1.Value = trackBar1.Minimum + (int)((myUpDownText1.Value - myUpDownText1.MinValue) / Math.Abs(myUpDownText1.MaxValue - myUpDownText1.MinValue) * (trackBar1.Maximum - trackBar1.Minimum));
            if (ValueChanged != null && e != null)
                ValueChanged(this, EventArgs.Empty);
            mod = true;
        }

        void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            if (!mod)
                return;
            mod = false;
            // This is the inverse mapping, and a round trip is not exact. Slider 37 gives -60 + 37
            // * 160 / 100 = -0.8, not 0.
            myUpDownText1.Value = myUpDownText1.MinValue + (trackBar1.Value - trackBar1.Minimum) * Math.Abs(myUpDownText1.MaxValue - myUpDownText1.MinValue) / (float)(trackBar1.Maximum - trackBar1.Minimum);
            // This handler has no null-argument case, so every slider move that passes the guard
            // raises ValueChanged.
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
            mod = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Splits a 156 by 40 control horizontally. A fixed 25-pixel top panel holds the label
        /// docked left, with the entry box filling the rest. The bottom panel holds the slider
        /// without tick marks. The entry defaults to -60..100, step 0.1, no decimal places and
        /// value 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoMixSwitch));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.myUpDownText1 = new AppControl.MyUpDownText();
            this.myLable1 = new AppControl.MyLable();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.myUpDownText1);
            this.splitContainer1.Panel1.Controls.Add(this.myLable1);
            this.splitContainer1.Panel1MinSize = 10;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.trackBar1);
            this.splitContainer1.Panel2MinSize = 10;
            this.splitContainer1.Size = new System.Drawing.Size(156, 40);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // myUpDownText1
            // 
            this.myUpDownText1.BackColor = System.Drawing.Color.Transparent;
            this.myUpDownText1.BorderImage = ((System.Drawing.Image)(resources.GetObject("myUpDownText1.BorderImage")));
            this.myUpDownText1.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("myUpDownText1.DisableBorderImage")));
            this.myUpDownText1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myUpDownText1.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("myUpDownText1.EnableBorderImage")));
            this.myUpDownText1.Font = new System.Drawing.Font("宋体", 9F);
            this.myUpDownText1.Increment = 0.1F;
            this.myUpDownText1.Location = new System.Drawing.Point(79, 0);
            this.myUpDownText1.MaxValue = 100F;
            this.myUpDownText1.MinValue = -60F;
            this.myUpDownText1.Name = "myUpDownText1";
            this.myUpDownText1.Places = 0;
            this.myUpDownText1.ReadOnly = false;
            this.myUpDownText1.ShowDownButton = false;
            this.myUpDownText1.Size = new System.Drawing.Size(77, 24);
            this.myUpDownText1.TabIndex = 1;
            this.myUpDownText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.myUpDownText1.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.myUpDownText1.Value = 0F;
            // 
            // myLable1
            // 
            this.myLable1.Dock = System.Windows.Forms.DockStyle.Left;
            this.myLable1.Font = new System.Drawing.Font("宋体", 9F);
            this.myLable1.Location = new System.Drawing.Point(0, 0);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(79, 25);
            this.myLable1.TabIndex = 0;
            this.myLable1.Text = "增益";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            // 
            // trackBar1
            // 
            this.trackBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar1.Location = new System.Drawing.Point(0, 0);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(156, 14);
            this.trackBar1.TabIndex = 0;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // AutoMixSwitch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitContainer1);
            this.Name = "AutoMixSwitch";
            this.Size = new System.Drawing.Size(156, 40);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
