/*
 * Connects the form to a printer and sends it byte jobs. ComboBox1 picks the target: a COM port
 * name, an installed Windows printer, or FILE. CheckPort validates that choice, and TransferData
 * routes bytTfrData to the open serial port, the output file, or a RAW spooler job. Builder
 * methods write into bytTfrData at an index and return the next free index, so Button3 chains
 * PRNPRE, content, then PRNOPTION before one TransferData call. USB queries go through
 * GetVendorReq, which marshals structs to the vendor library and leaves the reply in bytRcvData
 * and iRecCount.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace WindowsFormsApplication3
{
    public partial class Form1 : Form
    {
        #region DLL_IMPORT
        /// <summary>
        /// Marshalled as ANSI strings to match the A entry points below; TransferData fills only
        /// the name and the RAW datatype, leaving pOutputFile null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DOC_INFO_1
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In] DOC_INFO_1 di);

        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// Takes an unmanaged pointer, so TransferData copies the managed buffer into task memory
        /// first.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);
        #endregion

        /// <summary>
        /// Send buffer. The largest job is button34: up to 1920 rows of 255 bytes plus its
        /// header and trailer.
        /// </summary>
        private Byte[] bytTfrData = new Byte[0x80000];
        /// <summary>
        /// Holds the last vendor reply; GetVendorReq writes it only on success, and iRecCount gives
        /// how many bytes are valid.
        /// </summary>
        private Byte[] bytRcvData = new Byte[1024];
        private Int32 iRecCount = 0;
        private Model_Definition ModelDef;
        /// <summary>
        /// Reply timeout in milliseconds.
        /// </summary>
        private Int32 maxTimeOut = 3000;
        private bool fTransferExit = false;
        private bool blWait = false;
        private bool IsOpenRs = false;
        private string sFileName = Path.Combine(Application.StartupPath, "WindowsFormsApplication3.ini");
        /// <summary>
        /// With FILE chosen, every send is appended to this file beside the INI file.
        /// </summary>
        private string sOutFileName = Path.Combine(Application.StartupPath, "PrinterOutput.bin");
        /// <summary>
        /// Pixels per dot in DC_VIEW.
        /// </summary>
        private Int32 b_size = 10;
        /// <summary>
        /// Glyph being edited; 72 bytes hold the largest size, 24 x 24.
        /// </summary>
        private Byte[] DC_FONT_DATA = new Byte[72];

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // This order fixes the list layout: COM ports first, then printers, then FILE last.
            // With no ports or printers, index 0 is FILE.
            ComboBox1.Items.AddRange(SerialPort.GetPortNames());
            foreach (string sPrinter in PrinterSettings.InstalledPrinters)
            {
                ComboBox1.Items.Add(sPrinter);
            }
            ComboBox1.Items.Add("FILE");
            ComboBox1.SelectedIndex = 0;
            ComboBox2.SelectedIndex = 1;
            ComboBox3.SelectedIndex = 0;
            ComboBox4.SelectedIndex = 0;

            IniSetting();
            IniRead();

            AllClear();
            DC_BitDraw();
            Text_View();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are written before the port is closed.
            IniWrite();
            if (serialPort1.IsOpen)
                PortClose();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            PortCtrl();
        }

        /// <summary>
        /// Test print: the character page of ChrDat, then the test band of ImagePrint.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            // Running write index into bytTfrData; each builder appends at it and returns the
            // position after its last byte, so the final i is the job length.
            int i = 0;
            // The checks run before the buttons are disabled, so an early return leaves them
            // enabled.
            if (!CheckPort())
                return;
            if (!CheckError())
                return;
            // TransferData runs synchronously here, so these three buttons stay disabled for the
            // whole send.
            Button3.Enabled = false;
            button31.Enabled = false;
            button34.Enabled = false;
            i = PRNPRE(bytTfrData, i);
            i = ChrDat(bytTfrData, i, 20);
            i = ImagePrint(bytTfrData, i);
            i = PRNOPTION(bytTfrData, i);
            TransferData(i, true);
            Button3.Enabled = true;
            button31.Enabled = true;
            button34.Enabled = true;
        }

        /// <summary>
        /// Cancel: the transfer loops stop after the chunk being sent.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            fTransferExit = true;
        }

        /// <summary>
        /// FILE is always ready, a COM port must be open, and any other name is a USB printer that
        /// the vendor library must find.
        /// </summary>
        private bool CheckPort()
        {
            // FILE matches in any letter case, but the COM test is a case-sensitive prefix check;
            // every other name is treated as a USB printer.
            if (ComboBox1.Text.ToUpper() == "FILE")
            {
                return true;
            }
            if (ComboBox1.Text.StartsWith("COM"))
            {
                if (!serialPort1.IsOpen)
                {
                    MessageBox.Show("The port is not open.", "Port error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            uint uRet;
            // An 8-byte IntPtr means a 64-bit process, which can load only the x64 DLL; X86 is
            // used otherwise.
            if (IntPtr.Size == 8)
                uRet = X64.FclTP_Search_USB();
            else
                uRet = X86.FclTP_Search_USB();
            // Any non-zero status counts as not found.
            if (uRet != (uint)DLOAD_STATUS.DLSTATUS_SUCCESS)
            {
                MessageBox.Show("The USB printer was not found.", "Port error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the first length bytes of bytTfrData: to the open serial port, to the output file
        /// for FILE, otherwise as a RAW job through the spooler to the printer in ComboBox1.
        /// </summary>
        private void TransferData(int length, bool show)
        {
            // Logging happens before the write, so the log shows the bytes even if sending throws.
            if (show)
            {
                SetText("[SendData] " + StrCng(bytTfrData, length));
            }
            // An open serial port wins over the ComboBox1 text: with a port open, data goes there
            // even when FILE or a printer is selected.
            if (serialPort1.IsOpen)
            {
                serialPort1.Write(bytTfrData, 0, length);
            }
            else if (ComboBox1.Text.ToUpper() == "FILE")
            {
                // Append creates the file if it is missing and adds each job after the previous
                // ones.
                using (FileStream fs = new FileStream(sOutFileName, FileMode.Append))
                {
                    fs.Write(bytTfrData, 0, length);
                }
            }
            else
            {
                IntPtr hPrinter;
                DOC_INFO_1 di = new DOC_INFO_1();
                di.pDocName = "Printer setting";
                di.pDataType = "RAW";
                // Each End or Close call sits inside the success branch of its Start or Open, so
                // only steps that began are closed; a failed step ends the job silently.
                if (OpenPrinter(ComboBox1.Text, out hPrinter, IntPtr.Zero))
                {
                    if (StartDocPrinter(hPrinter, 1, di))
                    {
                        if (StartPagePrinter(hPrinter))
                        {
                            Int32 dwWritten;
                            // The unmanaged copy is freed right after WritePrinter returns.
                            IntPtr pBytes = Marshal.AllocCoTaskMem(length);
                            Marshal.Copy(bytTfrData, 0, pBytes, length);
                            WritePrinter(hPrinter, pBytes, length, out dwWritten);
                            Marshal.FreeCoTaskMem(pBytes);
                            EndPagePrinter(hPrinter);
                        }
                        EndDocPrinter(hPrinter);
                    }
                    ClosePrinter(hPrinter);
                }
            }
        }

        /// <summary>
        /// Issues a vendor request over USB. On success the reply is in bytRcvData and its length
        /// in iRecCount.
        /// </summary>
        private bool GetVendorReq(byte request, int value, int length, bool show)
        {
            VENDOR_COMMAND vCmd = new VENDOR_COMMAND();
            RECEIVE_DATA rData = new RECEIVE_DATA();
            uint uRet;

            // unitLength carries each struct's marshalled size: 10 bytes for VENDOR_COMMAND and
            // 264 for RECEIVE_DATA.
            vCmd.unitLength = (UInt16)Marshal.SizeOf(typeof(VENDOR_COMMAND));
            vCmd.ucRequest = request;
            // Each 16-bit field is split into high and low bytes: value 300 gives ucwValueH 1 and
            // ucwValueL 44, and length 256 gives 1 and 0; the index is set to zero.
            vCmd.ucwValueH = (Byte)(value / 256);
            vCmd.ucwValueL = (Byte)(value % 256);
            vCmd.ucwIndexH = 0;
            vCmd.ucwIndexL = 0;
            vCmd.ucwLengthH = (Byte)(length / 256);
            vCmd.ucwLengthL = (Byte)(length % 256);
            rData.unitLength = (UInt16)Marshal.SizeOf(typeof(RECEIVE_DATA));
            // The array is created at ARRAY_SIZE because the ByValArray field marshals a fixed 256
            // bytes.
            rData.ucData = new Byte[Constants.ARRAY_SIZE];

            // Both structs go to unmanaged buffers, and the reply is read back before the buffers
            // are freed.
            IntPtr pCmd = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VENDOR_COMMAND)));
            IntPtr pRcv = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RECEIVE_DATA)));
            Marshal.StructureToPtr(vCmd, pCmd, false);
            Marshal.StructureToPtr(rData, pRcv, false);
            if (IntPtr.Size == 8)
                uRet = X64.FclTP_GetVendorCommand(pCmd, pRcv);
            else
                uRet = X86.FclTP_GetVendorCommand(pCmd, pRcv);
            rData = (RECEIVE_DATA)Marshal.PtrToStructure(pRcv, typeof(RECEIVE_DATA));
            Marshal.FreeHGlobal(pCmd);
            Marshal.FreeHGlobal(pRcv);

            // Fails on a non-zero status or a zero valid flag, leaving bytRcvData and iRecCount as
            // they were.
            if (uRet != (uint)DLOAD_STATUS.DLSTATUS_SUCCESS || rData.bDataValid == 0)
            {
                return false;
            }
            // ulDataLength from the library is the copy count.
            Array.Copy(rData.ucData, bytRcvData, (int)rData.ulDataLength);
            iRecCount = (int)rData.ulDataLength;
            if (show)
            {
                SetText("[ReceiveData] " + StrCng(bytRcvData, iRecCount));
            }
            return true;
        }

        /// <summary>
        /// Cast to uint so that the difference of two readings stays right after TickCount wraps to
        /// negative values.
        /// </summary>
        private uint GetTime()
        {
            return (uint)Environment.TickCount;
        }

        /// <summary>
        /// The bytes as hex for the log, e.g. "1D 28 45".
        /// </summary>
        private string StrCng(byte[] bData, int length)
        {
            return BitConverter.ToString(bData, 0, length).Replace("-", " ");
        }

        private void SetText(string sLine)
        {
            textBox1.AppendText(sLine + "\r\n");
        }

        /// <summary>
        /// Builds the port from the combo texts: ComboBox2 must hold a number, and ComboBox3 and
        /// ComboBox4 must hold Parity and Handshake names such as None, or parsing throws; Open
        /// throws if the port cannot be opened.
        /// </summary>
        private bool PortOpen()
        {
            serialPort1.PortName = ComboBox1.Text;
            serialPort1.BaudRate = Convert.ToInt32(ComboBox2.Text);
            serialPort1.Parity = (Parity)Enum.Parse(typeof(Parity), ComboBox3.Text);
            serialPort1.Handshake = (Handshake)Enum.Parse(typeof(Handshake), ComboBox4.Text);
            serialPort1.Open();
            return serialPort1.IsOpen;
        }

        private void PortClose()
        {
            serialPort1.Close();
        }

        /// <summary>
        /// Put before each print job: ESC @ initializes the printer.
        /// </summary>
        private int PRNPRE(byte[] bData, int iPnt)
        {
            return PRNBINARY(bData, iPnt, "1B40");
        }

        /// <summary>
        /// Put after each print job: GS V 66 0 feeds the paper to the cutter and cuts.
        /// </summary>
        private int PRNOPTION(byte[] bData, int iPnt)
        {
            return PRNBINARY(bData, iPnt, "1D564200");
        }

        private delegate void Delegate_RcvDataToTextBox(string data);
    }
}
