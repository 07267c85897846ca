/*
 * Reads startup settings and two lookup tables from text files in the executable's folder. It then
 * builds two four-column ListViews of parameter rows and fills them from the cs_setall array. The
 * constructor sizes bhcs_list and gjcs_list from bh_n and g_n. It then calls button19_Click
 * directly, which maps cs_setall slots to row positions, picks English or Chinese text from
 * comboBox3 and greys the group header rows. The order matters: bh_n and g_n must be set before
 * the rows are added, and the rows must exist before button19_Click writes into them.
 * button19_Click can run again to redraw every row from the current array and comboBox3.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Security.AccessControl;
using System.Windows.Forms;
namespace dalrimex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The start: settings from set.txt, the passwords and codes files, the rows of both
        /// tables labelled by button19_Click. The port is opened by button88.
        /// </summary>
        public Form1()
        {
            // InitializeComponent has to run first, because it creates the combo boxes, lists and
            // tab pages that the following lines write into; before it runs those fields are null
            // and the first assignment would throw a NullReferenceException.
            InitializeComponent();
            // Files are read from Application.StartupPath, the folder of the executable, not the
            // current directory. A missing file throws FileNotFoundException and the form is never
            // constructed. set.txt must have at least three lines, or set[1] or set[2] throws
            // IndexOutOfRangeException. The lines are used as read, without trimming.
            string[] set = File.ReadAllLines(Path.Combine(Application.StartupPath, "set.txt"));
            // The first line goes into both comboBox5 and comboBox3; comboBox3 is the box
            // button19_Click tests, so this line sets the language of the tables at startup.
            comboBox5.Text = comboBox3.Text = set[0];
            // The second and third lines are copied into comboBox8 and comboBox4 unchanged; only
            // the first line is interpreted in this constructor.
            comboBox8.Text = set[1];
            comboBox4.Text = set[2];
            // yuyan_cn is 0 only when the trimmed first line is exactly "English" (== is an
            // ordinal, case-sensitive comparison); any other text gives 1. Example: " English "
            // trims to "English" and gives 0, while "english" or an empty line gives 1.
            yuyan_cn = comboBox3.Text.Trim() == "English" ? 0 : 1;
            // mima_str keeps every line of password.txt as read; an empty file gives an empty
            // array, and nothing here checks the content.
            mima_str = File.ReadAllLines(Path.Combine(Application.StartupPath, "password.txt"));
            string[] codes = File.ReadAllLines(Path.Combine(Application.StartupPath, "code.txt"));
            // Both arrays get a fixed 385 slots whatever the file length, and slot i of each comes
            // from the same line, so the two stay aligned by index.
            code_num = new string[385];
            code_str = new string[385];
            // The loop stops at whichever limit comes first. Example: a 400-line file fills all
            // 385 slots and ignores the last 15 lines; a 10-line file fills slots 0–9 and leaves
            // slots 10–384 null in both arrays.
            for (int i = 0; i < codes.Length && i < 385; i++)
            {
                // Split cuts at every comma, and only the first two fields are kept. Example: the
                // line "A,B,C" gives code_num "A" and code_str "B", and "C" is dropped, so any
                // text after a second comma is lost.
                string[] code = codes[i].Split(',');
                // A blank line splits into one empty field, so code_num gets "" rather than null
                // for every line that was read.
                code_num[i] = code[0];
                // A line without a comma has only one field, so code_str is set to "" instead of
                // indexing past the end of the split result.
                code_str[i] = code.Length > 1 ? code[1] : "";
            }
            // bh_n and g_n must be set before the two row loops and before button19_Click, because
            // both use them for row counts and offsets. With bh_n = 9, bhcs_list gets 47 + 9 = 56
            // rows, indices 0–55, and button19_Click's last protection row is 46 + bh_n = 55.
            bh_n = 9;
            // With g_n = 6, gjcs_list gets 42 + 6 = 48 rows, indices 0–47, and button19_Click's
            // last alarm row is 41 + g_n = 47.
            g_n = 6;
            // Each row is created with four empty cells, so SubItems[0] to SubItems[3] already
            // exist when button19_Click sets their text; a row with fewer cells would throw
            // ArgumentOutOfRangeException there. button19_Click only overwrites cells and never
            // adds rows.
            for (int i = 0; i < 47 + bh_n; i++) bhcs_list.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));
            for (int i = 0; i < 42 + g_n; i++) gjcs_list.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));
            // The handler ignores sender and e, so a direct call with this and EventArgs.Empty
            // labels the rows just as a click would. It must come after the rows are added and
            // after comboBox3 is set from set.txt, since it indexes the rows and reads comboBox3.
            button19_Click(this, EventArgs.Empty);
            // The timer is enabled last. If any file read or index above throws, the constructor
            // stops before this point and the timer is never started.
            timer_mm.Enabled = true;
        }

         /// <summary>
         /// Rewrites every cell of both lists from cs_setall. In a data row, column 0 is "N" when
         /// its slot equals 65535 and "Y" otherwise; column 1 is the label; column 2 is the slot
         /// formatted as F0, F2 or F3; column 3 is the unit. Header rows get only a column 1 label.
         /// comboBox3 is read again for each label, so changing comboBox3 and calling this again
         /// switches the language. Index 108 is read, so cs_setall must hold at least 109 entries.
         /// </summary>
         private void button19_Click(object sender, EventArgs e)
        {
            // The alarm table's header rows are 0, 7, 14, 21 and 37 + g_n. This method sets their
            // background on each call and never resets it, so repeated calls leave the same five
            // rows grey.
            gjcs_list.Items[0].BackColor = Color.LightGray;
            gjcs_list.Items[7].BackColor = Color.LightGray;
            gjcs_list.Items[14].BackColor = Color.LightGray;
            gjcs_list.Items[21].BackColor = Color.LightGray;
            // 37 + g_n moves with g_n; with g_n = 6 it is row 43, the OTHERS header that follows
            // the environment and MOS rows.
            gjcs_list.Items[37+g_n].BackColor = Color.LightGray;
            // The protection table's header rows are 0, 7, 16, 25 and 38 + bh_n; with bh_n = 9 the
            // last one is row 47.
            bhcs_list.Items[0].BackColor = Color.LightGray;
            bhcs_list.Items[7].BackColor = Color.LightGray;
            bhcs_list.Items[16].BackColor = Color.LightGray;
            bhcs_list.Items[25].BackColor = Color.LightGray;
            bhcs_list.Items[38 + bh_n].BackColor = Color.LightGray;
            //告警，保护参数赋值
            tabPage8.Text = comboBox3.Text.Trim() == "English" ? "Protect" : "保护参数";
            tabPage9.Text = comboBox3.Text.Trim() == "English" ? "Alarm" : "告警参数";
            // In the cell voltage group, rows 1–6 read cs_setall[1] to cs_setall[6], so in this
            // group the row number equals the slot number.
            bhcs_list.Items[0].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_Vol_Protect" : "单体电压保护";
            // 65535 marks a parameter as not set: exactly that value gives "N", and any other
            // value, 0 included, gives "Y". Column 2 still prints the number, so such a voltage
            // row shows "N" beside "65535.00".
            bhcs_list.Items[1].SubItems[0].Text = cs_setall[1] == 65535 ? "N" : "Y";
            bhcs_list.Items[1].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_OV_Start" : "单体过充保护";
            // F2 prints two decimals. Example: 4.2 becomes "4.20". ToString uses the current
            // culture, so on a system whose decimal separator is a comma the same value shows as
            // "4,20".
            bhcs_list.Items[1].SubItems[2].Text = cs_setall[1].ToString("F2");
            bhcs_list.Items[1].SubItems[3].Text = "V";
            bhcs_list.Items[2].SubItems[0].Text = cs_setall[2] == 65535 ? "N" : "Y";
            bhcs_list.Items[2].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_OV_Delay" : "单体过充保护延时";
            // Delay rows use F0, which prints no decimals. Example: 1000 shows as "1000", and a
            // fractional value would be rounded to a whole number.
            bhcs_list.Items[2].SubItems[2].Text = cs_setall[2].ToString("F0");
            bhcs_list.Items[2].SubItems[3].Text = "MS";
            bhcs_list.Items[3].SubItems[0].Text = cs_setall[3] == 65535 ? "N" : "Y";
            bhcs_list.Items[3].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_OV_Stop" : "单体过充保护恢复";
            bhcs_list.Items[3].SubItems[2].Text = cs_setall[3].ToString("F2");
            bhcs_list.Items[3].SubItems[3].Text = "V";
            bhcs_list.Items[4].SubItems[0].Text = cs_setall[4] == 65535 ? "N" : "Y";
            bhcs_list.Items[4].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_UV_Start" : "单体过放保护";
            bhcs_list.Items[4].SubItems[2].Text = cs_setall[4].ToString("F2");
            bhcs_list.Items[4].SubItems[3].Text = "V";
            bhcs_list.Items[5].SubItems[0].Text = cs_setall[5] == 65535 ? "N" : "Y";
            bhcs_list.Items[5].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_UV_Delay" : "单体过放保护延时";
            bhcs_list.Items[5].SubItems[2].Text = cs_setall[5].ToString("F0");
            bhcs_list.Items[5].SubItems[3].Text = "MS";
            bhcs_list.Items[6].SubItems[0].Text = cs_setall[6] == 65535 ? "N" : "Y";
            bhcs_list.Items[6].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_UV_Stop" : "单体过放保护恢复";
            bhcs_list.Items[6].SubItems[2].Text = cs_setall[6].ToString("F2");
            bhcs_list.Items[6].SubItems[3].Text = "V";
            // Header row 7 takes no slot, so the pack voltage rows 8–15 read slots 7–14, one less
            // than the row number. Example: row 8 reads cs_setall[7].
            bhcs_list.Items[7].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_Vol_Protect" : "总体电压保护";
            bhcs_list.Items[8].SubItems[0].Text = cs_setall[7] == 65535 ? "N" : "Y";
            bhcs_list.Items[8].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_OV_Start" : "总体过充保护";
            bhcs_list.Items[8].SubItems[2].Text = cs_setall[7].ToString("F2");
            bhcs_list.Items[8].SubItems[3].Text = "V";
            bhcs_list.Items[9].SubItems[0].Text = cs_setall[8] == 65535 ? "N" : "Y";
            bhcs_list.Items[9].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_OV_Delay" : "总体过充保护延时";
            bhcs_list.Items[9].SubItems[2].Text = cs_setall[8].ToString("F0");
            bhcs_list.Items[9].SubItems[3].Text = "MS";
            bhcs_list.Items[10].SubItems[0].Text = cs_setall[9] == 65535 ? "N" : "Y";
            bhcs_list.Items[10].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_OV_Stop" : "总体过充保护恢复";
            bhcs_list.Items[10].SubItems[2].Text = cs_setall[9].ToString("F2");
            bhcs_list.Items[10].SubItems[3].Text = "V";
            bhcs_list.Items[11].SubItems[0].Text = cs_setall[10] == 65535 ? "N" : "Y";
            bhcs_list.Items[11].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_UV_Start" : "总体过放保护";
            bhcs_list.Items[11].SubItems[2].Text = cs_setall[10].ToString("F2");
            bhcs_list.Items[11].SubItems[3].Text = "V";
            bhcs_list.Items[12].SubItems[0].Text = cs_setall[11] == 65535 ? "N" : "Y";
            bhcs_list.Items[12].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_UV_Delay" : "总体过放保护延时";
            bhcs_list.Items[12].SubItems[2].Text = cs_setall[11].ToString("F0");
            bhcs_list.Items[12].SubItems[3].Text = "MS";
            bhcs_list.Items[13].SubItems[0].Text = cs_setall[12] == 65535 ? "N" : "Y";
            bhcs_list.Items[13].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_UV_Stop" : "总体过放保护恢复";
            bhcs_list.Items[13].SubItems[2].Text = cs_setall[12].ToString("F2");
            bhcs_list.Items[13].SubItems[3].Text = "V";
            bhcs_list.Items[14].SubItems[0].Text = cs_setall[13] == 65535 ? "N" : "Y";
            // Rows 14 and 15 (slots 13 and 14) close the pack group. The alarm table has no
            // matching rows, which is why its next header sits at row 14 instead of 16.
            bhcs_list.Items[14].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Const_Pack_V" : "电池包截止电压";
            bhcs_list.Items[14].SubItems[2].Text = cs_setall[13].ToString("F2");
            bhcs_list.Items[14].SubItems[3].Text = "V";
            bhcs_list.Items[15].SubItems[0].Text = cs_setall[14] == 65535 ? "N" : "Y";
            bhcs_list.Items[15].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Const_Current" : "电池包截止电流";
            bhcs_list.Items[15].SubItems[2].Text = cs_setall[14].ToString("F0");
            bhcs_list.Items[15].SubItems[3].Text = "MA";
            // Current header row 16; rows 17–24 read slots 15–22, two less than the row number.
            // Currents use F2, so 10.25 shows as "10.25".
            bhcs_list.Items[16].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Current_Protect" : "电流保护";
            bhcs_list.Items[17].SubItems[0].Text = cs_setall[15] == 65535 ? "N" : "Y";
            bhcs_list.Items[17].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OC1_Start" : "充电过流保护1";
            bhcs_list.Items[17].SubItems[2].Text = cs_setall[15].ToString("F2");
            bhcs_list.Items[17].SubItems[3].Text = "A";
            bhcs_list.Items[18].SubItems[0].Text = cs_setall[16] == 65535 ? "N" : "Y";
            bhcs_list.Items[18].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OC1_Delay" : "充电过流保护1延时";
            bhcs_list.Items[18].SubItems[2].Text = cs_setall[16].ToString("F0");
            bhcs_list.Items[18].SubItems[3].Text = "MS";
            bhcs_list.Items[19].SubItems[0].Text = cs_setall[17] == 65535 ? "N" : "Y";
            bhcs_list.Items[19].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OC1_Start" : "放电过流保护1";
            bhcs_list.Items[19].SubItems[2].Text = cs_setall[17].ToString("F2");
            bhcs_list.Items[19].SubItems[3].Text = "A";
            bhcs_list.Items[20].SubItems[0].Text = cs_setall[18] == 65535 ? "N" : "Y";
            bhcs_list.Items[20].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OC1_Delay" : "放电过流保护1延时";
            bhcs_list.Items[20].SubItems[2].Text = cs_setall[18].ToString("F0");
            bhcs_list.Items[20].SubItems[3].Text = "MS";
            bhcs_list.Items[21].SubItems[0].Text = cs_setall[19] == 65535 ? "N" : "Y";
            bhcs_list.Items[21].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OC2_Start" : "充电过流保护2";
            bhcs_list.Items[21].SubItems[2].Text = cs_setall[19].ToString("F2");
            bhcs_list.Items[21].SubItems[3].Text = "A";
            bhcs_list.Items[22].SubItems[0].Text = cs_setall[20] == 65535 ? "N" : "Y";
            bhcs_list.Items[22].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OC2_Delay" : "充电过流保护2延时";
            bhcs_list.Items[22].SubItems[2].Text = cs_setall[20].ToString("F0");
            bhcs_list.Items[22].SubItems[3].Text = "MS";
            bhcs_list.Items[23].SubItems[0].Text = cs_setall[21] == 65535 ? "N" : "Y";
            bhcs_list.Items[23].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OC2_Start" : "放电过流保护2";
            bhcs_list.Items[23].SubItems[2].Text = cs_setall[21].ToString("F2");
            bhcs_list.Items[23].SubItems[3].Text = "A";
            bhcs_list.Items[24].SubItems[0].Text = cs_setall[22] == 65535 ? "N" : "Y";
            bhcs_list.Items[24].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OC2_Delay" : "放电过流保护2延时";
            bhcs_list.Items[24].SubItems[2].Text = cs_setall[22].ToString("F0");
            bhcs_list.Items[24].SubItems[3].Text = "MS";
            // Temperature header row 25; rows 26–37 read slots 23–34, three less than the row
            // number. Every value in this group uses F0.
            bhcs_list.Items[25].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Temperature_Protect" : "温度保护";
            bhcs_list.Items[26].SubItems[0].Text = cs_setall[23] == 65535 ? "N" : "Y";
            bhcs_list.Items[26].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OT_START" : "充电高温保护";
            bhcs_list.Items[26].SubItems[2].Text = cs_setall[23].ToString("F0");
            bhcs_list.Items[26].SubItems[3].Text = "℃";
            bhcs_list.Items[27].SubItems[0].Text = cs_setall[24] == 65535 ? "N" : "Y";
            bhcs_list.Items[27].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OT_Delay" : "充电高温保护延时";
            bhcs_list.Items[27].SubItems[2].Text = cs_setall[24].ToString("F0");
            bhcs_list.Items[27].SubItems[3].Text = "MS";
            bhcs_list.Items[28].SubItems[0].Text = cs_setall[25] == 65535 ? "N" : "Y";
            bhcs_list.Items[28].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OT_STOP" : "充电高温保护恢复";
            bhcs_list.Items[28].SubItems[2].Text = cs_setall[25].ToString("F0");
            bhcs_list.Items[28].SubItems[3].Text = "℃";
            bhcs_list.Items[29].SubItems[0].Text = cs_setall[26] == 65535 ? "N" : "Y";
            bhcs_list.Items[29].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OT_START" : "放电高温保护";
            bhcs_list.Items[29].SubItems[2].Text = cs_setall[26].ToString("F0");
            bhcs_list.Items[29].SubItems[3].Text = "℃";
            bhcs_list.Items[30].SubItems[0].Text = cs_setall[27] == 65535 ? "N" : "Y";
            bhcs_list.Items[30].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OT_Delay" : "放电高温保护延时";
            bhcs_list.Items[30].SubItems[2].Text = cs_setall[27].ToString("F0");
            bhcs_list.Items[30].SubItems[3].Text = "MS";
            bhcs_list.Items[31].SubItems[0].Text = cs_setall[28] == 65535 ? "N" : "Y";
            bhcs_list.Items[31].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OT_STOP" : "放电高温保护恢复";
            bhcs_list.Items[31].SubItems[2].Text = cs_setall[28].ToString("F0");
            bhcs_list.Items[31].SubItems[3].Text = "℃";
            bhcs_list.Items[32].SubItems[0].Text = cs_setall[29] == 65535 ? "N" : "Y";
            bhcs_list.Items[32].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_UT_START" : "充电低温保护";
            bhcs_list.Items[32].SubItems[2].Text = cs_setall[29].ToString("F0");
            bhcs_list.Items[32].SubItems[3].Text = "℃";
            bhcs_list.Items[33].SubItems[0].Text = cs_setall[30] == 65535 ? "N" : "Y";
            bhcs_list.Items[33].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_UT_Delay" : "充电低温保护延时";
            bhcs_list.Items[33].SubItems[2].Text = cs_setall[30].ToString("F0");
            bhcs_list.Items[33].SubItems[3].Text = "MS";
            bhcs_list.Items[34].SubItems[0].Text = cs_setall[31] == 65535 ? "N" : "Y";
            bhcs_list.Items[34].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_UT_STOP" : "充电低温保护恢复";
            bhcs_list.Items[34].SubItems[2].Text = cs_setall[31].ToString("F0");
            bhcs_list.Items[34].SubItems[3].Text = "℃";
            bhcs_list.Items[35].SubItems[0].Text = cs_setall[32] == 65535 ? "N" : "Y";
            bhcs_list.Items[35].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_UT_START" : "放电低温保护";
            bhcs_list.Items[35].SubItems[2].Text = cs_setall[32].ToString("F0");
            bhcs_list.Items[35].SubItems[3].Text = "℃";
            bhcs_list.Items[36].SubItems[0].Text = cs_setall[33] == 65535 ? "N" : "Y";
            bhcs_list.Items[36].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_UT_Delay" : "放电低温保护延时";
            bhcs_list.Items[36].SubItems[2].Text = cs_setall[33].ToString("F0");
            bhcs_list.Items[36].SubItems[3].Text = "MS";
            bhcs_list.Items[37].SubItems[0].Text = cs_setall[34] == 65535 ? "N" : "Y";
            bhcs_list.Items[37].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_UT_STOP" : "放电低温保护恢复";
            bhcs_list.Items[37].SubItems[2].Text = cs_setall[34].ToString("F0");
            bhcs_list.Items[37].SubItems[3].Text = "℃";
            // From row 38 the slot numbers jump: rows 38–46 read cs_setall[100] to cs_setall[108],
            // 62 more than the row number. These nine rows are hard-coded, while the OTHERS block
            // below moves with bh_n. The two only meet without gap or overlap when bh_n is 9,
            // which puts the header at row 47, directly after row 46.
            bhcs_list.Items[38].SubItems[0].Text = cs_setall[100] == 65535 ? "N" : "Y";
            bhcs_list.Items[38].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "MOS_OT_START" : "MOS高温保护";
            bhcs_list.Items[38].SubItems[2].Text = cs_setall[100].ToString("F0");
            bhcs_list.Items[38].SubItems[3].Text = "℃";
            bhcs_list.Items[39].SubItems[0].Text = cs_setall[101] == 65535 ? "N" : "Y";
            bhcs_list.Items[39].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "MOS_OT_Delay" : "MOS高温保护延时";
            bhcs_list.Items[39].SubItems[2].Text = cs_setall[101].ToString("F0");
            bhcs_list.Items[39].SubItems[3].Text = "MS";
            bhcs_list.Items[40].SubItems[0].Text = cs_setall[102] == 65535 ? "N" : "Y";
            bhcs_list.Items[40].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "MOS_OT_STOP" : "MOS高温保护恢复";
            bhcs_list.Items[40].SubItems[2].Text = cs_setall[102].ToString("F0");
            bhcs_list.Items[40].SubItems[3].Text = "℃";
            bhcs_list.Items[41].SubItems[0].Text = cs_setall[103] == 65535 ? "N" : "Y";
            bhcs_list.Items[41].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_OT_START" : "环境高温保护";
            bhcs_list.Items[41].SubItems[2].Text = cs_setall[103].ToString("F0");
            bhcs_list.Items[41].SubItems[3].Text = "℃";
            bhcs_list.Items[42].SubItems[0].Text = cs_setall[104] == 65535 ? "N" : "Y";
            bhcs_list.Items[42].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_OT_Delay" : "环境高温保护延时";
            bhcs_list.Items[42].SubItems[2].Text = cs_setall[104].ToString("F0");
            bhcs_list.Items[42].SubItems[3].Text = "MS";
            bhcs_list.Items[43].SubItems[0].Text = cs_setall[105] == 65535 ? "N" : "Y";
            bhcs_list.Items[43].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_OT_STOP" : "环境高温保护恢复";
            bhcs_list.Items[43].SubItems[2].Text = cs_setall[105].ToString("F0");
            bhcs_list.Items[43].SubItems[3].Text = "℃";
            bhcs_list.Items[44].SubItems[0].Text = cs_setall[106] == 65535 ? "N" : "Y";
            bhcs_list.Items[44].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_UT_START" : "环境低温保护";
            bhcs_list.Items[44].SubItems[2].Text = cs_setall[106].ToString("F0");
            bhcs_list.Items[44].SubItems[3].Text = "℃";
            bhcs_list.Items[45].SubItems[0].Text = cs_setall[107] == 65535 ? "N" : "Y";
            bhcs_list.Items[45].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_UT_Delay" : "环境低温保护延时";
            bhcs_list.Items[45].SubItems[2].Text = cs_setall[107].ToString("F0");
            bhcs_list.Items[45].SubItems[3].Text = "MS";
            bhcs_list.Items[46].SubItems[0].Text = cs_setall[108] == 65535 ? "N" : "Y";
            bhcs_list.Items[46].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_UT_STOP" : "环境低温保护恢复";
            bhcs_list.Items[46].SubItems[2].Text = cs_setall[108].ToString("F0");
            bhcs_list.Items[46].SubItems[3].Text = "℃";
            // OTHERS header at 38 + bh_n = 47, the same row greyed at the start of the method.
            bhcs_list.Items[38 + bh_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "OTHERS" : "其他项目";
            // OTHERS rows 48–55 (39 + bh_n to 46 + bh_n) read slots 35–42, 13 less than the row
            // number. Example: row 48 reads cs_setall[35].
            bhcs_list.Items[39 + bh_n].SubItems[0].Text = cs_setall[35] == 65535 ? "N" : "Y";
            bhcs_list.Items[39 + bh_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Balance_Start_Vol" : "均衡开启电压";
            // F3 prints three decimals. Example: 3.4 shows as "3.400". In this table only slots 35
            // and 37 use it.
            bhcs_list.Items[39 + bh_n].SubItems[2].Text = cs_setall[35].ToString("F3");
            bhcs_list.Items[39 + bh_n].SubItems[3].Text = "V";
            bhcs_list.Items[40 + bh_n].SubItems[0].Text = cs_setall[36] == 65535 ? "N" : "Y";
            bhcs_list.Items[40 + bh_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Balance_Start_Diff" : "均衡开启压差";
            bhcs_list.Items[40 + bh_n].SubItems[2].Text = cs_setall[36].ToString("F0");
            bhcs_list.Items[40 + bh_n].SubItems[3].Text = "MV";
            bhcs_list.Items[41 + bh_n].SubItems[0].Text = cs_setall[37] == 65535 ? "N" : "Y";
            bhcs_list.Items[41 + bh_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Sleep_Cell_Vol" : "单体休眠电压";
            bhcs_list.Items[41 + bh_n].SubItems[2].Text = cs_setall[37].ToString("F3");
            bhcs_list.Items[41 + bh_n].SubItems[3].Text = "V";
            bhcs_list.Items[42 + bh_n].SubItems[0].Text = cs_setall[38] == 65535 ? "N" : "Y";
            // This row's unit is the lower-case text "us", and it is the only row in either table
            // that uses it.
            bhcs_list.Items[42 + bh_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Shorts_Delay" : "短路延时";
            bhcs_list.Items[42 + bh_n].SubItems[2].Text = cs_setall[38].ToString("F0");
            bhcs_list.Items[42 + bh_n].SubItems[3].Text = "us";
            bhcs_list.Items[43 + bh_n].SubItems[0].Text = cs_setall[39] == 65535 ? "N" : "Y";
            bhcs_list.Items[43 + bh_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Standby_Time" : "待机时间";
            bhcs_list.Items[43 + bh_n].SubItems[2].Text = cs_setall[39].ToString("F0");
            bhcs_list.Items[43 + bh_n].SubItems[3].Text = "Min";
            bhcs_list.Items[44 + bh_n].SubItems[0].Text = cs_setall[40] == 65535 ? "N" : "Y";
            bhcs_list.Items[44 + bh_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "UV_OFF_Time" : "欠压OFF间隔";
            bhcs_list.Items[44 + bh_n].SubItems[2].Text = cs_setall[40].ToString("F0");
            bhcs_list.Items[44 + bh_n].SubItems[3].Text = "Sec";
            bhcs_list.Items[45 + bh_n].SubItems[0].Text = cs_setall[41] == 65535 ? "N" : "Y";
            bhcs_list.Items[45 + bh_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "LC_Style" : "限流模式[0不使能]";
            bhcs_list.Items[45 + bh_n].SubItems[2].Text = cs_setall[41].ToString("F0");
            bhcs_list.Items[45 + bh_n].SubItems[3].Text = "N";
            bhcs_list.Items[46 + bh_n].SubItems[0].Text = cs_setall[42] == 65535 ? "N" : "Y";
            bhcs_list.Items[46 + bh_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Sleep Time" : "休眠时间";
            // Row 46 + bh_n = 55 is the last of the 56 rows the constructor created for this list.
            bhcs_list.Items[46 + bh_n].SubItems[2].Text = cs_setall[42].ToString("F0");
            bhcs_list.Items[46 + bh_n].SubItems[3].Text = "Min";

            // Alarm cell voltage rows 1–6 read slots 51–56, 50 more than the row number. This
            // method never reads cs_setall slots 43–50.
            gjcs_list.Items[0].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_Vol_Alarm" : "单体电压告警";
            gjcs_list.Items[1].SubItems[0].Text = cs_setall[51] == 65535 ? "N" : "Y";
            gjcs_list.Items[1].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_OV_Start" : "单体过充告警";
            gjcs_list.Items[1].SubItems[2].Text = cs_setall[51].ToString("F2");
            gjcs_list.Items[1].SubItems[3].Text = "V";
            gjcs_list.Items[2].SubItems[0].Text = cs_setall[52] == 65535 ? "N" : "Y";
            gjcs_list.Items[2].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_OV_Delay" : "单体过充告警延时";
            gjcs_list.Items[2].SubItems[2].Text = cs_setall[52].ToString("F0");
            gjcs_list.Items[2].SubItems[3].Text = "MS";
            gjcs_list.Items[3].SubItems[0].Text = cs_setall[53] == 65535 ? "N" : "Y";
            gjcs_list.Items[3].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_OV_Stop" : "单体过充告警恢复";
            gjcs_list.Items[3].SubItems[2].Text = cs_setall[53].ToString("F2");
            gjcs_list.Items[3].SubItems[3].Text = "V";
            gjcs_list.Items[4].SubItems[0].Text = cs_setall[54] == 65535 ? "N" : "Y";
            gjcs_list.Items[4].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_UV_Start" : "单体过放告警";
            gjcs_list.Items[4].SubItems[2].Text = cs_setall[54].ToString("F2");
            gjcs_list.Items[4].SubItems[3].Text = "V";
            gjcs_list.Items[5].SubItems[0].Text = cs_setall[55] == 65535 ? "N" : "Y";
            gjcs_list.Items[5].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_UV_Delay" : "单体过放告警延时";
            gjcs_list.Items[5].SubItems[2].Text = cs_setall[55].ToString("F0");
            gjcs_list.Items[5].SubItems[3].Text = "MS";
            gjcs_list.Items[6].SubItems[0].Text = cs_setall[56] == 65535 ? "N" : "Y";
            gjcs_list.Items[6].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CELL_UV_Stop" : "单体过放告警恢复";
            gjcs_list.Items[6].SubItems[2].Text = cs_setall[56].ToString("F2");
            gjcs_list.Items[6].SubItems[3].Text = "V";
            // Alarm pack voltage header row 7; rows 8–13 read slots 57–62, 49 more than the row
            // number. The group has six rows, not eight as in the protection table.
            gjcs_list.Items[7].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_Vol_Alarm" : "总体电压告警";
            gjcs_list.Items[8].SubItems[0].Text = cs_setall[57] == 65535 ? "N" : "Y";
            gjcs_list.Items[8].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_OV_Start" : "总体过充告警";
            gjcs_list.Items[8].SubItems[2].Text = cs_setall[57].ToString("F2");
            gjcs_list.Items[8].SubItems[3].Text = "V";
            gjcs_list.Items[9].SubItems[0].Text = cs_setall[58] == 65535 ? "N" : "Y";
            gjcs_list.Items[9].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_OV_Delay" : "总体过充告警延时";
            gjcs_list.Items[9].SubItems[2].Text = cs_setall[58].ToString("F0");
            gjcs_list.Items[9].SubItems[3].Text = "MS";
            gjcs_list.Items[10].SubItems[0].Text = cs_setall[59] == 65535 ? "N" : "Y";
            gjcs_list.Items[10].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_OV_Stop" : "总体过充告警恢复";
            gjcs_list.Items[10].SubItems[2].Text = cs_setall[59].ToString("F2");
            gjcs_list.Items[10].SubItems[3].Text = "V";
            gjcs_list.Items[11].SubItems[0].Text = cs_setall[60] == 65535 ? "N" : "Y";
            gjcs_list.Items[11].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_UV_Start" : "总体过放告警";
            gjcs_list.Items[11].SubItems[2].Text = cs_setall[60].ToString("F2");
            gjcs_list.Items[11].SubItems[3].Text = "V";
            gjcs_list.Items[12].SubItems[0].Text = cs_setall[61] == 65535 ? "N" : "Y";
            gjcs_list.Items[12].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_UV_Delay" : "总体过放告警延时";
            gjcs_list.Items[12].SubItems[2].Text = cs_setall[61].ToString("F0");
            gjcs_list.Items[12].SubItems[3].Text = "MS";
            gjcs_list.Items[13].SubItems[0].Text = cs_setall[62] == 65535 ? "N" : "Y";
            gjcs_list.Items[13].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "PACK_UV_Stop" : "总体过放告警恢复";
            gjcs_list.Items[13].SubItems[2].Text = cs_setall[62].ToString("F2");
            gjcs_list.Items[13].SubItems[3].Text = "V";
            // Current alarm header row 14; rows 15–20 read slots 63–68, 48 more than the row
            // number. These currents use F0, while protection currents use F2. Example: 10.25
            // shows as "10" here but as "10.25" in the protection table.
            gjcs_list.Items[14].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Current_Alarm" : "电流告警";
            gjcs_list.Items[15].SubItems[0].Text = cs_setall[63] == 65535 ? "N" : "Y";
            gjcs_list.Items[15].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OC_Start" : "充电过流告警";
            gjcs_list.Items[15].SubItems[2].Text = cs_setall[63].ToString("F0");
            gjcs_list.Items[15].SubItems[3].Text = "A";
            gjcs_list.Items[16].SubItems[0].Text = cs_setall[64] == 65535 ? "N" : "Y";
            gjcs_list.Items[16].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OC_Delay" : "充电过流告警延时";
            gjcs_list.Items[16].SubItems[2].Text = cs_setall[64].ToString("F0");
            gjcs_list.Items[16].SubItems[3].Text = "MS";
            gjcs_list.Items[17].SubItems[0].Text = cs_setall[65] == 65535 ? "N" : "Y";
            gjcs_list.Items[17].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OC_Stop" : "充电过流告警恢复";
            gjcs_list.Items[17].SubItems[2].Text = cs_setall[65].ToString("F0");
            gjcs_list.Items[17].SubItems[3].Text = "A";
            gjcs_list.Items[18].SubItems[0].Text = cs_setall[66] == 65535 ? "N" : "Y";
            gjcs_list.Items[18].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OC_Start" : "放电过流告警";
            gjcs_list.Items[18].SubItems[2].Text = cs_setall[66].ToString("F0");
            gjcs_list.Items[18].SubItems[3].Text = "A";
            gjcs_list.Items[19].SubItems[0].Text = cs_setall[67] == 65535 ? "N" : "Y";
            gjcs_list.Items[19].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OC_Delay" : "放电过流告警延时";
            gjcs_list.Items[19].SubItems[2].Text = cs_setall[67].ToString("F0");
            gjcs_list.Items[19].SubItems[3].Text = "MS";
            gjcs_list.Items[20].SubItems[0].Text = cs_setall[68] == 65535 ? "N" : "Y";
            gjcs_list.Items[20].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DISC_OC_Stop" : "放电过流告警恢复";
            gjcs_list.Items[20].SubItems[2].Text = cs_setall[68].ToString("F0");
            gjcs_list.Items[20].SubItems[3].Text = "A";
            // Temperature alarm header row 21; rows 22–27 read slots 69–74, 47 more than the row
            // number, and cover only the six CHG rows.
            gjcs_list.Items[21].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Temperature_Alarm" : "温度告警";
            gjcs_list.Items[22].SubItems[0].Text = cs_setall[69] == 65535 ? "N" : "Y";
            gjcs_list.Items[22].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OT_START" : "充电高温告警";
            gjcs_list.Items[22].SubItems[2].Text = cs_setall[69].ToString("F0");
            gjcs_list.Items[22].SubItems[3].Text = "℃";
            gjcs_list.Items[23].SubItems[0].Text = cs_setall[70] == 65535 ? "N" : "Y";
            gjcs_list.Items[23].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OT_Delay" : "充电高温告警延时";
            gjcs_list.Items[23].SubItems[2].Text = cs_setall[70].ToString("F0");
            gjcs_list.Items[23].SubItems[3].Text = "MS";
            gjcs_list.Items[24].SubItems[0].Text = cs_setall[71] == 65535 ? "N" : "Y";
            gjcs_list.Items[24].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_OT_STOP" : "充电高温告警恢复";
            gjcs_list.Items[24].SubItems[2].Text = cs_setall[71].ToString("F0");
            gjcs_list.Items[24].SubItems[3].Text = "℃";
            gjcs_list.Items[25].SubItems[0].Text = cs_setall[72] == 65535 ? "N" : "Y";
            gjcs_list.Items[25].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_UT_START" : "充电低温告警";
            gjcs_list.Items[25].SubItems[2].Text = cs_setall[72].ToString("F0");
            gjcs_list.Items[25].SubItems[3].Text = "℃";
            gjcs_list.Items[26].SubItems[0].Text = cs_setall[73] == 65535 ? "N" : "Y";
            gjcs_list.Items[26].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_UT_Delay" : "充电低温告警延时";
            gjcs_list.Items[26].SubItems[2].Text = cs_setall[73].ToString("F0");
            gjcs_list.Items[26].SubItems[3].Text = "MS";
            gjcs_list.Items[27].SubItems[0].Text = cs_setall[74] == 65535 ? "N" : "Y";
            gjcs_list.Items[27].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "CHG_UT_STOP" : "充电低温告警恢复";
            gjcs_list.Items[27].SubItems[2].Text = cs_setall[74].ToString("F0");
            gjcs_list.Items[27].SubItems[3].Text = "℃";
            // Rows 22 + g_n to 27 + g_n, which are rows 28–33 with g_n = 6, read slots 90–95 and
            // follow row 27 directly. The hard-coded rows 22–27 and these offset rows only meet
            // without gap or overlap when g_n is 6. Unlike all other rows, these six replace their
            // unit with the not-supported text when the slot holds 65535.
            gjcs_list.Items[22 + g_n].SubItems[0].Text = cs_setall[90] == 65535 ? "N" : "Y";
            gjcs_list.Items[22 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DSG_OT_START" : "放电高温告警";
            gjcs_list.Items[22 + g_n].SubItems[2].Text = cs_setall[90].ToString("F0");
            // For a slot holding 65535, the row shows "N", the number 65535 and the not-supported
            // text. Any value below 65535 keeps the °C unit.
            if (cs_setall[90]<65535) gjcs_list.Items[22 + g_n].SubItems[3].Text = "℃";
            else gjcs_list.Items[22 + g_n].SubItems[3].Text = comboBox3.Text.Trim() == "English" ? "Not" : "不支持";
            gjcs_list.Items[23 + g_n].SubItems[0].Text = cs_setall[91] == 65535 ? "N" : "Y";
            gjcs_list.Items[23 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DSG_OT_Delay" : "放电高温告警延时";
            gjcs_list.Items[23 + g_n].SubItems[2].Text = cs_setall[91].ToString("F0");
            // The delay row follows the same rule, but keeps "MS" as its unit when the value is
            // below 65535.
            if (cs_setall[91] < 65535) gjcs_list.Items[23 + g_n].SubItems[3].Text = "MS";
            else gjcs_list.Items[23 + g_n].SubItems[3].Text = comboBox3.Text.Trim() == "English" ? "Not" : "不支持";
            gjcs_list.Items[24 + g_n].SubItems[0].Text = cs_setall[92] == 65535 ? "N" : "Y";
            gjcs_list.Items[24 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DSG_OT_STOP" : "放电高温告警恢复";
            gjcs_list.Items[24 + g_n].SubItems[2].Text = cs_setall[92].ToString("F0");
            if (cs_setall[92] < 65535) gjcs_list.Items[24 + g_n].SubItems[3].Text = "℃";
            else gjcs_list.Items[24 + g_n].SubItems[3].Text = comboBox3.Text.Trim() == "English" ? "Not" : "不支持";
            gjcs_list.Items[25 + g_n].SubItems[0].Text = cs_setall[93] == 65535 ? "N" : "Y";
            gjcs_list.Items[25 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DSG_UT_START" : "放电低温告警";
            gjcs_list.Items[25 + g_n].SubItems[2].Text = cs_setall[93].ToString("F0");
            if (cs_setall[93] < 65535) gjcs_list.Items[25 + g_n].SubItems[3].Text = "℃";
            else gjcs_list.Items[25 + g_n].SubItems[3].Text = comboBox3.Text.Trim() == "English" ? "Not" : "不支持";
            gjcs_list.Items[26 + g_n].SubItems[0].Text = cs_setall[94] == 65535 ? "N" : "Y";
            gjcs_list.Items[26 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DSG_UT_Delay" : "放电低温告警延时";
            gjcs_list.Items[26 + g_n].SubItems[2].Text = cs_setall[94].ToString("F0");
            if (cs_setall[94] < 65535) gjcs_list.Items[26 + g_n].SubItems[3].Text = "MS";
            else gjcs_list.Items[26 + g_n].SubItems[3].Text = comboBox3.Text.Trim() == "English" ? "Not" : "不支持";
            gjcs_list.Items[27 + g_n].SubItems[0].Text = cs_setall[95] == 65535 ? "N" : "Y";
            gjcs_list.Items[27 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "DSG_UT_STOP" : "放电低温告警恢复";
            gjcs_list.Items[27 + g_n].SubItems[2].Text = cs_setall[95].ToString("F0");
            if (cs_setall[95] < 65535) gjcs_list.Items[27 + g_n].SubItems[3].Text = "℃";
            else gjcs_list.Items[27 + g_n].SubItems[3].Text = comboBox3.Text.Trim() == "English" ? "Not" : "不支持";

            // Environment alarm rows 28 + g_n to 33 + g_n (rows 34–39) read slots 75–80, 41 more
            // than the row number. The slot order returns to 75 after the 90–95 rows, so from row
            // 28 on slot order no longer follows row order. Slots 88, 89 and 96–99 are not read by
            // this method.
            gjcs_list.Items[28 + g_n].SubItems[0].Text = cs_setall[75] == 65535 ? "N" : "Y";
            gjcs_list.Items[28 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_OT_START" : "环境高温告警";
            gjcs_list.Items[28 + g_n].SubItems[2].Text = cs_setall[75].ToString("F0");
            gjcs_list.Items[28 + g_n].SubItems[3].Text = "℃";
            gjcs_list.Items[29 + g_n].SubItems[0].Text = cs_setall[76] == 65535 ? "N" : "Y";
            gjcs_list.Items[29 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_OT_Delay" : "环境高温告警延时";
            gjcs_list.Items[29 + g_n].SubItems[2].Text = cs_setall[76].ToString("F0");
            gjcs_list.Items[29 + g_n].SubItems[3].Text = "MS";
            gjcs_list.Items[30 + g_n].SubItems[0].Text = cs_setall[77] == 65535 ? "N" : "Y";
            gjcs_list.Items[30 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_OT_STOP" : "环境高温告警恢复";
            gjcs_list.Items[30 + g_n].SubItems[2].Text = cs_setall[77].ToString("F0");
            gjcs_list.Items[30 + g_n].SubItems[3].Text = "℃";
            gjcs_list.Items[31 + g_n].SubItems[0].Text = cs_setall[78] == 65535 ? "N" : "Y";
            gjcs_list.Items[31 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_UT_START" : "环境低温告警";
            gjcs_list.Items[31 + g_n].SubItems[2].Text = cs_setall[78].ToString("F0");
            gjcs_list.Items[31 + g_n].SubItems[3].Text = "℃";
            gjcs_list.Items[32 + g_n].SubItems[0].Text = cs_setall[79] == 65535 ? "N" : "Y";
            gjcs_list.Items[32 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_UT_Delay" : "环境低温告警延时";
            gjcs_list.Items[32 + g_n].SubItems[2].Text = cs_setall[79].ToString("F0");
            gjcs_list.Items[32 + g_n].SubItems[3].Text = "MS";
            gjcs_list.Items[33 + g_n].SubItems[0].Text = cs_setall[80] == 65535 ? "N" : "Y";
            gjcs_list.Items[33 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "ENV_UT_STOP" : "环境低温告警恢复";
            gjcs_list.Items[33 + g_n].SubItems[2].Text = cs_setall[80].ToString("F0");
            gjcs_list.Items[33 + g_n].SubItems[3].Text = "℃";
            // MOS alarm rows 34 + g_n to 36 + g_n (rows 40–42) continue the same offset and read
            // slots 81–83.
            gjcs_list.Items[34 + g_n].SubItems[0].Text = cs_setall[81] == 65535 ? "N" : "Y";
            gjcs_list.Items[34 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "MOS_OT_START" : "MOS高温告警";
            gjcs_list.Items[34 + g_n].SubItems[2].Text = cs_setall[81].ToString("F0");
            gjcs_list.Items[34 + g_n].SubItems[3].Text = "℃";
            gjcs_list.Items[35 + g_n].SubItems[0].Text = cs_setall[82] == 65535 ? "N" : "Y";
            gjcs_list.Items[35 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "MOS_OT_Delay" : "MOS高温告警延时";
            gjcs_list.Items[35 + g_n].SubItems[2].Text = cs_setall[82].ToString("F0");
            gjcs_list.Items[35 + g_n].SubItems[3].Text = "MS";
            gjcs_list.Items[36 + g_n].SubItems[0].Text = cs_setall[83] == 65535 ? "N" : "Y";
            gjcs_list.Items[36 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "MOS_OT_STOP" : "MOS高温告警恢复";
            gjcs_list.Items[36 + g_n].SubItems[2].Text = cs_setall[83].ToString("F0");
            gjcs_list.Items[36 + g_n].SubItems[3].Text = "℃";
            // OTHERS alarm header at 37 + g_n = 43, greyed at the start of the method.
            gjcs_list.Items[37 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "OTHERS" : "其他项目";
            // Alarm OTHERS rows 44–47 read slots 84–87, 40 more than the row number. The two
            // capacity rows use "%" and the two voltage-difference rows use "MV", all formatted
            // with F0.
            gjcs_list.Items[38 + g_n].SubItems[0].Text = cs_setall[84] == 65535 ? "N" : "Y";
            gjcs_list.Items[38 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Capacity_Low_Start" : "容量过低开启";
            gjcs_list.Items[38 + g_n].SubItems[2].Text = cs_setall[84].ToString("F0");
            gjcs_list.Items[38 + g_n].SubItems[3].Text = "%";
            gjcs_list.Items[39 + g_n].SubItems[0].Text = cs_setall[85] == 65535 ? "N" : "Y";
            gjcs_list.Items[39 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Capacity_Low_Stop" : "容量过低停止";
            gjcs_list.Items[39 + g_n].SubItems[2].Text = cs_setall[85].ToString("F0");
            gjcs_list.Items[39 + g_n].SubItems[3].Text = "%";
            gjcs_list.Items[40 + g_n].SubItems[0].Text = cs_setall[86] == 65535 ? "N" : "Y";
            gjcs_list.Items[40 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Vol_Diff_Start" : "压差过大开启";
            gjcs_list.Items[40 + g_n].SubItems[2].Text = cs_setall[86].ToString("F0");
            gjcs_list.Items[40 + g_n].SubItems[3].Text = "MV";
            // Row 41 + g_n = 47 is the last of the 48 rows the constructor created for this list,
            // and slot 87 is the last alarm slot written.
            gjcs_list.Items[41 + g_n].SubItems[0].Text = cs_setall[87] == 65535 ? "N" : "Y";
            gjcs_list.Items[41 + g_n].SubItems[1].Text = comboBox3.Text.Trim() == "English" ? "Vol_Diff_Stop" : "压差过大停止";
            gjcs_list.Items[41 + g_n].SubItems[2].Text = cs_setall[87].ToString("F0");
            gjcs_list.Items[41 + g_n].SubItems[3].Text = "MV";
        }
    }
}
