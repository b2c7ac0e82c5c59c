/*
 * Drives a 128-column, 8-page graphic LCD through two FTDI devices in bit-bang mode. Open must run
 * first. Paint puts each byte of Pict on device B's pins, then pulses device A's pins to strobe it
 * in. SW reads two input pins on device A, and Close releases both devices.
 */
using System.Windows.Forms;
using FTD2XX_NET;

namespace WindowsFormsApplication1
{
    public class GLCD
    {
        #region 変数宣言
        // FT2232Hドライバクラスのインスタンスの作成
        FTDI.FT_STATUS FT2232st = FTDI.FT_STATUS.FT_OK;
        FTDI FT2232A = new FTDI();
        FTDI FT2232B = new FTDI();
        uint Rbyte = 0;
        uint Wbyte = 0;
        /// <summary>
        /// Only the value 1 makes Paint send 0x3e before redrawing.
        /// </summary>
        public int Doff = 0;
        /// <summary>
        /// Indexed [column 0–127, page 0–7]; Paint sends each byte unchanged.
        /// </summary>
        public byte[,] Pict = new byte[128, 8];
        #endregion

        #region 初期設定
        public void Open()
        {
            // FT2232H動作開始
            FT2232st = FT2232A.OpenByIndex(0);
            if (FT2232st != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("FT2232A Err!");
                return;
            }
            // If device A fails to open, device B is never opened and no bit modes are set.
            FT2232st = FT2232B.OpenByIndex(1);
            if (FT2232st != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("FT2232B Err!");
                return;
            }

            // All eight pins of B are outputs for the data bus.
            FT2232B.SetBitMode(0xff, 1);
            byte[]  da = new byte[4] { 0x20, 0, 0, 0x20 };
            // Mask 0x3f leaves A's pins 6 and 7 as inputs, which SW reads.
            FT2232A.SetBitMode(0x3f, 1);
            FT2232A.Write(da, 4, ref Wbyte);
            System.Threading.Thread.Sleep(1);
        }

        public void Close()
        {
            FT2232A.Close();
            FT2232B.Close();
        }
        #endregion

        #region 描画
        public void Paint()
        {
            // Page command: starts at 0xb8 and goes up by one per page, so page 7 sends 0xbf.
            byte cpg = 0xb8;
            byte[] ct, op;
            ct = new byte[1] { 0x3e};
            op = new byte[3] { 0x2a, 0x2b , 0x2a};
            // LCD表示オフ
            if (Doff == 1)
            {
                FT2232B.Write(ct, 1, ref Wbyte);
                FT2232A.Write(op, 3, ref Wbyte);
            }

            ct[0] = 0xc0;   // 85CH Display start line 0
            FT2232B.Write(ct, 1, ref Wbyte);
            // Each command puts a byte on B, then writes 0x2b then 0x2a to A, raising and dropping
            // pin 0.
            op[0] = 0x2b; op[1] = 0x2a;     //Instruction
            FT2232A.Write(op, 2, ref Wbyte);

            for (int page = 0; page < 8; page++)
            {
                ct[0] = 0x40;     // 85CH Page changes address setting (X = 0)
                FT2232B.Write(ct, 1, ref Wbyte);
                op[0] = 0x2b; op[1] = 0x2a;     //Instruction
                FT2232A.Write(op, 2, ref Wbyte);

                ct[0] = cpg;
                FT2232B.Write(ct, 1, ref Wbyte);
                op[0] = 0x2b; op[1] = 0x2a;     //Instruction
                FT2232A.Write(op, 2, ref Wbyte);

                //解像度64dot
                op[0] = 0x32;
                // Sets A's other control pins for columns 0–63 before the 0x33/0x32 strobes.
                FT2232A.Write(op, 1, ref Wbyte);
                op[0] = 0x33; op[1] = 0x32;     //Instruction
                for (int column = 0; column < 64; column++)
                {
                    ct[0] = Pict[column, page];
                    FT2232B.Write(ct, 1, ref Wbyte);//DATA
                    FT2232A.Write(op, 2, ref Wbyte);
                }
                //解像度128dot
                op[0] = 0x38;
                // Switches the control pattern for columns 64–127.
                FT2232A.Write(op, 1, ref Wbyte);
                op[0] = 0x39; op[1] = 0x38;     //Instruction
                for (int column = 64; column < 128; column++)
                {
                    ct[0] = Pict[column, page];
                    FT2232B.Write(ct, 1, ref Wbyte);//DATA
                    FT2232A.Write(op, 2, ref Wbyte);
                }
                // Returns A to 0x2a between pages.
                op[0] = 0x2a;
                FT2232A.Write(op, 1, ref Wbyte);
                ++cpg;
            }

            //ファンクション設定
            ct[0] = 0x3f;
            // Counterpart of the 0x3e sent when Doff is 1.
            FT2232B.Write(ct, 1, ref Wbyte);
            op[0] = 0x2b; op[1] = 0x2a;     //Instruction
            FT2232A.Write(op, 2, ref Wbyte);
        }
        #endregion

        #region ボタン処理
        public byte SW()
        {
            byte[] rdat = new byte[1];
            // Clears buffered data so the read reflects the current pins.
            FT2232A.Purge(0x3f);
            FT2232A.Read(rdat, 1, ref Rbyte);
            // Keeps pins 6 and 7 as 0–3; for example, pin 7 high and pin 6 low gives 2.
            return (byte)(rdat[0] >> 6);
        }
        #endregion
    }
}
