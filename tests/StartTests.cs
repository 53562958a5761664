using System.Windows.Forms;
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
            Assert.Equal(times - 1, Settings.Default.times);
        }
    }
}
