/*
 * Records a screen region as a list of frames and controls the start, stop and preview of a
 * capture run. buttonStartCap_Click starts a run: it reads the frame rate and duration from the
 * numeric controls, fixes the frame size from pic, replaces motoimage and starts timerScreen. On
 * each tick timerScreen_Tick calls captureTag. captureTag takes a frame from the screen area under
 * pic through catchScreen and stores it. captureMode is the state these methods share, and a run
 * ends by the button, by a hotkey routed through OnHotkey, or by captureTag once the frame count
 * passes the set duration. timerMouse_Tick later plays motoimage back into pics, and
 * getWindowsList fills windowsList through EnumWindows with Report as its callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using soldatec.Properties;

namespace soldatec {
    public partial class Form1 : Form {
        /// <summary>
        /// Standard ShowWindow command values for the nCmdShow argument; SW_MINIMIZE below is the
        /// minimize counterpart.
        /// </summary>
        private const int SW_MAXIMIZE = 3;

        private const int SW_MINIMIZE = 6;

        /// <summary>
        /// Window handle that comboBoxWindow_SelectedIndexChanged passes to GetWindowRect to fill
        /// windowRect.
        /// </summary>
        private int handle;

        /// <summary>
        /// Read by captureTag and timerScreen_Tick. buttonStartCap_Click sets it to 1 when a run
        /// starts, and the value 2 makes timerScreen_Tick skip capturing.
        /// </summary>
        private int captureMode;

        /// <summary>
        /// Filled by GetCursorPos in screen coordinates, then shifted by captureX and captureY so
        /// that it is relative to the captured bitmap.
        /// </summary>
        private Point mousePos = new Point();

        /// <summary>
        /// Copy of mousePos taken at the end of each catchScreen call.
        /// </summary>
        private Point oldTagMousePos = new Point();

        private Point oldMousePos = new Point();

        /// <summary>
        /// Latest frame. catchScreen assigns a new bitmap on every call, so a frame already added
        /// to motoimage is not overwritten by the next capture.
        /// </summary>
        private Image img;

        /// <summary>
        /// Frames stored in the current run. It is reset to 0 when a run starts and compared
        /// against inumDelay * workFps to end the run.
        /// </summary>
        private int recordedFrames;

        private int oldRecordedFrames;

        private int oldforeGroundWindowH;

        private int forescreen;

        /// <summary>
        /// Pixel format of the raw screen copy. catchScreen sets it to 24-bit RGB again on every
        /// call, so changing it elsewhere has no lasting effect on capture.
        /// </summary>
        private PixelFormat setPixelFormat = PixelFormat.Format24bppRgb;

        /// <summary>
        /// Capture rate in frames per second, copied from numericUpDownFPS at start. It must be
        /// nonzero because it is a divisor both for the timer interval and for the countdown.
        /// </summary>
        private int workFps = 3;

        /// <summary>
        /// Recorded frames in capture order. Each start assigns a new list, so frames from the
        /// previous run are dropped.
        /// </summary>
        private List<Image> motoimage = new List<Image>();

        /// <summary>
        /// Counts the timerScreen ticks that actually captured.
        /// </summary>
        private int timerNum = 1;

        /// <summary>
        /// Run length in seconds, copied from numDelay at start. It is written back to numDelay on
        /// stop, which undoes the countdown that captureTag shows there.
        /// </summary>
        private int inumDelay = 10;

        private formSetScreen fss = new formSetScreen();

        /// <summary>
        /// Its screen position and size define the area catchScreen copies, and in captureMode 0 it
        /// also shows the latest frame.
        /// </summary>
        private PictureBox pic = new PictureBox();

        /// <summary>
        /// Ids compared in OnHotkey: Hotkey1 toggles recording and Hotkey2 runs the pause handler.
        /// </summary>
        private int Hotkey1 = 100;

        private int Hotkey2 = 101;

        private Point picdP = default(Point);

        private Point picwp = default(Point);

        private Point picsdP = default(Point);

        private Point picswp = default(Point);

        public ushort mouseShapeId;

        /// <summary>
        /// Output frame size, taken from pic's size when a run starts. catchScreen scales every
        /// frame to this size, so resizing pic during a run changes the area copied but not the
        /// size of the frames.
        /// </summary>
        private int imgWidth;

        private int imgHeight;

        /// <summary>
        /// Screen coordinates of pic's top-left corner, recomputed on every capture.
        /// </summary>
        private int captureX;

        private int captureY;

        private int oldSourceX;

        private int oldSourceY;

        /// <summary>
        /// Visible, titled top-level windows other than this form, rebuilt by getWindowsList. Each
        /// entry pairs the window title with the handle written as a string.
        /// </summary>
        private ArrayList windowsList;

        private Rectangle windowRect;

        /// <summary>
        /// Index of the next frame that timerMouse_Tick shows.
        /// </summary>
        private int previewFrame;

        private int previewLoopStart;

        private Button catbutton = new Button();

        private Button buttonFullscreen = new Button();

        private int softpb;

        private Hotkey hotkey;

        private Label lb = new Label();

        private int times;

        private Form2 f2 = new Form2();

        /// <summary>
        /// Target control for frame playback in timerMouse_Tick.
        /// </summary>
        private PictureBox pics = new PictureBox();

        private bool picdown;

        private bool picsdown;

        private int processRate;

        private int editTag;

        private Point wzpoint;

        private Point wzlabelpoint;

        private bool wzMouseDown;

        private bool picTdown;

        private bool resizeLeft;

        private bool resizeRight;

        private bool resizeTop;

        private bool resizeBottom;

        private Point picTStartPoint;

        private Point picTDownPoint;

        private int picTStartWidth;

        private int picTStartHeight;

        private bool drawstart;

        private Point drawstartp;

        private Bitmap drawLayer;

        private int tab1select = -1;

        private int picdraw = 5;

        private Form4 f4 = new Form4();

        private string gifpath = "";

        private int processRateRead;

        private IContainer components;

        private Timer timerMouse;

        private Timer timerScreen;

        private BackgroundWorker backgroundWorkerSave;

        private SaveFileDialog saveFileDialog1;

        private OpenFileDialog openFileDialog1;

        private NotifyIcon notifyIcon1;

        private StatusStrip statusStrip1;

        private ToolStripSplitButton toolStripSplitButton1;

        private ToolStripStatusLabel labelReady;

        private ToolTip toolTip1;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem M1;

        private ToolStripMenuItem M2;

        private ToolStripMenuItem M4;

        private ToolStripMenuItem M5;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem 退出;

        private ToolStripMenuItem M3;

        private ToolStripSeparator toolStripSeparator2;

        private FontDialog fontDialog1;

        private ColorDialog colorDialog1;

        private ColorDialog colorDialog2;

        private ImageList imageList1;

        private OpenFileDialog openFileDialogGIF;

        private ColorDialog colorDialog3;

        private MenuStrip menuStrip1;

        private ToolStripMenuItem 文件FToolStripMenuItem;

        private ToolStripMenuItem 新建NToolStripMenuItem;

        private ToolStripMenuItem 打开OToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator;

        private ToolStripMenuItem 保存SToolStripMenuItem;

        private ToolStripMenuItem 另存为AToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripMenuItem 打印PToolStripMenuItem;

        private ToolStripMenuItem 打印预览VToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripMenuItem 退出XToolStripMenuItem;

        private ToolStripMenuItem 编辑EToolStripMenuItem;

        private ToolStripMenuItem 撤消UToolStripMenuItem;

        private ToolStripMenuItem 重复RToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator5;

        private ToolStripMenuItem 剪切TToolStripMenuItem;

        private ToolStripMenuItem 复制CToolStripMenuItem;

        private ToolStripMenuItem 粘贴PToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator6;

        private ToolStripMenuItem 全选AToolStripMenuItem;

        private ToolStripMenuItem 工具TToolStripMenuItem;

        private ToolStripMenuItem 自定义CToolStripMenuItem;

        private ToolStripMenuItem 选项OToolStripMenuItem;

        private ToolStripMenuItem 帮助HToolStripMenuItem;

        private ToolStripMenuItem 内容CToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator7;

        private ToolStripMenuItem 关于AToolStripMenuItem;

        private BackgroundWorker backgroundWorkerRead;

        private ContextMenuStrip contextMenuStripList;

        private ToolStripMenuItem 插入帧ToolStripMenuItem;

        private ToolStripMenuItem 在加入空白帧ToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator10;

        private ToolStripMenuItem toolStripMenuItem1;

        private ToolStripMenuItem toolStripMenuItem2;

        private ToolStripMenuItem toolStripMenuItem3;

        private ToolStripSeparator toolStripSeparator11;

        private ToolStripMenuItem toolStripMenuItem4;

        private TabPage tabPage9;

        private Label label42;

        private Button buttonDelreg;

        private Button buttonREG;

        private TextBox textBoxTitle;

        private Label label13;

        private TabPage aferMake;

        private Panel panel2;

        private ListView listView1;

        private Label labelTag;

        private TabControl tabControl1;

        private TabPage tabPage7;

        private Label label33;

        private Label label32;

        private Label label17;

        private Label label30;

        private Label label31;

        private NumericUpDown numQxd;

        private Button buttonPaste2;

        private Button buttonPaste;

        private Button buttonCopy;

        private Label label29;

        private ProgressBar progressBar2;

        private NumericUpDown numericUpDownFPS2;

        private Label label28;

        private Label label21;

        private CheckBox checkBoxLVBG;

        private Button button2;

        private Button buttonInsert;

        private Button buttonDel;

        private TabPage tabPage4;

        private Label label4;

        private Label label3;

        private NumericUpDown numericUDSS;

        private CheckBox checkBoxWZZJ;

        private ComboBox comboBoxFontSty;

        private Label label40;

        private Label label39;

        private Button buttonFontColor;

        private NumericUpDown numericUpDownfont;

        private ComboBox comboBoxFONTType;

        private Label label26;

        private LinkLabel linkLabel3;

        private Label label23;

        private Label label20;

        private Label label22;

        private TextBox textBoxwz;

        private Button buttoncolor;

        private Button buttonwz;

        private CheckBox checkBoxwz;

        private TabPage tabPage5;

        private ListView listView2;

        private Button buttonXCHANGE;

        private Button buttonRoate;

        private Label label15;

        private Label label9;

        private Label label5;

        private Label label6;

        private NumericUpDown numericUpDownPIC;

        private CheckBox checkBoxPIC;

        private Button buttonRemove;

        private Label label16;

        private Button buttonPraste;

        private Button buttonDimg;

        private Button buttonfullimg;

        private CheckBox checkBoximg;

        private LinkLabel linkLabel4;

        private Button buttonOpenimg;

        private TabPage tabPage6;

        private Label labelDrawS;

        private Button buttonClean;

        private Button buttonClear;

        private Label label25;

        private Button buttonXZ;

        private Button buttonJT;

        private Button buttonTy;

        private Button buttonRec;

        private NumericUpDown numericUpDownLine;

        private Label label24;

        private Button buttonDL;

        private Button buttoncolor2;

        private Button buttonDrawline;

        private Panel panel1;

        private PictureBox pictureBoxdraw;

        private PictureBox pictureBoxT;

        private PictureBox picEdit;

        private Label labelwz;

        private Button button4;

        private Button buttonSave2;

        private Button buttonShow2;

        private TabPage tabPageCap;

        private GroupBox groupBoxRead;

        private Label label10;

        private ProgressBar progressBarRead;

        private GroupBox groupBox4;

        private Button buttonShow;

        private Button buttonEgif;

        private Button buttonTitle;

        private ProgressBar progressBar1;

        private Label label14;

        private Label label11;

        private GroupBox groupBox1;

        private Button buttonStartCap;

        private CheckBox checkBoxMouse;

        private Button buttonPause;

        private CheckBox checkBox2;

        private Label label8;

        private NumericUpDown numDelay;

        private Label label7;

        private Label label1;

        private Label label12;

        private NumericUpDown numericUpDownFPS;

        private Button buttonSet;

        private LinkLabel linkLabel2;

        private TabControl tabControlMain;

        private ContextMenuStrip contextMenuStripDR;

        private ToolStripMenuItem 写入文字ToolStripMenuItem;

        private ToolStripMenuItem 插入图片ToolStripMenuItem;

        private ToolStripMenuItem 粘贴图片ToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator8;

        private ToolStripMenuItem toolStripMenuItem5;

        private ToolStripMenuItem toolStripMenuItem6;

        private ToolStripSeparator toolStripSeparator9;

        private ToolStripSeparator toolStripSeparator12;

        private Label label41;

        private ToolStripMenuItem toolStripMenuItem7;

        private ToolStripSeparator toolStripSeparator13;

        private ToolStripMenuItem 预览动图ToolStripMenuItem;

        private ToolStripMenuItem 保存动图ToolStripMenuItem;

        private ToolStripMenuItem toolStripMenuItem8;

        /// <summary>
        /// Field initializers above have already run when this body executes, so the helper
        /// controls and lists exist before the designer controls are built.
        /// </summary>
        public Form1() {
            InitializeComponent();
        }

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Gives pic's size as the output frame size. buttonStartCap_Click discards the two
        /// position outputs and keeps only the width and height.
        /// </summary>
        private void catchScreenSize(out int posX, out int posY, out int imgWidth, out int imgHeight) {
            Point point = pic.PointToScreen(pic.Location);
            posX = point.X;
            posY = point.Y;
            imgWidth = pic.Width;
            imgHeight = pic.Height;
        }

        /// <summary>
        /// Copies the screen rectangle under pic into a temporary bitmap and optionally draws the
        /// cursor on it. It then scales that bitmap to imgWidth x imgHeight into img. The position
        /// outputs are always 0, and the size outputs are img's size.
        /// </summary>
        private void catchScreen(out int posX, out int posY, out int imgW, out int imgH) {
            Bitmap bitmap = null;
            Graphics graphics = null;
            setPixelFormat = PixelFormat.Format24bppRgb;
            Rectangle rectArea = default(Rectangle);
            // PointToScreen of pic's client origin gives the point where the copy starts. For
            // example, if that origin lies at screen (100, 200), CopyFromScreen reads from there
            // and fills the bitmap from (0, 0).
            captureX = pic.PointToScreen(new Point(0, 0)).X;
            captureY = pic.PointToScreen(new Point(0, 0)).Y;
            rectArea.Size = new Size(pic.Width, pic.Height);
            bitmap = new Bitmap(rectArea.Width, rectArea.Height, setPixelFormat);
            graphics = Graphics.FromImage(bitmap);
            graphics.CopyFromScreen(captureX, captureY, 0, 0, rectArea.Size, CopyPixelOperation.SourceCopy);
            if (checkBoxMouse.Checked) {
                // The cursor position becomes bitmap-relative by subtracting the capture origin. A
                // cursor at (150, 260) with origin (100, 200) is drawn at (50, 60).
                GetCursorPos(ref mousePos);
                mousePos.X = mousePos.X - captureX;
                mousePos.Y = mousePos.Y - captureY;
                Rectangle source = new Rectangle(mousePos, SystemInformation.CursorSize);
                // Cursor here is the form's Cursor property, so the shape drawn is this form's
                // cursor. It is stretched into a rectangle of the system cursor size at the
                // pointer position.
                Cursor.DrawStretched(graphics, source);
            }
            // The scaling constructor makes a new bitmap, which is why the Graphics object and the
            // source bitmap can be disposed right after it.
            img = new Bitmap(bitmap, imgWidth, imgHeight);
            graphics.Dispose();
            bitmap.Dispose();
            posX = 0;
            posY = 0;
            imgW = img.Width;
            imgH = img.Height;
            oldTagMousePos = mousePos;
        }

        /// <summary>
        /// Draws textBoxTitle's text near the bottom-right corner. Two black copies, offset by 1
        /// and 2 pixels, sit under a white copy to give a shadow. Images narrower than 500 px use
        /// 12 pt text placed 160 by 20 from the corner, and wider ones use 24 pt placed 360 by 40.
        /// For a 640x480 frame the white text starts at (280, 440).
        /// </summary>
        private void addtitle(Graphics graph, int imgw, int imgh) {
            if (imgw < 500) {
                System.Drawing.Point point = new System.Drawing.Point(imgw - 160, imgh - 20);
                System.Drawing.Point point2 = new System.Drawing.Point(imgw - 159, imgh - 19);
                System.Drawing.Point point3 = new System.Drawing.Point(imgw - 158, imgh - 18);
                Brush brush = new SolidBrush(Color.FromArgb(255, Color.Black));
                Brush brush2 = new SolidBrush(Color.FromArgb(255, Color.Black));
                System.Drawing.Font font = new System.Drawing.Font("黑体", 12f);
                graph.DrawString(textBoxTitle.Text, font, brush, point2);
                graph.DrawString(textBoxTitle.Text, font, brush2, point3);
                graph.DrawString(textBoxTitle.Text, font, Brushes.White, point);
                font.Dispose();
                brush.Dispose();
                brush2.Dispose();
            } else {
                System.Drawing.Point point4 = new System.Drawing.Point(imgw - 360, imgh - 40);
                System.Drawing.Point point5 = new System.Drawing.Point(imgw - 359, imgh - 39);
                System.Drawing.Point point6 = new System.Drawing.Point(imgw - 358, imgh - 38);
                Brush brush3 = new SolidBrush(Color.FromArgb(255, Color.Black));
                Brush brush4 = new SolidBrush(Color.FromArgb(255, Color.Black));
                System.Drawing.Font font2 = new System.Drawing.Font("黑体", 24f);
                graph.DrawString(textBoxTitle.Text, font2, brush3, point5);
                graph.DrawString(textBoxTitle.Text, font2, brush4, point6);
                graph.DrawString(textBoxTitle.Text, font2, Brushes.White, point4);
                font2.Dispose();
                brush3.Dispose();
                brush4.Dispose();
            }
        }

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(int hWnd, int nCmdShow);

        /// <summary>
        /// One timer step: it captures a frame, then either stores it or previews it. Any exception
        /// during capture is swallowed, so a failed frame is skipped and is not counted in
        /// recordedFrames.
        /// </summary>
        private void captureTag() {
            try {
                int x = 0;
                int y = 0;
                int w = 0;
                int h = 0;
                catchScreen(out x, out y, out w, out h);
                // captureMode 1 appends to the recording. captureMode 0 only refreshes the live preview in pic.
                if (captureMode == 1) {
                    motoimage.Add(img);
                    recordedFrames++;
                    // The countdown shows whole seconds left, by integer division: with inumDelay
                    // 10, workFps 3 and recordedFrames 7 it shows 10 - 7/3 = 8. The guard keeps the value
                    // from going below zero.
                    if (inumDelay - recordedFrames / workFps > -1) {
                        numDelay.Value = inumDelay - recordedFrames / workFps;
                    }
                }
                if (captureMode == 0) {
                    pic.Image = img;
                }
            } catch (Exception) {
            }
            // This check runs outside the try, so it is evaluated even when a capture throws.
            // recordedFrames only grows on frames that were stored, so a run keeps inumDelay * workFps +
            // 1 frames (31 for 10 s at 3 fps) before it stops itself through the same toggle as
            // the button.
            if (recordedFrames > inumDelay * workFps && captureMode == 1) {
                buttonStartCap_Click(this, new EventArgs());
            }
        }

        private void buttonEndCap_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Playback step that shows motoimage[previewFrame] in pics and advances the index. The
        /// timer stops itself and resets buttonShow's text once f2 is no longer visible, so hiding
        /// that form ends playback.
        /// </summary>
        private void timerMouse_Tick(object sender, EventArgs e) {
            // When the index passes the last frame it jumps back to previewLoopStart. That tick shows no new
            // frame, so each loop holds the last frame for one extra tick.
            if (motoimage.Count > previewFrame) {
                pics.Image = motoimage[previewFrame];
                previewFrame++;
            } else {
                previewFrame = previewLoopStart;
            }
            if (!f2.Visible) {
                timerMouse.Stop();
                buttonShow.Text = "预览";
            }
        }

        /// <summary>
        /// EnumWindows callback. It keeps windows that have no parent and are visible, reading the
        /// title into a buffer of capacity 512, which holds at most 511 characters. Windows without
        /// a title and this form itself are skipped. Returning true on every call lets the
        /// enumeration cover all top-level windows.
        /// </summary>
        public bool Report(int hwnd, int lParam) {
            int parent = GetParent(hwnd);
            if (parent == 0 && IsWindowVisible(hwnd) == 1) {
                StringBuilder stringBuilder = new StringBuilder(512);
                GetWindowText(hwnd, stringBuilder, stringBuilder.Capacity);
                if (stringBuilder.Length > 0 && hwnd != (int)Handle) {
                    windowsList.Add(new TextAndValue(stringBuilder.ToString(), hwnd.ToString()));
                }
            }
            return true;
        }

        private void comboBoxWindow_SelectedIndexChanged(object sender, EventArgs e) {
            GetWindowRect(handle, ref windowRect);
        }

        [DllImport("user32.dll", EntryPoint = "EnumWindows")]
        public static extern int EnumWindows(CallBack x, int y);

        /// <summary>
        /// Assigns a new list before enumerating, so entries from an earlier call never remain.
        /// </summary>
        private void getWindowsList(object sender, EventArgs e) {
            windowsList = new ArrayList();
            EnumWindows(Report, 0);
        }

        [DllImport("user32", EntryPoint = "GetWindowText")]
        public static extern int GetWindowText(int hwnd, StringBuilder lptrString, int nMaxCount);

        [DllImport("user32", EntryPoint = "GetParent")]
        public static extern int GetParent(int hwnd);

        [DllImport("user32", EntryPoint = "IsWindowVisible")]
        public static extern int IsWindowVisible(int hwnd);

        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        public static extern int GetWindowRect(int hwnd, ref Rectangle lpRect);

        [DllImport("user32.dll", EntryPoint = "GetWindow")]
        public static extern IntPtr GetWindow(IntPtr hwnd, int cmd);

        private void timerScreen_Tick(object sender, EventArgs e) {
            // captureMode 2 skips capture but leaves the timer running, so resuming needs no restart.
            // timerNum only advances on ticks that captured.
            if (captureMode == 2) {
                return;
            }
            GetForegroundWindow();
            captureTag();
            timerNum++;
        }

        /// <summary>
        /// The button's text acts as the state. One case starts a run and the other stops it, and
        /// each branch sets the text that selects the other case on the next call. captureTag and
        /// OnHotkey call this same method, so every way of stopping runs the same cleanup. Text
        /// that matches neither case does nothing.
        /// </summary>
        private void buttonStartCap_Click(object sender, EventArgs e) {
            buttonPause.Text = "暂停";
            switch (buttonStartCap.Text) {
                case "屏幕录像":
                    if (fss.Visible) {
                        buttonSet_Click(this, new EventArgs());
                    }
                    if (checkBox2.Checked) {
                        WindowState = FormWindowState.Minimized;
                    }
                    fss.Show();
                    // Duration and rate are read once here. Changing the controls during a run
                    // does not affect it, and inumDelay keeps the original duration while numDelay
                    // counts down.
                    inumDelay = (int)numDelay.Value;
                    buttonSet.Text = "开始录像";
                    labelReady.Text = "录像中……";
                    recordedFrames = 0;
                    oldRecordedFrames = 0;
                    oldforeGroundWindowH = 0;
                    buttonStartCap.BackColor = Color.Orange;
                    workFps = (int)numericUpDownFPS.Value;
                    // This fixes the frame size for the whole run.
                    catchScreenSize(out int _, out int _, out imgWidth, out imgHeight);
                    if (motoimage.Count > 0) {
                        motoimage.Clear();
                        listView1.Clear();
                    }
                    motoimage = new List<Image>();
                    captureMode = 1;
                    buttonPause.Enabled = true;
                    titleAdd();
                    // The interval is in whole milliseconds: 1000 / 3 gives 333.
                    timerScreen.Interval = 1000 / workFps;
                    timerScreen.Start();
                    buttonStartCap.Text = "停止录像";
                    buttonSet.Text = "停止录像";
                    catbutton.Visible = false;
                    buttonFullscreen.Visible = false;
                    fss.TransparencyKey = Color.Green;
                    M2.Text = "停止录像";
                    break;
                case "停止录像":
                    // The timer stops first, so no tick can add frames while the rest of the
                    // cleanup runs.
                    timerScreen.Stop();
                    TopMost = false;
                    fss.Hide();
                    numDelay.Value = inumDelay;
                    Show();
                    button1_Click(this, new EventArgs());
                    buttonPause.Enabled = false;
                    buttonStartCap.Enabled = true;
                    buttonShow.Enabled = true;
                    buttonTitle.Enabled = true;
                    if (!checkBox2.Checked) {
                        WindowState = FormWindowState.Normal;
                    }
                    labelReady.Text = "录像结束，请预览或保存";
                    buttonStartCap.Text = "屏幕录像";
                    buttonSet.Text = "开始录像";
                    M2.Text = "屏幕录像";
                    buttonStartCap.BackColor = Color.Transparent;
                    // The last used rate is saved to the application settings on every stop.
                    Settings.Default.workFps = workFps;
                    Settings.Default.Save();
                    WindowState = FormWindowState.Normal;
                    Show();
                    // The group with the preview and save controls only appears when at least one
                    // frame was recorded.
                    if (motoimage.Count > 0) {
                        groupBox4.Visible = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the ProcessorId of the first Win32_Processor instance that WMI reports. If the
        /// query throws, or ProcessorId is null so that ToString throws, the error message goes to
        /// the console and the initial string is returned.
        /// </summary>
        public static string GetCPUSerialNumber() {
            string text = "aaaaaaaaaaa";
            try {
                ManagementClass managementClass = new ManagementClass("Win32_Processor");
                ManagementObjectCollection instances = managementClass.GetInstances();
                // The loop ends after the first instance, so only one processor id is ever read.
                foreach (ManagementObject item in instances) {
                    text = item["ProcessorId"].ToString();
                    break;
                }
                managementClass.Dispose();
                instances.Dispose();
            } catch (Exception ex) {
                Console.Write(ex.Message);
            }
            return text;
        }

        /// <summary>
        /// Routes hotkey ids to the same handlers the buttons use. An id that matches neither field
        /// is ignored.
        /// </summary>
        public void OnHotkey(int HotkeyID) {
            if (HotkeyID == Hotkey1) {
                buttonStartCap_Click(this, new EventArgs());
            }
            if (HotkeyID == Hotkey2) {
                buttonPause_Click(this, new EventArgs());
            }
        }

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern int GetForegroundWindow();

        /// <summary>
        /// Fills a System.Drawing.Point, whose two int fields match the layout of the Win32 POINT
        /// structure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        private static extern bool GetCursorPos(ref Point lpPoint);
    }
}
