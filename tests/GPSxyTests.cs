using System;
using Xunit;

namespace WindowsFormsApplication1
{
    public class GPSxyTests
    {
        const double Deg = Math.PI / 180.0;

        [Fact]
        public void XYFollowsGaussKrugerSeries()
        {
            // Ltt and Lgt are given in radians; Deg converts from degrees.
            GPSxy gps = new GPSxy { Ltt = 36.5 * Deg, Lgt = 137.0 * Deg };
            gps.XY();

            Assert.Equal(55941.312, gps.XX, 0.001);
            Assert.Equal(89583.484, gps.YY, 0.001);
        }

        [Fact]
        public void DISTGivesGeodesicDistance()
        {
            GPSxy gps = new GPSxy { Ltt1 = 35.70 * Deg, Lgt1 = 136.30 * Deg, Ltt2 = 35.71 * Deg, Lgt2 = 136.31 * Deg };
            gps.DIST();

            // The form test expects this value shown as 1431.80.
            Assert.Equal(1431.804, gps.Dist, 0.001);
        }
    }
}
