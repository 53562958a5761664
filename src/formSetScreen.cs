using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace soldatec
{
    /// <summary>
    /// The green framing window: the area inside it is what gets recorded. Form1 dresses it with
    /// its controls; green becomes see-through once Form1 sets TransparencyKey Green.
    /// </summary>
    public class formSetScreen : Form
    {
        private static readonly bool onMono = Type.GetType("Mono.Runtime") != null;

        private bool maximized;

        private readonly Dictionary<Control, Size> edges = new Dictionary<Control, Size>();

        public formSetScreen()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // formSetScreen
            // 
            this.BackColor = System.Drawing.Color.Green;
            this.ClientSize = new System.Drawing.Size(333, 232);
            this.Name = "formSetScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Text = "绿色取景框";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Closing only hides the window, so that Form1 can show it again.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Mono on 64-bit X never reads a maximized window back as Maximized, so asking for Normal
        /// afterwards leaves it full screen. Unmapping the window makes the window manager put it
        /// back where it stood before, as Windows does; showing it again puts the buttons back in
        /// their corners (OnVisibleChanged).
        /// </summary>
        public new FormWindowState WindowState
        {
            get { return base.WindowState; }
            set
            {
                bool restore = onMono && this.maximized && value == FormWindowState.Normal && this.Visible;
                this.maximized = value == FormWindowState.Maximized;
                base.WindowState = value;
                if (restore)
                {
                    this.Hide();
                    this.Show();
                }
            }
        }

        /// <summary>
        /// Each control's distance from the right and bottom edges when it was added, which its
        /// anchors keep.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            this.edges[e.Control] = new Size(this.ClientSize.Width - e.Control.Right, this.ClientSize.Height - e.Control.Bottom);
        }

        /// <summary>
        /// Mono skips hidden controls when the window is sized, and measures their anchors again
        /// from where they stood when they are shown, so controls anchored to the right or bottom
        /// are put back at their distance from those edges each time the window is shown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (onMono && this.Visible)
            {
                foreach (Control control in this.Controls)
                {
                    if ((control.Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == AnchorStyles.Right)
                    {
                        control.Left = this.ClientSize.Width - this.edges[control].Width - control.Width;
                    }
                    if ((control.Anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) == AnchorStyles.Bottom)
                    {
                        control.Top = this.ClientSize.Height - this.edges[control].Height - control.Height;
                    }
                }
            }
        }

        /// <summary>
        /// Mono raises Move when a position is asked for, before the X server has moved the window,
        /// so PointToScreen still gives the old place; Move is raised again once the window is there.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (onMono && m.Msg == 0x47) // WM_WINDOWPOSCHANGED
            {
                this.OnMove(EventArgs.Empty);
            }
        }
    }
}
