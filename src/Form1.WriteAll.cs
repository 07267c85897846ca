/*
 * Builds 41 parameter frames from the bhcs_list rows and passes each one, as a spaced hex string,
 * to baohucs_write. The click handler first validates the address and row text, clears the output
 * box, stops the periodic timers and checks cs_setall; only then does it build frames. Each block
 * reads column 2 of one row, applies that row's scale or offset, rounds, splits the result into
 * two bytes, sets the row's code byte and recomputes the checksum with check. It then formats the
 * frame and passes it with a progress label and the row's cs_9 flag. After the last frame it sets
 * the summary label in label53 and re-enables timer_data.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;


namespace dalrimex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends the protection parameters in the settings list to the unit, one 8-byte frame per
        /// value. The rows are bhcs_list items 1 to 37 and 39 + bh_n to 45 + bh_n, with rows 7, 16
        /// and 25 skipped. Each
        /// value is scaled, split into a high and a low byte, and written in a fixed order. That
        /// order pairs each row with its own code byte in data3[2] and its own cs_9 slot (0 to 40).
        /// A write here must keep the row, the code and the slot together.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            // An address or a row value that does not parse refuses the write before any frame is
            // sent or any timer changes.
            if (!addr_ok(null) || !bhcs_rows_ok(1, 37) || !bhcs_rows_ok(39 + bh_n, 45 + bh_n)) return;
            // richTextBox2 is cleared before the cs_setall test below, so it is emptied even on a
            // run where that test then refuses the write and no frame is built.
            richTextBox2.Text = "";
            // The periodic timers are stopped first so that their traffic does not interleave with
            // the write frames. At the end only timer_data is switched back on; the others stay
            // off.
            timer_bms.Enabled = false;
            timer_data.Enabled = false;
            timer_pcb.Enabled = false;
            timer_cs.Enabled = false;
            timer_start.Enabled = false;

            // A write is refused when both cs_setall[1] and cs_setall[3] are zero. This is taken
            // to mean the parameters were neither read from the unit nor imported.
            if (cs_setall[1] == 0 && cs_setall[3] == 0)
            {
                // MessageBox.Show is modal, so the handler waits here until the box is dismissed
                // and then returns at the next line without building or passing on any frame.
                MessageBox.Show("请先读取参数或导入参数再写入！", "提示信息");
                return;
            }
            else
            {
                // text_write prefixes every progress message passed to baohucs_write. It is chosen
                // once, so switching the language mid-write does not change it.
                string text_write = "写入";
                // The test compares the trimmed text exactly, so any other text, including
                // "english" in lower case, selects the Chinese prefix. The initial assignment
                // above is always overwritten by one of the two branches.
                if (comboBox3.Text.Trim() == "English")
                    text_write = "Write ";
                else
                    text_write = "写入";

                // label53 is emptied so that a summary from an earlier run is not shown while this
                // one runs; it is filled again only after the forty-first frame has been passed
                // on.
                label53.Text = "";
                // The first page of tabControl3 is selected before any frame is built, so the
                // switch happens even if a later step throws.
                tabControl3.SelectedTab = tabControl3.TabPages[0];

                // Only bytes 0 to 7 are ever formatted and sent; bytes 8 and 9 stay zero and
                // unused. Bytes 0, 1, 3 and 7 are fixed for the whole run. Every frame rewrites
                // bytes 2, 4, 5 and 6.
                byte[] data3 = new byte[10];
                // Byte 0 is copied from baotou once. No block assigns data3[0] again, so a change
                // to baotou while the frames are being built does not reach the later frames.
                data3[0] = baotou;
                // The address was checked above. In the default unchecked context, a value above
                // 255 is truncated to its low byte by the cast.
                data3[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
                // Bytes 3 and 7 are constants set once here. No later block touches them, so all
                // 41 frames carry the same values in those positions.
                data3[3] = 0x02;
                // Byte 7 sits after the checksum in byte 6 and is the last byte the formatting
                // loops read, since they stop at index 7.
                data3[7] = 0x0d;
                // tt is shared by every block that follows. Each block assigns it afresh from its
                // own row before rounding and splitting, so no value carries over from one row to
                // the next.
                double tt;

                // x1 and x2 stay doubles until the byte casts, so x1 still holds the fraction of
                // the division. The (byte) cast drops that fraction toward zero.
                double x1;
                double x2;

                // Values are parsed with the current culture. A culture that uses a comma as the
                // decimal separator will read "3.65" differently. Scaling example: 3.65 * 1000 =
                // 3650.
                tt = Convert.ToDouble(bhcs_list.Items[1].SubItems[2].Text.Trim()) * 1000;
                // Rounding keeps a product such as 2.01 * 1000 = 2009.9999999999998 at 2010, where
                // the byte cast below would give one less.
                tt = Math.Round(tt);
                // This splits the scaled value into a high byte (x1) and a low byte (x2). Example:
                // 3650 / 256 = 14.26, which casts to 14 (0x0E), and 3650 % 256 = 66 (0x42). Only
                // whole values from 0 to 65535 encode as intended.
                x1 = tt / 256;
                // For a whole, non-negative tt the remainder is itself a whole number from 0 to
                // 255, so the byte cast keeps it exactly. Example: 65535 % 256 = 255 (0xFF).
                x2 = tt % 256;

                // data3[2] holds the code byte that identifies which parameter this frame carries.
                data3[2] = 0x65;
                // The high byte goes into index 4 and the low byte into index 5, so the value
                // appears high byte first in the frame. Example: 3650 gives 0E then 42.
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                // The checksum must be computed after bytes 4 and 5 are set. Otherwise it would
                // cover the previous frame's value.
                data3[6] = check(data3, 6);
                // send_id is not declared in this method, and each block builds its string by
                // appending. It must therefore be reset before every loop, or the new frame would
                // be added to the previous one.
                send_id = "";
                // Hex_string is declared once and reused as scratch space in every formatting loop
                // below; it holds one byte's digits at a time.
                string Hex_string;

                // Each byte becomes two uppercase hex digits followed by a space. For example, 14
                // becomes "0E ", so the 8-byte frame gives a 24-character string with a trailing
                // space.
                for (int i = 0; i < 8; i++)
                {
                    // ToString("X") gives uppercase hex with no padding, so byte values below 16
                    // come out as a single digit. The length test on the next line pads them.
                    // Example: 13 gives "D", which becomes "0D".
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                // The cs_9 slot is set to 1 before the send and passed along with the frame.
                cs_9[0] = 1;
                // The label is text_write joined directly to the row's name from column 1. The
                // English prefix ends in a space and the Chinese one does not. baohucs_write
                // receives the formatted string, not data3, so the string must be complete before
                // this call.
                baohucs_write(send_id, text_write + bhcs_list.Items[1].SubItems[1].Text.Trim(), cs_9[0]);


                // This row is sent unscaled. Example: 100 gives a high byte of 0 and a low byte of
                // 100 (0x00 0x64).
                tt = Convert.ToDouble(bhcs_list.Items[2].SubItems[2].Text.Trim());
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;


                // The code bytes do not follow row order: row 2 uses 0x67 while row 3 uses 0x66.
                // Each block's code must stay with its own row when blocks are moved or edited.
                data3[2] = 0x67;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                // Each cs_9 slot is set just before its own call. Slots count frames in sending
                // order rather than row numbers, so the slot index and the row index differ once
                // rows start being skipped.
                cs_9[1] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[2].SubItems[1].Text.Trim(), cs_9[1]);




                // Row 3 uses the same x1000 scale as row 1. Example: 0.5 * 1000 = 500; 500 / 256 =
                // 1.95 casts to 1, and 500 % 256 = 244, giving the bytes 0x01 0xF4.
                tt = Convert.ToDouble(bhcs_list.Items[3].SubItems[2].Text.Trim()) * 1000;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;


                data3[2] = 0x66;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }

                cs_9[2] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[3].SubItems[1].Text.Trim(), cs_9[2]);

                // Row 4 is also scaled by 1000, so the largest entry that encodes here is 65.535,
                // which rounds to 65535 and gives the bytes 0xFF 0xFF.
                tt = Convert.ToDouble(bhcs_list.Items[4].SubItems[2].Text.Trim())*1000;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;

                data3[2] = 0x68;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[3] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[4].SubItems[1].Text.Trim(), cs_9[3]);



                // Row 5 is unscaled. Math.Round by default rounds a half to the nearest even
                // number, so an entry of 12.5 goes out as 12 and 13.5 goes out as 14.
                tt = Convert.ToDouble(bhcs_list.Items[5].SubItems[2].Text.Trim());
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;

                // Row 5 takes 0x6A and row 6 then takes 0x69, so within this group the codes are
                // not sent in ascending order.
                data3[2] = 0x6A;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[4] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[5].SubItems[1].Text.Trim(), cs_9[4]);

                // Row 6 closes the first group of rows and uses the x1000 scale. Example: 0.02 *
                // 1000 = 20, bytes 0x00 0x14.
                tt = Convert.ToDouble(bhcs_list.Items[6].SubItems[2].Text.Trim()) * 1000;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;

                data3[2] = 0x69;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[5] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[6].SubItems[1].Text.Trim(), cs_9[5]);


                // Rows scaled by 100 carry two decimal places. Example: 1.25 * 100 = 125, which
                // gives the bytes 0x00 0x7D.
                tt = Convert.ToDouble(bhcs_list.Items[8].SubItems[2].Text.Trim()) * 100;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;

                data3[2] = 0x88;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                // Row 7 is never read, so from this block on the cs_9 index runs two behind the
                // row index: row 8 uses slot 6 and row 15 will use slot 13.
                cs_9[6] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[8].SubItems[1].Text.Trim(), cs_9[6]);

                // In rows 8 to 15, rows 9, 12 and 15 are sent unscaled; rows 8, 10, 11, 13 and 14
                // are scaled by 100.
                tt = Convert.ToDouble(bhcs_list.Items[9].SubItems[2].Text.Trim());
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x8A;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[7] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[9].SubItems[1].Text.Trim(), cs_9[7]);



                // Example for a x100 row: 2.5 * 100 = 250, which is below 256, so the high byte is
                // 0 and the bytes are 0x00 0xFA.
                tt = Convert.ToDouble(bhcs_list.Items[10].SubItems[2].Text.Trim()) * 100;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x89;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[8] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[10].SubItems[1].Text.Trim(), cs_9[8]);


                // With the x100 scale the largest entry that encodes as intended is 655.35, which
                // becomes 65535. Example: 3 * 100 = 300, bytes 0x01 0x2C.
                tt = Convert.ToDouble(bhcs_list.Items[11].SubItems[2].Text.Trim()) * 100;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x8C;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[9] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[11].SubItems[1].Text.Trim(), cs_9[9]);

                tt = Convert.ToDouble(bhcs_list.Items[12].SubItems[2].Text.Trim());
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x8E;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[10] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[12].SubItems[1].Text.Trim(), cs_9[10]);


                // A value with more than two decimals is rounded after scaling. Example: 1.234 *
                // 100 = 123.4, which rounds to 123 and goes out as 0x00 0x7B.
                tt = Convert.ToDouble(bhcs_list.Items[13].SubItems[2].Text.Trim()) * 100;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x8D;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[11] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[13].SubItems[1].Text.Trim(), cs_9[11]);


                tt = Convert.ToDouble(bhcs_list.Items[14].SubItems[2].Text.Trim()) * 100;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                // 0x91 is sent here; 0x90, which lies between this and the previous code, is used
                // later for row 41 + bh_n.
                data3[2] = 0x91;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[12] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[14].SubItems[1].Text.Trim(), cs_9[12]);

                tt = Convert.ToDouble(bhcs_list.Items[15].SubItems[2].Text.Trim());
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                // Row 15 is the last row using a code in the 0x88 to 0x91 range; the next row
                // returns to the 0x6D area.
                data3[2] = 0x8B;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[13] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[15].SubItems[1].Text.Trim(), cs_9[13]);

                // Row 16 is not read, so row 17 takes slot 14 and the gap between row and slot
                // grows to three.
                tt = Convert.ToDouble(bhcs_list.Items[17].SubItems[2].Text.Trim()) * 100;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x6D;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[14] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[17].SubItems[1].Text.Trim(), cs_9[14]);

                // Multiplying by 1 leaves the value unchanged; the row is sent as entered.
                tt = Convert.ToDouble(bhcs_list.Items[18].SubItems[2].Text.Trim()) * 1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x6E;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[15] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[18].SubItems[1].Text.Trim(), cs_9[15]);


                // Example for row 19: 0.75 * 100 = 75, which gives the bytes 0x00 0x4B.
                tt = Convert.ToDouble(bhcs_list.Items[19].SubItems[2].Text.Trim()) * 100;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x71;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[16] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[19].SubItems[1].Text.Trim(), cs_9[16]);



                // From row 17 to row 24, odd rows are scaled by 100 and even rows are sent as
                // entered.
                tt = Convert.ToDouble(bhcs_list.Items[20].SubItems[2].Text.Trim()) * 1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x72;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[17] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[20].SubItems[1].Text.Trim(), cs_9[17]);



                tt = Convert.ToDouble(bhcs_list.Items[21].SubItems[2].Text.Trim()) * 100;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                // Row 21 uses 0x6F while row 20 used 0x72, so this group again departs from
                // ascending code order.
                data3[2] = 0x6F;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[18] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[21].SubItems[1].Text.Trim(), cs_9[18]);


                tt = Convert.ToDouble(bhcs_list.Items[22].SubItems[2].Text.Trim()) * 1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x70;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[19] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[22].SubItems[1].Text.Trim(), cs_9[19]);




                // Row 23 is scaled by 100 like the other odd rows in this group. Example: 0.1 *
                // 100 = 10, bytes 0x00 0x0A.
                tt = Convert.ToDouble(bhcs_list.Items[23].SubItems[2].Text.Trim()) * 100;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x73;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[20] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[23].SubItems[1].Text.Trim(), cs_9[20]);



                tt = Convert.ToDouble(bhcs_list.Items[24].SubItems[2].Text.Trim()) * 1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x74;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[21] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[24].SubItems[1].Text.Trim(), cs_9[21]);

                // This row is sent with 50 added after parsing. Example: 25 becomes 75 (0x00
                // 0x4B). An entry of -50 becomes 0, and anything below -50 goes negative and does
                // not encode as intended.
                tt = Convert.ToDouble(bhcs_list.Items[26].SubItems[2].Text.Trim()) * 1+50;
                // The offset is added before rounding, so a half lands on an even number. Example:
                // 25.5 + 50 = 75.5, which rounds to 76.
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x75;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                // Row 25 is not read, so row 26 takes slot 22 and the gap between row and slot is
                // now four.
                cs_9[22] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[26].SubItems[1].Text.Trim(), cs_9[22]);


                // In rows 26 to 37, rows 27, 30, 33 and 36 are sent without the offset; every
                // other row in that range has 50 added.
                tt = Convert.ToDouble(bhcs_list.Items[27].SubItems[2].Text.Trim())*1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x77;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[23] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[27].SubItems[1].Text.Trim(), cs_9[23]);

                // The same offset of 50 is added here, as in every row that adds 50.
                tt = Convert.ToDouble(bhcs_list.Items[28].SubItems[2].Text.Trim()) * 1 + 50;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x76;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[24] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[28].SubItems[1].Text.Trim(), cs_9[24]);

                // Example for an offset row: an entry of 0 becomes 50 and goes out as 0x00 0x32.
                tt = Convert.ToDouble(bhcs_list.Items[29].SubItems[2].Text.Trim()) * 1 + 50;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x7B;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[25] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[29].SubItems[1].Text.Trim(), cs_9[25]);

                tt = Convert.ToDouble(bhcs_list.Items[30].SubItems[2].Text.Trim())*1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x7D;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[26] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[30].SubItems[1].Text.Trim(), cs_9[26]);


                // Example for an offset row with a negative entry: -10 + 50 = 40, sent as 0x00
                // 0x28.
                tt = Convert.ToDouble(bhcs_list.Items[31].SubItems[2].Text.Trim()) * 1+50;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x7C;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[27] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[31].SubItems[1].Text.Trim(), cs_9[27]);


                tt = Convert.ToDouble(bhcs_list.Items[32].SubItems[2].Text.Trim()) * 1+50;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x78;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[28] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[32].SubItems[1].Text.Trim(), cs_9[28]);


                // Row 33 has no offset. The code bytes in this run, 0x75 to 0x80, are all
                // assigned, but not in row order.
                tt = Convert.ToDouble(bhcs_list.Items[33].SubItems[2].Text.Trim())*1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x7A;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[29] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[33].SubItems[1].Text.Trim(), cs_9[29]);

                tt = Convert.ToDouble(bhcs_list.Items[34].SubItems[2].Text.Trim()) * 1+50;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x79;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[30] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[34].SubItems[1].Text.Trim(), cs_9[30]);

                tt = Convert.ToDouble(bhcs_list.Items[35].SubItems[2].Text.Trim()) * 1+50;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x7E;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[31] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[35].SubItems[1].Text.Trim(), cs_9[31]);


                tt = Convert.ToDouble(bhcs_list.Items[36].SubItems[2].Text.Trim())*1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x80;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[32] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[36].SubItems[1].Text.Trim(), cs_9[32]);


                tt = Convert.ToDouble(bhcs_list.Items[37].SubItems[2].Text.Trim()) * 1+50;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x7F;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[33] = 1;
                // Slot 33 for row 37 ends the fixed rows; every row read after this one is found
                // by adding bh_n to its index.
                baohucs_write(send_id, text_write + bhcs_list.Items[37].SubItems[1].Text.Trim(), cs_9[33]);




                //故障复位时间
                tt = Convert.ToDouble(bhcs_list.Items[39 + bh_n].SubItems[2].Text.Trim())*1000;
                // Row 38 and every row up to 38 + bh_n are never read, so bh_n decides where the
                // last seven rows start. Example: with bh_n of 4 this block reads row 43 and rows
                // 38 to 42 are not read. This row is scaled by 1000 before rounding.
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x6B;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[34] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[39 + bh_n].SubItems[1].Text.Trim(), cs_9[34]);

                tt = Convert.ToDouble(bhcs_list.Items[40 + bh_n].SubItems[2].Text.Trim()) * 1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                // Codes 0x6B and 0x6C are not used by any of the fixed rows, which go from 0x6A
                // straight to 0x6D.
                data3[2] = 0x6C;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[35] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[40 + bh_n].SubItems[1].Text.Trim(), cs_9[35]);


                // Example for this x1000 row: 1.5 * 1000 = 1500; 1500 / 256 = 5.86 casts to 5, and
                // 1500 % 256 = 220, giving 0x05 0xDC.
                tt = Convert.ToDouble(bhcs_list.Items[41 + bh_n].SubItems[2].Text.Trim())*1000;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x90;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[36] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[41 + bh_n].SubItems[1].Text.Trim(), cs_9[36]);

                // This row is divided by 10 instead of multiplied. Example: 3000 / 10 = 300, which
                // gives the bytes 0x01 0x2C. An entry that is not a multiple of 10 is rounded to
                // even, so 1245 goes out as 124.
                tt = Convert.ToDouble(bhcs_list.Items[42 + bh_n].SubItems[2].Text.Trim()) / 10;
                // With a divisor of 10, the largest entry that still encodes as intended is
                // 655350, which becomes 65535; larger entries exceed the two bytes.
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x82;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[37] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[42 + bh_n].SubItems[1].Text.Trim(), cs_9[37]);


                tt = Convert.ToDouble(bhcs_list.Items[43 + bh_n].SubItems[2].Text.Trim()) * 1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                // 0x94 here and 0x9A in the next block are the only codes above 0x91 sent by this
                // handler.
                data3[2] = 0x94;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[38] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[43 + bh_n].SubItems[1].Text.Trim(), cs_9[38]);


                tt = Convert.ToDouble(bhcs_list.Items[44 + bh_n].SubItems[2].Text.Trim()) * 1;
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x9A;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[39] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[44 + bh_n].SubItems[1].Text.Trim(), cs_9[39]);



                // Row 45 + bh_n is the last row read and is sent unscaled; its flag goes in slot
                // 40, the last of the 41 slots set in this handler.
                tt = Convert.ToDouble(bhcs_list.Items[45 + bh_n].SubItems[2].Text.Trim());
                tt = Math.Round(tt);
                x1 = tt / 256;
                x2 = tt % 256;
                data3[2] = 0x83;
                data3[4] = (byte)x1;
                data3[5] = (byte)x2;
                data3[6] = check(data3, 6);
                send_id = "";
                for (int i = 0; i < 8; i++)
                {
                    Hex_string = data3[i].ToString("X");
                    if (Hex_string.Length < 2)
                        Hex_string = "0" + Hex_string;
                    send_id = send_id + Hex_string + " ";
                }
                cs_9[40] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[45 + bh_n].SubItems[1].Text.Trim(), cs_9[40]);

                // The count of 41 in this message matches the 41 frames sent above, cs_9 slots 0
                // to 40. Adding or removing a frame requires updating this text too.
                if (comboBox3.Text.Trim() == "English")
                    label53.Text = "Write OK:41 Protect Params OK ";
                else
                    label53.Text = "写入成功：41保护参数";
                // timer_data resumes only after all frames have been handed to baohucs_write.
                timer_data.Enabled = true;
                // This return is reached only after all 41 calls have completed. An exception in
                // any block above leaves the handler before the summary text and the timer_data
                // restart.
                return;
            }
        }
    }
}
