/*
 * Checks that the tray icon and the context menus do what their buttons do. Menu clicks a named
 * ToolStripMenuItem through PerformClick, and effects are read from private fields and Frames. The
 * tray test restores the minimised window, toggles the framing window, captures, previews and
 * exits, saving the title; the context menu test switches tool tabs, answers dialogs through
 * Answer and adds blank frames.
 */
using System.Drawing;
using System.Windows.Forms;
using soldatec.Properties;
using Xunit;

namespace soldatec.Tests
{
    public class WindowTests : UITest
    {
        private void Menu(string item)
        {
            this.Get<ToolStripMenuItem>(item).PerformClick();
        }

        [Fact]
        public void TrayIconRestoresTheWindowAndItsMenuActsAsTheButtons()
        {
            // 299 is an early trial start, so the title edited before exit is kept and saved.
            Settings.Default.times = 299;
            OnUI(() =>
            {
                this.Start();
                this.form.WindowState = FormWindowState.Minimized;
                Assert.True(Pump(() => this.Get<NotifyIcon>("notifyIcon1").Visible));
                // The double-click handler is called directly by name, since no real click is made
                // on the tray icon.
                this.Call("notifyIcon1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(Pump(() => this.form.WindowState == FormWindowState.Normal && this.form.Visible));
                Form fss = this.Get<Form>("fss");
                this.Menu("M1");
                // M1 shows the framing window and hides the main one; a second M1 undoes this.
                Assert.True(fss.Visible && !this.form.Visible);
                this.Menu("M1");
                Assert.True(!fss.Visible && this.form.Visible);
                this.Menu("M2");
                Assert.True(Pump(() => this.Frames.Count > 1));
                this.Menu("M3");
                // M3 must set captureMode to 2.
                Assert.Equal(2, this.Get<int>("captureMode"));
                this.Menu("M2");
                Form2 preview = this.Get<Form2>("f2");
                Assert.True(preview.Visible);
                this.Menu("M4");
                Assert.False(preview.Visible);
                this.Get<TextBox>("textBoxTitle").Text = "托盘退出";
                this.Menu("退出");
                Assert.True(Pump(() => this.form.IsDisposed || !this.form.Visible));
            });
            // Exiting from the tray must save the edited title, just as closing the window does.
            Assert.Equal("托盘退出", Settings.Default.impress);
        }

        [Fact]
        public void ContextMenusActAsTheirButtons()
        {
            OnUI(() =>
            {
                this.Edit(Color.Blue, Color.Red);
                TabControl tools = this.Get<TabControl>("tabControl1");
                this.Menu("写入文字ToolStripMenuItem");
                Assert.Equal(1, tools.SelectedIndex);
                // Each menu that opens a dialog runs inside Answer with Cancel, so the test does
                // not block; the tool tab it selects is still checked.
                Answer(DialogResult.Cancel, () => this.Menu("粘贴图片ToolStripMenuItem"));
                Assert.Equal(2, tools.SelectedIndex);
                Answer(DialogResult.Cancel, () => this.Menu("toolStripMenuItem5"));
                Assert.Equal(3, tools.SelectedIndex);
                Answer(DialogResult.Cancel, () => this.Menu("插入图片ToolStripMenuItem"));
                Assert.Equal(2, tools.SelectedIndex);
                this.Menu("预览动图ToolStripMenuItem");
                Assert.True(this.Get<Form2>("f2").Visible);
                // Saving must open some dialog, so Answer reports a caption.
                Assert.NotNull(Answer(DialogResult.Cancel, () => this.Menu("保存动图ToolStripMenuItem")));
                this.Menu("插入帧ToolStripMenuItem");
                this.Menu("在加入空白帧ToolStripMenuItem");
                // Two frames are added to the two loaded ones; both the first and the last are
                // white.
                Assert.Equal(4, this.Frames.Count);
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)this.Frames[0]).GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)this.Frames[3]).GetPixel(5, 5).ToArgb());
            });
        }
    }
}
