/*
 * On each tick of timer_bccs, copies the trimmed text of textBox49 into the third column
 * (SubItems[2]) of one ListView row, picking the row whose second column (SubItems[1]) equals
 * label52's text. Two independent blocks do this: one for bhcs_list when baoh_set is 1, and one
 * for gjcs_list when gaoj_set is 1. Both can write in the same tick. Only the gjcs_list block also
 * records a running number for the matched row, in writegjcs_flog2. The rows searched are fixed
 * indices plus the offsets bh_n and g_n, whose values are read at tick time.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using Microsoft.Win32;
using System.Threading;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Data.OleDb;
using Microsoft.Win32.SafeHandles;
using System.Media;

using System.Security.Cryptography;
using Timer = System.Windows.Forms.Timer;
using System.Management;


namespace dalrimex
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region timer_bccs_Tick

        /// <summary>
        /// Nothing here stops the timer or resets baoh_set, gaoj_set, label52 or textBox49. While a
        /// flag stays 1, every tick writes the current box text again, so the target cell keeps
        /// following whatever is typed. The row is found by its column-1 text rather than by a
        /// stored index, so changing that text in a row changes which row is written. sender and e
        /// are not used. If neither flag is exactly 1, the tick does nothing.
        /// </summary>
        private void timer_bccs_Tick(object sender, EventArgs e)
        {

            // This is an else-if chain, so only the first matching arm runs; if two rows share the
            // label text, the one tested earlier wins. The fixed arms test rows 1 to 46 but not
            // row 0 or rows 7, 16 and 25. The offset arms then test the eight rows from 39+bh_n to
            // 46+bh_n. For example, bh_n = 8 tests rows 47 to 54 after row 46. With bh_n = 0,
            // those eight arms repeat rows 39 to 46, which were already tested, so they can never
            // match.
            if (baoh_set == 1)
            {
                // The comparison is exact, case-sensitive string equality, and label52.Text is
                // used untrimmed while the written value is trimmed, e.g. " 12 " typed in
                // textBox49 is stored as "12". Indices are read only as the chain reaches them, so
                // when no earlier row matches, bhcs_list must hold at least 47+bh_n rows. The
                // ListView.Items indexer throws ArgumentOutOfRangeException for an index past the
                // end. No flag is set for bhcs_list, unlike the gjcs_list block below.
                if (label52.Text == bhcs_list.Items[1].SubItems[1].Text) { bhcs_list.Items[1].SubItems[2].Text = textBox49.Text.Trim(); }

                else if (label52.Text == bhcs_list.Items[2].SubItems[1].Text) { bhcs_list.Items[2].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[3].SubItems[1].Text) { bhcs_list.Items[3].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[4].SubItems[1].Text) { bhcs_list.Items[4].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[5].SubItems[1].Text) { bhcs_list.Items[5].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[6].SubItems[1].Text) { bhcs_list.Items[6].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[8].SubItems[1].Text) { bhcs_list.Items[8].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[9].SubItems[1].Text) { bhcs_list.Items[9].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[10].SubItems[1].Text) { bhcs_list.Items[10].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[11].SubItems[1].Text) { bhcs_list.Items[11].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[12].SubItems[1].Text) { bhcs_list.Items[12].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[13].SubItems[1].Text) { bhcs_list.Items[13].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[14].SubItems[1].Text) { bhcs_list.Items[14].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[15].SubItems[1].Text) { bhcs_list.Items[15].SubItems[2].Text = textBox49.Text.Trim(); }

                else if (label52.Text == bhcs_list.Items[17].SubItems[1].Text) { bhcs_list.Items[17].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[18].SubItems[1].Text) { bhcs_list.Items[18].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[19].SubItems[1].Text) { bhcs_list.Items[19].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[20].SubItems[1].Text) { bhcs_list.Items[20].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[21].SubItems[1].Text) { bhcs_list.Items[21].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[22].SubItems[1].Text) { bhcs_list.Items[22].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[23].SubItems[1].Text) { bhcs_list.Items[23].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[24].SubItems[1].Text) { bhcs_list.Items[24].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[26].SubItems[1].Text) { bhcs_list.Items[26].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[27].SubItems[1].Text) { bhcs_list.Items[27].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[28].SubItems[1].Text) { bhcs_list.Items[28].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[29].SubItems[1].Text) { bhcs_list.Items[29].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[30].SubItems[1].Text) { bhcs_list.Items[30].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[31].SubItems[1].Text) { bhcs_list.Items[31].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[32].SubItems[1].Text) { bhcs_list.Items[32].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[33].SubItems[1].Text) { bhcs_list.Items[33].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[34].SubItems[1].Text) { bhcs_list.Items[34].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[35].SubItems[1].Text) { bhcs_list.Items[35].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[36].SubItems[1].Text) { bhcs_list.Items[36].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[37].SubItems[1].Text) { bhcs_list.Items[37].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[38].SubItems[1].Text) { bhcs_list.Items[38].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[39].SubItems[1].Text) { bhcs_list.Items[39].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[40].SubItems[1].Text) { bhcs_list.Items[40].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[41].SubItems[1].Text) { bhcs_list.Items[41].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[42].SubItems[1].Text) { bhcs_list.Items[42].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[43].SubItems[1].Text) { bhcs_list.Items[43].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[44].SubItems[1].Text) { bhcs_list.Items[44].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[45].SubItems[1].Text) { bhcs_list.Items[45].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[46].SubItems[1].Text) { bhcs_list.Items[46].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[38 + bh_n + 1].SubItems[1].Text) { bhcs_list.Items[38 + bh_n + 1].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[39 + bh_n + 1].SubItems[1].Text) { bhcs_list.Items[39 + bh_n + 1].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[40 + bh_n + 1].SubItems[1].Text) { bhcs_list.Items[40 + bh_n + 1].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[41 + bh_n + 1].SubItems[1].Text) { bhcs_list.Items[41 + bh_n + 1].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[42 + bh_n + 1].SubItems[1].Text) { bhcs_list.Items[42 + bh_n + 1].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[43 + bh_n + 1].SubItems[1].Text) { bhcs_list.Items[43 + bh_n + 1].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[44 + bh_n + 1].SubItems[1].Text) { bhcs_list.Items[44 + bh_n + 1].SubItems[2].Text = textBox49.Text.Trim(); }
                else if (label52.Text == bhcs_list.Items[45 + bh_n + 1].SubItems[1].Text) { bhcs_list.Items[45 + bh_n + 1].SubItems[2].Text = textBox49.Text.Trim(); }

            }
            // This runs after the bhcs_list block and does not depend on it. The fixed arms test
            // rows 1–6, 8–13, 15–20 and 22–27, leaving out rows 0, 7, 14 and 21. The offset arms
            // then test rows 22+g_n to 36+g_n and 38+g_n to 41+g_n, leaving out 37+g_n. For
            // example, g_n = 10 tests rows 32 to 46 and 48 to 51 after row 27. The same index rule
            // applies as above: when no earlier row matches, gjcs_list needs at least 42+g_n rows.
            if (gaoj_set == 1)
            {
                // writegjcs_flog2 gets the matched row's position counted without the left-out
                // rows. It is row minus 0 for rows 1–6, minus 1 for 8–13, minus 2 for 15–20, minus
                // 3 for 22–27 and for 22+g_n to 36+g_n, and minus 4 for 38+g_n to 41+g_n. Example:
                // row 10 gives 9; with g_n = 10, row 40 (30+g_n) gives 37 and row 48 (38+g_n)
                // gives 44. For g_n of 0 or more, fixed and offset arms can only overlap in rows
                // 22–27, where both give row minus 3. If no row matches, writegjcs_flog2 keeps its
                // previous value.
                if (label52.Text == gjcs_list.Items[1].SubItems[1].Text) { gjcs_list.Items[1].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 1; }

                else if (label52.Text == gjcs_list.Items[2].SubItems[1].Text) { gjcs_list.Items[2].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 2; }
                else if (label52.Text == gjcs_list.Items[3].SubItems[1].Text) { gjcs_list.Items[3].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 3; }
                else if (label52.Text == gjcs_list.Items[4].SubItems[1].Text) { gjcs_list.Items[4].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 4; }
                else if (label52.Text == gjcs_list.Items[5].SubItems[1].Text) { gjcs_list.Items[5].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 5; }
                else if (label52.Text == gjcs_list.Items[6].SubItems[1].Text) { gjcs_list.Items[6].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 6; }
                else if (label52.Text == gjcs_list.Items[8].SubItems[1].Text) { gjcs_list.Items[8].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 7; }
                else if (label52.Text == gjcs_list.Items[9].SubItems[1].Text) { gjcs_list.Items[9].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 8; }
                else if (label52.Text == gjcs_list.Items[10].SubItems[1].Text) { gjcs_list.Items[10].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 9; }
                else if (label52.Text == gjcs_list.Items[11].SubItems[1].Text) { gjcs_list.Items[11].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 10; }
                else if (label52.Text == gjcs_list.Items[12].SubItems[1].Text) { gjcs_list.Items[12].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 11; }
                else if (label52.Text == gjcs_list.Items[13].SubItems[1].Text) { gjcs_list.Items[13].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 12; }

                else if (label52.Text == gjcs_list.Items[15].SubItems[1].Text) { gjcs_list.Items[15].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 13; }
                else if (label52.Text == gjcs_list.Items[16].SubItems[1].Text) { gjcs_list.Items[16].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 14; }
                else if (label52.Text == gjcs_list.Items[17].SubItems[1].Text) { gjcs_list.Items[17].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 15; }
                else if (label52.Text == gjcs_list.Items[18].SubItems[1].Text) { gjcs_list.Items[18].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 16; }
                else if (label52.Text == gjcs_list.Items[19].SubItems[1].Text) { gjcs_list.Items[19].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 17; }
                else if (label52.Text == gjcs_list.Items[20].SubItems[1].Text) { gjcs_list.Items[20].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 18; }
                else if (label52.Text == gjcs_list.Items[22].SubItems[1].Text) { gjcs_list.Items[22].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 19; }
                else if (label52.Text == gjcs_list.Items[23].SubItems[1].Text) { gjcs_list.Items[23].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 20; }
                else if (label52.Text == gjcs_list.Items[24].SubItems[1].Text) { gjcs_list.Items[24].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 21; }
                else if (label52.Text == gjcs_list.Items[25].SubItems[1].Text) { gjcs_list.Items[25].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 22; }
                else if (label52.Text == gjcs_list.Items[26].SubItems[1].Text) { gjcs_list.Items[26].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 23; }
                else if (label52.Text == gjcs_list.Items[27].SubItems[1].Text) { gjcs_list.Items[27].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 24; }
                else if (label52.Text == gjcs_list.Items[22 + g_n].SubItems[1].Text) { gjcs_list.Items[22 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 19 + g_n; }
                else if (label52.Text == gjcs_list.Items[23 + g_n].SubItems[1].Text) { gjcs_list.Items[23 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 20 + g_n; }
                else if (label52.Text == gjcs_list.Items[24 + g_n].SubItems[1].Text) { gjcs_list.Items[24 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 21 + g_n; }
                else if (label52.Text == gjcs_list.Items[25 + g_n].SubItems[1].Text) { gjcs_list.Items[25 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 22 + g_n; }
                else if (label52.Text == gjcs_list.Items[26 + g_n].SubItems[1].Text) { gjcs_list.Items[26 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 23 + g_n; }
                else if (label52.Text == gjcs_list.Items[27 + g_n].SubItems[1].Text) { gjcs_list.Items[27 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 24 + g_n; }
                else if (label52.Text == gjcs_list.Items[28 + g_n].SubItems[1].Text) { gjcs_list.Items[28 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 25 + g_n; }
                else if (label52.Text == gjcs_list.Items[29 + g_n].SubItems[1].Text) { gjcs_list.Items[29 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 26 + g_n; }
                else if (label52.Text == gjcs_list.Items[30 + g_n].SubItems[1].Text) { gjcs_list.Items[30 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 27 + g_n; }
                else if (label52.Text == gjcs_list.Items[31 + g_n].SubItems[1].Text) { gjcs_list.Items[31 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 28 + g_n; }
                else if (label52.Text == gjcs_list.Items[32 + g_n].SubItems[1].Text) { gjcs_list.Items[32 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 29 + g_n; }
                else if (label52.Text == gjcs_list.Items[33 + g_n].SubItems[1].Text) { gjcs_list.Items[33 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 30 + g_n; }
                else if (label52.Text == gjcs_list.Items[34 + g_n].SubItems[1].Text) { gjcs_list.Items[34 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 31 + g_n; }
                else if (label52.Text == gjcs_list.Items[35 + g_n].SubItems[1].Text) { gjcs_list.Items[35 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 32 + g_n; }
                else if (label52.Text == gjcs_list.Items[36 + g_n].SubItems[1].Text) { gjcs_list.Items[36 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 33 + g_n; }
                else if (label52.Text == gjcs_list.Items[38 + g_n].SubItems[1].Text) { gjcs_list.Items[38 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 34 + g_n; }
                else if (label52.Text == gjcs_list.Items[39 + g_n].SubItems[1].Text) { gjcs_list.Items[39 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 35 + g_n; }
                else if (label52.Text == gjcs_list.Items[40 + g_n].SubItems[1].Text) { gjcs_list.Items[40 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 36 + g_n; }
                else if (label52.Text == gjcs_list.Items[41 + g_n].SubItems[1].Text) { gjcs_list.Items[41 + g_n].SubItems[2].Text = textBox49.Text.Trim(); writegjcs_flog2 = 37 + g_n; }
            }
        }

        #endregion
    }
}
