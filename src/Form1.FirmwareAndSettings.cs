/*
 * Sends images, version queries, firmware files and model-specific settings to a printer over a
 * serial port or USB, and reads settings back. Every command is assembled from index 0 into the
 * shared bytTfrData buffer and sent with TransferData, and replies are read from bytRcvData, with
 * iRecCount as the number of bytes received. Most handlers run the same steps in order: CheckPort,
 * a ModelDef model test, CheckError, then build and send the frame. Reads reset iRecCount before
 * sending and then wait for a reply, through ReceiveWait or a polling loop. fTransferExit is
 * cleared before long transfers and checked afterwards, so a set flag stops the sequence early.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication3
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scales the picture to the width in textBox16, packs it as 1 bit per pixel, and sends it
        /// in one frame to NV or flash memory, chosen by radioButton7.
        /// </summary>
        private void button34_Click(object sender, System.EventArgs e)    // Image Print
        {
            int i, j, m, n, a, w, k;

            // An empty path stops here, before any printer check runs.
            if (textBox15.Text == "")        // No Path
            { return; }

            if ((ModelDef.SelWSL638) && (RadioButton6.Checked))
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // CheckError runs before the buttons are disabled, so a failure leaves the form
            // unchanged.
            if (CheckError() != true) { return; }

            // Each byte carries 8 pixels, so the width is rounded down to a multiple of 8 and
            // written back to the box. For example, 390 becomes 384 and 384 stays 384.
            k = Convert.ToInt32(textBox16.Text);
            if ((k % 8) != 0)
            { k = k - (k % 8); textBox16.Text = Convert.ToString(k); }

            // These buttons stay disabled until TransferData returns, which blocks a second print
            // or capture from starting in the middle of this one.
            Button3.Enabled = false;
            button31.Enabled = false;
            button34.Enabled = false;

            // In both branches w ends up equal to the rounded width. The height comes from the
            // control's height, not from the image's own height.
            if (pictureBox2.Width != Convert.ToInt32(textBox16.Text))
            { w = Convert.ToInt32(textBox16.Text); m = pictureBox2.Height; }
            else
            { w = pictureBox2.Width; m = pictureBox2.Height; }

            // The new bitmap is a scaled copy of the displayed image at w by m pixels.
            System.Drawing.Bitmap wImage = new System.Drawing.Bitmap(pictureBox2.Image, w, m);
            // When the width changed, the scaled copy replaces the displayed image and the old one
            // is disposed. The check after the conversion then knows not to dispose wImage.
            if (pictureBox2.Width != Convert.ToInt32(textBox16.Text))
            { pictureBox2.Image.Dispose(); pictureBox2.Image = wImage; }

            // Conversion chain: 1-bpp image, then its raw bytes, then WhiteBlack's form of those
            // bytes, which becomes the row data copied into the frame below.
            Image img = Create1bppImage(wImage);
            byte[] data = ImageToBinary(img);
            byte[] SendData = WhiteBlack(data);

            // w now counts bytes per row instead of pixels. For example, a 384-pixel width gives
            // 48 bytes.
            w = img.Width / 8;
            m = img.Height;
            img.Dispose();
            // wImage is disposed only when it is a temporary copy and not the image now shown in
            // pictureBox2.
            if (pictureBox2.Image != wImage) { wImage.Dispose(); }
            // Rows past the limit are cut off: 1023 for NV memory and 1920 for flash. Only the
            // first m rows of SendData are copied.
            if (radioButton7.Checked) { if (m > 1023) { m = 1023; } }  // nv memory
            else { if (m > 1920) { m = 1920; } }                     // flash memory

            // The cancel flag is cleared so a cancel from an earlier transfer does not affect this
            // one.
            fTransferExit = false;
            j = 0;
            a = 0;
            // PRNPRE writes its prefix at the start of the buffer and returns the next free index.
            // Every following byte is written from that index.
            a = PRNPRE(bytTfrData, a);
            bytTfrData[a++] = 0x1D;
            bytTfrData[a++] = (Byte)Convert.ToChar("L");
            bytTfrData[a++] = 0;
            bytTfrData[a++] = 0;
            bytTfrData[a++] = 0x1D;
            bytTfrData[a++] = (Byte)Convert.ToChar("W");
            // The width goes out low byte first. For example, 384 is sent as 128 and then 1.
            bytTfrData[a++] = (Byte)(k % 256);
            bytTfrData[a++] = (Byte)(k / 256);
            // The three-byte memory selector differs by target: 0x1B '*' 0x61 for NV memory, 0x1C
            // '*' 0xC3 for flash.
            if (radioButton7.Checked)
            {
                bytTfrData[a++] = 0x1B;
                bytTfrData[a++] = (Byte)Convert.ToChar("*");
                bytTfrData[a++] = 0x61;    // nv Memory
            }
            else
            {
                bytTfrData[a++] = 0x1C;
                bytTfrData[a++] = (Byte)Convert.ToChar("*");
                bytTfrData[a++] = 0xC3;    // Flash Memory

            }

            // The row count is also low byte first. For example, 1920 is sent as 128 and then 7.
            bytTfrData[a++] = (Byte)(m % 256);
            bytTfrData[a++] = (Byte)(m / 256);
            // Copies exactly m rows of w bytes. j keeps counting across rows, so SendData is read
            // as one row-major block.
            for (i = 0; i < m; i++)
            {
                for (n = 0; n < w; n++)
                { bytTfrData[a++] = SendData[j++]; }
            }

            // option

            a = PRNOPTION(bytTfrData, a);

            // The whole frame is sent in one call. a is its length, after PRNOPTION has appended
            // any option bytes.
            TransferData(a, true);

            Button3.Enabled = true;
            button31.Enabled = true;
            button34.Enabled = true;

        }

        private void button33_Click(object sender, System.EventArgs e)    // Image Open
        {
            string fileName;
            // OpenImage starts from the current path. An empty result means nothing was picked,
            // and the current image is kept.
            fileName = OpenImage(textBox15.Text);
            if (fileName == "") { return; }
            textBox15.Text = fileName;
            // The new image is loaded before the old one is disposed, so if loading throws, the
            // previous picture stays on screen.
            System.Drawing.Image img = System.Drawing.Bitmap.FromFile(textBox15.Text);
            if (pictureBox2.Image != null) { pictureBox2.Image.Dispose(); }
            pictureBox2.Image = img;
        }

        private void button35_Click(object sender, System.EventArgs e)    // Check Version
        {
            if (CheckPort() != true) { return; }
            button35.Enabled = false;
            button36.Enabled = false;
            button37.Enabled = false;

            // The box is cleared first, so if the query fails the box stays empty and no old
            // version text remains.
            textBox7.Text = "";
            if (CheckVersion() == true)
            {
                textBox7.Text = ShowVersion();
            }

            button35.Enabled = true;
            button36.Enabled = true;
            button37.Enabled = true;
        }

        /// <summary>
        /// Over serial, this sends the version request and polls for a reply. Without an open
        /// serial port, it asks over USB through GetVendorReq instead.
        /// </summary>
        private bool CheckVersion()    // Check Version
        {
            int i;
            bool fReturn = false;

            if (serialPort1.IsOpen)
            {
                if (CheckError() != true) { return fReturn; }
                // iRecCount is reset so that bytes from an earlier reply cannot count as the
                // answer to this request.
                iRecCount = 0;
                // The 7-byte request is 0x1D '(' 'I', then 2 and 0, then 'A' 'A'. GetVersion sends
                // the same bytes.
                bytTfrData[0] = 0x1D;
                bytTfrData[1] = (Byte)Convert.ToChar("(");
                bytTfrData[2] = (Byte)Convert.ToChar("I");
                bytTfrData[3] = 2;
                bytTfrData[4] = 0;
                bytTfrData[5] = (Byte)Convert.ToChar("A");
                bytTfrData[6] = (Byte)Convert.ToChar("A");

                TransferData(7, true);

                // Polls every 100 ms until a byte arrives. For example, a maxTimeOut of 3000 gives
                // up to 30 checks.
                for (i = 0; i < (maxTimeOut / 100); i++)     // Answer Wait
                {
                    wait(100);
                    if (iRecCount != 0) { break; }
                    // A set cancel flag returns false at once, without the timeout message.
                    if (fTransferExit) { return fReturn; }
                }
                if (iRecCount == 0)
                { MessageBox.Show("Some error has occurred.", "Time out", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                if (iRecCount != 0) { fReturn = true; }
            }
            else
            {
                // Over USB the result comes directly from GetVendorReq with the arguments 3, 0 and
                // 12.
                fReturn = GetVendorReq(3, 0, 12, true);
            }
            return fReturn;
        }

        /// <summary>
        /// Sends the same request as CheckVersion but always waits through ReceiveWait, with a
        /// reply length that depends on the model. Returns ReceiveWait's result.
        /// </summary>
        private bool GetVersion()    // Get Version
        {
            int a = 0;
            int GetDataLeng;

            // Expected reply length: 14 bytes for WSL638, 1 for the other model, and 18 for all
            // remaining models.
            if (ModelDef.SelWSL638)
            { GetDataLeng = 14; }
            else if (ModelDef.SelOtherModel)
            { GetDataLeng = 1; }
            else
            { GetDataLeng = 18; }

            if (serialPort1.IsOpen != true) { GetVendorReq(9, 0, GetDataLeng, true); }   // USB Request Clear

            // iRecCount is cleared before sending, so ShowVersion later reads only this reply.
            iRecCount = 0;
            bytTfrData[a++] = 0x1D;
            bytTfrData[a++] = (Byte)Convert.ToChar("(");
            bytTfrData[a++] = (Byte)Convert.ToChar("I");
            bytTfrData[a++] = 2;
            bytTfrData[a++] = 0;
            bytTfrData[a++] = (Byte)Convert.ToChar("A");
            bytTfrData[a++] = (Byte)Convert.ToChar("A");

            TransferData(7, true);

            return ReceiveWait(GetDataLeng);

        }

        /// <summary>
        /// The reply is read as ASCII at fixed positions: bytes 1-5, 7-11 and 13-17. Byte 0 and the
        /// bytes between the fields are skipped. The second and third fields appear only when at
        /// least 12 or 18 bytes arrived.
        /// </summary>
        private string ShowVersion()    // Show Version
        {
            String Str;
            int a;

            Str = "Version : ";

            // All models except the other model use the fixed-field layout. A 12-byte reply, for
            // example, shows the first two fields.
            if (ModelDef.SelOtherModel != true)
            {
                for (a = 1; a <= 5; a++)
                { Str = Str + ((char)bytRcvData[a]).ToString(); }
                if (iRecCount >= 12)
                {
                    Str = Str + " ";
                    for (a = 7; a <= 11; a++)
                    { Str = Str + ((char)bytRcvData[a]).ToString(); }
                }
                if (iRecCount >= 18)
                {
                    Str = Str + " ";
                    for (a = 13; a <= 17; a++)
                    { Str = Str + ((char)bytRcvData[a]).ToString(); }
                }
            }
            else
            {
                // For the other model, every received byte from index 0 is shown as one character,
                // with no separators.
                for (a = 0; a < iRecCount; a++)
                { Str = Str + ((char)bytRcvData[a]).ToString(); }
            }
            return Str;
        }

        /// <summary>
        /// Downloads the firmware file in textBox18 after a port check, a model check and a file
        /// check. The mode bytes and wait time depend on the model.
        /// </summary>
        private void button37_Click(object sender, System.EventArgs e)    // Download
        {
            textBox7.Text = "";
            if (CheckPort() != true) { return; }

            if (ModelDef.SelOtherModel)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // The file's existence is checked before CheckError and FwCheck, so a wrong path is
            // reported without contacting the printer.
            if (System.IO.File.Exists(textBox18.Text) != true) { MessageBox.Show("The file can not be opened.", "File existence error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            if (CheckError() != true) { return; }

            // FwCheck may query the printer's version, and it compares the result with the file
            // name prefix.
            if (FwCheck(textBox18.Text) != true)  // Model Check 
            { MessageBox.Show("Model check is errored.", "Model check error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            button35.Enabled = false;
            button36.Enabled = false;
            button37.Enabled = false;
            // The cancel flag is cleared so that the FMP loop's break and FwDownload's early
            // return react only to a cancel made during this download.
            fTransferExit = false;

            byte p1, p2;

            // For FMP, two passes run: Step 2 updates the boot area, waits 15 s and sends p1=1,
            // p2=0x81. Step 1 updates the main area, waits 25 s and sends p1=0, p2=0x80.
            if (ModelDef.SelFMP)
            {
                for (byte Step = 2; Step != 0; Step--)
                {
                    int waittime;

                    if (Step == 2)
                    {
                        textBox7.Text = "Boot Update execution : \r\n";
                        waittime = 15;
                        p1 = 1;
                    }
                    else
                    {
                        textBox7.Text = "Main Update execution : \r\n";
                        waittime = 25;
                        p1 = 0;
                    }

                    // p2 is p1 with bit 0x80 added. For example, p1=1 gives 0x81.
                    p2 = (byte)(0x80 | p1);
                    FwDownload(waittime, p1, p2);
                    // A cancel during the boot pass skips the main pass.
                    if (fTransferExit) { break; }

                }
            }
            else if (ModelDef.SelPMU)
            {


                // PMU, WSL62H and WSL638 send p1=p2=0, with waits of 10, 10 and 20 seconds.
                p1 = 0;
                p2 = 0;
                textBox7.Text = "Update execution : \r\n";
                FwDownload(10, p1, p2);
            }
            else if (ModelDef.SelWSL62H)
            {


                p1 = 0;
                p2 = 0;
                textBox7.Text = "Update execution : \r\n";
                FwDownload(10, p1, p2);
            }
            else if (ModelDef.SelWSL638)
            {

                p1 = 0;
                p2 = 0;
                textBox7.Text = "Update execution : \r\n";
                FwDownload(20, p1, p2);
            }





            // If no model flag matched, nothing was sent, and the buttons are simply enabled
            // again.
            button35.Enabled = true;
            button36.Enabled = true;
            button37.Enabled = true;


        }

        /// <summary>
        /// Returns true when checking is turned off. Otherwise it reads the printer's version and
        /// compares its first five characters with the first five characters of the file name.
        /// </summary>
        private bool FwCheck(string Fname)   // Model Check
        {
            bool FwCheck_ = false;


            // This is the fallback when no backslash or slash is found. The path must have at
            // least 5 characters, or Substring throws.
            string FFname = Fname.Substring(0, 5);      // Firm File name Header

            if (checkBox1.Checked != true)  // No Check 
            {
                FwCheck_ = true;
                return FwCheck_;
            }


            // GetVersion fills bytRcvData. A failed read returns false, and the download is
            // refused.
            if (GetVersion() != true)
            {
                return FwCheck_;
            }

            // ShowVersion starts with "Version : ", which is 10 characters, and for these models
            // it always adds five more. Substring(10, 5) therefore takes reply bytes 1 to 5.
            string PrnModel = ShowVersion();
            PrnModel = PrnModel.Substring(10, 5);

            // Finds the last backslash or slash. The loop stops before index 0, so a separator at
            // index 0 is never matched.
            for (int iRet = Fname.Length - 1; iRet != 0; iRet--)  // Reverse
            {
                if (Fname.Substring(iRet, 1) == "\\" || Fname.Substring(iRet, 1) == "/")
                {
                    // The part after the separator also needs at least 5 characters, or Substring
                    // throws.
                    FFname = Fname.Substring(iRet + 1, 5);         // Firm File name Header
                    break;
                }
            }

            // The comparison is case-sensitive, so a file name whose prefix differs only in letter
            // case is refused.
            if (PrnModel == FFname)
            {
                FwCheck_ = true;
            }

            return FwCheck_;
        }


        /// <summary>
        /// Opens a file dialog that starts in the folder of the path already in textBox18, and
        /// writes the chosen file back to textBox18.
        /// </summary>
        private void button36_Click(object sender, System.EventArgs e)  // File Open
        {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();

            ofd.FileName = textBox18.Text;

            string s = textBox18.Text;
            string DirName = "";
            if (s != "")
            {

                // Only backslashes are looked for here. A path with no backslash after index 0
                // leaves DirName empty, and the dialog picks its own start folder.
                for (int iRet = s.Length - 1; iRet != 0; iRet--)  // Reverse
                {
                    if (s.Substring(iRet, 1) == "\\")
                    {
                        DirName = s.Substring(0, iRet);
                        break;
                    }
                }
            }
            else
            {
                // With no path yet, the dialog starts in the process's current directory.
                DirName = System.Environment.CurrentDirectory;
            }


            ofd.InitialDirectory = DirName;
            ofd.Filter = "MHX Files(*.mhx)|*.mhx|All Files(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "Select Update File";
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing does not change relative paths.
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox18.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Sends the file, lets the printer restart, and then reconnects. For WSL62H on a COM port,
        /// the application restarts instead.
        /// </summary>
        private void FwDownload(int waittime, byte p1, byte p2)   // Firmware Download
        {
            int i;
            // The port name is read before the transfer, so the COM test after the wait uses the
            // name that was selected when the download started.
            string PortName = ComboBox1.Text;

            FW_UpDate_Exe(textBox18.Text, p1, p2);
            // A cancel during the transfer skips the wait and the reconnect, and "Complete" is not
            // shown.
            if (fTransferExit) { return; }

            if (ModelDef.SelWSL62H != true)
            {
                // Because the port is open at this point, PortCtrl closes it while the printer
                // restarts. Over USB, PortCtrl returns without doing anything.
                PortCtrl();
            }
            textBox7.Text = "";
            // Counts from 1 to waittime - 1 seconds. For example, a waittime of 10 gives nine
            // 1-second waits, and the last display is "Wait : 9 s / 10 s".
            for (i = 1; i < waittime; i++)
            {
                wait(1000);
                textBox7.Text = "Wait : " + i.ToString("d") + " s / " + waittime.ToString("d") + " s";
            }

            // WSL-62H Restart
            if (PortName.StartsWith("COM"))
            {
                if (ModelDef.SelWSL62H != true)
                {
                    // Each PortCtrl call attempts to open the port. The loop ends when the port is
                    // open or when an attempt returns false, so one failed open stops the retries.
                    do
                    {
                        wait(1000);
                        if (PortCtrl() != true) { break; }
                    } while (!(serialPort1.IsOpen));
                }
                else


                {
                    // Settings are saved before the restart, because the current process exits
                    // right after starting the new one.
                    IniWrite();

                    String tmp = "";
                    string[] myArgs = System.Environment.GetCommandLineArgs();
                    // Rebuilds the command line with each argument in quotes, separated by single
                    // spaces. For example, the arguments a and b become "a" "b". Index 0, the
                    // executable path, is skipped.
                    for (int N = 1; N < myArgs.Length; N++)
                    {
                        if (1 < N)
                        {
                            tmp = tmp + " ";
                        }
                        tmp = tmp + ("\"" + myArgs[N] + "\"");
                    }
                    System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath, tmp);
                    System.Environment.Exit(0);
                }
            }


            // Reached after the reconnect attempts or after a USB download, whether or not the
            // port was reopened.
            textBox7.Text = "Complete !!\r\n";

        }

        /// <summary>
        /// Switches the serial port between closed and open, and keeps IsOpenRs and Button1's
        /// caption in step with it. Returns true only when the switch succeeded. It does nothing
        /// for names that do not start with "COM".
        /// </summary>
        private bool PortCtrl()
        {
            bool fRet = false;

            if (ComboBox1.Text.StartsWith("COM") != true) { return fRet; }

            if (IsOpenRs)
            {

                // An exception from PortClose or PortOpen is caught and ignored. fRet then stays
                // false and IsOpenRs is unchanged.
                try
                {
                    PortClose();
                    IsOpenRs = false;
                    fRet = true;
                    Button1.Text = "Open";
                }
                catch (System.Exception)
                {
                }
            }
            else
            {

                try
                {
                    if (PortOpen() == true)
                    {
                        IsOpenRs = true;
                        Button1.Text = "Close";
                        fRet = true;
                    }
                }
                catch (System.Exception)
                {
                }
            }
            return fRet;
        }

        /// <summary>
        /// Sends a 9-byte header, 0x1B 'Y' 1 and 0x1B 'x' 'a' 12 with p1 and p2, then the whole
        /// file in chunks, updating the progress bar and the percentage label.
        /// </summary>
        private void FW_UpDate_Exe(string fName, byte p1, byte p2)
        {

            // A missing file returns without sending anything, not even the header.
            if (System.IO.File.Exists(fName) != true) { return; }

            int i = 0;
            bytTfrData[i++] = 0x1B;
            bytTfrData[i++] = (Byte)Convert.ToChar("Y");
            bytTfrData[i++] = 1;
            bytTfrData[i++] = 0x1B;
            bytTfrData[i++] = (Byte)Convert.ToChar("x");
            bytTfrData[i++] = (Byte)Convert.ToChar("a");
            bytTfrData[i++] = 12;
            bytTfrData[i++] = p1;
            bytTfrData[i++] = p2;





            TransferData(i, true);
            textBox7.Text += "Data transmission : \r\n";

            long SendCount;
            long FilePoint = 0;
            int TransferMax;
            // Chunks are 256 bytes over serial and 10240 bytes over USB. For example, 1000 bytes
            // over serial go as 256, 256, 256 and 232.
            if (serialPort1.IsOpen) { TransferMax = 256; }
            else { TransferMax = 10240; }

            // Data transmission
            System.IO.FileInfo fi = new System.IO.FileInfo(fName);
            // progressBar1.Maximum takes the file length cast to int, and its Value follows
            // FilePoint, so both use the same scale.
            long TransLeft = fi.Length;

            Byte[] data = System.IO.File.ReadAllBytes(fName);
            progressBar1.Maximum = (int)TransLeft;
            do
            {

                if (TransLeft > TransferMax)
                { SendCount = TransferMax; }
                else
                { SendCount = TransLeft; }


                // Each chunk is copied to the start of bytTfrData. The buffer must hold at least
                // TransferMax bytes.
                for (i = 0; i < SendCount; i++)
                {
                    bytTfrData[i] = data[FilePoint];
                    FilePoint++;
                }

                TransferData(i, false);
                progressBar1.Value = (int)FilePoint;
                TransLeft = TransLeft - SendCount;
                // Lets queued window messages run between chunks, so the progress display repaints
                // during a long transfer.
                System.Windows.Forms.Application.DoEvents();

                // Integer percentage. For example, after the first 256 bytes of a 1000-byte file
                // it shows 25%.
                label17.Text = Convert.ToString(100 * FilePoint / fi.Length) + "%";

                //Close
                if (fTransferExit)
                {
                    MessageBox.Show("FW_UpDate Cancel.", "FW_UpDate alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            } while (TransLeft != 0);
        }

        /// <summary>
        /// Sends 0x1B 'X' 2 and the bank number from numericUpDown9 for WSL62H or WSL638. No reply
        /// is awaited.
        /// </summary>
        private void button44_Click(object sender, System.EventArgs e)    // Bank Change 
        {
            int i = 0;
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if ((ModelDef.SelWSL62H != true) && (ModelDef.SelWSL638 != true))
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }


            bytTfrData[i++] = 0x1B;
            bytTfrData[i++] = (Byte)Convert.ToChar("X");
            bytTfrData[i++] = 2;
            // The decimal value is cast to a byte, so only values 0 to 255 are sent unchanged.
            bytTfrData[i++] = (byte)numericUpDown9.Value;   // Bank Position



            TransferData(i, true);
        }

        /// <summary>
        /// Sends the four bytes 0x1D '(' 'A' 5 to a WSL638. No reply is read here.
        /// </summary>
        private void button45_Click(object sender, System.EventArgs e)    // Bank Check 
        {
            int i = 0;
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if ((ModelDef.SelWSL638 != true))
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }

            bytTfrData[i++] = 0x1D;
            bytTfrData[i++] = (Byte)Convert.ToChar("(");
            bytTfrData[i++] = (Byte)Convert.ToChar("A");
            bytTfrData[i++] = 5;



            TransferData(i, true);
        }

        /// <summary>
        /// Sends textBox20's text as a setting: code 0x45 with function 5 on WSL62H, or code 8 with
        /// the length as function on WSL638.
        /// </summary>
        private void button49_Click(object sender, System.EventArgs e)    // Product Name
        {
            byte p, fn;
            string StrName = textBox20.Text;
            byte[] data = new byte[StrName.Length];
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if ((ModelDef.SelWSL62H != true) && (ModelDef.SelWSL638 != true))
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (CheckError() != true) { return; }

            if (StrName == ("")) { MessageBox.Show("The setting value is blank.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            for (int i = 0; i < StrName.Length; i++)
            {
                // Each character is cast to one byte, so a character above U+00FF keeps only its
                // low 8 bits.
                data[i] = (byte)Convert.ToChar(StrName.Substring(i, 1));
            }

            if (ModelDef.SelWSL62H)
            {
                p = 0x45;
                fn = 5;
                SettingExec62H(p, fn, data);
            }
            else if (ModelDef.SelWSL638)
            {
                p = 8;
                fn = (byte)data.Length;
                SettingExec638(p, fn, data);
            }
            else
            { MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
        }

        /// <summary>
        /// Sends the two combo-box choices. WSL62H gets code 0x45, function 4, with comboBox19's
        /// index plus 1 and comboBox20's index. WSL638 uses comboBox19's index itself as the
        /// function and sends comboBox20's index as the data.
        /// </summary>
        private void button46_Click(object sender, System.EventArgs e)    // Print option
        {
            byte p, fn;
            byte[] data = new byte[2];
            byte[] data638 = new byte[1];
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if ((ModelDef.SelWSL62H != true) && (ModelDef.SelWSL638 != true))
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }


            if (ModelDef.SelWSL62H)
            {
                p = 0x45;
                fn = 4;
                // The first item of comboBox19, index 0, is sent as 1.
                data[0] = (byte)(1 + (byte)comboBox19.SelectedIndex);
                data[1] = (byte)comboBox20.SelectedIndex;
                SettingExec62H(p, fn, data);
            }
            else if (ModelDef.SelWSL638)
            {
                p = 8;
                fn = (byte)(comboBox19.SelectedIndex);
                data638[0] = (byte)comboBox20.SelectedIndex;
                SettingExec638(p, fn, data638);
            }
            else
            { MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }


        }

        /// <summary>
        /// WSL62H uses SettingExec62H with code 0x45 and function 10. WSL638 gets a direct frame
        /// with the same 0x1B 'Y' 1 / 0x1B 'x' 'a' prefix as the firmware header, function 17 and
        /// the selected index.
        /// </summary>
        private void button47_Click(object sender, System.EventArgs e)    // Bluetooth operation mode
        {
            byte p, fn;
            byte[] data = new byte[1];
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if ((ModelDef.SelWSL62H != true) && (ModelDef.SelWSL638 != true))
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }

            if (ModelDef.SelWSL62H)
            {
                p = 0x45;
                fn = 10;
                data[0] = (byte)comboBox21.SelectedIndex;
                SettingExec62H(p, fn, data);
            }
            else if (ModelDef.SelWSL638)
            {
                int i = 0;

                bytTfrData[i++] = 0x1B;
                bytTfrData[i++] = (Byte)Convert.ToChar("Y");
                bytTfrData[i++] = 1;
                bytTfrData[i++] = 0x1B;
                bytTfrData[i++] = (Byte)Convert.ToChar("x");
                bytTfrData[i++] = (Byte)Convert.ToChar("a");
                bytTfrData[i++] = (17);
                // The read in button54_Click sends this same frame with bit 0x80 added to this
                // byte.
                bytTfrData[i++] = (byte)(comboBox21.SelectedIndex);

                TransferData(i, true);
            }
            else
            { MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }


        }

        /// <summary>
        /// Sends textBox14's text: code 0x45 with function 2 on WSL62H, or code 9 with the length
        /// as function on WSL638. Characters are cast to bytes as in button49_Click.
        /// </summary>
        private void button48_Click(object sender, System.EventArgs e)    // Device name
        {
            byte p, fn;
            string StrName = textBox14.Text;
            Byte[] data = new byte[StrName.Length];
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if ((ModelDef.SelWSL62H != true) && (ModelDef.SelWSL638 != true))
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }

            if (StrName == ("")) { MessageBox.Show("The setting value is blank.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            for (int i = 0; i < StrName.Length; i++)
            {
                data[i] = (byte)Convert.ToChar(StrName.Substring(i, 1));
            }

            if (ModelDef.SelWSL62H)
            {
                p = 0x45;
                fn = 2;
                SettingExec62H(p, fn, data);
            }
            else if (ModelDef.SelWSL638)
            {
                p = 9;
                fn = (byte)data.Length;
                SettingExec638(p, fn, data);
            }
            else
            { MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
        }

        /// <summary>
        /// Sends 0x1D '(' 'A' 3 and the value of numericUpDown13 to a WSL638.
        /// </summary>
        private void button50_Click(object sender, System.EventArgs e)    // Printer Position Adjustment
        {
            int i = 0;
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if ((ModelDef.SelWSL638 != true))
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }

            bytTfrData[i++] = 0x1D;
            bytTfrData[i++] = (Byte)Convert.ToChar("(");
            bytTfrData[i++] = (Byte)Convert.ToChar("A");
            bytTfrData[i++] = 3;
            bytTfrData[i++] = (byte)numericUpDown13.Value;


            TransferData(i, true);
        }

        /// <summary>
        /// Sends the print position to a WSL62H with code 0x46 and function 2, as two bytes.
        /// </summary>
        private void button55_Click(object sender, System.EventArgs e)    // Print Position
        {
            byte p, fn;
            byte[] data = new byte[2];
            textBox17.Text = "";

            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }


            p = 0x46;
            fn = 2;
            // Low byte first. For example, 300 is sent as 44 and 1. button56_Click joins the two
            // bytes back together the same way.
            data[0] = (byte)((decimal.ToInt32(numericUpDown14.Value) % 256));    // Print Position 0 - 255 
            data[1] = (byte)(decimal.ToInt32(numericUpDown14.Value) / 256);
            SettingExec62H(p, fn, data);
        }

        /// <summary>
        /// Sends comboBox16's index to a WSL62H with code 0x48 and function 2. button58_Click reads
        /// it back with code 0x49 and function 2.
        /// </summary>
        private void button57_Click(object sender, System.EventArgs e)    // Paper mode
        {
            byte p, fn;
            byte[] data = new byte[1];
            textBox17.Text = "";

            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }


            p = 0x48;
            fn = 2;
            data[0] = (byte)(comboBox16.SelectedIndex);
            SettingExec62H(p, fn, data);
        }



        /// <summary>
        /// Sends comboBox17's index to a WSL62H with code 0x48 and function 6. button60_Click reads
        /// it back with code 0x49 and function 6.
        /// </summary>
        private void button59_Click(object sender, System.EventArgs e)    // Paper Type
        {
            byte p, fn;
            byte[] data = new byte[1];
            textBox17.Text = "";

            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }


            p = 0x48;
            fn = 6;
            data[0] = (byte)(comboBox17.SelectedIndex);
            SettingExec62H(p, fn, data);
        }

        /// <summary>
        /// Writes two values with code 0x48, function 7 and then function 8. Index 0 sends 0 and 0,
        /// and any other index sends 187 and 197.
        /// </summary>
        private void button61_Click(object sender, System.EventArgs e)    // Charge
        {
            byte p, fn;
            byte[] data = new byte[1];
            textBox17.Text = "";

            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckError() != true) { return; }

            byte v1, v2;
            // button62_Click reports "Disable" only when both values read back as 0, which matches
            // the index-0 choice here.
            if (comboBox15.SelectedIndex == 0)  { v1 = 0; v2 = 0; }
            else { v1 = 187; v2 = 197; }

            p = 0x48;
            fn = 7;
            data[0] = v1;
            SettingExec62H(p, fn, data);

            p = 0x48;
            fn = 8;
            data[0] = v2;
            SettingExec62H(p, fn, data);
        }

        /// <summary>
        /// Reads code 0x45, function 0x84 from a WSL62H and shows reply bytes 2 to the end as
        /// decimal numbers separated by spaces.
        /// </summary>
        private void button51_Click(object sender, System.EventArgs e)    // Read
        {
            textBox17.Text = "";

            if (CheckPort() != true) { return; }


            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int i;


            // In SettingRead, sp goes into the two-byte field as 2 and 0, p becomes the function
            // byte, fn the last byte, and leng the expected reply length.
            byte sp = 2, p = 0x45, fn = 0x84, leng = 4;

            if (SettingRead(sp, p, fn, leng) == true)
            {
                String RetStr = "Security mode : ";
                for (i = 2; i <= iRecCount - 1; i++)
                { RetStr = RetStr + Convert.ToString(bytRcvData[i]) + " "; }
                textBox17.Text = RetStr;
            }

        }

        /// <summary>
        /// Reads code 0x45, function 0x85, expecting 6 bytes. It shows bytes 1 to iRecCount-2 as
        /// characters, so the first and last bytes are left out. For example, 6 bytes received show
        /// bytes 1 to 4.
        /// </summary>
        private void button52_Click(object sender, System.EventArgs e)    // Product Name     Read
        {
            textBox17.Text = "";

            if (CheckPort() != true) { return; }


            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int i;

            byte sp = 2, p = 0x45, fn = 0x85, leng = 6;


            if (SettingRead(sp, p, fn, leng) == true)
            {
                String RetStr = "PIN Code : ";
                for (i = 1; i <= iRecCount - 2; i++)
                {
                    RetStr = RetStr + ((char)bytRcvData[i]).ToString();
                }
                textBox17.Text = RetStr;
            }
        }

        /// <summary>
        /// Reads code 0x45, function 0x82 and shows the bytes between the first and the last
        /// received byte as text.
        /// </summary>
        private void button53_Click(object sender, System.EventArgs e)    // Device name Read
        {
            textBox17.Text = "";

            if (CheckPort() != true) { return; }


            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int i;

            byte sp = 2, p = 0x45, fn = 0x82, leng = 4;

            if (SettingRead(sp, p, fn, leng) == true)
            {
                String RetStr = "Device Name : ";
                for (i = 1; i <= iRecCount - 2; i++)
                {
                    RetStr = RetStr + ((char)bytRcvData[i]).ToString();
                }
                textBox17.Text = RetStr;
            }

        }

        /// <summary>
        /// WSL62H reads code 0x45, function 0x8A through SettingRead. WSL638 sends the
        /// button47_Click frame with bit 0x80 set and waits for 6 bytes. Both show bytes 2 onward
        /// as numbers.
        /// </summary>
        private void button54_Click(object sender, System.EventArgs e)    // USB/Bluetooth operation mode
        {
            textBox17.Text = "";

            if (CheckPort() != true) { return; }


            if (ModelDef.SelWSL62H)
            {
                int i;

                byte sp = 2, p = 0x45, fn = 0x8A, leng = 3;

                if (SettingRead(sp, p, fn, leng) == true)
                {
                    String RetStr = "automatic connection : ";
                    for (i = 2; i <= iRecCount - 1; i++)
                    { RetStr = RetStr + Convert.ToString(bytRcvData[i]) + " "; }
                    textBox17.Text = RetStr;
                }
            }
            else if (ModelDef.SelWSL638)
            {

                if (CheckError() != true) { return; }
                int i = 0;

                bytTfrData[i++] = 0x1B;
                bytTfrData[i++] = (Byte)Convert.ToChar("Y");
                bytTfrData[i++] = 1;
                bytTfrData[i++] = 0x1B;
                bytTfrData[i++] = (Byte)Convert.ToChar("x");
                bytTfrData[i++] = (Byte)Convert.ToChar("a");
                bytTfrData[i++] = (17);
                // For example, index 1 is sent as 129.
                bytTfrData[i++] = (byte)(128 | comboBox21.SelectedIndex);

                TransferData(i, true);

                // A failed wait leaves textBox17 empty.
                if (ReceiveWait(6) != true)
                { return; }
                else
                {
                    string RetStr = "automatic connection : ";
                    for (i = 2; i < iRecCount; i++)
                    { RetStr = RetStr + Convert.ToString(bytRcvData[i]) + " "; }
                    textBox17.Text = RetStr;
                }
            }
            else
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


        }

        /// <summary>
        /// Reads code 0x46, function 0x82 and rebuilds the position from two bytes, low byte first.
        /// For example, 44 and 1 give 300.
        /// </summary>
        private void button56_Click(object sender, System.EventArgs e)    // Print Position
        {
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            byte sp = 2, p = 0x46, fn = 0x82, leng = 4;

            if (SettingRead(sp, p, fn, leng) == true)
            {
                String RetStr = "Print starting position : ";
                RetStr = RetStr + Convert.ToString(bytRcvData[2] + bytRcvData[3] * 256) + "dot";
                textBox17.Text = RetStr;
            }
        }

        /// <summary>
        /// Reads code 0x49, function 0x02 and shows reply byte 2 as a number. This is the value
        /// button57_Click writes.
        /// </summary>
        private void button58_Click(object sender, System.EventArgs e)    // Paper mode
        {
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            byte sp = 2, p = 0x49, fn = 0x02, leng = 3;


            if (SettingRead(sp, p, fn, leng) == true)
            {
                String RetStr = "Default paper mode : ";
                RetStr = RetStr + Convert.ToString(bytRcvData[2]) + " ";

                textBox17.Text = RetStr;
            }

        }

        /// <summary>
        /// Reads code 0x49, function 0x06 and shows reply byte 2, the value button60's pair
        /// button59_Click writes.
        /// </summary>
        private void button60_Click(object sender, System.EventArgs e)    // Paper Type  Read
        {
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            byte sp = 2, p = 0x49, fn = 0x06, leng = 3;

            if (SettingRead(sp, p, fn, leng) == true)
            {
                String RetStr = "Default paper type : ";
                RetStr = RetStr + Convert.ToString(bytRcvData[2]) + " ";

                textBox17.Text = RetStr;
            }

        }

        /// <summary>
        /// Reads functions 0x07 and 0x08, the pair button61_Click writes. A failed first read stops
        /// here. Otherwise byte 2 of each reply is taken as the start and stop voltages.
        /// </summary>
        private void button62_Click(object sender, System.EventArgs e)    // Charge  Read
        {
            textBox17.Text = "";

            if (CheckPort() != true) { return; }

            if (ModelDef.SelWSL62H != true)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            byte sp = 2, p = 0x49, fn = 0x07, leng = 3;
            bool readok1 = SettingRead(sp, p, fn, leng);
            if (readok1 != true) { return; }
            byte v1 = bytRcvData[2];

            sp = 2; p = 0x49; fn = 0x08; leng = 3;
            bool readok2 = SettingRead(sp, p, fn, leng);
            byte v2 = bytRcvData[2];

            if ((readok1 == true) && (readok2 == true))
            {
                String RetStr = "Charge while Power ON setting : ";
                // Both values 0 show "Disable", and any other combination shows "Enable".
                if ((v1 == 0) && (v2 == 0)) { RetStr = RetStr + "Disable" + "\r\n"; }
                else { RetStr = RetStr + "Enable" + "\r\n"; }
                RetStr = RetStr + "\r\n";

                RetStr = RetStr + "Charge start voltage : ";
                RetStr = RetStr + Convert.ToString(v1) + " " + "\r\n";

                RetStr = RetStr + "Charge stop voltage : ";
                RetStr = RetStr + Convert.ToString(v2) + " " + "\r\n";
                textBox17.Text = RetStr;
            }

        }

        /// <summary>
        /// Sends 0x1D '(' 'E', the first argument as two bytes low first, then fn and a, and waits
        /// for RcvDataLeng bytes. It succeeds when at least one byte was received.
        /// </summary>
        private bool SettingRead(byte p, byte fn, byte a, int RcvDataLeng)
        {
            int i = 0;

            if (CheckError() != true) { return false; }

            iRecCount = 0;
            bytTfrData[i++] = 0x1D;
            bytTfrData[i++] = (Byte)Convert.ToChar("(");
            bytTfrData[i++] = (Byte)Convert.ToChar("E");
            bytTfrData[i++] = (byte)(p % 256);
            // p is a byte, so this high byte is always 0.
            bytTfrData[i++] = (byte)(p / 256);
            bytTfrData[i++] = fn;
            bytTfrData[i++] = a;

            TransferData(i, true);
            // ReceiveWait's result is not used. Only iRecCount decides the return value, so a
            // reply shorter than RcvDataLeng still counts as success.
            ReceiveWait(RcvDataLeng);
            if (iRecCount == 0) { return false; }

            return true;
        }
    }
}
