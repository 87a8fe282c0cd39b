/*
 * Provides one input strip of an auto-mix panel: a header label, a priority value edited through a
 * numeric text box and a track bar kept in step, and Auto and Mute toggle buttons. Any edit,
 * button click or focus in the strip marks it as the single selected strip. That selection is held
 * in a static field shared by every instance and announced through a static event. Value edits
 * raise PriorityChanged. Button clicks raise AutoChanged or MuteChanged after the state and colors
 * are updated, so handlers read the new Auto, Mute or Value.
 */
using DevOperate;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    public partial class AutoMixInControl : UserControl
    {
        /// <summary>
        /// Static, so one subscription hears selection changes from every instance; the sender is
        /// the newly selected control, or null when a header click clears the selection.
        /// </summary>
        public static event EventHandler SelectedAutoMixInChanged = null;
        public event EventHandler AutoChanged = null;
        public event EventHandler MuteChanged = null;
        public event EventHandler PriorityChanged=null;
        /// <summary>
        /// Callers clear the previous instance's Selected flag before replacing this, so at most
        /// one strip shows the selected colors.
        /// </summary>
        private static AutoMixInControl mSelectedAutoMixIn = null;
        public Color SelectedBorderColor { get; set; }
        public Color DefaultBorderColor { get; set; }

        public Color SelectedBackColor { get; set; }

        public Color DefaultBackColor { get; set; }

        public Color MuteButtonColor { get; set; }

        public Color AutoButtonColor { get; set; }

        public Color NotAutoButtonColor { get; set; }

        public Color MuteTextColor { get; set; }

        public Color NotAutoTextColor { get; set; }

        public Color AutoTextColor { get; set; }

        private bool mSelected = false;
        public bool Selected
        {
            get { return mSelected; }
            set
            {
                mSelected = value;
                this.mypanel.BackColor = value ? this.SelectedBackColor : this.DefaultBackColor;
                this.mypanel.BorderColor = value ? this.SelectedBorderColor : this.DefaultBorderColor;
            }
        }

        public ProAutoMix_In_Set AutoMixInSet { get; set; }

        private bool mAuto = true;
        /// <summary>
        /// Both flags start true, but the constructor never runs the Auto or Mute setters, so the
        /// buttons keep the designer's red look until a setter is called.
        /// </summary>
        private bool mMute = true;

        /// <summary>
        /// Drops every handler of the static event at once; instances cannot detach other
        /// subscribers, and the static event keeps them referenced after the controls are gone.
        /// </summary>
        public static void ClearEvent()
        {
            AutoMixInControl.SelectedAutoMixInChanged = null;
        }
        public static AutoMixInControl SelectedAutoMixIn
        {
            set
            {
                // The field is stored before the event fires, so handlers reading
                // SelectedAutoMixIn already see the new value.
                mSelectedAutoMixIn = value;

                if (SelectedAutoMixInChanged != null)
                {
                    SelectedAutoMixInChanged(mSelectedAutoMixIn, EventArgs.Empty);
                }
            }
            get { return mSelectedAutoMixIn; }
        }
        public string LabelText
        {
            get { return this.myLable1.Text; }
            set { this.myLable1.Text = value; }
        }

        public float MinValue
        {
            get { return this.myTextBox1.MinValue; }
            set { this.myTextBox1.MinValue = value; }
        }

        public float MaxValue
        {
            get { return this.myTextBox1.MaxValue; }
            set { this.myTextBox1.MaxValue = value; }
        }

        public int TrackMinValue
        {
            get { return this.trackBar1.Minimum; }
            set { this.trackBar1.Minimum = value; }
        }
        public int TrackMaxValue
        {
            get { return this.trackBar1.Maximum; }
            set { this.trackBar1.Maximum = value; }
        }

        public float Value
        {
            // Parses the displayed text rather than the box's Value; float.Parse uses the current
            // culture and throws FormatException if the text is not a number.
            get { return float.Parse(this.myTextBox1.Text); }
            set { myTextBox1.Value = value; }
        }

        public AutoMixInControl()
        {
            InitializeComponent();
            this.myTextBox1.ValueChanged += myTextBox1_ValueChanged;
            this.trackBar1.ValueChanged += this.trackBar1_ValueChanged;
            // These replace the designer's -60 to 0 range; MaxValue is set first so MinValue never
            // exceeds it between the two assignments.
            this.MaxValue = 100;
            this.MinValue = 0;
            MuteButtonColor = Color.Red;
            MuteTextColor = Color.White;
            DefaultBorderColor = this.mypanel.BorderColor;
            SelectedBackColor = Color.FromArgb(125, 255, 200);
            DefaultBackColor = BackColor;
            AutoTextColor = Color.White;
            NotAutoTextColor = Color.White;
            SelectedBorderColor= AutoButtonColor = Color.FromArgb(255, 0, 166, 82);
            NotAutoButtonColor = Color.Red;
            this.btnMute.Click += btnMute_Click;
            this.btnAuto.Click += btnAuto_Click;
            // Focusing the box selects the strip, so the track bar handlers select it indirectly
            // by moving focus here.
            this.myTextBox1.GotFocus += (s,e)=>SelectAutoMix();
        }
        void SelectAutoMix()
        {
            // Returning early keeps repeated focus or clicks from raising SelectedAutoMixInChanged
            // again. A control that AutoMixControl did not bind to an input is never selected.
            if (SelectedAutoMixIn == this || AutoMixInSet == null) return;
            if (SelectedAutoMixIn!=null) SelectedAutoMixIn.Selected=false;
         
             SelectedAutoMixIn=this;
            this.Selected=true;
        }

        void btnAuto_Click(object sender, EventArgs e)
        {
            this.Auto = !this.Auto;
            SelectAutoMix();
            if (AutoChanged != null)
                AutoChanged(this,EventArgs.Empty);
        }

        void btnMute_Click(object sender, EventArgs e)
        {
            this.Mute = !this.Mute;
            SelectAutoMix();
            if (this.MuteChanged != null)
                MuteChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Reentrancy guard shared by both value handlers: setting one control from the other
        /// raises the other's ValueChanged, which sees mod false and returns, so PriorityChanged
        /// fires once per edit.
        /// </summary>
        bool mod = true;

        private void myTextBox1_ValueChanged(object sender, EventArgs e)
        {
            if (!mod) return;
            mod = false;
            SelectAutoMix();
            // Maps the box value to a slider position; with MinValue 0 and MaxValue 100, a value
            // of 40 gives 100 * (40 / 100) = 40, and the int cast truncates 40.7 to 40.
            trackBar1.Value = (int)((MaxValue - MinValue) * (myTextBox1.Value / MaxValue));
            if (PriorityChanged != null)
                PriorityChanged(this, EventArgs.Empty);
            mod = true;
        }

        public bool Auto
        {
            get { return mAuto; }
            set
            {
                mAuto = value;
                Color textc = mAuto ? AutoTextColor : NotAutoTextColor;
                Color buttonc = mAuto ? AutoButtonColor : NotAutoButtonColor;
                btnAuto.BaseColor = buttonc;
                btnAuto.ForeColor = textc;
                // The localized text lookup is skipped in the designer, where the button keeps its
                // designer text.
                if (!this.DesignMode)
                {
                    if (mAuto)
                    {
                        btnAuto.Text = AppCommon.GetText("C0101");
                    }
                    else

                    {
                        btnAuto.Text = AppCommon.GetText("C0107");
                    }
                }
            }
        }
        public bool Mute
        {
            get { return mMute; }
            set
            {
           
                mMute = value;
                Color textc = mMute ? MuteTextColor : Color.Black;
                Color buttonc = mMute ? MuteButtonColor : Color.FromArgb(193, 193, 193);
                btnMute.BaseColor = buttonc;
                btnMute.ForeColor = textc;
            }
        }

        public float Increment
        {
            set
            {
                myTextBox1.Increment = value;

            }
            get { return myTextBox1.Increment; }
        }

        public void GetFocus()
        {
            myTextBox1.Focus();
        }
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            if(!mod)return;
            mod = false;
            SelectAutoMix();
            // Inverse of the mapping in myTextBox1_ValueChanged: with MinValue 0 and MaxValue 100,
            // position 40 gives 40 * 100 / 100 = 40.
            myTextBox1.Value = trackBar1.Value * (MaxValue) / (MaxValue-MinValue);
            if (PriorityChanged != null)
                PriorityChanged(this, EventArgs.Empty);
            // Its GotFocus handler calls SelectAutoMix, which returns at once because
            // SelectAutoMix already ran above.
            this.myTextBox1.Focus();
            mod = true;

        }
        /// <summary>
        /// Re-reads the localized captions of both buttons, choosing the Auto caption from the
        /// current state, for use after the display language changes.
        /// </summary>
        public void SetLanguage()
        {
            if (mAuto)
            {
                btnAuto.Text = AppCommon.GetText("C0101");
            }
            else

            {
                btnAuto.Text = AppCommon.GetText("C0107");
            }
            btnMute.Text = AppCommon.GetText("C0102");
        }
        private void Panel1_MouseClick(object sender, MouseEventArgs e)
        {


            // Header clicks toggle selection without checking AutoMixInSet; clicking the already
            // selected strip clears the static selection and raises the event with null.
            if (!Selected)
            {
                if (AutoMixInControl.SelectedAutoMixIn != null)
                    AutoMixInControl.SelectedAutoMixIn.Selected = false;
                AutoMixInControl.SelectedAutoMixIn = this;

            }
            else
            {
                AutoMixInControl.SelectedAutoMixIn = null;
            }
            // Runs after the static property is updated, so event handlers see the new
            // SelectedAutoMixIn before this strip's colors change.
            Selected = !Selected;
        }

        /// <summary>
        /// Releasing the mouse on the track bar returns focus to the value box, which selects this
        /// strip through the box's GotFocus handler.
        /// </summary>
        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            this.myTextBox1.Focus();
        }
    }
}
