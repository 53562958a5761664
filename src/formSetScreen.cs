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
    }
}
