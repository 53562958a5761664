/*
 * Exercises recording from the main window on the shared UI thread: the framing window opened by
 * buttonSet, moved with real mouse input through xdotool, resized and toggled to full screen, and
 * the capture run with its countdown, frame count, pause, stop, drawn pointer and keys that work
 * while another window is active. Each test calls Start first, acts through buttons or xdotool,
 * and then polls with Pump until the window reaches the expected state. Captured images are read
 * from Frames, and whether a capture is running is read from the caption of buttonStartCap.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace soldatec.Tests
{
    public class RecordingTests : UITest
    {
        /// <summary>
        /// True only while buttonStartCap shows the caption 停止录像; any other caption counts as not
        /// recording.
        /// </summary>
        private bool Recording => this.Get<Button>("buttonStartCap").Text == "停止录像";

        internal static void Xdotool(string arguments)
        {
            // Waits for xdotool to exit, so its input events are already queued when the test next
            // pumps messages; it needs xdotool and an X display.
            Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }).WaitForExit();
        }

        [Fact]
        public void FramingWindowOpensMovesTogglesFullScreenAndClosesBackToTheMainWindow()
        {
            OnUI(() =>
            {
                this.Start();
                Form fss = this.Get<Form>("fss");
                this.Click("buttonSet");
                Pump(() => fss.Visible && !this.form.Visible);
                Assert.True(fss.Visible && !this.form.Visible);
                // xdotool works in screen coordinates, so a point 40 pixels into the picture box
                // is converted first.
                Point inside = this.Get<PictureBox>("pic").PointToScreen(new Point(40, 40));
                Point before = fss.Location;
                // Drags 30 right and 20 down; the framing window must move by the same offset,
                // e.g. from (100, 50) to (130, 70).
                Xdotool($"mousemove {inside.X} {inside.Y} mousedown 1 mousemove {inside.X + 30} {inside.Y + 20} mouseup 1");
                Assert.True(Pump(() => fss.Location == new Point(before.X + 30, before.Y + 20)));
                Label label1 = this.Get<Label>("label1");
                // label1 must show a point 10 left of and 20 above the press, e.g. (X:490 Y:380)
                // for a press at (500, 400); the label text is passed as the failure message.
                Assert.True(Pump(() => label1.Text.Contains($"(X:{inside.X - 10} Y:{inside.Y - 20})")), label1.Text);
                fss.ClientSize = new Size(400, 300);
                Assert.True(Pump(() => label1.Text.Contains("宽：400像素，高：300像素")), label1.Text);
                // Bounds and button position are taken before full screen so the second click can
                // be checked to restore both exactly.
                Rectangle framed = fss.Bounds;
                Button catbutton = this.Get<Button>("catbutton");
                Rectangle placed = catbutton.Bounds;
                Button fullscreen = this.Get<Button>("buttonFullscreen");
                fullscreen.PerformClick();
                Assert.True(Pump(() => fss.Bounds == Screen.PrimaryScreen.Bounds));
                fullscreen.PerformClick();
                // The caption 全屏 must return right after the click, before any messages are
                // pumped.
                Assert.Equal("全屏", fullscreen.Text);
                Assert.True(Pump(() => fss.Visible && fss.Bounds == framed), fss.Bounds.ToString());
                Assert.Equal(placed, catbutton.Bounds);
                Assert.Equal(FormBorderStyle.SizableToolWindow, fss.FormBorderStyle);
                // Closing the framing window must bring back the main window with buttonSet
                // captioned 开始录像.
                fss.Close();
                Pump(() => this.form.Visible);
                Assert.True(this.form.Visible && !fss.Visible);
                Assert.Equal("开始录像", this.Get<Button>("buttonSet").Text);
                this.Click("buttonSet");
                // Pump with a condition that never holds is a fixed wait that still handles
                // messages, here 500 ms for the window to appear.
                Pump(() => false, 500);
                inside = this.Get<PictureBox>("pic").PointToScreen(new Point(40, 40));
                // A double click inside the picture must close the framing window, so after a
                // second's wait only the main window is visible.
                Xdotool($"mousemove {inside.X} {inside.Y} click --repeat 2 1");
                Pump(() => false, 1000);
                Assert.True(this.form.Visible && !fss.Visible);
            });
        }

        [Fact]
        public void FramingWindowShowsItsButtonsInItsCornersAfterNewSizedItSmaller()
        {
            OnUI(() =>
            {
                this.Start();
                Form fss = this.Get<Form>("fss");
                this.Get<ToolStripMenuItem>("新建NToolStripMenuItem").PerformClick();
                Pump(() => fss.Visible);
                fss.ClientSize = new Size(300, 180);
                Pump(() => false, 300);
                fss.Close();
                this.Get<TabControl>("tabControlMain").SelectedIndex = 0;
                this.Click("buttonSet");
                Assert.True(Pump(() => fss.Visible));
                Size inside = fss.ClientSize;
                // catbutton is anchored 123 from the right and 35 from the bottom; for a 300x180
                // client area that is (177, 145, 115, 30).
                Assert.Equal(new Rectangle(inside.Width - 123, inside.Height - 35, 115, 30), this.Get<Button>("catbutton").Bounds);
                Assert.Equal(new Rectangle(13, inside.Height - 35, 75, 23), this.Get<Button>("buttonFullscreen").Bounds);
            });
        }

        [Fact]
        public void RecordingCountsDownAndStopsItselfAfterDurationTimesRatePlusOneFrames()
        {
            OnUI(() =>
            {
                this.Start();
                this.Get<NumericUpDown>("numericUpDownFPS").Value = 5;
                this.Get<NumericUpDown>("numDelay").Value = 2;
                // With checkBox2 on, the main window must minimise once recording starts.
                this.Get<CheckBox>("checkBox2").Checked = true;
                this.Click("buttonStartCap");
                Assert.True(this.Recording);
                Assert.True(Pump(() => this.form.WindowState == FormWindowState.Minimized));
                // At 5 frames per second, six frames is about one second in, when the countdown in
                // numDelay must read 1.
                Pump(() => this.Frames.Count >= 6);
                Assert.Equal(1, this.Get<NumericUpDown>("numDelay").Value);
                Assert.True(Pump(() => !this.Recording));
                // 2 seconds × 5 frames per second + 1 gives 11 frames, after which the run stops
                // by itself and numDelay is back to 2.
                Assert.Equal(11, this.Frames.Count);
                // Frames are captured at the size of the picture box.
                Assert.Equal(this.Get<PictureBox>("pic").Size, this.Frames[0].Size);
                Assert.Equal(2, this.Get<NumericUpDown>("numDelay").Value);
                Assert.True(this.Get<GroupBox>("groupBox4").Visible);
            });
        }

        [Fact]
        public void StopEndsSoonerAndPauseHoldsTheCapture()
        {
            OnUI(() =>
            {
                this.Start();
                this.Get<NumericUpDown>("numericUpDownFPS").Value = 10;
                this.Click("buttonStartCap");
                Pump(() => this.Frames.Count >= 3);
                this.Click("buttonPause");
                Assert.Equal("继续", this.Get<Button>("buttonPause").Text);
                // The 300 ms wait lets a frame already being taken land before the held count is
                // read.
                Pump(() => false, 300);
                int held = this.Frames.Count;
                Pump(() => false, 500);
                Assert.Equal(held, this.Frames.Count);
                this.Click("buttonPause");
                Assert.True(Pump(() => this.Frames.Count > held));
                this.Click("buttonStartCap");
                // Stopping takes effect at once, and no frame is added in the next 500 ms.
                Assert.False(this.Recording);
                int stopped = this.Frames.Count;
                Pump(() => false, 500);
                Assert.Equal(stopped, this.Frames.Count);
                // The count must stay under 101 frames.
                Assert.True(stopped < 101);
            });
        }

        [Fact]
        public void PointerIsDrawnIntoTheFramesAtItsPosition()
        {
            OnUI(() =>
            {
                this.Start();
                // With the pointer drawn and a 1-second run, the pointer is moved to (100, 100) of
                // the picture.
                this.Get<CheckBox>("checkBoxMouse").Checked = true;
                this.Get<NumericUpDown>("numDelay").Value = 1;
                this.Click("buttonStartCap");
                PictureBox pic = this.Get<PictureBox>("pic");
                Point spot = pic.PointToScreen(new Point(100, 100));
                Xdotool($"mousemove {spot.X} {spot.Y}");
                Assert.True(Pump(() => !this.Recording));
                Bitmap last = (Bitmap)this.Frames[this.Frames.Count - 1];
                // Marks compares a 16x16 square with the frame's corner pixel: away from the
                // pointer all 256 pixels must match, while under it more than 20 must differ.
                Assert.Equal(0, Marks(last, 60, 60));
                Assert.True(Marks(last, 100, 100) > 20);
            });
        }

        /// <summary>
        /// Another form is made active so F2 and Escape can only reach the program through keys it
        /// handles while unfocused.
        /// </summary>
        [Fact]
        public void F2AndEscapeWorkWhileAnotherWindowHasTheFocus()
        {
            OnUI(() =>
            {
                this.Start();
                using (Form other = new Form())
                {
                    other.Show();
                    other.Activate();
                    Pump(() => false, 300);
                    Xdotool("key F2");
                    Assert.True(Pump(() => this.Recording));
                    Xdotool("key Escape");
                    // Escape pauses, seen as buttonPause changing to 继续.
                    Assert.True(Pump(() => this.Get<Button>("buttonPause").Text == "继续"));
                    Xdotool("key F2");
                    Assert.True(Pump(() => !this.Recording));
                }
            });
        }
    }
}
