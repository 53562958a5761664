/*
 * Part of the main form that finishes a background file read by resetting its progress bar and
 * panel, reporting a failed read and then calling the button1 handler, and that handles menu items
 * which close the form, open a help page or switch tabs.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Management;
using System.Windows.Forms;

namespace soldatec
{
    public partial class Form1 : Form
    {
        void processbarR()
        {
            // ProgressBar.Value throws if the value lies outside Minimum to Maximum, so
            // processRateRead must stay in that range.
            this.progressBarRead.Value = this.processRateRead;
        }
        private void backgroundWorkerRead_RunWorkerCompleted(object sender,
    RunWorkerCompletedEventArgs e)
        {
            this.progressBarRead.Value = 0;
            this.groupBoxRead.Visible = false;
            // The file is read on the worker, so a file that is not a GIF fails there.
            if (e.Error != null)
            {
                MessageBox.Show("您选择的文件不是Gif动画文件，导入失败。", "图像错误提示");
            }
            // This call also runs after an error, so every read attempt ends with the button1
            // handler.
            button1_Click(this, new EventArgs());
        }
        private void 退出XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void 内容CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(
              "http://www.gifmaker.example/gif/index.html");
        }
        private void 写入文字ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tab indexes are zero-based, so this selects the second tab, and index 3 below
            // selects the fourth.
            this.tabControl1.SelectedIndex = 1;
        }
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 3;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
