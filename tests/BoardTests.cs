/*
 * Drives the main form through a test window to check the jobs that talk to the board over the
 * serial link. These are the link check, bulk and timer-driven parameter writes and reads,
 * single-parameter edits, the extra parameter page and serial-number decoding. Each test calls
 * Connect first, because every board job here assumes the link check has run. Connect with no
 * argument reaches the board at address 10, while address 11 gets no reply. Writes land on the
 * board itself, so a second window created later can read back what the first one wrote.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalrimex.Tests
{
    /// <summary>
    /// The jobs that talk to the board, on the stand-in board that tests/run.sh starts.
    /// </summary>
    public class BoardTests
    {
        [Fact]
        public void LinkCheck_TurnsGreenAndLogsTheFrames()
        {
            using (Window w = new Window())
            {
                ((CheckBox)w.Control("checkBox3")).Checked = true;
                // With checkBox3 ticked, the link check also logs every frame into listBox1, which
                // the later asserts read.
                w.Connect();
                Assert.Equal("正在通讯", w.Text("label36"));
                Assert.Equal(Color.Green, w.Control("label36").ForeColor);
                Assert.Equal("状态：正在通讯，拨码addr=10", w.Text("textBox2"));
                Assert.NotNull(((PictureBox)w.Control("pictureBox16")).Image);
                Assert.True(w.Get<Timer>("timer_pcb").Enabled);
                string[] log = ((ListBox)w.Control("listBox1")).Items.Cast<string>().ToArray();
                Assert.StartsWith("TX(", log[0]);
                // The second byte, 0A, is 10, the same address the status line reports.
                Assert.EndsWith(":7E 0A 06 00 EF 0D ", log[1]);
                // The reply is logged with its byte count, and eight bytes came back here.
                Assert.Contains(log, l => l.StartsWith("RX(") && l.EndsWith("Recieve【8】Bytes"));
            }
        }

        [Fact]
        public void LinkCheck_AtAnotherAddress_TurnsRed()
        {
            using (Window w = new Window())
            {
                // Switching the language first makes the failure texts come out in English.
                w.Control("comboBox3").Text = "English";
                // Address 11 gets no reply, so the label turns red and timer_pcb stays off.
                w.Connect("11");
                Assert.Equal("Communication Error", w.Text("label36"));
                Assert.Equal(Color.Red, w.Control("label36").ForeColor);
                Assert.StartsWith("Status：Try Connecting-", w.Text("textBox2"));
                Assert.False(w.Get<Timer>("timer_pcb").Enabled);
                // An address that is not a number fails the same way instead of throwing.
                w.Connect("x");
                Assert.Equal("Communication Error", w.Text("label36"));
                Assert.Equal(Color.Red, w.Control("label36").ForeColor);
            }
        }

        [Fact]
        public void WriteAll_ThenReadAllIntoAFreshWindow()
        {
            using (Window w = new Window())
            {
                w.Control("comboBox2").Text = "DX16S100";
                w.Call("button106_Click");
                // Row 17 is changed before writing, so the later read in a new window shows the
                // value came from the board and not from an import.
                w.List("bhcs_list").Items[17].SubItems[2].Text = "20.40";
                w.Connect();
                w.Call("button21_Click");
                Assert.Equal("写入成功：41保护参数", w.Text("label53"));
                Assert.Contains("写入均衡开启电压成功", w.Text("richTextBox2"));
            }
            // A fresh window holds no imported values, so everything the next read shows was read
            // from the board.
            using (Window w = new Window())
            {
                w.Connect();
                w.Call("button20_Click");
                // The one-shot write and read cover 41 parameters, and none differ from the table.
                Assert.Equal("读取成功：总共41参数，0不同", w.Text("label53"));
                Assert.Equal("3.65", w.Cell("bhcs_list", 1, 2));
                Assert.Equal("58.40", w.Cell("bhcs_list", 8, 2));
                Assert.Equal("20.40", w.Cell("bhcs_list", 17, 2));
                Assert.Equal("-20", w.Cell("bhcs_list", 35, 2));
                Assert.Equal("3.400", w.Cell("bhcs_list", 48, 2));
                Assert.Equal("300", w.Cell("bhcs_list", 51, 2));
                Assert.Equal("0", w.Cell("bhcs_list", 54, 2));
                Assert.DoesNotContain("失败", w.Text("richTextBox2"));
            }
        }

        [Fact]
        public void TimedWrite_ThenTimedReadMarksTheRowsThatDiffer()
        {
            using (Window w = new Window())
            {
                w.Control("comboBox2").Text = "DX16S100";
                w.Call("button106_Click");
                w.Connect();
                // The timed write covers 51 parameters, ten more than button21 writes, and the
                // status label is checked only after the timer has run.
                w.Call("button144_Click");
                w.RunTimer("timer_writebhcs");
                Assert.Equal("写入成功：51保护参数", w.Text("label53"));
                w.Call("button145_Click");
                w.RunTimer("timer_readbhcs");
                Assert.Equal("读取成功：总共51参数，0不同", w.Text("label53"));
                Assert.DoesNotContain(w.List("bhcs_list").Items.Cast<ListViewItem>(), i => i.BackColor == Color.Red);
                // Changing row 42 locally makes exactly one row differ from the board, so the read
                // puts back 2000 and marks only that row red.
                w.List("bhcs_list").Items[42].SubItems[2].Text = "1234";
                w.Call("button145_Click");
                w.RunTimer("timer_readbhcs");
                Assert.Equal("读取成功：总共51参数，1不同", w.Text("label53"));
                Assert.Equal("2000", w.Cell("bhcs_list", 42, 2));
                Assert.Equal(new[] { 42 }, w.List("bhcs_list").Items.Cast<ListViewItem>().Where(i => i.BackColor == Color.Red).Select(i => i.Index));
            }
        }

        [Fact]
        public void EditOneParameter_WritesIt()
        {
            using (Window w = new Window())
            {
                w.Control("comboBox2").Text = "DX16S100";
                w.Call("button106_Click");
                w.Connect();
                // Selecting a row loads its name and value into label52 and textBox49 and starts
                // timer_bccs.
                w.List("bhcs_list").Items[4].Selected = true;
                Assert.Equal("单体过放保护", w.Text("label52"));
                Assert.Equal("2.50", w.Text("textBox49"));
                Assert.True(w.Get<Timer>("timer_bccs").Enabled);
                // An empty value is refused with a message that names the parameter.
                w.Control("textBox49").Text = "";
                Assert.Contains("单体过放保护有误,请核对！", w.Answer("button102_Click", Window.Ok));
                // An empty address in comboBox10 is reported as a link fault, and timer_bccs keeps
                // running after both refusals.
                w.Control("comboBox10").Text = "";
                Assert.Contains("通讯有误！请检查通讯线路。", w.Answer("button102_Click", Window.Ok));
                Assert.True(w.Get<Timer>("timer_bccs").Enabled);
                w.Control("comboBox10").Text = "10";
                w.Control("textBox49").Text = "2.6";
                // The tick copies textBox49 back into the selected row, so the table shows 2.6
                // before the write.
                w.Call("timer_bccs_Tick");
                Assert.Equal("2.6", w.Cell("bhcs_list", 4, 2));
                w.Call("button102_Click");
                Assert.Equal("写入单体过放保护成功\r\n", w.Text("richTextBox2"));
                w.Call("button20_Click");
                // Reading back shows the value with two decimals, as 2.60.
                Assert.Equal("2.60", w.Cell("bhcs_list", 4, 2));
            }
        }

        [Fact]
        public void Nd543_WritesAndReadsOneAndAll()
        {
            using (Window w = new Window())
            {
                w.Connect();
                ((NumericUpDown)w.Control("numericUpDown21")).Value = 4000;
                w.Call("button30_Click");
                w.Call("button41_Click");
                Assert.Equal("写入最高恢复电压成功\r\n读取最高恢复电压：4000\r\n", w.Text("richTextBox5"));
                // 4000 is 0x0FA0, which appears as 0F A0 in the frame, after 0A for address 10.
                Assert.StartsWith("TX:7C 0A DB 03 03 0F A0 ", w.Text("richTextBox3"));
                NumericUpDown[] inputs = Enumerable.Range(20, 11).Select(n => (NumericUpDown)w.Control("numericUpDown" + n)).ToArray();
                // Each of the eleven inputs, numericUpDown20 to numericUpDown30, gets k+1 capped
                // at its Maximum, so the read-back can tell the values apart.
                for (int k = 0; k < inputs.Length; k++) inputs[k].Value = Math.Min(inputs[k].Maximum, k + 1);
                w.Call("button99_Click");
                w.Call("button52_Click");
                // button99 runs before each step so the log holds only that step's lines, and
                // button52 logs one success line for each of the eleven writes.
                Assert.Equal(11, w.Text("richTextBox5").Split(new[] { "\r\n" }, StringSplitOptions.None).Count(l => l.EndsWith("成功")));
                w.Call("button99_Click");
                w.Call("button53_Click");
                string[] reads = w.Text("richTextBox5").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Each read line holds its value after the full-width colon, which is compared
                // with the inputs as whole numbers.
                Assert.Equal(inputs.Select(i => i.Value.ToString("F0")), reads.Select(l => l.Substring(l.IndexOf('：') + 1)));
            }
        }

        [Fact]
        public void SerialNumber_IsReadAndDecoded()
        {
            using (Window w = new Window())
            {
                w.Connect();
                // The timer_pcb tick reads the serial number into sn_now, and timer_mm then
                // decodes it into the labels.
                w.Call("timer_pcb_Tick");
                Assert.Equal(Environment.GetEnvironmentVariable("DALRIMEX_SERIAL"), w.Get<string>("sn_now"));
                w.Call("timer_mm_Tick");
                // The company label must hold more than its bare prefix.
                Assert.NotEqual("Company:", w.Text("label144"));
                Assert.Equal("Product:48NPFC100LFP", w.Text("label140"));
                Assert.Equal("Time:20261214", w.Text("label141"));
                Assert.Equal("Productor:0001", w.Text("label147"));
            }
        }

        [Fact]
        public void ReadWithoutReply_ReportsEachTry()
        {
            using (Window w = new Window())
            {
                // With no reply at address 11, setting read_bhcs_flog to 1 and enabling the timer
                // makes the tick try the first row.
                w.Connect("11");
                w.Set("read_bhcs_flog", 1);
                w.Get<Timer>("timer_readbhcs").Enabled = true;
                w.Call("timer_readbhcs_Tick");
                // A single tick tries five times, logs each failure with its count and then turns
                // timer_readbhcs off.
                Assert.Equal(Enumerable.Range(1, 5).Select(n => "读取单体过充保护失败，" + n + "次"), w.Text("richTextBox2").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
                Assert.False(w.Get<Timer>("timer_readbhcs").Enabled);
            }
        }
    }
}
