/*
 * Loads battery protection and alarm parameters into the form and keeps password-gated controls
 * and product information labels up to date. One path reads a per-model text table from the
 * application's data folder into the cs_setall array, using fixed line offsets shifted by bh_n and
 * g_n. It then sets cans_flog and calls button19_Click. The other path fills the bhcs_list and
 * gjcs_list tables from a chosen XML file by counting reader nodes. If the rows fall short, it
 * puts the previous tables back. On each tick, timer_mm_Tick sets control visibility from codes
 * typed into several text boxes, looks up a hardware version in mima_str by product model, and
 * splits sn_now into serial number labels.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using System.Management;
namespace dalrimex
{   
	public partial class Form1 : System.Windows.Forms.Form
	{
        #region 一般口令按钮
        //一级口令
        private void button106_Click(object sender, EventArgs e)
        {
            //将型号对应的参数文件读出并存入「cs_setall」
            int xh = 1;
            // cslist holds every line of the table. Each parameter below is the first six
            // characters of line xh plus an offset, so with xh = 1 the first protection value
            // comes from index 3, the fourth line.
            string[] cslist;

            //文件路径
            string fullPath = System.Windows.Forms.Application.StartupPath + "\\data";

            //读文件的方法
            try
            {
                // GetFiles treats the combo box text plus .tbd as a search pattern. When several
                // files match, the loop keeps the last one. When none match, fullPath is still the
                // folder itself, so ReadAllLines throws and the catch reports that no file was
                // found.
                DirectoryInfo theFolder = new DirectoryInfo(fullPath);
                FileInfo[] dir = theFolder.GetFiles(comboBox2.Text + ".tbd");

                foreach (FileInfo NextFile in dir)
                {
                    fullPath = NextFile.FullName;
                }

                cslist = File.ReadAllLines(fullPath, Encoding.Default);
            }
            catch
            {
                MessageBox.Show("No files", "Info");
                return;
            }

            #region 量程
            try
            {
                //量程设置
                //setting value
                cs_setall[1] = Convert.ToDouble(cslist[xh + 2].Substring(0, 6));//电芯过压保护
                cs_setall[2] = Convert.ToDouble(cslist[xh + 3].Substring(0, 6));//电芯过压恢复值
                cs_setall[3] = Convert.ToDouble(cslist[xh + 4].Substring(0, 6));//电芯欠压保护值
                cs_setall[4] = Convert.ToDouble(cslist[xh + 5].Substring(0, 6));//电芯欠压恢复值 
                cs_setall[5] = Convert.ToDouble(cslist[xh + 6].Substring(0, 6));//电芯过温保护
                cs_setall[6] = Convert.ToDouble(cslist[xh + 7].Substring(0, 6));//电芯过温恢复值 
                cs_setall[7] = Convert.ToDouble(cslist[xh + 9].Substring(0, 6));//放电电流保护大
                cs_setall[8] = Convert.ToDouble(cslist[xh + 10].Substring(0, 6));//放电电流恢复值大
                cs_setall[9] = Convert.ToDouble(cslist[xh + 11].Substring(0, 6));//放电电流保护小
                cs_setall[10] = Convert.ToDouble(cslist[xh + 12].Substring(0, 6));//放电电流恢复值小
                cs_setall[11] = Convert.ToDouble(cslist[xh + 13].Substring(0, 6));//放电短路值
                cs_setall[12] = Convert.ToDouble(cslist[xh + 14].Substring(0, 6));//充电电流设置
                cs_setall[13] = Convert.ToDouble(cslist[xh + 15].Substring(0, 6));//充电电流恢复
                cs_setall[14] = Convert.ToDouble(cslist[xh + 16].Substring(0, 6));//满充值
                cs_setall[15] = Convert.ToDouble(cslist[xh + 18].Substring(0, 6));//充电过温保护
                cs_setall[16] = Convert.ToDouble(cslist[xh + 19].Substring(0, 6));//充电过温恢复
                cs_setall[17] = Convert.ToDouble(cslist[xh + 20].Substring(0, 6));//充电低温保护
                cs_setall[18] = Convert.ToDouble(cslist[xh + 21].Substring(0, 6));//充电低温恢复
                cs_setall[19] = Convert.ToDouble(cslist[xh + 22].Substring(0, 6));//放电过温保护
                cs_setall[20] = Convert.ToDouble(cslist[xh + 23].Substring(0, 6));//放电过温恢复
                cs_setall[21] = Convert.ToDouble(cslist[xh + 24].Substring(0, 6));//放电低温保护
                cs_setall[22] = Convert.ToDouble(cslist[xh + 25].Substring(0, 6));//放电低温恢复
                cs_setall[23] = Convert.ToDouble(cslist[xh + 27].Substring(0, 6));//SOC1
                cs_setall[24] = Convert.ToDouble(cslist[xh + 28].Substring(0, 6));//SOC2
                cs_setall[25] = Convert.ToDouble(cslist[xh + 29].Substring(0, 6));//SOC3
                cs_setall[26] = Convert.ToDouble(cslist[xh + 30].Substring(0, 6));//SOC4
                cs_setall[27] = Convert.ToDouble(cslist[xh + 31].Substring(0, 6));//SOC5
                cs_setall[28] = Convert.ToDouble(cslist[xh + 32].Substring(0, 6));//SOC6
                cs_setall[29] = Convert.ToDouble(cslist[xh + 33].Substring(0, 6));//SOC7
                cs_setall[30] = Convert.ToDouble(cslist[xh + 34].Substring(0, 6));//SOC8
                cs_setall[31] = Convert.ToDouble(cslist[xh + 35].Substring(0, 6));//SOC9
                cs_setall[32] = Convert.ToDouble(cslist[xh + 36].Substring(0, 6));//SOC10
                cs_setall[33] = Convert.ToDouble(cslist[xh + 37].Substring(0, 6));//SOC11
                cs_setall[34] = Convert.ToDouble(cslist[xh + 38].Substring(0, 6));//充电电压保护
                // SOC0 to SOC08 are stored at indices 100 to 108 of cs_setall, outside the 1 to 42
                // block filled around them.
                cs_setall[100] = Convert.ToDouble(cslist[xh + 39].Substring(0, 6));//SOC0
                cs_setall[101] = Convert.ToDouble(cslist[xh + 40].Substring(0, 6));//SOC01
                cs_setall[102] = Convert.ToDouble(cslist[xh + 41].Substring(0, 6));//SOC02
                cs_setall[103] = Convert.ToDouble(cslist[xh + 42].Substring(0, 6));//SOC03
                cs_setall[104] = Convert.ToDouble(cslist[xh + 43].Substring(0, 6));//SOC04
                cs_setall[105] = Convert.ToDouble(cslist[xh + 44].Substring(0, 6));//SOC05
                cs_setall[106] = Convert.ToDouble(cslist[xh + 45].Substring(0, 6));//SOC06
                cs_setall[107] = Convert.ToDouble(cslist[xh + 46].Substring(0, 6));//SOC07
                cs_setall[108] = Convert.ToDouble(cslist[xh + 47].Substring(0, 6));//SOC08
                // The voltage rows move down by bh_n lines, so with bh_n = 8 the first voltage
                // value is read from index 1 + 40 + 8 = 49.
                cs_setall[35] = Convert.ToDouble(cslist[xh + 40+bh_n].Substring(0, 6));//电压1
                cs_setall[36] = Convert.ToDouble(cslist[xh + 41+bh_n].Substring(0, 6));//电压2
                cs_setall[37] = Convert.ToDouble(cslist[xh + 42+bh_n].Substring(0, 6));//电压3
                cs_setall[38] = Convert.ToDouble(cslist[xh + 43+bh_n].Substring(0, 6));//电压4
                cs_setall[39] = Convert.ToDouble(cslist[xh + 44+bh_n].Substring(0, 6));//电压5
                cs_setall[40] = Convert.ToDouble(cslist[xh + 45+bh_n].Substring(0, 6));//电压6
                cs_setall[41] = Convert.ToDouble(cslist[xh + 46+bh_n].Substring(0, 6));//电压7
                cs_setall[42] = Convert.ToDouble(cslist[xh + 47+bh_n].Substring(0, 6));//电压8
            }
            catch
            {
                // The language combo box picks the message text. After this return, cans_flog is
                // not set and button19_Click is not called.
                if (comboBox3.Text.Trim() == "English") MessageBox.Show("The default protection parameters in error, please check！", "Prompt message");
                else MessageBox.Show("默认保护参数有误,请核对！", "提示信息");
                return;
            }
            #endregion

            #region 默认告警参数
            try
            {
                //量程设置
                //setting value
                cs_setall[51] = Convert.ToDouble(cslist[xh + 51+bh_n].Substring(0, 6));//电芯过压告警
                cs_setall[52] = Convert.ToDouble(cslist[xh + 52+bh_n].Substring(0, 6));//电芯过压告警恢复值
                cs_setall[53] = Convert.ToDouble(cslist[xh + 53+bh_n].Substring(0, 6));//电芯欠压告警值
                cs_setall[54] = Convert.ToDouble(cslist[xh + 54+bh_n].Substring(0, 6));//电芯欠压告警恢复值 
                cs_setall[55] = Convert.ToDouble(cslist[xh + 55+bh_n].Substring(0, 6));//电芯过温告警
                cs_setall[56] = Convert.ToDouble(cslist[xh + 56+bh_n].Substring(0, 6));//电芯过温告警恢复值 
                cs_setall[57] = Convert.ToDouble(cslist[xh + 58+bh_n].Substring(0, 6));//放电电流告警大
                cs_setall[58] = Convert.ToDouble(cslist[xh + 59+bh_n].Substring(0, 6));//放电电流告警恢复值大
                cs_setall[59] = Convert.ToDouble(cslist[xh + 60+bh_n].Substring(0, 6));//放电电流告警小
                cs_setall[60] = Convert.ToDouble(cslist[xh + 61+bh_n].Substring(0, 6));//放电电流告警恢复值小
                cs_setall[61] = Convert.ToDouble(cslist[xh + 62+bh_n].Substring(0, 6));//放电告警短路值
                cs_setall[62] = Convert.ToDouble(cslist[xh + 63+bh_n].Substring(0, 6));//充电电流告警设置
                cs_setall[63] = Convert.ToDouble(cslist[xh + 65+bh_n].Substring(0, 6));//充电电流告警恢复
                cs_setall[64] = Convert.ToDouble(cslist[xh + 66+bh_n].Substring(0, 6));//满充值告警
                cs_setall[65] = Convert.ToDouble(cslist[xh + 67+bh_n].Substring(0, 6));//充电过温告警
                cs_setall[66] = Convert.ToDouble(cslist[xh + 68+bh_n].Substring(0, 6));//充电过温恢复
                cs_setall[67] = Convert.ToDouble(cslist[xh + 69+bh_n].Substring(0, 6));//充电低温告警
                cs_setall[68] = Convert.ToDouble(cslist[xh + 70+bh_n].Substring(0, 6));//充电低温告警恢复
                cs_setall[69] = Convert.ToDouble(cslist[xh + 72+bh_n].Substring(0, 6));//放电过温告警
                cs_setall[70] = Convert.ToDouble(cslist[xh + 73+bh_n].Substring(0, 6));//放电过温告警恢复
                cs_setall[71] = Convert.ToDouble(cslist[xh + 74+bh_n].Substring(0, 6));//放电低温告警
                cs_setall[72] = Convert.ToDouble(cslist[xh + 75+bh_n].Substring(0, 6));//放电低温告警恢复
                cs_setall[73] = Convert.ToDouble(cslist[xh + 76+bh_n].Substring(0, 6));//SOC1告警
                cs_setall[74] = Convert.ToDouble(cslist[xh + 77+bh_n].Substring(0, 6));//SOC2告警
                cs_setall[90] = Convert.ToDouble(cslist[xh + 78+bh_n].Substring(0, 6));//SOC3告警
                cs_setall[91] = Convert.ToDouble(cslist[xh + 79+bh_n].Substring(0, 6));//SOC4告警
                cs_setall[92] = Convert.ToDouble(cslist[xh + 80+bh_n].Substring(0, 6));//SOC5告警
                cs_setall[93] = Convert.ToDouble(cslist[xh + 81+bh_n].Substring(0, 6));//SOC6告警
                cs_setall[94] = Convert.ToDouble(cslist[xh + 82+bh_n].Substring(0, 6));//SOC7告警
                cs_setall[95] = Convert.ToDouble(cslist[xh + 83+bh_n].Substring(0, 6));//SOC8告警
                // From the SOC0 alarm on, g_n is added as well, so with bh_n = 8 and g_n = 2 the
                // SOC0 alarm comes from index 1 + 78 + 8 + 2 = 89.
                cs_setall[75] = Convert.ToDouble(cslist[xh + 78+bh_n+g_n].Substring(0, 6));//SOC0告警
                cs_setall[76] = Convert.ToDouble(cslist[xh + 79+bh_n+g_n].Substring(0, 6));//SOC01告警
                cs_setall[77] = Convert.ToDouble(cslist[xh + 80+bh_n+g_n].Substring(0, 6));//SOC02告警
                cs_setall[78] = Convert.ToDouble(cslist[xh + 81+bh_n+g_n].Substring(0, 6));//SOC03告警
                cs_setall[79] = Convert.ToDouble(cslist[xh + 82+bh_n+g_n].Substring(0, 6));//SOC04告警
                cs_setall[80] = Convert.ToDouble(cslist[xh + 83+bh_n+g_n].Substring(0, 6));//SOC05告警
                cs_setall[81] = Convert.ToDouble(cslist[xh + 84+bh_n+g_n].Substring(0, 6));//SOC06告警
                cs_setall[82] = Convert.ToDouble(cslist[xh + 85+bh_n+g_n].Substring(0, 6));//SOC07告警
                cs_setall[83] = Convert.ToDouble(cslist[xh + 86+bh_n+g_n].Substring(0, 6));//SOC08告警
                // Offset 87 plus both shifts is not read between the SOC and voltage alarm groups,
                // and only four voltage alarms are taken.
                cs_setall[84] = Convert.ToDouble(cslist[xh + 88+bh_n+g_n].Substring(0, 6));//电压1告警
                cs_setall[85] = Convert.ToDouble(cslist[xh + 89+bh_n+g_n].Substring(0, 6));//电压2告警
                cs_setall[86] = Convert.ToDouble(cslist[xh + 90+bh_n+g_n].Substring(0, 6));//电压3告警
                cs_setall[87] = Convert.ToDouble(cslist[xh + 91+bh_n+g_n].Substring(0, 6));//电压4告警
                
            }
            catch
            {
                if (comboBox3.Text.Trim() == "English") MessageBox.Show("The default alarm parameters in error, please check！", "Prompt message");
                else MessageBox.Show("默认告警参数有误,请核对！", "提示信息");
                return;
            }
            #endregion

            // Reached only when both blocks parsed. It clears label52, marks the change through
            // cans_flog and hands the same sender and event args to button19_Click to update the
            // display.
            label52.Text = "";//保护、告警恢复
            cans_flog = 1;//参数更改成功
            button19_Click(sender, e);//更新显示    
        }
        //二级口令
        private void button107_Click(object sender, EventArgs e)//载入参数
        {
            //打开对话框选择文件
            openFileDialog1.Filter = "表格文件(*.xml)|*.xml";
            openFileDialog1.Title = "打开文件";
            openFileDialog1.Multiselect = false;
            // Only one .xml file can be chosen. Cancelling the dialog leaves filePath and both
            // tables untouched.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // filePath is a form field, so the chosen path stays set even when the file is
                // later refused.
                filePath = openFileDialog1.FileName;
                // lvi is the row that non-ID text is appended to. Until the first ID text arrives,
                // it is an item in no list, so any text before that is not shown.
                ListViewItem lvi = new ListViewItem();
                // What both tables hold now, put back below if the file does not fit them.
                Action restore = cs_list_keep(bhcs_list) + cs_list_keep(gjcs_list);

                // Five columns take the ID plus four cells per row. After the shift below, the
                // fifth one is removed.
                bhcs_list.Columns.Clear();
                bhcs_list.Items.Clear();
                bhcs_list.Columns.Add("ID", 35, HorizontalAlignment.Center);
                bhcs_list.Columns.Add("Y/N", 135, HorizontalAlignment.Center);
                bhcs_list.Columns.Add("PARAM", 60, HorizontalAlignment.Center);
                bhcs_list.Columns.Add("VALUE", 50, HorizontalAlignment.Center);
                bhcs_list.Columns.Add("UNIT", 50, HorizontalAlignment.Center);

                gjcs_list.Columns.Clear();
                gjcs_list.Items.Clear();
                gjcs_list.Columns.Add("ID", 35, HorizontalAlignment.Center);
                gjcs_list.Columns.Add("Y/N", 135, HorizontalAlignment.Center);
                gjcs_list.Columns.Add("PARAM", 60, HorizontalAlignment.Center);
                gjcs_list.Columns.Add("VALUE", 50, HorizontalAlignment.Center);
                gjcs_list.Columns.Add("UNIT", 50, HorizontalAlignment.Center);

                XmlNodeReader reader = null;
                string nodeName = "";
                XmlDocument doc = new XmlDocument();
                // A null XmlResolver keeps Load from fetching external resources such as DTDs or
                // entities the file refers to.
                doc.XmlResolver = null;
                bool loaded = true;
                try
                {
                    doc.Load(filePath);
                }
                catch
                {
                    // A load failure is only recorded here. Reading goes on over the empty
                    // document, and the row check below refuses the result.
                    loaded = false;
                }
                // XmlNodeReader walks the document node by node in document order. The fixed
                // counts below, not element names, decide where the protection rows end and the
                // alarm rows begin.
                reader = new XmlNodeReader(doc);
                int i = 0;

                // 955 reads go to the protection table. Each element name is remembered, and the
                // following text node either starts a new row (when the name is ID) or adds a cell
                // to the current row. Past the end of the document, Read returns false and the
                // node type matches neither case, so extra reads change nothing.
                for (; i < 955; i++)
                {
                    reader.Read();
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            nodeName = reader.Name;
                            break;

                        case XmlNodeType.Text:
                            if (nodeName.Equals("ID"))
                                lvi = bhcs_list.Items.Add(reader.Value);
                            else
                                lvi.SubItems.Add(reader.Value);
                            break;
                    }
                }

                // Ten nodes are skipped, then 860 reads fill the alarm table the same way. A file
                // laid out differently puts rows into the wrong table or leaves one short.
                gjcs_list.Items.Clear();
                for (i = 0; i < 10; i++)
                {
                    reader.Read();
                }
                for (i = 0; i < 860; i++)
                {
                    reader.Read();
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            nodeName = reader.Name;
                            break;

                        case XmlNodeType.Text:
                            if (nodeName.Equals("ID"))
                                lvi = gjcs_list.Items.Add(reader.Value);
                            else
                                lvi.SubItems.Add(reader.Value);
                            break;
                    }
                }

                // A file that is not well-formed, or whose rows do not fill both tables, is refused
                // and the tables are put back as they were.
                if (!loaded || !cs_rows_loaded(bhcs_list, 47 + bh_n) || !cs_rows_loaded(gjcs_list, 42 + g_n))
                {
                    // restore was built before the tables were cleared. Invoking it runs the
                    // delegates from both cs_list_keep calls in the order they were combined.
                    restore();
                    if (comboBox3.Text.Trim() == "English") MessageBox.Show("The default protection parameters in error, please check！", "Prompt message");
                    else MessageBox.Show("默认保护参数有误,请核对！", "提示信息");
                    return;
                }

                #region 保护设置列表
                // Header texts move one place left along with the cells, and Columns.RemoveAt(4)
                // then drops the last column, which is left without data.
                bhcs_list.Columns[0].Text = "Y/N";
                bhcs_list.Columns[1].Text = "PARAM";
                bhcs_list.Columns[2].Text = "VALUE";
                bhcs_list.Columns[3].Text = "UNIT";
                // Each row's cells shift one column to the left, dropping the ID text. Only the
                // first 47 + bh_n rows are shifted; the check above made sure they are there.
                for (i = 0; i < (47 + bh_n); i++)
                {
                    // SubItems[0] is the item's own text, which is the ID read from the file. A
                    // row "3, Y, name, 3.65, V" becomes "Y, name, 3.65, V" plus a left-over fifth
                    // cell.
                    bhcs_list.Items[i].SubItems[0].Text = bhcs_list.Items[i].SubItems[1].Text;
                    bhcs_list.Items[i].SubItems[1].Text = bhcs_list.Items[i].SubItems[2].Text;
                    bhcs_list.Items[i].SubItems[2].Text = bhcs_list.Items[i].SubItems[3].Text;
                    bhcs_list.Items[i].SubItems[3].Text = bhcs_list.Items[i].SubItems[4].Text;
                }
                bhcs_list.Columns.RemoveAt(4);
                // Rows 0, 7, 16, 25 and 38 + bh_n are section headings. Their Y/N, value and unit
                // cells become a single space, leaving only the name, and their background turns
                // light gray. With bh_n = 8 the last heading is row 46.
                bhcs_list.Items[0].SubItems[0].Text = " ";
                bhcs_list.Items[0].SubItems[2].Text = " ";
                bhcs_list.Items[0].SubItems[3].Text = " ";
                bhcs_list.Items[7].SubItems[0].Text = " ";
                bhcs_list.Items[7].SubItems[2].Text = " ";
                bhcs_list.Items[7].SubItems[3].Text = " ";
                bhcs_list.Items[16].SubItems[0].Text = " ";
                bhcs_list.Items[16].SubItems[2].Text = " ";
                bhcs_list.Items[16].SubItems[3].Text = " ";
                bhcs_list.Items[25].SubItems[0].Text = " ";
                bhcs_list.Items[25].SubItems[2].Text = " ";
                bhcs_list.Items[25].SubItems[3].Text = " ";
                bhcs_list.Items[38+bh_n].SubItems[0].Text = " ";
                bhcs_list.Items[38+bh_n].SubItems[2].Text = " ";
                bhcs_list.Items[38+bh_n].SubItems[3].Text = " ";
                bhcs_list.Items[0].BackColor = Color.LightGray;
                bhcs_list.Items[7].BackColor = Color.LightGray;
                bhcs_list.Items[16].BackColor = Color.LightGray;
                bhcs_list.Items[25].BackColor = Color.LightGray;
                bhcs_list.Items[38+bh_n].BackColor = Color.LightGray;
                #endregion

                #region 告警设置列表
                gjcs_list.Columns[0].Text = "Y/N";
                gjcs_list.Columns[1].Text = "PARAM";
                gjcs_list.Columns[2].Text = "VALUE";
                gjcs_list.Columns[3].Text = "UNIT";
                for (i = 0; i < (42 + g_n); i++)
                {
                    gjcs_list.Items[i].SubItems[0].Text = gjcs_list.Items[i].SubItems[1].Text;
                    gjcs_list.Items[i].SubItems[1].Text = gjcs_list.Items[i].SubItems[2].Text;
                    gjcs_list.Items[i].SubItems[2].Text = gjcs_list.Items[i].SubItems[3].Text;
                    gjcs_list.Items[i].SubItems[3].Text = gjcs_list.Items[i].SubItems[4].Text;
                }
                gjcs_list.Columns.RemoveAt(4);
                // Alarm table headings sit at rows 0, 7, 14, 21 and 37 + g_n and get the same gray
                // background and blanked cells.
                gjcs_list.Items[0].BackColor = Color.LightGray;
                gjcs_list.Items[7].BackColor = Color.LightGray;
                gjcs_list.Items[14].BackColor = Color.LightGray;
                gjcs_list.Items[21].BackColor = Color.LightGray;                
                gjcs_list.Items[37 + g_n].BackColor = Color.LightGray;
                gjcs_list.Items[0].SubItems[0].Text = " ";
                gjcs_list.Items[0].SubItems[2].Text = " ";
                gjcs_list.Items[0].SubItems[3].Text = " ";
                gjcs_list.Items[7].SubItems[0].Text = " ";
                gjcs_list.Items[7].SubItems[2].Text = " ";
                gjcs_list.Items[7].SubItems[3].Text = " ";
                gjcs_list.Items[14].SubItems[0].Text = " ";
                gjcs_list.Items[14].SubItems[2].Text = " ";
                gjcs_list.Items[14].SubItems[3].Text = " ";
                gjcs_list.Items[21].SubItems[0].Text = " ";
                gjcs_list.Items[21].SubItems[2].Text = " ";
                gjcs_list.Items[21].SubItems[3].Text = " ";
                gjcs_list.Items[37+g_n].SubItems[0].Text = " ";
                gjcs_list.Items[37+g_n].SubItems[2].Text = " ";
                gjcs_list.Items[37+g_n].SubItems[3].Text = " ";
                #endregion
            }
        }
        #endregion

        #region 三级口令开关
        /// <summary>
        /// Runs on each tick of timer_mm and recomputes control visibility from the current text
        /// box contents. Clearing a box therefore hides its controls again on the next tick. It
        /// then refreshes the hardware version and serial number labels.
        /// </summary>
        private void timer_mm_Tick(object sender, EventArgs e)
        {
            // A pending count in mima_cn leads to one call of button88_Click and is then reset.
            // Several requests made between ticks therefore become a single call.
            if (mima_cn > 0)
            {
                button88_Click(sender, e);
                mima_cn = 0;
            }
            #region 密码框界面
            // textBox1 is checked against two fixed codes. The first shows buttons 90 to 92, both
            // check boxes and button172, but keeps textBox15, textBox11, button115, checkBox9 and
            // button2 hidden. The second shows all of them. Any other text hides them all.
            if (textBox1.Text.Trim() == "321456")
            {
                button90.Visible = button91.Visible = button92.Visible = true;
                checkBox3.Visible = checkBox4.Visible = true;
                textBox15.Visible = textBox11.Visible = button115.Visible = false;
                checkBox9.Visible = button2.Visible = false;
                button172.Visible = true;
            }
            else if (textBox1.Text.Trim() == "654123")
            {
                button90.Visible = button91.Visible = button92.Visible = true;
                checkBox3.Visible = checkBox4.Visible = true;
                textBox15.Visible = textBox11.Visible = button115.Visible = true;
                checkBox9.Visible = button2.Visible = true;
                button172.Visible = true;
            }
            else
            {
                button90.Visible = button91.Visible = button92.Visible = false;
                checkBox3.Visible = checkBox4.Visible = false;
                textBox15.Visible = textBox11.Visible = button115.Visible = false;
                checkBox9.Visible = button2.Visible = false;
                button172.Visible = false;
            }
            // textBox13 alone controls groupBox8 through its own fixed code.
            if (textBox13.Text.Trim() == "999999")
            {
                groupBox8.Visible = true;
            }
            else
            {
                groupBox8.Visible = false;
            }
            // mima_str[2] is the text expected in textBox14. A match shows buttons 20 to 22,
            // buttons 144 and 145, and groupBox10.
            if (textBox14.Text.Trim() == mima_str[2])
            {
                button20.Visible = button21.Visible = button22.Visible = true;
                button144.Visible = button145.Visible = true;
                groupBox10.Visible = true;
            }
            else
            {
                button20.Visible = button21.Visible = button22.Visible = false;
                button144.Visible = button145.Visible = false;
                groupBox10.Visible = false;
            }
            // This runs after the check above, so button20 and button23 are visible on every tick
            // whatever textBox14 holds.
            button20.Visible = button23.Visible = true;
            // A separate fixed code in textBox14 shows button17 and progressBar2.
            if (textBox14.Text.Trim() == "999999")
            {
                button17.Visible = true;
                progressBar2.Visible = true;
            }
            else
            {
                button17.Visible = false;
                progressBar2.Visible = false;
            }
            // A match with mima_str[3] shows the tools but removes tabPage14 from tabControl4. The
            // fixed code below shows the same set without removing the page, and nothing in this
            // method adds it back once it is gone.
            if (textBox34.Text.Trim() == mima_str[3])
            {
                groupBox13.Visible = true;
                tabControl4.Visible = true;
                richTextBox3.Visible = true;
                button99.Visible = true;
                progressBar3.Visible = label98.Visible = true;
                tabControl4.TabPages.Remove(tabPage14);
            }
            else if (textBox34.Text.Trim() == "876543")
            {
                groupBox13.Visible = true;
                tabControl4.Visible = true;
                richTextBox3.Visible = true;
                button99.Visible = true;
                progressBar3.Visible = label98.Visible = true;
            }
            else
            {
                tabControl4.Visible = false;
                groupBox13.Visible = false;
                richTextBox3.Visible = false;
                button99.Visible = false;
                progressBar3.Visible = label98.Visible = false;
            }
            #endregion

            #region 从密码文件中读取
            //从密码文件中读取
            //读取产品硬件版本号
            for (int i = 0; i < 20; i++)
            {
                // mima_str entries 10 to 29 are read here as model codes, and entries 30 to 49 as
                // the paired version texts. Both have their first three characters dropped.
                string str_1 = mima_str[i + 10].Substring(3, mima_str[i + 10].Length - 3);
                try
                {
                    string daima = str_1;
                    string[] daima_i = new string[16];
                    daima_i = daima.Split('-');

                    string mima_xh = "";//从password文件中获取型号
                    // If characters 3 to 10 of a code match the fixed prefix, the code maps to one
                    // of two model names, chosen by a 13-character comparison. That comparison
                    // throws for codes shorter than 16 characters, and the catch skips that entry.
                    // Other codes longer than 10 characters take their second dash-separated
                    // field, so "AAA-M200-01" gives "M200". A code without a dash throws and is
                    // skipped.
                    if (daima.Length > 10 && daima.Substring(3, 8) == "ND15S48V") 
                    {
                        if(daima.Substring(3, 13) == "ND15S48V100GC")
                            mima_xh = "ND1590";
                        else
                            mima_xh = "ND1571";
                    }
                    else if (daima.Length > 10) mima_xh = daima_i[1];
                    else mima_xh = "";//敲入的密码长度不够  

                    // On the first entry whose model equals product_xh, textBox50 gets the paired
                    // text from mima_str[i + 30] and the loop stops. A non-matching entry resets
                    // the box to the bare label. yuyan_cn equal to 1 selects the Chinese label.
                    if (yuyan_cn == 1)
                    {
                        if (product_xh == mima_xh)
                        {
                            textBox50.Text = "硬件版本号：" + mima_str[i + 30].Substring(3, mima_str[i + 30].Length - 3);
                            break;
                        }
                        else textBox50.Text = "硬件版本号：";
                    }
                    else
                    {
                        if (product_xh == mima_xh)
                        {
                            textBox50.Text = "Hardware_Ver：" + mima_str[i + 30].Substring(3, mima_str[i + 30].Length - 3);
                            break;
                        }
                        else textBox50.Text = "Hardware_Ver：";
                    }
                }
                catch { }
            }
            #endregion

            #region 产品SN
            //产品SN
            string SN_mesg = "";
            string[] SN_mesg1 = new string[20];
            // The fields are rebuilt on each tick from sn_now. Only lengths 20 and 24 are decoded,
            // and any other length leaves labels 140, 141, 144 and 147 as they were.
            SN_mesg = sn_now;

            for (int i = 0; i < 20; i++) SN_mesg1[i] = "";

            try
            {
                if (SN_mesg.Length == 20)
                {
                    // Layout for 20 characters, given as start/length: 0/1, 1/2, 3/3, 6/2, 8/1,
                    // 9/1, 10/2, 12/2, 14/2 and 16/4. Field 3 is the code looked up below, and
                    // fields 6 to 8 form the time label.
                    SN_mesg1[0] = SN_mesg.Substring(0, 1);
                    SN_mesg1[1] = SN_mesg.Substring(1, 2);
                    SN_mesg1[2] = SN_mesg.Substring(3, 3);
                    SN_mesg1[3] = SN_mesg.Substring(6, 2);
                    SN_mesg1[4] = SN_mesg.Substring(8, 1);
                    SN_mesg1[5] = SN_mesg.Substring(9, 1);
                    SN_mesg1[6] = SN_mesg.Substring(10, 2);
                    SN_mesg1[7] = SN_mesg.Substring(12, 2);
                    SN_mesg1[8] = SN_mesg.Substring(14, 2);
                    SN_mesg1[9] = SN_mesg.Substring(16, 4);//制造厂商代码 

                    // Rows 1 to 384 of code_num are compared on their characters 1 and 2. A match
                    // puts the paired code_str text in field 10, and otherwise it holds "-". If an
                    // array is shorter or an entry is under three characters, the exception skips
                    // all label updates below.
                    for (int i = 1; i < 385; i++) //第0行不是数据
                    { 
                        if (SN_mesg1[3] == code_num[i].Substring(1, 2))
                        {
                            SN_mesg1[10] = code_str[i];
                            break;
                        }
                        else SN_mesg1[10] = "-";
                    }

                    // A first field of "1" fills in the company label, and any other value leaves
                    // only its prefix.
                    if (SN_mesg1[0] == "1") label144.Text = "Company:CYRIRA";
                    else label144.Text = "Company:";

                    // Only series 48 or 51 builds a product name. Field 2 under 100 loses its
                    // leading digit, so "050" gives "Product:48NPFC50" before field 10 is
                    // appended, while "120" stays whole. A non-numeric field 2 throws, and the
                    // remaining labels keep their old text.
                    if (SN_mesg1[1] == "48" || SN_mesg1[1] == "51")
                    {
                        if (Convert.ToInt16(SN_mesg1[2]) < 100)
                            label140.Text = "Product:" + SN_mesg1[1] + "NPFC" + SN_mesg1[2].Substring(1, 2) + SN_mesg1[10];
                        else
                            label140.Text = "Product:" + SN_mesg1[1] + "NPFC" + SN_mesg1[2] + SN_mesg1[10];
                    }
                    else
                    {
                        label140.Text = "Product:";
                    }
                    // The "20" prefix turns the two-digit year field into four digits ahead of the
                    // other two fields.
                    label141.Text = "Time:20" + SN_mesg1[6] + SN_mesg1[7] + SN_mesg1[8];
                    label147.Text = "Productor:" + SN_mesg1[9];
                }
            }
            catch { }

            try
            {
                if (SN_mesg.Length == 24)
                {
                    // Layout for 24 characters, given as start/length: 0/2, 2/1, 3/3, 6/3, 9/2,
                    // 11/4, 15/2, 17/2, 19/2 and 21/3. The company check reads the first two
                    // characters of field 5, and the time label prints fields 6 to 8 without a
                    // "20" prefix.
                    SN_mesg1[0] = SN_mesg.Substring(0, 2);
                    SN_mesg1[1] = SN_mesg.Substring(2, 1);
                    SN_mesg1[2] = SN_mesg.Substring(3, 3);
                    SN_mesg1[3] = SN_mesg.Substring(6, 3);
                    SN_mesg1[4] = SN_mesg.Substring(9, 2);
                    SN_mesg1[5] = SN_mesg.Substring(11, 4);
                    SN_mesg1[6] = SN_mesg.Substring(15, 2);
                    SN_mesg1[7] = SN_mesg.Substring(17, 2);
                    SN_mesg1[8] = SN_mesg.Substring(19, 2);
                    SN_mesg1[9] = SN_mesg.Substring(21, 3);//制造厂商代码

                    if (SN_mesg1[5].Substring(0, 2) == "ND") label144.Text = "Company:CYRIRA";
                    else label144.Text = "Company:";
                    if (SN_mesg1[2] == "048")
                    {
                        // Only field 2 equal to "048" builds a name. Field 3 under 100 loses its
                        // leading zero, so "080" gives "Product:48NPFC80", and no code_str text is
                        // appended in this layout.
                        if (Convert.ToInt16(SN_mesg1[3]) < 100) label140.Text = "Product:" + SN_mesg1[2].Substring(1, 2) + "NPFC" + SN_mesg1[3].Substring(1, 2);
                        else label140.Text = "Product:" + SN_mesg1[2].Substring(1, 2) + "NPFC" + SN_mesg1[3];
                    }
                    else
                    {
                        label140.Text = "Product:";
                    }
                    label141.Text = "Time:" + SN_mesg1[6] + SN_mesg1[7] + SN_mesg1[8];
                    label147.Text = "Productor:" + SN_mesg1[9];
                }
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// The handler body is empty, so ticks of this timer change nothing on the form.
        /// </summary>
        private void timer_english_Tick(object sender, EventArgs e)
        {
        }
        #endregion

    }
}
