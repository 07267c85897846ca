/*
 * Drives a serial link to a board and reports its state on the form. timer_cs_Tick sends one
 * 6-byte query over rs232_njy. If at least 6 bytes are back after 150 ms, it restarts timer_bms,
 * timer_data and timer_pcb and shows green. Otherwise it stops them, shows red and arms
 * timer_start, whose tick restarts timer_data and zeroes the two read flags. button20_Click stops
 * every timer, passes 41 frames that differ only in command byte and checksum to baohucs, then
 * restarts timer_data alone. All frames share the baotou header and the comboBox10 address; the
 * rest colours the log list, clears the log box and shows DIP-switch bits.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace dalrimex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 绘制列表项，发送记录显示为红色
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draw handler: received lines are drawn in blue and any line containing "TX" in
            // red, so a received line that happens to contain "TX" also turns red.
            Brush foreBrush = null;
            // lb is taken from sender, so the handler assumes it is wired to a ListBox. With any
            // other sender lb is null and the first Items access throws NullReferenceException.
            ListBox lb = sender as ListBox;
            // Index is -1 when the list is empty or has no item to paint, so nothing is drawn
            // then.
            if (e.Index > -1)
            {
                // The item's ToString text is used both for the colour test and for drawing, so an
                // item of any type is shown and coloured by its ToString result.
                if (lb.Items[e.Index].ToString().IndexOf("TX") > -1)
                    foreBrush = Brushes.Red;
                else
                    foreBrush = Brushes.Blue;

                // The background must be painted before the text, or the text of the previous item
                // would show through.
                e.DrawBackground();

                // Drawing into e.Bounds keeps each line inside its own item rectangle, so a long
                // log line is laid out within that rectangle rather than painted over neighbouring
                // items.
                e.Graphics.DrawString(lb.Items[e.Index].ToString(), e.Font, foreBrush, e.Bounds);
                // DrawFocusRectangle draws only when the item's state includes focus. It comes
                // after the text so the outline sits on top of it.
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// One-shot retry step armed after a failed connection check: it stops the check timers and
        /// hands control back to data polling.
        /// </summary>
        private void timer_start_Tick(object sender, EventArgs e)
        {
            // timer_dx, which timer_cs_Tick also stops before its exchange, is kept off here.
            // timer_start turns itself off, so it fires once for each time timer_cs_Tick arms it.
            timer_dx.Enabled = false;
            timer_start.Enabled = false;
            // Only timer_data comes back. timer_bms and timer_pcb, stopped by the failed check,
            // stay off here, and this handler does not re-arm timer_cs.
            timer_data.Enabled = true;
            // Both read flags go back to 0 so the next polling cycle starts its parameter reads
            // from the beginning.
            readbhcs_flog = 0;
            readgjcs_flog = 0;
        }
        /// <summary>
        /// Connection check: sends one 6-byte query to the board at the address in comboBox10, then
        /// sets the status and polling timers according to whether a reply came back.
        /// </summary>
        private void timer_cs_Tick(object sender, EventArgs e)
        {
            // The try covers the whole exchange, including the UI updates, so an exception
            // anywhere below lands in the single catch at the end.
            try
            {
                // Both timers are stopped first so that a slow serial exchange cannot re-enter
                // this handler on the next tick.
                timer_dx.Enabled = false;
                // Nothing in this method turns timer_cs back on in either outcome, so each arming
                // of timer_cs gives one check.
                timer_cs.Enabled = false;
                string StrDateTime;

                // Timestamp in the form "(yyyy-MM-dd HH:mm:ss)", used only as a prefix in the log
                // lines.
                StrDateTime = "(" + DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00") + " " + DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + ":" + DateTime.Now.Second.ToString("00") + ")";

                // When no port is open, nothing is sent and the timers stay disabled as set above.
                if (com_njy == 0) return;
                // The frame is rebuilt from scratch on every tick, so no byte carries over from an
                // earlier check.
                byte[] inputData = new byte[6];


                // Bytes left over from earlier exchanges are dropped so the count read after the
                // send belongs to this query only.
                rs232_njy.DiscardInBuffer();
                // DiscardOutBuffer also drops bytes from an earlier write that have not yet gone
                // out, so they cannot reach the board ahead of this query.
                rs232_njy.DiscardOutBuffer();

                // Frame layout: header, address, command, 0x00, checksum, and 0x0D as the
                // terminator.
                inputData[0] = baotou;
                // The 0x01 in byte 1 and the value in byte 4 are overwritten just below by the
                // comboBox10 address and the computed checksum. Only bytes 0, 2, 3 and 5 keep what
                // is written here.
                inputData[1] = 0x01;
                inputData[2] = 0x06;
                inputData[3] = 0x00;
                inputData[4] = 0xF8;
                inputData[5] = 0x0D;

                // The address byte always comes from comboBox10. Text that is not numeric throws
                // FormatException, which ends in the catch below. A value above 255 is truncated
                // by the byte cast.
                inputData[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());

                // The checksum goes in byte 4 and is computed by check over the first 4 bytes, so
                // it has to be recomputed whenever the address or command changes.
                inputData[4] = check(inputData, 4);

                // send_id is a field, not a local. After this loop it holds the spaced hex of this
                // check's frame until the next check rebuilds it.
                send_id = "";
                string tempSID;
                int i;

                // ToString("X") gives one digit for values below 0x10, so it is padded, for
                // example 0x0D becomes "D" and then "0D". The result reads "7E 01 06 00 xx 0D ".
                for (i = 0; i < 6; i++)
                {
                    tempSID = inputData[i].ToString("X");
                    if (tempSID.Length < 2) tempSID = "0" + tempSID;
                    send_id = send_id + tempSID + " ";
                }
                if (checkBox3.Checked)
                {
                    // The log lines are only written when checkBox3 is ticked, and the frame is
                    // sent either way.
                    Logsend("TX" + StrDateTime + "，Sent【6】" + "Bytes\r\n");
                    // The hex line is prefixed with comboBox4's text, the same text that appears
                    // in the status messages below.
                    Logsend(comboBox4.Text + ":" + send_id + "\r\n");
                }
                // Write sends all 6 bytes, including the 0x0D terminator. On a closed or failing
                // port it throws, and the catch reports a failure while every timer stays disabled
                // as set at the top.
                rs232_njy.Write(inputData, 0, 6);

                // This gives the board 150 ms to answer before the byte count is checked. A reply
                // that arrives later is counted as no reply.
                Thread.Sleep(150);

                //recieve data
                int j;

                // timeout counts passes of the reply loop in the success branch. It is declared
                // here but used only there.
                int timeout = 20000;
                // Fewer than 6 bytes is treated as no connection at all: all polling stops, the
                // status turns red, and timer_start is armed to resume polling later.
                if (rs232_njy.BytesToRead < 6)
                {
                    // All three polling timers stop, so no other traffic goes out while the link
                    // is down. Only timer_start, armed below, brings timer_data back.
                    timer_bms.Enabled = false;
                    timer_data.Enabled = false;
                    timer_pcb.Enabled = false;


                    // The test is for the exact text "English". Any other comboBox3 text,
                    // including an empty one, gives the Chinese label.
                    if (comboBox3.Text.Trim() == "English")
                        label36.Text = "Communication Error";
                    else
                        label36.Text = "通讯失败";
                    label36.ForeColor = Color.Red;
                    pictureBox16.Image = global::dalrimex.Properties.Resources.red;
                    // timer_start fires once after its interval and runs timer_start_Tick, which
                    // re-enables timer_data and resets readbhcs_flog and readgjcs_flog.
                    timer_start.Enabled = true;

                    // baotou_set alternates between 0 and 1 on every failed check, and both
                    // branches store 126 as the header byte.
                    if (baotou_set == 0)
                    {
                        baotou = 126;
                        baotou_set = 1;
                    }
                    else if (baotou_set == 1)
                    {
                        baotou = 126;
                        baotou_set = 0;
                    }
                    // start_flag is cleared so that code reading it sees the link as not yet
                    // established.
                    start_flag = 0;
                    // The RX log for a failed check always reports 0 bytes, even when 1 to 5 bytes
                    // were waiting, because those bytes are never read on this path.
                    if (checkBox3.Checked)
                    {
                        Logrecieve("RX" + StrDateTime + "，Recieve【0】" + "Bytes\r\n");
                        Logrecieve("\r\n\r\n\r\n");
                    }

                    // Unlike label36 above, textBox2 changes only on an exact match of one of the
                    // two language texts. With any other comboBox3 text it keeps its previous
                    // message.
                    if (comboBox3.Text.Trim() == "中文[简体]")
                    {
                        textBox2.Text = "状态：正在连接" + comboBox4.Text.Trim() + "，拨码addr=" + comboBox10.Text.Trim();
                    }
                    else if (comboBox3.Text.Trim() == "English")
                    {
                        textBox2.Text = "Status：Try Connecting-" + comboBox4.Text.Trim() + "，addr=" + comboBox10.Text.Trim();
                    }
                }
                else
                {
                    // A reply of at least 6 bytes counts as connected: the three polling timers
                    // start again and the status turns green before the bytes are checked.
                    timer_bms.Enabled = true;
                    timer_data.Enabled = true;
                    timer_pcb.Enabled = true;
                    pictureBox16.Image = global::dalrimex.Properties.Resources.green;
                    if (comboBox3.Text.Trim() == "English")
                        label36.Text = "Communication";
                    else
                        label36.Text = "正在通讯";
                    label36.ForeColor = Color.Green;
                    if (comboBox3.Text.Trim() == "中文[简体]")
                    {
                        // label4 gets the same status text as textBox2. The Chinese text leaves
                        // out comboBox4, and the English one includes it.
                        textBox2.Text = "状态：正在通讯，拨码addr=" + comboBox10.Text.Trim();
                        label4.Text = "状态：正在通讯，拨码addr=" + comboBox10.Text.Trim();
                    }
                    else if (comboBox3.Text.Trim() == "English")
                    {
                        textBox2.Text = "Status：Communication " + comboBox4.Text.Trim() + "，addr=" + comboBox10.Text.Trim();
                        label4.Text = "Status：Communication " + comboBox4.Text.Trim() + "，addr=" + comboBox10.Text.Trim();
                    }
                    // label4 turns blue only on this path. The failure path and the catch never
                    // change label4, so it keeps its last text and colour there.
                    label4.ForeColor = Color.Blue;
                    // This is a busy-wait bounded by a counter, not by time. It gives up after
                    // 20000 passes with no bytes and leaves the green status in place.
                    while (true)
                    {
                        // The counter is decremented before the test. Starting at 20000, the loop
                        // breaks on the pass where it reaches 0, so BytesToRead is examined at
                        // most 19999 times. This branch runs only when at least 6 bytes were
                        // already waiting, so the first pass finds them unless something else has
                        // read the port in between.
                        if (0 == (timeout = timeout - 1))
                        {
                            break;
                        }
                        else if (rs232_njy.BytesToRead > 0)
                        {
                            int rec;
                            byte[] buffer;
                            string SA_sum;
                            string tempSA;
                            int SA_data_Length;


                            // rec is sampled before Read, so it is the count that was waiting at
                            // that moment. j, the number actually read, is not used afterwards.
                            rec = rs232_njy.BytesToRead;
                            // buffer holds at most 300 bytes. If more than 300 were waiting, rec
                            // exceeds the buffer, buffer[rec - 1] throws IndexOutOfRangeException
                            // and the catch reports a failure. Bytes arriving between sampling rec
                            // and Read can also land in buffer, but only the first rec are looked
                            // at.
                            buffer = new byte[300];
                            j = rs232_njy.Read(buffer, 0, 300);
                            #region
                            // The last byte of the reply must be the 0x0D terminator. If it is
                            // not, the status shows a data error and the method returns without
                            // writing the RX log.
                            if (buffer[rec - 1] != 0x0d)
                            {
                                if (comboBox3.Text.Trim() == "中文[简体]")
                                {
                                    textBox2.Text = "状态：通讯正常，数据接收有误";
                                    label36.Text = "通讯正常";
                                }
                                else if (comboBox3.Text.Trim() == "English")
                                {
                                    textBox2.Text = "Status：Communication OK-，Data is Wrong";
                                    label36.Text = "Communication OK";
                                }
                                // This early return leaves the three polling timers enabled and
                                // the green icon as set above. Only the texts report bad data.
                                return;
                            }

                            SA_sum = "";
                            tempSA = "";

                            // The received bytes are turned into spaced hex and then back into
                            // bytes. For example, 7E 01 0D gives "7E 01 0D ", then "7E010D", so
                            // the length is 6/2 = 3, the same as rec, and buffer is unchanged.
                            for (i = 0; i < rec; i++)
                            {
                                tempSA = buffer[i].ToString("X");
                                if (tempSA.Length == 1) tempSA = "0" + tempSA;
                                SA_sum = SA_sum + tempSA + " ";
                            }

                            SA_sum = SA_sum.Replace(" ", "");
                            SA_data_Length = SA_sum.Length / 2;

                            int j_1;
                            int j_2;
                            j_1 = 0;
                            j_2 = 0;


                            // Each pair of hex digits is parsed back into buffer in order. j_1
                            // always equals j_2 here.
                            for (j_2 = 0; j_2 < SA_data_Length; j_2++)
                            {
                                // Convert.ToByte with base 16 parses each two-character slice. For
                                // example "7E" gives 126, so buffer[j_2] receives the same byte it
                                // was formatted from.
                                buffer[j_2] = Convert.ToByte(SA_sum.Substring(j_1 * 2, 2), 16);
                                j_1 = j_1 + 1;
                            }

                            // recieve_id is a field like send_id and is rebuilt only when a reply
                            // passes the terminator test. After a failed check or a wrong
                            // terminator it keeps the previous reply's text.
                            recieve_id = "";
                            string tempRID;

                            // recieve_id holds the reply as spaced uppercase hex for the log, in
                            // the same format as send_id.
                            for (i = 0; i < SA_data_Length; i++)
                            {
                                tempRID = buffer[i].ToString("X");
                                if (tempRID.Length < 2) tempRID = "0" + tempRID;
                                recieve_id = recieve_id + tempRID + " ";
                            }

                            if (checkBox3.Checked)
                            {
                                // The count logged is SA_data_Length, which equals rec, for
                                // example 6 for a 6-byte reply.
                                Logrecieve("RX" + StrDateTime + "，Recieve【" + SA_data_Length.ToString() + "】" + "Bytes\r\n");
                                Logrecieve(recieve_id + "\r\n\r\n\r\n");
                            }
                            #endregion
                            // Only the first batch of bytes seen is processed. Anything that
                            // arrives later stays in the input buffer until the next
                            // DiscardInBuffer.
                            break;

                        }
                    }



                }
            }
            catch
            {
                // Any exception in the exchange, such as a non-numeric address or a port error, is
                // shown as a failure, as when no reply comes. The timers stay as they were when
                // the exception occurred.
                if (comboBox3.Text.Trim() == "中文[简体]")
                {
                    textBox2.Text = "状态：正在连接" + comboBox4.Text.Trim() + "，拨码addr=" + comboBox10.Text.Trim();
                    label36.Text = "通讯失败";
                }
                else if (comboBox3.Text.Trim() == "English")
                {
                    textBox2.Text = "Status：Try Connecting-" + comboBox4.Text.Trim() + "，addr=" + comboBox10.Text.Trim();
                    label36.Text = "Communication Error";
                }
                // label36 and the icon turn red for every comboBox3 value. The two texts above
                // change only for the two exact language strings.
                label36.ForeColor = Color.Red;
                pictureBox16.Image = global::dalrimex.Properties.Resources.red;
            }
        }
        /// <summary>
        /// Clears the log view only. The serial state and the timers are not touched.
        /// </summary>
        private void button90_Click(object sender, EventArgs e)
        {

            // Only richTextBox1 is emptied. listBox1, drawn by listBox1_DrawItem, keeps its items.
            richTextBox1.Text = "";

        }

        /// <summary>
        /// Shows the six DIP-switch positions for the chosen address, with bit 0 first. For
        /// example, 6 is binary 000110, so it shows "0 1 1 0 0 0".
        /// </summary>
        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region BMS编号
            // Values outside 0 to 63 leave label15 unchanged. Non-numeric text throws
            // FormatException from Convert.ToInt16.
            switch (Convert.ToInt16(this.comboBox10.Text.Trim()))
            {
                // Each label string lists bits 0 to 5 of the address from left to right. For
                // example, 37 is binary 100101, so bits 0, 2 and 5 are set, giving "1 0 1 0 0 1".
                case 0: this.label15.Text = "0 0 0 0 0 0"; break;
                case 1: this.label15.Text = "1 0 0 0 0 0"; break;
                case 2: this.label15.Text = "0 1 0 0 0 0"; break;
                case 3: this.label15.Text = "1 1 0 0 0 0"; break;
                case 4: this.label15.Text = "0 0 1 0 0 0"; break;
                case 5: this.label15.Text = "1 0 1 0 0 0"; break;
                case 6: this.label15.Text = "0 1 1 0 0 0"; break;
                case 7: this.label15.Text = "1 1 1 0 0 0"; break;
                case 8: this.label15.Text = "0 0 0 1 0 0"; break;
                case 9: this.label15.Text = "1 0 0 1 0 0"; break;
                case 10: this.label15.Text = "0 1 0 1 0 0"; break;
                case 11: this.label15.Text = "1 1 0 1 0 0"; break;
                case 12: this.label15.Text = "0 0 1 1 0 0"; break;
                case 13: this.label15.Text = "1 0 1 1 0 0"; break;
                case 14: this.label15.Text = "0 1 1 1 0 0"; break;
                case 15: this.label15.Text = "1 1 1 1 0 0"; break;
                case 16: this.label15.Text = "0 0 0 0 1 0"; break;
                case 17: this.label15.Text = "1 0 0 0 1 0"; break;
                case 18: this.label15.Text = "0 1 0 0 1 0"; break;
                case 19: this.label15.Text = "1 1 0 0 1 0"; break;
                case 20: this.label15.Text = "0 0 1 0 1 0"; break;
                case 21: this.label15.Text = "1 0 1 0 1 0"; break;
                case 22: this.label15.Text = "0 1 1 0 1 0"; break;
                case 23: this.label15.Text = "1 1 1 0 1 0"; break;
                case 24: this.label15.Text = "0 0 0 1 1 0"; break;
                case 25: this.label15.Text = "1 0 0 1 1 0"; break;
                case 26: this.label15.Text = "0 1 0 1 1 0"; break;
                case 27: this.label15.Text = "1 1 0 1 1 0"; break;
                case 28: this.label15.Text = "0 0 1 1 1 0"; break;
                case 29: this.label15.Text = "1 0 1 1 1 0"; break;
                case 30: this.label15.Text = "0 1 1 1 1 0"; break;
                case 31: this.label15.Text = "1 1 1 1 1 0"; break;
                // From 32 on, the sixth position, bit 5, is 1. So 32 itself shows "0 0 0 0 0 1".
                case 32: this.label15.Text = "0 0 0 0 0 1"; break;
                case 33: this.label15.Text = "1 0 0 0 0 1"; break;
                case 34: this.label15.Text = "0 1 0 0 0 1"; break;
                case 35: this.label15.Text = "1 1 0 0 0 1"; break;
                case 36: this.label15.Text = "0 0 1 0 0 1"; break;
                case 37: this.label15.Text = "1 0 1 0 0 1"; break;
                case 38: this.label15.Text = "0 1 1 0 0 1"; break;
                case 39: this.label15.Text = "1 1 1 0 0 1"; break;
                case 40: this.label15.Text = "0 0 0 1 0 1"; break;
                case 41: this.label15.Text = "1 0 0 1 0 1"; break;
                case 42: this.label15.Text = "0 1 0 1 0 1"; break;
                case 43: this.label15.Text = "1 1 0 1 0 1"; break;
                case 44: this.label15.Text = "0 0 1 1 0 1"; break;
                case 45: this.label15.Text = "1 0 1 1 0 1"; break;
                case 46: this.label15.Text = "0 1 1 1 0 1"; break;
                case 47: this.label15.Text = "1 1 1 1 0 1"; break;
                case 48: this.label15.Text = "0 0 0 0 1 1"; break;
                case 49: this.label15.Text = "1 0 0 0 1 1"; break;
                case 50: this.label15.Text = "0 1 0 0 1 1"; break;
                case 51: this.label15.Text = "1 1 0 0 1 1"; break;
                case 52: this.label15.Text = "0 0 1 0 1 1"; break;
                case 53: this.label15.Text = "1 0 1 0 1 1"; break;
                case 54: this.label15.Text = "0 1 1 0 1 1"; break;
                case 55: this.label15.Text = "1 1 1 0 1 1"; break;
                case 56: this.label15.Text = "0 0 0 1 1 1"; break;
                case 57: this.label15.Text = "1 0 0 1 1 1"; break;
                case 58: this.label15.Text = "0 1 0 1 1 1"; break;
                case 59: this.label15.Text = "1 1 0 1 1 1"; break;
                case 60: this.label15.Text = "0 0 1 1 1 1"; break;
                case 61: this.label15.Text = "1 0 1 1 1 1"; break;
                case 62: this.label15.Text = "0 1 1 1 1 1"; break;
                case 63: this.label15.Text = "1 1 1 1 1 1"; break;
                default: break;

            }
            #endregion
        }

        /// <summary>
        /// Reads every protection parameter: one query frame per parameter, each passed to baohucs
        /// together with the row label from bhcs_list.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            // addr_ok decides whether the read goes ahead. When it returns false, the method
            // leaves before any timer is stopped or any box cleared, so polling carries on as
            // before.
            if (!addr_ok(null)) return;
            // richTextBox2 starts empty for this read.
            richTextBox2.Text = "";
            // All polling and check timers are stopped so that their traffic cannot interleave on
            // the port with the 41 reads that follow.
            timer_bms.Enabled = false;
            timer_data.Enabled = false;
            timer_pcb.Enabled = false;
            timer_cs.Enabled = false;
            timer_start.Enabled = false;
            // label53 is cleared at the start and filled only after the last of the 41 calls. It
            // stays empty while the reads are in progress or if one of them throws.
            label53.Text = "";
            string pddz;
            

            // pddz is the language-dependent verb that is put in front of each parameter name in
            // the text passed to baohucs.
            if (comboBox3.Text.Trim() == "English")
                pddz = "Read ";
            else
                pddz = "读取";
            // The first tab is selected so that the parameter list is visible while it is being
            // filled.
            tabControl3.SelectedTab = tabControl3.TabPages[0];

            // One inputData array is reused for all 41 frames. Every block overwrites all six
            // bytes, so nothing from the previous frame survives.
            byte[] inputData = new byte[6];
            string CPU_SET_Temp2;
            string Sendid1 = "";

            // Same 6-byte frame as the connection check, but the 0x0D terminator is set after the
            // checksum. This is harmless because check only covers bytes 0 to 3.
            inputData[0] = this.baotou;
            // This method has no try block. A non-numeric comboBox10 text throws FormatException
            // out of the click handler after all five timers were already stopped, and they then
            // stay off.
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            inputData[2] = 0x06;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;
            
            int i;
            // This loop is repeated after every frame below. It turns the six bytes into spaced
            // two-digit uppercase hex, for example 0x06 becomes "06 ".
            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            // cs_9[k] is set to 1 just before each call, and its value is passed in as the last
            // argument. Indices run from 0 to 40 in call order.
            cs_9[0] = 1;
            // The command codes in the blocks below do not follow numeric order. Each one is tied
            // to a fixed bhcs_list row, so the code and the row index have to change together.
            baohucs(Sendid1, pddz + this.bhcs_list.Items[1].SubItems[1].Text.Trim(), cs_9[0]);
            #region
            // Every block from here on repeats the same steps: clear Sendid1, refill all six bytes
            // with only inputData[2] changed, recompute the checksum, rebuild the hex text and
            // call baohucs. Sendid1 must be cleared first, or the new frame's hex would be
            // appended to the previous one.
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // Command 0x08 is sent before 0x07. The calls follow the bhcs_list rows, row 2 here,
            // not the command numbers.
            inputData[2] = 0x08;
            inputData[3] = 0x00;
            // check sees a changed byte 2, so the checksum differs from the previous frame's even
            // though the header and address are the same.
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[1] = 1;
            // From cs_9[0] to cs_9[5] the row is the cs_9 index plus 1, so cs_9[1] goes with row
            // 2.
            baohucs(Sendid1, pddz + this.bhcs_list.Items[2].SubItems[1].Text.Trim(), cs_9[1]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            inputData[2] = 0x07;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[2] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[3].SubItems[1].Text.Trim(), cs_9[2]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            inputData[2] = 0x09;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[3] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[4].SubItems[1].Text.Trim(), cs_9[3]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // From this block on, the command bytes are written in decimal. 11 is 0x0B, so Sendid1
            // shows "0B" in its third position.
            inputData[2] = 11;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[4] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[5].SubItems[1].Text.Trim(), cs_9[4]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 10 is 0x0A, one below the 11 of the block before, so here too the calls run out of
            // numeric order.
            inputData[2] = 10;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[5] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[6].SubItems[1].Text.Trim(), cs_9[5]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 42 is 0x2A. Commands 12 to 33, 36 and 37 are sent in later blocks. Commands 34, 35
            // and 38 to 41 are not sent by this method.
            inputData[2] = 42;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[6] = 1;
            // bhcs_list row 7 is skipped here. Rows 0, 7, 16, 25, 38 to 38 + bh_n and 46 + bh_n
            // are never read by this method.
            baohucs(Sendid1, pddz + this.bhcs_list.Items[8].SubItems[1].Text.Trim(), cs_9[6]);
            #endregion


            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 44 is 0x2C. From cs_9[6] to cs_9[13] the row is the cs_9 index plus 2.
            inputData[2] = 44;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[7] = 1;
            // Row 9 goes with cs_9[7]. The index-plus-2 rule holds up to cs_9[13], which reads row
            // 15.
            baohucs(Sendid1, pddz + this.bhcs_list.Items[9].SubItems[1].Text.Trim(), cs_9[7]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 43 is 0x2B. As with 8 before 7, the higher command 44 is sent first.
            inputData[2] = 43;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[8] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[10].SubItems[1].Text.Trim(), cs_9[8]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 46 is 0x2E. The next block's 48 is 0x30, so that frame shows "30" as its third byte.
            inputData[2] = 46;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[9] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[11].SubItems[1].Text.Trim(), cs_9[9]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            inputData[2] = 48;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[10] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[12].SubItems[1].Text.Trim(), cs_9[10]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 47 is 0x2F, sent after 48 and read into row 13.
            inputData[2] = 47;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[11] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[13].SubItems[1].Text.Trim(), cs_9[11]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 53 is 0x35. The other commands in the 50s, 50 and 56, come near the end of the
            // method.
            inputData[2] = 53;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[12] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[14].SubItems[1].Text.Trim(), cs_9[12]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 45 is 0x2D and goes with row 15, the last row read with the index-plus-2 offset.
            inputData[2] = 45;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[13] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[15].SubItems[1].Text.Trim(), cs_9[13]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 14 is 0x0E. This block is cs_9[14] but reads row 17, because row 16 is passed over.
            // From here to cs_9[21] the row is the index plus 3.
            inputData[2] = 14;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[14] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[17].SubItems[1].Text.Trim(), cs_9[14]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 15 is 0x0F. ToString("X") gives the single digit "F", which the padding loop turns
            // into "0F".
            inputData[2] = 15;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[15] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[18].SubItems[1].Text.Trim(), cs_9[15]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 18 is 0x12, sent before 16 and 17 in the next two blocks.
            inputData[2] = 18;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[16] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[19].SubItems[1].Text.Trim(), cs_9[16]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 19 is 0x13 and goes with row 20 as cs_9[17].
            inputData[2] = 19;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[17] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[20].SubItems[1].Text.Trim(), cs_9[17]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 16 is 0x10, so Sendid1 shows "10" as its third byte for this block.
            inputData[2] = 16;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[18] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[21].SubItems[1].Text.Trim(), cs_9[18]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 17 is 0x11. This completes commands 14 to 19, which were sent in the order 14, 15,
            // 18, 19, 16, 17.
            inputData[2] = 17;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[19] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[22].SubItems[1].Text.Trim(), cs_9[19]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 20 is 0x14 and the next block's 21 is 0x15. These two are sent in numeric order.
            inputData[2] = 20;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[20] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[23].SubItems[1].Text.Trim(), cs_9[20]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            inputData[2] = 21;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[21] = 1;
            // cs_9[21] reads row 24, the last row with the index-plus-3 offset. Row 25 is passed
            // over next.
            baohucs(Sendid1, pddz + this.bhcs_list.Items[24].SubItems[1].Text.Trim(), cs_9[21]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 22 is 0x16. As cs_9[22] it reads row 26, and from here to cs_9[33] the row is the
            // index plus 4.
            inputData[2] = 22;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[22] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[26].SubItems[1].Text.Trim(), cs_9[22]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 24 is 0x18, sent before 23 (0x17) in the next block.
            inputData[2] = 24;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[23] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[27].SubItems[1].Text.Trim(), cs_9[23]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            inputData[2] = 23;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[24] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[28].SubItems[1].Text.Trim(), cs_9[24]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 28 is 0x1C. Commands 25 to 30 follow in the order 28, 30, 29, 25, 27, 26.
            inputData[2] = 28;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[25] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[29].SubItems[1].Text.Trim(), cs_9[25]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 30 is 0x1E and goes with row 30 as cs_9[26].
            inputData[2] = 30;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[26] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[30].SubItems[1].Text.Trim(), cs_9[26]);
            #endregion

            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 29 is 0x1D, read into row 31 as cs_9[27].
            inputData[2] = 29;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[27] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[31].SubItems[1].Text.Trim(), cs_9[27]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 25 is 0x19, read into row 32 as cs_9[28].
            inputData[2] = 25;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[28] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[32].SubItems[1].Text.Trim(), cs_9[28]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 27 is 0x1B, read into row 33 as cs_9[29].
            inputData[2] = 27;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[29] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[33].SubItems[1].Text.Trim(), cs_9[29]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 26 is 0x1A, the last of the 25 to 30 group.
            inputData[2] = 26;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[30] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[34].SubItems[1].Text.Trim(), cs_9[30]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 31 is 0x1F. The next two blocks send 33 and 32, which are 0x21 and 0x20.
            inputData[2] = 31;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[31] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[35].SubItems[1].Text.Trim(), cs_9[31]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            inputData[2] = 33;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[32] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[36].SubItems[1].Text.Trim(), cs_9[32]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            inputData[2] = 32;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[33] = 1;
            // cs_9[33] reads row 37, the last row with the index-plus-4 offset. The rows from here
            // on are shifted by bh_n.
            baohucs(Sendid1, pddz + this.bhcs_list.Items[37].SubItems[1].Text.Trim(), cs_9[33]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 12 is 0x0C. It is sent after all of 14 to 33 even though it is lower than each of
            // them.
            inputData[2] = 12;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[34] = 1;
            // From cs_9[34] on, the row is the index plus 5 plus bh_n. With bh_n equal to 0 this
            // reads row 39, and with bh_n equal to 2 row 41. If 39 + bh_n is past the end of
            // bhcs_list, Items throws ArgumentOutOfRangeException and no later parameter is read.
            baohucs(Sendid1, pddz + this.bhcs_list.Items[39 + bh_n].SubItems[1].Text.Trim(), cs_9[34]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 13 is 0x0D, the same value as the terminator in byte 5. Sendid1 for this block
            // therefore shows "0D" both third and last.
            inputData[2] = 13;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[35] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[40 + bh_n].SubItems[1].Text.Trim(), cs_9[35]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 50 is 0x32 and goes with row 41 + bh_n as cs_9[36].
            inputData[2] = 50;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[36] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[41 + bh_n].SubItems[1].Text.Trim(), cs_9[36]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 36 is 0x24 and goes with row 42 + bh_n.
            inputData[2] = 36;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[37] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[42 + bh_n].SubItems[1].Text.Trim(), cs_9[37]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 56 is 0x38 and goes with row 43 + bh_n.
            inputData[2] = 56;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[38] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[43 + bh_n].SubItems[1].Text.Trim(), cs_9[38]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 62 is 0x3E, the highest command sent by this method.
            inputData[2] = 62;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[39] = 1;
            baohucs(Sendid1, pddz + this.bhcs_list.Items[44 + bh_n].SubItems[1].Text.Trim(), cs_9[39]);
            #endregion
            #region
            Sendid1 = "";

            inputData[0] = this.baotou;
            inputData[1] = (byte)Convert.ToInt16(this.comboBox10.Text.Trim());
            // 37 is 0x25, the last of the 41 commands. Each of the 41 command values occurs only
            // once in this method.
            inputData[2] = 37;
            inputData[3] = 0x00;
            inputData[4] = check(inputData, 4);
            inputData[5] = 0x0d;

            for (i = 0; i < 6; i++)
            {
                CPU_SET_Temp2 = inputData[i].ToString("X");
                if (CPU_SET_Temp2.Length < 2) CPU_SET_Temp2 = "0" + CPU_SET_Temp2;
                Sendid1 = Sendid1 + CPU_SET_Temp2 + " ";
            }

            cs_9[40] = 1;
            // cs_9[40] with row 45 + bh_n is the last call. cs_9 must hold at least 41 entries, or
            // the assignment above throws IndexOutOfRangeException.
            baohucs(Sendid1, pddz + this.bhcs_list.Items[45 + bh_n].SubItems[1].Text.Trim(), cs_9[40]);
            #endregion

            // Only timer_data is restarted. timer_bms, timer_pcb, timer_cs and timer_start stay
            // off after the read.
            timer_data.Enabled = true;
            // The message is fixed text. Its count of 41 matches the cs_9 entries 0 to 40 filled
            // above.
            if (comboBox3.Text.Trim() == "English")
                label53.Text = "Read OK,Total 41 Params, 0 Diff";
            else
                label53.Text = "读取成功：总共41参数，0不同";


        }
    }
}
