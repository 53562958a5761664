/*
 * Checks the trial and registration rules, which depend on the start counter
 * Settings.Default.times set before each start. Titles edited in early starts are kept and saved,
 * while later starts force the fixed title and show the registration window Form4 with Tag noreg.
 * The registration window rejects a wrong code, shows registered mode when softpb is 1, and
 * deleting registration resets the stored values.
 */
using System.Windows.Forms;
using soldatec.Properties;
using Xunit;

namespace soldatec.Tests
{
    public class RegistrationTests : UITest
    {
        private const string Fixed = "闻道Gif动画专家";

        private Form4 Registration => this.Get<Form4>("f4");

        /// <summary>Starts the program with start count n (0 at the first start), edits the title and closes it.</summary>
        private string StartAs(int n, string title)
        {
            // The counter counts down from 300, so start count n is stored as 300 − n, e.g. n = 5
            // stores 295.
            Settings.Default.times = 300 - n;
            string shown = null;
            OnUI(() =>
            {
                this.Start();
                shown = this.Get<TextBox>("textBoxTitle").Text;
                this.Get<TextBox>("textBoxTitle").Text = title;
                // Closing the window is what saves the edited title into Settings.Default.impress.
                this.form.Close();
            });
            return shown;
        }

        [Fact]
        public void TrialKeepsTheTitleWhileTheStartCountIsUnderSixThenPutsBackTheFixedOne()
        {
            Settings.Default.impress = "我的标题";
            Assert.Equal("我的标题", this.StartAs(4, "第五次"));
            // Start 5 shows the title saved at start 4, and its own edit is saved too.
            Assert.Equal("第五次", this.StartAs(5, "第六次"));
            Assert.Equal("第六次", Settings.Default.impress);
            // 294 is start count 6, the first where the fixed title is forced: edits are undone at
            // once and the unregistered window appears.
            Settings.Default.times = 294;
            OnUI(() =>
            {
                this.Start();
                TextBox title = this.Get<TextBox>("textBoxTitle");
                Assert.Equal(Fixed, title.Text);
                title.Text = "第七次";
                Assert.Equal(Fixed, title.Text);
                Assert.True(this.Registration.Visible);
                Assert.Equal("noreg", this.Registration.Tag);
            });
        }

        [Fact]
        public void RegistrationWindowRefusesAWrongCodeAndShowsTheRegisteredMode()
        {
            Settings.Default.times = 299;
            OnUI(() =>
            {
                this.Start();
                this.Get<TabControl>("tabControlMain").SelectedIndex = 2;
                this.Click("buttonREG");
                Form4 window = this.Registration;
                Assert.True(window.Visible);
                Assert.Equal("noreg", window.Tag);
                Assert.Equal(Form1.GetCPUSerialNumber(), window.Controls.Find("textBoxCPU", true)[0].Text);
                window.Controls.Find("textBoxCode", true)[0].Text = "AAAAAAAAAAA=";
                // A wrong code must bring a message box captioned 注册提示, answered with OK, and
                // leave the window open and unregistered.
                Assert.Equal("注册提示", Answer(DialogResult.OK, ((Button)window.Controls.Find("buttonReg", true)[0]).PerformClick));
                Assert.True(window.Visible);
                Assert.Equal("noreg", window.Tag);
                this.Get<TextBox>("textBoxTitle").Text = "试用中";
                window.Close();
                // Closing hides the window without disposing it, so the same object is reopened
                // below.
                Assert.False(window.Visible || window.IsDisposed);
                Assert.Equal(0, this.Get<int>("softpb"));
                // Setting softpb to 1 makes buttonREG open the window in registered mode, with
                // buttonReg hidden.
                this.Set("softpb", 1);
                this.Click("buttonREG");
                Assert.Equal("reg", window.Tag);
                Assert.False(window.Controls.Find("buttonReg", true)[0].Visible);
            });
            // The rejected code must not be stored as ccpu.
            Assert.NotEqual("AAAAAAAAAAA=", Settings.Default.ccpu);
        }

        [Fact]
        public void DeleteRegistrationResetsServiceCodeAndStartCount()
        {
            OnUI(() =>
            {
                this.Start();
                this.Get<TabControl>("tabControlMain").SelectedIndex = 2;
                Settings.Default.service = "1";
                Settings.Default.ccpu = "x";
                this.Click("buttonDelreg");
            });
            // Deleting registration sets service and ccpu to "0" and the counter back to 300.
            Assert.Equal("0", Settings.Default.service);
            Assert.Equal("0", Settings.Default.ccpu);
            Assert.Equal(300, Settings.Default.times);
        }
    }
}
