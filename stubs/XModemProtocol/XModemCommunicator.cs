// Stand-in for the XModemProtocol library's XModemCommunicator: a small replacement of our own,
// written from its callers. Only the receiver side: Receive() takes a file over XMODEM
// (128-byte blocks, CRC-16 or 8-bit checksum) on an already open SerialPort.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using XModemProtocol.EventData;

namespace XModemProtocol
{
    public class XModemCommunicator
    {
        private const byte SOH = 0x01;
        private const byte EOT = 0x04;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;
        private const byte CAN = 0x18;
        private const byte CRC_REQUEST = (byte)'C';
        private const int BLOCK_SIZE = 128;
        private const int START_TRIES = 6;      // the first half sends 'C', the rest NAK
        private const int START_WAIT_READS = 3; // reads (of Port.ReadTimeout each) per start try
        private const int MAX_ERRORS = 10;

        public SerialPort Port { get; set; }

        public event EventHandler<CompletedEventArgs> Completed;
        public event EventHandler<AbortedEventArgs> Aborted;

        /// <summary>Blocks until the transfer ends, then raises Completed or Aborted.</summary>
        public void Receive()
        {
            var data = new List<byte>();
            bool crc = true;
            int first = -1;

            // Ask the sender to start: 'C' (CRC mode) first, then NAK (checksum mode).
            for (int i = 0; i < START_TRIES && first < 0; i++)
            {
                crc = i < START_TRIES / 2;
                WriteByte(crc ? CRC_REQUEST : NAK);
                for (int r = 0; r < START_WAIT_READS && first < 0; r++)
                {
                    first = ReadByte();
                }
            }
            if (first < 0)
            {
                Abort("送信側が開始しない");
                return;
            }

            byte expected = 1;
            int errors = 0;
            int b = first;
            while (true)
            {
                if (b == SOH)
                {
                    var block = new byte[2 + BLOCK_SIZE + (crc ? 2 : 1)];
                    bool full = ReadAll(block);
                    if (full && (byte)(block[0] + block[1]) == 0xFF && CheckOk(block, crc))
                    {
                        if (block[0] == expected)
                        {
                            for (int i = 0; i < BLOCK_SIZE; i++)
                            {
                                data.Add(block[2 + i]);
                            }
                            expected++;
                            errors = 0;
                            WriteByte(ACK);
                        }
                        else if (block[0] == (byte)(expected - 1))
                        {
                            // Our ACK was lost and the sender repeated the previous block.
                            WriteByte(ACK);
                        }
                        else
                        {
                            Abort("ブロック番号が不正: " + block[0]);
                            return;
                        }
                    }
                    else if (!Error(ref errors, "ブロック不正", full))
                    {
                        return;
                    }
                }
                else if (b == EOT)
                {
                    WriteByte(ACK);
                    Console.WriteLine("XMODEM受信完了: " + data.Count + " bytes");
                    Completed?.Invoke(this, new CompletedEventArgs { Data = data });
                    return;
                }
                else if (b == CAN && ReadByte() == CAN)
                {
                    Abort("送信側がキャンセル");
                    return;
                }
                else if (!Error(ref errors, b < 0 ? "タイムアウト" : "不明なバイト: " + b, b >= 0))
                {
                    return;
                }
                b = ReadByte();
            }
        }

        /// <summary>Counts an error and sends NAK (after dropping what is left on the line, if drain), or aborts at the limit.</summary>
        private bool Error(ref int errors, string reason, bool drain)
        {
            if (++errors >= MAX_ERRORS)
            {
                Abort(reason);
                return false;
            }
            Console.WriteLine("XMODEM受信エラー(" + errors + "): " + reason);
            for (int n = 0; drain && n < 2 * BLOCK_SIZE && ReadByte() >= 0; n++)
            {
            }
            WriteByte(NAK);
            return true;
        }

        private void Abort(string reason)
        {
            Console.WriteLine("XMODEM受信中止: " + reason);
            Port.Write(new byte[] { CAN, CAN }, 0, 2);
            Aborted?.Invoke(this, new AbortedEventArgs());
        }

        private static bool CheckOk(byte[] block, bool crc)
        {
            if (crc)
            {
                int c = 0;
                for (int i = 2; i < 2 + BLOCK_SIZE; i++)
                {
                    c ^= block[i] << 8;
                    for (int k = 0; k < 8; k++)
                    {
                        c = (c & 0x8000) != 0 ? (c << 1) ^ 0x1021 : c << 1;
                    }
                }
                return (c & 0xFFFF) == (block[2 + BLOCK_SIZE] << 8 | block[3 + BLOCK_SIZE]);
            }
            byte sum = 0;
            for (int i = 2; i < 2 + BLOCK_SIZE; i++)
            {
                sum += block[i];
            }
            return sum == block[2 + BLOCK_SIZE];
        }

        /// <summary>Fills buf; false if the line went quiet for Port.ReadTimeout first.</summary>
        private bool ReadAll(byte[] buf)
        {
            int got = 0;
            try
            {
                while (got < buf.Length)
                {
                    got += Port.Read(buf, got, buf.Length - got);
                }
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }

        /// <summary>One byte, or -1 if none came within Port.ReadTimeout.</summary>
        private int ReadByte()
        {
            try
            {
                return Port.ReadByte();
            }
            catch (TimeoutException)
            {
                return -1;
            }
        }

        private void WriteByte(byte b)
        {
            Port.Write(new byte[] { b }, 0, 1);
        }
    }
}
