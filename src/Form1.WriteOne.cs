/*
 * Turns one typed parameter value into a hex command frame for the unit selected in comboBox10,
 * then passes it to baohucs_write or baohucs_write2 along with a log label. The parameter is found
 * by comparing label52 with the second column of bhcs_list rows in a fixed order. The matching row
 * decides the command byte, whether the number is scaled, divided, offset by 50 or sent as typed,
 * and which cs_9 slot is set to 1. In every case the value is rounded, split into a high byte and
 * a low byte, closed with a checksum from check, and written into the shared send_id field, which
 * is rebuilt from scratch before each call. Most rows use an 8-byte frame; only the six ambient
 * rows use a 9-byte frame with a sub-command byte.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;                                                             //读写文件需要加这句话
using System.Management;//监测电脑中系统服务的相关问题


namespace dalrimex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds and sends one write command for the parameter whose name is shown in label52,
        /// using the number typed in textBox49. The else-if chain is tested top to bottom, and the
        /// first list item whose trimmed text equals label52.Text wins. If two list rows carry the
        /// same text, only the earlier branch can ever run. If nothing matches, no frame is built
        /// and nothing is sent.
        /// </summary>
        private void button102_Click(object sender, EventArgs e)
        {
            // An address or a value that does not parse is refused before anything changes, so
            // the timer keeps running and the entry can be put right.
            if (!addr_ok(null) || !cs_value_ok(textBox49.Text, label52.Text)) return;
            // The timer is stopped and the output box cleared before the input is parsed.
            timer_bccs.Enabled = false;
            // The box is emptied even when no row matches below, so a click with an unmatched
            // label52 leaves it blank.
            richTextBox2.Text = "";
            // The buffer holds 10 bytes, but only 8 (short frame) or 9 (ambient-temperature frame)
            // are ever formatted and sent. Unused tail bytes stay zero.
            byte[] data = new byte[10];
            // Short frame layout: [0] header, [1] unit address, [2] command code, [3] fixed 0x02,
            // [4] value high byte, [5] value low byte, [6] checksum over bytes 0..5, [7] 0x0D
            // terminator.
            data[0] = baotou;
            // The address comes from the combo box as a 16-bit integer, checked above. In an
            // unchecked context the byte cast keeps only the low 8 bits, so 257 becomes 0x01.
            data[1] = (byte)Convert.ToInt16(comboBox10.Text.Trim());
            // Byte 3 is the same 0x02 for every 8-byte command. The buffer is a new array on each
            // click, so no byte from an earlier click can carry over into this frame.
            data[3] = 0x02;
            // This terminator is correct only for the 8-byte frame. The 9-byte branches overwrite
            // byte 7 with their checksum and move the terminator to byte 8.
            data[7] = 0x0d;
            // num holds the scaled and rounded value, which has to end up within 0..65535 to fit
            // two bytes. num1 and num2 carry its high and low parts as doubles until the byte
            // casts.
            double num = 0;
            double num1 = 0;
            double num2 = 0;
            string text_temp = "";
            string text_write = "写入";
            // Only the exact text "English" switches the log prefix; any other language setting
            // keeps the Chinese prefix.
            if (comboBox3.Text.Trim() == "English")
                text_write = "Write ";
            else
                text_write = "写入";

            // label52.Text is compared untrimmed against trimmed list text, so a label with stray
            // spaces matches no branch.
            if (label52.Text == bhcs_list.Items[1].SubItems[1].Text.Trim())          //最大电流 
            {

                // 65535 is passed through unscaled as a sentinel, while every other value is
                // multiplied by 1000. For example, 3.2 becomes 3200. The scaled value must lie in
                // 0..65535 to fit the two data bytes.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1000);

                // Rounding before the split keeps both bytes whole. For example, 3.2 is
                // 3200.0000000000005 in floating point, and rounding gives exactly 3200.
                num = Math.Round(num);
                // num1 stays fractional (3200 / 256 = 12.5), and the byte cast below truncates it
                // to 12 (0x0C), which is the high byte.
                num1 = num / 256;
                // The low byte is 3200 % 256 = 128 (0x80), so 3200 goes out as 0C 80, high byte
                // first.
                num2 = num % 256;

                // Each branch writes its own command byte here, and no two branches use the same
                // code. The byte must be set before check runs, because byte 2 is one of the bytes
                // it covers.
                data[2] = 0x65;
                // For the 65535 sentinel, num1 is 255.996..., which truncates to 255, and num2 is
                // 255, so the pair goes out as FF FF.
                data[4] = (byte)num1;
                // num2 is already a whole number after the rounding step, so this cast drops
                // nothing when the value is in range.
                data[5] = (byte)num2;
                // The checksum covers the first 6 bytes, so bytes 0..5 must all be set before this
                // call. Setting any of them afterwards would send a frame whose checksum does not
                // match its contents.
                data[6] = check(data, 6);
                // send_id is rebuilt here as space-separated two-digit upper-case hex pairs with a
                // trailing space. For example, the value bytes above appear as "0C 80".
                send_id = "";
                text_temp = "";
                // Exactly 8 bytes are formatted, which is the header through the 0x0D terminator.
                // The two spare buffer bytes are never sent.
                for (int j = 0; j < 8; j++)
                {
                    // X2 gives exactly two upper-case hex digits with a leading zero, so 0x0D
                    // renders as 0D and every byte has the same width.
                    text_temp = data[j].ToString("X2");
                    // Each byte adds three characters, so the 8-byte frame yields a 24-character
                    // string whose last character is a space.
                    send_id += text_temp + " ";
                }

                // Each parameter marks its own slot in cs_9 before the write. The same slot value
                // is passed into baohucs_write.
                cs_9[0] = 1;
                // The log label uses the trimmed row text rather than label52. The flag argument
                // is the cs_9 slot just set, so it is always 1 here.
                baohucs_write(send_id, text_write + bhcs_list.Items[1].SubItems[1].Text.Trim(), cs_9[0]);

            }
            else if (label52.Text == bhcs_list.Items[2].SubItems[1].Text.Trim())          //放电电流 
            {

                // This parameter is sent without scaling, so the typed number is the raw count.
                // For example, 300 goes out as 01 2C.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));
                // Math.Round uses to-even rounding at .5, so 300.5 rounds to 300 and 301.5 rounds
                // to 302 before the split.
                num = Math.Round(num);
                // For 300 this gives 1.171875, which the cast truncates to 0x01, and the remainder
                // step gives 44, which is 0x2C.
                num1 = num / 256;
                num2 = num % 256;

                // This code byte is in place before check runs on the next lines, so the checksum
                // covers it.
                data[2] = 0x67;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                // Slot 1 belongs to row 2. Slots run one behind the row numbers up to row 6, then
                // fall further behind as rows 7, 16 and 25 are passed over.
                cs_9[1] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[2].SubItems[1].Text.Trim(), cs_9[1]);

            }
            else if (label52.Text == bhcs_list.Items[3].SubItems[1].Text.Trim())          //总电压
            {

                // Scaled by 1000 like the current limit. For example, 54.4 becomes 54400, which
                // goes out as D4 80.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1000);

                // With a factor of 1000, any entry above 65.535 scales past 65535 and no longer
                // fits in the two value bytes.
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x66;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                // Slot 2 pairs with row 3. Each short-frame branch sets exactly one slot and
                // passes that slot's value on.
                cs_9[2] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[3].SubItems[1].Text.Trim(), cs_9[2]);

            }
            else if (label52.Text == bhcs_list.Items[4].SubItems[1].Text.Trim())          //单体电压 
            {

                // Worked example with the factor of 1000: 3.35 becomes 3350. 3350 / 256 is 13.08,
                // truncated to 0x0D, and 3350 % 256 is 22, so the value bytes are 0D 16.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1000);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x68;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[3] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[4].SubItems[1].Text.Trim(), cs_9[3]);

            }
            else if (label52.Text == bhcs_list.Items[5].SubItems[1].Text.Trim())          //温度（°C）
            {
                // There is no scaling and no +50 offset here, unlike the later temperature rows.
                // So 45 goes out as 00 2D, and only 0..65535 can be represented.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x6a;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[4] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[5].SubItems[1].Text.Trim(), cs_9[4]);

            }
            else if (label52.Text == bhcs_list.Items[6].SubItems[1].Text.Trim())          //压差
            {
                // Scaled by 1000, so 0.05 becomes 50 and goes out as 00 32.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1000);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x69;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[5] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[6].SubItems[1].Text.Trim(), cs_9[5]);

            }

            else if (label52.Text == bhcs_list.Items[8].SubItems[1].Text.Trim())          //最大电压（V） 
            {
                // Scaled by 100 rather than 1000. For example, 3.65 becomes 365, which goes out as
                // 01 6D. Anything above 655.35 no longer fits two bytes.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 100);

                // Row 7 of bhcs_list is never compared in the chain. A label52 equal only to that
                // row's text therefore matches nothing, and no frame is sent.
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                // Rows 8 to 15 use codes 0x88 to 0x91. Of these, rows 9, 12 and 15 send the value
                // unscaled, and the rest multiply by 100.
                data[2] = 0x88;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                // Slot 6 goes with row 8, two behind the row number because row 7 has no branch.
                cs_9[6] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[8].SubItems[1].Text.Trim(), cs_9[6]);


            }
            else if (label52.Text == bhcs_list.Items[9].SubItems[1].Text.Trim())          //最高充电电流 
            {
                // Sending the raw value lets the whole 0..65535 range be typed directly; 100 goes
                // out as 00 64.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x8a;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[7] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[9].SubItems[1].Text.Trim(), cs_9[7]);


            }
            else if (label52.Text == bhcs_list.Items[10].SubItems[1].Text.Trim())          //最小电压
            {
                // Scaled by 100, 2.5 becomes 250. That is below 256, so the high byte is 00 and
                // the low byte is FA.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 100);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x89;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[8] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[10].SubItems[1].Text.Trim(), cs_9[8]);


            }
            else if (label52.Text == bhcs_list.Items[11].SubItems[1].Text.Trim())          //最大放电电压
            {
                // Scaled by 100, 48 becomes 4800. 4800 / 256 is 18.75, truncated to 0x12, and 4800
                // % 256 is 192, so the bytes are 12 C0.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 100);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x8c;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[9] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[11].SubItems[1].Text.Trim(), cs_9[9]);
            }
            else if (label52.Text == bhcs_list.Items[12].SubItems[1].Text.Trim())          //最大放电电压压差
            {
                // This row is unscaled like row 9, so a typed 20 goes out as 00 14. A fraction
                // such as 20.5 rounds to even and also gives 20.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x8e;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[10] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[12].SubItems[1].Text.Trim(), cs_9[10]);
            }
            else if (label52.Text == bhcs_list.Items[13].SubItems[1].Text.Trim())          //放电电压压差（V）；
            {
                // Scaled by 100, 0.3 becomes 30 after rounding and is sent as 00 1E.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 100);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x8d;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[11] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[13].SubItems[1].Text.Trim(), cs_9[11]);
            }
            else if (label52.Text == bhcs_list.Items[14].SubItems[1].Text.Trim())          //充电截止电压（V）
            {
                // Scaled by 100, 58.4 becomes 5840. 5840 / 256 is 22.8, truncated to 0x16, and
                // 5840 % 256 is 208, so the bytes are 16 D0.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 100);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x91;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[12] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[14].SubItems[1].Text.Trim(), cs_9[12]);
            }

            else if (label52.Text == bhcs_list.Items[15].SubItems[1].Text.Trim())          //放电截止电压（V）
            {
                // Unlike rows 8, 10, 11, 13 and 14, this row sends its number unscaled. So 2.8
                // rounds to 3 and goes out as 00 03.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x8b;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                // Slot 13 closes the run for rows 8 to 15. Row 16 has no branch, so the next slot,
                // 14, belongs to row 17.
                cs_9[13] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[15].SubItems[1].Text.Trim(), cs_9[13]);
            }

            else if (label52.Text == bhcs_list.Items[17].SubItems[1].Text.Trim())          //充电电量
            {
                // Scaled by 100, 100 becomes 10000. 10000 / 256 is 39.06, truncated to 0x27, and
                // the remainder is 16, which is 0x10, so the bytes are 27 10.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 100);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x6d;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[14] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[17].SubItems[1].Text.Trim(), cs_9[14]);
            }

            else if (label52.Text == bhcs_list.Items[18].SubItems[1].Text.Trim())          //充电能量
            {
                // Multiplying by 1 keeps the same shape as the other branches; the value is sent
                // as typed, after rounding.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1);

                // For the factor-1 rows, rounding is the only change to the number. So 1234.4 goes
                // out as 1234, which splits into 04 D2.
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x6e;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[15] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[18].SubItems[1].Text.Trim(), cs_9[15]);
            }

            else if (label52.Text == bhcs_list.Items[19].SubItems[1].Text.Trim())          //放电电量
            {
                // Scaled by 100, 5.5 becomes 550. 550 / 256 is 2.15, truncated to 0x02, and 550 %
                // 256 is 38, so the bytes are 02 26.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 100);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x71;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[16] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[19].SubItems[1].Text.Trim(), cs_9[16]);
            }

            else if (label52.Text == bhcs_list.Items[20].SubItems[1].Text.Trim())          //放电能量
            {
                // The value is sent as typed after rounding. 500 / 256 is 1.95, truncated to 0x01,
                // and 500 % 256 is 244, so the bytes are 01 F4.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x72;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[17] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[20].SubItems[1].Text.Trim(), cs_9[17]);
            }

            else if (label52.Text == bhcs_list.Items[21].SubItems[1].Text.Trim())          //反馈电量
            {
                // Scaled by 100 like rows 17 and 19, 0.75 becomes 75 and goes out as 00 4B.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 100);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x6f;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[18] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[21].SubItems[1].Text.Trim(), cs_9[18]);
            }

            else if (label52.Text == bhcs_list.Items[22].SubItems[1].Text.Trim())          //反馈能量
            {
                // Rows 18, 20 and 22 all multiply by 1, while rows 17, 19 and 21 multiply by 100.
                // Moving a row from one group to the other changes its wire value by a factor of
                // 100.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x70;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[19] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[22].SubItems[1].Text.Trim(), cs_9[19]);
            }

            else if (label52.Text == bhcs_list.Items[23].SubItems[1].Text.Trim())          //总正极反馈（≤1A）
            {
                // Scaled by 100, 0.8 becomes 80 and is sent as 00 50. The largest entry that still
                // fits is 655.35.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 100);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x73;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[20] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[23].SubItems[1].Text.Trim(), cs_9[20]);
            }

            else if (label52.Text == bhcs_list.Items[24].SubItems[1].Text.Trim())          //放电完成SOC
            {
                // Sent unscaled, so a typed 20 goes out as 00 14.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x74;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                // Row 25 has no branch, so slot 21 here is followed by slot 22 for row 26.
                cs_9[21] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[24].SubItems[1].Text.Trim(), cs_9[21]);
            }

            else if (label52.Text == bhcs_list.Items[26].SubItems[1].Text.Trim())          //SOC高温压差系数（°C）
            {
                // The unit expects this value offset by +50, so negative inputs can be encoded.
                // For example, -10 becomes 40 (00 28) and 25 becomes 75 (00 4B). The 65535
                // sentinel skips the offset.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x75;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[22] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[26].SubItems[1].Text.Trim(), cs_9[22]);
            }

            else if (label52.Text == bhcs_list.Items[27].SubItems[1].Text.Trim())          //SOC低温压差系数（°C）
            {
                // This is the only one of rows 26 to 29 without the +50 offset. So 5 goes out as
                // 00 05 rather than 00 37.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x77;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[23] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[27].SubItems[1].Text.Trim(), cs_9[23]);
            }

            else if (label52.Text == bhcs_list.Items[28].SubItems[1].Text.Trim())          //容量高温压差系数（°C）
            {
                // Same +50 offset as the other temperature-coefficient rows. Inputs below -50 fall
                // outside the encodable range.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x76;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[24] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[28].SubItems[1].Text.Trim(), cs_9[24]);
            }

            else if (label52.Text == bhcs_list.Items[29].SubItems[1].Text.Trim())          //容量低温压差系数（°C）
            {
                // With the +50 offset, a typed 0 becomes 50 and goes out as 00 32. The range that
                // fits runs from -50 up to 65485.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x7b;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[25] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[29].SubItems[1].Text.Trim(), cs_9[25]);
            }

            else if (label52.Text == bhcs_list.Items[30].SubItems[1].Text.Trim())          //最高SOC系数（价格高储能1，低储能0）
            {
                // Sent unscaled, so 1 goes out as 00 01 and 0 goes out as 00 00.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x7d;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[26] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[30].SubItems[1].Text.Trim(), cs_9[26]);
            }

            else if (label52.Text == bhcs_list.Items[31].SubItems[1].Text.Trim())          //分容量（百分点）
            {
                // This row is sent with the same +50 offset as the temperature rows, even though
                // its label is a percentage. For example, 10 goes out as 60 (00 3C).
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x7c;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[27] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[31].SubItems[1].Text.Trim(), cs_9[27]);
            }

            else if (label52.Text == bhcs_list.Items[32].SubItems[1].Text.Trim())          //满电CV保护电压
            {
                // The +50 offset applies, so 5 becomes 55 and goes out as 00 37.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x78;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[28] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[32].SubItems[1].Text.Trim(), cs_9[28]);
            }

            else if (label52.Text == bhcs_list.Items[33].SubItems[1].Text.Trim())          //SOC百分比
            {
                // Sent unscaled, so 95 goes out as 00 5F. 99.5 rounds to even, giving 100 (00 64).
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x7a;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[29] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[33].SubItems[1].Text.Trim(), cs_9[29]);
            }

            else if (label52.Text == bhcs_list.Items[34].SubItems[1].Text.Trim())          //CC开启_压差（V）
            {
                // The +50 offset is added before rounding, so -0.5 becomes 49.5. That rounds to
                // even, 50, so 00 32 is sent.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x79;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[30] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[34].SubItems[1].Text.Trim(), cs_9[30]);
            }

            else if (label52.Text == bhcs_list.Items[35].SubItems[1].Text.Trim())          //CC关闭_压差（V）
            {
                // The same +50 offset as row 34 applies, so an entry of 1 goes out as 51 (00 33).
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x7e;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[31] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[35].SubItems[1].Text.Trim(), cs_9[31]);
            }

            else if (label52.Text == bhcs_list.Items[36].SubItems[1].Text.Trim())          //SOC修正系数
            {
                // Sent unscaled under code 0x80, so 150 goes out as 00 96.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x80;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[32] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[36].SubItems[1].Text.Trim(), cs_9[32]);
            }

            else if (label52.Text == bhcs_list.Items[37].SubItems[1].Text.Trim())          //最低SOC系数
            {
                // With the +50 offset, 30 becomes 80 and is sent as 00 50.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x7f;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[33] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[37].SubItems[1].Text.Trim(), cs_9[33]);
            }

            else if (label52.Text == "MOS高温开启" || label52.Text == bhcs_list.Items[38].SubItems[1].Text.Trim())          //MOS高温开启
            {

                // Unlike the branches above, this one has no 65535 sentinel. A fractional input
                // such as 25.7 becomes 75.7, which rounds to 76, so 00 4C goes out.
                num = Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50;

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0xeb;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                // Slots 31..33 of cs_9 are also set by the two CC differential-voltage branches,
                // the SOC correction branch and the lowest-SOC branch. A set slot therefore does
                // not tell which of those parameters was written.
                cs_9[31] = 1;
                // The branch can also match on a fixed name, so the log label can differ from
                // label52. It always comes from row 38's text.
                baohucs_write(send_id, text_write + bhcs_list.Items[38].SubItems[1].Text.Trim(), cs_9[31]);
            }

            else if (label52.Text == "MOS高温延时" || label52.Text == bhcs_list.Items[39].SubItems[1].Text.Trim())          //MOS高温延时
            {
                // A delay is sent raw with no offset, after rounding, so 2.9 goes out as 3.
                num = Convert.ToDouble(textBox49.Text.Trim()) * 1;

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0xed;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[32] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[39].SubItems[1].Text.Trim(), cs_9[32]);
            }

            else if (label52.Text == "MOS高温停止" || label52.Text == bhcs_list.Items[40].SubItems[1].Text.Trim())          //MOS高温停止
            {

                // With the +50 offset, 60 becomes 110 and is sent as 00 6E.
                num = Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50;

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0xec;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[33] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[40].SubItems[1].Text.Trim(), cs_9[33]);
            }

            else if (label52.Text == "环境高温开启" || label52.Text == bhcs_list.Items[41].SubItems[1].Text.Trim())          //环境高温开启
            {
                // Ambient-temperature commands use a 9-byte frame: [2] 0xDB, [3] 0x03, [4]
                // sub-command, [5] high byte, [6] low byte, [7] checksum over bytes 0..6, [8]
                // 0x0D.
                num = Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50;

                // Rounding happens before the split, as in the short frames. 45.4 + 50 = 95.4
                // rounds to 95, giving 00 5F.
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0xdb;
                data[3] = 0x03;
                // The byte at [4] selects which ambient setting is written, and each of the six
                // ambient branches uses a different sub-command value.
                data[4] = 0x1f;

                // The value bytes move one position later than in the short frame, because byte 4
                // now holds the sub-command.
                data[5] = (byte)num1;
                // In the short layout byte 6 held the checksum. Here it carries the low value
                // byte, which the 7-byte checksum then covers.
                data[6] = (byte)num2;
                // This overwrites the 0x0D set at the start. The checksum must be computed over 7
                // bytes here, and before the terminator is placed at byte 8.
                data[7] = check(data, 7);
                // Byte 9 of the buffer is never written or sent in any branch, so it always stays
                // zero.
                data[8] = 0x0d;
                send_id = "";
                text_temp = "";
                // Nine bytes are formatted here so the moved terminator is included.
                for (int j = 0; j < 9; j++)
                {
                    text_temp = data[j].ToString("X2");
                    // Nine bytes at three characters each give a 27-character send_id that ends in
                    // a space.
                    send_id += text_temp + " ";
                }

                cs_9[31] = 1;
                // The 9-byte frames go through baohucs_write2 instead of baohucs_write.
                baohucs_write2(send_id, text_write + bhcs_list.Items[41].SubItems[1].Text.Trim(), cs_9[31]);
            }

            else if (label52.Text == "环境高温延时" || label52.Text == bhcs_list.Items[42].SubItems[1].Text.Trim())          //环境高温延时
            {
                // The delay is sent raw, and the 0x23 sub-command distinguishes it from the start
                // (0x1F) and stop (0x21) settings.
                num = Convert.ToDouble(textBox49.Text.Trim()) * 1;

                // The delay uses no offset, so 2.5 rounds to even, 2, and goes out as 00 02.
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0xdb;
                data[3] = 0x03;
                data[4] = 0x23;
                data[5] = (byte)num1;
                data[6] = (byte)num2;
                // At this point bytes 0 to 6 are final: header, address, 0xDB, 0x03, 0x23 and the
                // two value bytes.
                data[7] = check(data, 7);
                data[8] = 0x0d;
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 9; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[32] = 1;
                // The log uses row 42's text even when label52 matched the fixed name instead.
                baohucs_write2(send_id, text_write + bhcs_list.Items[42].SubItems[1].Text.Trim(), cs_9[32]);
            }

            else if (label52.Text == "环境高温停止" || label52.Text == bhcs_list.Items[43].SubItems[1].Text.Trim())          //环境高温停止
            {
                // With the +50 offset, a typed 55 becomes 105 and is sent as 00 69.
                num = Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50;

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0xdb;
                data[3] = 0x03;
                data[4] = 0x21;
                data[5] = (byte)num1;
                data[6] = (byte)num2;
                data[7] = check(data, 7);
                data[8] = 0x0d;
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 9; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[33] = 1;
                baohucs_write2(send_id, text_write + bhcs_list.Items[43].SubItems[1].Text.Trim(), cs_9[33]);
            }

            else if (label52.Text == "环境低温开启" || label52.Text == bhcs_list.Items[44].SubItems[1].Text.Trim())          //环境低温开启
            {
                // Low-temperature thresholds use the same +50 offset. For example, -20 becomes 30
                // (00 1E).
                num = Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50;

                // The offset is added before rounding, so -20.4 becomes 29.6, which rounds to 30.
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0xdb;
                data[3] = 0x03;
                data[4] = 0x25;
                data[5] = (byte)num1;
                data[6] = (byte)num2;
                data[7] = check(data, 7);
                data[8] = 0x0d;
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 9; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[31] = 1;
                baohucs_write2(send_id, text_write + bhcs_list.Items[44].SubItems[1].Text.Trim(), cs_9[31]);
            }

            else if (label52.Text == "环境低温延时" || label52.Text == bhcs_list.Items[45].SubItems[1].Text.Trim())          //环境低温延时
            {
                // Delays are sent unscaled, so 30 goes out as 00 1E after the 0x29 sub-command.
                num = Convert.ToDouble(textBox49.Text.Trim()) * 1;

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0xdb;
                data[3] = 0x03;
                data[4] = 0x29;
                data[5] = (byte)num1;
                data[6] = (byte)num2;
                data[7] = check(data, 7);
                data[8] = 0x0d;
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 9; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[32] = 1;
                baohucs_write2(send_id, text_write + bhcs_list.Items[45].SubItems[1].Text.Trim(), cs_9[32]);
            }

            else if (label52.Text == "环境低温停止" || label52.Text == bhcs_list.Items[46].SubItems[1].Text.Trim())          //环境低温停止
            {
                // A typed -5 becomes 45 and is sent as 00 2D. The offset is what lets a below-zero
                // threshold fit in the unsigned value bytes.
                num = Convert.ToDouble(textBox49.Text.Trim()) * 1 + 50;

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0xdb;
                data[3] = 0x03;
                data[4] = 0x27;
                data[5] = (byte)num1;
                data[6] = (byte)num2;
                data[7] = check(data, 7);
                data[8] = 0x0d;
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 9; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[33] = 1;
                baohucs_write2(send_id, text_write + bhcs_list.Items[46].SubItems[1].Text.Trim(), cs_9[33]);
            }



            else if (label52.Text == bhcs_list.Items[39 + bh_n].SubItems[1].Text.Trim())          //充电电流 
            {

                // Scaled by 1000 like the first current row but sent with command 0x6B. For
                // example, 1.5 becomes 1500, which goes out as 05 DC.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1000);

                // These rows sit at 39 + bh_n and after. If one of them has the same text as one
                // of rows 1 to 46, an earlier branch takes it first, and this code never runs for
                // it.
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x6b;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                // Slots 34 to 40 belong to the rows offset by bh_n, so cs_9 must hold at least 41
                // entries for these branches.
                cs_9[34] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[39 + bh_n].SubItems[1].Text.Trim(), cs_9[34]);
            }
            else if (label52.Text == bhcs_list.Items[40 + bh_n].SubItems[1].Text.Trim())          //放电电流 
            {

                // Sent unscaled under 0x6C. 1000 / 256 is 3.9, truncated to 0x03, and 1000 % 256
                // is 232, so the bytes are 03 E8.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x6c;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[35] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[40 + bh_n].SubItems[1].Text.Trim(), cs_9[35]);

            }

            else if (label52.Text == bhcs_list.Items[41 + bh_n].SubItems[1].Text.Trim())          //单体电压 
            {

                // Cell voltage here is scaled by 1000 under command 0x90. For example, 3.65
                // becomes 3650, which goes out as 0E 42.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) * 1000);

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x90;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                // cs_9 is set before baohucs_write is called, so the slot reads 1 whatever that
                // call then does.
                cs_9[36] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[41 + bh_n].SubItems[1].Text.Trim(), cs_9[36]);

            }

            else if (label52.Text == bhcs_list.Items[42 + bh_n].SubItems[1].Text.Trim())          //SOC修正系数 
            {
                // This row divides by 10 instead of multiplying, then rounds. For example, 125
                // becomes 12.5, and Math.Round's default to-even rounding gives 12, so 00 0C is
                // sent.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()) / 10);
                // Division happens before rounding. 126 / 10 = 12.6 rounds to 13 (00 0D), while
                // 135 / 10 = 13.5 rounds to even, 14.
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                // Code 0x82 is used only here. Row 36 writes its value under 0x80 with no
                // division.
                data[2] = 0x82;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[37] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[42 + bh_n].SubItems[1].Text.Trim(), cs_9[37]);

            }

            else if (label52.Text == bhcs_list.Items[43 + bh_n].SubItems[1].Text.Trim())          //压差
            {
                // Sent unscaled under 0x94, whereas row 6 multiplies its value by 1000 before
                // sending.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));

                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x94;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[38] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[43 + bh_n].SubItems[1].Text.Trim(), cs_9[38]);

            }

            else if (label52.Text == bhcs_list.Items[44 + bh_n].SubItems[1].Text.Trim())          //SOC低温压差系数
            {
                // Sent unscaled under 0x9A, so 7 goes out as 00 07.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x9a;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }

                cs_9[39] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[44 + bh_n].SubItems[1].Text.Trim(), cs_9[39]);

            }


            else if (label52.Text == bhcs_list.Items[45 + bh_n].SubItems[1].Text.Trim())          //满电CV保护电压
            {
                // Sent unscaled under command 0x83, so the typed number is the raw count on the
                // wire.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                // Row 32 is sent under 0x78 with a +50 offset, while this row uses 0x83 with no
                // offset. The same typed number therefore gives different value bytes in the two
                // rows.
                data[2] = 0x83;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }
                // Slot 40 is shared with the current-send branch below, so both parameters set the
                // same flag.
                cs_9[40] = 1;
                baohucs_write(send_id, text_write + bhcs_list.Items[45 + bh_n].SubItems[1].Text.Trim(), cs_9[40]);
            }
            else if (label52.Text == bhcs_list.Items[46 + bh_n].SubItems[1].Text.Trim())          //电流发送  
            {
                // Command 0x64 sends the typed number as a raw count, after rounding.
                num = Convert.ToDouble(textBox49.Text.Trim()) == 65535 ? 65535 : (Convert.ToDouble(textBox49.Text.Trim()));
                // A typed 256 shows the split at its boundary: 256 / 256 = 1 and 256 % 256 = 0, so
                // 01 00 is sent.
                num = Math.Round(num);
                num1 = num / 256;
                num2 = num % 256;

                data[2] = 0x64;
                data[4] = (byte)num1;
                data[5] = (byte)num2;
                data[6] = check(data, 6);
                send_id = "";
                text_temp = "";
                for (int j = 0; j < 8; j++)
                {
                    text_temp = data[j].ToString("X2");
                    send_id += text_temp + " ";
                }
                // This is the last branch. When label52 matches none of the rows, the method
                // returns with timer_bccs still disabled and no frame sent.
                cs_9[40] = 1;
                // The chain reads rows in order up to the one it matches. When nothing matches it
                // reads up to row 46 + bh_n, so the list must have that many rows, or the Items
                // indexer throws ArgumentOutOfRangeException.
                baohucs_write(send_id, text_write + bhcs_list.Items[46 + bh_n].SubItems[1].Text.Trim(), cs_9[40]);
            }
        }    
    }
}
