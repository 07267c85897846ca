/*
 * Sends a 9-byte command, built from a hex string, over the rs232_njy serial port, waits for a
 * reply, and writes a pass or fail line to richTextBox2 in the language picked in comboBox3. When
 * checkBox4 is ticked, both the sent and the received bytes are logged through Logsend and
 * Logrecieve. If no reply arrives, the method calls itself again with a higher attempt count, up
 * to 5. Any exception disables timer_writebhcs and shows a communication-error box.
 */
using System;
using System.Threading;
using System.Management;
using System.Windows.Forms;
using System.IO.Ports;

namespace dalrimex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// cs_9 is the attempt number. For example, a call with cs_9 = 1 that never gets a reply
        /// sends five times and prints failure lines numbered 1 through 5.
        /// </summary>
        private void baohucs_write2(string id, string ming, byte cs_9)
        {
            // The timestamp is taken once per call, so the TX and RX log lines of one attempt
            // share it, while each retry gets its own.
            string timenow = "(" + DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00") + " " + DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + ":" + DateTime.Now.Second.ToString("00") + ")";
            // When com_njy is 0, nothing is sent and nothing is shown.
            if (com_njy == 0) return;
            byte[] send1_recbuffer = new byte[12];
            try
            {
                // Stale bytes left from an earlier exchange would otherwise count toward the
                // BytesToRead test after the send.
                rs232_njy.DiscardInBuffer();//清空接收缓冲区
                rs232_njy.DiscardOutBuffer();//清空发送缓冲区

                string id0;
                id0 = id;
                id0 = id0.Replace(" ", "");
                // The id needs at least 18 hex digits once spaces are removed, for example "0A 1B
                // ..." gives 0x0A, 0x1B and so on. If the id is shorter or holds a non-hex pair,
                // the call throws and control goes to the catch block.
                send1_recbuffer[0] = Convert.ToByte(id0.Substring(0, 2), 16);
                send1_recbuffer[1] = Convert.ToByte(id0.Substring(2, 2), 16);
                send1_recbuffer[2] = Convert.ToByte(id0.Substring(4, 2), 16);
                send1_recbuffer[3] = Convert.ToByte(id0.Substring(6, 2), 16);
                send1_recbuffer[4] = Convert.ToByte(id0.Substring(8, 2), 16);
                send1_recbuffer[5] = Convert.ToByte(id0.Substring(10, 2), 16);
                send1_recbuffer[6] = Convert.ToByte(id0.Substring(12, 2), 16);
                send1_recbuffer[7] = Convert.ToByte(id0.Substring(14, 2), 16);
                send1_recbuffer[8] = Convert.ToByte(id0.Substring(16, 2), 16);

                // send_id keeps the spaced upper-case hex of the 9 bytes, such as "0A 1B ", for
                // the TX log.
                send_id = "";
                string send_id_x = "";
                for (int k = 0; k < 9; k++)
                {
                    send_id_x = send1_recbuffer[k].ToString("X2");
                    send_id = send_id + send_id_x + " ";
                }
                if (checkBox4.Checked == true)
                {
                    Logsend("TX" + timenow + "，Sent【9】Bytes" + "\r\n");
                    Logsend((comboBox4.Text + ":" + send_id) + "\r\n");
                }


                string ccgg = "失败";
                string timess = "次";
                if (comboBox3.Text.Trim() == "English")
                {
                    ccgg = " Fail";
                    timess = " timers";
                }
                else
                {
                    ccgg = "失败";
                    timess = "次";
                }


                // Only the first 9 of the 12 buffer bytes are sent.
                rs232_njy.Write(send1_recbuffer, 0, 9);

                // A reply must be in the input buffer within this 200 ms. Only fewer than 5
                // waiting bytes counts as no reply.
                Thread.Sleep(200);

                int i = 20000;

                // This is the retry path. A line with the current count is shown first, then the
                // method recurses with cs_9 + 1.
                if (rs232_njy.BytesToRead < 5 && cs_9 < 5)
                {
                    richTextBox2.Text = richTextBox2.Text + ming + ccgg + "，" + cs_9.ToString() + timess + "\r\n";
                    if (checkBox4.Checked == true)
                    {
                        Logrecieve("RX" + timenow + "，Recieve【0】Bytes" + "\r\n\r\n\r\n");
                    }
                    cs_9++;
                    baohucs_write2(id, ming, cs_9);
                    // This runs after the whole recursive chain returns, so the timer ends up
                    // disabled even when a later retry got a reply.
                    timer_writebhcs.Enabled = false;
                    return;

                }

                // At cs_9 = 5 the last attempt without a reply is reported as failed and the
                // write timer is stopped.
                cs_9_1 = cs_9;

                // This branch is reached only when cs_9 is 5 or more and there is still no reply.
                if (rs232_njy.BytesToRead < 5 && cs_9 >= 5)
                {
                    richTextBox2.Text = richTextBox2.Text + ming + ccgg + "，" + cs_9.ToString() + timess + "\r\n";
                    if (checkBox4.Checked == true)
                    {
                        Logrecieve("RX" + timenow + "，Recieve【0】Bytes" + "\r\n\r\n\r\n");
                    }
                    timer_writebhcs.Enabled = false;
                    return;
                }


                // The loop is limited to 20000 iterations with no delay. Because at least 5 bytes
                // are already waiting here, the first pass normally reads them.
                while (true)
                {
                    i = i - 1;
                    if (i == 0) break;
                    if (rs232_njy.BytesToRead > 0)
                    {
                        // f is taken before Read, and only those f bytes are converted even though
                        // Read may return up to 300.
                        int f = rs232_njy.BytesToRead;//获取接收缓冲区中数据长度
                        byte[] InputData = new byte[300];
                        int n = rs232_njy.Read(InputData, 0, 300);
                        string asb = "";
                        string byteasb = "";
                        for (int k = 0; k < f; k++)
                        {
                            byteasb = InputData[k].ToString("X");
                            if (byteasb.Length == 1) byteasb = "0" + byteasb;
                            asb += byteasb + " ";
                        }
                        // Converting the bytes to hex and back gives the same f bytes, so ww
                        // equals f.
                        asb = asb.Replace(" ", "");
                        int ww = asb.Length / 2;
                        byte[] strbyte = new byte[ww];
                        int ee = 0;
                        for (int YY = 0; YY < ww; YY++)
                        {
                            strbyte[YY] = Convert.ToByte(asb.Substring(ee * 2, 2), 16);
                            ee++;
                        }

                        recieve_id = "";
                        string recieve_id_x = "";
                        for (int k = 0; k < ww; k++)
                        {
                            recieve_id_x = strbyte[k].ToString("X");
                            if (recieve_id_x.Length < 2) recieve_id_x = "0" + recieve_id_x;

                            recieve_id = recieve_id + recieve_id_x + " ";
                        }
                        if (checkBox4.Checked == true)
                        {
                            Logrecieve("RX" + timenow + "，Recieve【" + ww.ToString() + "】Bytes" + "\r\n");
                            Logrecieve(recieve_id + "\r\n\r\n\r\n");
                        }

                        string sg = "";
                        if (comboBox3.Text.Trim() == "English")
                            sg = " OK";
                        else
                            sg = "成功";
                        // With spaces stripped, Substring(10, 2) is the sixth received byte. A
                        // reply of only 5 bytes makes this throw, which ends in the catch block.
                        recieve_id = recieve_id.Replace(" ", "");
                        // The status byte is checked against 1F, 23, 21, 25, 29 and 27. Any other
                        // value shows no result line at all.
                        if (recieve_id.Substring(10, 2) == "1F")
                            richTextBox2.Text = richTextBox2.Text + ming + sg + "\r\n";
                        if (recieve_id.Substring(10, 2) == "23")
                            richTextBox2.Text = richTextBox2.Text + ming + sg + "\r\n";
                        if (recieve_id.Substring(10, 2) == "21")
                            richTextBox2.Text = richTextBox2.Text + ming + sg + "\r\n";
                        if (recieve_id.Substring(10, 2) == "25")
                            richTextBox2.Text = richTextBox2.Text + ming + sg + "\r\n";
                        if (recieve_id.Substring(10, 2) == "29")
                            richTextBox2.Text = richTextBox2.Text + ming + sg + "\r\n";
                        if (recieve_id.Substring(10, 2) == "27")
                            richTextBox2.Text = richTextBox2.Text + ming + sg + "\r\n";


                        // Only one read is processed per attempt.
                        break;



                    }
                }



            }
            catch
            {
                // Any exception in the try block stops the timer, so no further writes are
                // triggered.
                timer_writebhcs.Enabled = false;
                if (comboBox3.Text.Trim() == "English")
                    MessageBox.Show("Communication error! Please check the communication line。", "Prompt information");
                else
                    MessageBox.Show("通讯有误！请检查通讯线路。", "提示信息");
            }

        }
    }
}
