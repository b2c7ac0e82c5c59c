using System.Linq;
using FTD2XX_NET;
using Xunit;

namespace WindowsFormsApplication1
{
    public class FoxHunterTests
    {
        [Fact]
        public void WindowShowsWelcomeAndDistance()
        {
            using (FoxHunter form = new FoxHunter())
            {
                form.Show();

                // welcome は白一色の仮の画像
                byte[] start = { 0xc0, 0x40, 0xb8 };
                // Checks only the first 131 bytes: the header and page 0 as Paint sends them.
                Assert.Equal(start.Concat(new byte[128]), FTDI.Devices[1].Written.Take(131));

                // 空欄のままでは計算せず、入力を促す
                form.Calc.PerformClick();
                Assert.Contains("数値で", form.Result.Text);

                form.Deg[0].Text = "35.70";
                form.Deg[1].Text = "136.30";
                form.Deg[2].Text = "35.71";
                form.Deg[3].Text = "136.31";
                form.Calc.PerformClick();
                // Same point pair as GPSxyTests, whose Dist is 1431.804.
                Assert.Contains("1431.80", form.Result.Text);
                form.Close();
            }
        }
    }
}
