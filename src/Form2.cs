/*
 * Each of the two buttons in the bottom strip writes one request word into Tag and then hides the
 * window rather than closing it, so the instance and its docked content survive between uses. A
 * close by the user is also turned into a hide, and in that case Tag keeps whatever value it
 * already had.
 */
using System;
using System.Windows.Forms;

namespace soldatec
{
    /// <summary>
    /// The preview window. Form1 docks the playing picture into it; 保存 and 编辑 leave their
    /// request in Tag ("save", "edit") and hide the window, and Form1 acts on it.
    /// </summary>
    public class Form2 : Form
    {
        private Panel panelButtons;

        private Button buttonSave;

        private Button buttonEdit;

        public Form2()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSave);
            this.panelButtons.Controls.Add(this.buttonEdit);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 231);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(284, 30);
            this.panelButtons.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(3, 3);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(84, 3);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "编辑";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // Form2
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.panelButtons);
            this.Name = "Form2";
            this.Text = "预览";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Tag is written before Hide, so any code that runs when the window hides already sees
            // the request.
            this.Tag = "save";
            this.Hide();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            this.Tag = "edit";
            this.Hide();
        }

        /// <summary>
        /// Closing only hides the window, so that Form1 can show it again.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only a close by the user is cancelled; application exit or a system shutdown still
            // closes the form normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
