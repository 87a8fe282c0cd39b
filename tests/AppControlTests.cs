/*
 * Exercises the AppControl controls with no user at the keyboard or mouse. Small subclasses expose
 * protected key and mouse handlers, so tests can type characters and drag EQ points, and
 * reflection reaches private inner boxes and handlers. Each test builds its own control with fixed
 * sizes and ranges, then checks one of these: value-to-pixel mappings against numbers worked from
 * those sizes, clamping at the range ends, the events raised, or pixels of a DrawToBitmap
 * rendering. NewEqualizer gives the EQ tests one layout, and AllControls walks child trees to find
 * inner controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules of the AppControl controls that the program's pages rest on: value to position
    /// and back (fader, EQ graph, track bars), clamping to the minimum and maximum, and the
    /// characters the text boxes accept.
    /// </summary>
    public class AppControlTests
    {
        /// <summary>Gives the tests the protected input handlers of the text box.</summary>
        private class TypingBox : MyBaseTextBox
        {
            /// <summary>
            /// Returns true when the character gets through. OnKeyPress marks a rejected key by
            /// setting Handled, so the result is that flag negated after the handler has run.
            /// </summary>
            public bool Type(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                this.OnKeyPress(e);
                return !e.Handled;
            }
        }

        /// <summary>Gives the tests the protected mouse handlers of the EQ graph.</summary>
        private class TestEqualizer : MyEqualizer
        {
            /// <summary>
            /// Down, Move and Up send left-button events at p, so a test can replay press, drag and
            /// release in that order. Move passes a click count of 0, as a drag does.
            /// </summary>
            public void Down(Point p)
            {
                this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }

            public void Move(Point p)
            {
                this.OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0));
            }

            public void Up(Point p)
            {
                this.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }
        }

        /// <summary>Gives the tests the release of the up arrow of the value box, and its spin buttons' places.</summary>
        private class ArrowBox : MyUpDownText
        {
            /// <summary>
            /// UpRect and DownRect expose the protected spin-button rectangles, so
            /// SpinButtonsPointUpAndDown can inspect the arrow pixels inside them.
            /// </summary>
            public Rectangle UpRect { get { return this.UpSpinButtonRect; } }

            public Rectangle DownRect { get { return this.DownSpinButtonRect1; } }

            /// <summary>
            /// Sends only a mouse-up at the centre of the up spin button, so the tests see what the
            /// box does on release alone.
            /// </summary>
            public void ClickUp()
            {
                Rectangle r = this.UpSpinButtonRect;
                this.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
            }
        }

        /// <summary>
        /// Builds a 600x260 graph with a tick scale of -18 to +18 dB and a drag limit of -15 to +15
        /// dB. It has three points with Q 1 and 16x16 handles. The tests measure through TableRect
        /// rather than recomputing the margins.
        /// </summary>
        private static TestEqualizer NewEqualizer()
        {
            TestEqualizer eq = new TestEqualizer();
            eq.Size = new Size(600, 260);
            eq.TableLeft = 40F;
            eq.TableRight = 20F;
            eq.TableTop = 20F;
            eq.TableBottom = 20F;
            eq.MinTickGain = -18;
            eq.MaxTickGain = 18;
            eq.MinGain = -15;
            eq.MaxGain = 15;
            for (int i = 0; i < 3; i++)
            {
                EqItem item = new EqItem();
                item.EqIndex = i;
                // 100 * 10^i gives 100 Hz, 1000 Hz and 10000 Hz for i = 0, 1, 2. Point 1 is the 1
                // kHz point the drag test grabs.
                item.Fc = (uint)(100 * Math.Pow(10, i));
                item.Q = 1F;
                eq.EqItems.Add(item);
            }
            eq.EqItemSize = new Size(16, 16);
            return eq;
        }

        /// <summary>
        /// The caller owns and must dispose the bitmap. Several tests call this only to run the
        /// paint code, discarding the result at once.
        /// </summary>
        private static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        #region MyNewTrackBar (fader)

        [Fact]
        public void FaderValueAndPositionConvertBothWays()
        {
            MyNewTrackBar bar = new MyNewTrackBar();
            bar.Orientation = Orientation.Vertical;
            bar.Size = new Size(20, 140);
            bar.TrackerSize = new Size(20, 20);
            bar.Minimum = 0;
            bar.Maximum = 120;
            bar.SmallChange = 1;

            // Maximum sits at the top, Minimum at the bottom, the middle in the middle.
            Assert.Equal(10, bar.ValueToPosition(120));
            // Positions are at the tracker centre. Half the 20 px tracker is 10, so 0..120 spans
            // 130 down to 10, one pixel per unit; 60 lands at 130 - 60 = 70.
            Assert.Equal(130, bar.ValueToPosition(0));
            Assert.Equal(70, bar.ValueToPosition(60));
            // The round trip covers both ends and off-centre values, so an off-by-one in either
            // direction would show.
            foreach (float v in new float[] { 0, 1, 37, 60, 119, 120 })
            {
                Assert.Equal(v, bar.PositionToValue(bar.ValueToPosition(v)));
            }
            // Positions beyond the ends give the ends.
            Assert.Equal(120F, bar.PositionToValue(-50));
            Assert.Equal(0F, bar.PositionToValue(500));
        }

        [Fact]
        public void FaderSnapsToSmallChangeFromMinimum()
        {
            MyNewTrackBar bar = new MyNewTrackBar();
            bar.Size = new Size(211, 30);
            bar.TrackerSize = new Size(20, 11);
            bar.Minimum = -10;
            bar.Maximum = 10;
            bar.SmallChange = 0.5F;
            // Travel is 211 - 11 = 200 px for 20 units: 10 px per unit.
            Assert.Equal(-10F, bar.PositionToValue(5));
            Assert.Equal(0F, bar.PositionToValue(105));
            Assert.Equal(0.5F, bar.PositionToValue(110));
            Assert.Equal(0.5F, bar.PositionToValue(112));
        }

        [Fact]
        public void FaderClampsAndReportsChanges()
        {
            MyNewTrackBar bar = new MyNewTrackBar();
            bar.Minimum = -40;
            bar.Maximum = 12;
            List<decimal> changes = new List<decimal>();
            int texts = 0;
            bar.ValueChanged += (sender, value) => changes.Add(value);
            bar.TextChanged += (sender, e) => texts++;

            // 50 clamps to 12 and -100 clamps to -40. Setting -40 again changes nothing, so only
            // two ValueChanged and two TextChanged events are seen.
            bar.Value = 50;
            Assert.Equal(12F, bar.Value);
            bar.Value = -100;
            Assert.Equal(-40F, bar.Value);
            bar.Value = -40;
            Assert.Equal(new decimal[] { 12, -40 }, changes.ToArray());
            Assert.Equal(2, texts);

            // Moving the range past the value drags the value along.
            bar.Minimum = -20;
            Assert.Equal(-20F, bar.Value);
            // A Maximum of -30, below the Minimum of -20, pulls Minimum down to -30 too, and the
            // value with it, as the asserts show.
            bar.Maximum = -30;
            Assert.Equal(-30F, bar.Value);
            Assert.Equal(-30F, bar.Minimum);
        }

        [Fact]
        public void FaderBoxLetsEnterAndTheArrowsThrough()
        {
            // The form is shown so the controls get window handles, which PreProcessMessage works
            // on.
            using (Form form = new Form())
            {
                MyNiceTextBar bar = new MyNiceTextBar();
                form.Controls.Add(bar);
                form.Show();
                // upDowTxt is private, so the inner value box is fetched by reflection.
                MyUpDownText box = (MyUpDownText)typeof(MyNiceTextBar).GetField("upDowTxt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(bar);
                foreach (Keys key in new[] { Keys.Return, Keys.Up })
                {
                    // 0x100 is the Win32 key-down message. PreProcessMessage returning false means
                    // the box does not swallow Return or Up before the text box's own key
                    // handling.
                    Message down = Message.Create(box.txt_value.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                    Assert.False(box.txt_value.PreProcessMessage(ref down));
                }
            }
        }

        [Fact]
        public void FaderDrawsWithAndWithoutImages()
        {
            // Draws once with precision ticks, half-step small ticks and a renamed first label. It
            // draws again with a tracker image, and the only check is that the second drawing
            // keeps the full 112 px height.
            MyNewTrackBar bar = new MyNewTrackBar();
            bar.Orientation = Orientation.Vertical;
            bar.Size = new Size(18, 112);
            bar.Maximum = 120;
            bar.Value = 60;
            bar.TickFrequency = 10;
            bar.TickType = MyDrcControl.TickMode.Precision;
            bar.SmallTickFrequency = 5;
            bar.EditName = true;
            bar.arrPText[0] = "-inf";
            using (Paint(bar))
            {
            }
            bar.TrackerImage = true;
            bar.NormalImage = new Bitmap(22, 18);
            using (Bitmap b = Paint(bar))
            {
                Assert.Equal(112, b.Height);
            }
        }

        #endregion

        #region MyEqualizer (EQ graph)

        [Fact]
        public void EqGraphMapsFrequencyLogarithmically()
        {
            MyEqualizer eq = NewEqualizer();
            RectangleF t = eq.TableRect;
            // 20 Hz to 20 kHz spans three decades across the table. 200 Hz is log10(200/20) = 1
            // decade in, a third of the width. The checks allow 3 or 2 decimal places of float
            // error.
            Assert.Equal(t.Left, eq.FcToX(20F), 3);
            Assert.Equal(t.Right, eq.FcToX(20000F), 3);
            // Each decade takes a third of the width.
            Assert.Equal(t.Left + t.Width / 3F, eq.FcToX(200F), 2);
            Assert.Equal(t.Left + t.Width * 2F / 3F, eq.FcToX(2000F), 2);
            foreach (float fc in new float[] { 20F, 63F, 1000F, 12500F, 20000F })
            {
                // The round trip is checked to one decimal place, since log and pow lose precision
                // at 12500 Hz.
                Assert.Equal(fc, eq.XToFc(eq.FcToX(fc)), 1);
            }
            // Outside the table the frequency stops at the ends.
            Assert.Equal(20F, eq.XToFc(0F), 3);
            Assert.Equal(20000F, eq.XToFc(10000F), 1);
        }

        [Fact]
        public void EqGraphMapsGainAndClampsItToTheGainRange()
        {
            MyEqualizer eq = NewEqualizer();
            RectangleF t = eq.TableRect;
            // The tick scale runs from -18 to +18, so 0 dB lies halfway down the table and +18 at
            // its top edge. Screen y grows downward, so higher gain means smaller y.
            Assert.Equal(t.Top + t.Height / 2F, eq.GainToY(0F), 3);
            Assert.Equal(t.Top, eq.GainToY(18F), 3);
            Assert.Equal(6F, eq.YToGain(eq.GainToY(6F)), 3);
            Assert.Equal(-12.5F, eq.YToGain(eq.GainToY(-12.5F)), 3);
            // The tick scale runs to +-18, dragging stops at MinGain / MaxGain (+-15).
            Assert.Equal(15F, eq.YToGain(t.Top));
            Assert.Equal(-15F, eq.YToGain(t.Bottom + 100F));
        }

        [Fact]
        public void DraggingAnEqPointSetsItsFrequencyAndGain()
        {
            // Paints once before any mouse input, so the graph has been drawn the way a user would
            // first see it.
            TestEqualizer eq = NewEqualizer();
            using (Paint(eq))
            {
            }
            EqItem item = eq.EqItems[1];
            // Aims at where the 1 kHz point sits. The test takes its gain as 0, since NewEqualizer
            // sets none.
            Point centre = new Point((int)Math.Round(eq.FcToX(1000F)), (int)Math.Round(eq.GainToY(0F)));
            int moved = 0;
            int pressed = 0;
            eq.PeqMoved += (sender, e) => moved++;
            eq.EqPressed += (sender, e) => pressed++;

            eq.Down(centre);
            Assert.Equal(1, pressed);
            Assert.Equal(1, eq.CurrEqIndex);
            Assert.Same(item, eq.CurrEqItem);

            // The target is 4 kHz at +6 dB. Pixel coordinates are rounded to whole pixels, so the
            // asserts allow 3950 to 4050 Hz and 5.8 to 6.2 dB.
            Point target = new Point((int)Math.Round(eq.FcToX(4000F)), (int)Math.Round(eq.GainToY(6F)));
            eq.Move(target);
            eq.Up(target);

            Assert.True(moved >= 1);
            Assert.InRange(item.Fc, 3950u, 4050u);
            Assert.InRange(item.Gain, 5.8F, 6.2F);
            // The live curve settings follow at once (the pages read them in PeqMoved).
            Assert.Equal(item.Fc, eq.PeqList[0][1].Fc);
            Assert.Equal(item.Gain, eq.PeqList[0][1].Gain);
            Assert.Equal(1F, eq.PeqList[0][1].Q);
            // Another point was not touched.
            Assert.Equal(100u, eq.EqItems[0].Fc);
        }

        /// <summary>Topmost row of the curve colour (lime) in the column of a frequency.</summary>
        private static int CurveY(MyEqualizer eq, Bitmap b, float fc)
        {
            // Scans the column from the top and returns the first lime-ish pixel, with green above
            // 150 and red and blue below 120, or -1 when there is none. The black background never
            // matches.
            int x = (int)Math.Round(eq.FcToX(fc));
            for (int y = 0; y < b.Height; y++)
            {
                Color c = b.GetPixel(x, y);
                if (c.G > 150 && c.R < 120 && c.B < 120)
                {
                    return y;
                }
            }
            return -1;
        }

        [Fact]
        public void EqGraphDrawsTheCurveOfTheBands()
        {
            TestEqualizer eq = NewEqualizer();
            eq.BackColor = Color.Black;
            eq.MainCurveColor = Color.Lime;
            // The asserts after drawing show that this call gives entry 1 a centre of 1000 Hz and
            // a gain of 12.
            eq.SetEq(1, 0, 1000F, 12F, 1F, 0);
            using (Bitmap b = Paint(eq))
            {
                // The curve rises around 1 kHz: half an octave away it is still well above the
                // 0 dB line, two decades away it is back on it.
                Assert.True(CurveY(eq, b, 1400F) < eq.GainToY(3F));
                // Smaller y is higher on screen, so the curve at 700 Hz and at 1400 Hz must sit
                // above the +3 dB line.
                Assert.True(CurveY(eq, b, 700F) < eq.GainToY(3F));
                // GainToY(1) is the smaller y, so InRange takes it as the lower bound and
                // GainToY(-1) as the upper.
                Assert.InRange(CurveY(eq, b, 20000F - 1000F), eq.GainToY(1F), eq.GainToY(-1F));
            }
            Assert.Equal(12F, eq.PeqList[0][1].Gain);
            Assert.Equal(1000u, eq.PeqList[0][1].Fc);
        }

        [Fact]
        public void EqGraphSetsHighAndLowPassPointsBySide()
        {
            MyEqualizer eq = NewEqualizer();
            // Both items share HlpIndex 0 and differ only in HorL. This shows SetHlp chooses the
            // item by side as well as by index.
            HlpItem h = new HlpItem { HlpIndex = 0, HorL = "H", Text = "H" };
            HlpItem l = new HlpItem { HlpIndex = 0, HorL = "L", Text = "L" };
            eq.HlpItems.Add(h);
            eq.HlpItems.Add(l);
            eq.SetHlp(0, "H", 80F, 2, 0);
            eq.SetHlp(0, "L", 12000F, 3, 1);
            Assert.Equal((ushort)80, h.Fc);
            Assert.Equal((byte)2, h.Slope);
            Assert.Equal((byte)0, h.Bypass);
            Assert.Equal((ushort)12000, l.Fc);
            Assert.Equal((byte)1, l.Bypass);
        }

        #endregion

        #region MyUpDownText, MyBaseTextBox (value boxes)

        [Fact]
        public void UpDownTextClampsToItsRange()
        {
            MyUpDownText box = new MyUpDownText();
            box.MinValue = -60F;
            box.MaxValue = 12F;
            box.Value = 20F;
            Assert.Equal(12F, box.Value);
            box.Value = -80F;
            Assert.Equal(-60F, box.Value);
            // AllowMin / AllowMax set the same range.
            box.AllowMax = 20000F;
            box.AllowMin = 19.999F;
            box.Value = 5F;
            Assert.Equal(19.999F, box.Value);
            box.Value = 30000F;
            Assert.Equal(20000F, box.Value);
        }

        [Fact]
        public void UpDownArrowRaisesValueChanged()
        {
            ArrowBox box = new ArrowBox();
            box.Size = new Size(60, 20);
            // The test takes the start value as 0. With a step of 0.5, the up click gives 0.5, the
            // Down key gives 0, and one repeat timer tick gives -0.5.
            box.Increment = 0.5F;
            box.MinValue = -60F;
            box.MaxValue = 6F;
            float seen = float.NaN;
            box.ValueChanged += (s, e) => seen = box.Value;
            box.ClickUp();
            Assert.Equal(0.5F, seen);

            // The down arrow key held: the first step and the repeat both go down.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(box.txt_value, new object[] { new KeyEventArgs(Keys.Down) });
            Assert.Equal(0F, box.Value);
            typeof(MyUpDownText).GetMethod("tm_Tick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(box, new object[] { null, EventArgs.Empty });
            Assert.Equal(-0.5F, box.Value);
        }

        [Fact]
        public void SpinButtonsPointUpAndDown()
        {
            // Paints the box once and checks the arrow shapes inside each spin-button rectangle.
            ArrowBox box = new ArrowBox();
            box.Size = new Size(60, 24);
            using (Bitmap bmp = Paint(box))
            {
                Assert.True(ArrowPointsUp(bmp, box.UpRect), "the up button's arrow points down");
                Assert.False(ArrowPointsUp(bmp, box.DownRect), "the down button's arrow points up");
            }
        }

        /// <summary>The arrow's black rows inside the button's border widen downwards.</summary>
        private static bool ArrowPointsUp(Bitmap bmp, Rectangle r)
        {
            // Counts dark pixels (red below 60) per row, two pixels in from the button border. An
            // upward triangle widens as rows go down, so its first non-empty row is narrower than
            // its last. Fewer than two rows counts as not pointing up.
            List<int> rows = new List<int>();
            for (int y = r.Top + 2; y < r.Bottom - 2; y++)
            {
                int n = 0;
                for (int x = r.Left + 2; x < r.Right - 2; x++)
                {
                    if (bmp.GetPixel(x, y).R < 60) n++;
                }
                if (n > 0) rows.Add(n);
            }
            return rows.Count > 1 && rows[0] < rows[rows.Count - 1];
        }

        [Fact]
        public void BoxWithAUnitAndNoTypedNumberValidatesWithoutAChange()
        {
            // Mono validates every box when a window closes: a box showing only its unit must not
            // change (a 2x2 strip's hidden delay box threw KeyNotFound on close).
            using (Form form = new Form())
            {
                MyUpDownText box = new MyUpDownText();
                box.MinValue = -10F;
                box.MaxValue = 100F;
                box.Unit = "ms";
                form.Controls.Add(box);
                form.Show();
                bool changed = false;
                box.ValueChanged += (s, e) => changed = true;
                // ValidateChildren runs the box's validation as closing a window does. The box
                // must raise no ValueChanged and keep the value 0.
                form.ValidateChildren();
                Assert.False(changed);
                Assert.Equal(0F, box.Value);
            }
        }

        [Fact]
        public void UpDownTextShowsItemsAndConvertsPositions()
        {
            MyUpDownText box = new MyUpDownText();
            box.Unit = "";
            box.MinValue = 0F;
            box.MaxValue = 3F;
            // With Items 1, 5, 10, 20, the value is an index into the list. Value 2 shows "10",
            // and GetSwitchValue(3) gives item 3, which is 20.
            foreach (uint v in new uint[] { 1, 5, 10, 20 })
            {
                box.Items.Add(v);
            }
            box.Value = 2F;
            Assert.Equal("10", box.Text.Trim());
            Assert.Equal(20F, box.GetSwitchValue(3F));
            // SetSwitchValue maps an item back to its index. 11, which lies between items 10 and
            // 20, also gives index 2.
            Assert.Equal(2F, box.SetSwitchValue(10F));
            Assert.Equal(2F, box.SetSwitchValue(11F));
            // A position that is no item index stays as it is.
            Assert.Equal(7F, box.GetSwitchValue(7F));
        }

        [Fact]
        public void TextBoxFiltersTypingByInputType()
        {
            // Integer mode lets digits, '-' and backspace through and rejects letters and '.'.
            // Decimal mode then accepts a first '.' but not a second after "1.5" with the caret at
            // the end.
            TypingBox box = new TypingBox();
            box.InputTypeSet = MyBaseTextBox.Inputtype.Integer;
            Assert.True(box.Type('7'));
            Assert.True(box.Type('-'));
            Assert.False(box.Type('a'));
            Assert.False(box.Type('.'));
            Assert.True(box.Type('\b'));

            box.InputTypeSet = MyBaseTextBox.Inputtype.Decimal;
            Assert.True(box.Type('.'));
            box.Text = "1.5";
            box.SelectionStart = 3;
            Assert.False(box.Type('.'));
            Assert.False(box.Type('x'));

            // A date takes its second '/'.
            box.InputTypeSet = MyBaseTextBox.Inputtype.Datetime;
            // In date mode, "01/02" with the caret at the end takes a '/', but "01/02/" refuses a
            // third.
            box.Text = "01/02";
            box.SelectionStart = 5;
            Assert.True(box.Type('/'));
            box.Text = "01/02/";
            box.SelectionStart = 6;
            Assert.False(box.Type('/'));

            box.InputTypeSet = MyBaseTextBox.Inputtype.NumLetters;
            Assert.True(box.Type('Q'));
            Assert.False(box.Type(' '));

            // The modes the pages use for names accept every character.
            foreach (MyBaseTextBox.Inputtype free in new[] { MyBaseTextBox.Inputtype.Varchar, MyBaseTextBox.Inputtype.Normal, MyBaseTextBox.Inputtype.AnyChar, MyBaseTextBox.Inputtype.All })
            {
                box.InputTypeSet = free;
                Assert.True(box.Type(' '));
                Assert.True(box.Type('#'));
            }
        }

        [Fact]
        public void NumberCheckAcceptsOnlyNumberCharacters()
        {
            // The check takes the digits, '.' and '-', and refuses a letter.
            Assert.True(PublicControl.IsNumber('5'));
            Assert.True(PublicControl.IsNumber('.'));
            Assert.True(PublicControl.IsNumber('-'));
            Assert.False(PublicControl.IsNumber('k'));
        }

        #endregion

        #region track bars of the bar controls

        [Fact]
        public void HighLowBarPutsTheThumbAtTheFrequency()
        {
            // The inner track starts at 1, which stands for MinValue 20. So Maximum is 20000 - 20
            // + 1 = 19981, and 1000 Hz sits at 1000 - 20 + 1 = 981.
            MyHighLowTextBar bar = new MyHighLowTextBar();
            bar.MaxValue = 20000F;
            bar.MinValue = 20F;
            bar.FcValue = 1000F;
            MyTrackBar track = null;
            foreach (Control c in AllControls(bar))
            {
                if (c is MyTrackBar)
                {
                    track = (MyTrackBar)c;
                }
            }
            Assert.NotNull(track);
            // Position 1 is MinValue (see tBar_Scroll: FcValue = MinValue + Value - 1).
            Assert.Equal(20, track.MinValue);
            Assert.Equal(1, track.Minimum);
            Assert.Equal(19981, track.Maximum);
            Assert.Equal(981, track.Value);
            Assert.Equal(1000F, track.MinValue + track.Value - 1);
            // Out of range is ignored.
            bar.FcValue = 30000F;
            Assert.Equal(1000F, bar.FcValue);

            // After the bar loses focus, one paint moves its box away and the next brings it back.
            bar.ChangeValue = MyHighLowTextBar.ChangeType.Bypass;
            bar.Size = new Size(300, 40);
            // upDowTxt is private, so the box is fetched by reflection. Its location is recorded
            // before focus is lost and compared after two paints.
            Control box = (Control)typeof(MyHighLowTextBar).GetField("upDowTxt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(bar);
            Point at = box.Location;
            System.Reflection.MethodInfo call = typeof(Control).GetMethod("OnLostFocus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            call.Invoke(bar, new object[] { EventArgs.Empty });
            using (Paint(bar))
            using (Paint(bar))
            {
            }
            Assert.Equal(at, box.Location);
        }

        [Fact]
        public void ThumbBoundsFollowTheValue()
        {
            // A plain TrackBar 116 px wide with range 0..100. The asserts show the thumb moving
            // one pixel per unit while keeping its width.
            TrackBar bar = new TrackBar();
            bar.Size = new Size(116, 30);
            bar.Minimum = 0;
            bar.Maximum = 100;
            bar.Value = 0;
            Rectangle low = AppControl.TrackBarRenderer.GetBounds(bar, TrackBarThumbState.Normal);
            bar.Value = 100;
            Rectangle high = AppControl.TrackBarRenderer.GetBounds(bar, TrackBarThumbState.Normal);
            bar.Value = 50;
            Rectangle mid = AppControl.TrackBarRenderer.GetBounds(bar, TrackBarThumbState.Normal);
            Assert.Equal(100, high.X - low.X);
            Assert.Equal(50, mid.X - low.X);
            Assert.Equal(low.Width, high.Width);
        }

        /// <summary>
        /// Depth first, each control before its children. The parent itself is not yielded.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c))
                {
                    yield return d;
                }
            }
        }

        #endregion

        #region the controls the pages are built from

        [Fact]
        public void PageControlsBuildAndDraw()
        {
            // The controls the program's pages use, and MyTextBar, are built and drawn with their defaults.
            Control[] controls =
            {
                new MyNiceTextBar(), new MyHighLowTextBar(), new MyDrcControl(), new MyOutputLevel(),
                new MyLine(), new MyUpDownText(), new MyNewTrackBar(), new MyBaseButton(), new MyCheckBox(), new MyTextBar(),
            };
            foreach (Control c in controls)
            {
                // Controls whose default size is under 10 px either way get 200x60, so the paint
                // code has an area to draw in.
                if (c.Width < 10 || c.Height < 10)
                {
                    c.Size = new Size(200, 60);
                }
                using (Paint(c))
                {
                }
            }
            // The other bar controls of the part at least build.
            foreach (Control c in new Control[] { new MyHorizontalTextBar(), new MyEqControl(), new MyCompRatio(), new MyKnobButton(), new MyHorizontalLevel() })
            {
                Assert.NotNull(c.Controls);
            }
        }

        /// <summary>
        /// PaintText is protected, so reflection reads the text the button will draw.
        /// </summary>
        private static string ShownText(MyBaseButton button)
        {
            return (string)typeof(MyBaseButton).GetProperty("PaintText", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(button, null);
        }

        [Fact]
        public void ButtonShowsTheTextOfItsState()
        {
            MyBaseButton button = new MyBaseButton();
            button.Text = "TurnOnOrOff";
            button.ButtonStyle = MyBaseButton.ButtonMode.Pictrue;
            button.ButtonColor = Color.Green;
            button.ByPassColor = Color.Gray;
            button.ButtonText = "ByPass";
            button.ButtonDownText = "Normal";
            // With ImageChoose at its default, the button shows ButtonText. With ImageChoose 1 it
            // shows ButtonDownText.
            Assert.Equal("ByPass", ShownText(button));
            button.ImageChoose = 1;
            Assert.Equal("Normal", ShownText(button));
            using (Paint(button))
            {
            }
        }

        [Fact]
        public void DrcControlTakesItsLabelsFromTheLanguageText()
        {
            MyDrcControl drc = new MyDrcControl();
            // Takes the labels as one comma-separated string. The test gathers the text of every
            // MyLable at any depth.
            drc.SetLableText("Ratio1,Hold1,Attack1,Release1,Knee1");
            List<string> texts = new List<string>();
            foreach (Control c in AllControls(drc))
            {
                if (c is MyLable)
                {
                    texts.Add(c.Text);
                }
            }
            Assert.Contains("Ratio1", texts);
            Assert.Contains("Knee1", texts);
            // Thrd is not among the five texts given, yet the asserts show a label with that text
            // is still present.
            Assert.Contains("Thrd", texts);
        }

        #endregion
    }
}
