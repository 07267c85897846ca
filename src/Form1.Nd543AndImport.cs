/*
 * Builds the seven-byte read frames and nine-byte write frames for one device's settings on the
 * serial link, and loads factory parameters from a text file into cs_setall. Each send handler
 * checks com_njy and addr_ok, then packs the comboBox10 address and a register number into a
 * frame. A write frame also carries a big-endian value from a NumericUpDown. The handler adds the
 * check byte and a 0x0D terminator, then passes spaced hex text with an English or Chinese caption
 * to nd543_read or nd543_write. button52 and button53 chain these handlers in a fixed order. The
 * import handler parses fixed lines of a .tbd file, shifted by bh_n and g_n, sets cans_flog and
 * calls button19_Click; a static helper reads a worksheet into a DataSet.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace dalrimex
{ 
    public partial class Form1 : Form
    {

        /// <summary>
        /// Holds parsed parameters by slot number. The import fills slots 1 to 42, 51 to 87, 90 to
        /// 95 and 100 to 108, and leaves the other slots, slot 0 among them, as they were. The
        /// array keeps its values between imports, so an import that stops partway leaves a mix of
        /// old and newly parsed slots.
        /// </summary>
        double[] cs_setall = new double[110];

        /// <summary>
        /// Line offset added to every import index from slot 35 onward. At zero the layout is read
        /// as numbered; a positive value moves all those reads further down the file by that many
        /// lines.
        /// </summary>
        private int bh_n;
        /// <summary>
        /// Holds the hex text of the latest write frame. Each write handler clears and rebuilds it
        /// before calling nd543_write, so after button52_Click it holds the frame built by
        /// button39_Click, the last one called.
        /// </summary>
        private string send_id;
        /// <summary>
        /// Set to 1 only at the very end of a successful import, after both parse blocks finish; no
        /// handler here resets it to zero.
        /// </summary>
        int cans_flog;
        /// <summary>
        /// Second line offset, added on top of bh_n for slots 75 to 87 only, so it moves that block
        /// without moving slots 90 to 95.
        /// </summary>
        int g_n;

        /// <summary>
        /// Static, so one value is shared by every Form1 instance; every send handler here treats
        /// zero as meaning no frame may be sent.
        /// </summary>
        private static int com_njy;

        /// <summary>
        /// Asks the device at the comboBox10 address for register 10 and passes the frame text to
        /// nd543_read with a caption in the selected language. The six read handlers below differ
        /// from this one only in register number and caption. For address 1 the text is 7C 01 DB 01
        /// 0A, then the check byte, then 0D.
        /// </summary>
        private void button44_Click(object sender, EventArgs e)
        {
            // Nothing is sent while com_njy is zero, so a click without an open port has no
            // effect, nor with an address that does not parse (addr_ok shows why).
            if (com_njy == 0 || !addr_ok(null)) return;
            // The read frame is seven bytes, 0x7C, the address, 0xDB, 0x01 for read, the register,
            // the checksum over bytes 0 to 4, then 0x0D.
            byte[] sendata = new byte[7];
            // hz collects the frame as text, two hex digits and a space per byte, so seven bytes
            // give 21 characters ending in a space.
            string hz = "";
            string sb = "";
            sendata[0] = 124;
            // Convert.ToInt16 throws on text that is not a whole number. The byte cast keeps only
            // the low eight bits, so 1 sends 01 and 257 would also send 01.
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x01;
            // Each read uses the odd or even register next to its write counterpart: read 10 pairs
            // with write 9, and read 14 pairs with write 13.
            sendata[4] = 10;
            sendata[5] = check(sendata, 5);
            sendata[6] = 13;
             
            for (int i = 0; i < 7; i++)
            {
                // ToString("X") gives uppercase hex without padding, so 13 becomes "D", and the
                // next line widens it to "0D".
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                hz = hz + sb + " ";
            }

            // Only the exact text English, after trimming, picks the English caption. Any other
            // selection, an empty box included, gets the Chinese caption; every handler in this
            // file uses the same test.
            if (comboBox3.Text.Trim() == "English") 
            {
                // nd543_read receives text, not bytes, so the spaced hex string is the only form
                // of the frame it sees. The caption is what tells one read from another in the
                // call.
                nd543_read(hz, "Read the longest charging time");
            }
            else
            {
                nd543_read(hz, "读取最长补电时间");
            }
        }

        /// <summary>
        /// Same frame as button44_Click, asking for register 14.
        /// </summary>
        private void button45_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[7];
            string hz = "";
            string sb = "";
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x01;
            sendata[4] = 14;
            sendata[5] = check(sendata, 5);
            sendata[6] = 13;
 
            for (int i = 0; i < 7; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                hz = hz + sb + " ";
            }

            if (comboBox3.Text.Trim() == "English")
            {
                nd543_read(hz, "Read the max count of balancing");
            }
            else
            {
                nd543_read(hz, "读取最大均衡串数");
            }
        }

        /// <summary>
        /// Reads register 22, one above the register 21 that button35_Click writes.
        /// </summary>
        private void button46_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[7];
            string hz = "";
            string sb = "";
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x01;
            sendata[4] = 22;
            sendata[5] = check(sendata, 5);
            sendata[6] = 13;
 
            for (int i = 0; i < 7; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                hz = hz + sb + " ";
            }

            if (comboBox3.Text.Trim() == "English")
            {
                nd543_read(hz, "Read Cell V Low Protection");
            }
            else
            {
                nd543_read(hz, "读取单体最低保护电压");
            }
        }

        /// <summary>
        /// Reads register 24, one above the register 23 that button36_Click writes.
        /// </summary>
        private void button47_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[7];
            string hz = "";
            string sb = "";
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x01;
            sendata[4] = 24;
            sendata[5] = check(sendata, 5);
            sendata[6] = 13;
 
            for (int i = 0; i < 7; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                hz = hz + sb + " ";
            }
            if (comboBox3.Text.Trim() == "English")
            {
                nd543_read(hz, "Read Pack V Low Protection");
            }
            else
            {
                nd543_read(hz, "读取总体最低保护电压");
            }
        }
        /// <summary>
        /// Reads register 16, paired with the write of register 15 in button37_Click.
        /// </summary>
        private void button48_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[7];
            string hz = "";
            string sb = "";
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x01;
            sendata[4] = 16;
            sendata[5] = check(sendata, 5);
            sendata[6] = 13;
 
            for (int i = 0; i < 7; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                hz = hz + sb + " ";
            }

            if (comboBox3.Text.Trim() == "English")
            {
                nd543_read(hz, "Read SOC Alarm2");
            }
            else
            {
                nd543_read(hz, "读取SOC告警2");
            }
        }
        /// <summary>
        /// Reads register 18, paired with the write of register 17 in button38_Click.
        /// </summary>
        private void button49_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[7];
            string hz = "";
            string sb = "";
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x01;
            sendata[4] = 18;
            sendata[5] = check(sendata, 5);
            sendata[6] = 13;
 
            for (int i = 0; i < 7; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                hz = hz + sb + " ";
            }
            if (comboBox3.Text.Trim() == "English")
            {
                nd543_read(hz, "Read SOC Protect");
            }
            else
            {
                nd543_read(hz, "读取SOC保护");
            }
        }

        /// <summary>
        /// Reads register 20, paired with the write of register 19 in button39_Click. It is the
        /// last handler that button53_Click fires.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[7];
            string hz = "";
            string sb = "";
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x01;
            sendata[4] = 20;
            sendata[5] = check(sendata, 5);
            sendata[6] = 13;
 
            for (int i = 0; i < 7; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                hz = hz + sb + " ";
            }
            if (comboBox3.Text.Trim() == "English")
            {
                nd543_read(hz, "Read RATING CAP");
            }
            else
            {
                nd543_read(hz, "读取标称容量");
            }
        }


        /// <summary>
        /// Writes the value of numericUpDown21 to register 3. The nine write handlers after it
        /// repeat this build with their own control and register, so any change to the frame layout
        /// has to be made in all ten the same way.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            // The write frame has nine bytes in use, the 0x7C start byte, the address, 0xDB, 0x03
            // for write, the register, two data bytes, the checksum and 0x0D. Index 9 of the
            // ten-byte buffer is never sent.
            sendata[8] = 13;

            // The decimal part of the control value is not scaled. A box with DecimalPlaces = 1
            // sends only the whole part after the byte casts truncate, and 0.5 sends 00 00.
            double da = (double)numericUpDown21.Value;
            // For 300, da1 is 1.171875 and da2 is 44, so the casts below give the bytes 01 and 2C.
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 3;
            // The setting is sent big-endian as two bytes: high byte da/256 and low byte da%256.
            // With 4000, (byte)15.625 gives 0x0F and 160 gives 0xA0, so the wire carries 0F A0.
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            // The checksum covers bytes 0 to 6, so it must be computed after the data bytes are
            // filled in.
            sendata[7] = check(sendata, 7);
            // send_id is a field that still holds the previous frame's text, so it is emptied here
            // before this frame's bytes are appended.
            send_id = "";
            string sb = "";
            // Bytes are rendered as two-digit uppercase hex separated by spaces, for example 124
            // becomes "7C ", because nd543_write takes this text form.
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }

            if (comboBox3.Text.Trim() == "English")
            {
                // nd543_write is given the current text of send_id and a caption chosen by the
                // same English test used by the read handlers.
                nd543_write(send_id, "Write the Highest voltage");
            }
            else
            {
                nd543_write(send_id, "写入最高恢复电压");
            }
        }
        /// <summary>
        /// Writes numericUpDown22 to register 5 with the same nine-byte layout.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;

            double da = (double)numericUpDown22.Value;
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 5;
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            sendata[7] = check(sendata, 7);
            send_id = "";
            string sb = "";
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }
            if (comboBox3.Text.Trim() == "English")
            {
                nd543_write(send_id, "Write start_charging voltage");
            }
            else
            {
                nd543_write(send_id, "写入补电开始电压");
            }
        }
        /// <summary>
        /// Writes numericUpDown23 to register 7 with the same nine-byte layout.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;

            double da = (double)numericUpDown23.Value;
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 7;
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            sendata[7] = check(sendata, 7);
            send_id = "";
            string sb = "";
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }

            if (comboBox3.Text.Trim() == "English")
            {
                nd543_write(send_id, "Write stop_charging voltage");
            }
            else
            {
                nd543_write(send_id, "写入补电停止电压");
            }
        }
        /// <summary>
        /// Writes numericUpDown24 to register 9 with the same nine-byte layout.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;

            double da = (double)numericUpDown24.Value;
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 9;
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            sendata[7] = check(sendata, 7);
            send_id = "";
            string sb = "";
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }
            if (comboBox3.Text.Trim() == "English")
            {
                nd543_write(send_id, "Write the longest charging time");
            }
            else
            {
                nd543_write(send_id, "写入最长补电时间");
            }
        }
        /// <summary>
        /// Writes numericUpDown25 to register 13 with the same nine-byte layout.
        /// </summary>
        private void button34_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;

            double da = (double)numericUpDown25.Value;
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 13;
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            sendata[7] = check(sendata, 7);
            send_id = "";
            string sb = "";
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }
            if (comboBox3.Text.Trim() == "English")
            {
                nd543_write(send_id, "Write the max count of balancing");
            }
            else
            {
                nd543_write(send_id, "写入最大均衡串数");
            }
        }
        /// <summary>
        /// Writes numericUpDown26 to register 21 with the same nine-byte layout.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;

            double da = (double)numericUpDown26.Value;
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 21;
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            sendata[7] = check(sendata, 7);
            send_id = "";
            string sb = "";
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }
            if (comboBox3.Text.Trim() == "English")
            {
                nd543_write(send_id, "Write Cell V low Protection");
            }
            else
            {
                nd543_write(send_id, "写入单体最低保护电压");
            }
        }
        /// <summary>
        /// Writes numericUpDown27 to register 23 with the same nine-byte layout.
        /// </summary>
        private void button36_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;

            double da = (double)numericUpDown27.Value;
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 23;
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            sendata[7] = check(sendata, 7);
            send_id = "";
            string sb = "";
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }
            if (comboBox3.Text.Trim() == "English")
            {
                nd543_write(send_id, "Write Pack V Low Protection");
            }
            else
            {
                nd543_write(send_id, "写入总体最低保护电压");
            }
        }
        /// <summary>
        /// Writes numericUpDown28 to register 15 with the same nine-byte layout.
        /// </summary>
        private void button37_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;

            double da = (double)numericUpDown28.Value;
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 15;
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            sendata[7] = check(sendata, 7);
            send_id = "";
            string sb = "";
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }
            if (comboBox3.Text.Trim() == "English")
            {
                nd543_write(send_id, "Write SOC Alarm2");
            }
            else
            {
                nd543_write(send_id, "写入SOC告警2");
            }
        }
        /// <summary>
        /// Writes numericUpDown29 to register 17 with the same nine-byte layout.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;

            double da = (double)numericUpDown29.Value;
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 17;
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            sendata[7] = check(sendata, 7);
            send_id = "";
            string sb = "";
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }

            if (comboBox3.Text.Trim() == "English")
            {
                nd543_write(send_id, "Write SOC Protect");
            }
            else
            {
                nd543_write(send_id, "写入SOC保护");
            }
        }
        /// <summary>
        /// Writes numericUpDown30 to register 19 with the same nine-byte layout, as the last
        /// handler button52_Click calls.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;
            double da = (double)numericUpDown30.Value;
            double da1 = da / 256.0;
            double da2 = da % 256.0;
            sendata[4] = 19;
            sendata[5] = (byte)da1;
            sendata[6] = (byte)da2;
            sendata[7] = check(sendata, 7);
            send_id = "";
            string sb = "";
            for (int i = 0; i < 9; i++)
            {
                sb = sendata[i].ToString("X");
                if (sb.Length < 2) { sb = "0" + sb; }
                send_id = send_id + sb + " ";
            }

            if (comboBox3.Text.Trim() == "English")
            {
                nd543_write(send_id, "Write RATING CAP");
            }
            else
            {
                nd543_write(send_id, "写入标称容量");
            }
        }
        /// <summary>
        /// Sends the eleven write frames of button29_Click to button39_Click in that order, passing
        /// on the same sender and event arguments. Each called handler still runs its own com_njy
        /// and addr_ok check, so every frame is guarded again.
        /// </summary>
        private void button52_Click(object sender, EventArgs e)
        {
            // One check for all, so that a wrong address gives one message, not eleven.
            if (com_njy == 0 || !addr_ok(null)) return;
            // The writes are sent one after another with no wait between frames, so each handler's
            // send must finish before the next one starts.
            button29_Click(sender, e);
            button30_Click(sender, e);
            button31_Click(sender, e);
            button32_Click(sender, e);
            button33_Click(sender, e);
            button34_Click(sender, e);
            button35_Click(sender, e);
            button36_Click(sender, e);
            button37_Click(sender, e);
            button38_Click(sender, e);
            button39_Click(sender, e);
        }
        /// <summary>
        /// Fires the eleven read handlers button40_Click to button50_Click in order. Each one
        /// checks again, builds one frame and passes it to nd543_read.
        /// </summary>
        private void button53_Click(object sender, EventArgs e)
        {
            // One check for all, so that a wrong address gives one message, not eleven.
            if (com_njy == 0 || !addr_ok(null)) return;
            // The readers are fired in order, one frame each. Any replies are matched by whatever
            // nd543_read does.
            button40_Click(sender, e);
            button41_Click(sender, e);
            button42_Click(sender, e);
            button43_Click(sender, e);
            button44_Click(sender, e);
            button45_Click(sender, e);
            button46_Click(sender, e);
            button47_Click(sender, e);
            button48_Click(sender, e);
            button49_Click(sender, e);
            button50_Click(sender, e);
        }

        /// <summary>
        /// Empties richTextBox3 and richTextBox5 and changes nothing else, so no port or device
        /// state is affected.
        /// </summary>
        private void button99_Click(object sender, EventArgs e)
        {
            richTextBox3.Text = "";
            richTextBox5.Text = "";
        }

        /// <summary>
        /// Saves the choices in comboBox5, comboBox8 and comboBox4 as the first three lines of
        /// set.txt in the program's folder.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // This text only shows the built-in defaults. The values actually saved come from
            // comboBox5, comboBox8 and comboBox4.
            richTextBox1.Text = "默认语言:中文[简体]\r\n协议:普通协议\r\n\r\n";
            // Application.StartupPath is the folder of the running executable, so the path does
            // not depend on the working directory.
            string filepath = Application.StartupPath + "\\set.txt";
            // set.txt must already exist with at least three lines or the indexing throws; lines
            // beyond the third are written back unchanged. It is read as UTF-8, the encoding that
            // WriteAllLines writes and the start reads.
            string[] str = File.ReadAllLines(filepath, Encoding.UTF8);
            // The values are trimmed, so leading or trailing spaces in the boxes never reach the
            // file. An empty box writes an empty line, which keeps the line count.
            str[0] = comboBox5.Text.Trim();
            str[1] = comboBox8.Text.Trim();
            str[2] = comboBox4.Text.Trim();
            // WriteAllLines replaces the whole file. An exception here or in the read above, such
            // as a missing or read-only file, is not caught in this handler.
            File.WriteAllLines(filepath, str);
        }
         
        /// <summary>
        /// After a confirmation box, loads factory parameters from a .tbd file into cs_setall in
        /// two parts, protection values and then alarm values. Control passes to button19_Click
        /// only when both parts parse.
        /// </summary>
        private void button105_Click(object sender, EventArgs e)
        {
            int i;
            // i is the offset of the first data line, so every index below is counted from line
            // i+2.
            i = 1;
            DialogResult dr;
            if (comboBox3.Text.Trim() == "English")
            {
                dr = MessageBox.Show("Confirm that you want to import the factory parameters it ？", "Prompt message", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
            else
            {
                dr = MessageBox.Show("确认要导入出厂参数吗？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
            // Cancel or closing the box goes to the empty else branch, so nothing is read and
            // cs_setall is untouched.
            if (dr == DialogResult.OK)
            {
                string[] strarr;
                // filepath starts as the data folder under the executable's folder and is replaced
                // by the matched file's full path.
                string filepath = Application.StartupPath + "\\data";
                try
                {
                    DirectoryInfo TheFolder1 = new DirectoryInfo(filepath);
                    // Only the last file matching the pattern is kept; if none matches, filepath
                    // stays the directory path and ReadAllLines throws, which is reported as "No
                    // files".
                    foreach (FileInfo NextFile in TheFolder1.GetFiles(comboBox2.Text + ".tbd"))
                    {
                        // Without wildcards in comboBox2 the pattern names one file, so the loop
                        // runs at most once. With wildcards, the order of the GetFiles result
                        // decides which match is kept.
                        filepath = NextFile.FullName;
                    }
                    // Encoding.Default means the system ANSI code page, so the .tbd files must be
                    // saved in that encoding for the Chinese text to read correctly.
                    strarr = File.ReadAllLines(filepath, Encoding.Default);
                }
                catch
                {
                    // A missing data folder, an unmatched name and an unreadable file all end here
                    // with the same message, whatever language is selected.
                    MessageBox.Show("No files", "Info");
                    return;
                }

                try 
                { 
                // Each field is read from the first six characters of a fixed line; the line
                // layout (with skipped header lines at i+8, i+17, i+26) must match the .tbd file
                // exactly or the wrong value lands in the wrong slot.
                cs_setall[1] =  Convert.ToDouble(strarr[i+2].Substring(0,6));
                cs_setall[2] =  Convert.ToDouble(strarr[i+3].Substring(0,6));
                cs_setall[3] =  Convert.ToDouble(strarr[i+4].Substring(0,6));
                cs_setall[4] =  Convert.ToDouble(strarr[i+5].Substring(0,6));
                cs_setall[5] =  Convert.ToDouble(strarr[i+6].Substring(0,6));
                cs_setall[6] =  Convert.ToDouble(strarr[i+7].Substring(0,6));
                cs_setall[7] =  Convert.ToDouble(strarr[i+9].Substring(0,6));
                cs_setall[8] =  Convert.ToDouble(strarr[i+10].Substring(0,6));
                cs_setall[9] =  Convert.ToDouble(strarr[i+11].Substring(0,6));
                cs_setall[10] =  Convert.ToDouble(strarr[i+12].Substring(0,6));
                cs_setall[11] =  Convert.ToDouble(strarr[i+13].Substring(0,6));
                cs_setall[12] =  Convert.ToDouble(strarr[i+14].Substring(0,6));
                cs_setall[13] =  Convert.ToDouble(strarr[i+15].Substring(0,6));
                cs_setall[14] =  Convert.ToDouble(strarr[i+16].Substring(0,6));
                // Two lines have been skipped by now, so the slot number trails the offset by
                // three: slot 15 reads offset 18. After the next skip, slot 23 reads offset 27,
                // which is index 28 because i is 1.
                cs_setall[15] =  Convert.ToDouble(strarr[i+18].Substring(0,6));
                cs_setall[16] =  Convert.ToDouble(strarr[i+19].Substring(0,6));
                cs_setall[17] =  Convert.ToDouble(strarr[i+20].Substring(0,6));
                cs_setall[18] =  Convert.ToDouble(strarr[i+21].Substring(0,6));
                cs_setall[19] =  Convert.ToDouble(strarr[i+22].Substring(0,6));
                cs_setall[20] =  Convert.ToDouble(strarr[i+23].Substring(0,6));
                cs_setall[21] =  Convert.ToDouble(strarr[i+24].Substring(0,6));
                cs_setall[22] =  Convert.ToDouble(strarr[i+25].Substring(0,6));
                cs_setall[23] =  Convert.ToDouble(strarr[i+27].Substring(0,6));
                cs_setall[24] =  Convert.ToDouble(strarr[i+28].Substring(0,6));
                cs_setall[25] =  Convert.ToDouble(strarr[i+29].Substring(0,6));
                cs_setall[26] =  Convert.ToDouble(strarr[i+30].Substring(0,6));
                cs_setall[27] =  Convert.ToDouble(strarr[i+31].Substring(0,6));
                cs_setall[28] =  Convert.ToDouble(strarr[i+32].Substring(0,6));
                cs_setall[29] =  Convert.ToDouble(strarr[i+33].Substring(0,6));
                cs_setall[30] =  Convert.ToDouble(strarr[i+34].Substring(0,6));
                cs_setall[31] =  Convert.ToDouble(strarr[i+35].Substring(0,6));
                cs_setall[32] =  Convert.ToDouble(strarr[i+36].Substring(0,6));
                cs_setall[33] =  Convert.ToDouble(strarr[i+37].Substring(0,6));
                cs_setall[34] =  Convert.ToDouble(strarr[i+38].Substring(0,6));
                // Substring(0,6) throws on any line shorter than six characters, which falls into
                // the catch and aborts the whole import.
                cs_setall[100] =  Convert.ToDouble(strarr[i+39].Substring(0,6));
                // Slots 100 to 108 take offsets 39 to 47 with no shift, so with i at 1 they are
                // indexes 40 to 48.
                cs_setall[101] =  Convert.ToDouble(strarr[i+40].Substring(0,6));
                cs_setall[102] =  Convert.ToDouble(strarr[i+41].Substring(0,6));
                cs_setall[103] =  Convert.ToDouble(strarr[i+42].Substring(0,6));
                cs_setall[104] =  Convert.ToDouble(strarr[i+43].Substring(0,6));
                cs_setall[105] =  Convert.ToDouble(strarr[i+44].Substring(0,6));
                cs_setall[106] =  Convert.ToDouble(strarr[i+45].Substring(0,6));
                cs_setall[107] =  Convert.ToDouble(strarr[i+46].Substring(0,6));
                cs_setall[108] =  Convert.ToDouble(strarr[i+47].Substring(0,6));
                // Slots 35 to 42 are read at an offset shifted by bh_n, so they overlap lines i+40
                // to i+47 already read into slots 101 to 108 when bh_n is zero; the file layout
                // decides which block is meaningful.
                cs_setall[35] =  Convert.ToDouble(strarr[i+40+bh_n].Substring(0,6));
                cs_setall[36] =  Convert.ToDouble(strarr[i+41+bh_n].Substring(0,6));
                cs_setall[37] =  Convert.ToDouble(strarr[i+42+bh_n].Substring(0,6));
                cs_setall[38] =  Convert.ToDouble(strarr[i+43+bh_n].Substring(0,6));
                cs_setall[39] =  Convert.ToDouble(strarr[i+44+bh_n].Substring(0,6));
                cs_setall[40] =  Convert.ToDouble(strarr[i+45+bh_n].Substring(0,6));
                cs_setall[41] =  Convert.ToDouble(strarr[i+46+bh_n].Substring(0,6));
                cs_setall[42] =  Convert.ToDouble(strarr[i+47+bh_n].Substring(0,6));

                }
                catch
                {
                    // Any exception from the block above lands here: a missing line, a line
                    // shorter than six characters, or text that is not a number. Slots filled
                    // before the failing line keep their new values.
                    if (comboBox3.Text.Trim() == "English")
                    {
                        MessageBox.Show("The default protection parameters in error, please check！","Prompt message");
                    }
                    else
                    {
                        MessageBox.Show("默认保护参数有误,请核对！", "提示信息");
                    }
                    return;
                }

                try
                {
                    // A separate try block keeps protection values already loaded if only the
                    // alarm block fails, but both failures return before cans_flog is set and
                    // before button19_Click runs.
                    cs_setall[51] = Convert.ToDouble(strarr[i + 51 + bh_n].Substring(0, 6));
                    cs_setall[52] = Convert.ToDouble(strarr[i + 52 + bh_n].Substring(0, 6));
                    cs_setall[53] = Convert.ToDouble(strarr[i + 53 + bh_n].Substring(0, 6));
                    cs_setall[54] = Convert.ToDouble(strarr[i + 54 + bh_n].Substring(0, 6));
                    cs_setall[55] = Convert.ToDouble(strarr[i + 55 + bh_n].Substring(0, 6));
                    cs_setall[56] = Convert.ToDouble(strarr[i + 56 + bh_n].Substring(0, 6));
                    cs_setall[57] = Convert.ToDouble(strarr[i + 58 + bh_n].Substring(0, 6));
                    cs_setall[58] = Convert.ToDouble(strarr[i + 59 + bh_n].Substring(0, 6));
                    cs_setall[59] = Convert.ToDouble(strarr[i + 60 + bh_n].Substring(0, 6));
                    cs_setall[60] = Convert.ToDouble(strarr[i + 61 + bh_n].Substring(0, 6));
                    cs_setall[61] = Convert.ToDouble(strarr[i + 62 + bh_n].Substring(0, 6));
                    cs_setall[62] = Convert.ToDouble(strarr[i + 63 + bh_n].Substring(0, 6));
                    cs_setall[63] = Convert.ToDouble(strarr[i + 65 + bh_n].Substring(0, 6));
                    cs_setall[64] = Convert.ToDouble(strarr[i + 66 + bh_n].Substring(0, 6));
                    cs_setall[65] = Convert.ToDouble(strarr[i + 67 + bh_n].Substring(0, 6));
                    cs_setall[66] = Convert.ToDouble(strarr[i + 68 + bh_n].Substring(0, 6));
                    cs_setall[67] = Convert.ToDouble(strarr[i + 69 + bh_n].Substring(0, 6));
                    cs_setall[68] = Convert.ToDouble(strarr[i + 70 + bh_n].Substring(0, 6));
                    cs_setall[69] = Convert.ToDouble(strarr[i + 72 + bh_n].Substring(0, 6));
                    cs_setall[70] = Convert.ToDouble(strarr[i + 73 + bh_n].Substring(0, 6));
                    cs_setall[71] = Convert.ToDouble(strarr[i + 74 + bh_n].Substring(0, 6));
                    cs_setall[72] = Convert.ToDouble(strarr[i + 75 + bh_n].Substring(0, 6));
                    cs_setall[73] = Convert.ToDouble(strarr[i + 76 + bh_n].Substring(0, 6));
                    cs_setall[74] = Convert.ToDouble(strarr[i + 77 + bh_n].Substring(0, 6));
                    // Slots 90 to 95 follow straight after slot 74 at offsets 78 to 83, with no
                    // skipped line and no g_n shift.
                    cs_setall[90] = Convert.ToDouble(strarr[i + 78 + bh_n].Substring(0, 6));
                    cs_setall[91] = Convert.ToDouble(strarr[i + 79 + bh_n].Substring(0, 6));
                    cs_setall[92] = Convert.ToDouble(strarr[i + 80 + bh_n].Substring(0, 6));
                    cs_setall[93] = Convert.ToDouble(strarr[i + 81 + bh_n].Substring(0, 6));
                    cs_setall[94] = Convert.ToDouble(strarr[i + 82 + bh_n].Substring(0, 6));
                    cs_setall[95] = Convert.ToDouble(strarr[i + 83 + bh_n].Substring(0, 6));
                    // Slots 75 to 87 add g_n on top of bh_n, so with g_n zero they reread the same
                    // lines as slots 90 to 95.
                    cs_setall[75] = Convert.ToDouble(strarr[i + 78 + bh_n + g_n].Substring(0, 6));
                    cs_setall[76] = Convert.ToDouble(strarr[i + 79 + bh_n + g_n].Substring(0, 6));
                    cs_setall[77] = Convert.ToDouble(strarr[i + 80 + bh_n + g_n].Substring(0, 6));
                    cs_setall[78] = Convert.ToDouble(strarr[i + 81 + bh_n + g_n].Substring(0, 6));
                    cs_setall[79] = Convert.ToDouble(strarr[i + 82 + bh_n + g_n].Substring(0, 6));
                    cs_setall[80] = Convert.ToDouble(strarr[i + 83 + bh_n + g_n].Substring(0, 6));
                    cs_setall[81] = Convert.ToDouble(strarr[i + 84 + bh_n + g_n].Substring(0, 6));
                    cs_setall[82] = Convert.ToDouble(strarr[i + 85 + bh_n + g_n].Substring(0, 6));
                    cs_setall[83] = Convert.ToDouble(strarr[i + 86 + bh_n + g_n].Substring(0, 6));
                    // Offset 87, plus bh_n and g_n, is skipped between slots 83 and 84.
                    cs_setall[84] = Convert.ToDouble(strarr[i + 88 + bh_n + g_n].Substring(0, 6));
                    cs_setall[85] = Convert.ToDouble(strarr[i + 89 + bh_n + g_n].Substring(0, 6));
                    cs_setall[86] = Convert.ToDouble(strarr[i + 90 + bh_n + g_n].Substring(0, 6));
                    // This is the deepest read, so the file needs at least 93 + bh_n + g_n lines;
                    // with both offsets at zero that is 93 lines.
                    cs_setall[87] = Convert.ToDouble(strarr[i + 91 + bh_n + g_n].Substring(0, 6));

                }
                catch
                {
                    // Alarm slots read before the failing line keep their new values, alongside
                    // the protection slots from the first block.
                    if (comboBox3.Text.Trim() == "English")
                    {
                        MessageBox.Show("The default alarm parameters in error, please check！", "Prompt message");
                    }
                    else
                    {
                        MessageBox.Show("默认告警参数有误,请核对！", "提示信息");
                    }
                    return;
                }
                     
                // label52 is blanked only on this successful path, so a failed import leaves its
                // text as it was.
                label52.Text = "";
                // cans_flog is set to 1 only after both blocks parse without error.
                cans_flog = 1;
                // button19_Click is called only once cs_setall has been fully loaded.
                button19_Click(sender, e);
            }
            else
            {
            }
        }
 
        /// <summary>
        /// Opens an Excel workbook through the ACE OLE DB provider and returns every row of the
        /// sheet named Sheet1 as one table in a new DataSet. The name must match exactly, or the
        /// query fails.
        /// </summary>
        public static System.Data.DataSet ExcelToDataSet(string filename)
        {
            //Excel的连接
            // The extended properties are quoted, so that HDR and IMEX reach the Excel driver.
            OleDbConnectionStringBuilder conBuilder = new OleDbConnectionStringBuilder("Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1\"");
            // DataSource sets the workbook path, and the builder quotes the value when it needs
            // to, so a path with spaces still gives a valid connection string.
            conBuilder.DataSource = filename;
            // With HDR=YES the first sheet row becomes the column names rather than data, and
            // IMEX=1 makes the driver read mixed-type columns as text.
            string strCon = conBuilder.ConnectionString;
            using (OleDbConnection myConn = new OleDbConnection(strCon))
            {
                //Excel的查询sql
                string strCom = " SELECT * FROM [Sheet1$]";
                // Open throws if the file is missing or locked or the provider is not installed.
                // Nothing here catches it, so the caller has to.
                myConn.Open();

                //填充数据集
                using (OleDbDataAdapter myCommand = new OleDbDataAdapter(strCom, myConn))
                {
                    System.Data.DataSet myDataSet = new System.Data.DataSet();
                    // Fill loads every row into a table named Table, so the returned DataSet stays
                    // usable after the connection closes and the using blocks dispose their
                    // objects.
                    myCommand.Fill(myDataSet);
                    myConn.Close();
                    return myDataSet;
                }
            }
        }
    }
}
