using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace soldatec.Tests
{
    /// <summary>
    /// Tests of the edit tab. Each runs on the UI thread and drives the form through its named
    /// controls and handlers.
    /// </summary>
    public class EditTests : UITest
    {
        private static readonly Color B = Color.Blue;

        /// <summary>
        /// Frames holds Image, and pixels are read through Bitmap.
        /// </summary>
        private Bitmap Frame(int i) => (Bitmap)this.Frames[i];

        /// <summary>
        /// Sets both focus and selection on the list item, as a click does, so the editor follows
        /// the chosen frame.
        /// </summary>
        private void Select(int frame)
        {
            ListViewItem item = this.Get<ListView>("listView1").Items[frame];
            item.Focused = true;
            item.Selected = true;
        }

        /// <summary>
        /// Accepts near-red pixels, since the edges of drawn shapes and text need not be exactly
        /// Color.Red.
        /// </summary>
        private bool IsRed(Color color) => color.R > 200 && color.G < 60 && color.B < 60;

        [Fact]
        public void EditTabNeedsFramesThenListsThemAndShowsTheFirst()
        {
            OnUI(() =>
            {
                this.Start();
                TabControl tabs = this.Get<TabControl>("tabControlMain");
                // With no frames, opening the edit tab shows a message and the tab falls back to
                // 0.
                Assert.Equal("动画专家提示", Answer(DialogResult.OK, () => tabs.SelectedIndex = 1));
                Assert.Equal(0, tabs.SelectedIndex);
                this.Load(Color.Red, B);
                tabs.SelectedIndex = 1;
                Assert.Equal(2, this.Get<ListView>("listView1").Items.Count);
                Assert.Same(this.Frames[0], this.Get<PictureBox>("picEdit").Image);
                // Leaving and re-entering the tab rebuilds the thumbnails from the new first
                // frame. A 100x200 frame gives 160x250 thumbnails.
                this.Frames.Insert(0, new Bitmap(100, 200));
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 1;
                Assert.Equal(new Size(160, 250), this.Get<ImageList>("imageList1").ImageSize);
            });
        }

        [Fact]
        public void FramesAreSelectedDeletedInsertedAddedAndTimed()
        {
            OnUI(() =>
            {
                this.Edit(Color.Red, B, Color.Lime);
                this.Select(1);
                // The label counts from 1, so index 1 reads "2".
                Assert.Equal("选定编辑的帧：2", this.Get<Label>("labelTag").Text);
                Assert.Same(this.Frames[1], this.Get<PictureBox>("picEdit").Image);
                // Deleting index 1 shifts the lime frame down into that slot.
                this.Click("buttonDel");
                Assert.Equal(2, this.Frames.Count);
                Assert.Equal(Color.Lime.ToArgb(), this.Frame(1).GetPixel(5, 5).ToArgb());
                // Insert puts a white frame at the selected index. The selection follows the lime
                // frame to index 2, which the label shows as 3 and Tag keeps as 2.
                this.Click("buttonInsert");
                Assert.Equal(Color.White.ToArgb(), this.Frame(1).GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), this.Frame(2).GetPixel(5, 5).ToArgb());
                Assert.Equal("选定编辑的帧：3", this.Get<Label>("labelTag").Text);
                Assert.Equal(2, this.Get<Label>("labelTag").Tag);
                // With checkBoxLVBG checked, button2 appends a fully transparent frame at the end.
                this.Get<CheckBox>("checkBoxLVBG").Checked = true;
                this.Click("button2");
                Assert.Equal(0, this.Frame(3).GetPixel(5, 5).A);
                Assert.Equal("总帧数：4", this.Get<Label>("label21").Text);
                this.Get<NumericUpDown>("numericUpDownFPS2").Value = 7;
                Assert.Equal(7, this.Get<int>("workFps"));
            });
        }

        [Fact]
        public void TextIsStyledMovedAndWrittenIntoFramesAtTheInterval()
        {
            OnUI(() =>
            {
                this.Edit(B, B, B, B, B, B, B, B);
                this.Get<TabControl>("tabControl1").SelectedIndex = 1;
                Label label = this.Get<Label>("labelwz");
                this.Get<TextBox>("textBoxwz").Text = "WWW";
                this.Get<ComboBox>("comboBoxFontSty").SelectedIndex = 1;
                this.Get<NumericUpDown>("numericUpDownfont").Value = 20;
                Assert.True(label.Text == "WWW" && label.Font.Bold && label.Font.Size == 20);
                this.Get<ColorDialog>("colorDialog3").Color = Color.Red;
                Answer(DialogResult.OK, () => this.Click("buttonFontColor"));
                Assert.Equal(Color.Red.ToArgb(), label.ForeColor.ToArgb());
                // Dragging from (2, 2) to (32, 12) moves the label by (30, 10), from (5, 5) to
                // (35, 15).
                this.Mouse("labelwz_MouseDown", 2, 2);
                this.Mouse("labelwz_MouseMove", 32, 12);
                Assert.Equal(new Point(35, 15), label.Location);
                // The link puts the label back at its start, (5, 5).
                this.Call("linkLabel3_LinkClicked", null, null);
                Assert.Equal(new Point(5, 5), label.Location);
                // checkBoxwz puts the buttoncolor background behind the text. checkBoxWZZJ and
                // numericUDSS decide which further frames get it.
                this.Get<CheckBox>("checkBoxwz").Checked = true;
                this.Get<Button>("buttoncolor").BackColor = Color.Yellow;
                this.Get<CheckBox>("checkBoxWZZJ").Checked = true;
                this.Get<NumericUpDown>("numericUDSS").Value = 3;
                this.Click("buttonwz");
                Bitmap first = this.Frame(0);
                bool red = false, yellow = false;
                // Scans the area near the label's start in frame 0 for both the red text and the
                // yellow background.
                for (int x = 5; x < 60; x++)
                {
                    for (int y = 5; y < 35; y++)
                    {
                        red |= this.IsRed(first.GetPixel(x, y));
                        yellow |= first.GetPixel(x, y).ToArgb() == Color.Yellow.ToArgb();
                    }
                }
                Assert.True(red && yellow);
                // With numericUDSS at 3, frames 0, 1, 2 and 7 carry the text and frames 3 to 6 do
                // not.
                int[] marked = { 1, 2, 7 };
                for (int i = 1; i < 8; i++)
                {
                    Assert.Equal(System.Array.IndexOf(marked, i) >= 0, Marks(this.Frame(i), 5, 10) > 0);
                }
            });
        }

        [Fact]
        public void PictureIsOpenedTurnedSizedAndWrittenIntoFollowingFrames()
        {
            // The picture is 40x20 red with a lime band over its left 10 columns, so mirroring
            // moves the lime to x 30 to 39.
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "soldatec-picture")).FullName, "picture.png");
            using (Bitmap picture = new Bitmap(40, 20))
            {
                using (Graphics graphics = Graphics.FromImage(picture))
                {
                    graphics.Clear(Color.Red);
                    graphics.FillRectangle(Brushes.Lime, 0, 0, 10, 20);
                }
                picture.Save(file);
            }
            OnUI(() =>
            {
                this.Edit(B, B, B);
                this.Get<TabControl>("tabControl1").SelectedIndex = 2;
                PictureBox box = this.Get<PictureBox>("pictureBoxT");
                // A stock image is picked first to show that the opened file replaces it: 64x64
                // before, 40x20 after.
                ListViewItem stock = this.Get<ListView>("listView2").Items[3];
                stock.Focused = true;
                stock.Selected = true;
                Assert.Equal(new Size(64, 64), box.Image.Size);
                this.Get<OpenFileDialog>("openFileDialog1").FileName = file;
                Answer(DialogResult.OK, () => this.Click("buttonOpenimg"));
                Assert.Equal(new Size(40, 20), box.Image.Size);
                this.Click("buttonXCHANGE");
                Assert.Equal(Color.Lime.ToArgb(), ((Bitmap)box.Image).GetPixel(35, 5).ToArgb());
                this.Click("buttonRoate");
                Assert.Equal(new Size(20, 40), box.Image.Size);
                // A second turn restores 40x20 before the drags.
                this.Click("buttonRoate");
                // Dragging inside the box from (50, 50) to (60, 55) moves it by (10, 5), to (15,
                // 10).
                this.Mouse("pictureBoxT_MouseDown", 50, 50);
                this.Mouse("pictureBoxT_MouseMove", 60, 55);
                this.Mouse("pictureBoxT_MouseUp", 60, 55);
                Assert.Equal(new Point(15, 10), box.Location);
                // Pressing at x 97, close to the right edge of the 100-wide box, resizes instead
                // of moving. 20 pixels further gives 120.
                this.Mouse("pictureBoxT_MouseDown", 97, 50);
                this.Mouse("pictureBoxT_MouseMove", 117, 50);
                Assert.Equal(120, box.Width);
                // Checking checkBoximg before the release makes the release leave the box at
                // 200x100 in Zoom mode.
                this.Get<CheckBox>("checkBoximg").Checked = true;
                this.Mouse("pictureBoxT_MouseUp", 117, 50);
                Assert.Equal(new Size(200, 100), box.Size);
                Assert.Equal(PictureBoxSizeMode.Zoom, box.SizeMode);
                this.Click("buttonfullimg");
                Assert.Equal(new Rectangle(0, 0, 200, 100), box.Bounds);
                // With checkBoxPIC checked, the picture goes into the frames, here all three,
                // whose centres turn red.
                this.Get<CheckBox>("checkBoxPIC").Checked = true;
                this.Click("buttonDimg");
                for (int i = 0; i < 3; i++)
                {
                    Assert.True(this.IsRed(this.Frame(i).GetPixel(100, 50)));
                }
                this.Click("buttonRemove");
                Assert.Null(box.Image);
            });
        }

        [Fact]
        public void DrawingToolsDrawOnTheLayerThenIntoTheFrame()
        {
            OnUI(() =>
            {
                this.Start();
                // The 2000x2000 frame makes the panel scrollable.
                this.Frames.Add(new Bitmap(2000, 2000));
                this.Get<TabControl>("tabControlMain").SelectedIndex = 1;
                // Even when scrolled by 300, the layer has to sit at picEdit's origin so that its
                // pixels map one to one onto the frame's.
                this.Get<Panel>("panel1").AutoScrollPosition = new Point(0, 300);
                TabControl tools = this.Get<TabControl>("tabControl1");
                tools.SelectedIndex = 3;
                PictureBox layer = this.Get<PictureBox>("pictureBoxdraw");
                Assert.True(layer.Visible && layer.Parent == this.Get<PictureBox>("picEdit") && layer.Location == Point.Empty);
                void Draw(string tool, int x1, int y1, int x2, int y2)
                {
                    this.Click(tool);
                    this.Mouse("picEdit_MouseDown", x1, y1);
                    this.Mouse("picEdit_MouseMove", x2, y2);
                    this.Mouse("picEdit_MouseUp", x2, y2);
                }
                // Reads the drawing layer, not the frame.
                bool Drawn(int x, int y) => this.IsRed(((Bitmap)layer.Image).GetPixel(x, y));
                Draw("buttonDL", 10, 10, 60, 10);
                Draw("buttonRec", 10, 30, 60, 60);
                Draw("buttonJT", 10, 80, 60, 80);
                Draw("buttonTy", 100, 10, 160, 50);
                Draw("buttonXZ", 100, 70, 150, 90);
                // The rectangle is only outlined: its left edge at (10, 45) is drawn and its
                // inside at (35, 45) is not. The other points are drag midpoints or the middle of
                // a top edge.
                Assert.True(Drawn(35, 10) && Drawn(10, 45) && !Drawn(35, 45) && Drawn(35, 80) && Drawn(130, 10) && Drawn(125, 80));
                this.Get<NumericUpDown>("numericUpDownLine").Value = 9;
                // A 9-pixel clear at (35, 10) leaves that pixel fully transparent.
                Draw("buttonClear", 35, 10, 35, 10);
                Assert.Equal(0, ((Bitmap)layer.Image).GetPixel(35, 10).A);
                // At width 9, the line drawn at y 95 reaches y 99.
                Draw("buttonDL", 10, 95, 60, 95);
                Assert.True(Drawn(35, 99));
                // The new colour shows on the button. Shapes already on the layer stay red when
                // they are written into frame 0.
                this.Get<ColorDialog>("colorDialog2").Color = Color.Lime;
                Answer(DialogResult.OK, () => this.Click("buttoncolor2"));
                Assert.Equal(Color.Lime.ToArgb(), this.Get<Button>("buttoncolor2").BackColor.ToArgb());
                this.Click("buttonDrawline");
                Assert.True(this.IsRed(this.Frame(0).GetPixel(10, 45)));
                this.Click("buttonClean");
                Assert.False(Drawn(10, 45));
                // Re-entering the tab starts a fresh layer for the last line.
                tools.SelectedIndex = 0;
                tools.SelectedIndex = 3;
                Draw("buttonDL", 10, 20, 60, 20);
                // Leaving the tab with an unwritten drawing asks first. Answering OK writes the
                // lime line into frame 0.
                Assert.Equal("绘图提示", Answer(DialogResult.OK, () => tools.SelectedIndex = 0));
                Assert.Equal(Color.Lime.ToArgb(), this.Frame(0).GetPixel(35, 20).ToArgb());
            });
        }
    }
}
