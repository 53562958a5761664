using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using soldaTec;
using Xunit;

namespace soldatec.Tests
{
    /// <summary>
    /// Tests of opening, saving and previewing GIF files. Files go to the temp directory.
    /// </summary>
    public class GifTests : UITest
    {
        /// <summary>Writes a GIF of 200x100 frames of these colours.</summary>
        private static string Gif(string name, params Color[] colors)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            AnimatedGifEncoder gif = new AnimatedGifEncoder();
            gif.Start(path);
            // Each frame gets a 200 ms delay.
            gif.SetDelay(200);
            foreach (Color color in colors)
            {
                Bitmap frame = new Bitmap(200, 100);
                using (Graphics graphics = Graphics.FromImage(frame))
                {
                    graphics.Clear(color);
                }
                gif.AddFrame(frame);
            }
            gif.Finish();
            return path;
        }

        /// <summary>Opens the file through 文件→打开 and its dialog; returns the caption of a message that the read shows.</summary>
        private string Open(string path)
        {
            this.Get<OpenFileDialog>("openFileDialogGIF").FileName = path;
            Answer(DialogResult.OK, this.Get<ToolStripMenuItem>("打开OToolStripMenuItem").PerformClick);
            // Pumps until the read worker finishes, so the returned caption is null when the read
            // showed no message.
            return Answer(DialogResult.OK, () => Pump(() => !this.Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerRead").IsBusy));
        }

        [Fact]
        public void SavedGifOpensAgainAtStartWithItsFramesScaleAndRate()
        {
            string path = Path.Combine(Path.GetTempPath(), "soldatec-roundtrip.gif");
            File.Delete(path);
            OnUI(() =>
            {
                this.Start();
                this.Load(Color.Red, Color.Blue, Color.Lime);
                this.Get<NumericUpDown>("numericUpDownFPS2").Value = 5;
                // With numQxd at 50 the frames come back 100x50. The rate of 5 is recovered from
                // the saved file.
                this.Get<NumericUpDown>("numQxd").Value = 50;
                this.Get<SaveFileDialog>("saveFileDialog1").FileName = path;
                this.Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerSave").RunWorkerAsync();
                Assert.True(Pump(() => this.Get<ToolStripStatusLabel>("labelReady").Text.Contains(path)));
                // The saved file is also placed on the clipboard as a file drop.
                StringCollection clipboard = Clipboard.GetFileDropList();
                Assert.Contains(path, clipboard.Cast<string>());
                this.form.Close();
                // Starting with the path as argument opens that file, hides the read box and shows
                // the preview.
                this.Start(path);
                Assert.True(Pump(() => !this.Get<GroupBox>("groupBoxRead").Visible && this.Get<Form2>("f2").Visible));
                Assert.Equal(3, this.Frames.Count);
                Assert.Equal(new Size(100, 50), this.Frames[0].Size);
                Color blue = ((Bitmap)this.Frames[1]).GetPixel(10, 10);
                // A range rather than an exact colour, because the GIF palette may shift the blue
                // slightly.
                Assert.True(blue.B > 240 && blue.R < 16 && blue.G < 16);
                Assert.Equal(5, this.Get<int>("workFps"));
                this.Get<TabControl>("tabControlMain").SelectedIndex = 1;
                Assert.Equal(3, this.Get<ListView>("listView1").Items.Count);
            });
        }

        [Fact]
        public void SaveWaitsForTheOneEncodingAndAFailedSaveSaysSo()
        {
            string path = Path.Combine(Path.GetTempPath(), "soldatec-busy.gif");
            File.Delete(path);
            OnUI(() =>
            {
                this.Start();
                this.Load(Color.Red, Color.Blue);
                System.ComponentModel.BackgroundWorker worker = this.Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerSave");
                ToolStripStatusLabel ready = this.Get<ToolStripStatusLabel>("labelReady");
                ToolStripMenuItem save = this.Get<ToolStripMenuItem>("保存SToolStripMenuItem");
                this.Get<SaveFileDialog>("saveFileDialog1").FileName = path;
                Answer(DialogResult.OK, save.PerformClick);
                Assert.True(worker.IsBusy);
                // A second save while the first is still encoding shows no message, and the status
                // still ends on the first path.
                Assert.Null(Answer(DialogResult.Cancel, save.PerformClick));
                Assert.True(Pump(() => ready.Text.Contains(path)));
                // A path below the file just written cannot be created. The failure shows a
                // message, and the status does not name that path.
                this.Get<SaveFileDialog>("saveFileDialog1").FileName = Path.Combine(path, "in-a-file.gif");
                Assert.Equal("动画专家提示", Answer(DialogResult.OK, () => { worker.RunWorkerAsync(); Pump(() => !worker.IsBusy); }));
                Assert.DoesNotContain("in-a-file", ready.Text);
            });
        }

        [Fact]
        public void PreviewPlaysEveryFrameScaledAndStopsWhenEndedOrClosed()
        {
            OnUI(() =>
            {
                this.Start();
                this.Load(Color.Red, Color.Blue, Color.Lime);
                this.Get<NumericUpDown>("numericUpDownFPS2").Value = 20;
                this.Get<NumericUpDown>("numQxd").Value = 50;
                Form2 preview = this.Get<Form2>("f2");
                PictureBox pics = this.Get<PictureBox>("pics");
                ToolStripMenuItem m4 = this.Get<ToolStripMenuItem>("M4");
                m4.PerformClick();
                Assert.True(preview.Visible);
                // At rate 20 and scale 50, the preview window is 170x120.
                Assert.Equal(new Size(170, 120), preview.Size);
                HashSet<Image> shown = new HashSet<Image>();
                // Collects the images shown within 2000 ms, counting a null image as frame 0.
                // Reaching 4 would mean an extra image, so exactly 3 means every frame and nothing
                // else.
                Pump(() => shown.Add(pics.Image ?? this.Frames[0]) && shown.Count == 4, 2000);
                Assert.Equal(3, shown.Count);
                Point inside = pics.PointToScreen(new Point(20, 20));
                Point before = preview.Location;
                // Dragging the picture moves the whole preview by the same (25, 15).
                RecordingTests.Xdotool($"mousemove {inside.X} {inside.Y} mousedown 1 mousemove {inside.X + 25} {inside.Y + 15} mouseup 1");
                Assert.True(Pump(() => preview.Location == new Point(before.X + 25, before.Y + 15)));
                m4.PerformClick();
                Assert.False(preview.Visible || this.Get<Timer>("timerMouse").Enabled);
                m4.PerformClick();
                // Closing hides the preview instead of disposing it, stops timerMouse and resets
                // buttonShow's text.
                preview.Close();
                Assert.True(Pump(() => !this.Get<Timer>("timerMouse").Enabled));
                Assert.False(preview.Visible || preview.IsDisposed);
                Assert.Equal("预览", this.Get<Button>("buttonShow").Text);
            });
        }

        [Fact]
        public void PreviewButtonsSaveAndEdit()
        {
            OnUI(() =>
            {
                this.Start();
                this.Load(Color.Red, Color.Blue);
                Form2 preview = this.Get<Form2>("f2");
                this.Get<ToolStripMenuItem>("M4").PerformClick();
                Button save = (Button)preview.Controls.Find("buttonSave", true)[0];
                // Cancelling the preview's save still shows a message and hides the preview.
                Assert.NotNull(Answer(DialogResult.Cancel, save.PerformClick));
                Assert.False(preview.Visible);
                this.Get<ToolStripMenuItem>("M4").PerformClick();
                ((Button)preview.Controls.Find("buttonEdit", true)[0]).PerformClick();
                Assert.Equal(1, this.Get<TabControl>("tabControlMain").SelectedIndex);
                Assert.Equal(2, this.Get<ListView>("listView1").Items.Count);
            });
        }

        [Fact]
        public void NewMakesOneWhiteFrameOfTheFramingWindowsSizeAndOpensTheEditor()
        {
            OnUI(() =>
            {
                this.Start();
                this.Get<ToolStripMenuItem>("新建NToolStripMenuItem").PerformClick();
                Form fss = this.Get<Form>("fss");
                Assert.True(fss.Visible);
                // When fss closes, the new frame takes its client size and is white throughout.
                fss.ClientSize = new Size(240, 160);
                fss.Close();
                Assert.Single(this.Frames);
                Assert.Equal(new Size(240, 160), this.Frames[0].Size);
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)this.Frames[0]).GetPixel(120, 80).ToArgb());
                Assert.Equal(1, this.Get<TabControl>("tabControlMain").SelectedIndex);
                Assert.Single(this.Get<ListView>("listView1").Items);
            });
        }

        [Fact]
        public void GifOpenedFromTheEditorIsEditedThroughThePreviewsEditButton()
        {
            string first = Gif("soldatec-first.gif", Color.Red, Color.Blue);
            string second = Gif("soldatec-second.gif", Color.Lime, Color.Yellow, Color.Blue);
            OnUI(() =>
            {
                this.Start();
                Button edit = (Button)this.Get<Form2>("f2").Controls.Find("buttonEdit", true)[0];
                Assert.Null(this.Open(first));
                edit.PerformClick();
                Assert.Equal(2, this.Get<ListView>("listView1").Items.Count);
                // The second file replaces the first file's two frames rather than adding to them.
                Assert.Null(this.Open(second));
                edit.PerformClick();
                Assert.Equal(3, this.Get<ListView>("listView1").Items.Count);
                Assert.Equal("总帧数：3", this.Get<Label>("label21").Text);
                Assert.Same(this.Frames[0], this.Get<PictureBox>("picEdit").Image);
            });
        }

        [Fact]
        public void FileThatIsNotAGifIsRefusedWithAMessageAndAGifOpensAfterwards()
        {
            string bad = Path.Combine(Path.GetTempPath(), "soldatec-bad.gif");
            File.WriteAllText(bad, "not a gif");
            OnUI(() =>
            {
                this.Start();
                Assert.Null(this.Open(Gif("soldatec-first.gif", Color.Blue, Color.Lime)));
                Assert.True(this.Get<Form2>("f2").Visible);
                // A file that is not a GIF empties the frames and hides the preview. The next GIF
                // opens as usual.
                Assert.Equal("图像错误提示", this.Open(bad));
                Assert.Empty(this.Frames);
                Assert.False(this.Get<Form2>("f2").Visible);
                Assert.Null(this.Open(Gif("soldatec-good.gif", Color.Red)));
                Assert.Single(this.Frames);
                Assert.True(this.Get<Form2>("f2").Visible);
            });
        }
    }
}
