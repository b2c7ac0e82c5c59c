// FTDI社 FTD2XX_NET (D2XX ドライバの .NET ラッパー) と、つながった FT2232H の代用品。
// ドライバもデバイスもない環境で GLCD を動かすため、GLCD の呼び出しだけから書いたもの。FTDI のコードではない。
using System;
using System.Collections.Generic;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED
        }

        // つながったデバイス(FT2232H 1個でチャンネルA,Bの2台)
        public class Device
        {
            public List<byte> Written = new List<byte>();   // オープン中に書き込まれたバイト
            public byte Mask;       // 出力ピン
            public byte Output;     // 出力ピンのレベル
            public byte Input;      // 入力ピンのレベル(テストが設定)
        }

        // 台数は環境変数 FTD2XX_DEVICES、なければ2台
        public static Device[] Devices = Attach(Environment.GetEnvironmentVariable("FTD2XX_DEVICES") ?? "2");
        Device dev;

        static Device[] Attach(string count)
        {
            Device[] devices = new Device[int.Parse(count)];
            for (int i = 0; i < devices.Length; i++)
            {
                devices[i] = new Device();
            }
            return devices;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            if (index >= Devices.Length)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            dev = Devices[index];
            dev.Written.Clear();
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// The mode argument is ignored here; the real driver switches the chip into that bit mode.
        /// </summary>
        public FT_STATUS SetBitMode(byte mask, byte mode)
        {
            if (dev == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            dev.Mask = mask;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] data, int count, ref uint written)
        {
            written = 0;
            if (dev == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            for (int i = 0; i < count; i++)
            {
                dev.Written.Add(data[i]);
                dev.Output = data[i];
            }
            written = (uint)count;
            return FT_STATUS.FT_OK;
        }

        // ピンのレベルを読む
        public FT_STATUS Read(byte[] data, uint count, ref uint read)
        {
            read = 0;
            if (dev == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            for (int i = 0; i < count; i++)
            {
                data[i] = (byte)((dev.Output & dev.Mask) | (dev.Input & ~dev.Mask));
            }
            read = count;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Clears nothing here, unlike the real driver, which purges the chip's buffers.
        /// </summary>
        public FT_STATUS Purge(uint mask)
        {
            return dev == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (dev == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            dev = null;
            return FT_STATUS.FT_OK;
        }
    }
}
