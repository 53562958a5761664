/*
 * Checks what a start does: it fills the picture list with 26 items, fills the font list, shows
 * three tabs and lowers the start counter by one. A first start, simulated by deleting the stored
 * user settings, must keep the default title and save it into every frame of a GIF. The GIF is
 * written by running the save worker directly and read back with GifDecoder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using soldaTec;
using soldatec.Properties;
using Xunit;

namespace soldatec.Tests
{
    public class StartTests : UITest
    {
        [Fact]
        public void StartLoadsPicturesAndFontsAndCountsTheStart()
        {
            int times = Settings.Default.times;
            OnUI(() =>
            {
                this.Start();
                Assert.Equal(26, this.Get<ListView>("listView2").Items.Count);
                Assert.NotEmpty(this.Get<ComboBox>("comboBoxFONTType").Items);
                Assert.Equal(3, this.Get<TabControl>("tabControlMain").TabPages.Count);
            });
            // Each start lowers Settings.Default.times by exactly one.
            Assert.Equal(times - 1, Settings.Default.times);
        }

        [Fact]
        public void FirstStartKeepsTheDefaultTitleAndSavesItShadowedOnEveryFrame()
        {
            string path = Path.Combine(Path.GetTempPath(), "soldatec-title.gif");
            string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Removing every user.config under a soldatec.Tests folder and reloading puts all
            // settings back to their defaults, as on a first start.
            foreach (string stored in Directory.GetFiles(data, "user.config", SearchOption.AllDirectories).Where(f => f.Contains("soldatec.Tests")))
            {
                File.Delete(stored);
            }
            Settings.Default.Reload();
            OnUI(() =>
            {
                this.Start();
                Assert.Equal("闻道Gif动画专家", this.Get<TextBox>("textBoxTitle").Text);
                this.Load(Color.Blue, Color.Blue);
                this.Get<SaveFileDialog>("saveFileDialog1").FileName = path;
                // The save dialog is skipped by setting its FileName and starting the worker;
                // success shows as the path appearing in labelReady.
                this.Get<BackgroundWorker>("backgroundWorkerSave").RunWorkerAsync();
                Assert.True(Pump(() => this.Get<ToolStripStatusLabel>("labelReady").Text.Contains(path)));
            });
            // Reload reads back what the program wrote on exit.
            Settings.Default.Reload();
            Assert.Equal("闻道Gif动画专家", Settings.Default.impress);
            GifDecoder gif = new GifDecoder();
            gif.Read(path);
            Assert.Equal(2, gif.GetFrameCount());
            for (int i = 0; i < 2; i++)
            {
                Bitmap frame = (Bitmap)gif.GetFrame(i);
                // Samples a 160x20 block at (40, 80); index p maps to (40 + p % 160, 80 + p /
                // 160), e.g. p = 161 gives (41, 81).
                Color[] title = Enumerable.Range(0, 160 * 20).Select(p => frame.GetPixel(40 + p % 160, 80 + p / 160)).ToArray();
                // A shadowed title on a plain blue frame must give both near-white pixels (all
                // channels over 200) and near-black ones (all under 60).
                Assert.Contains(title, c => c.R > 200 && c.G > 200 && c.B > 200);
                Assert.Contains(title, c => c.R < 60 && c.G < 60 && c.B < 60);
            }
        }
    }
}
