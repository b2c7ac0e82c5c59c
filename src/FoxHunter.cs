using System;
using System.Windows.Forms;
using FTD2XX_NET;


using System.Timers;

namespace WindowsFormsApplication1
{
    // GPS緯度経度xy座標系の変換
    public class GPSxy
    {
        public double Ltt;     // 緯度(rad)
        public double Lgt;     // 経度(rad)
        public double XX;      // x(m)
        public double YY;      // y(m)

        public double Ltt1;     // 測定点１緯度(rad)
        public double Ltt2;     // 測定点２緯度(rad)
        public double Lgt1;     // 測定点１経度(rad)
        public double Lgt2;     // 測定点２経度(rad)
        public double XX1;       // 測定点１x(m)
        public double XX2;       // 測定点２x(m)
        public double YY1;       // 測定点１y(m)
        public double YY2;       // 測定点２y(m)
        public double Dist;    // 測定点間の距離

        /// <summary>
        /// 0.62831853072 rad is 36° and 2.37364778272 rad is 136°. Every x is measured from this
        /// origin, so changing either value shifts all results.
        /// </summary>
        private double Ltt0 = 0.62831853072;    // 投影の中心点緯度
        private double Lgt0 = 2.37364778272;    // 投影の中心点経度

        /// <summary>
        /// A and F are the GRS80 ellipsoid. E below comes from e² = (2F−1)/F².
        /// </summary>
        private double A = 6378137.000;     // 赤道半径(m)
        private double F = 298.257222101;   // 扁平率の逆数
        private double E;
        private double ES;
        private double N;

        // テーラー展開の係数
        private double AA;
        private double BB;
        private double CC;
        private double DD;
        private double EE;
        private double FF;
        private double GG;
        private double HH;
        private double II;

        // 冪乗だけを計算する
        private double E2;
        private double E4;
        private double E6;
        private double E8;
        private double E10;
        private double E12;
        private double E14;
        private double E16;

        // 子午線弧長の係数
        private double B0;
        private double B1;
        private double B2;
        private double B3;
        private double B4;
        private double B5;
        private double B6;
        private double B7;
        private double B8;
        private double B9;

        // DLgt:系中央からの経度差
        private double DLgt;
        private double TT;
        private double TT2;
        private double NN1;
        private double NN2;
        private double EE2;
        private double SS;
        private double SS0;

        // ---xy座標の計算
        public void XY()
        {
            // --離心率の計算
            E = Math.Sqrt(2.0 * F - 1.0) / F;
            // Second eccentricity: e'² = e²/(1−e²) = (2F−1)/(F−1)².
            ES = Math.Sqrt(2.0 * F - 1.0) / (F - 1.0);
            E2 = E * E;
            E4 = E2 * E2;
            E6 = E2 * E4;
            E8 = E2 * E6;
            E10 = E2 * E8;
            E12 = E2 * E10;
            E14 = E2 * E12;
            E16 = E2 * E14;

            // 卯酉線曲率半径
            N = A / Math.Sqrt(1 - E2 * Math.Sin(Ltt) * Math.Sin(Ltt));

            // 子午線弧長のテーラー展開の係数
            AA = 1 + 0.75 * E2 + 0.703125 * E4 + 0.68359375 * E6 +
                0.67291259765625 * E8 + 0.6661834716796875 * E10 +
                0.6615571975708008 * E12 + 0.6581819057464600 * E14 +
                0.6556108826771379 * E16;
            // Each coefficient is a truncated series in E2 to E16. They all depend only on F, so
            // they come out the same on every call.
            BB = 0.75 * E2 + 0.9375 * E4 + 1.025390625 * E6 +
                1.07666015625 * E8 + 1.1103057861328125 * E10 +
                1.1340980529785156 * E12 + 1.1518183350563050 * E14 +
                1.1655304580926895 * E16;
            CC = 0.234375 * E4 + 0.41015625 * E6 + 0.5388563049853372 * E8 +
                0.63446044921875 * E10 + 0.7088112831115723 * E12 +
                0.7678788900375366 * E14 + 0.8158713206648827 * E16;
            DD = 0.068359375 * E6 + 0.15380859375 * E8 +
                0.23792266845703125 * E10 + 0.31502723693847656 * E12 +
                0.3839394450187683 * E14 + 0.44502072036266327 * E16;
            EE = 0.01922607421875 * E8 + 0.0528717041015625 * E10 +
                0.09450817108154297 * E12 + 0.13961434364318848 * E14 +
                0.1854253001511097 * E16;
            FF = 0.00528717041015625 * E10 + 0.017183303833007812 * E12 +
                0.03490358591079712 * E14 + 0.57058987506782750 * E16;
            GG = 0.0014319419860839844 * E12 + 0.005369782447814941 * E14 +
                0.012225843966007233 * E16;
            HH = 0.00038355588912963867 * E14 + 0.0016301125288009644 * E16;
            II = 0.00010188203305006027 * E16;

            // 子午線弧長の係数
            B0 = A * (1 - E2);
            // The signs alternate and the divisors are 2k, matching the sin(2kφ) terms in SS.
            B1 = B0 * AA;
            B2 = B0 * BB / -2.0;
            B3 = B0 * CC / 4.0;
            B4 = B0 * DD / -6.0;
            B5 = B0 * EE / 8.0;
            B6 = B0 * FF / -10.0;
            B7 = B0 * GG / 12.0;
            B8 = B0 * HH / -14.0;
            B9 = B0 * II / 16.0;

            // Ltt and Lgt must be set in radians before XY() is called. Degrees give wrong results
            // without any error.
            DLgt = Lgt - Lgt0;

            // SS is the meridian arc length from the equator. XX uses SS − SS0, so x is 0 on the
            // origin latitude.
            SS0 = B1 * Ltt0 +
                B2 * Math.Sin(2.0 * Ltt0) +
                B3 * Math.Sin(4.0 * Ltt0) +
                B4 * Math.Sin(6.0 * Ltt0) +
                B5 * Math.Sin(8.0 * Ltt0) +
                B6 * Math.Sin(10.0 * Ltt0) +
                B7 * Math.Sin(12.0 * Ltt0) +
                B8 * Math.Sin(14.0 * Ltt0) +
                B9 * Math.Sin(16.0 * Ltt0);
            SS = B1 * Ltt +
                B2 * Math.Sin(2.0 * Ltt) +
                B3 * Math.Sin(4.0 * Ltt) +
                B4 * Math.Sin(6.0 * Ltt) +
                B5 * Math.Sin(8.0 * Ltt) +
                B6 * Math.Sin(10.0 *Ltt) +
                B7 * Math.Sin(12.0 * Ltt) +
                B8 * Math.Sin(14.0 * Ltt) +
                B9 * Math.Sin(16.0 *Ltt);
            // The series below are powers of cos φ·Δλ. They lose accuracy as Δλ grows.
            NN1 = Math.Cos(Ltt) * DLgt;
            NN2 = NN1 * NN1;

            TT = Math.Tan(Ltt);
            TT2 = TT * TT;
            EE2 = ES * ES * Math.Cos(Ltt) * Math.Cos(Ltt);


            // XX runs north and YY runs east, both multiplied by the 0.9999 scale factor. A point
            // on the origin gives XX = YY = 0.
            XX = (SS - SS0 + N * NN2 * TT * (0.5 + NN2 * ((5.0 - TT2 + EE2 *
                        (9.0 + 4.0 * EE2)) / 24.0 + NN2 * ((-61.0 + TT2 * (58.0 - TT2 + 330.0 * EE2) - 270.0 * EE2)/(-720.0) + NN2 * (-1385.0 + TT2 * (3111.0 + TT2 * (-543.0 + TT2))) / (-40320.0))))) * 0.9999;

            YY = (N * (NN1 + NN2 * (NN1 * ((-1.0 + TT2 - EE2) / (-6.0) + NN2 *
                        ((-5.0 + TT2 * (18.0 - TT2 + 58.0 * EE2) - 14.0 * EE2) /(-120.0) + NN2 * (-61.0 + TT2 * (479.0 + TT2 * (-179.0 + TT2))) / (-5040.0))))))* 0.9999;
        }

        /// <summary>
        /// Fills XX1/YY1/XX2/YY2 and Dist from the four measuring-point fields, which must be in
        /// radians. Identical points give Dist = 0.
        /// </summary>
        public void DIST()
        {
            Ltt = Ltt1;
            Lgt = Lgt1;
            XY();
            XX1 = XX; YY1 = YY;

            // XY() overwrites XX and YY, so the first point has to be copied out before this
            // second call.
            Ltt = Ltt2;
            Lgt = Lgt2;
            XY();

            XX2 = XX; YY2 = YY;

            // The divisor removes the 0.9999 scale and a term quadratic in the y values. That term
            // is 1 when both points lie on the central meridian (y = 0).
            Dist = Math.Sqrt((XX2 - XX1) * (XX2 - XX1) + (YY2 - YY1) * (YY2 - YY1)) / (0.9999 * (1 + (YY2 * (YY2 + YY1) + YY1 * YY1) / 243412710154614.0));
        }
    }

    // メインウィンドウ
    public class FoxHunter : Form
    {
        GLCD lcd = new GLCD();
        GPSxy gps = new GPSxy();
        /// <summary>
        /// 100 ms switch polling interval.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer(100);
        public TextBox[] Deg = new TextBox[4];  // 測定点１緯度, 経度, 測定点２緯度, 経度(度)
        public Button Calc = new Button();
        public Label Result = new Label();
        public Label SWState = new Label();

        public FoxHunter()
        {
            Text = "FoxHunter";
            ClientSize = new System.Drawing.Size(400, 150);
            for (int i = 0; i < 4; i++)
            {
                Deg[i] = new TextBox();
                Deg[i].SetBounds(10 + 95 * i, 10, 90, 20);
                Controls.Add(Deg[i]);
            }
            Calc.Text = "計算";
            Calc.SetBounds(10, 40, 90, 25);
            Calc.Click += Calc_Click;
            Result.Text = "測定点１緯度, 経度, 測定点２緯度, 経度(度)";
            Result.SetBounds(10, 75, 380, 40);
            SWState.SetBounds(10, 120, 380, 20);
            Controls.AddRange(new Control[] { Calc, Result, SWState });
            Load += FoxHunter_Load;
            FormClosed += FoxHunter_FormClosed;
        }

        private void FoxHunter_Load(object sender, EventArgs e)
        {
            lcd.Open();
            // 起動画面をLCDへ
            System.Drawing.Bitmap bmp = Properties.Resources.welcome;
            // welcome must be at least 128×64, or GetPixel throws. Each Pict byte holds 8 vertical
            // pixels, and bit y%8 is row y.
            for (int x = 0; x < 128; x++)
            {
                for (int y = 0; y < 64; y++)
                {
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5)
                    {
                        lcd.Pict[x, y / 8] |= (byte)(1 << (y % 8));
                    }
                }
            }
            lcd.Paint();

            // ボタンの監視
            timer.SynchronizingObject = this;
            // SynchronizingObject makes Elapsed run on the UI thread, which is required for
            // touching SWState.
            timer.Elapsed += (s, ev) => SWState.Text = "SW: " + lcd.SW();
            timer.Start();
        }

        private void Calc_Click(object sender, EventArgs e)
        {
            double[] v = new double[4];
            for (int i = 0; i < 4; i++)
            {
                // 数値でない欄があれば計算しない
                if (!double.TryParse(Deg[i].Text, out v[i]))
                {
                    Result.Text = "緯度経度を数値で入れてください";
                    return;
                }
            }
            // Fields are read in the order lat1, lon1, lat2, lon2 in degrees, and parsing uses the
            // current culture.
            gps.Ltt1 = v[0] * Math.PI / 180.0;
            gps.Lgt1 = v[1] * Math.PI / 180.0;
            gps.Ltt2 = v[2] * Math.PI / 180.0;
            gps.Lgt2 = v[3] * Math.PI / 180.0;
            gps.DIST();
            Result.Text = string.Format("x1 {0:F3} y1 {1:F3}  x2 {2:F3} y2 {3:F3}\n距離 {4:F2} m",
                gps.XX1, gps.YY1, gps.XX2, gps.YY2, gps.Dist);
        }

        private void FoxHunter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped before the LCD is closed so that no tick calls SW() afterward.
            timer.Stop();
            lcd.Close();
        }
    }
}
