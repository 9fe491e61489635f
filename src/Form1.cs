/*
 * Builds printer command byte sequences from form inputs and sends them, reads printer settings
 * back, and shows received serial data. Most click handlers first check the port and the ModelDef
 * model flags. They then fill the shared bytTfrData buffer from index 0 with an advancing index
 * and pass the final count to TransferData. The helpers ImagePrint, ChrDat, PRNBINARY and
 * PRNSTRING follow the same contract: they take a write position and return the next free one.
 * Read handlers call SettingRead and format bytes from bytRcvData, which the serial receive
 * handler fills and shows on the UI thread through Invoke; images go through resizing, 1bpp
 * conversion, BMP encoding and row extraction before being framed as a raster command.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using System.IO;

using System.Drawing.Imaging;

namespace WindowsFormsApplication3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Bit data setting for image print
        /// </summary>
        /// <returns>Int32</returns>
        /// <param name = "bData">Byte: Send data</param>
        /// <param name = "iPnt">Int32: Pointer</param>
        private Int32 ImagePrint(Byte[] bData, Int32 iPnt)
        {
            Int32 iL , i , iLByte , iLYgh , iTmp;
            // Six 512-entry pattern tables filled below; iLByte must not exceed 512 or the copy
            // loops index past them.
            Byte[] Cb0a0 = new Byte[512];
            Byte[] Cb0a1 = new Byte[512];
            Byte[] Cb1a0 = new Byte[512];
            Byte[] Cb1a1 = new Byte[512];
            Byte[] Cb2a0 = new Byte[512];
            Byte[] Cb2a1 = new Byte[512];

            //Color table. Bit data
            
            
            iL = 0;
            
            // 63 passes of 8 entries fill indexes 0..503, and 504..511 keep their default 0. In
            // each pass the two halves swap roles, so Cb0a0 runs 255,255,255,255,0,0,0,0 and Cb0a1
            // is its inverse, while Cb1 and Cb2 put 204 or 51 in one half and 0 in the other.
            for (i = 1;  i <= 63;  i++) {
                for (iTmp = 1;  iTmp <= 4;  iTmp++) {
                    Cb0a0[iL] = 255;
                    Cb0a1[iL] = 0;
                    Cb1a0[iL] = 204;
                    Cb1a1[iL] = 51;
                    Cb2a0[iL] = 0;
                    Cb2a1[iL] = 0;
                    iL++;
                }
                for ( iTmp = 1; iTmp<= 4; iTmp++ ) {
                    Cb0a0[iL] = 0;
                    Cb0a1[iL] = 255;
                    Cb1a0[iL] = 0;
                    Cb1a1[iL] = 0;
                    Cb2a0[iL] = 204;
                    Cb2a1[iL] = 51;
                    iL++;
                }
            }
            
            // Bytes per row come from the dot width in TextBox2; for example, 384 dots gives 48
            // bytes. Non-numeric text throws here.
            iLByte = Convert.ToInt32(TextBox2.Text) / 8;
            // Fixed row count, written below as a low/high byte pair: 128 gives 128 and 0.
            iLYgh = 128;
            bData[iPnt++] = 27; // ESC
            bData[iPnt++] = (Byte)Convert.ToChar("*");
            bData[iPnt++] = 97;
            bData[iPnt++] = (Byte)(iLYgh % 256);
            bData[iPnt++] = (Byte)(iLYgh / 256);
            // Four bands follow: 32 rows of Cb0a0, 32 rows of Cb0a1, then 8 groups of four rows
            // (two Cb1a0, two Cb1a1), then 8 such groups from Cb2. Together they are exactly the
            // 128 rows declared in the header; with 48 bytes per row that is 6144 data bytes after
            // the 5 header bytes.
            for (i = 1; i <= iLYgh / 4; i++)
            {
                // Every row copies the first iLByte table entries, so all rows of a band start at
                // the same pattern phase.
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb0a0[iTmp];
                }
            }
            for (i = 1; i <= iLYgh / 4; i++)
            {
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb0a1[iTmp];
                }
            }
            for (i = 1; i <= iLYgh / 16; i++)
            {
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb1a0[iTmp];
                }
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb1a0[iTmp];
                }
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb1a1[iTmp];
                }
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb1a1[iTmp];
                }
            }
            for (i = 1; i <= iLYgh / 16; i++)
            {
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb2a0[iTmp];
                }
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb2a0[iTmp];
                }
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb2a1[iTmp];
                }
                for (iTmp = 0; iTmp < iLByte; iTmp++)
                {
                    bData[iPnt++] = Cb2a1[iTmp];
                }
            }

            // Returns the next free position so the caller can append further commands after the
            // image.
            return iPnt;
        }

        /// <summary>
        /// JIS-X0208-1983 Characters data setting for image print
        /// </summary>
        /// <returns>Int32</returns>
        /// <param name = "bData">Byte: Send data</param>
        /// <param name = "iPnt">Int32: Pointer</param>
        /// <param name = "iPLNMAX">Int32: </param>
        private Int32 ChrDat(Byte[] bData, Int32 iPnt, Int32 iPLNMAX)
        {
            Int32 i, j, iPLN;
            bool fEnd = false;

            // Dot width from TextBox2; the line capacity for each character size below is derived
            // from it.
            Int32 iPRNW = Convert.ToInt32(TextBox2.Text);
            // iPLN counts characters on the current line starting at 1, and iPLNMAX counts lines
            // still allowed. Each time iPLN passes the capacity, one line is used up, and reaching
            // zero ends output.
            iPLN = 1;
            //' Choose JPN14E
            bData[iPnt++] = 27; // ESC
            bData[iPnt++] = (Byte)Convert.ToChar("!");
            bData[iPnt++] = 1;
            // Writes the single-byte codes 32..255, which is 224 bytes. With 384 dots the capacity
            // is 384/12 = 32, so one line is counted after every 32 bytes; no line feed is written
            // here, the count only tracks where lines wrap.
            for (i = 32; i <= 255; i++)
            {
                bData[iPnt++] = (Byte)i;
                iPLN += 1;
                if (iPLN > (iPRNW / 12))
                {
                    iPLNMAX -= 1;
                    iPLN = 1;
                    if (iPLNMAX == 0)
                    {
                        fEnd = true;
                        break;
                    }
                }
            }
            // Runs only while the line budget remains. The line feed ends the single-byte section
            // and costs one line, which can itself use up the budget.
            if (!fEnd)
            {
                bData[iPnt++] = 10;
                iPLNMAX--;
                iPLN = 1;
                if (iPLNMAX == 0) { fEnd = true; }

                // Choose JIS-X0208-1983
                bData[iPnt++] = 28; // FS
                bData[iPnt++] = (Byte)Convert.ToChar("&");
                // Writes two-byte codes, first byte 48..115 and second byte 33..126, giving 94 per
                // first byte. Capacity is iPRNW/24, for example 16 with 384 dots. The inner break
                // leaves only the inner loop; the outer condition then sees fEnd and stops, after
                // i has been incremented once more.
                for (i = 48; i <= 115 && !fEnd; i++)
                {
                    for (j = 33; j <= 126; j++)
                    {
                        bData[iPnt++] = (Byte)i;
                        bData[iPnt++] = (Byte)j;
                        iPLN += 1;
                        if (iPLN > (iPRNW / 24))
                        {
                            iPLNMAX -= 1;
                            iPLN = 1;
                            if (iPLNMAX == 0)
                            {
                                fEnd = true;
                                break;
                            }
                        }
                    }
                }
            }
            // If the whole range ran without using up the budget, i is 116 here. Six more codes
            // are then written with first byte 116 and second bytes 33..38, iPLN carries over from
            // the previous block, and this block measures capacity as iPRNW*8/24.
            if (!fEnd)
            {
                for (j = 33; j <= 38; j++)
                {
                    bData[iPnt++] = (Byte)i;
                    bData[iPnt++] = (Byte)j;
                    iPLN += 1;
                    if (iPLN > (iPRNW * 8 / 24))
                    {
                        iPLNMAX -= 1;
                        iPLN = 1;
                        if (iPLNMAX == 0)
                        {
                            break;
                        }
                    }
                }
            }
            // The closing FS '.' pair is written in every case, including when output ended during
            // the single-byte block.
            bData[iPnt++] = 28; // FS
            bData[iPnt++] = (Byte)Convert.ToChar(".");
            return iPnt;
        }
        /// <summary>
        /// Common receive function about serial port Event.
        /// </summary>
        /// <returns>void</returns>
        private void intRcvData(Object sender, System.IO.Ports.SerialDataReceivedEventArgs e) // Receive Event routine(delegate)
        {
            Int32 i, iLengthToRead;
            string sLine;
            // A read of exactly this many bytes whose first byte is neither 95 nor 127 is treated
            // as a status report.
            Int32 iSts = 4;
            Byte[] bytTemp = new Byte[512];

            // Reads only what has already arrived. A frame can be split across several events,
            // which is why the else branch keeps polling.
            iLengthToRead = serialPort1.BytesToRead;
            serialPort1.Read(bytTemp, 0, iLengthToRead);
            if ((iLengthToRead == iSts) && bytTemp[0] != 95 && bytTemp[0] != 127)
            {
                sLine = "[StatusData] ";
                for (i = 0; i < iLengthToRead; i++)
                {
                    bytRcvData[i] = bytTemp[i];
                }
                sLine += StrCng(bytRcvData, iLengthToRead);
                // DataReceived is raised off the UI thread, so text box updates go through Invoke,
                // which waits until SetText has run.
                this.Invoke(
                    new Action<string>(SetText), new object[1] { sLine }
                    );
                // iRecCount is set before StatusSet is invoked.
                iRecCount = iLengthToRead;
                this.Invoke(
                    new Action(StatusSet)
                    );
            }
            else if (iLengthToRead != 0)
            {
                Int32 iAdd = 0;
                Byte[] bytTemp2nd = new Byte[255];
                for (i = 0; i < iLengthToRead; i++)
                {
                    bytRcvData[i] = bytTemp[i];
                }
                // Polls until a frame looks complete or maxTimeOut, in GetTime units, has elapsed.
                // Completion is tested only when the previous poll found no new bytes (iAdd == 0),
                // so a frame still arriving is not cut short by an early match; if no rule ever
                // matches, the loop runs for the full timeout.
                UInt32 start = GetTime();
                do
                {
                    // A frame starting with 95 is complete once its last byte is 0.
                    if ((bytRcvData[0] == 95) && (iAdd == 0) && (bytRcvData[iLengthToRead - 1] == 0x00))
                    {
                        break;
                    }
                    else if ((bytRcvData[0] == 127) && (iAdd == 0) && (bytRcvData[1] + 2 == iLengthToRead))
                    {
                        break;
                    }
                    else if ((bytRcvData[0] == 8) && (iAdd == 0) && (iLengthToRead == 10))
                    {
                        break;
                    }
                    // The port can close while polling; checking IsOpen avoids reading BytesToRead
                    // from a closed port, which throws.
                    if (serialPort1.IsOpen)
                        iAdd = serialPort1.BytesToRead;
                    else
                        iAdd = 0;
                    if (iAdd != 0)
                    {
                        // New bytes are appended after those already collected, and the total
                        // length grows by iAdd.
                        serialPort1.Read(bytTemp2nd, 0, iAdd);
                        for (i = 0; i < iAdd; i++)
                        {
                            bytRcvData[iLengthToRead + i] = bytTemp2nd[i];
                        }
                        iLengthToRead += iAdd;
                    }
                } while ((GetTime() - start) <= maxTimeOut);
                sLine = "";
                sLine += "[ReceiveData] ";
                sLine += StrCng(bytRcvData,iLengthToRead);
                this.Invoke(
                    new Action<string>(SetText), new object[1] { sLine }
                    );
                iRecCount = iLengthToRead;
            }
            // Bytes that arrived after the frame was assembled are dropped, so the next event
            // starts on a fresh frame.
            if (serialPort1.IsOpen)
                serialPort1.DiscardInBuffer();
        }
        /// <summary>
        /// Common function for INI file writing
        /// </summary>
        private void IniWrite()
        {
            if (!System.IO.File.Exists(sFileName))
            {
                System.IO.File.Delete(sFileName);
            }

            // Overwrites the file with five lines in the order IniRead expects: ComboBox1's index,
            // ComboBox1's text, then the indexes of ComboBox2, ComboBox3 and ComboBox4.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sFileName))
            {
                sw.WriteLine(ComboBox1.SelectedIndex);
                sw.WriteLine(ComboBox1.Text);
                sw.WriteLine(ComboBox2.SelectedIndex);
                sw.WriteLine(ComboBox3.SelectedIndex);
                sw.WriteLine(ComboBox4.SelectedIndex);
            }
        }

        /// <summary>
        /// Common function for reading from INI file
        /// </summary>
        private void IniRead()
        {
            // Holds up to 10 lines; IniWrite produces five.
            string[] sLine = new string[10];
            Int32 iCount = 0;

            if (System.IO.File.Exists(sFileName))
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(sFileName))
                {
                    string sRead;
                    while ((sRead = sr.ReadLine()) != null)
                    {
                        sLine[iCount++] = sRead;
                    }
                }

            }
            // Each setting is applied only if its line exists, so a short or missing file leaves
            // the remaining combo boxes unchanged. A non-numeric index line throws in
            // Convert.ToInt32.
            if (iCount > 0)
            {
                // Only ComboBox1's saved index is checked against the item count, with a fallback
                // to 0; for example, a saved 5 with 3 items selects 0.
                if (Convert.ToInt32(sLine[0]) < ComboBox1.Items.Count)
                {
                    ComboBox1.SelectedIndex = Convert.ToInt32(sLine[0]);
                }
                else
                {
                    ComboBox1.SelectedIndex = 0;
                }
            }
            if (iCount > 1)
            {
                // Text is applied after SelectedIndex, so the saved text overrides the item chosen
                // just above.
                ComboBox1.Text = sLine[1];
            }
            if (iCount > 2)
            {
                // This index and those below are not range-checked; an index outside the items
                // throws ArgumentOutOfRangeException.
                ComboBox2.SelectedIndex = Convert.ToInt32(sLine[2]);
            }
            if (iCount > 3)
            {
                ComboBox3.SelectedIndex = Convert.ToInt32(sLine[3]);
            }
            if (iCount > 4)
            {
                ComboBox4.SelectedIndex = Convert.ToInt32(sLine[4]);
            }

        }
        /// <summary>
        /// Common method to reset all comboboxes
        /// </summary>
        private void IniSetting()
        {
            // Resets the combo boxes to defaults: most go to index 0, while comboBox13, comboBox22
            // and comboBox23 go to 2 and comboBox19 to 3.
            ComboBox7.SelectedIndex = 0;
            ComboBox8.SelectedIndex = 0;
            ComboBox9.SelectedIndex = 0;
            ComboBox10.SelectedIndex = 0;
            ComboBox11.SelectedIndex = 0;
            ComboBox12.SelectedIndex = 0;
            comboBox13.SelectedIndex = 2;
            comboBox14.SelectedIndex = 0;
            comboBox15.SelectedIndex = 0;
            comboBox16.SelectedIndex = 0;
            comboBox17.SelectedIndex = 0;
            comboBox18.SelectedIndex = 0;
            comboBox19.SelectedIndex = 3;
            comboBox20.SelectedIndex = 0;
            comboBox21.SelectedIndex = 0;
            comboBox22.SelectedIndex = 2;
            comboBox23.SelectedIndex = 2;
            comboBox24.SelectedIndex = 0;
            // After the resets, SetMemSwVw receives numericUpDown7's value and
            // ModelDef.SelOtherModel is set.
            SetMemSwVw((int)numericUpDown7.Value);
            ModelDef.SelOtherModel = true;
        }

        /// <summary>
        /// Configure baud rate, parity & flow control setting<br />
        ///  Baud rate (2400/9600/19200/38400/115200BPS)<br />
        ///  Parity :NONE/ODD/EVEN<br />
        ///  Flow control :NONE/DTR-DSR/X-ON/X-OFF<br />
        /// </summary>
        private void Button17_Click(System.Object sender, System.EventArgs e)
        {

            Int32 i = 0;
            string l;
            // Guard order is port, then model, then CheckError, so WSL62H and WSL638 models are
            // refused before any error check.
            if (!CheckPort())
                return;
            if (ModelDef.SelWSL62H || ModelDef.SelWSL638){
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!CheckError())
                return;

            Byte iNL = 10;
            Byte iPara = 67;
            
            // Selection indexes are sent as raw byte values, so the item order in each combo box
            // must match the values sent.
            Byte bt9A = (Byte)ComboBox7.SelectedIndex;
            Byte bt9B = (Byte)ComboBox8.SelectedIndex;
            Byte bt9C = (Byte)ComboBox9.SelectedIndex;
            Byte bt9D = (Byte)ComboBox10.SelectedIndex;
            
            l = "";
            l += "RS-232C communication condition setting\r\n";
            l = l + ComboBox7.Items[bt9A] + "\r\n"; 
            l = l + ComboBox8.Items[bt9B] + "\r\n"; 
            l = l + ComboBox9.Items[bt9C] + "\r\n"; 
            l = l + ComboBox10.Items[bt9D] + "\r\n";
            textBox3.Text = l;

            // Index 0 is padding so ShowSetting sees the same positions it reads from a reply in
            // bytRcvData.
            Byte[] bytDat = new Byte[] {0x00,bt9A,bt9B,bt9C,bt9D};
            ShowSetting(bytDat);
            
            // GS '(' 'E' with pL = 10 and pH = 0. The 10 bytes that follow are the parameter 67,
            // the four selections and five zero bytes, so i ends at 15.
            bytTfrData[i++] = 29;
            bytTfrData[i++] = (byte)Convert.ToChar("(");
            bytTfrData[i++] = (byte)Convert.ToChar("E");
            bytTfrData[i++] = (byte)(iNL % 256);
            bytTfrData[i++] = (byte)(iNL / 256);
            bytTfrData[i++] = iPara;
            bytTfrData[i++] = bt9A;
            bytTfrData[i++] = bt9B;
            bytTfrData[i++] = bt9C;
            bytTfrData[i++] = bt9D;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;
            TransferData(i, true);
        }

        private void Button9_Click(System.Object sender, System.EventArgs e)
        {
            if (!CheckPort())
                return;
            if (ModelDef.SelWSL62H || ModelDef.SelWSL638)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            textBox3.Text = "";
            Byte iNL = 0x02;
            // 0x43 is the same parameter value (67) that Button17 writes, so this reads that block
            // back.
            Byte iPara = 0x43;
            Byte iType = 0x80;
            if (SettingRead(iNL, iPara, iType, 10))
            {
                ShowSetting(bytRcvData);
            }
        }

        /// <summary>
        /// Shows bytes 2..4 of a reply or of a locally built array; byte 1, which holds ComboBox7's
        /// value, is not shown. A value of 5 or more is omitted instead of indexing the items.
        /// </summary>
        private void ShowSetting(byte[] data)
        {
            textBox3.Text = "";
            string Data = "RS-232C setting +-+-+-+-+-+-+-+-+- \r\n";
            if (data[2] < 5){
                Data += " d2 : Baud rate : " + ComboBox8.Items[data[2]] + "\r\n";
            }
            if (data[3] < 5)
                Data += " d3 : Parity : " + ComboBox9.Items[data[3]] + "\r\n";
            if (data[4] < 5)
                Data += " d4 : Flow control : " + ComboBox10.Items[data[4]] + "\r\n";

            textBox3.Text = Data;
            
        }
        /// <summary>
        /// Same byte layout as ShowSetting, but only byte 2 is shown, as a ComboBox12 item.
        /// </summary>
        private void ShowSetting_u(byte[] data)
        {
            textBox3.Text = "";
            string Data = "USB mode setting +-+-+-+-+-+-+-+-+- \r\n";
            if (data[2] < 5)
            {
                Data += " d2 : USB mode : " + ComboBox12.Items[data[2]] + "\r\n";
            }
            textBox3.Text = Data;
            
        }

        /// <summary>
        /// Blocks the caller without freezing the UI by pumping messages with DoEvents until
        /// timer1_Tick sets blWait. Other event handlers, including button clicks, can run during
        /// the wait.
        /// </summary>
        private void wait(int wait_ms)  // Waiting meth.
        {
            blWait = false;
            timer1.Enabled = true;
            timer1.Interval = wait_ms;
            do
            {
                Application.DoEvents();
            } while (!blWait);
                
        }

        private void timer1_Tick(System.Object sender, EventArgs e)
        {
            // Disabling the timer on its first tick makes the wait one-shot, so it ends after a
            // single interval.
            timer1.Enabled = false;
            blWait = true;
        }


        private void button5_Click(object sender, EventArgs e)
        {
            // An empty result means the dialog was canceled, and the current image is kept.
            string Fname = OpenImage(TextBox4.Text);
            if (Fname == "")
            {
                return;
            }
            TextBox4.Text = Fname;
            Image img = Image.FromFile(TextBox4.Text);
            // The previous image is disposed before being replaced to release its resources.
            if (PictureBox1.Image != null) { PictureBox1.Image.Dispose(); }
            PictureBox1.Image = img;
            // These boxes show the control's size, not the image's size; button10 later reads them
            // as the target print size.
            textBox5.Text = Convert.ToString(PictureBox1.Width);
            textBox6.Text = Convert.ToString(PictureBox1.Height);
        }
        private string OpenImage(string Fname)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = Fname;
            string fname = Fname;
            string fpath = "";
            // The start folder is the text before the last backslash; for example, "C:\img\a.bmp"
            // gives "C:\img". The scan stops before index 0, so a name with no backslash leaves
            // fpath empty.
            if (fname!="")
            {
                for (int i = fname.Length - 1; i != 0; i--)
                {
                    if (fname.Substring(i, 1) == "\\")
                    {
                        fpath = fname.Substring(0, i);
                        break;
                    }
                }
            }
            else
            {
                fpath = System.Environment.CurrentDirectory;
            }
            ofd.InitialDirectory = fpath;
            ofd.Filter = "All files (*.*)|*.*|Bitmap files (*.bmp)|*.bmp";
            // FilterIndex is 1-based, so 2 selects the bitmap filter.
            ofd.FilterIndex = 2;
            ofd.Title = "Select Data File";
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            fname = "";
            //OpenFileDialogを開く
            if(ofd.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream stream;
                // The file is opened only to confirm it can be read, then closed at once; the
                // caller loads it from the returned path.
                stream = ofd.OpenFile();
                if(stream!=null)
                {
                    fname = ofd.FileName;
                    stream.Close();
                }
            }
            return fname;
        }
        /// <summary>
        /// Takes a 1bpp BMP file image and returns rows top to bottom, with row padding removed and
        /// bits inverted. rowBytes (the row width in bytes) and rows come from the little-endian
        /// header at offsets 18 (width), 22 (height) and 10 (pixel data start).
        /// </summary>
        private byte[] WhiteBlack(byte[] bindat)
        {
            int rowBytes, rows, offset;
            int i, j;
            int p1=0,p2=0;
            // Header fields are little-endian 32-bit values assembled byte by byte. A width of 100
            // pixels gives (100 + 7) / 8 = 13 bytes per row.
            rowBytes = bindat[18] + bindat[19] * 0x100 + bindat[20] * 0x10000 + bindat[21] * 0x1000000;
            rowBytes = (rowBytes+7)/8;
            rows = bindat[22] + bindat[23] * 0x100 + bindat[24] * 0x10000 + bindat[25] * 0x1000000;
            offset = bindat[10] + bindat[11] * 0x100 + bindat[12] * 0x10000 + bindat[13] * 0x1000000;
            byte[] bmpdata = new byte[rowBytes * rows];
            int w;
            // Stored BMP rows are padded to multiples of 4 bytes: 13 bytes need w = 3, giving a
            // stored stride of 16.
            if (rowBytes % 4 != 0)
                w = 4 - rowBytes % 4;
            else
                w = 0;
            for (i = 1; i <= rows; i++)
            {
                // BMP stores rows bottom-up, so output row i comes from stored row (rows - i).
                p2 = (rowBytes + w) * (rows - i) + offset;
                for (j = 1; j <= rowBytes; j++)
                {
                    // XOR with 0xff flips every bit. Create1bppImage sets bits for bright pixels,
                    // so in the output a set bit marks a dark pixel; padding bytes are never
                    // copied because only rowBytes bytes are read per row.
                    bmpdata[p1++] = (byte)(bindat[p2++]^0xff) ;
                    
                }
            }
            return bmpdata;
        }
        public static Bitmap Create1bppImage(Bitmap img)
        {
            // Thresholds each pixel of img at brightness 0.5 into a new 1bpp bitmap of the same
            // size.
            var bmp = new Bitmap(img.Width, img.Height, PixelFormat.Format1bppIndexed);
            var dat = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            // The buffer uses the locked Stride, which includes row padding, so it can be copied
            // to Scan0 in a single block.
            var lne = new byte[dat.Stride * dat.Height];
            for (var y = 0; y < dat.Height; y++)
            {
                for (var x = 0; x < dat.Width; x++)
                {
                    if (0.5f <= img.GetPixel(x, y).GetBrightness())
                    {
                    // Bits are packed most significant first; for example, x = 10 goes to byte 1
                    // of the row with mask 0x80 >> 2 = 0x20.
                    var idx = (x >> 3) + (dat.Stride * y);
                        lne[idx] |= (byte)(0b1000_0000 >> (x & 7));
                    }
                }
            }
            var ptr = dat.Scan0;
            // All rows are written at once, and UnlockBits then commits them to the bitmap.
            Marshal.Copy(lne, 0, ptr, lne.Length);
            bmp.UnlockBits(dat);
            return bmp;
        }

        private byte[] ImageToBinary(Image img)
        {
            // GetBuffer below returns the whole internal array, which can be longer than the
            // encoded BMP. WhiteBlack reads only bytes addressed through the header, so the extra
            // tail is ignored.
            MemoryStream ms = new MemoryStream();
            
            // BMP保存
            img.Save(ms, ImageFormat.Bmp);
            // バッファのデータ取得

            byte[] buffer = ms.GetBuffer();
            // ストリーム閉じて開放
            ms.Close();
            return buffer;
        }
        private void button10_Click(object sender, EventArgs e)
        {
            UInt32 width, height;
            byte[] bindat;
            byte[] bmpdata;
            int i, j, pnt;
            if (!CheckPort())
                return;
            if (TextBox4.Text == "")
            {
                return;
            }

            if (!CheckError())
                return;
            
            // Target size comes from the text boxes that button5 filled; non-numeric or negative
            // text throws.
            width = Convert.ToUInt32(textBox5.Text);
            height = Convert.ToUInt32(textBox6.Text);
            
            // Height is capped at 512 rows, and both sizes are rounded down to multiples of 8, for
            // example 390×600 becomes 384×512. The rounded values are written back to the text
            // boxes.
            if (height > 512)
            {
                height = 512;
            }
            width = (width / 8)*8;
            height = (height / 8)*8;
            textBox5.Text = Convert.ToString(width);
            textBox6.Text = Convert.ToString(height);
	        //'Size adjustment
            var bmp = new Bitmap(PictureBox1.Image, (Int32)width, (Int32)height);
            // The scaled image replaces the displayed one only when the control's width differs
            // from the requested width; otherwise bmp is disposed further down.
            if (PictureBox1.Width!= Convert.ToInt32(textBox5.Text))
            {
                PictureBox1.Image.Dispose();
                PictureBox1.Image = bmp;
            }

			// Conversion chain: scaled bitmap to 1bpp, to BMP bytes, to top-down inverted rows
			// without padding.
			var cvbmp = Create1bppImage(bmp);
            bindat = ImageToBinary(cvbmp);
            bmpdata = WhiteBlack(bindat);

            // After conversion, width counts bytes per row and height the rows. They must match
            // the sizes WhiteBlack used, because the copy loop takes width * height bytes from
            // bmpdata.
            width = (UInt32)cvbmp.Width/8;
            height = (UInt32)cvbmp.Height;
            cvbmp.Dispose();
            if (PictureBox1.Image != bmp) { bmp.Dispose(); }

            // Print buttons stay disabled until TransferData returns, so a second transfer cannot
            // be started from them meanwhile.
            button2.Enabled = false;
            button10.Enabled = false;
            button11.Enabled = false;
            button25.Enabled = false;
            // fTransferExit is cleared before this transfer starts.
            fTransferExit = false;
            pnt = 0;
            i = 0;
            // The header is GS '&', the numericUpDown3 value, the width in bytes as a single byte,
            // then the height as a low/high pair; for example, 296 rows give 40 and 1. A width
            // above 2040 dots (255 bytes) wraps in the single width byte.
            bytTfrData[i++] = 29;
            bytTfrData[i++] = (byte)Convert.ToChar("&");
            bytTfrData[i++] = (byte)numericUpDown3.Value;
            bytTfrData[i++] = (byte)width;
            bytTfrData[i++] = (byte)(height % 256);
            bytTfrData[i++] = (byte)(height / 256);
            
            // Copies width × height bytes row by row, so the total sent is 6 + width × height.
            for(j=0;j< height;j++)
            {
                for (int k = 0; k < width; k++)
                { 
                bytTfrData[i++] = bmpdata[pnt++];
                }
            }
            TransferData(i, true);
            button2.Enabled = true;
            button10.Enabled = true;
            button11.Enabled = true;
            button25.Enabled = true;

        }
        /// <summary>
        /// PRN Command Configuration
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            int i = 0;

            if (!CheckPort())
                return;
            if (!CheckError())
                return;
            
            button2.Enabled = false;
            button10.Enabled = false;
            button11.Enabled = false;
            button25.Enabled = false;

            // GS ''' with the numericUpDown3 value and a zero byte, followed by whatever PRNOPTION
            // appends at i.
            bytTfrData[i++] = 29;
            bytTfrData[i++] = (byte)Convert.ToChar("'");
            bytTfrData[i++] = (byte)numericUpDown3.Value;
            bytTfrData[i++] = 0;
            i = PRNOPTION(bytTfrData, i);
            TransferData(i, true);

            button2.Enabled = true;
            button10.Enabled = true;
            button11.Enabled = true;
            button25.Enabled = true;
        }

        private void Button7_Click(System.Object sender, System.EventArgs e)
        {
            Int32 i = 0;

            if (!CheckPort())
                return;
            // Only FMP and PMU models are accepted; the check comes before CheckError.
            if (!ModelDef.SelFMP && !ModelDef.SelPMU)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!CheckError())
                return;

            Byte iNL = 10;
            Byte iPara = 68;
            Byte bt9A = (Byte)ComboBox11.SelectedIndex;
            Byte bt9B = (Byte)ComboBox12.SelectedIndex;
            // The numeric values are cast directly to bytes and sent as they are.
            Byte bt9C = (Byte)NumericUpDown1.Value;
            Byte bt9D = (Byte)NumericUpDown2.Value;

            Byte[] bytDat = new Byte[] { 0x00, bt9A, bt9B, bt9C, bt9D };
            ShowSetting_u(bytDat);
            
            // Same frame as Button17: pL = 10 counts the parameter 68, four values and five zeros.
            bytTfrData[i++] = 29;											//1d 
            bytTfrData[i++] = (byte)Convert.ToChar("(");							//28 (
            bytTfrData[i++] = (byte)Convert.ToChar("E");							//45 E
            bytTfrData[i++] = (byte)(iNL%256);										//L
            bytTfrData[i++] = (byte)(iNL/256);										//H = 0
            bytTfrData[i++] = iPara;
            bytTfrData[i++] = bt9A;
            bytTfrData[i++] = bt9B;
            bytTfrData[i++] = bt9C;
            bytTfrData[i++] = bt9D;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = 0;
            TransferData(i, true);
        }

        private void Button8_Click(System.Object sender, System.EventArgs e)
        {
            if (!CheckPort())
                return;
            if (!ModelDef.SelFMP && !ModelDef.SelPMU)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            textBox3.Text = "";
            Byte iNL = 0x02;
            // 0x44 equals 68, the parameter Button7 writes.
            Byte iPara = 0x44;
            Byte iType = 0x80;
            if (SettingRead(iNL, iPara, iType, 10))
            {
                ShowSetting_u(bytRcvData);
            }

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output boxes are cleared before the new tab is redrawn through AllClear, DC_BitDraw
            // and Text_View, in that order.
            textBox3.Text = "";
            textBox7.Text = "";
            textBox13.Text = "";
            textBox17.Text = "";

            AllClear();
            DC_BitDraw();
            Text_View();
        }

        private void button26_Click(object sender, EventArgs e)
        {

            int i = 0;

            if (!CheckPort())
                return;
            if (!ModelDef.SelFMP)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            if (!CheckError())
                return;
            
            // pL = 10 covers iPara, iType, seven 0x32 bytes and the selection byte.
            Byte iNL = 10;
            Byte iPara = 3;
            Byte iType = 2;
            Byte bt9A = (Byte)comboBox13.SelectedIndex;
            string s = "Memory switch 2 +-+-+-+-+-+-+-+-+- \r\n";
            s += " d1 : Presenter setting : " + comboBox13.Items[bt9A] + "\r\n";
            textBox13.Text = s;

            
            bytTfrData[i++] = 0x1d;											//1d 
            bytTfrData[i++] = (byte)Convert.ToChar("(");							//28 (
            bytTfrData[i++] = (byte)Convert.ToChar("E");							//45 E
            bytTfrData[i++] = (byte)(iNL % 256);										//L
            bytTfrData[i++] = (byte)(iNL / 256);										//H = 0
            bytTfrData[i++] = iPara;
            bytTfrData[i++] = iType;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            bytTfrData[i++] = 0x32;
            // The selection is sent as an ASCII digit, so index 2 becomes 50; button27 subtracts
            // 48 to map it back.
            bytTfrData[i++] = (byte)(bt9A + 48);
            TransferData(i, true);            
        }

        private void button27_Click(object sender, EventArgs e)
        {
     

                if (!CheckPort())
                    return;
                if (!ModelDef.SelFMP)
                {
                    MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                textBox13.Text = "";

                Byte iNL = 0x02;
                Byte iPara = 0x04;
                Byte iType = 0x02;
                // Reads with parameter 4 and type 2; the reply is left in bytRcvData by the
                // receive handler.
                if (SettingRead(iNL, iPara, iType, 10))
                {
                    // Only a reply starting with 95 is decoded; intRcvData completes such frames
                    // on a trailing 0 byte.
                    if (bytRcvData[0] == 95)
                    {
                    string s = "Memory switch 2 +-+-+-+-+-+-+-+-+- \r\n";
                    // Byte 8 holds the ASCII digit; for example, 50 selects item 2. A digit
                    // outside the items throws.
                    s += " d1 : Presenter setting : " + comboBox13.Items[bytRcvData[8] - 48] + "\r\n";
                    textBox13.Text = s;
                    }

                }
        }

        private void button29_Click(object sender, EventArgs e)
        {
            int i = 0;

            if (!CheckPort())
                return;
            // Selection index 2 is allowed only for WSL62H, and WSL638 is refused for every
            // selection.
            if (!ModelDef.SelWSL62H && comboBox14.SelectedIndex == 2)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ModelDef.SelWSL638)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            
            if (!CheckError())
                return;
            button29.Enabled = false;
            // ESC 0x7f followed by the selection index; the button stays disabled while the
            // transfer runs.
            bytTfrData[i++] = 0x1b;
            bytTfrData[i++] = 0x7f;
            bytTfrData[i++] = (byte)comboBox14.SelectedIndex;
            TransferData(i, true);
            button29.Enabled = true;
        }

        private void button31_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (!CheckPort())
                return;
            if (!CheckError())
                return;
            Button3.Enabled = false;
            button31.Enabled = false;
            button34.Enabled = false;
            // PRNPRE writes first, and each helper continues from the returned i, so the order of
            // calls is the order of bytes sent.
            i = PRNPRE(bytTfrData, i);
            i = PRNBINARY(bytTfrData, i, "1B6101");
            i = PRNBINARY(bytTfrData, i, "1D270100");
            i = PRNBINARY(bytTfrData, i, "1B6100");
            bytTfrData[i++] = 10;
            bytTfrData[i++] = 10;
            i = PRNBINARY(bytTfrData, i, "1B6101");
            i = PRNBINARY(bytTfrData, i, "1B2131");
            i = PRNSTRING(bytTfrData, i, "Sample Recipt\r\n\r\n");
            i = PRNBINARY(bytTfrData, i, "1B2101");
            DateTime dt = DateTime.Now;
            // In a custom format, "/" and ":" become the current culture's date and time
            // separators, so the printed text depends on regional settings.
            string s = dt.ToString("yyyy/MM/dd HH:mm:ss\r\n\r\n");
            i = PRNBINARY(bytTfrData, i, "1B6101");
            i = PRNSTRING(bytTfrData, i, s);
            // When radioButton1 is checked the lines are printed without a leading tab; otherwise
            // each starts with one.
            if (!radioButton1.Checked)
            {
                i = PRNBINARY(bytTfrData, i, "1B6100");
                i = PRNSTRING(bytTfrData, i, "\tEXAMPLE PRINTER WORKS\r\n");
                i = PRNSTRING(bytTfrData, i, "\t1-2-3, Sample Street, Example City\r\n");
                i = PRNSTRING(bytTfrData, i, "\tExample Region, 000-0000\r\n");
                i = PRNSTRING(bytTfrData, i, "\tTel:+00-00-000-0000\r\n");
                i = PRNSTRING(bytTfrData, i, "\twww.printer-works.example/\r\n\r\n");
                i = PRNSTRING(bytTfrData, i, "\tKeybord\t\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "\tKVM\t\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "\tThermal printer\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "\tWireless module\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "\tTouch panel\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "\tRelay\t\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "\tCross Technology Device\t: OK\r\n");
                i = PRNBINARY(bytTfrData, i, "1B6405");
            }
            else
            {
                i = PRNBINARY(bytTfrData, i, "1B6100");
                i = PRNSTRING(bytTfrData, i, "EXAMPLE PRINTER WORKS\r\n");
                i = PRNSTRING(bytTfrData, i, "1-2-3, Sample Street, Example City\r\n");
                i = PRNSTRING(bytTfrData, i, "Example Region, 000-0000\r\n");
                i = PRNSTRING(bytTfrData, i, "Tel:+00-00-000-0000\r\n");
                i = PRNSTRING(bytTfrData, i, "www.printer-works.example/\r\n\r\n");
                i = PRNSTRING(bytTfrData, i, "Keybord\t\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "KVM\t\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "Thermal printer\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "Wireless module\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "Touch panel\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "Relay\t\t\t: OK\r\n");
                i = PRNSTRING(bytTfrData, i, "Cross Technology Device\t: OK\r\n");
                i = PRNBINARY(bytTfrData, i, "1B6405");
            }
            i = PRNBINARY(bytTfrData, i, "1B6101");
            i = PRNBINARY(bytTfrData, i, "1D6B802300000F11");
            // "\0" is one character, so PRNSTRING writes a 0 byte right after the text.
            i = PRNSTRING(bytTfrData, i, "EXAMPLE PRINTER WORKS\0");
                                        /*char  0 */
            i = PRNBINARY(bytTfrData, i, "1B640A");
            i = PRNBINARY(bytTfrData, i, "1B6101");
            i = PRNBINARY(bytTfrData, i, "1D270200");
            i = PRNBINARY(bytTfrData, i, "1B6100");
            bytTfrData[i++] = 10;
            // PRNOPTION appends its bytes after the final line feed, before everything is sent.
            i = PRNOPTION(bytTfrData, i);
            TransferData(i, true);
            Button3.Enabled = true;
            button31.Enabled = true;
            button34.Enabled = true;
        }
        /// <summary>
        /// Hexadecimal string output
        /// </summary>
        private int PRNBINARY(byte[] bData, int iPnt, string sData)
        {
            // Two hex digits make one byte; for example, "1B6101" gives 0x1B, 0x61, 0x01 and
            // returns iPnt + 3. An odd-length string throws at its last digit, and non-hex text
            // throws FormatException.
            for (int i = 0; i < sData.Length; i++, i++)
            {
                bData[iPnt++] = (byte)Convert.ToInt32(sData.Substring(i, 2), 16);
            }
                return iPnt;
        }
        /// <summary>
        /// Character string output
        /// </summary>
        private int PRNSTRING(byte[] bData, int iPnt, string sData)
        {
            // Writes one byte per character; the cast keeps only the low 8 bits, so characters
            // above U+00FF are not sent as they are.
            for (int i = 0; i < sData.Length; i++)
            {
                bData[iPnt++] = (byte)Convert.ToChar(sData.Substring(i, 1));
            }
            return iPnt;
        }

        private void button32_Click(object sender, EventArgs e)
        {
            int i = 0;

            if (!CheckPort())
                return;

            // Only PMU models are accepted.
            if (!ModelDef.SelPMU)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!CheckError())
                return;

            // GS '(' 'A' with pL = 1 and pH = 0, so exactly one parameter byte, 'A', follows and i
            // ends at 6.
            bytTfrData[i++] = 29;						//1d 
            bytTfrData[i++] = (byte)Convert.ToChar("(");			//28 (
            bytTfrData[i++] = (byte)Convert.ToChar("A");			//41 A
            bytTfrData[i++] = 1;
            bytTfrData[i++] = 0;
            bytTfrData[i++] = (byte)Convert.ToChar("A");			//41 A
            TransferData(i, true);
        }  // -----------   TEST FUNCTION  -----------   //
    }
}
