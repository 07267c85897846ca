/*
 * Reads back the protection parameters one command per tick of timer_readbhcs. Each tick builds a
 * fresh frame from baotou, the address in comboBox10 and a command chosen by the step in
 * read_bhcs_flog. It turns the frame into spaced hex text and passes it, with a caption from
 * bhcs_list, to baohucs for 6-byte frames or baohucs2 for 9-byte ones. A 0xffff mark in cs_setall
 * suppresses the send. The final step copies column 2 of bhcs_list into prot_set_e, marks rows
 * that differ from prot_set_b in red, shows the count in label53 and disables the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace dalrimex
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Timer-driven read sequence. Each tick sends at most one read command for one protection
        /// parameter, chosen by read_bhcs_flog, and moves the step on by one. The last step also
        /// compares the expected settings with the values read and stops the timer. Reading the
        /// whole list therefore takes one tick per step.
        /// </summary>
        private void timer_readbhcs_Tick(object sender, System.EventArgs e)
        {
            // The interval is read again from the control on every tick, so a change in
            // numericUpDown11 applies from the next tick without restarting the timer. The decimal
            // value is cast to Int32 and taken as milliseconds.
            timer_readbhcs.Interval = (Int32)(numericUpDown11.Value);//(ms)
            // The starting value is replaced by the language test below in both cases, so it only
            // matters if that test is removed.
            string s = "读取";
            // Only the exact text "English", after trimming, selects English. Any other text,
            // including an empty box, gives the Chinese prefix. The prefix goes in front of the
            // row caption passed on with each command.
            if (comboBox3.Text.Trim() == "English") { s = "Read "; } else { s = "读取"; }

            // Every tick brings the first tab page to the front, so the user cannot stay on
            // another page while the sequence runs.
            tabControl3.SelectedTab = tabControl3.TabPages[0];
            // The buffer is created fresh on each tick, so bytes set in one step never carry over
            // to the next. Short frames use the first 6 bytes and long frames the first 9. The
            // rest stay zero and are never formatted.
            byte[] cs_txs_buf = new byte[12];
            // hhss collects the whole frame as text for the current step, one two-digit group per
            // byte, and hhss2 holds the group for the byte being added.
            string hhss = "";
            string hhss2 = "";
            //串口数据发送区
            cs_txs_buf[0] = baotou;
            // The address comes from the text of comboBox10. Empty or non-numeric text stops the
            // sequence with the communication error message, once.
            if (!addr_ok(timer_readbhcs)) return;
            // The cast to byte keeps only the low 8 bits, so 300 becomes 44.
            cs_txs_buf[1] = (byte)(Convert.ToInt16(comboBox10.Text.Trim()));
            // Step 1 sends this 0x06 command as built here. Every later short step overwrites byte
            // 2 and recomputes byte 4 itself, so this value is only sent at step 1.
            cs_txs_buf[2] = 0x06;
            // Short frames keep byte 3 at zero. Only the long frames of steps 38 to 43 set it, to
            // 0x03.
            cs_txs_buf[3] = 0x00;
            // The check byte covers the first 4 bytes, so it must be recomputed whenever byte 2 or
            // 3 changes. That is why every step below sets the command byte first and then calls
            // check again.
            cs_txs_buf[4] = check(cs_txs_buf, 4);
            // 0x0D ends a short frame. Layout: [0] head, [1] address, [2] command, [3] zero, [4]
            // check, [5] terminator.
            cs_txs_buf[5] = 0x0D;

            // The first else-if that matches wins. Exactly one branch runs per tick, and a value
            // that matches no branch sends nothing and leaves the counter unchanged.
            if (read_bhcs_flog == 1)
            {
                // The counter is advanced before the skip test below. A parameter whose expected
                // value is marked 0xffff still uses up its tick, so the sequence keeps moving
                // instead of stalling on that step.
                read_bhcs_flog++;
                // Step 1 formats the frame without first clearing hhss, which works because hhss
                // is still the empty string from its declaration above.
                for (int i = 0; i < 6; i++)
                {
                    // X2 always gives two digits, so a byte of 6 prints as 06 and every group in
                    // hhss has the same width.
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    // Each byte becomes two upper-case hex digits followed by a space. For address
                    // 1 and command 0x06, the string reads "<head> 01 06 00 <check> 0D " and keeps
                    // its trailing space.
                    hhss = hhss + hhss2 + " ";
                }
                // cs_9[0] is set to 1 before the 0xffff test, so it is set even when the step is
                // skipped. Every later step keeps this order.
                cs_9[0] = 1;
                // 0xffff in cs_setall marks a parameter that is not read. The tick then ends here
                // without sending anything.
                if (cs_setall[1] == 0xffff)
                {
                    // Only the send is skipped. The counter already reads 2, so the next tick
                    // moves on to the next parameter.
                    return;
                }
                // The caption is the second column of the matching list row. Row numbers do not
                // follow the step numbers one to one. Rows 7, 16 and 25 are never requested in
                // this sequence.
                baohucs(hhss, s + bhcs_list.Items[1].SubItems[1].Text.Trim(), cs_9[0]);
            }
            else if (read_bhcs_flog == 2)
            {
                read_bhcs_flog++;
                // hhss is cleared because the same local is reused for each step's frame text.
                hhss = "";
                // Only the command byte changes between short steps. Bytes 0, 1, 3 and 5 keep the
                // values set above.
                cs_txs_buf[2] = 0x08;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                // Through step 34 each step sets the cs_9 entry one below its own number, so step
                // 2 uses cs_9[1] and step 34 uses cs_9[33].
                cs_9[1] = 1;
                // Through step 34 the skip mark is read at the step number itself, from
                // cs_setall[1] to cs_setall[34]. No step in this method reads cs_setall[0].
                if (cs_setall[2] == 0xffff)
                {
                    return;
                }
                // The last argument is the cs_9 entry set to 1 just above, so it holds 1 at every
                // call in this method. Up to step 6 the caption row equals the step number.
                baohucs(hhss, s + bhcs_list.Items[2].SubItems[1].Text.Trim(), cs_9[1]);
            }
            else if (read_bhcs_flog == 3)
            {
                // The counter rises by exactly one per tick whether or not the step sends, so a
                // run begun at 1 holds n + 1 after n ticks.
                read_bhcs_flog++;
                hhss = "";
                // Command values do not rise with the step: step 2 sends 0x08 and step 3 sends
                // 0x07. Each branch pairs its own command, caption row and array indices, so
                // inserting a parameter means renumbering every later branch.
                cs_txs_buf[2] = 0x07;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[2] = 1;
                if (cs_setall[3] == 0xffff)
                {
                    return;
                }
                // Only the caption depends on comboBox3. The frame bytes and hhss are the same in
                // either language.
                baohucs(hhss, s + bhcs_list.Items[3].SubItems[1].Text.Trim(), cs_9[2]);
            }
            else if (read_bhcs_flog == 4)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x09;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[3] = 1;
                if (cs_setall[4] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[4].SubItems[1].Text.Trim(), cs_9[3]);
            }
            else if (read_bhcs_flog == 5)
            {
                read_bhcs_flog++;
                hhss = "";
                // Steps 5 and 6 send 0x0b and then 0x0a, another pair in falling order.
                cs_txs_buf[2] = 0x0b;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[4] = 1;
                if (cs_setall[5] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[5].SubItems[1].Text.Trim(), cs_9[4]);
            }
            else if (read_bhcs_flog == 6)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x0a;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[5] = 1;
                if (cs_setall[6] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[6].SubItems[1].Text.Trim(), cs_9[5]);
            }
            else if (read_bhcs_flog == 7)
            {
                read_bhcs_flog++;
                hhss = "";
                // Step 7 sends 0x2A and takes its caption from row 8, but its skip mark and cs_9
                // entry, cs_setall[7] and cs_9[6], still follow the step number. Only the caption
                // row carries the offset.
                cs_txs_buf[2] = 0x2A;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[6] = 1;
                if (cs_setall[7] == 0xffff)
                {
                    return;
                }
                // From this step on, the row index runs one ahead of the step number because row 7
                // is passed over.
                baohucs(hhss, s + bhcs_list.Items[8].SubItems[1].Text.Trim(), cs_9[6]);
            }
            else if (read_bhcs_flog == 8)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x2C;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[7] = 1;
                if (cs_setall[8] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[9].SubItems[1].Text.Trim(), cs_9[7]);
            }
            else if (read_bhcs_flog == 9)
            {
                read_bhcs_flog++;
                hhss = "";
                // Steps 7 to 9 send 0x2A, 0x2C and 0x2B, that is low, high, then middle. The same
                // shape recurs at steps 10 to 12, 26 to 28, 29 to 31, 32 to 34 and 35 to 37.
                cs_txs_buf[2] = 0x2B;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[8] = 1;
                if (cs_setall[9] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[10].SubItems[1].Text.Trim(), cs_9[8]);
            }
            else if (read_bhcs_flog == 10)
            {
                read_bhcs_flog++;
                hhss = "";
                // From step 7 to step 15 the caption row is the step number plus one. Step 10, for
                // example, reads row 11.
                cs_txs_buf[2] = 0x2E;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[9] = 1;
                if (cs_setall[10] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[11].SubItems[1].Text.Trim(), cs_9[9]);
            }
            else if (read_bhcs_flog == 11)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x30;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[10] = 1;
                if (cs_setall[11] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[12].SubItems[1].Text.Trim(), cs_9[10]);
            }
            else if (read_bhcs_flog == 12)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x2F;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[11] = 1;
                if (cs_setall[12] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[13].SubItems[1].Text.Trim(), cs_9[11]);
            }
            else if (read_bhcs_flog == 13)
            {
                read_bhcs_flog++;
                hhss = "";
                // 0x35 at step 13 lies outside the 0x2A to 0x30 range of steps 7 to 12. 0x2D at
                // step 14 fills the one value in that range those steps left out.
                cs_txs_buf[2] = 0x35;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[12] = 1;
                if (cs_setall[13] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[14].SubItems[1].Text.Trim(), cs_9[12]);
            }
            else if (read_bhcs_flog == 14)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x2D;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[13] = 1;
                if (cs_setall[14] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[15].SubItems[1].Text.Trim(), cs_9[13]);
            }
            else if (read_bhcs_flog == 15)
            {
                read_bhcs_flog++;
                hhss = "";
                // Step 15 sends 0x0E and step 16 sends 0x0F, dropping back to low command values
                // after the 0x2A to 0x35 stretch.
                cs_txs_buf[2] = 0x0E;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[14] = 1;
                if (cs_setall[15] == 0xffff)
                {
                    return;
                }
                // Row 16 is passed over here, so the row index now runs two ahead of the step
                // number.
                baohucs(hhss, s + bhcs_list.Items[17].SubItems[1].Text.Trim(), cs_9[14]);
            }
            else if (read_bhcs_flog == 16)
            {
                read_bhcs_flog++;
                hhss = "";
                // From step 15 to step 22 the caption row is the step number plus two. Step 18,
                // for example, reads row 20.
                cs_txs_buf[2] = 0x0F;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[15] = 1;
                if (cs_setall[16] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[18].SubItems[1].Text.Trim(), cs_9[15]);
            }
            else if (read_bhcs_flog == 17)
            {
                read_bhcs_flog++;
                hhss = "";
                // Steps 17 and 18 send 0x12 and 0x13, and steps 19 and 20 then send 0x10 and 0x11,
                // so these two pairs go out in swapped order.
                cs_txs_buf[2] = 0x12;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[16] = 1;
                if (cs_setall[17] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[19].SubItems[1].Text.Trim(), cs_9[16]);
            }
            else if (read_bhcs_flog == 18)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x13;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[17] = 1;
                if (cs_setall[18] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[20].SubItems[1].Text.Trim(), cs_9[17]);
            }
            else if (read_bhcs_flog == 19)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x10;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[18] = 1;
                if (cs_setall[19] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[21].SubItems[1].Text.Trim(), cs_9[18]);
            }
            else if (read_bhcs_flog == 20)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x11;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[19] = 1;
                if (cs_setall[20] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[22].SubItems[1].Text.Trim(), cs_9[19]);
            }
            else if (read_bhcs_flog == 21)
            {
                read_bhcs_flog++;
                hhss = "";
                // Steps 21 to 23 send 0x14, 0x15 and 0x16 in rising order, continuing past the
                // 0x10 to 0x13 values of steps 17 to 20.
                cs_txs_buf[2] = 0x14;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[20] = 1;
                if (cs_setall[21] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[23].SubItems[1].Text.Trim(), cs_9[20]);
            }
            else if (read_bhcs_flog == 22)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x15;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[21] = 1;
                if (cs_setall[22] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[24].SubItems[1].Text.Trim(), cs_9[21]);
            }
            else if (read_bhcs_flog == 23)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x16;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[22] = 1;
                if (cs_setall[23] == 0xffff)
                {
                    return;
                }
                // Row 25 is passed over here, so the row index now runs three ahead of the step
                // number.
                baohucs(hhss, s + bhcs_list.Items[26].SubItems[1].Text.Trim(), cs_9[22]);
            }
            else if (read_bhcs_flog == 24)
            {
                read_bhcs_flog++;
                hhss = "";
                // From step 23 to step 34 the caption row is the step number plus three, ending
                // with row 37 at step 34.
                cs_txs_buf[2] = 0x18;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[23] = 1;
                if (cs_setall[24] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[27].SubItems[1].Text.Trim(), cs_9[23]);
            }
            else if (read_bhcs_flog == 25)
            {
                read_bhcs_flog++;
                hhss = "";
                // Step 25 sends 0x17 after 0x18 at step 24, one more swapped pair.
                cs_txs_buf[2] = 0x17;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[24] = 1;
                if (cs_setall[25] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[28].SubItems[1].Text.Trim(), cs_9[24]);
            }
            else if (read_bhcs_flog == 26)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x1C;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[25] = 1;
                if (cs_setall[26] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[29].SubItems[1].Text.Trim(), cs_9[25]);
            }
            else if (read_bhcs_flog == 27)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x1E;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[26] = 1;
                if (cs_setall[27] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[30].SubItems[1].Text.Trim(), cs_9[26]);
            }
            else if (read_bhcs_flog == 28)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x1D;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[27] = 1;
                if (cs_setall[28] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[31].SubItems[1].Text.Trim(), cs_9[27]);
            }
            else if (read_bhcs_flog == 29)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x19;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[28] = 1;
                if (cs_setall[29] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[32].SubItems[1].Text.Trim(), cs_9[28]);
            }
            else if (read_bhcs_flog == 30)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x1B;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[29] = 1;
                if (cs_setall[30] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[33].SubItems[1].Text.Trim(), cs_9[29]);
            }
            else if (read_bhcs_flog == 31)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x1A;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[30] = 1;
                if (cs_setall[31] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[34].SubItems[1].Text.Trim(), cs_9[30]);
            }
            else if (read_bhcs_flog == 32)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x1F;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[31] = 1;
                if (cs_setall[32] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[35].SubItems[1].Text.Trim(), cs_9[31]);
            }
            else if (read_bhcs_flog == 33)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x21;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[32] = 1;
                if (cs_setall[33] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[36].SubItems[1].Text.Trim(), cs_9[32]);
            }
            else if (read_bhcs_flog == 34)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x20;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[33] = 1;
                if (cs_setall[34] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[37].SubItems[1].Text.Trim(), cs_9[33]);
            }
            else if (read_bhcs_flog == 35)
            {
                read_bhcs_flog++;
                hhss = "";
                // Commands in this group are written as decimal byte values, not hex. The expected
                // values are looked up at cs_setall[100] and upward instead of continuing the
                // earlier run.
                cs_txs_buf[2] = 232;
                // 232 is formatted as E8 in the frame text, so in hhss this command looks like any
                // of the hex-written ones.
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                // cs_9[31] is set again here, the entry step 32 used. Steps 35 to 43 cycle through
                // cs_9[31], cs_9[32] and cs_9[33], so steps 38 and 41 reuse this same entry.
                cs_9[31] = 1;
                // Steps 35 to 43 read their skip marks from cs_setall[100] to cs_setall[108], one
                // per step, so cs_setall must reach index 108.
                if (cs_setall[100] == 0xffff)
                {
                    return;
                }
                // The caption row is still the step number plus three: step 35 reads row 38 and
                // step 43 reads row 46.
                baohucs(hhss, s + bhcs_list.Items[38].SubItems[1].Text.Trim(), cs_9[31]);
            }
            else if (read_bhcs_flog == 36)
            {
                read_bhcs_flog++;
                hhss = "";
                // Steps 35 to 37 use short frames like steps 1 to 34. Only their command values,
                // E8 to EA in the text, set them apart.
                cs_txs_buf[2] = 234;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[32] = 1;
                if (cs_setall[101] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[39].SubItems[1].Text.Trim(), cs_9[32]);
            }
            else if (read_bhcs_flog == 37)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 233;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[33] = 1;
                if (cs_setall[102] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[40].SubItems[1].Text.Trim(), cs_9[33]);
            }
            else if (read_bhcs_flog == 38)
            {
                read_bhcs_flog++;
                // Long frame. Byte 2 is a fixed command, byte 3 is now 0x03 instead of zero, byte
                // 4 selects the item and bytes 5 and 6 are zero. The check covers the first 7
                // bytes and 0x0D moves to byte 8. Byte 3 is overwritten here, so the checksum must
                // come after all of these assignments.
                cs_txs_buf[2] = 0xdb;
                cs_txs_buf[3] = 0x03;
                // Byte 4 is the only byte that differs between the six long steps. Steps 38 to 43
                // use 0x20, 0x24, 0x22, 0x26, 0x2a and 0x28.
                cs_txs_buf[4] = 0x20;
                cs_txs_buf[5] = 0x00;
                cs_txs_buf[6] = 0x00;
                // For address 1 the long frame reads "<head> 01 DB 03 20 00 00 <check> 0D " in
                // hhss, nine groups with a trailing space.
                cs_txs_buf[7] = check(cs_txs_buf, 7);
                cs_txs_buf[8] = 0x0d;
                hhss = "";
                // Nine bytes are formatted here instead of six, because the terminator now sits at
                // index 8.
                for (int i = 0; i < 9; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[31] = 1;
                // The long steps read their skip marks at cs_setall[103] to cs_setall[108],
                // continuing the run that began at step 35.
                if (cs_setall[103] == 0xffff)
                {
                    return;
                }
                // Long frames go through baohucs2 rather than baohucs.
                baohucs2(hhss, s + bhcs_list.Items[41].SubItems[1].Text.Trim(), cs_9[31]);
            }
            else if (read_bhcs_flog == 39)
            {
                read_bhcs_flog++;
                // Steps 39 to 43 fill the bytes before clearing hhss, unlike step 38. Either order
                // works because hhss is only filled after the checksum is in place.
                cs_txs_buf[2] = 0xdb;
                cs_txs_buf[3] = 0x03;
                cs_txs_buf[4] = 0x24;
                cs_txs_buf[5] = 0x00;
                cs_txs_buf[6] = 0x00;
                cs_txs_buf[7] = check(cs_txs_buf, 7);
                cs_txs_buf[8] = 0x0d;
                hhss = "";
                for (int i = 0; i < 9; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[32] = 1;
                if (cs_setall[104] == 0xffff)
                {
                    return;
                }
                // baohucs2 takes the same three arguments as baohucs: the frame text, the caption
                // and the cs_9 value.
                baohucs2(hhss, s + bhcs_list.Items[42].SubItems[1].Text.Trim(), cs_9[32]);
            }
            else if (read_bhcs_flog == 40)
            {
                read_bhcs_flog++;
                cs_txs_buf[2] = 0xdb;
                cs_txs_buf[3] = 0x03;
                cs_txs_buf[4] = 0x22;
                cs_txs_buf[5] = 0x00;
                cs_txs_buf[6] = 0x00;
                cs_txs_buf[7] = check(cs_txs_buf, 7);
                cs_txs_buf[8] = 0x0d;
                hhss = "";
                for (int i = 0; i < 9; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[33] = 1;
                if (cs_setall[105] == 0xffff)
                {
                    return;
                }
                baohucs2(hhss, s + bhcs_list.Items[43].SubItems[1].Text.Trim(), cs_9[33]);
            }
            else if (read_bhcs_flog == 41)
            {
                read_bhcs_flog++;
                cs_txs_buf[2] = 0xdb;
                cs_txs_buf[3] = 0x03;
                cs_txs_buf[4] = 0x26;
                cs_txs_buf[5] = 0x00;
                cs_txs_buf[6] = 0x00;
                cs_txs_buf[7] = check(cs_txs_buf, 7);
                cs_txs_buf[8] = 0x0d;
                hhss = "";
                for (int i = 0; i < 9; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[31] = 1;
                if (cs_setall[106] == 0xffff)
                {
                    return;
                }
                baohucs2(hhss, s + bhcs_list.Items[44].SubItems[1].Text.Trim(), cs_9[31]);
            }
            else if (read_bhcs_flog == 42)
            {
                read_bhcs_flog++;
                cs_txs_buf[2] = 0xdb;
                cs_txs_buf[3] = 0x03;
                cs_txs_buf[4] = 0x2a;
                cs_txs_buf[5] = 0x00;
                cs_txs_buf[6] = 0x00;
                cs_txs_buf[7] = check(cs_txs_buf, 7);
                cs_txs_buf[8] = 0x0d;
                hhss = "";
                for (int i = 0; i < 9; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[32] = 1;
                if (cs_setall[107] == 0xffff)
                {
                    return;
                }
                baohucs2(hhss, s + bhcs_list.Items[45].SubItems[1].Text.Trim(), cs_9[32]);
            }
            else if (read_bhcs_flog == 43)
            {
                read_bhcs_flog++;
                cs_txs_buf[2] = 0xdb;
                cs_txs_buf[3] = 0x03;
                cs_txs_buf[4] = 0x28;
                cs_txs_buf[5] = 0x00;
                cs_txs_buf[6] = 0x00;
                cs_txs_buf[7] = check(cs_txs_buf, 7);
                cs_txs_buf[8] = 0x0d;
                hhss = "";
                for (int i = 0; i < 9; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[33] = 1;
                if (cs_setall[108] == 0xffff)
                {
                    return;
                }
                // Step 43 is the last step with a fixed number. The step that follows depends on
                // bh_n.
                baohucs2(hhss, s + bhcs_list.Items[46].SubItems[1].Text.Trim(), cs_9[33]);
            }
            else if (read_bhcs_flog == 35 + bh_n)
            {   //均衡开关
                // The fixed branches for steps 35 to 43 are tested first, so this branch is
                // reached only when 35 + bh_n lies outside that range. With bh_n at 9 it is step
                // 44, right after the last long frame. The final step 42 + bh_n is then 51, equal
                // to the total of 51 shown in label53.
                read_bhcs_flog++;
                hhss = "";
                // The switch steps return to the 6-byte short frame, with byte 3 still at zero
                // from the start of the tick. Only byte 2 and the check change.
                cs_txs_buf[2] = 0x0C;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                // The switch steps use cs_9[34] to cs_9[41] and cs_setall[35] to cs_setall[42].
                // These indices stay fixed, while the step number and caption row move with bh_n.
                cs_9[34] = 1;
                if (cs_setall[35] == 0xffff)
                {
                    return;
                }
                // The row index moves with bh_n in the same way as the step number, always four
                // above it.
                baohucs(hhss, s + bhcs_list.Items[39 + bh_n].SubItems[1].Text.Trim(), cs_9[34]);
            }
            else if (read_bhcs_flog == 36 + bh_n)
            {   //充电开关
                read_bhcs_flog++;
                hhss = "";
                // Here the command byte equals the terminator value, so the frame holds 0D at both
                // byte 2 and byte 5.
                cs_txs_buf[2] = 0x0D;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[35] = 1;
                if (cs_setall[36] == 0xffff)
                {
                    return;
                }
                // With bh_n at 9 this caption comes from row 49.
                baohucs(hhss, s + bhcs_list.Items[40 + bh_n].SubItems[1].Text.Trim(), cs_9[35]);
            }
            else if (read_bhcs_flog == 37 + bh_n)
            {   //放电开关
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x32;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[36] = 1;
                if (cs_setall[37] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[41 + bh_n].SubItems[1].Text.Trim(), cs_9[36]);
            }
            else if (read_bhcs_flog == 38 + bh_n)
            {
                read_bhcs_flog++;
                hhss = "";
                // None of the eight switch-step commands (0x0C, 0x0D, 0x32, 0x24, 0x38, 0x3E, 0x25
                // and 80) repeats a short command byte used at steps 1 to 34.
                cs_txs_buf[2] = 0x24;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[37] = 1;
                if (cs_setall[38] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[42 + bh_n].SubItems[1].Text.Trim(), cs_9[37]);
            }
            else if (read_bhcs_flog == 39 + bh_n)
            {
                read_bhcs_flog++;
                hhss = "";
                // Step 39 + bh_n sends 0x38. With bh_n at 9 that is step 48, with its caption from
                // row 52.
                cs_txs_buf[2] = 0x38;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[38] = 1;
                if (cs_setall[39] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[43 + bh_n].SubItems[1].Text.Trim(), cs_9[38]);
            }
            else if (read_bhcs_flog == 40 + bh_n)
            {
                read_bhcs_flog++;
                hhss = "";
                // With bh_n at 9, step 49 sends 0x3E with the caption from row 53.
                cs_txs_buf[2] = 0x3E;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[39] = 1;
                if (cs_setall[40] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[44 + bh_n].SubItems[1].Text.Trim(), cs_9[39]);
            }
            else if (read_bhcs_flog == 41 + bh_n)
            {
                read_bhcs_flog++;
                hhss = "";
                cs_txs_buf[2] = 0x25;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                cs_9[40] = 1;
                if (cs_setall[41] == 0xffff)
                {
                    return;
                }
                baohucs(hhss, s + bhcs_list.Items[45 + bh_n].SubItems[1].Text.Trim(), cs_9[40]);
            }
            else if (read_bhcs_flog == 42 + bh_n)
            {
                read_bhcs_flog++;
                hhss = "";
                // 80 is decimal and appears as 50 in the frame text.
                cs_txs_buf[2] = 80;
                cs_txs_buf[4] = check(cs_txs_buf, 4);
                for (int i = 0; i < 6; i++)
                {
                    hhss2 = cs_txs_buf[i].ToString("X2");
                    hhss = hhss + hhss2 + " ";
                }
                // cs_9[41] is the highest cs_9 entry this method sets. With bh_n at 9 and
                // numericUpDown11 held at 200, this step runs on the 51st tick, roughly 51 × 200 =
                // 10200 ms after the timer is enabled.
                cs_9[41] = 1;
                // On the last step, the skip mark only suppresses the send. It does not return, so
                // the comparison and the stop below always run once this step is reached.
                if (cs_setall[42] != 0xffff)
                {
                    // This is the only send on the last step. The loading, comparison and stop
                    // below run in the same tick, directly after this call returns.
                    baohucs(hhss, s + bhcs_list.Items[46 + bh_n].SubItems[1].Text.Trim(), cs_9[41]);
                }
                prot_set_e[1] = Convert.ToDouble(bhcs_list.Items[1].SubItems[2].Text.Trim());
                prot_set_e[2] = Convert.ToDouble(bhcs_list.Items[2].SubItems[2].Text.Trim());
                prot_set_e[3] = Convert.ToDouble(bhcs_list.Items[3].SubItems[2].Text.Trim());
                prot_set_e[4] = Convert.ToDouble(bhcs_list.Items[4].SubItems[2].Text.Trim());
                prot_set_e[5] = Convert.ToDouble(bhcs_list.Items[5].SubItems[2].Text.Trim());
                prot_set_e[6] = Convert.ToDouble(bhcs_list.Items[6].SubItems[2].Text.Trim());
                prot_set_e[8] = Convert.ToDouble(bhcs_list.Items[8].SubItems[2].Text.Trim());
                prot_set_e[9] = Convert.ToDouble(bhcs_list.Items[9].SubItems[2].Text.Trim());
                prot_set_e[10] = Convert.ToDouble(bhcs_list.Items[10].SubItems[2].Text.Trim());
                prot_set_e[11] = Convert.ToDouble(bhcs_list.Items[11].SubItems[2].Text.Trim());
                prot_set_e[12] = Convert.ToDouble(bhcs_list.Items[12].SubItems[2].Text.Trim());
                prot_set_e[13] = Convert.ToDouble(bhcs_list.Items[13].SubItems[2].Text.Trim());
                prot_set_e[14] = Convert.ToDouble(bhcs_list.Items[14].SubItems[2].Text.Trim());
                prot_set_e[15] = Convert.ToDouble(bhcs_list.Items[15].SubItems[2].Text.Trim());
                prot_set_e[17] = Convert.ToDouble(bhcs_list.Items[17].SubItems[2].Text.Trim());
                prot_set_e[18] = Convert.ToDouble(bhcs_list.Items[18].SubItems[2].Text.Trim());
                prot_set_e[19] = Convert.ToDouble(bhcs_list.Items[19].SubItems[2].Text.Trim());
                prot_set_e[20] = Convert.ToDouble(bhcs_list.Items[20].SubItems[2].Text.Trim());
                prot_set_e[21] = Convert.ToDouble(bhcs_list.Items[21].SubItems[2].Text.Trim());
                prot_set_e[22] = Convert.ToDouble(bhcs_list.Items[22].SubItems[2].Text.Trim());
                prot_set_e[23] = Convert.ToDouble(bhcs_list.Items[23].SubItems[2].Text.Trim());
                prot_set_e[24] = Convert.ToDouble(bhcs_list.Items[24].SubItems[2].Text.Trim());
                prot_set_e[26] = Convert.ToDouble(bhcs_list.Items[26].SubItems[2].Text.Trim());
                prot_set_e[27] = Convert.ToDouble(bhcs_list.Items[27].SubItems[2].Text.Trim());
                prot_set_e[28] = Convert.ToDouble(bhcs_list.Items[28].SubItems[2].Text.Trim());
                prot_set_e[29] = Convert.ToDouble(bhcs_list.Items[29].SubItems[2].Text.Trim());
                prot_set_e[30] = Convert.ToDouble(bhcs_list.Items[30].SubItems[2].Text.Trim());
                prot_set_e[31] = Convert.ToDouble(bhcs_list.Items[31].SubItems[2].Text.Trim());
                prot_set_e[32] = Convert.ToDouble(bhcs_list.Items[32].SubItems[2].Text.Trim());
                prot_set_e[33] = Convert.ToDouble(bhcs_list.Items[33].SubItems[2].Text.Trim());
                prot_set_e[34] = Convert.ToDouble(bhcs_list.Items[34].SubItems[2].Text.Trim());
                prot_set_e[35] = Convert.ToDouble(bhcs_list.Items[35].SubItems[2].Text.Trim());
                prot_set_e[36] = Convert.ToDouble(bhcs_list.Items[36].SubItems[2].Text.Trim());
                prot_set_e[37] = Convert.ToDouble(bhcs_list.Items[37].SubItems[2].Text.Trim());
                prot_set_e[38] = Convert.ToDouble(bhcs_list.Items[38].SubItems[2].Text.Trim());
                prot_set_e[39] = Convert.ToDouble(bhcs_list.Items[39].SubItems[2].Text.Trim());
                prot_set_e[40] = Convert.ToDouble(bhcs_list.Items[40].SubItems[2].Text.Trim());
                prot_set_e[41] = Convert.ToDouble(bhcs_list.Items[41].SubItems[2].Text.Trim());
                prot_set_e[42] = Convert.ToDouble(bhcs_list.Items[42].SubItems[2].Text.Trim());
                prot_set_e[43] = Convert.ToDouble(bhcs_list.Items[43].SubItems[2].Text.Trim());
                prot_set_e[44] = Convert.ToDouble(bhcs_list.Items[44].SubItems[2].Text.Trim());
                prot_set_e[45] = Convert.ToDouble(bhcs_list.Items[45].SubItems[2].Text.Trim());
                // Rows 1 to 46, apart from the three noted above, are loaded whatever bh_n is.
                // Rows beyond 46 come only from the bh_n lines below. With bh_n at 9 those are
                // rows 48 to 55, and row 47 is not loaded.
                prot_set_e[46] = Convert.ToDouble(bhcs_list.Items[46].SubItems[2].Text.Trim());

                // These rows are also loaded by the fixed-index lines above whenever 39 + bh_n
                // falls within 39 to 46. Loading a row twice gives the same value, so the order
                // does not matter.
                prot_set_e[39 + bh_n] = Convert.ToDouble(bhcs_list.Items[39 + bh_n].SubItems[2].Text.Trim());
                prot_set_e[40 + bh_n] = Convert.ToDouble(bhcs_list.Items[40 + bh_n].SubItems[2].Text.Trim());
                prot_set_e[41 + bh_n] = Convert.ToDouble(bhcs_list.Items[41 + bh_n].SubItems[2].Text.Trim());
                prot_set_e[42 + bh_n] = Convert.ToDouble(bhcs_list.Items[42 + bh_n].SubItems[2].Text.Trim());
                prot_set_e[43 + bh_n] = Convert.ToDouble(bhcs_list.Items[43 + bh_n].SubItems[2].Text.Trim());
                prot_set_e[44 + bh_n] = Convert.ToDouble(bhcs_list.Items[44 + bh_n].SubItems[2].Text.Trim());
                prot_set_e[45 + bh_n] = Convert.ToDouble(bhcs_list.Items[45 + bh_n].SubItems[2].Text.Trim());
                // 46 + bh_n must stay within both bhcs_list and prot_set_e. With bh_n at 9 this is
                // index 55, the highest index the comparison loop reaches.
                prot_set_e[46 + bh_n] = Convert.ToDouble(bhcs_list.Items[46 + bh_n].SubItems[2].Text.Trim());

                // Counts rows whose read value differs from the expected one.
                int cs_kk = 0;
                // Indices 0 through 55 are compared, so prot_set_b and prot_set_e need at least 56
                // elements, and bhcs_list needs at least 56 rows. The test is exact double
                // equality. A read value of 3.6500001 against an expected 3.65 counts as
                // different.
                for (int i = 0; i < 56; i++)
                {
                    // prot_set_b is not written in this method, so it must hold its values before
                    // the last step runs. Every index where the two differ counts, including
                    // indices this method never loaded into prot_set_e.
                    if (prot_set_b[i] != prot_set_e[i])
                    {
                        // One is added per mismatch, so cs_kk ends between 0 and 56.
                        cs_kk++;
                        // Rows are only ever turned red here. Nothing in this method puts a row
                        // back to its normal colour, so red from an earlier run stays until
                        // something else resets it.
                        bhcs_list.Items[i].BackColor = Color.Red;
                    }
                }
                // The total shown is the fixed text 51 and is not derived from the loop, so it
                // does not change with bh_n or with the skipped parameters.
                if (comboBox3.Text.Trim() == "English") { label53.Text = "Read OK,Total 51 Params, " + cs_kk.ToString() + " Diff"; } else { label53.Text = "读取成功：总共51参数，" + cs_kk.ToString() + "不同"; }


                // This flag is set to 1 only when the whole sequence has finished.
                readbhcs_flog = 1;
                // Disabling the timer ends the sequence. read_bhcs_flog is not reset here, so a
                // new run has to set it back to 1 before the timer is enabled again.
                timer_readbhcs.Enabled = false;
            }
        }


    }
}
