/*
 * Drives the main window of a screen-to-GIF recorder. At startup it reads a launch counter,
 * license state and saved settings, registers the F2 and Escape hotkeys, and wires two helper
 * windows: the translucent capture frame fss around pic, and the preview window f2 around pics.
 * Both helper windows are dragged by their picture boxes, and their closing or visibility changes
 * feed back into this form through string Tag values such as "cap", "new", "save" and "edit".
 * Captured frames live in the shared motoimage list, which the preview, the editor tab (newGif,
 * buttonwz_Click) and the background GIF encoder all read. Saving runs on backgroundWorkerSave,
 * which reports progress to the UI thread through processRate and BeginInvoke.
 */
namespace soldatec
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using soldatec.Properties;
    using soldaTec;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs once when the form loads and must finish before any capture or editing, since it
        /// creates the hotkey wrapper, attaches every helper-window handler and fills the font and
        /// sticker lists.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The stored counter is lowered by one on each launch, and times is its distance below
            // 300. For example, a stored 300 gives times 0 and saves 299, so the next launch sees
            // times 1. The later checks against times (fewer than 2 or 6 launches) depend on this.
            this.times = 300 - Settings.Default.times;
            Settings.Default.times = (300 - this.times) - 1;
            Settings.Default.Save();
            this.workFps = Settings.Default.workFps;
            this.numericUpDownFPS.Value = this.workFps;
            this.numericUpDownFPS2.Value = this.workFps;
            this.labelTag.Tag = 0;
            this.picEdit.Controls.Add(this.labelwz);
            this.picEdit.Controls.Add(this.pictureBoxT);
            // The hotkey wrapper is built on this window's handle, which exists by Load. Both keys
            // are released again in Form1_FormClosing.
            this.hotkey = new Hotkey(base.Handle);
            this.Hotkey1 = this.hotkey.RegisterHotkey(Keys.F2, Hotkey.KeyFlags.None);
            this.Hotkey2 = this.hotkey.RegisterHotkey(Keys.Escape, Hotkey.KeyFlags.None);
            this.hotkey.OnHotkey += new HotkeyEventHandler(this.OnHotkey);
            // The stored ccpu value is decrypted and compared with the current CPU serial. A match
            // sets softpb to 1, which textBoxTitle_TextChanged and f4_VisibleChanged also use to
            // allow a custom title.
            MYdes des = new MYdes {
                IV = "<des-iv>",
                Key = "<des-key>"
            };
            string decoded = "";
            // An exception from Decrypt is swallowed, so a malformed stored value still reaches
            // the comparison below instead of stopping the load.
            try
            {
                decoded = des.Decrypt(Settings.Default.ccpu);
            }
            catch (Exception)
            {
            }
            if (decoded == GetCPUSerialNumber())
            {
                this.Text = "闻道动图制作专家专业版2.0";
                this.softpb = 1;
                this.textBoxTitle.Text = Settings.Default.impress;
            }
            else if (Settings.Default.yourcpu != GetCPUSerialNumber())
            {
                Settings.Default.yourcpu = GetCPUSerialNumber();
                Settings.Default.service = "0";
                Settings.Default.ccpu = "0";
                Settings.Default.Save();
            }
            // During the first launches the saved title is restored even without a match above.
            if (this.times < 6)
            {
                this.textBoxTitle.Text = Settings.Default.impress;
            }
            // The preview window f2 shows frames in pics, scaled with Zoom, and is moved by
            // dragging pics itself.
            this.f2.Controls.Add(this.pics);
            this.pics.Dock = DockStyle.Fill;
            this.pics.SizeMode = PictureBoxSizeMode.Zoom;
            this.pics.MouseMove += new MouseEventHandler(this.pics_MouseMove);
            this.pics.MouseDown += new MouseEventHandler(this.pics_MouseDown);
            this.pics.MouseUp += new MouseEventHandler(this.pics_MouseUp);
            this.f4.VisibleChanged += new EventHandler(this.f4_VisibleChanged);
            this.progressBar1.Visible = false;
            this.label14.Visible = false;
            this.progressBar2.Visible = false;
            this.label29.Visible = false;
            this.buttonPause.Enabled = false;
            this.buttonShow.Enabled = false;
            this.buttonTitle.Enabled = false;
            // Only the last two outputs are kept. imgWidth and imgHeight set the size of the title
            // card in titleAdd, and comboBoxType_SelectionChangeCommitted refreshes them.
            this.catchScreenSize(out int _, out int _, out this.imgWidth, out this.imgHeight);
            // fssControls adds event handlers with +=, so it is called only here, once, to avoid
            // duplicate Click handlers.
            this.fss.Controls.Add(this.pic);
            this.fssControls();
            this.pic.Dock = DockStyle.Fill;
            this.fss.FormClosing += new FormClosingEventHandler(this.fss_FormClosing);
            this.fss.Move += new EventHandler(this.fss_Move);
            this.pic.MouseDown += new MouseEventHandler(this.pic_MouseDown);
            this.pic.MouseUp += new MouseEventHandler(this.pic_MouseUp);
            this.pic.MouseMove += new MouseEventHandler(this.pic_MouseMove);
            this.pic.DoubleClick += new EventHandler(this.pic_DoubleClick);
            this.f2.VisibleChanged += new EventHandler(this.f2_VisibleChanged);
            this.pic.ClientSizeChanged += new EventHandler(this.pic_ClientSizeChanged);
            // pic's top-left corner is converted to screen coordinates, so the label shows where
            // on the screen the capture area starts.
            Point point = this.pic.PointToScreen(new Point(0, 0));
            this.label1.Text = $"绿框取景位于(X:{point.X} Y:{point.Y})，宽：{this.pic.Width}像素，高：{this.pic.Height}像素。";
            this.fss.Text = $"绿色取景框 宽：{this.pic.Width}像素，高：{this.pic.Height}像素。";
            base.WindowState = FormWindowState.Normal;
            this.labelwz.ForeColor = this.fontDialog1.Color;
            this.labelwz.Font = this.fontDialog1.Font;
            base.WindowState = FormWindowState.Normal;
            base.Width = 500;
            base.Height = 520;
            // Each family is inserted at index 0, which reverses the enumeration order, so
            // SelectedIndex 0 picks the last family enumerated. If no fonts come back, setting
            // index 0 throws, and the catch leaves the box empty.
            try
            {
                InstalledFontCollection fonts = new InstalledFontCollection();
                foreach (FontFamily family in fonts.Families)
                {
                    this.comboBoxFONTType.Items.Insert(0, family.Name);
                }
                this.comboBoxFONTType.SelectedIndex = 0;
            }
            catch
            {
            }
            this.comboBoxFontSty.SelectedIndex = 0;
            // The sticker list expects images\0.png through images\25.png under the program
            // folder. Image.FromFile throws for a missing file, and nothing here catches that.
            string[] pictureFiles = new string[26];
            for (int j = 0; j < 26; j++)
            {
                pictureFiles[j] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", j.ToString() + ".png");
            }
            ImageList list = new ImageList {
                ImageSize = new Size(50, 50)
            };
            for (int i = 0; i < pictureFiles.Length; i++)
            {
                ListViewItem item = new ListViewItem {
                    Text = ""
                };
                // Each image is keyed by its path and added in loop order, so ImageIndex i matches
                // the i-th image added.
                list.Images.Add(pictureFiles[i], Image.FromFile(pictureFiles[i]));
                item.Tag = pictureFiles[i];
                item.ImageIndex = i;
                this.listView2.Items.Add(item);
            }
            this.listView2.LargeImageList = list;
            this.catbutton.Visible = false;
            this.buttonFullscreen.Visible = false;
            // A string[] in the form's Tag means a file was handed to this window. Its first entry
            // becomes gifpath, existing frames are cleared, and backgroundWorkerRead loads it in
            // the background.
            if (base.Tag != null)
            {
                this.gifpath = ((string[]) base.Tag)[0];
                this.motoimage.Clear();
                this.listView1.Clear();
                this.progressBarRead.Value = 20;
                this.groupBoxRead.Visible = true;
                this.backgroundWorkerRead.RunWorkerAsync();
                this.numericUpDownFPS2.Value = this.workFps;
                base.TopMost = false;
            }
        }

        /// <summary>
        /// Fires on both showing and hiding of f4. Only a "reg" tag unlocks the custom title;
        /// textBoxTitle_TextChanged sets that tag, and so may other code that sets f4.Tag.
        /// </summary>
        private void f4_VisibleChanged(object sender, EventArgs e)
        {
            if (this.f4.Tag.ToString() == "reg")
            {
                this.softpb = 1;
                this.textBoxTitle.Text = Settings.Default.impress;
                this.Text = "闻道动图制作专家专业版2.0";
            }
        }

        /// <summary>
        /// The preview window reports the user's choice through its Tag. "save" starts the save
        /// flow and "edit" calls buttonEgif_Click. The tag is then reset to "pre", so later show or
        /// hide events, such as button1_Click hiding the preview, trigger nothing.
        /// </summary>
        private void f2_VisibleChanged(object sender, EventArgs e)
        {
            if (this.f2.Tag.ToString() == "save")
            {
                this.buttonTitle_Click(this, new EventArgs());
            }
            if (this.f2.Tag.ToString() == "edit")
            {
                this.buttonEgif_Click(this, new EventArgs());
            }
            this.f2.Tag = "pre";
        }

        /// <summary>
        /// Moves fss by the screen-space distance the mouse has travelled since the press. For
        /// example, a press at (500,300) with fss at (100,100) and a move to (520,310) put fss at
        /// (120,110). Screen coordinates are used because pic moves with the window, which would
        /// shift its own client coordinates.
        /// </summary>
        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.picdown)
            {
                Point point = this.pic.PointToScreen(e.Location);
                this.fss.Location = new Point(this.picwp.X + (point.X - this.picdP.X), this.picwp.Y + (point.Y - this.picdP.Y));
            }
        }

        private void pic_MouseUp(object sender, MouseEventArgs e)
        {
            this.picdown = false;
        }

        /// <summary>
        /// Records the press point in screen coordinates and the window's position at that moment;
        /// pic_MouseMove applies the difference to that starting position.
        /// </summary>
        private void pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.picdP = this.pic.PointToScreen(e.Location);
            this.picdown = true;
            this.picwp = this.fss.Location;
            this.pic.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Same drag scheme as pic_MouseMove, applied to the preview window f2.
        /// </summary>
        private void pics_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.picsdown)
            {
                Point point = this.pics.PointToScreen(e.Location);
                this.f2.Location = new Point(this.picswp.X + (point.X - this.picsdP.X), this.picswp.Y + (point.Y - this.picsdP.Y));
            }
        }

        private void pics_MouseUp(object sender, MouseEventArgs e)
        {
            this.picsdown = false;
        }

        private void pics_MouseDown(object sender, MouseEventArgs e)
        {
            this.picsdP = this.pics.PointToScreen(e.Location);
            this.picsdown = true;
            this.picswp = this.f2.Location;
            this.pics.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Double-clicking the capture area toggles recording through buttonSet_Click.
        /// </summary>
        private void pic_DoubleClick(object sender, EventArgs e)
        {
            this.buttonSet_Click(this, new EventArgs());
        }

        /// <summary>
        /// Keeps the position label in step with the capture frame as it is dragged.
        /// </summary>
        private void fss_Move(object sender, EventArgs e)
        {
            Point point = this.pic.PointToScreen(new Point(0, 0));
            this.label1.Text = $"绿框取景位于(X:{point.X} Y:{point.Y})，宽：{this.pic.Width}像素，高：{this.pic.Height}像素。";
        }

        private void comboBoxType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.catchScreenSize(out int _, out int _, out this.imgWidth, out this.imgHeight);
        }

        private void buttonSetSCREEN_Click(object sender, EventArgs e)
        {
            this.fss.Show();
        }

        /// <summary>
        /// Resizing the frame changes the capture size, so both the label and the frame's caption
        /// are rewritten with the new pixel size.
        /// </summary>
        private void pic_ClientSizeChanged(object sender, EventArgs e)
        {
            Point point = this.pic.PointToScreen(new Point(0, 0));
            this.label1.Text = $"绿色取景框位于(X:{point.X} Y:{point.Y})，宽：{this.pic.Width}像素，高：{this.pic.Height}像素。";
            this.fss.Text = $"绿色取景框 宽：{this.pic.Width}像素，高：{this.pic.Height}像素。";
        }

        /// <summary>
        /// Closing the capture frame hides it and restores the main window. A running recording
        /// (button text reading stop) is stopped and then previewed.
        /// </summary>
        private void fss_FormClosing(object sender, EventArgs e)
        {
            this.catbutton.Visible = false;
            this.buttonFullscreen.Visible = false;
            this.fss.Hide();
            this.buttonSet.Text = "开始录像";
            base.Show();
            this.buttonStartCap.Enabled = true;
            Point point = this.pic.PointToScreen(new Point(0, 0));
            this.label1.Text = $"取景点(X:{point.X} Y:{point.Y})的宽：{this.pic.Width}像素，高：{this.pic.Height}像素。";
            this.fss.Text = $"绿色取景框 宽：{this.pic.Width}像素，高：{this.pic.Height}像素。";
            if (this.buttonStartCap.Text == "停止录像")
            {
                this.buttonStartCap_Click(this, new EventArgs());
                this.button1_Click(this, new EventArgs());
            }
            // A "new" tag starts a blank animation: one white frame the size of pic becomes the
            // only frame, and the editor tab opens on it through newGif. newGif rebuilds the
            // thumbnail list, replacing the item added here.
            if (this.fss.Tag.ToString() == "new")
            {
                this.motoimage.Clear();
                this.listView1.Clear();
                Bitmap image = new Bitmap(this.pic.Width, this.pic.Height);
                Graphics graphics = Graphics.FromImage(image);
                Rectangle rect = new Rectangle(0, 0, this.pic.Width, this.pic.Height);
                SolidBrush brush = new SolidBrush(Color.White);
                graphics.FillRectangle(brush, rect);
                graphics.Dispose();
                this.motoimage.Add(image);
                ListViewItem item = new ListViewItem();
                this.imageList1.Images.Add(image);
                item.ImageIndex = this.imageList1.Images.Count - 1;
                this.listView1.Items.Add(item);
                this.listView1.Refresh();
                this.label21.Text = "总帧数：" + this.listView1.Items.Count;
                this.tabControlMain.SelectedIndex = 1;
                this.newGif();
            }
            // A "cap" tag, set by buttonSet_Click, means recording was under way, so closing the
            // frame opens the preview.
            if (this.fss.Tag.ToString() == "cap")
            {
                this.button1_Click(this, new EventArgs());
            }
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            // "暂停" moves to captureMode = 2 (paused), and "继续" moves to captureMode = 1 (recording). Any other
            // text leaves the state unchanged.
            string text = this.buttonPause.Text;
            // A null button text leaves the state unchanged.
            if (text != null)
            {
                if (!(text == "暂停"))
                {
                    if (!(text == "继续"))
                    {
                        return;
                    }
                }
                else
                {
                    this.buttonPause.Text = "继续";
                    this.M3.Text = "继续";
                    this.labelReady.Text = "暂停中，可点击继续或停止完成您的录像。";
                    this.captureMode = 2;
                    return;
                }
                this.captureMode = 1;
                this.buttonPause.Text = "暂停";
                this.M3.Text = "暂停";
                this.labelReady.Text = "录像中……";
            }
        }

        /// <summary>
        /// Runs on the worker thread. Each frame is redrawn at the quality percentage and passed to
        /// the encoder. For example, numQxd 70 gives scale 0.7, and an 800x600 frame is encoded as
        /// 560x420. At most 10000 frames are written.
        /// </summary>
        private void backgroundWorkerSave_DoWork(object sender, DoWorkEventArgs e)
        {
            float scale = (float) (this.numQxd.Value / 100M);
            string filename = this.saveFileDialog1.FileName;
            AnimatedGifEncoder encoder = new AnimatedGifEncoder();
            encoder.Start(filename);
            // The frame delay comes from workFps, so workFps must not be zero. At 10 fps the delay
            // is 100.
            encoder.SetDelay(1000 / this.workFps);
            encoder.SetRepeat(0);
            for (int i = 0; i < 10000; i++)
            {
                if (this.motoimage.Count <= i)
                {
                    break;
                }
                // A scale small enough to truncate a dimension to 0 makes the Bitmap constructor
                // throw; RunWorkerCompleted then reports it through e.Error.
                int width = (int) (this.motoimage[i].Width * scale);
                int height = (int) (this.motoimage[i].Height * scale);
                Image image = new Bitmap(width, height);
                Graphics graphics = Graphics.FromImage(image);
                graphics.InterpolationMode = InterpolationMode.High;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawImage(this.motoimage[i], new Rectangle(0, 0, width, height), new Rectangle(0, 0, this.motoimage[i].Width, this.motoimage[i].Height), GraphicsUnit.Pixel);
                // addtitle draws onto the scaled copy, so the overlay is sized to the output frame
                // and the stored frame stays unchanged.
                this.addtitle(graphics, width, height);
                encoder.AddFrame(image);
                graphics.Dispose();
                image.Dispose();
                // Progress is computed before the frame counts as done, so with 5 frames it
                // reports 0, 20, 40, 60 and 80, never 100. Controls cannot be touched from this
                // thread, so the UI update goes through BeginInvoke. processbar reads the shared
                // field whenever it runs, which may be after later frames have updated it.
                this.processRate = (i * 100) / this.motoimage.Count;
                MethodInvoker method = new MethodInvoker(this.processbar);
                base.BeginInvoke(method);
            }
            encoder.Finish();
        }

        private void processbar()
        {
            this.progressBar1.Value = this.processRate;
            this.progressBar2.Value = this.processRate;
        }

        /// <summary>
        /// Runs on the UI thread once encoding ends. The progress bars are hidden whether or not it
        /// succeeded, and an error skips opening the file and placing it on the clipboard.
        /// </summary>
        private void backgroundWorkerSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.progressBar1.Visible = false;
            this.label14.Visible = false;
            this.progressBar2.Visible = false;
            this.label29.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show("动图文件生成失败：" + e.Error.Message, "动画专家提示");
                return;
            }
            string fileName = this.saveFileDialog1.FileName;
            // A failure to launch the viewer is ignored, so the clipboard step still runs.
            try
            {
                Process.Start("iexplore.exe", "\"" + fileName + "\"");
            }
            catch (Exception)
            {
            }
            // The file goes on the clipboard as a file drop list, so pasting in a file window
            // copies the GIF itself.
            System.Collections.Specialized.StringCollection files = new System.Collections.Specialized.StringCollection {
                this.saveFileDialog1.FileName
            };
            Clipboard.SetFileDropList(files);
            this.label11.Text = "文件已存入剪贴板，可直接粘贴。";
            this.labelReady.Text = "已生成文件：" + this.saveFileDialog1.FileName;
        }

        /// <summary>
        /// Builds a white title card of imgWidth x imgHeight and stores it in img; empty title text
        /// leaves img unchanged. The font size is the smaller of 70% of the width split across the
        /// characters and 30% of the height. For example, 800x600 with 10 characters gives min(56,
        /// 180) = 56, text placed at (400-280, 300-56) = (120, 244), and a 42-point font from
        /// 56*3/4.
        /// </summary>
        private void titleAdd()
        {
            if (this.textBoxTitle.Text.Length < 1)
            {
                return;
            }
            int fontSize = 20;
            int widthSize = ((this.imgWidth * 7) / 10) / this.textBoxTitle.Text.Length;
            int heightSize = (this.imgHeight * 3) / 10;
            if (heightSize > widthSize)
            {
                fontSize = widthSize;
            }
            else
            {
                fontSize = heightSize;
            }
            Point point = new Point((this.imgWidth / 2) - ((this.textBoxTitle.Text.Length * fontSize) / 2), (this.imgHeight / 2) - fontSize);
            Bitmap bitmap = null;
            Graphics graphics = null;
            bitmap = new Bitmap(this.imgWidth, this.imgHeight, this.setPixelFormat);
            graphics = Graphics.FromImage(bitmap);
            graphics.FillRectangle(Brushes.White, 0, 0, this.imgWidth, this.imgHeight);
            Font font = new Font("宋体", (fontSize * 3) / 4);
            graphics.DrawString(this.textBoxTitle.Text, font, Brushes.Red, point);
            font.Dispose();
            Image image = Resources.renvivikP;
            graphics.DrawImage(image, 0, 0);
            // The footer line is anchored 200 px from the right edge and 25 px from the bottom, so
            // it can run past the right edge when the text is wider than 200 px.
            Point point2 = new Point(this.imgWidth - 200, this.imgHeight - 25);
            Font font2 = new Font("宋体", 15f);
            graphics.DrawString("本视频录制软件由闻道信息科技研发，请访问www.renvivik.example", font2, Brushes.Red, point2);
            font2.Dispose();
            graphics.Dispose();
            this.img = bitmap;
        }

        private void buttonTitle_Click(object sender, EventArgs e)
        {
            // A save still encoding keeps the worker and the chosen file name until it completes.
            if (this.backgroundWorkerSave.IsBusy)
            {
                return;
            }
            // The progress bars are shown before the file dialog, then filled by processbar while
            // the worker runs.
            this.tabControl1.SelectedIndex = 0;
            this.progressBar1.Value = 0;
            this.progressBar1.Visible = true;
            this.label14.Visible = true;
            this.progressBar2.Value = 0;
            this.progressBar2.Visible = true;
            this.label29.Visible = true;
            this.saveFileDialog1.DefaultExt = "gif";
            this.saveFileDialog1.Filter = "动图文件(*.gif)|*.gif";
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.backgroundWorkerSave.RunWorkerAsync();
            }
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            // During the first two launches, the .gif file association is recreated to point at
            // this executable. Any registry or file error is swallowed.
            if (this.times < 2)
            {
                try
                {
                    AF_FileAssociator associator = new AF_FileAssociator(".gif");
                    associator.Delete();
                    string[] commands = new string[] { "闻道动图专家" };
                    associator.Create("gif", "gif动图", new ProgramIcon(Application.StartupPath + @"\图标.ico"), new ExecApplication(Application.ExecutablePath), new OpenWithList(commands));
                }
                catch (Exception)
                {
                }
            }
            // The button text is the recording state. Starting shows the capture frame on top and
            // hides the main window; stopping reverses that and ends any running capture.
            if (this.buttonSet.Text == "开始录像")
            {
                this.buttonFullscreen.Visible = true;
                this.fss.WindowState = FormWindowState.Normal;
                this.fss.TopMost = true;
                // A frame taller than 600 px lowers the quality setting to 70, which shrinks the
                // saved and previewed frames.
                if (this.fss.Height > 600)
                {
                    this.numQxd.Value = 70M;
                }
                // The "cap" tag tells fss_FormClosing to open the preview when the frame is
                // closed.
                this.fss.Tag = "cap";
                this.catbutton.Visible = true;
                this.catbutton.TabIndex = 0;
                this.fss.Show();
                base.Hide();
                // Pixels of this color in fss are drawn transparent, so the screen behind those
                // pixels shows through the frame.
                this.fss.TransparencyKey = Color.YellowGreen;
                this.catbutton.TabIndex = 1;
                this.buttonSet.Text = "结束录像";
                this.M1.Text = "结束取景录像";
                this.labelReady.Text = "取景录像中……";
            }
            else
            {
                this.fss.Hide();
                base.Show();
                this.buttonSet.Text = "开始录像";
                this.M1.Text = "开始录像";
                this.labelReady.Text = "请录像或打开动图";
                if (this.buttonStartCap.Text == "停止录像")
                {
                    this.buttonStartCap_Click(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Lays out the start and fullscreen buttons and the hint label inside fss and makes the
        /// frame 70% opaque. The start button is wired to buttonStartCap_Click, so it and F2 share
        /// one capture toggle.
        /// </summary>
        private void fssControls()
        {
            this.catbutton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.catbutton.Location = new Point(210, 197);
            this.catbutton.Text = "开始录像(F2停止）";
            this.catbutton.BackColor = Color.Red;
            this.catbutton.ForeColor = Color.White;
            this.catbutton.Size = new Size(115, 30);
            this.catbutton.Click += new EventHandler(this.buttonStartCap_Click);
            this.catbutton.Visible = true;
            this.buttonFullscreen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonFullscreen.Location = new Point(13, 197);
            this.buttonFullscreen.Name = "buttonFullscreen";
            this.buttonFullscreen.Size = new Size(75, 23);
            this.buttonFullscreen.TabIndex = 2;
            this.buttonFullscreen.Text = "全屏";
            this.buttonFullscreen.UseVisualStyleBackColor = true;
            this.buttonFullscreen.Click += new EventHandler(this.buttonFullscreen_Click);
            this.buttonFullscreen.Visible = true;
            this.lb.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.lb.AutoSize = true;
            this.lb.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lb.ForeColor = Color.Red;
            this.lb.Location = new Point(76, 78);
            this.lb.Name = "lb";
            this.lb.Size = new Size(178, 48);
            this.lb.TabIndex = 0;
            this.lb.Text = "对准录像的屏幕位置。\r\n\r\n可拖放、拖大小。";
            this.lb.TextAlign = ContentAlignment.MiddleCenter;
            this.fss.Opacity = 0.7;
            this.fss.ClientSize = new Size(333, 232);
            this.fss.WindowState = FormWindowState.Normal;
            this.fss.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.fss.Controls.Add(this.lb);
            this.fss.Controls.Add(this.catbutton);
            this.fss.Controls.Add(this.buttonFullscreen);
            this.catbutton.BringToFront();
            this.buttonFullscreen.BringToFront();
            this.catbutton.Focus();
        }

        /// <summary>
        /// Toggles the capture frame between borderless maximized and its default 333x232 client
        /// size, the same size fssControls sets.
        /// </summary>
        private void buttonFullscreen_Click(object sender, EventArgs e)
        {
            if (this.buttonFullscreen.Text == "全屏")
            {
                this.fss.FormBorderStyle = FormBorderStyle.None;
                this.fss.WindowState = FormWindowState.Maximized;
                this.buttonFullscreen.Text = "退出全屏";
            }
            else
            {
                this.fss.ClientSize = new Size(333, 232);
                this.fss.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                this.fss.WindowState = FormWindowState.Normal;
                this.buttonFullscreen.Text = "全屏";
            }
        }

        /// <summary>
        /// Toggles the preview window. It opens only when frames exist, and it is sized to the
        /// first frame at the quality scale plus a 70 px margin. For example, an 800x600 frame at
        /// 70 gives 630x490. Playback restarts at previewLoopStart.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!this.f2.Visible)
            {
                if ((this.motoimage != null) && (this.motoimage.Count > 0))
                {
                    this.fss.Hide();
                    this.buttonSet.Text = "开始录像";
                    float scale = (float) (this.numQxd.Value / 100M);
                    this.previewFrame = this.previewLoopStart;
                    this.f2.Width = (int) (this.motoimage[0].Width * scale) + 70;
                    this.f2.Height = (int) (this.motoimage[0].Height * scale) + 70;
                    this.f2.StartPosition = FormStartPosition.CenterScreen;
                    this.f2.Tag = "pre";
                    this.f2.Show();
                    // The timer ticks once per frame at workFps, so 20 fps gives 50 ms; workFps
                    // must not be zero.
                    this.timerMouse.Interval = 1000 / this.workFps;
                    this.timerMouse.Start();
                    this.buttonShow.Text = "结束预览";
                    this.M4.Text = "结束预览";
                    this.labelReady.Text = "预览结束后，您可调节清晰度后再观查效果";
                }
            }
            else
            {
                this.f2.Hide();
                this.timerMouse.Stop();
                this.buttonShow.Text = "预览";
                this.M4.Text = "预览";
                this.labelReady.Text = "预览结束，请保存";
            }
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// The title may be edited freely only within the first five launches (times &lt; 6) or
        /// when softpb is 1. Otherwise, any other text is replaced with the fixed default and f4 is
        /// shown. Setting Text here raises this event again, which stops because the text then
        /// matches the default.
        /// </summary>
        private void textBoxTitle_TextChanged(object sender, EventArgs e)
        {
            if ((this.times < 6) || (this.softpb == 1))
            {
                this.f4.Tag = "reg";
            }
            else if ((this.softpb == 0) && (this.textBoxTitle.Text != "闻道Gif动画专家"))
            {
                this.textBoxTitle.Text = "闻道Gif动画专家";
                this.f4.Tag = "noreg";
                this.f4.Show();
                this.f4.StartPosition = FormStartPosition.CenterScreen;
                this.f4.TopMost = true;
            }
        }

        /// <summary>
        /// Minimizing moves the app to the notification area with a balloon tip, and maximizing
        /// hides the tray icon again.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Maximized)
            {
                this.notifyIcon1.Visible = false;
            }
            if (base.WindowState == FormWindowState.Minimized)
            {
                this.notifyIcon1.Visible = true;
                this.notifyIcon1.ShowBalloonTip(3);
            }
        }

        /// <summary>
        /// Releases the global hotkeys and saves the title, which Form1_Load restores on later
        /// launches under the conditions there.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.notifyIcon1.Visible = false;
            this.hotkey.UnregisterHotkeys();
            Settings.Default.impress = this.textBoxTitle.Text;
            Settings.Default.Save();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.renvivik.example/");
        }

        /// <summary>
        /// Double-clicking the tray icon brings the window back from the minimized state.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            base.WindowState = FormWindowState.Normal;
            base.Show();
        }

        private void 退出_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox2.Checked)
            {
                base.TopMost = true;
            }
            else
            {
                base.TopMost = false;
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.renvivik.example/gif/");
        }

        /// <summary>
        /// Switching to tab 1, the editor, needs at least one frame. Without one, a message is
        /// shown and the tab is set back to 0, which raises this event again and restores the
        /// compact window before the return. Any other tab also restores the compact window.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedIndex == 1)
            {
                if (this.motoimage.Count != 0)
                {
                    this.newGif();
                }
                else
                {
                    MessageBox.Show("目前没有可编辑的动画。", "动画专家提示");
                    this.tabControlMain.SelectedIndex = 0;
                    this.startWindows();
                    return;
                }
                this.tabControl1_SelectedIndexChanged(this, new EventArgs());
            }
            if (this.tabControlMain.SelectedIndex != 1)
            {
                this.startWindows();
            }
            this.numericUpDownFPS2.Value = this.workFps;
        }

        /// <summary>
        /// Loads the editor: picEdit is sized to the first frame, and a transparent drawing layer
        /// of the same size sits hidden over it. Then every frame gets a thumbnail. motoimage must
        /// not be empty, and editTag must be a valid index into it.
        /// </summary>
        private void newGif()
        {
            this.picEdit.Image = this.motoimage[0];
            this.picEdit.Height = this.picEdit.Image.Height;
            this.picEdit.Width = this.picEdit.Image.Width;
            this.drawLayer = new Bitmap(this.picEdit.Image.Width, this.picEdit.Height);
            this.pictureBoxdraw.Image = this.drawLayer;
            this.pictureBoxdraw.Location = this.picEdit.Location;
            this.pictureBoxdraw.Width = this.picEdit.Width;
            this.pictureBoxdraw.Height = this.picEdit.Height;
            this.pictureBoxdraw.Visible = false;
            base.WindowState = FormWindowState.Maximized;
            this.tabControlMain.Refresh();
            this.picEdit.Refresh();
            int thumbHeight = 10;
            // Thumbnails are 160 px wide, with height kept in proportion. For example, an 800x600
            // frame gives 120. ImageList takes at most 256, so a taller thumbnail is cut to 250.
            float scaledHeight = 160f * (((float) this.picEdit.Image.Height) / this.picEdit.Image.Width);
            if (scaledHeight > 255)
            {
                thumbHeight = 250;
            }
            else
            {
                thumbHeight = (int) scaledHeight;
            }
            // A fresh ImageList replaces the old one, so thumbnail indices always start at 0 and
            // match frame positions.
            this.imageList1 = new ImageList();
            this.listView1.Clear();
            this.imageList1.ImageSize = new Size(160, thumbHeight);
            this.listView1.LargeImageList = this.imageList1;
            // Frames are listed from 1 up to 999, and each item is labelled with its 1-based
            // number padded to four digits, such as 0001.
            for (int i = 1; i < 1000; i++)
            {
                ListViewItem item = new ListViewItem();
                if (this.motoimage.Count == (i - 1))
                {
                    break;
                }
                this.imageList1.Images.Add(this.motoimage[i - 1]);
                item.ImageIndex = i - 1;
                item.Text = i.ToString().PadLeft(4, '0');
                this.listView1.Items.Add(item);
            }
            this.label21.Text = "总帧数：" + this.listView1.Items.Count;
            base.TopMost = false;
            // Shows the frame being edited rather than the first one; an editTag at or past the
            // frame count throws here.
            if (this.motoimage[this.editTag] != null)
            {
                this.picEdit.Image = this.motoimage[this.editTag];
            }
        }

        /// <summary>
        /// Restores the compact 500x520 window. TopMost is only set to true here, never cleared.
        /// </summary>
        private void startWindows()
        {
            base.WindowState = FormWindowState.Normal;
            if (this.checkBox2.Checked)
            {
                base.TopMost = true;
            }
            base.Width = 500;
            base.Height = 520;
        }

        private void textBoxwz_TextChanged(object sender, EventArgs e)
        {
            this.labelwz.Text = this.textBoxwz.Text;
        }

        /// <summary>
        /// Draws labelwz's text onto the current picEdit image at the label's position. labelwz is
        /// a child of picEdit, so its Location is already in picEdit coordinates. When picEdit
        /// shows a motoimage frame, as newGif sets it, the frame itself is changed.
        /// </summary>
        private void buttonwz_Click(object sender, EventArgs e)
        {
            this.tab1select = -1;
            Graphics graphics = Graphics.FromImage(this.picEdit.Image);
            Point point = new Point(this.labelwz.Location.X, this.labelwz.Location.Y);
            // The shadow option draws the text twice in the shadow color, offset by 1 and 2 px
            // down and right, before the main text goes on top.
            if (this.checkBoxwz.Checked)
            {
                Point point2 = new Point(this.labelwz.Location.X + 1, this.labelwz.Location.Y + 1);
                Point point3 = new Point(this.labelwz.Location.X + 2, this.labelwz.Location.Y + 2);
                Brush brush = new SolidBrush(Color.FromArgb(0xff, this.buttoncolor.BackColor));
                Brush brush2 = new SolidBrush(Color.FromArgb(0xff, this.buttoncolor.BackColor));
                graphics.DrawString(this.labelwz.Text, this.labelwz.Font, brush, point2);
                graphics.DrawString(this.labelwz.Text, this.labelwz.Font, brush2, point3);
            }
            graphics.DrawString(this.labelwz.Text, this.labelwz.Font, new SolidBrush(this.buttonFontColor.BackColor), point);
            this.picEdit.Refresh();
            graphics.Dispose();
            this.refreshListView();
            // Optionally repeats the stamp on the frames after the one labelTag.Tag marks.
            // labelTag.Tag must stay a boxed int for this cast.
            if (this.checkBoxWZZJ.Checked)
            {
                int index = ((int) this.labelTag.Tag) + 1;
                int cycle = 1;
                // With N = numericUDSS, cycle runs 1..2N, and a frame is stamped only while cycle
                // < N. For example, N = 3 stamps 2 frames, skips 4, and repeats. N = 0 stamps
                // every frame, and N = 1 stamps none.
                for (int i = index; i < this.listView1.Items.Count; i++)
                {
                    if (cycle > (((int) this.numericUDSS.Value) * 2))
                    {
                        cycle = 1;
                    }
                    if ((cycle < ((int) this.numericUDSS.Value)) || (((int) this.numericUDSS.Value) == 0))
                    {
                        // The text goes at the same point used for the current frame. Each stamped
                        // frame's thumbnail is then refreshed by index.
                        graphics = Graphics.FromImage(this.motoimage[i]);
                        if (this.checkBoxwz.Checked)
                        {
                            Point point4 = new Point(this.labelwz.Location.X + 1, this.labelwz.Location.Y + 1);
                            Point point5 = new Point(this.labelwz.Location.X + 2, this.labelwz.Location.Y + 2);
                            Brush brush3 = new SolidBrush(Color.FromArgb(0xff, this.buttoncolor.BackColor));
                            Brush brush4 = new SolidBrush(Color.FromArgb(0xff, this.buttoncolor.BackColor));
                            graphics.DrawString(this.labelwz.Text, this.labelwz.Font, brush3, point4);
                            graphics.DrawString(this.labelwz.Text, this.labelwz.Font, brush4, point5);
                        }
                        graphics.DrawString(this.labelwz.Text, this.labelwz.Font, new SolidBrush(this.buttonFontColor.BackColor), point);
                        graphics.Dispose();
                        this.refreshListViewW(i);
                    }
                    cycle++;
                }
            }
        }
    }
}
