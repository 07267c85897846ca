/*
 * Starts the timer-driven write of protection parameters after stopping the other timers, unless
 * rows 1 and 3 both hold zero in column 2, in which case it only shows a prompt.
 */
namespace dalrimex
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void button144_Click(object sender, System.EventArgs e)
        {
            if (!bhcs_rows_ok(1, 46 + bh_n)) return;
            richTextBox2.Text = "";
            // These timers stay off even when the prompt below is shown instead of starting the
            // write.
            timer_bms.Enabled = false;
            timer_data.Enabled = false;
            timer_pcb.Enabled = false;
            timer_cs.Enabled = false;
            timer_start.Enabled = false;
            if ((System.Convert.ToDouble(bhcs_list.Items[1].SubItems[2].Text) == 0) && (System.Convert.ToDouble(bhcs_list.Items[3].SubItems[2].Text) == 0))
            {
                System.Windows.Forms.MessageBox.Show("请先读取保护参数或导入保护参数再写入！", "提示信息");
            }
            else
            {
                label53.Text = "";
                tabControl3.SelectedTab = tabControl3.TabPages[0];
                writebhcs_flog = 1;
                timer_writebhcs.Enabled = true;
            }
        }
    }
}
