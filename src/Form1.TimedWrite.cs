/*
 * Sends a device's protection parameters one frame per timer tick, taking each value from a row of
 * the bhcs_list list view. The writebhcs_flog counter picks the step, and a tick that matches a
 * step advances it and builds that step's frame in a new byte array, so no frame bytes carry over
 * from one tick to the next. Bytes 0 and 1 come from the baotou field and the address box
 * comboBox10. The rest come from the step's command code and the row's scaled value, and the hex
 * text is handed through the shared send_id field to baohucs_write or baohucs_write2, together
 * with a cs_9 slot. The language box comboBox3 picks the status prefix and the final message in
 * label53. A run needs writebhcs_flog set to 1 before timer_writebhcs is enabled, and the last
 * step disables the timer.
 */
namespace dalrimex
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs one step of the protection-parameter write on each tick, with writebhcs_flog as the
        /// step number. A step reads one row of bhcs_list, scales column 2 to a 16-bit whole
        /// number, builds a frame and passes its hex text to baohucs_write or baohucs_write2. Steps
        /// 1 to 43 are fixed, and steps 35 + bh_n to 42 + bh_n follow them. The sequence starts at
        /// step 1. A counter value that matches no branch sends nothing and is not advanced, so
        /// later ticks do nothing. The list needs at least 47 + bh_n rows, since the last step
        /// reads row 46 + bh_n.
        /// </summary>
        private void timer_writebhcs_Tick(object sender, System.EventArgs e)
        {
            // One of the two branches below replaces this starting value at once, so only the
            // language box decides the prefix. The box is read again on each tick, so changing the
            // language during a run changes the prefix for the rows still to come.
            string text_write = "写入";
            // Only the exact text "English" selects the English prefix; any other selection gives
            // the Chinese one. "Write " keeps its trailing space because the row text is appended
            // with no separator.
            if (comboBox3.Text.Trim() == "English") text_write = "Write "; else text_write = "写入";
            // Ten bytes are allocated, but only the first 8 (or 9 for steps 38 to 43) become text,
            // so the remaining bytes are never sent.
            byte[] bytes = new byte[10];
            // Byte 0 comes from the baotou field on every step, in both the eight-byte and the
            // nine-byte frames, so the first hex pair of each sent frame follows that field's
            // value at the time of the tick.
            bytes[0] = baotou;
            // This parse runs before any step. Text that is not a whole number or is outside the
            // Int16 range stops the sequence with the communication error message, before the
            // counter moves.
            if (!addr_ok(timer_writebhcs)) return;
            // A value above 255 does not fit the byte cast; in the default unchecked context only the
            // low 8 bits are kept, so 256 gives 0.
            bytes[1] = (byte)System.Convert.ToInt16(comboBox10.Text.Trim());
            // Byte 3 equals the number of bytes between it and the checksum: 2 in the eight-byte
            // frame. Steps 38 to 43 set it to 3 because they add a sub-index byte.
            bytes[3] = 0x02;
            // 0x0D ends the eight-byte frame. Steps 38 to 43 overwrite this slot with their
            // checksum and put 0x0D in byte 8.
            bytes[7] = 0x0D;
            // The value and its two halves stay double until the byte casts. For whole numbers
            // below 65536 the floating-point division and remainder are exact, so high carries
            // only the fraction that the cast drops, and low is already a whole number.
            double value = 0;
            double high = 0;
            double low = 0;
            // j is used only as the index of the hex loops, and each loop sets it back to 0, so
            // its value after one step has no effect on the next.
            int j;
            // Steps 1 to 37 and the bh_n steps share one layout. Byte 2 is the command code and
            // bytes 4 and 5 are the value, high byte first. Byte 6 holds the check(bytes, 6)
            // result and byte 7 is 0x0D.
            if (writebhcs_flog == 1)
            {
                // The counter moves on before the row is read. If the conversion or the row lookup
                // below throws, the counter already names the next step, so a later tick goes on
                // to the next row instead of retrying this one.
                writebhcs_flog += 1;
                value = System.Convert.ToDouble(bhcs_list.Items[1].SubItems[2].Text.Trim()) * 1000;
                // Math.Round rounds halves to even by default, so 2.5 becomes 2 and 3.5 becomes 4.
                value = System.Math.Round(value);
                // The high byte fits only while the scaled value stays below 65536. Worked
                // example: 3650 / 256 = 14.26, which becomes 14 (0x0E) after the byte cast
                // truncates it. 3650 % 256 = 66 (0x42), so bytes 4 and 5 are 0E 42.
                high = value / 256;
                // A second worked example: an entry of 0.3 scales to 300. 300 / 256 = 1.17 gives a
                // high byte of 1, and 300 % 256 = 44 (0x2C), so bytes 4 and 5 are 01 2C.
                low = value % 256;
                // Byte 2 is the command code. It is fixed per step, and every step outside 38 to
                // 43 has its own code: step 1 sends 0x65, step 2 sends 0x67 and step 3 sends 0x66.
                // Steps 38 to 43 all share 0xDB and tell themselves apart by byte 4.
                bytes[2] = 0x65;
                // Casting a double to byte truncates toward zero, which is how the quotient 14.26
                // becomes the high byte 14.
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                // check() runs after bytes 0 to 5 are filled, so the stored checksum reflects
                // those bytes as they are at this point. Any change to bytes 0 to 5 has to come
                // before this call.
                bytes[6] = check(bytes, 6);
                // send_id is a field shared by all steps, so it is emptied before each frame is
                // built. Without this, the new hex text would be appended after the previous
                // tick's frame.
                send_id = "";
                // Each byte becomes two upper-case hex digits followed by one space, so send_id
                // always ends with a space. The value pair 14, 66 appears as "0E 42".
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                // The flag is set to 1 just before it is passed, so baohucs_write always receives
                // 1 here. For steps 1 to 34 the cs_9 index is the step number minus 1.
                cs_9[0] = 1;
                // The status text is the language prefix followed by column 1 of the same row the
                // value came from.
                baohucs_write(send_id, text_write + bhcs_list.Items[1].SubItems[1].Text.Trim(), cs_9[0]);
            }
            else if (writebhcs_flog == 2)
            {
                // Step 2 follows the step 1 layout exactly. Each eight-byte step differs from the
                // others only in its row index, scale or offset, command code and cs_9 slot.
                writebhcs_flog += 1;
                // No scaling is applied here, so the entry is sent as a rounded whole number: 12.6
                // goes out as 13.
                value = System.Convert.ToDouble(bhcs_list.Items[2].SubItems[2].Text.Trim());
                // An unscaled entry keeps its two-byte form only up to 65535. An entry of 1000
                // gives 03 E8, and 65535 gives FF FF.
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x67;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                // check receives the length 6 in every eight-byte step, because the value ends at
                // byte 5. Only the nine-byte steps pass 7.
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                // Index 1 follows the step-minus-1 rule, so step 2 marks slot 1.
                cs_9[1] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[2].SubItems[1].Text.Trim(), cs_9[1]);
            }
            else if (writebhcs_flog == 3)
            {
                writebhcs_flog += 1;
                // Rows scaled by 1000 keep three decimals and fit in two bytes only for entries up
                // to 65.535, since 65.535 × 1000 = 65535 (FF FF).
                value = System.Convert.ToDouble(bhcs_list.Items[3].SubItems[2].Text.Trim()) * 1000;
                // Rounding straight after the scaling also removes any tiny binary error in the
                // product. An entry whose product lands a hair off a whole number is still sent as
                // that whole number.
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x66;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[2] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[3].SubItems[1].Text.Trim(), cs_9[2]);
            }
            else if (writebhcs_flog == 4)
            {
                writebhcs_flog += 1;
                // Step 4 uses the 1000 scale as well: 0.05 becomes 50, which gives 00 32 in bytes
                // 4 and 5.
                value = System.Convert.ToDouble(bhcs_list.Items[4].SubItems[2].Text.Trim()) * 1000;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x68;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[3] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[4].SubItems[1].Text.Trim(), cs_9[3]);
            }
            else if (writebhcs_flog == 5)
            {
                writebhcs_flog += 1;
                // Step 5 is unscaled like step 2. An entry of 256 splits into 01 00, since 256 /
                // 256 = 1 and 256 % 256 = 0.
                value = System.Convert.ToDouble(bhcs_list.Items[5].SubItems[2].Text.Trim());
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x6A;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[4] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[5].SubItems[1].Text.Trim(), cs_9[4]);
            }
            else if (writebhcs_flog == 6)
            {
                writebhcs_flog += 1;
                // 1.2 scaled by 1000 is 1200. 1200 / 256 = 4.69 gives 4, and 1200 % 256 = 176, so
                // the frame carries 04 B0.
                value = System.Convert.ToDouble(bhcs_list.Items[6].SubItems[2].Text.Trim()) * 1000;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x69;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[5] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[6].SubItems[1].Text.Trim(), cs_9[5]);
            }
            else if (writebhcs_flog == 7)
            {
                writebhcs_flog += 1;
                // Step 7 reads row 8 because row 7 is skipped. From here the row index is the step
                // number plus 1. A row scaled by 100 keeps two decimals: 1.25 becomes 125.
                value = System.Convert.ToDouble(bhcs_list.Items[8].SubItems[2].Text.Trim()) * 100;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                // Rows scaled by 100 fit in two bytes for entries up to 655.35. Step 7's entry of
                // 1.25 gives 125, which is sent as 00 7D.
                bytes[2] = 0x88;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[6] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[8].SubItems[1].Text.Trim(), cs_9[6]);
            }
            else if (writebhcs_flog == 8)
            {
                writebhcs_flog += 1;
                // Step 8 reads row 9 unscaled, following the step-plus-1 row rule. An entry of 300
                // goes out as 01 2C.
                value = System.Convert.ToDouble(bhcs_list.Items[9].SubItems[2].Text.Trim());
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x8A;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[7] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[9].SubItems[1].Text.Trim(), cs_9[7]);
            }
            else if (writebhcs_flog == 9)
            {
                writebhcs_flog += 1;
                // 2.56 scaled by 100 is 256, exactly one unit of the high byte, so bytes 4 and 5
                // are 01 00.
                value = System.Convert.ToDouble(bhcs_list.Items[10].SubItems[2].Text.Trim()) * 100;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x89;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[8] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[10].SubItems[1].Text.Trim(), cs_9[8]);
            }
            else if (writebhcs_flog == 10)
            {
                writebhcs_flog += 1;
                // Step 10 reads row 11 with the 100 scale. 10.5 becomes 1050, which splits as 4
                // and 26 and is sent as 04 1A.
                value = System.Convert.ToDouble(bhcs_list.Items[11].SubItems[2].Text.Trim()) * 100;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x8C;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[9] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[11].SubItems[1].Text.Trim(), cs_9[9]);
            }
            else if (writebhcs_flog == 11)
            {
                writebhcs_flog += 1;
                // Step 11 reads row 12 unscaled. A fractional entry such as 7.5 rounds to even and
                // is sent as 8 (00 08).
                value = System.Convert.ToDouble(bhcs_list.Items[12].SubItems[2].Text.Trim());
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x8E;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[10] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[12].SubItems[1].Text.Trim(), cs_9[10]);
            }
            else if (writebhcs_flog == 12)
            {
                writebhcs_flog += 1;
                // Step 12 reads row 13 with the 100 scale. 0.01 becomes 1, the smallest positive
                // value such a row produces.
                value = System.Convert.ToDouble(bhcs_list.Items[13].SubItems[2].Text.Trim()) * 100;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x8D;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[11] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[13].SubItems[1].Text.Trim(), cs_9[11]);
            }
            else if (writebhcs_flog == 13)
            {
                writebhcs_flog += 1;
                // Step 13 uses the 100 scale. An entry of 0.004 scales to 0.4, rounds to 0 and is
                // sent as 00 00.
                value = System.Convert.ToDouble(bhcs_list.Items[14].SubItems[2].Text.Trim()) * 100;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x91;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[12] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[14].SubItems[1].Text.Trim(), cs_9[12]);
            }
            else if (writebhcs_flog == 14)
            {
                writebhcs_flog += 1;
                // Step 14 reads row 15, the last row under the step-plus-1 rule before row 16 is
                // skipped.
                value = System.Convert.ToDouble(bhcs_list.Items[15].SubItems[2].Text.Trim());
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x8B;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[13] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[15].SubItems[1].Text.Trim(), cs_9[13]);
            }
            else if (writebhcs_flog == 15)
            {
                writebhcs_flog += 1;
                // Row 16 is skipped, so from step 15 the row index is the step number plus 2.
                value = System.Convert.ToDouble(bhcs_list.Items[17].SubItems[2].Text.Trim()) * 100;
                // Steps 15 to 22 alternate between the 100 scale and no scaling, starting here at
                // step 15 with the 100 scale.
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x6D;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[14] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[17].SubItems[1].Text.Trim(), cs_9[14]);
            }
            else if (writebhcs_flog == 16)
            {
                writebhcs_flog += 1;
                // Multiplying by 1 leaves the entry as it is, so it is sent as a rounded whole
                // number.
                value = System.Convert.ToDouble(bhcs_list.Items[18].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x6E;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[15] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[18].SubItems[1].Text.Trim(), cs_9[15]);
            }
            else if (writebhcs_flog == 17)
            {
                writebhcs_flog += 1;
                // Step 17 reads row 19. 3.5 scaled by 100 is 350, which splits as 1 and 94 and is
                // sent as 01 5E.
                value = System.Convert.ToDouble(bhcs_list.Items[19].SubItems[2].Text.Trim()) * 100;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x71;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[16] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[19].SubItems[1].Text.Trim(), cs_9[16]);
            }
            else if (writebhcs_flog == 18)
            {
                writebhcs_flog += 1;
                // Step 18 reads row 20 with the factor 1. An entry of 20 goes out as 00 14.
                value = System.Convert.ToDouble(bhcs_list.Items[20].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x72;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[17] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[20].SubItems[1].Text.Trim(), cs_9[17]);
            }
            else if (writebhcs_flog == 19)
            {
                writebhcs_flog += 1;
                // Step 19 reads row 21 with the 100 scale. 655.35 gives 65535 after rounding, the
                // largest value two bytes hold.
                value = System.Convert.ToDouble(bhcs_list.Items[21].SubItems[2].Text.Trim()) * 100;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x6F;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[18] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[21].SubItems[1].Text.Trim(), cs_9[18]);
            }
            else if (writebhcs_flog == 20)
            {
                writebhcs_flog += 1;
                // Step 20 reads row 22. Any entry from 0 to 65535 is sent as it stands after
                // rounding.
                value = System.Convert.ToDouble(bhcs_list.Items[22].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x70;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[19] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[22].SubItems[1].Text.Trim(), cs_9[19]);
            }
            else if (writebhcs_flog == 21)
            {
                writebhcs_flog += 1;
                // Step 21 reads row 23 with the 100 scale. 0.5 becomes 50, which is sent as 00 32.
                value = System.Convert.ToDouble(bhcs_list.Items[23].SubItems[2].Text.Trim()) * 100;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x73;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[20] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[23].SubItems[1].Text.Trim(), cs_9[20]);
            }
            else if (writebhcs_flog == 22)
            {
                writebhcs_flog += 1;
                // Step 22 reads row 24, the last row before the skipped row 25, and ends the
                // alternating run of scales.
                value = System.Convert.ToDouble(bhcs_list.Items[24].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x74;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[21] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[24].SubItems[1].Text.Trim(), cs_9[21]);
            }
            else if (writebhcs_flog == 23)
            {
                writebhcs_flog += 1;
                // Row 25 is skipped, so from step 23 the row index is the step number plus 3. The
                // entry is offset by 50 before sending: -20 goes out as 30 and 25 as 75. An entry
                // below -50 gives a negative value that the two-byte split cannot hold.
                value = System.Convert.ToDouble(bhcs_list.Items[26].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x75;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[22] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[26].SubItems[1].Text.Trim(), cs_9[22]);
            }
            else if (writebhcs_flog == 24)
            {
                writebhcs_flog += 1;
                // Step 24 reads row 27 with the factor 1 and no offset, so unlike steps 23 and 25,
                // a negative entry here is not shifted up.
                value = System.Convert.ToDouble(bhcs_list.Items[27].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x77;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[23] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[27].SubItems[1].Text.Trim(), cs_9[23]);
            }
            else if (writebhcs_flog == 25)
            {
                writebhcs_flog += 1;
                // Step 25 reads row 28 with the offset. An entry of 0 is sent as 50, which is 00
                // 32.
                value = System.Convert.ToDouble(bhcs_list.Items[28].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x76;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[24] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[28].SubItems[1].Text.Trim(), cs_9[24]);
            }
            else if (writebhcs_flog == 26)
            {
                writebhcs_flog += 1;
                // With the offset, the lowest usable entry is -50, which is sent as 00 00. Step 26
                // reads row 29.
                value = System.Convert.ToDouble(bhcs_list.Items[29].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x7B;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[25] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[29].SubItems[1].Text.Trim(), cs_9[25]);
            }
            else if (writebhcs_flog == 27)
            {
                writebhcs_flog += 1;
                // Step 27 reads row 30 unscaled and without the offset, so an entry of 5 is sent
                // as 00 05.
                value = System.Convert.ToDouble(bhcs_list.Items[30].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x7D;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[26] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[30].SubItems[1].Text.Trim(), cs_9[26]);
            }
            else if (writebhcs_flog == 28)
            {
                writebhcs_flog += 1;
                // Step 28 reads row 31. An entry of 100 plus 50 is 150, which is sent as 00 96.
                value = System.Convert.ToDouble(bhcs_list.Items[31].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x7C;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[27] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[31].SubItems[1].Text.Trim(), cs_9[27]);
            }
            else if (writebhcs_flog == 29)
            {
                writebhcs_flog += 1;
                // Step 29 reads row 32. With the offset, the highest entry that fits is 65485,
                // because 65485 + 50 = 65535.
                value = System.Convert.ToDouble(bhcs_list.Items[32].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x78;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[28] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[32].SubItems[1].Text.Trim(), cs_9[28]);
            }
            else if (writebhcs_flog == 30)
            {
                writebhcs_flog += 1;
                // Step 30 reads row 33 without the offset. A negative entry here stays negative
                // after rounding.
                value = System.Convert.ToDouble(bhcs_list.Items[33].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x7A;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[29] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[33].SubItems[1].Text.Trim(), cs_9[29]);
            }
            else if (writebhcs_flog == 31)
            {
                writebhcs_flog += 1;
                // Step 31 reads row 34. An entry of -10 plus 50 gives 40, which is sent as 00 28.
                value = System.Convert.ToDouble(bhcs_list.Items[34].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x79;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[30] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[34].SubItems[1].Text.Trim(), cs_9[30]);
            }
            else if (writebhcs_flog == 32)
            {
                writebhcs_flog += 1;
                // Step 32 reads row 35 and marks cs_9 slot 31, the same slot that steps 35, 38 and
                // 41 mark later.
                value = System.Convert.ToDouble(bhcs_list.Items[35].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x7E;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[31] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[35].SubItems[1].Text.Trim(), cs_9[31]);
            }
            else if (writebhcs_flog == 33)
            {
                writebhcs_flog += 1;
                // Step 33 reads row 36 and marks slot 32, which steps 36, 39 and 42 mark again.
                value = System.Convert.ToDouble(bhcs_list.Items[36].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x80;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[32] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[36].SubItems[1].Text.Trim(), cs_9[32]);
            }
            else if (writebhcs_flog == 34)
            {
                writebhcs_flog += 1;
                // Step 34 reads row 37 and marks slot 33, which steps 37, 40 and 43 share later.
                // It is the last step whose slot equals the step number minus 1.
                value = System.Convert.ToDouble(bhcs_list.Items[37].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x7F;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[33] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[37].SubItems[1].Text.Trim(), cs_9[33]);
            }
            else if (writebhcs_flog == 35)
            {
                writebhcs_flog += 1;
                // Step 35 reads row 38. The step-plus-3 row rule that began at step 23 continues
                // through step 43, which reads row 46.
                value = System.Convert.ToDouble(bhcs_list.Items[38].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                // Steps 35 to 37 keep the eight-byte layout and send through baohucs_write, even
                // though their command codes differ from the 0x6x to 0x9x range of the earlier
                // steps.
                bytes[2] = 0xEB;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                // This is the same slot that step 32 marked, and the value passed to baohucs_write
                // is again 1.
                cs_9[31] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[38].SubItems[1].Text.Trim(), cs_9[31]);
            }
            else if (writebhcs_flog == 36)
            {
                writebhcs_flog += 1;
                // Step 36 reads row 39 with no offset and sends code 0xED.
                value = System.Convert.ToDouble(bhcs_list.Items[39].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0xED;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[32] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[39].SubItems[1].Text.Trim(), cs_9[32]);
            }
            else if (writebhcs_flog == 37)
            {
                writebhcs_flog += 1;
                // Step 37 reads row 40 with the offset. It is the last eight-byte frame before the
                // nine-byte steps.
                value = System.Convert.ToDouble(bhcs_list.Items[40].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0xEC;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[33] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[40].SubItems[1].Text.Trim(), cs_9[33]);
            }
            else if (writebhcs_flog == 38)
            {
                writebhcs_flog += 1;
                // Step 38 reads row 41 with the offset. An entry of 10 gives 60, so bytes 5 and 6
                // hold 00 3C.
                value = System.Convert.ToDouble(bhcs_list.Items[41].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                // Steps 38 to 43 build a nine-byte frame for baohucs_write2. Byte 2 is 0xDB, byte
                // 3 is 3, and byte 4 is a sub-index that tells the six rows apart (31, 35, 33, 37,
                // 41, 39). The value goes in bytes 5 and 6, check(bytes, 7) in byte 7 and 0x0D in
                // byte 8.
                bytes[2] = 0xDB;
                // bytes is allocated anew on each tick, so setting byte 3 to 3 and moving the end
                // mark affect only this frame. The next tick starts again from the eight-byte
                // defaults.
                bytes[3] = 3;
                bytes[4] = 31;
                bytes[5] = (byte)high;
                bytes[6] = (byte)low;
                // check() gets 7 here so that the sub-index byte is included. Its result replaces
                // the default 0x0D in byte 7, and the end mark moves to byte 8.
                bytes[7] = check(bytes, 7);
                bytes[8] = 0x0D;
                send_id = "";
                // Nine bytes are written out here; stopping at 8 would drop the 0x0D end mark.
                for (j = 0; j < 9; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                // Slot 31 is marked a third time here, after steps 32 and 35.
                cs_9[31] = 1;
                // Nine-byte frames go through baohucs_write2; the eight-byte ones use
                // baohucs_write.
                baohucs_write2(send_id, text_write + bhcs_list.Items[41].SubItems[1].Text.Trim(), cs_9[31]);

            }
            else if (writebhcs_flog == 39)
            {
                writebhcs_flog += 1;

                // Step 39 reads row 42 without the offset. Across steps 38 to 43, the offset goes
                // with sub-indexes 31, 33, 37 and 39, while 35 and 41 are sent unshifted.
                value = System.Convert.ToDouble(bhcs_list.Items[42].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0xDB;
                bytes[3] = 3;
                bytes[4] = 35;
                bytes[5] = (byte)high;
                bytes[6] = (byte)low;
                // The checksum sits in byte 7 because the sub-index moved the value one byte later
                // than in the eight-byte frame.
                bytes[7] = check(bytes, 7);
                bytes[8] = 0x0D;
                send_id = "";
                for (j = 0; j < 9; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[32] = 1;
                baohucs_write2(send_id, text_write + bhcs_list.Items[42].SubItems[1].Text.Trim(), cs_9[32]);
            }
            else if (writebhcs_flog == 40)
            {
                writebhcs_flog += 1;
                // Step 40 reads row 43 with the offset. Sub-index 33 is sent after 35, so the
                // order of the steps does not follow the numeric order of the sub-indexes.
                value = System.Convert.ToDouble(bhcs_list.Items[43].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0xDB;
                bytes[3] = 3;
                bytes[4] = 33;
                bytes[5] = (byte)high;
                bytes[6] = (byte)low;
                bytes[7] = check(bytes, 7);
                bytes[8] = 0x0D;
                send_id = "";
                for (j = 0; j < 9; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[33] = 1;
                baohucs_write2(send_id, text_write + bhcs_list.Items[43].SubItems[1].Text.Trim(), cs_9[33]);
            }
            else if (writebhcs_flog == 41)
            {
                writebhcs_flog += 1;
                // Step 41 reads row 44 with the offset. An entry of 206 gives 256, so bytes 5 and
                // 6 are 01 00.
                value = System.Convert.ToDouble(bhcs_list.Items[44].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0xDB;
                bytes[3] = 3;
                bytes[4] = 37;
                bytes[5] = (byte)high;
                bytes[6] = (byte)low;
                bytes[7] = check(bytes, 7);
                bytes[8] = 0x0D;
                send_id = "";
                for (j = 0; j < 9; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[31] = 1;
                baohucs_write2(send_id, text_write + bhcs_list.Items[44].SubItems[1].Text.Trim(), cs_9[31]);
            }
            else if (writebhcs_flog == 42)
            {
                writebhcs_flog += 1;
                // Step 42 reads row 45 unscaled. An entry of 1000 gives 03 E8 in bytes 5 and 6.
                value = System.Convert.ToDouble(bhcs_list.Items[45].SubItems[2].Text.Trim()) * 1;

                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0xDB;
                bytes[3] = 3;
                bytes[4] = 41;
                bytes[5] = (byte)high;
                bytes[6] = (byte)low;
                bytes[7] = check(bytes, 7);
                bytes[8] = 0x0D;
                send_id = "";
                for (j = 0; j < 9; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[32] = 1;
                baohucs_write2(send_id, text_write + bhcs_list.Items[45].SubItems[1].Text.Trim(), cs_9[32]);
            }
            else if (writebhcs_flog == 43)
            {
                writebhcs_flog += 1;
                // Step 43 reads row 46, the last fixed row. After it the counter holds 44, which
                // only one of the bh_n branches below can match.
                value = System.Convert.ToDouble(bhcs_list.Items[46].SubItems[2].Text.Trim()) * 1 + 50;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0xDB;
                bytes[3] = 3;
                bytes[4] = 39;
                bytes[5] = (byte)high;
                bytes[6] = (byte)low;
                bytes[7] = check(bytes, 7);
                bytes[8] = 0x0D;
                send_id = "";
                for (j = 0; j < 9; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[33] = 1;
                baohucs_write2(send_id, text_write + bhcs_list.Items[46].SubItems[1].Text.Trim(), cs_9[33]);
            }
            else if (writebhcs_flog == 35 + bh_n)
            {
                // These steps are reached only when 35 + bh_n is above 43, that is when bh_n is at
                // least 9, because the fixed steps above are tested first and win any tie. With
                // bh_n = 9 they are steps 44 to 51, which matches the 51 in the success text. Here
                // the row index is the step number plus 4, so step 44 reads row 48 and row 47 is
                // never read. With bh_n above 9, the step numbers from 44 to 34 + bh_n match no
                // branch, so the sequence stops there with the timer still running.
                writebhcs_flog += 1;
                // Scaled by 1000 like step 1, so 3.65 is sent as 3650, which is 0E 42.
                value = System.Convert.ToDouble(bhcs_list.Items[39 + bh_n].SubItems[2].Text.Trim()) * 1000;
                // For bh_n = 9, this reads row 48. Each later bh_n step reads the next row, up to
                // row 46 + bh_n.
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x6B;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                // The bh_n steps use cs_9 slots 34 to 41 in order, after the slots marked by the
                // fixed steps.
                cs_9[34] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[39 + bh_n].SubItems[1].Text.Trim(), cs_9[34]);
            }
            else if (writebhcs_flog == 36 + bh_n)
            {
                writebhcs_flog += 1;
                // This step reads row 40 + bh_n unscaled. Each bh_n branch is tested only after
                // all the fixed steps, so a branch runs only when its own number is above 43. With
                // bh_n = 8, the 35 + bh_n branch never runs, but this one matches the counter
                // value 44.
                value = System.Convert.ToDouble(bhcs_list.Items[40 + bh_n].SubItems[2].Text.Trim()) * 1;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x6C;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[35] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[40 + bh_n].SubItems[1].Text.Trim(), cs_9[35]);
            }

            else if (writebhcs_flog == 37 + bh_n)
            {
                writebhcs_flog += 1;
                // Step 37 + bh_n reads row 41 + bh_n with the 1000 scale, like the first bh_n
                // step. 0.256 becomes 256 and is sent as 01 00.
                value = System.Convert.ToDouble(bhcs_list.Items[41 + bh_n].SubItems[2].Text.Trim()) * 1000;
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x90;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[36] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[41 + bh_n].SubItems[1].Text.Trim(), cs_9[36]);
            }
            else if (writebhcs_flog == 38 + bh_n)
            {
                writebhcs_flog += 1;
                // The entry is divided by 10 before rounding, so 3000 is sent as 300. 1245 becomes
                // 124.5, which rounds to even as 124.
                value = System.Convert.ToDouble(bhcs_list.Items[42 + bh_n].SubItems[2].Text.Trim()) / 10;
                // An entry of at most 655354 keeps the result within two bytes: 655354 / 10 =
                // 65535.4, which rounds to 65535 (FF FF).
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x82;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[37] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[42 + bh_n].SubItems[1].Text.Trim(), cs_9[37]);
            }
            else if (writebhcs_flog == 39 + bh_n)
            {
                writebhcs_flog += 1;
                // No scaling; the entry is rounded to a whole number and split into two bytes.
                value = System.Convert.ToDouble(bhcs_list.Items[43 + bh_n].SubItems[2].Text.Trim());
                // From here to the last step, every bh_n row is sent unscaled and without an
                // offset.
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x94;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[38] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[43 + bh_n].SubItems[1].Text.Trim(), cs_9[38]);
            }
            else if (writebhcs_flog == 40 + bh_n)
            {
                writebhcs_flog += 1;
                value = System.Convert.ToDouble(bhcs_list.Items[44 + bh_n].SubItems[2].Text.Trim());
                // Step 40 + bh_n reads row 44 + bh_n and sends code 0x9A. An entry of 4096 gives
                // 16 and 0, which is sent as 10 00.
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x9A;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[39] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[44 + bh_n].SubItems[1].Text.Trim(), cs_9[39]);
            }
            else if (writebhcs_flog == 41 + bh_n)
            {
                writebhcs_flog += 1;
                value = System.Convert.ToDouble(bhcs_list.Items[45 + bh_n].SubItems[2].Text.Trim());
                // Step 41 + bh_n reads row 45 + bh_n, the next-to-last row. An entry of 512 is
                // sent as 02 00.
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                bytes[2] = 0x83;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[40] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[45 + bh_n].SubItems[1].Text.Trim(), cs_9[40]);
            }

            else if (writebhcs_flog == 42 + bh_n)
            {
                writebhcs_flog += 1;
                // The last step reads row 46 + bh_n. With bh_n = 9 that is row 55, so the list
                // must hold at least 56 rows for the run to reach the success text.
                value = System.Convert.ToDouble(bhcs_list.Items[46 + bh_n].SubItems[2].Text.Trim());
                value = System.Math.Round(value);
                high = value / 256;
                low = value % 256;
                // This is the last step. Its frame is built and sent like the others, and only
                // after that are the success text and the timer stop handled.
                bytes[2] = 0x64;
                bytes[4] = (byte)high;
                bytes[5] = (byte)low;
                bytes[6] = check(bytes, 6);
                send_id = "";
                for (j = 0; j < 8; j++)
                {
                    send_id = send_id + bytes[j].ToString("X2") + " ";
                }
                cs_9[41] = 1;
                // The call for the last row comes before the label and timer lines. If it throws,
                // neither the success text nor the timer stop runs.
                baohucs_write(send_id, text_write + bhcs_list.Items[46 + bh_n].SubItems[1].Text.Trim(), cs_9[41]);

                // The success text appears right after the call for the last row. Nothing in this
                // method waits for or checks a reply. As with the prefix, only the exact text
                // "English" gives the English message.
                if (comboBox3.Text.Trim() == "English") label53.Text = "Write OK:51 Protect Params OK "; else label53.Text = "写入成功：51保护参数";
                // Disabling the timer ends the sequence with the counter left at 43 + bh_n. A new
                // run has to set the counter back to 1 before enabling the timer again.
                timer_writebhcs.Enabled = false;
            }
        }
    }
}
