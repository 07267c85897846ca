using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace dalrimex
{
    public partial class Form1 : Form
    {
        byte baotou = 126;
        byte[] cs_9 = new byte[42];
        byte cs_9_1;
        double[] prot_set_b = new double[56];
        double[] prot_set_e = new double[56];
        string[] mima_str;
        string[] code_num;
        string[] code_str;
        string recieve_id;
        string filePath;
        string product_xh;
        string sn_now = "";
        int baotou_set;
        int start_flag;
        int yuyan_cn;
        int mima_cn;
        int baoh_set;
        int gaoj_set;
        int writebhcs_flog;
        int read_bhcs_flog;
        int readbhcs_flog;
        int readgjcs_flog;
        int writegjcs_flog2;

        /// <summary>
        /// Read code of each protection row (long reads: 0x100 + sub) with the cs_setall index that
        /// button19_Click shows for that row, and the factor and offset that timer_writebhcs_Tick
        /// applies to the row before it writes: raw = value * factor + offset.
        /// </summary>
        static readonly double[,] bhcs_read_map =
        {
            { 0x06, 1, 1000, 0 }, { 0x08, 2, 1, 0 }, { 0x07, 3, 1000, 0 }, { 0x09, 4, 1000, 0 }, { 0x0B, 5, 1, 0 }, { 0x0A, 6, 1000, 0 },
            { 0x2A, 7, 100, 0 }, { 0x2C, 8, 1, 0 }, { 0x2B, 9, 100, 0 }, { 0x2E, 10, 100, 0 }, { 0x30, 11, 1, 0 }, { 0x2F, 12, 100, 0 },
            { 0x35, 13, 100, 0 }, { 0x2D, 14, 1, 0 }, { 0x0E, 15, 100, 0 }, { 0x0F, 16, 1, 0 }, { 0x12, 17, 100, 0 }, { 0x13, 18, 1, 0 },
            { 0x10, 19, 100, 0 }, { 0x11, 20, 1, 0 }, { 0x14, 21, 100, 0 }, { 0x15, 22, 1, 0 }, { 0x16, 23, 1, 50 }, { 0x18, 24, 1, 0 },
            { 0x17, 25, 1, 50 }, { 0x1C, 26, 1, 50 }, { 0x1E, 27, 1, 0 }, { 0x1D, 28, 1, 50 }, { 0x19, 29, 1, 50 }, { 0x1B, 30, 1, 0 },
            { 0x1A, 31, 1, 50 }, { 0x1F, 32, 1, 50 }, { 0x21, 33, 1, 0 }, { 0x20, 34, 1, 50 }, { 0xE8, 100, 1, 50 }, { 0xEA, 101, 1, 0 },
            { 0xE9, 102, 1, 50 }, { 0x120, 103, 1, 50 }, { 0x124, 104, 1, 0 }, { 0x122, 105, 1, 50 }, { 0x126, 106, 1, 50 }, { 0x12A, 107, 1, 0 },
            { 0x128, 108, 1, 50 }, { 0x0C, 35, 1000, 0 }, { 0x0D, 36, 1, 0 }, { 0x32, 37, 1000, 0 }, { 0x24, 38, 0.1, 0 }, { 0x38, 39, 1, 0 },
            { 0x3E, 40, 1, 0 }, { 0x25, 41, 1, 0 }, { 0x50, 42, 1, 0 }
        };

        /// <summary>
        /// Checksum of a frame: the complement of the sum of bytes 1 to n-1, so 7E 01 06 00 gives F8.
        /// </summary>
        private byte check(byte[] b, int n)
        {
            byte sum = 0;
            for (int i = 1; i < n; i++) sum += b[i];
            return (byte)~sum;
        }

        private void Logsend(string text)
        {
            listBox1.Items.Add(text.Trim('\r', '\n'));
            listBox1.TopIndex = listBox1.Items.Count - 1;
        }

        private void Logrecieve(string text)
        {
            Logsend(text);
        }

        private void comboBox4_DropDown(object sender, EventArgs e)
        {
            comboBox4.Items.Clear();
            comboBox4.Items.AddRange(SerialPort.GetPortNames());
        }

        private void comboBox2_DropDown(object sender, EventArgs e)
        {
            comboBox2.Items.Clear();
            foreach (FileInfo NextFile in new DirectoryInfo(Application.StartupPath + "\\data").GetFiles("*.tbd"))
                comboBox2.Items.Add(Path.GetFileNameWithoutExtension(NextFile.Name));
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            product_xh = comboBox2.Text;
        }

        /// <summary>
        /// Connect: opens rs232_njy on the port in comboBox4 and starts the link check.
        /// </summary>
        private void button88_Click(object sender, EventArgs e)
        {
            try
            {
                if (rs232_njy.IsOpen) rs232_njy.Close();
                rs232_njy.PortName = comboBox4.Text.Trim();
                rs232_njy.Open();
                com_njy = 1;
                timer_cs.Enabled = true;
            }
            catch
            {
                com_njy = 0;
                comm_error();
            }
        }

        /// <summary>
        /// The code's own message for a communication error, in the language of comboBox3.
        /// </summary>
        private void comm_error()
        {
            if (comboBox3.Text.Trim() == "English")
                MessageBox.Show("Communication error! Please check the communication line。", "Prompt information");
            else
                MessageBox.Show("通讯有误！请检查通讯线路。", "提示信息");
        }

        /// <summary>
        /// Whether the address in comboBox10 is a number that Convert.ToInt16 takes. If it is not,
        /// timer (when given) is stopped before the communication error message shows, and
        /// nothing may be sent.
        /// </summary>
        private bool addr_ok(System.Windows.Forms.Timer timer)
        {
            short addr;
            if (short.TryParse(comboBox10.Text.Trim(), out addr)) return true;
            if (timer != null) timer.Enabled = false;
            comm_error();
            return false;
        }

        /// <summary>
        /// Whether text is a number that Convert.ToDouble takes. If it is not, the parameter name
        /// shows in the message that the imports give for a wrong value.
        /// </summary>
        private bool cs_value_ok(string text, string name)
        {
            double value;
            if (double.TryParse(text.Trim(), out value)) return true;
            if (comboBox3.Text.Trim() == "English")
                MessageBox.Show(name + " in error, please check！", "Prompt message");
            else
                MessageBox.Show(name + "有误,请核对！", "提示信息");
            return false;
        }

        /// <summary>
        /// Whether the value column of bhcs_list rows first to last, the header rows 7, 16, 25 and
        /// 38 + bh_n aside, holds numbers; the first row that does not is shown by cs_value_ok.
        /// </summary>
        private bool bhcs_rows_ok(int first, int last)
        {
            for (int k = first; k <= last; k++)
            {
                if (k != 7 && k != 16 && k != 25 && k != 38 + bh_n && !cs_value_ok(bhcs_list.Items[k].SubItems[2].Text, bhcs_list.Items[k].SubItems[1].Text.Trim()))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the frame held as hex text in id and returns the reply. Retries and reports as
        /// baohucs_write2 does: each try without a reply adds ming + 失败 and the try count to
        /// richTextBox2; after the fifth, or on a port error, timer is stopped and null returned.
        /// </summary>
        private byte[] bhcs_send(string id, string ming, byte cs_9, System.Windows.Forms.Timer timer)
        {
            string timenow = "(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")";
            if (com_njy == 0) return null;
            try
            {
                string[] hex = id.Trim().Split(' ');
                byte[] frame = new byte[hex.Length];
                for (int k = 0; k < hex.Length; k++) frame[k] = Convert.ToByte(hex[k], 16);
                for (; ; cs_9++)
                {
                    rs232_njy.DiscardInBuffer();
                    rs232_njy.DiscardOutBuffer();
                    if (checkBox4.Checked == true)
                    {
                        Logsend("TX" + timenow + "，Sent【" + frame.Length + "】Bytes" + "\r\n");
                        Logsend(comboBox4.Text + ":" + id + "\r\n");
                    }
                    rs232_njy.Write(frame, 0, frame.Length);
                    Thread.Sleep(200);
                    if (rs232_njy.BytesToRead >= 5) break;
                    if (comboBox3.Text.Trim() == "English")
                        richTextBox2.Text = richTextBox2.Text + ming + " Fail" + "，" + cs_9.ToString() + " timers" + "\r\n";
                    else
                        richTextBox2.Text = richTextBox2.Text + ming + "失败" + "，" + cs_9.ToString() + "次" + "\r\n";
                    if (checkBox4.Checked == true)
                        Logrecieve("RX" + timenow + "，Recieve【0】Bytes" + "\r\n\r\n\r\n");
                    if (cs_9 >= 5)
                    {
                        timer.Enabled = false;
                        return null;
                    }
                }
                byte[] reply = new byte[rs232_njy.BytesToRead];
                rs232_njy.Read(reply, 0, reply.Length);
                recieve_id = BitConverter.ToString(reply).Replace("-", " ") + " ";
                if (checkBox4.Checked == true)
                {
                    Logrecieve("RX" + timenow + "，Recieve【" + reply.Length + "】Bytes" + "\r\n");
                    Logrecieve(recieve_id + "\r\n\r\n\r\n");
                }
                return reply;
            }
            catch
            {
                timer.Enabled = false;
                comm_error();
                return null;
            }
        }

        /// <summary>
        /// Stores the value at reply[at] (high byte first) in the cs_setall entry of the read
        /// code key, undoing the scaling of the write, and shows the tables again.
        /// </summary>
        private void bhcs_store(byte[] reply, int key, int at, string ming)
        {
            if (reply == null || reply.Length < at + 2) return;
            double raw = reply[at] * 256 + reply[at + 1];
            for (int k = 0; k < bhcs_read_map.GetLength(0); k++)
            {
                if (bhcs_read_map[k, 0] == key)
                    cs_setall[(int)bhcs_read_map[k, 1]] = raw == 65535 ? 65535 : (raw - bhcs_read_map[k, 3]) / bhcs_read_map[k, 2];
            }
            button19_Click(this, EventArgs.Empty);
            richTextBox2.Text = richTextBox2.Text + ming + (comboBox3.Text.Trim() == "English" ? " OK" : "成功") + "\r\n";
        }

        /// <summary>
        /// Reads one protection parameter with a 6-byte frame; the reply is 7E addr cmd 02 hi lo chk 0D.
        /// </summary>
        private void baohucs(string id, string ming, byte cs_9)
        {
            byte[] reply = bhcs_send(id, ming, cs_9, timer_readbhcs);
            if (reply != null && reply.Length > 2) bhcs_store(reply, reply[2], 4, ming);
        }

        /// <summary>
        /// Reads one protection parameter with a 9-byte long frame; the reply is
        /// 7E addr DB 04 00 sub hi lo chk 0D.
        /// </summary>
        private void baohucs2(string id, string ming, byte cs_9)
        {
            byte[] reply = bhcs_send(id, ming, cs_9, timer_readbhcs);
            if (reply != null && reply.Length > 5) bhcs_store(reply, 0x100 + reply[5], 6, ming);
        }

        /// <summary>
        /// The 8-byte twin of baohucs_write2: the write succeeds when the reply carries the
        /// command byte that was sent.
        /// </summary>
        private void baohucs_write(string id, string ming, byte cs_9)
        {
            byte[] reply = bhcs_send(id, ming, cs_9, timer_writebhcs);
            if (reply != null && reply.Length > 2 && reply[2] == Convert.ToByte(id.Substring(6, 2), 16))
                richTextBox2.Text = richTextBox2.Text + ming + (comboBox3.Text.Trim() == "English" ? " OK" : "成功") + "\r\n";
        }

        /// <summary>
        /// Sends one ND543 frame (0x7C); the hex of the frame and of the reply go to richTextBox3.
        /// Returns the reply 7C addr DB 03 reg hi lo chk 0D, or null when none came.
        /// </summary>
        private byte[] nd543_send(string id)
        {
            try
            {
                string[] hex = id.Trim().Split(' ');
                byte[] frame = new byte[hex.Length];
                for (int k = 0; k < hex.Length; k++) frame[k] = Convert.ToByte(hex[k], 16);
                rs232_njy.DiscardInBuffer();
                rs232_njy.Write(frame, 0, frame.Length);
                Thread.Sleep(200);
                byte[] reply = new byte[rs232_njy.BytesToRead];
                if (reply.Length > 0) rs232_njy.Read(reply, 0, reply.Length);
                richTextBox3.AppendText("TX:" + id + "\r\nRX:" + BitConverter.ToString(reply).Replace("-", " ") + "\r\n");
                return reply.Length >= 9 && reply[0] == 0x7C ? reply : null;
            }
            catch
            {
                return null;
            }
        }

        private void nd543_read(string id, string ming)
        {
            byte[] reply = nd543_send(id);
            if (reply != null)
                richTextBox5.AppendText(ming + "：" + (reply[5] * 256 + reply[6]).ToString() + "\r\n");
            else
                richTextBox5.AppendText(ming + (comboBox3.Text.Trim() == "English" ? " Fail" : "失败") + "\r\n");
        }

        private void nd543_write(string id, string ming)
        {
            if (nd543_send(id) != null)
                richTextBox5.AppendText(ming + (comboBox3.Text.Trim() == "English" ? " OK" : "成功") + "\r\n");
            else
                richTextBox5.AppendText(ming + (comboBox3.Text.Trim() == "English" ? " Fail" : "失败") + "\r\n");
        }

        private void button29_Click(object sender, EventArgs e)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[10];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x03;
            sendata[8] = 13;
            double da = (double)numericUpDown20.Value;
            sendata[4] = 1;
            sendata[5] = (byte)(da / 256.0);
            sendata[6] = (byte)(da % 256.0);
            sendata[7] = check(sendata, 7);
            send_id = "";
            for (int i = 0; i < 9; i++) send_id = send_id + sendata[i].ToString("X2") + " ";
            if (comboBox3.Text.Trim() == "English")
                nd543_write(send_id, "Write the Lowest voltage");
            else
                nd543_write(send_id, "写入最低恢复电压");
        }

        /// <summary>
        /// Reads ND543 register reg (the read paired with write reg - 1) under the name ming.
        /// </summary>
        private void nd543_read_reg(byte reg, string ming)
        {
            if (com_njy == 0 || !addr_ok(null)) return;
            byte[] sendata = new byte[7];
            sendata[0] = 124;
            sendata[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            sendata[2] = 0xdb;
            sendata[3] = 0x01;
            sendata[4] = reg;
            sendata[5] = check(sendata, 5);
            sendata[6] = 13;
            string hz = "";
            for (int i = 0; i < 7; i++) hz = hz + sendata[i].ToString("X2") + " ";
            nd543_read(hz, ming);
        }

        private void button40_Click(object sender, EventArgs e)
        {
            nd543_read_reg(2, comboBox3.Text.Trim() == "English" ? "Read the Lowest voltage" : "读取最低恢复电压");
        }

        private void button41_Click(object sender, EventArgs e)
        {
            nd543_read_reg(4, comboBox3.Text.Trim() == "English" ? "Read the Highest voltage" : "读取最高恢复电压");
        }

        private void button42_Click(object sender, EventArgs e)
        {
            nd543_read_reg(6, comboBox3.Text.Trim() == "English" ? "Read start_charging voltage" : "读取补电开始电压");
        }

        private void button43_Click(object sender, EventArgs e)
        {
            nd543_read_reg(8, comboBox3.Text.Trim() == "English" ? "Read stop_charging voltage" : "读取补电停止电压");
        }

        /// <summary>
        /// Timed read and compare: prot_set_b keeps the table's values, timer_readbhcs_Tick reads
        /// the board into the table and turns the rows that differ red.
        /// </summary>
        private void button145_Click(object sender, EventArgs e)
        {
            if (!bhcs_rows_ok(1, 46 + bh_n)) return;
            richTextBox2.Text = "";
            timer_bms.Enabled = false;
            timer_data.Enabled = false;
            timer_pcb.Enabled = false;
            timer_cs.Enabled = false;
            timer_start.Enabled = false;
            if ((Convert.ToDouble(bhcs_list.Items[1].SubItems[2].Text) == 0) && (Convert.ToDouble(bhcs_list.Items[3].SubItems[2].Text) == 0))
            {
                MessageBox.Show("请先读取保护参数或导入保护参数再写入！", "提示信息");
            }
            else
            {
                label53.Text = "";
                tabControl3.SelectedTab = tabControl3.TabPages[0];
                // The same rows that the last step of timer_readbhcs_Tick loads into prot_set_e.
                for (int k = 1; k < 47 + bh_n; k++)
                {
                    if (k != 7 && k != 16 && k != 25 && k != 38 + bh_n)
                        prot_set_b[k] = Convert.ToDouble(bhcs_list.Items[k].SubItems[2].Text.Trim());
                }
                read_bhcs_flog = 1;
                timer_readbhcs.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the columns and rows that list holds now; the action returned puts them back.
        /// </summary>
        private static Action cs_list_keep(ListView list)
        {
            ColumnHeader[] columns = list.Columns.Cast<ColumnHeader>().ToArray();
            ListViewItem[] items = list.Items.Cast<ListViewItem>().ToArray();
            return () =>
            {
                list.Columns.Clear();
                list.Items.Clear();
                list.Columns.AddRange(columns);
                list.Items.AddRange(items);
            };
        }

        /// <summary>
        /// Whether list holds at least n rows of an ID and four cells, as button107_Click needs of
        /// a loaded file before it shifts the cells.
        /// </summary>
        private static bool cs_rows_loaded(ListView list, int n)
        {
            if (list.Items.Count < n) return false;
            for (int k = 0; k < n; k++)
            {
                if (list.Items[k].SubItems.Count < 5) return false;
            }
            return true;
        }

        /// <summary>
        /// A row chosen in either table becomes the one parameter that timer_bccs_Tick edits and
        /// button102_Click writes.
        /// </summary>
        private void cs_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView list = (ListView)sender;
            if (list.SelectedItems.Count == 0) return;
            label52.Text = list.SelectedItems[0].SubItems[1].Text;
            textBox49.Text = list.SelectedItems[0].SubItems[2].Text;
            baoh_set = list == bhcs_list ? 1 : 0;
            gaoj_set = list == gjcs_list ? 1 : 0;
            timer_bccs.Enabled = true;
        }

        /// <summary>
        /// Reads the serial number (command 0x5F); the reply 7E addr 5F n [n ASCII bytes] chk 0D
        /// goes into sn_now.
        /// </summary>
        private void timer_pcb_Tick(object sender, EventArgs e)
        {
            if (com_njy == 0) return;
            try
            {
                byte[] inputData = new byte[6];
                inputData[0] = baotou;
                inputData[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
                inputData[2] = 0x5F;
                inputData[3] = 0x00;
                inputData[4] = check(inputData, 4);
                inputData[5] = 0x0D;
                rs232_njy.DiscardInBuffer();
                rs232_njy.Write(inputData, 0, 6);
                Thread.Sleep(150);
                byte[] reply = new byte[rs232_njy.BytesToRead];
                if (reply.Length > 0) rs232_njy.Read(reply, 0, reply.Length);
                if (reply.Length > 6 && reply[2] == 0x5F && reply.Length >= reply[3] + 6)
                    sn_now = Encoding.ASCII.GetString(reply, 4, reply[3]);
            }
            catch { }
        }
    }
}
