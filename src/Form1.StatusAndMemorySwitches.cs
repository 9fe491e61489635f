/*
 * Builds and sends printer control commands from the form's buttons and shows what comes back:
 * status, paper feed, alarm counters, bezel LED settings, black mark width and memory switches.
 * Each write handler fills the shared bytTfrData buffer from index 0 and passes its length to
 * TransferData. Read handlers call SettingRead or wait for iRecCount to become nonzero and then
 * parse the shared bytRcvData array. Most handlers call CheckPort first and then CheckError, which
 * itself runs CheckStatus, so a status request goes out before the real command. The ModelDef
 * flags, set by the model check boxes, decide which commands are allowed and how status bits map
 * to indicators.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace WindowsFormsApplication3
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when a command may be sent. It returns false after telling the user when
        /// the status query fails, nothing was received, or bit 0x08 of the first status byte is
        /// set.
        /// </summary>
        private bool CheckError()
        {

            // When the port selector reads "FILE" in any letter case, every check is skipped and
            // sending goes ahead.
            if (ComboBox1.Text.ToUpper() == "FILE")
            {
                return true;
            }

            // CheckStatus runs first, so iRecCount and bytRcvData here hold the reply to the
            // status request it just sent.
            if (CheckStatus() == false  ||  iRecCount == 0)
            {
                MessageBox.Show("The power was turned off or data reception failed.", "Offline", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            else
            {
                // The same bit 0x08 is shown on textBox19 by StatusSet. Here it blocks the
                // command.
                if ((bytRcvData[0] & 0x08) != 0)
                {
                    MessageBox.Show("Some error has occurred.", "Offline", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
        
            }
            return true;
        }

        /// <summary>
        /// Sends a GS ( E setting command. The two-byte little-endian length counts fn, a and the
        /// data bytes. For example, one data byte gives a length of 3, sent as 3 then 0.
        /// </summary>
        private void SettingExec62H(byte fn, byte a, byte[] Data)
        {
            int i = 0;

            // Clears the receive count so a later wait only sees a reply to this command.
            iRecCount = 0;

            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("(");
            bytTfrData[i++] = (byte)Convert.ToChar("E");
            // Length low byte, then high byte. Data longer than 253 bytes carries into the high
            // byte.
            bytTfrData[i++] = (byte)((Data.Length + 2) % 256);
            bytTfrData[i++] = (byte)((Data.Length + 2) / 256);
            bytTfrData[i++] = fn;
            bytTfrData[i++] = a;
            for (int j = 0; j < Data.Length; j++)
            {
                bytTfrData[i++] = Data[j];
            }
            TransferData(i, true);


        }
        /// <summary>
        /// Sends a GS ( A command. Unlike SettingExec62H there is no length field: fn and a come
        /// straight after the command letters, then the data.
        /// </summary>
        private void SettingExec638(byte fn, byte a, byte[] Data)
        {
            int i = 0;

            iRecCount = 0;

            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("(");
            bytTfrData[i++] = (byte)Convert.ToChar("A");
            bytTfrData[i++] = fn;
            bytTfrData[i++] = a;
            for (int j = 0; j < Data.Length; j++)
            {
                bytTfrData[i++] = Data[j];
            }
            TransferData(i, true);


        }


        /// <summary>
        /// Waits for a reply. On an open serial port it polls iRecCount every 100 ms. Otherwise it
        /// asks GetVendorReq for RcvDataLeng bytes, which is the only place RcvDataLeng is used.
        /// Returns true only when data arrived.
        /// </summary>
        private bool ReceiveWait(int RcvDataLeng)
        {
            bool result = false;


            if (serialPort1.IsOpen == true)
            {


                // Number of 100 ms polls. For example, a maxTimeOut of 3000 gives 30 polls. Any
                // value below 100 gives no polls, and the reply is judged at once.
                int j = maxTimeOut / 100;

                for (int i = 0; i < j; i++)
                {
                    wait(100);

                    if (iRecCount != 0)
                    {
                        break;
                    }

                    // A set fTransferExit ends the wait silently with false, with no time-out
                    // message.
                    if (fTransferExit == true)
                    {
                        return result;
                    }



                }

                if (iRecCount == 0)
                {
                    MessageBox.Show("Some error has occurred.", "Time out", MessageBoxButtons.OK, MessageBoxIcon.Stop);


                }
                else
                {
                    result = true;
                }

            }
            else
            {
                // Fixed one-second pause before the vendor request on the non-serial path.
                wait(1000);
                result = GetVendorReq(0x09, 0, RcvDataLeng, true);
                if (result == false)
                {
                    return result;
                }

                Application.DoEvents();

            }
            return result;
        }

        /// <summary>
        /// Paper feed: sends 0x1d '&amp;' followed by the numericUpDown3 value and three zero
        /// bytes, six bytes in all.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //Paper feed


            int i = 0;


            if (CheckPort() == false)
            {
                return;
            }

            if (CheckError() == false)
            {
                return;
            }

            // The related buttons are disabled until TransferData returns, so no second command
            // can be started from them meanwhile.
            button2.Enabled = false;
            button10.Enabled = false;
            button11.Enabled = false;
            button25.Enabled = false;


            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("&");
            // The cast keeps only the low byte of the control's value.
            bytTfrData[i++] = (byte)numericUpDown3.Value;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;

            TransferData(i, true);

            button2.Enabled = true;
            button10.Enabled = true;
            button11.Enabled = true;
            button25.Enabled = true;

        }
        /// <summary>
        /// Refreshes the printer status on demand. Buttons 38 to 40 are disabled while CheckStatus
        /// runs.
        /// </summary>
        private void button40_Click(object sender, EventArgs e)
        {
            if (CheckPort() == false)
            {
                return;
            }

            button38.Enabled = false;
            button39.Enabled = false;
            button40.Enabled = false;


            CheckStatus();

            button38.Enabled = true;
            button39.Enabled = true;
            button40.Enabled = true;
        }
        /// <summary>
        /// Sends 0x1d 'a' with a bit mask built from two check boxes: 0x02 for checkBox2 and 0x04
        /// for checkBox3. It waits for a reply only when the mask is nonzero and a serial port is
        /// open.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            int i = 0;

            byte b = 0;

            if (CheckPort() == false)
            {
                return;
            }
            // On an open serial port only the DSR line of COM1 is checked, and CheckError is not
            // called. Other port names pass without a line check.
            if (serialPort1.IsOpen == true)
            {
                if (serialPort1.DsrHolding == false && serialPort1.PortName == "COM1")
                {
                    MessageBox.Show("Some error has occurred.", "Offline", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                if (CheckError() == false)
                {
                    return;
                }
            }

            button38.Enabled = false;
            button39.Enabled = false;
            button40.Enabled = false;

            if (checkBox2.Checked == true)
            {
                b |= 0x02;
            }
            if (checkBox3.Checked == true)
            {
                b |= 0x04;
            }
            // Reset before sending so the wait below only counts bytes received after this
            // command.
            iRecCount = 0;

            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("a");
            bytTfrData[i++] = b;

            TransferData(i, true);

            // A zero mask waits for nothing. Both boxes checked gives mask 6, the same value
            // CheckStatus sends.
            if (b != 0 && serialPort1.IsOpen == true)
            {

                int j = maxTimeOut / 100;

                for (int k = 0; k < j; k++)
                {
                    wait(100);

                    // Unlike ReceiveWait, fTransferExit here only ends the loop. The time-out
                    // message still appears if nothing was received.
                    if (iRecCount != 0 || fTransferExit == true)
                    {
                        break;
                    }


                }
                if (iRecCount == 0)
                {
                    MessageBox.Show("Some error has occurred.", "Time out", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                }

            }

            button38.Enabled = true;
            button39.Enabled = true;
            button40.Enabled = true;

        }

        /// <summary>
        /// Sends 0x1c 'r' with the numericUpDown4 value. On a serial port it waits up to maxTimeOut
        /// for any reply, and shows a time-out message if none comes.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            int i = 0;

            if (CheckPort() == false)
            {
                return;
            }
            if (serialPort1.IsOpen == true)
            {
                if (serialPort1.DsrHolding == false && serialPort1.PortName == "COM1")
                {
                    MessageBox.Show("Some error has occurred.", "Offline", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                if (CheckError() == false)
                {
                    return;
                }
            }
            button38.Enabled = false;
            button39.Enabled = false;
            button40.Enabled = false;

            iRecCount = 0;

            // This command starts with 0x1c, not the 0x1d used by the other commands here.
            bytTfrData[i++] = 0x1c;
            bytTfrData[i++] = (byte)Convert.ToChar("r");
            bytTfrData[i++] = (byte)numericUpDown4.Value;

            TransferData(i, true);

            if (serialPort1.IsOpen == true)
            {


                int j = maxTimeOut / 100;

                for (int k = 0; k < j; k++)
                {
                    wait(100);

                    if (iRecCount != 0 || fTransferExit == true)
                    {
                        break;
                    }


                }
                if (iRecCount == 0)
                {
                    MessageBox.Show("Some error has occurred.", "Time out", MessageBoxButtons.OK, MessageBoxIcon.Stop);


                }

            }
            button38.Enabled = true;
            button39.Enabled = true;
            button40.Enabled = true;

        }


        /// <summary>
        /// Requests four status bytes. Over serial it sends 0x1d 'a' 6 and waits. Otherwise it uses
        /// GetVendorReq with request 0x01. Returns true when at least four bytes arrived over
        /// serial, or exactly four through the vendor request.
        /// </summary>
        private bool CheckStatus()
        {
            int i = 0;
            bool result = false;
            // Expected status reply size in bytes. It is the threshold for success and the length
            // asked of GetVendorReq.
            int recSize = 4;


            if (serialPort1.IsOpen == true)
            {
                // With DSR low on COM1 the printer is treated as offline, and nothing is sent.
                if (serialPort1.DsrHolding == false && serialPort1.PortName == "COM1")
                {
                    MessageBox.Show("Some error has occurred.", "Offline", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return result;
                }

                iRecCount = 0;

                bytTfrData[i++] = 0x1d;
                bytTfrData[i++] = (byte)Convert.ToChar("a");
                bytTfrData[i++] = 6;

                TransferData(i, true);

                int j = maxTimeOut / 100;


                for (int k = 0; k < j; k++)
                {
                    wait(100);

                    if (iRecCount != 0)
                    {
                        break;
                    }

                    if (fTransferExit == true)
                    {
                        return result;
                    }



                }

                // One to three received bytes give false with no message. Only zero bytes gives
                // the time-out message.
                if (iRecCount == 0)
                {
                    MessageBox.Show("Some error has occurred.", "Time out", MessageBoxButtons.OK, MessageBoxIcon.Stop);


                }
                else if (iRecCount >= recSize)
                {
                    result = true;
                }

            }
            else
            {
                

                result = GetVendorReq(0x01, 0, recSize, true);
                // A short or long reply returns without updating the indicators. Only an exact
                // four-byte reply reaches StatusSet.
                if (result == false || iRecCount != recSize)
                {
                    return result;
                }

                // Only this non-serial path refreshes the status indicators. The serial path
                // returns without calling StatusSet.
                StatusSet();

            }
            return result;
        }

        /// <summary>
        /// Reads an alarm counter. Allowed only when ModelDef.SelWSL62H is set. It sends 0x1d 'g'
        /// '2' 0 plus a two-byte code chosen from comboBox18, waits for a reply, and shows the
        /// digits that come back.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            byte alarm = 0;
            int i = 0;

            textBox17.Text = "";
            if (CheckPort() == false)
            {
                return;
            }
            if(ModelDef.SelWSL62H == false)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (CheckError() == false)
            {
                return;
            }
            // Each of the four list positions maps to a fixed code. Any other selection, including
            // none (-1), is rejected.
            if (comboBox18.SelectedIndex == 0)
            {
                alarm = 0x14;
            }
            else if (comboBox18.SelectedIndex == 1)
            {
                alarm = 0x15;
            }
            else  if (comboBox18.SelectedIndex == 2)
            {
                alarm = 0x94;
            }
            else if (comboBox18.SelectedIndex == 3)
            {
                alarm = 0x95;
            }
            else
            {
                MessageBox.Show("Parameter error", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            iRecCount = 0;

            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("g");
            bytTfrData[i++] = (byte)Convert.ToChar("2");
            bytTfrData[i++] = 0;
            // alarm is a byte, so the high byte is always 0. For example, 0x94 is sent as 0x94
            // then 0x00.
            bytTfrData[i++] = (byte)(alarm % 256);
            bytTfrData[i++] = (byte)(alarm / 256);
            TransferData(i, true);

            // Passes 3 as the expected length, but the loop below reads up to index 11 of
            // bytRcvData.
            if (ReceiveWait(3) == false)
            {
                return;
            }
            string sout;
            // List positions 0 and 2 get the first caption. Positions 1 and 3 get the second.
            if (comboBox18.SelectedIndex == 0 || comboBox18.SelectedIndex == 2)
            {
                sout = "Paper feed : ";
            }
            else
            {
                sout = "Head enagization : ";
            }

            // Byte 0 of the reply is skipped. Bytes 1 to 11 are read as ASCII characters until the
            // first zero byte, so at most 11 characters are shown.
            for (int j = 1; j <= 11; j++)
            {
                if(bytRcvData[j] == 0)
                {
                    break;
                }
                sout += Convert.ToChar(bytRcvData[j]).ToString();

            }
            sout += " [dot]";

            textBox17.Text = sout;


        }

        /// <summary>
        /// Sends 0x1d 'g' '0' 0 with the same codes as button4 for list positions 0 and 1 only.
        /// Positions 2 and 3 are rejected. No reply is awaited, and textBox17 stays cleared.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            byte alarm = 0;
            int i = 0;

            textBox17.Text = "";
            if (CheckPort() == false)
            {
                return;
            }
            if (ModelDef.SelWSL62H == false)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (CheckError() == false)
            {
                return;
            }
            if (comboBox18.SelectedIndex == 0)
            {
                alarm = 0x14;
            }
            else if (comboBox18.SelectedIndex == 1)
            {
                alarm = 0x15;
            }
            else
            {
                MessageBox.Show("Parameter error", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }


            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("g");
            bytTfrData[i++] = (byte)Convert.ToChar("0");
            bytTfrData[i++] = 0;
            bytTfrData[i++] = (byte)(alarm % 256);
            bytTfrData[i++] = (byte)(alarm / 256);

            TransferData(i, true);

        }

        /// <summary>
        /// Maps the four status bytes in bytRcvData to coral-colored indicator boxes, after first
        /// resetting them all with StatusClear.
        /// </summary>
        private void StatusSet()
        {
            StatusClear();
            // Indicators are set only when bits 0x80 and 0x01 of byte 0 are both clear. Otherwise
            // every box stays in its cleared state and textBox30 is empty.
            if ((bytRcvData[0] & 0x80) == 0 && (bytRcvData[0] & 0x01) == 0)
            {
                if ((bytRcvData[0] & 0x08) != 0)
                {
                    textBox19.BackColor = Color.Coral;
                }
                if ((bytRcvData[0] & 0x40) != 0)
                {
                    textBox21.BackColor = Color.Coral;
                }
                // For models with the SelWSL62H or SelWSL638 flag, bit 0x01 of byte 1 lights
                // textBox33 and bit 0x80 lights textBox27. Other models show bit 0x01 on textBox27
                // instead.
                if (ModelDef.SelWSL62H || ModelDef.SelWSL638)
                {
                    if ((bytRcvData[1] & 0x01) != 0)
                    {
                        textBox33.BackColor = Color.Coral;
                    }
                    if ((bytRcvData[1] & 0x80) != 0)
                    {
                        textBox27.BackColor = Color.Coral;
                    }

                }
                else
                {
                    if ((bytRcvData[1] & 0x01) != 0)
                    {
                        textBox27.BackColor = Color.Coral;
                    }
                }
                if ((bytRcvData[1] & 0x02) != 0)
                {
                    textBox22.BackColor = Color.Coral;
                }
                if ((bytRcvData[1] & 0x04) != 0)
                {
                    textBox23.BackColor = Color.Coral;
                }
                if ((bytRcvData[1] & 0x20) != 0)
                {
                    textBox25.BackColor = Color.Coral;
                }

                if ((bytRcvData[1] & 0x40) != 0)
                {
                    textBox26.BackColor = Color.Coral;
                }
                if ((bytRcvData[2] & 0x01) != 0)
                {
                    textBox29.BackColor = Color.Coral;
                }
                if ((bytRcvData[2] & 0x02) != 0)
                {
                    textBox24.BackColor = Color.Coral;
                }
                if ((bytRcvData[2] & 0x04) != 0)
                {
                    textBox28.BackColor = Color.Coral;
                }
                // Set for both the SelFMP and the new-FMP check box, because NewFMP_CheckedChanged
                // sets SelFMP as well.
                if (ModelDef.SelFMP)
                {
                    if ((bytRcvData[2] & 0x08) != 0)
                    {
                        textBox34.BackColor = Color.Coral;
                    }
                    if ((bytRcvData[2] & 0x20) != 0)
                    {
                        textBox31.BackColor = Color.Coral;
                    }
                    if ((bytRcvData[2] & 0x40) != 0)
                    {
                        textBox32.BackColor = Color.Coral;
                    }
                }
                if (ModelDef.SelWSL62H == false && ModelDef.SelWSL638 == false)
                {
                    if ((bytRcvData[1] & 0x08) != 0)
                    {
                        textBox35.BackColor = Color.Coral;
                    }
                }
                // Shows byte 3 as two-digit lowercase hex. For example, 5 becomes "005", then the
                // last two characters "05", then "0x05". 0xAB becomes "00ab", then "0xab".
                string wk = "00" + Convert.ToString(bytRcvData[3], 16);
                wk = "0x" + wk.Substring(wk.Length - 2, 2);
                textBox30.Text = wk;
            }
        }
        /// <summary>
        /// Returns every indicator box touched by StatusSet to the default control color, and
        /// empties the byte-3 text.
        /// </summary>
        private void StatusClear()
        {
            textBox19.BackColor = SystemColors.Control;
            textBox21.BackColor = SystemColors.Control;
            textBox22.BackColor = SystemColors.Control;
            textBox23.BackColor = SystemColors.Control;
            textBox24.BackColor = SystemColors.Control;
            textBox25.BackColor = SystemColors.Control;
            textBox26.BackColor = SystemColors.Control;
            textBox27.BackColor = SystemColors.Control;
            textBox28.BackColor = SystemColors.Control;
            textBox29.BackColor = SystemColors.Control;
            textBox30.Text = "";
            textBox31.BackColor = SystemColors.Control;
            textBox32.BackColor = SystemColors.Control;
            textBox33.BackColor = SystemColors.Control;
            textBox34.BackColor = SystemColors.Control;
            textBox35.BackColor = SystemColors.Control;
        }

        private void serialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            MessageBox.Show("Receive data error.", "Offline", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Writes memory switch 3 with the bezel choice. Allowed only for the SelFMPNew model. It
        /// sends GS ( E with 10 parameter bytes: pL, pH and eight ASCII digits, d8 first.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (CheckPort() == false)
            {
                return;
            }
            if(ModelDef.SelFMPNew == false)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (CheckError() == false)
            {
                return;
            }
            // Size 10 is pL and pH plus the eight switch digits.
            byte Size = 0x0A;
            byte pL = 0x03;
            byte pH = 0x03;
            byte bezel = (byte)comboBox22.SelectedIndex;
            string sout = "Memory switch 3 +-+-+-+-+-+-+-+-+- \r\n";
            // A combo box with no selection gives index -1, which becomes 255 as a byte and does
            // not index Items.
            sout += " d6 : Bezel setting : " + comboBox22.Items[bezel] + "\r\n";

            textBox13.Text = sout;

            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("(");
            bytTfrData[i++] = (byte)Convert.ToChar("E");
            bytTfrData[i++] = (byte)(Size % 256);
            bytTfrData[i++] = (byte)(Size / 256);
            bytTfrData[i++] = pL;
            bytTfrData[i++] = pH;
            // 0x32 is the ASCII digit '2', which the memory switch view labels "50 : not change".
            // Only the bezel position gets a chosen value.
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            // The third digit after pH is d6. An index of 0 or 1 becomes ASCII '0' (48) or '1'
            // (49).
            bytTfrData[i++] = (byte)(bezel + 0x30);
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            TransferData(i, true);


        }

        /// <summary>
        /// Reads memory switch 3 and shows the bezel setting. A reply starting with 0x5f is parsed,
        /// and any other first byte leaves the text box empty.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            if (CheckPort() == false)
            {
                return;
            }
            if (ModelDef.SelFMPNew == false)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            textBox13.Text = "";
            byte pL = 0x02;
            byte pH = 0x04;
            byte fn = 0x03;
            if (SettingRead(pL, pH, fn, 10) == true)
            {
                if (bytRcvData[0] == 0x5f)
                {
                    string sout = "Memory switch 3 +-+-+-+-+-+-+-+-+- \r\n";
                    // Reply bytes 1 to 8 carry d8 to d1, so byte 3 is d6. Subtracting 48 turns
                    // ASCII '0' or '1' back into a list index.
                    sout += " d6 : Bezel setting : " + comboBox22.Items[bytRcvData[3] - 48] + "\r\n";
                    textBox13.Text = sout;

                }


            }
        }

        /// <summary>
        /// Writes memory switch 3 with only the d7 position set from comboBox23, leaving the others
        /// at '2'. Unlike button14, no model check is made.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (CheckPort() == false)
            {
                return;
            }

            if (CheckError() == false)
            {
                return;
            }
            byte Size = 0x0A;
            byte pL = 0x03;
            byte pH = 0x03;
            byte style = (byte)comboBox23.SelectedIndex;
            string sout = "Memory switch 3 +-+-+-+-+-+-+-+-+- \r\n";
            sout += " d7 : ESC/POS compatible mode : " + comboBox23.Items[style] + "\r\n";

            textBox36.Text = sout;

            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("(");
            bytTfrData[i++] = (byte)Convert.ToChar("E");
            bytTfrData[i++] = (byte)(Size % 256);
            bytTfrData[i++] = (byte)(Size / 256);
            bytTfrData[i++] = pL;
            bytTfrData[i++] = pH;
            bytTfrData[i++] = 0x32;
            // The second digit after pH is d7.
            bytTfrData[i++] = (byte)(style + 0x30);
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            TransferData(i, true);


        }

        /// <summary>
        /// Reads memory switch 3 and shows d7, found in reply byte 2, as a comboBox23 entry.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if (CheckPort() == false)
            {
                return;
            }

            textBox36.Text = "";
            byte pL = 0x02;
            byte pH = 0x04;
            byte fn = 0x03;
            if (SettingRead(pL, pH, fn, 10) == true)
            {
                if (bytRcvData[0] == 0x5f)
                {
                    string sout = "Memory switch 3 +-+-+-+-+-+-+-+-+- \r\n";
                    sout += " d7 : ESC/POS compatible mode : " + comboBox23.Items[bytRcvData[2] - 48] + "\r\n";
                    textBox36.Text = sout;

                }


            }
        }

        /// <summary>
        /// Sets the black mark width through SettingExec62H with fn 0x46, a 0x05 and one data byte.
        /// The bytes sent are 0x1d '(' 'E' 3 0 0x46 5 n. Only CheckError runs first; CheckPort is
        /// not called.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            List<byte> lstSendData = new List<byte>();

            textBox36.Text = "";
            
            if (CheckError() == false)
            {
                return;
            }
            byte fn = 0x46;
            byte a = 0x05;
            byte[] Data;

            // Only the low byte of the control's value is sent.
            lstSendData.Add((byte)numericUpDown5.Value);
            Data = lstSendData.ToArray();
            SettingExec62H(fn, a, Data);
            string sout = "Black mark width set to " + numericUpDown5.Value + "\r\n";
            textBox36.Text = sout;

        }

        /// <summary>
        /// Reads the black mark width. A reply starting with 0x7f has the width in byte 2, shown as
        /// a decimal number.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            if (CheckPort() == false)
            {
                return;
            }

            textBox36.Text = "";
            byte pL = 0x02;
            byte pH = 0x46;
            byte fn = 0x85;
            if (SettingRead(pL, pH, fn, 10) == true)
            {
                if (bytRcvData[0] == 0x7f)
                {
                    string sout = "Black mark width : ";
                    sout += Convert.ToString(bytRcvData[2]);
                    textBox36.Text = sout;

                }


            }
        }

        /// <summary>
        /// Sets the bezel LED pattern and time for the SelFMPNew model. It sends GS ( E with size
        /// 7: pL, pH, the pattern index, the time, and three zero bytes. No status check is made
        /// before sending.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (CheckPort() == false)
            {
                return;
            }
            if (ModelDef.SelFMPNew == false)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // 7 = pL + pH + fn + time + col + row + times.
            byte Size = 0x07;
            byte pL = 0x42;
            byte pH = 0x01;
            byte fn = (byte)comboBox24.SelectedIndex;
            byte time = (byte)numericUpDown6.Value;
            byte col = 0;
            byte row = 0;
            byte times = 0;

            string sout = "Set the Bezel LED indication +-+-+-+-+-+-+-+-+- \r\n";
            sout += " n1 : Indication pattern : " + comboBox24.Items[fn] + "\r\n";
            sout += " n2 : Indication time : " + time + "\r\n";

            textBox13.Text = sout;

            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("(");
            bytTfrData[i++] = (byte)Convert.ToChar("E");
            bytTfrData[i++] = (byte)(Size % 256);
            bytTfrData[i++] = (byte)(Size / 256);
            bytTfrData[i++] = pL;
            bytTfrData[i++] = pH;
            bytTfrData[i++] = fn;
            bytTfrData[i++] = time;
            bytTfrData[i++] = col;
            bytTfrData[i++] = row;
            bytTfrData[i++] = times;
            TransferData(i, true);

        }

        /// <summary>
        /// Reads the bezel LED setting. After a 0x7f header, byte 2 is the pattern used as a
        /// comboBox24 index and byte 3 is the time.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            if (CheckPort() == false)
            {
                return;
            }
            if (ModelDef.SelFMPNew == false)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            textBox13.Text = "";
            byte pL = 0x02;
            byte pH = 0x42;
            byte fn = 0x81;
            if (SettingRead(pL, pH, fn, 10) == true)
            {
                if (bytRcvData[0] == 0x7f)
                {
                    string sout = "Bezel LED indication +-+-+-+-+-+-+-+-+- \r\n";
                    sout += " n1 : Indication pattern : " + comboBox24.Items[bytRcvData[2]] + "\r\n";
                    sout += " n2 : Indication time : " + bytRcvData[3] + "\r\n";
                    textBox13.Text = sout;

                }


            }
        }

        /// <summary>
        /// Clears all six model flags, so that a check-box handler can then set just its own.
        /// </summary>
        private void ClearModelDef()
        {
        ModelDef.SelOtherModel = false;
        ModelDef.SelFMP = false;
        ModelDef.SelPMU = false;
        ModelDef.SelWSL62H = false;
        ModelDef.SelWSL638 = false;
        ModelDef.SelFMPNew = false;

        }

        /// <summary>
        /// The handler does not read the box's Checked state. Whichever box raises CheckedChanged
        /// last decides the flags.
        /// </summary>
        private void ChkOtherModel_CheckedChanged(object sender, EventArgs e)
        {
            ClearModelDef();
            ModelDef.SelOtherModel = true;
        }

        private void ChkFMP_CheckedChanged(object sender, EventArgs e)
        {
            ClearModelDef();
            ModelDef.SelFMP = true;
        }
        private void ChkPMU_CheckedChanged(object sender, EventArgs e)
        {
            ClearModelDef();
            ModelDef.SelPMU = true;
        }

        private void Chk62H_CheckedChanged(object sender, EventArgs e)
        {
            ClearModelDef();
            ModelDef.SelWSL62H = true;
        }

        private void Chk638W_CheckedChanged(object sender, EventArgs e)
        {
            ClearModelDef();
            ModelDef.SelWSL638 = true;
        }

        /// <summary>
        /// Sets SelFMP as well as SelFMPNew, so the new model also gets the SelFMP status mapping
        /// in StatusSet.
        /// </summary>
        private void NewFMP_CheckedChanged(object sender, EventArgs e)
        {
            ClearModelDef();
            ModelDef.SelFMP = true;
            ModelDef.SelFMPNew = true;
        }

        /// <summary>
        /// Writes the memory switch chosen in numericUpDown7, using eight list choices. Each index
        /// becomes an ASCII digit, and the digits are sent d8 first and d1 last.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (CheckPort() == false)
            {
                return;
            }

            if (CheckError() == false)
            {
                return;
            }
            byte Size = 0x0A;
            byte pL = 0x03;
            // The switch number goes in pH. pL stays 3, as in the other memory-switch writes.
            byte pH = (byte)numericUpDown7.Value;
            byte d1 = (byte)comboBox25.SelectedIndex;
            byte d2 = (byte)comboBox26.SelectedIndex;
            byte d3 = (byte)comboBox27.SelectedIndex;
            byte d4 = (byte)comboBox28.SelectedIndex;
            byte d5 = (byte)comboBox29.SelectedIndex;
            byte d6 = (byte)comboBox30.SelectedIndex;
            byte d7 = (byte)comboBox31.SelectedIndex;
            byte d8 = (byte)comboBox32.SelectedIndex;

            string sout = "Memory switch " + numericUpDown7.Value + " setting to : \r\n";
            sout += label27.Text + " : " + comboBox25.Items[d1] + "\r\n";
            sout += label28.Text + " : " + comboBox26.Items[d2] + "\r\n";
            sout += label29.Text + " : " + comboBox27.Items[d3] + "\r\n";
            sout += label32.Text + " : " + comboBox28.Items[d4] + "\r\n";
            sout += label33.Text + " : " + comboBox29.Items[d5] + "\r\n";
            sout += label34.Text + " : " + comboBox30.Items[d6] + "\r\n";
            sout += label35.Text + " : " + comboBox31.Items[d7] + "\r\n";
            sout += label36.Text + " : " + comboBox32.Items[d8] + "\r\n";


            textBox37.Text = sout;

            bytTfrData[i++] = 0x1d;
            bytTfrData[i++] = (byte)Convert.ToChar("(");
            bytTfrData[i++] = (byte)Convert.ToChar("E");
            bytTfrData[i++] = (byte)(Size % 256);
            bytTfrData[i++] = (byte)(Size / 256);
            bytTfrData[i++] = pL;
            bytTfrData[i++] = pH;
            // Index plus 0x30: 0 gives '0' (48), 1 gives '1' (49), and 2 gives '2' (50, not
            // change), matching the list texts.
            bytTfrData[i++] = (byte)(d8 + 0x30);
            bytTfrData[i++] = (byte)(d7 + 0x30);
            bytTfrData[i++] = (byte)(d6 + 0x30);
            bytTfrData[i++] = (byte)(d5 + 0x30);
            bytTfrData[i++] = (byte)(d4 + 0x30);
            bytTfrData[i++] = (byte)(d3 + 0x30);
            bytTfrData[i++] = (byte)(d2 + 0x30);
            bytTfrData[i++] = (byte)(d1 + 0x30);
            TransferData(i, true);


        }

        /// <summary>
        /// Reads the memory switch chosen in numericUpDown7. The switch number goes in fn, and the
        /// reply is parsed only when byte 0 is 0x5f.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            if (CheckPort() == false)
            {
                return;
            }

            textBox37.Text = "";
            byte pL = 0x02;
            byte pH = 0x04;
            byte fn = (byte)numericUpDown7.Value;
            if (SettingRead(pL, pH, fn, 10) == true)
            {
                if (bytRcvData[0] == 0x5f)
                {
                    string sout = "Memory switch " + numericUpDown7.Value + " -+-+-+-+-+-+-+-+- \r\n";
                    // The reply order is reversed from the labels: byte 8 is d1 and byte 1 is d8,
                    // as in the write order of button23.
                    sout += label27.Text + " : " + comboBox25.Items[bytRcvData[8] - 48] + "\r\n";
                    sout += label28.Text + " : " + comboBox26.Items[bytRcvData[7] - 48] + "\r\n";
                    sout += label29.Text + " : " + comboBox27.Items[bytRcvData[6] - 48] + "\r\n";
                    sout += label32.Text + " : " + comboBox28.Items[bytRcvData[5] - 48] + "\r\n";
                    sout += label33.Text + " : " + comboBox29.Items[bytRcvData[4] - 48] + "\r\n";
                    sout += label34.Text + " : " + comboBox30.Items[bytRcvData[3] - 48] + "\r\n";
                    sout += label35.Text + " : " + comboBox31.Items[bytRcvData[2] - 48] + "\r\n";
                    sout += label36.Text + " : " + comboBox32.Items[bytRcvData[1] - 48] + "\r\n";
                    textBox37.Text = sout;

                }


            }
        }

        /// <summary>
        /// Relabels the switch positions and resets their selections whenever the switch number
        /// changes.
        /// </summary>
        private void numericUpDown7_ValueChanged(object sender, EventArgs e)
        {
            SetMemSwVw((int)numericUpDown7.Value);

        }
        /// <summary>
        /// Sets the eight position labels for switch 0 to 3, or bare position names for other
        /// numbers. It then rebuilds the comboBox26 entries and selects index 2 in all eight lists.
        /// </summary>
        private void SetMemSwVw(int num)
        {
            // Default three entries. Index 2, "not change", is the entry selected at the end and
            // matches the 0x32 byte used elsewhere.
            string[] items = { "48 : Disable", "49 : Enable", "50 : not change" };

            switch (num)
            {
                case 0:
                    label27.Text = "d1 : Reserved";
                    label28.Text = "d2 : Reserved";
                    label29.Text = "d3 : Reserved";
                    label32.Text = "d4 : Reserved";
                    label33.Text = "d5 : Reserved";
                    label34.Text = "d6 : Reserved";
                    label35.Text = "d7 : Reserved";
                    label36.Text = "d8 : Reserved";
                    break;
                case 1:
                    label27.Text = "d1 : Reserved";
                    label28.Text = "d2 : Receive buffer capacity";
                    label29.Text = "d3 : Automatic status transmission";
                    label32.Text = "d4 : Reserved";
                    label33.Text = "d5 : Auto line spacing";
                    label34.Text = "d6 : Reserved";
                    label35.Text = "d7 : Reserved";
                    label36.Text = "d8 : Reserved";
                    // Switch 1 gives d2 its own pair of meanings, in place of Disable and Enable.
                    items[0] = "48 : 4Kbytes";
                    items[1] = "49 : 45bytes";
                    break;
                case 2:
                    label27.Text = "d1 : Reserved";
                    label28.Text = "d2 : Auto-cutter";
                    label29.Text = "d3 : Paper cutting with FEED key";
                    label32.Text = "d4 : Reserved";
                    label33.Text = "d5 : Reserved";
                    label34.Text = "d6 : Reserved";
                    label35.Text = "d7 : Reserved";
                    label36.Text = "d8 : Paper near end";
                    break;
                case 3:
                    label27.Text = "d1 : Reserved";
                    label28.Text = "d2 : Reserved";
                    label29.Text = "d3 : Reserved";
                    label32.Text = "d4 : Reserved";
                    label33.Text = "d5 : Reserved";
                    label34.Text = "d6 : Bezel";
                    label35.Text = "d7 : Command mode";
                    label36.Text = "d8 : Reserved";
                    break;
                default:
                    label27.Text = "d1 : ";
                    label28.Text = "d2 : ";
                    label29.Text = "d3 : ";
                    label32.Text = "d4 : ";
                    label33.Text = "d5 : ";
                    label34.Text = "d6 : ";
                    label35.Text = "d7 : ";
                    label36.Text = "d8 : ";
                    break;


            }

            // The new entries are appended, and then the first three entries are removed. When the
            // list already held three entries, only the new set remains.
            comboBox26.Items.AddRange(items);
            comboBox26.Items.RemoveAt(2);
            comboBox26.Items.RemoveAt(1);
            comboBox26.Items.RemoveAt(0);

            // Index 2 needs at least three entries in each list, or setting SelectedIndex throws.
            comboBox25.SelectedIndex = 2;
            comboBox26.SelectedIndex = 2;
            comboBox27.SelectedIndex = 2;
            comboBox28.SelectedIndex = 2;
            comboBox29.SelectedIndex = 2;
            comboBox30.SelectedIndex = 2;
            comboBox31.SelectedIndex = 2;
            comboBox32.SelectedIndex = 2;

        }



    }



}
