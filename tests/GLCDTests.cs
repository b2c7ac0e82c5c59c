using System.Collections.Generic;
using FTD2XX_NET;
using Xunit;

// スタンドインのデバイスは共有なので順に実行する
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1
{
    public class GLCDTests
    {
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void PaintSendsEveryPageToChannelB(int doff)
        {
            GLCD lcd = new GLCD();
            lcd.Open();
            lcd.Doff = doff;
            List<byte> expected = new List<byte>();
            if (doff == 1)
            {
                // Doff 1 adds 0x3e before the start byte; Doff 0 sends nothing extra.
                expected.Add(0x3e);
            }
            expected.Add(0xc0);
            for (int p = 0; p < 8; p++)
            {
                expected.Add(0x40);
                expected.Add((byte)(0xb8 + p));
                for (int x = 0; x < 128; x++)
                {
                    // Varies with both column and page so a misplaced byte shows up; values past
                    // 255 wrap in the cast.
                    lcd.Pict[x, p] = (byte)(x * 2 + p);
                    expected.Add(lcd.Pict[x, p]);
                }
            }
            expected.Add(0x3f);

            lcd.Paint();
            lcd.Close();

            Assert.Equal(expected, FTDI.Devices[1].Written);
        }

        [Fact]
        public void SWReturnsButtonPins()
        {
            GLCD lcd = new GLCD();
            lcd.Open();
            FTDI.Devices[0].Input = 0x80;
            byte sw = lcd.SW();
            // Reset because Devices is static and shared with later tests.
            FTDI.Devices[0].Input = 0;
            lcd.Close();

            Assert.Equal(2, sw);
        }
    }
}
