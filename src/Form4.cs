/*
 * The typed registration code is decrypted with MYdes and the result is compared with
 * Form1.GetCPUSerialNumber(). OnVisibleChanged rebuilds the view from Tag each time the window
 * appears, so Tag must be set before the window is shown. A successful check saves the code to
 * Settings and hides the form, and any close by the user only hides it too.
 */
using System;
using System.Windows.Forms;
using soldatec.Properties;

namespace soldatec
{
    /// <summary>
    /// The registration window. Form1 sets Tag before showing it: "noreg" shows this machine's
    /// code and takes a registration code, "reg" says the copy is registered. An accepted code
    /// is kept in Settings.ccpu and leaves Tag "reg" as the window hides.
    /// </summary>
    public class Form4 : Form
    {
        private Label labelState;

        private Label labelCPU;

        private TextBox textBoxCPU;

        private Label labelCode;

        private TextBox textBoxCode;

        private Button buttonReg;

        public Form4()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelState = new System.Windows.Forms.Label();
            this.labelCPU = new System.Windows.Forms.Label();
            this.textBoxCPU = new System.Windows.Forms.TextBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.buttonReg = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(12, 12);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(0, 12);
            this.labelState.TabIndex = 0;
            // 
            // labelCPU
            // 
            this.labelCPU.AutoSize = true;
            this.labelCPU.Location = new System.Drawing.Point(12, 45);
            this.labelCPU.Name = "labelCPU";
            this.labelCPU.Size = new System.Drawing.Size(53, 12);
            this.labelCPU.TabIndex = 1;
            this.labelCPU.Text = "本机码：";
            // 
            // textBoxCPU
            // 
            this.textBoxCPU.Location = new System.Drawing.Point(80, 42);
            this.textBoxCPU.Name = "textBoxCPU";
            this.textBoxCPU.ReadOnly = true;
            this.textBoxCPU.Size = new System.Drawing.Size(260, 21);
            this.textBoxCPU.TabIndex = 2;
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(12, 78);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(53, 12);
            this.labelCode.TabIndex = 3;
            this.labelCode.Text = "注册码：";
            // 
            // textBoxCode
            // 
            this.textBoxCode.Location = new System.Drawing.Point(80, 75);
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(260, 21);
            this.textBoxCode.TabIndex = 4;
            // 
            // buttonReg
            // 
            this.buttonReg.Location = new System.Drawing.Point(265, 110);
            this.buttonReg.Name = "buttonReg";
            this.buttonReg.Size = new System.Drawing.Size(75, 23);
            this.buttonReg.TabIndex = 5;
            this.buttonReg.Text = "注册";
            this.buttonReg.UseVisualStyleBackColor = true;
            this.buttonReg.Click += new System.EventHandler(this.buttonReg_Click);
            // 
            // Form4
            // 
            this.ClientSize = new System.Drawing.Size(354, 145);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.labelCPU);
            this.Controls.Add(this.textBoxCPU);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.buttonReg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The rebuild happens only when the window becomes visible, so hiding it after a
            // successful registration leaves the controls as they are.
            if (!this.Visible)
            {
                return;
            }
            // Any Tag other than "reg", including null, is treated as unregistered.
            bool registered = this.Tag != null && this.Tag.ToString() == "reg";
            this.labelState.Text = registered ? "本软件已注册，谢谢您的支持。" : "本软件未注册。请把本机码发给我们，取得注册码后填入注册。";
            // The machine code is filled in even when registered, although its box is then hidden.
            this.textBoxCPU.Text = Form1.GetCPUSerialNumber();
            this.labelCPU.Visible = !registered;
            this.textBoxCPU.Visible = !registered;
            this.labelCode.Visible = !registered;
            this.textBoxCode.Visible = !registered;
            this.buttonReg.Visible = !registered;
        }

        /// <summary>
        /// A code is accepted only when it decrypts to this machine's code, with the same key as
        /// Form1_Load's check.
        /// </summary>
        private void buttonReg_Click(object sender, EventArgs e)
        {
            MYdes des = new MYdes {
                IV = "<des-iv>",
                Key = "<des-key>"
            };
            string decoded = "";
            // A decryption exception, for example on malformed input, is swallowed, and decoded
            // keeps its initial value for the comparison below.
            try
            {
                decoded = des.Decrypt(this.textBoxCode.Text);
            }
            catch (Exception)
            {
            }
            if (decoded == Form1.GetCPUSerialNumber())
            {
                // The typed, still-encrypted code is what gets saved, which is the same form this
                // check accepts.
                Settings.Default.ccpu = this.textBoxCode.Text;
                Settings.Default.Save();
                this.Tag = "reg";
                this.Hide();
                return;
            }
            MessageBox.Show(this, "注册码不正确，注册失败。", "注册提示");
        }

        /// <summary>
        /// Closing only hides the window, so that Form1 can show it again. Closed unregistered,
        /// it leaves Tag "noreg", whatever was set on it while it was open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                // A visible register button marks the unregistered view that OnVisibleChanged set
                // up.
                if (this.buttonReg.Visible)
                {
                    this.Tag = "noreg";
                }
                this.Hide();
            }
        }
    }
}
