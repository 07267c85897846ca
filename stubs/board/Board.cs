// Stand-in for the battery-management board (a device, not rebuilt): a console program that plays
// the board on one end of a virtual serial line made by socat (stubs/start.sh, tests/run.sh).
// It reads frames by their length (byte 3 + 6), answers only its own address and a right check
// byte, stores the value of each write and answers each read with the value stored for its paired
// write, and answers the serial-number read (0x5F) with the serial given on its command line.
// Usage: mono board.exe <serial line> <20-character serial> [address, default 10]
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace board
{
    static class Board
    {
        // Short read code and write code of each protection row, paired row by row as
        // timer_readbhcs_Tick and timer_writebhcs_Tick use them.
        static readonly byte[,] Pairs =
        {
            { 0x06, 0x65 }, { 0x08, 0x67 }, { 0x07, 0x66 }, { 0x09, 0x68 }, { 0x0B, 0x6A }, { 0x0A, 0x69 }, { 0x2A, 0x88 },
            { 0x2C, 0x8A }, { 0x2B, 0x89 }, { 0x2E, 0x8C }, { 0x30, 0x8E }, { 0x2F, 0x8D }, { 0x35, 0x91 }, { 0x2D, 0x8B },
            { 0x0E, 0x6D }, { 0x0F, 0x6E }, { 0x12, 0x71 }, { 0x13, 0x72 }, { 0x10, 0x6F }, { 0x11, 0x70 }, { 0x14, 0x73 },
            { 0x15, 0x74 }, { 0x16, 0x75 }, { 0x18, 0x77 }, { 0x17, 0x76 }, { 0x1C, 0x7B }, { 0x1E, 0x7D }, { 0x1D, 0x7C },
            { 0x19, 0x78 }, { 0x1B, 0x7A }, { 0x1A, 0x79 }, { 0x1F, 0x7E }, { 0x21, 0x80 }, { 0x20, 0x7F }, { 0xE8, 0xEB },
            { 0xEA, 0xED }, { 0xE9, 0xEC }, { 0x0C, 0x6B }, { 0x0D, 0x6C }, { 0x32, 0x90 }, { 0x24, 0x82 }, { 0x38, 0x94 },
            { 0x3E, 0x9A }, { 0x25, 0x83 }, { 0x50, 0x64 }
        };

        // Stored values: short write codes as they are, long subs at 0x100 + sub, ND543 registers
        // at 0x200 + register.
        static readonly Dictionary<int, int> Stored = new Dictionary<int, int>();

        static void Main(string[] args)
        {
            string serial = args[1];
            byte address = args.Length > 2 ? byte.Parse(args[2]) : (byte)10;
            using (FileStream line = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                List<byte> input = new List<byte>();
                byte[] buffer = new byte[256];
                int n;
                while ((n = line.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < n; i++) input.Add(buffer[i]);
                    while (input.Count > 0)
                    {
                        if (input[0] != 0x7E && input[0] != 0x7C)
                        {
                            input.RemoveAt(0);
                            continue;
                        }
                        if (input.Count < 4 || input.Count < input[3] + 6) break;
                        byte[] frame = input.GetRange(0, input[3] + 6).ToArray();
                        input.RemoveRange(0, frame.Length);
                        byte[] reply = Answer(frame, address, serial);
                        if (reply == null) continue;
                        line.Write(reply, 0, reply.Length);
                        line.Flush();
                    }
                }
            }
        }

        static byte Check(byte[] b, int n)
        {
            byte sum = 0;
            for (int i = 1; i < n; i++) sum += b[i];
            return (byte)~sum;
        }

        static int Value(int key)
        {
            int value;
            return Stored.TryGetValue(key, out value) ? value : 0;
        }

        static byte[] Answer(byte[] f, byte address, string serial)
        {
            int n = f.Length;
            if (f[1] != address || f[n - 2] != Check(f, n - 2) || f[n - 1] != 0x0D) return null;
            int key;
            if (f[0] == 0x7C)
            {
                // ND543: read 7C addr DB 01 reg, write 7C addr DB 03 reg hi lo; a read of reg
                // returns what the write of reg - 1 stored.
                key = 0x200 + (f[3] == 3 ? f[4] : f[4] - 1);
                if (f[3] == 3) Stored[key] = f[5] * 256 + f[6];
                return Reply(0x7C, address, 0xDB, 3, f[4], Value(key));
            }
            if (f[2] == 0xDB)
            {
                // Long: write subs are odd, the read of a sub is sub + 1.
                key = 0x100 + (f[4] % 2 == 1 ? f[4] : f[4] - 1);
                if (f[4] % 2 == 1) Stored[key] = f[5] * 256 + f[6];
                return Reply(0x7E, address, 0xDB, 4, 0, f[4], Value(key));
            }
            if (f[2] == 0x5F)
            {
                List<byte> body = new List<byte> { 0x7E, address, 0x5F, (byte)serial.Length };
                body.AddRange(Encoding.ASCII.GetBytes(serial));
                return Close(body);
            }
            key = f[2];
            if (f[3] == 2)
                Stored[key] = f[4] * 256 + f[5];
            else
                for (int i = 0; i < Pairs.GetLength(0); i++)
                    if (Pairs[i, 0] == f[2]) key = Pairs[i, 1];
            return Reply(0x7E, address, f[2], 2, Value(key));
        }

        // The reply: the given head bytes, then the value high byte first, the check byte and 0x0D.
        static byte[] Reply(byte head, byte address, params int[] rest)
        {
            List<byte> body = new List<byte> { head, address };
            for (int i = 0; i < rest.Length - 1; i++) body.Add((byte)rest[i]);
            int value = rest[rest.Length - 1];
            body.Add((byte)(value / 256));
            body.Add((byte)(value % 256));
            return Close(body);
        }

        static byte[] Close(List<byte> body)
        {
            byte[] frame = new byte[body.Count + 2];
            body.CopyTo(frame);
            frame[body.Count] = Check(frame, body.Count);
            frame[body.Count + 1] = 0x0D;
            return frame;
        }
    }
}
