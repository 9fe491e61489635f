/*
 * Checks and downloads firmware, and edits download characters for a printer. CheckFirmwareData
 * parses S-record text into a 0x60000-byte image that starts at address 0x08000000, checks every
 * record's checksum, and GetVerString then pulls the model and version strings out of that image.
 * The firmware button compares those strings with what GetPrnModel and GetPrnVersion read from the
 * printer, and ExecDload streams the raw file and checks the versions again afterwards. The
 * character editor keeps one bit pattern in DC_FONT_DATA whose layout comes from FontChk; clicks,
 * file loads and clears change it, and DC_BitDraw and Text_View redraw it. Every printer command
 * is staged in the shared bytTfrData buffer before TransferData, and replies are read from
 * bytRcvData and iRecCount.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace WindowsFormsApplication3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Walks the file one byte at a time through a state machine, assembling hex digit pairs
        /// into bytes and adding each one to a running checksum. Data bytes go into the image only
        /// when the record's start address falls inside the window, so records outside it are still
        /// checked but dropped. Example: an S1 record with count 0x13 leaves 0x13*2-4-2 = 32 data
        /// digits, which is 16 bytes.
        /// </summary>
        private DLOAD_STATUS CheckFirmwareData(byte[] pbFirmData, out VersionInfo VerInf)
        {
            // The state is reset only by the checksum state and by the 'S' mark, so it carries
            // over from one record to the next.
            MOTOROLA_S_STATUS iSeqStatus = MOTOROLA_S_STATUS.WAIT_STARTMARK;
            bool bTerminationRecord = false;
            // Set for S0 and S5 records, which skip the address state: with iStaByte1 at 0, their
            // address digits fall inside dwOneDataLen and are read as data.
            bool bAdrsWord = false;
            bool bDataResult = true;
            uint iRecIndex;
            char bcRecWord;
            // Sum of the count, address and data bytes of one record, wrapping at 256; it is
            // complemented once the data ends.
            byte bytCalChkSum = 0;
            byte bytRecChkSum = 0;
            byte bTempData = 0;
            // Address being assembled for the current record; it is cleared at each 'S' because
            // the address bytes are added into it.
            UInt32 iLsByte = 0;
            // Countdowns of hex digits still to read: iStaByte1 for the address, iStaByte2 for the
            // count and iStaByte3 for the checksum. Each record type reloads them.
            int iStaByte1 = 0;
            int iStaByte2 = 2;
            int iStaByte3 = 2;
            // Hex digits of data left in the current record, not bytes; its parity tells a high
            // nibble from a low one.
            UInt32 dwOneDataLen = 0;
            // Starts filled with 0xFF, so any address that no record writes reads as 0xFF, and
            // GetVerString sees that too.
            byte[] bytBinData = Enumerable.Repeat((byte)0xff, 0x060000).ToArray();
            // Offset into bytBinData of the next data byte, derived as record address minus
            // StartAddress.
            UInt32 ulSetPtr = 0;
            bool fSetWrite = false;
            // The window [StartAddress, EndAddress) is exactly 0x60000 bytes, the size of
            // bytBinData.
            UInt32 StartAddress = 0x08000000;
            UInt32 EndAddress = 0x08060000;
            // Filled with empty strings first because an out parameter must be assigned on every
            // path, including the early failure returns.
            VerInf.sInfModel = ""; VerInf.sInfBVer = ""; VerInf.sInfMVer = "";

            // Parser state: WAIT_STARTMARK waits for 'S', then come the record type, the byte
            // count, the address, the data and the checksum. Any other byte while waiting for 'S'
            // is skipped, so line breaks between records are ignored.
            for (iRecIndex = 0; iRecIndex < pbFirmData.Length; iRecIndex++)
            {
                bcRecWord = (char)pbFirmData[iRecIndex];
                switch (iSeqStatus)
                {
                    case MOTOROLA_S_STATUS.WAIT_STARTMARK: // "S", 1Code
                        if (bcRecWord == 'S')
                        { iSeqStatus = MOTOROLA_S_STATUS.WAIT_RECORDTYPE; iLsByte = 0; }
                        break;
                    case MOTOROLA_S_STATUS.WAIT_RECORDTYPE:
                        //1文字目が"S","0","5"の場合、アドレスは2Byte
                        //各Byte数を判定
                        switch (bcRecWord)
                        {
                            // S0 and S5 carry no address for this parser, so iStaByte1 is 0 and
                            // the count formula subtracts only the checksum digits.
                            case '0': case '5': iSeqStatus = MOTOROLA_S_STATUS.WAIT_CODENUM; bAdrsWord = true;
                                bytCalChkSum = 0; iStaByte1 = 0; iStaByte2 = 2; iStaByte3 = 2; break;
                            // S1, S2 and S3 carry 4, 6 or 8 address digits, which is the value
                            // given to iStaByte1 and later taken off the digit count.
                            case '1': iSeqStatus = MOTOROLA_S_STATUS.WAIT_CODENUM; bAdrsWord = false;
                                bytCalChkSum = 0; iStaByte1 = 4; iStaByte2 = 2; iStaByte3 = 2; break;
                            case '2': iSeqStatus = MOTOROLA_S_STATUS.WAIT_CODENUM; bAdrsWord = false;
                                bytCalChkSum = 0; iStaByte1 = 6; iStaByte2 = 2; iStaByte3 = 2; break;
                            case '3': iSeqStatus = MOTOROLA_S_STATUS.WAIT_CODENUM; bAdrsWord = false;
                                bytCalChkSum = 0; iStaByte1 = 8; iStaByte2 = 2; iStaByte3 = 2; break;
                            // S7/S8/S9 are termination records; seeing one sets bTerminationRecord,
                            // and without it the whole file is rejected with 5 even if every
                            // checksum matched.
                            case '7': bAdrsWord = false; bTerminationRecord = true;
                                iSeqStatus = MOTOROLA_S_STATUS.WAIT_CODENUM; bytCalChkSum = 0; iStaByte1 = 8; iStaByte2 = 0; iStaByte3 = 2; break;
                            // For these records iStaByte2 is 0, so WAIT_CODENUM first decrements
                            // to -1 and reads nothing; the count byte is never parsed and
                            // dwOneDataLen keeps the previous record's value.
                            case '8': bAdrsWord = false; bTerminationRecord = true;
                                iSeqStatus = MOTOROLA_S_STATUS.WAIT_CODENUM; bytCalChkSum = 0; iStaByte1 = 6; iStaByte2 = 0; iStaByte3 = 2; break;
                            case '9': bAdrsWord = false; bTerminationRecord = true;
                                iSeqStatus = MOTOROLA_S_STATUS.WAIT_CODENUM; bytCalChkSum = 0; iStaByte1 = 4; iStaByte2 = 0; iStaByte3 = 2; break;
                            // An unknown record type fails the whole file; the loop stops at the
                            // next check of bDataResult.
                            default://それ以外なら
                                bAdrsWord = false; bDataResult = false;
                                break;
                        }
                        break;
                    case MOTOROLA_S_STATUS.WAIT_CODENUM://バイト数の取得
                        // Counts down from 2: at 1 the digit is the high nibble, at 0 the low
                        // nibble finishes the count byte. For termination records it starts at 0
                        // and keeps going below zero, so the parser stays in this state for the
                        // rest of the file.
                        iStaByte2--;
                        if (iStaByte2 == 1)
                        {
                            bTempData = (byte)(ChangeASCIItoHEX(bcRecWord) * 16);
                        }
                        else if (iStaByte2 == 0)
                        {
                            bTempData += ChangeASCIItoHEX(bcRecWord);
                            bytCalChkSum += bTempData;
                            // Converts the byte count into data digits by doubling it and removing
                            // the address and checksum digits. Example: an S3 count of 0x15 gives
                            // 42-8-2 = 32 digits.
                            dwOneDataLen = bTempData * 2U - (UInt32)iStaByte1 - 2U;
                            // Records with no address field to parse go straight to data; every
                            // other record reads its address first.
                            if (bTerminationRecord || bAdrsWord)
                            { iSeqStatus = MOTOROLA_S_STATUS.WAIT_DATA; }//アドレス無の場合
                            else
                            { iSeqStatus = MOTOROLA_S_STATUS.WAIT_LOADADDRESS; }
                        }
                        break;
                    case MOTOROLA_S_STATUS.WAIT_LOADADDRESS://１番目のアドレスの終了．後の2つは飛ばす
                        // Counts the address digits down: odd values hold a high nibble, and even
                        // values finish a byte whose shift is iStaByte1*4 bits.
                        iStaByte1--;//アドレス 55-4,43-8

                        // Example S3 address "08001000": at 6 it adds 0x08<<24, at 4 adds
                        // 0x00<<16, at 2 adds 0x10<<8, and at 0 adds 0x00. That gives 0x08001000,
                        // so ulSetPtr is 0x1000 and the record is written.
                        switch (iStaByte1)
                        {
                            case 1:
                            case 3:
                            case 5:
                            case 7:
                                bTempData = (byte)(ChangeASCIItoHEX(bcRecWord) * 16);
                                break;
                            case 0:
                                iSeqStatus = MOTOROLA_S_STATUS.WAIT_DATA;
                                bTempData += ChangeASCIItoHEX(bcRecWord);
                                //１バイトのデータ
                                bytCalChkSum += bTempData;
                                iLsByte += bTempData;
                                // Computed before the range test; for an address below
                                // StartAddress the unsigned subtraction wraps, but fSetWrite is
                                // then false and the pointer goes unused.
                                ulSetPtr = iLsByte - StartAddress;
                                // Only the record's first address is tested; the data that follows
                                // is stored from ulSetPtr onward, one byte per digit pair.
                                if ((iLsByte >= StartAddress) && (iLsByte < EndAddress))
                                { fSetWrite = true; }
                                else
                                { fSetWrite = false; }
                                break;
                            case 2:
                            case 4:
                            case 6:
                                bTempData += ChangeASCIItoHEX(bcRecWord);
                                //１バイトのデータ
                                bytCalChkSum += bTempData;
                                iLsByte += ((uint)bTempData << (iStaByte1 * 4));
                                break;
                        }
                        break;
                    case MOTOROLA_S_STATUS.WAIT_DATA://S2,S8以外、最初のバインド以外の場合
                        // dwOneDataLen always starts even, so an even remaining count marks the
                        // first digit of a pair. Example: at 32 the digit is a high nibble, and at
                        // 31 the byte is complete.
                        if ((dwOneDataLen % 2) == 0)
                        {
                            bTempData = (byte)(ChangeASCIItoHEX(bcRecWord) * 16);
                        }
                        else
                        {
                            bTempData += ChangeASCIItoHEX(bcRecWord);
                            //１バイトのデータ
                            bytCalChkSum += bTempData;
                            if (fSetWrite)
                            { bytBinData[ulSetPtr++] = bTempData; }
                        }
                        // When the last data digit is read, the complemented sum is ready for
                        // comparison. Example: a sum whose low byte is 0xEC becomes 0x13, which
                        // must equal the record's last two digits.
                        dwOneDataLen--;
                        if (dwOneDataLen == 0)
                        {
                            bytCalChkSum = (byte)(~bytCalChkSum);
                            {
                                iSeqStatus = MOTOROLA_S_STATUS.WAIT_CHECKSUM; //sumへ進む
                            }
                        }
                        break;
                    case MOTOROLA_S_STATUS.WAIT_CHECKSUM:
                        // Reads the two checksum digits the same way as the count, high nibble
                        // first.
                        iStaByte3--;
                        if (iStaByte3 == 1)
                        { bytRecChkSum = (byte)(ChangeASCIItoHEX(bcRecWord) * 16); }
                        else
                        {
                            if (iStaByte3 == 0)
                            {
                                bytRecChkSum += ChangeASCIItoHEX(bcRecWord);
                                if (bytCalChkSum != bytRecChkSum) //計算値と記録値を比較
                                { bDataResult = false; }//不一致の場合。
                            }
                            // Back to WAIT_STARTMARK after the second checksum digit; a record
                            // with a wrong checksum ends parsing at once.
                            iSeqStatus = MOTOROLA_S_STATUS.WAIT_STARTMARK;
                        }
                        break;
                }
                if (!bDataResult)
                { break; }
            }
            // Returns DLSTATUS_INVALID_DATA for a bad record and for a file with no termination
            // record; DLSTATUS_SUCCESS only after the version strings are also extracted.
            if (!(bDataResult && bTerminationRecord))
            { return DLOAD_STATUS.DLSTATUS_INVALID_DATA; }

            string sVerRes;
            // Searches the whole image, the 0xFF filler included.
            sVerRes = GetVerString(bytBinData, bytBinData.Length);
            if (sVerRes == "")
            { return DLOAD_STATUS.DLSTATUS_INVALID_DATA; }//"ＣＲＣエラー"；

            // sVerRes is three 8-character fields: the text at the first pointer, the text at the
            // second pointer, and the text around the last '.'. The model is the first 5
            // characters, the boot version is 'B' plus 5 characters from offset 8, and the main
            // version is 'V' plus 5 characters from offset 16.
            string sInfModel = sVerRes.Substring(0, 5);
            string sInfBVer = "B" + sVerRes.Substring(8, 5);
            string sInfMVer = "V" + sVerRes.Substring(16, 5);
            VerInf.sInfModel = sInfModel;
            VerInf.sInfBVer = sInfBVer;
            VerInf.sInfMVer = sInfMVer;

            return DLOAD_STATUS.DLSTATUS_SUCCESS;
        }

        /// <summary>
        /// Builds a 24-character string: two 8-byte fields found through 4-byte little-endian
        /// pointers at image offsets 452 and 456, then 8 bytes starting one byte before the last
        /// '.' in the image. It returns an empty string only when the first pointer lies below
        /// 0x08000000.
        /// </summary>
        private string GetVerString(byte[] szFWData, int n)
        {
            string szVer = "";
            // Each buffer starts as eight '0' characters, so a field that is never copied still
            // adds eight characters and keeps the Substring offsets in CheckFirmwareData valid.
            char[] buf1 = new char[8] { '0', '0', '0', '0', '0', '0', '0', '0' };
            char[] buf2 = new char[8] { '0', '0', '0', '0', '0', '0', '0', '0' };
            char[] buf3 = new char[8] { '0', '0', '0', '0', '0', '0', '0', '0' };
            int ii;
            int iAdr;
            uint iSAdr = 0x08000000;

            iAdr = 0;
            // Loads the pointer most significant byte first, from offset 455 down to 452. Example:
            // bytes 00 10 00 08 at 452..455 give 0x08001000, which becomes image offset 0x1000.
            for (ii = 4; ii != 0; ii--)
            {
                iAdr = iAdr * 256 + szFWData[452 + ii - 1];
            }

            // The int is widened against the uint, so a pointer below 0x08000000 gives a negative
            // offset and is refused here instead of failing in Array.Copy.
            if ((iAdr - iSAdr) < 0)
            { return "";}
            Array.Copy(szFWData, (iAdr - iSAdr), buf1, 0, 8);
            szVer = new string(buf1);

            iAdr = 0;
            for (ii = 4; ii != 0; ii--)
            {
                iAdr = iAdr * 256 + szFWData[456 + ii - 1];
            }

            Array.Copy(szFWData, (iAdr - iSAdr), buf3, 0, 8);
            szVer += new string(buf3);

            // Scans backward from the last byte and stops at index 1, so the '.' closest to the
            // end wins. Example: "1.23" places the field at the '1'. With no '.', buf2 stays all
            // '0'.
            for (ii = n - 1; ii != 0; ii--)
            {
                if ('.' == szFWData[ii])
                {
                    Array.Copy(szFWData, ii - 1, buf2, 0, 8);
                    break;
                }
            }

            szVer += new string(buf2);

            return (szVer);
        }

        /// <summary>
        /// Maps one hex digit, in either case, to its value 0 to 15. Any other character gives 0
        /// without an error, so a bad digit shows up only as a checksum mismatch.
        /// </summary>
        private byte ChangeASCIItoHEX(char data)
        {
            byte iputdata;

            switch (data)
            {
                case '0':
                    iputdata = 0x0;
                    break;
                case '1':
                    iputdata = 0x1;
                    break;
                case '2':
                    iputdata = 0x2;
                    break;
                case '3':
                    iputdata = 0x3;
                    break;
                case '4':
                    iputdata = 0x4;
                    break;
                case '5':
                    iputdata = 0x5;
                    break;
                case '6':
                    iputdata = 0x6;
                    break;
                case '7':
                    iputdata = 0x7;
                    break;
                case '8':
                    iputdata = 0x8;
                    break;
                case '9':
                    iputdata = 0x9;
                    break;
                case 'A':
                case 'a':
                    iputdata = 0xa;
                    break;
                case 'B':
                case 'b':
                    iputdata = 0xb;
                    break;
                case 'C':
                case 'c':
                    iputdata = 0xc;
                    break;
                case 'D':
                case 'd':
                    iputdata = 0xd;
                    break;
                case 'E':
                case 'e':
                    iputdata = 0xe;
                    break;
                case 'F':
                case 'f':
                    iputdata = 0xf;
                    break;
                default:
                    iputdata = 0;
                    break;
            }
            return (iputdata);
        }

        /// <summary>
        /// Firmware update: parses the file, compares its model and boot version with the
        /// printer's, and downloads in mode 0 when the boot versions match, otherwise mode 1; mode
        /// 2 is tried when the first download does not report DLSTATUS_DLOAD_ERROR.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            DLOAD_STATUS RetVal;
            string szFName = textBox18.Text;
            if (!System.IO.File.Exists(szFName))
                return;
            if (!CheckPort())
                return;


            VersionInfo VerInfFw, VerInfPrn;
            // Passed to ExecDload, which multiplies it by 1000 and compares it with the difference
            // of two GetTime readings.
            int lTimeout = 10; // Timer A							

            // Firmware download is offered only on models where ModelDef.SelFMPNew is set.
            if (ModelDef.SelFMPNew == false)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (CheckError()==false)
            { return; }

            // The raw file bytes, not the parsed image, are what ExecDload sends to the printer.
            byte[] buf = File.ReadAllBytes(szFName);

            // A file whose records fail their checksum or that lacks a termination record is
            // refused.
            RetVal = CheckFirmwareData(buf, out VerInfFw);
            if (RetVal != DLOAD_STATUS.DLSTATUS_SUCCESS)
            { MessageBox.Show("The firmware data is errored.", "FW_UpDate alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            // The printer gives six-character B and V strings, and the file gives a letter plus
            // five characters, so matching versions compare as equal strings.
            GetPrnVersion(out VerInfPrn.sInfBVer, out VerInfPrn.sInfMVer);
            // GetPrnModel reads the model only when the serial port is closed; over serial it
            // leaves an empty string, which never equals the file's model.
            GetPrnModel(out VerInfPrn.sInfModel);

            // A model mismatch blocks the update only when checkBox1 is ticked.
            if ((VerInfFw.sInfModel != VerInfPrn.sInfModel)
                && checkBox1.Checked == true)
            { MessageBox.Show("The models are different."); return; }
            // Cleared before each download so that a cancel from an earlier run does not stop this
            // one on the first chunk.
            fTransferExit = false;
            if ((VerInfFw.sInfBVer) == (VerInfPrn.sInfBVer))
            { RetVal = ExecDload(buf, lTimeout, 0x00); }
            else
            { RetVal = ExecDload(buf, lTimeout, 0x01); }

            if (RetVal != DLOAD_STATUS.DLSTATUS_DLOAD_ERROR)
            { RetVal = ExecDload(buf, lTimeout, 0x02); }
        }

        /// <summary>
        /// Sends the download header with Mode, then the raw file in chunks of 256 bytes on serial
        /// or 10240 otherwise, then polls status until byte 3 reads 0 or lTimeout seconds pass.
        /// Returns DLSTATUS_SUCCESS only when the printer's B and V versions afterwards equal those
        /// parsed from the file, else DLSTATUS_DLOAD_ERROR.
        /// </summary>
        private DLOAD_STATUS ExecDload(byte[] FWdata, int lTimeout, byte Mode)
        {
            DLOAD_STATUS RetVal = DLOAD_STATUS.DLSTATUS_SUCCESS;
            List<byte> sbTfrData = new List<byte>();
            uint sTime;
            byte[] buff;
            int size;
            // The chunk size depends on whether the serial port or the other link is used.
            if (serialPort1.IsOpen)
            { size = 256; }
            else
            { size = 10240; }

            // Cleared before the header is sent, the same way the other request methods do.
            iRecCount = 0;
            // The fixed header bytes are followed by Mode at index 10 and a closing 0x00.
            // TransferData takes only a length, so the bytes are staged in bytTfrData first.
            sbTfrData.Add(0x1c);
            sbTfrData.Add(Convert.ToByte('r'));
            sbTfrData.Add(0x01);
            sbTfrData.Add(0x1b);
            sbTfrData.Add(Convert.ToByte('Y'));
            sbTfrData.Add(0x01);
            sbTfrData.Add(0x1b);
            sbTfrData.Add(Convert.ToByte('x'));
            sbTfrData.Add(Convert.ToByte('a'));
            sbTfrData.Add(0x0c);
            sbTfrData.Add(Mode);
            sbTfrData.Add(0x00);
            buff = sbTfrData.ToArray();
            Array.Copy(buff, 0, bytTfrData, 0, buff.Length);
            TransferData(buff.Length, true);
            
            // totalsize counts the bytes still unsent, and FWdata.Length - totalsize is the offset
            // of the next chunk. Example over serial with 600 bytes: chunks of 256, 256 and 88,
            // with the label showing 42%, 85% and 100%.
            int totalsize = FWdata.Length;
            int trsize = 0;
            progressBar1.Maximum = totalsize;
            do
            {
                if (totalsize > size)
                { trsize = size; }
                else
                { trsize = totalsize; }
                Array.Copy(FWdata, FWdata.Length - totalsize, bytTfrData, 0, trsize);
                TransferData(trsize, true);
                progressBar1.Value = FWdata.Length - totalsize + trsize;
                totalsize -= trsize;
                // Handles pending UI events between chunks, so the progress bar repaints and
                // fTransferExit can change before the next test.
                Application.DoEvents();
                // The product is widened to long so that bytes sent times 100 cannot overflow int
                // on large files.
                label17.Text = Convert.ToString((long)(FWdata.Length - totalsize) * 100 / FWdata.Length) + "%";
                // A cancel stops the sending, but the status wait and the version check below
                // still run.
                if (fTransferExit == true)
                {
                    MessageBox.Show("FW_UpDate Cancel.", "FW_UpDate alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break; }
            } while (totalsize != 0);

            //フィニッシュのチェック
            VersionInfo VerInfFw;
            // Polls CheckStatus every 100 ms until status byte 3 reads zero or the timeout passes.
            sTime = GetTime();
            do
            {
                CheckStatus();

                if (bytRcvData[3] == 0)
                { break; }

                wait(100);

            } while ((GetTime() - sTime) <= (lTimeout * 1000));

            // Parses the file again only to get the versions the printer should report after the
            // update.
            CheckFirmwareData(FWdata, out VerInfFw);
            string sVer1 = "", sVer2 = "";
            // One more status read decides the result, so a timeout in the loop above leads to
            // DLSTATUS_DLOAD_ERROR.
            CheckStatus();
            if (bytRcvData[3] == 0)
            {
                GetPrnVersion(out sVer1, out sVer2);
                if ((sVer1 == VerInfFw.sInfBVer) && (sVer2 == VerInfFw.sInfMVer))
                { RetVal = DLOAD_STATUS.DLSTATUS_SUCCESS; }
                else
                { RetVal = DLOAD_STATUS.DLSTATUS_DLOAD_ERROR; }
            }
            else
            { RetVal = DLOAD_STATUS.DLSTATUS_DLOAD_ERROR; }

            return (RetVal);

        }

        /// <summary>
        /// Sends a model request and waits 200 ms. Only when the serial port is closed does it read
        /// a 5-byte reply with GetVendorReq; otherwise RetVal stays false and M stays empty. The
        /// first five reply bytes become the model string.
        /// </summary>
        private bool GetPrnModel(out string M)
        {
            bool RetVal = false;
            M = "";

            List<byte> sbTfrData = new List<byte>();
            iRecCount = 0;
            sbTfrData.Add(0x1b);
            sbTfrData.Add(Convert.ToByte('Y'));
            sbTfrData.Add(0x01);
            sbTfrData.Add(0x1b);
            sbTfrData.Add(Convert.ToByte('x'));
            sbTfrData.Add(Convert.ToByte('a'));
            sbTfrData.Add(0x0d);
            sbTfrData.Add(0x80);
            byte[] buff;
            buff = sbTfrData.ToArray();

            Array.Copy(buff, 0, bytTfrData, 0, buff.Length);
            TransferData(buff.Length, true);
            wait(200);

            if (serialPort1.IsOpen != true)
            {
                RetVal = GetVendorReq(0x09, 0x00, 0x05, true);
            }

            if ((iRecCount != 0) && RetVal)
            {
                char[] buf = new char[5] { '0', '0', '0', '0', '0' };
                Array.Copy(bytRcvData, 0, buf, 0, 5);
                M = new string(buf);
            }
            return (RetVal);
        }

        /// <summary>
        /// After CheckVersion succeeds, the first six bytes of bytRcvData become B and the next six
        /// become V. If CheckVersion fails, both are left empty.
        /// </summary>
        private bool GetPrnVersion(out string B, out string V)
        {
            bool RetVal = false;
            char[] buf = new char[6] { '0', '0', '0', '0', '0', '0' };
            char[] buf2 = new char[6] { '0', '0', '0', '0', '0', '0' };


            B = "";
            V = "";
            if (!CheckVersion())//読めない場合
                return (RetVal);
            Array.Copy(bytRcvData, 0, buf, 0, 6);
            Array.Copy(bytRcvData, 6, buf2, 0, 6);
            B = new string(buf);
            V = new string(buf2);
            return (RetVal);
        }

        /// <summary>
        /// Works only when the serial port is closed and ModelDef.SelFMP is set. The two
        /// GetVendorReq calls read replies whose contents are not used before GetSize walks the
        /// font area.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            string szTestDataAdr;
            if (!CheckPort())
                return;
            if (serialPort1.IsOpen == true)
                return;

            if (ModelDef.SelFMP == false)
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            //エラー
            if (CheckError() == false)
            {
                return;
            }

            szTestDataAdr = "";

            // The return values of both calls are ignored.
            GetVendorReq(0x09, 0x00, 0x80, false);
            GetVendorReq(0x09, 0x00, 0x80, false);

            GetSize(szTestDataAdr);
        }

        /// <summary>
        /// Walks the records stored in a font block and shows the unused bytes, FontBlockEnd minus
        /// the address where the walk stopped. Each step requests a record header at Adr, checks
        /// it, and then moves Adr past the record's header and data.
        /// </summary>
        private void GetSize(string t)
        {
            bool RetVal = false;
            int index = 0;
            int Step = 2;
            uint Adr;
            // The block bounds and the address width depend on the model: SelFMP sends 3 address
            // bytes, and SelFMPNew sends 4.
            uint FontBlockEnd, FontBlockStart;
            byte Cmd = 0x06;
            byte Sel = 0x02;
            byte Size = 0x02;
            byte RecLen = 0x08;
            byte Num = 0;
            textBox38.Text = "";

            if (ModelDef.SelFMP)
            {
                FontBlockStart = 0x00960000;//FP model Font GAI用
                FontBlockEnd = 0x00990000;
                Size = 0x02;
            }
            else if (ModelDef.SelFMPNew)
            {
                FontBlockStart = 0x90040000;//FM model Font GAI用
                FontBlockEnd = 0x90070000;
                Size = 0x03;
            }
            else
            {
                MessageBox.Show("Not supported in this model.", "Setting alarm", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // These buttons are disabled while the walk runs, because DoEvents below lets the UI
            // process clicks. The unsupported-model return happens before they are disabled.
            button2.Enabled = false;
            button10.Enabled = false;
            button11.Enabled = false;
            button25.Enabled = false;

            //*************************************

            index = 0;
            // The first sequence byte sent is 0, and Num then becomes 1. Each request ends with
            // 0x1c 'r' Num, and the status poll waits for byte 3 to echo that same Num.
            bytTfrData[index++] = 0x1c;
            bytTfrData[index++] = Convert.ToByte('r');
            bytTfrData[index++] = Num++;//Golf only : 00
            TransferData(index, false);
            Adr = FontBlockStart;
            do
            {
                index = 0;
                bytTfrData[index++] = 0x1b;
                bytTfrData[index++] = Convert.ToByte('(');
                bytTfrData[index++] = Convert.ToByte('Y');
                bytTfrData[index++] = (byte)(Cmd % 256);
                bytTfrData[index++] = (byte)(Cmd / 256);
                bytTfrData[index++] = Sel;
                bytTfrData[index++] = Size;
                // Writes the address least significant byte first. The double division leaves a
                // fraction, and the byte cast truncates it. Example: 0x00960000 with Size 2 sends
                // 00 00 96.
                for (int i = 0; i < Size + 1; i++)
                {
                    bytTfrData[index++] = (byte)((Adr / Math.Pow(256, i)) % 256);
                }
                bytTfrData[index++] = 0x06;
                bytTfrData[index++] = 0x1c;
                bytTfrData[index++] = Convert.ToByte('r');
                bytTfrData[index++] = Num;
                TransferData(index, false);

                do
                {
                    Application.DoEvents();
                    RetVal = GetVendorReq(0x01, 0x00, 0x04, false);
                    //ACK確認
                    if ((RetVal == false) || ((bytRcvData[0] & 0x08) != 0))
                    {
                        RetVal = false;
                        break;
                    }
                } while (bytRcvData[3] != Num);

                if (RetVal == false)
                { break; }
                Num++;
                // Keeps reading while full 8-byte replies arrive that do not start with 0x7F; a
                // short reply or a 0x7F reply ends the loop.
                do
                {
                    Application.DoEvents();
                    RetVal = GetVendorReq(0x09, 0x00, RecLen, false);
                } while ((RetVal == true) && ((iRecCount == RecLen) && (bytRcvData[0] != 0x7f)));

                if (bytRcvData[0] != 0x7f) // レスポンスID
                {
                    RetVal = false;
                    break;
                }

                if (bytRcvData[1] != 0x06)
                {
                    RetVal = false;
                    break;
                }
                int j;
                int cnt;
                // Counts the non-0xFF bytes among the six header bytes at offset Step. All 0xFF
                // means unwritten space, so the walk ends there with RetVal still true.
                for (j = 0, cnt = 0; j < 6; j++)
                {
                    if (0xff != bytRcvData[Step + j])
                        cnt++;
                }
                if (0 == cnt)
                {
                    break;
                }
                if (bytRcvData[Step] != 0x09)
                {
                    RetVal = false;
                    break;
                } // SEQ Abort
                if (bytRcvData[Step + 1] != 104)
                {
                    RetVal = false;
                    break;
                } //'h' Abort

                // 文字の縦
                int ch = bytRcvData[Step + 3];
                // The width is a 16-bit little-endian value at Step+4 and Step+5.
                int cw = bytRcvData[Step + 4] + bytRcvData[Step + 5] * 256;

                if ((ch * cw) == 0)
                {
                    RetVal = false;
                    break;
                } // Error
                // Skips the 6-byte header plus height times width bytes. Example: height 24 and
                // width 3 advance Adr by 78.
                Adr += (uint)(6 + (ch * cw));

            } while (Adr < (FontBlockEnd));
            if (RetVal == true)
            {
                // Shown only when the walk ended at blank space or reached FontBlockEnd; any
                // protocol error leaves textBox38 empty.
                string szSize = Convert.ToString(FontBlockEnd - Adr);

                textBox38.Text = szSize;
            }

            button2.Enabled = true;
            button10.Enabled = true;
            button11.Enabled = true;
            button25.Enabled = true;

        }
        /// <summary>
        /// Sends a fixed request, waits 50 ms and reads a 19-byte reply. Reply bytes 1 to 5 are
        /// appended to t, not assigned, so the caller's string is extended.
        /// </summary>
        private bool CheckModel(ref string t)
        {
            //モデルNoチェック(下2桁は除く)
            //*************************************
            int index = 0;
            bool RetVal = false;
            iRecCount = 0;
            bytTfrData[index++] = 0x1d;
            bytTfrData[index++] = Convert.ToByte('(');
            bytTfrData[index++] = Convert.ToByte('I');
            bytTfrData[index++] = 0x02;
            bytTfrData[index++] = 0x00;
            bytTfrData[index++] = (byte)'A';
            bytTfrData[index++] = (byte)'A';

            TransferData(index, false);
            wait(50);
            RetVal = GetVendorReq(0x09, 0x00, 19, false);//19:RS232
            if (RetVal == false)
            { return (RetVal); }
            for (int i = 0; i < 5; i++)
            { t += ((char)bytRcvData[1 + i]).ToString(); }

            return (RetVal);
        }

        /// <summary>
        /// Saves the current font's data_size bytes from the front of DC_FONT_DATA. Any existing
        /// file at the chosen path is deleted first.
        /// </summary>
        private void Write_button_Click(object sender, EventArgs e)
        {
            string szFName = null;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = Font_file.Text;
            string currentDirectory = System.Environment.CurrentDirectory;
            sfd.InitialDirectory = currentDirectory;
            sfd.Filter = "Binary Files(*.bin)|*.bin|All Files(*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.Title = "Select Data File";
            sfd.RestoreDirectory = true;
            sfd.CheckFileExists = false;
            sfd.CheckPathExists = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Font_file.Text = sfd.FileName;
            }
            else
            { return; }
            szFName = Font_file.Text;

            if (File.Exists(szFName)) { File.Delete(szFName); }

            FontCheck dat = FontChk();
            byte[] buf = new byte[dat.data_size];

            Buffer.BlockCopy(DC_FONT_DATA, 0, buf, 0, dat.data_size);

            File.WriteAllBytes(szFName, buf);

        }

        /// <summary>
        /// Merges the chosen file into the pattern with a bitwise OR, so dots that are already set
        /// stay set; Clear must be used first for a plain load.
        /// </summary>
        private void Read_button_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = Font_file.Text;
            string currentDirectory = System.Environment.CurrentDirectory;
            ofd.InitialDirectory = currentDirectory;
            ofd.Filter = "Binary Files(*.bin)|*.bin|All Files(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "Select Data File";
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Font_file.Text = ofd.FileName;
            }
            else
            { return; }

            Data_Extend_OR(Font_file.Text);

        }
        /// <summary>
        /// Zeroes the pattern and redraws the grid and the hex text.
        /// </summary>
        private void Clear_button_Click(object sender, EventArgs e)
        {
            AllClear();
            DC_BitDraw();
            Text_View();

        }

        /// <summary>
        /// Selects the font size with cmd_p, then sends the pattern after a header. The header
        /// carries an area flag, 0 when area_rom is checked and 1 otherwise, then the character
        /// code twice, then 0x00. Only data_size pattern bytes follow.
        /// </summary>
        private void Registration_button_Click(object sender, EventArgs e)
        {
            int index = 0;
            if (!CheckPort())
                return;


            if (CheckError() == false)
            { return; }

            FontCheck dat = FontChk();

            bytTfrData[index++] = 0x1b;
            bytTfrData[index++] = Convert.ToByte('!');
            bytTfrData[index++] = (byte)dat.cmd_p;

            bytTfrData[index++] = 0x1b;
            bytTfrData[index++] = Convert.ToByte('&');
            if (area_rom.Checked)
            { bytTfrData[index++] = 0x00; }
            else
            { bytTfrData[index++] = 0x01; }

            // The same code is sent in both positions, so exactly one character is registered.
            bytTfrData[index++] = (byte)DC_Code.Value;
            bytTfrData[index++] = (byte)DC_Code.Value;
            bytTfrData[index++] = 0x00;

            Buffer.BlockCopy(DC_FONT_DATA, 0, bytTfrData, index, dat.data_size);
            index += dat.data_size;

            TransferData(index, true);
        }

        /// <summary>
        /// Prints a caption and the selected code, then every byte from 0x20 to 0xFF (224
        /// characters), then line feeds given as hex text.
        /// </summary>
        private void Print_button_Click(object sender, EventArgs e)
        {
            int index = 0;

            if (!CheckPort())
                return;


            if (CheckError() == false)
            { return; }


            FontCheck dat = FontChk();

            bytTfrData[index++] = 0x1b;
            bytTfrData[index++] = Convert.ToByte('!');
            bytTfrData[index++] = (byte)dat.cmd_p;

            bytTfrData[index++] = 0x1b;
            bytTfrData[index++] = Convert.ToByte('%');
            // The mode byte is 0x01 when area_rom is checked and 0x04 otherwise.
            if (area_rom.Checked)
            { bytTfrData[index++] = 0x01; }
            else
            { bytTfrData[index++] = 0x04; }



            // PRNSTRING and PRNBINARY append to bytTfrData and return the next free index, which
            // is why index is reassigned.
            index = PRNSTRING(bytTfrData, index, "Download Character : ");
            bytTfrData[index++] = (byte)DC_Code.Value;
            bytTfrData[index++] = 0x0a;
            bytTfrData[index++] = 0x0a;
            {
                for (int i = 0x20; i <= 0xff; i++)
                {
                    bytTfrData[index++] = (byte)i;
                }
            }
            index = PRNBINARY(bytTfrData, index, "0a0a0a0a0a0a0a0a0a0a");

            TransferData(index, true);

        }

        /// <summary>
        /// Sends the erase command for the selected code. With area_rom checked it sends the code
        /// alone; otherwise it sends 0x00 before the code.
        /// </summary>
        private void Erase_button_Click(object sender, EventArgs e)
        {

            int index = 0;

            if (!CheckPort())
                return;


            if (CheckError() == false)
            { return; }


            FontCheck dat = FontChk();

            bytTfrData[index++] = 0x1b;
            bytTfrData[index++] = Convert.ToByte('!');
            bytTfrData[index++] = (byte)dat.cmd_p;

            bytTfrData[index++] = 0x1b;
            bytTfrData[index++] = Convert.ToByte('?');
            if (area_rom.Checked)
            {
                bytTfrData[index++] = (byte)DC_Code.Value;
            }
            else
            {
                bytTfrData[index++] = 0x00;
                bytTfrData[index++] = (byte)DC_Code.Value;
            }

            TransferData(index, true);

        }

        private void Data_Extend(string fName)
        {
            if (!File.Exists(fName))
            {
                return;
            }


            FontCheck dat = FontChk();

            byte[] buf = File.ReadAllBytes(fName);

            // Rejects files shorter than one glyph; longer files are copied up to DC_FONT_DATA's
            // length.
            if (buf.Length < (dat.wide_byte * dat.height_dot))
            {
                return;
            }

            // When the file is shorter than DC_FONT_DATA, the bytes past its end keep their
            // previous contents.
            Buffer.BlockCopy(buf, 0, DC_FONT_DATA, 0, Math.Min(buf.Length, DC_FONT_DATA.Length));

            DC_BitDraw();
            Text_View();
        }

        /// <summary>
        /// Makes the same length check as Data_Extend, then ORs the file into the pattern byte by
        /// byte up to the shorter of the two lengths.
        /// </summary>
        private void Data_Extend_OR(string fName)
        {
            if (!File.Exists(fName))
            {
                return;
            }

            FontCheck dat = FontChk();

            byte[] buf = File.ReadAllBytes(fName);

            if (buf.Length < (dat.wide_byte * dat.height_dot))
            {
                return;
            }

            for (int i = 0; i < buf.Length && i < DC_FONT_DATA.Length; i++)
            {
                DC_FONT_DATA[i] = (byte)(DC_FONT_DATA[i] | buf[i]);
            }

            DC_BitDraw();
            Text_View();
        }

        /// <summary>
        /// Resizes the view to b_size pixels per dot plus one for the closing grid line. Example:
        /// with b_size 10, a 24-dot font gives 241 pixels.
        /// </summary>
        private void AllClear()
        {
            FontCheck dat = FontChk();

            DC_VIEW.Width = (b_size * dat.wide_dot) + 1;
            DC_VIEW.Height = (b_size * dat.height_dot) + 1;

            // Clears the whole pattern, the largest data_size, whatever font is selected.
            Array.Clear(DC_FONT_DATA, 0, DC_FONT_DATA.Length);

        }

        /// <summary>
        /// Paints each dot as a b_size square, reading bits most significant first from the left,
        /// then draws the grid lines. A new bitmap replaces the old one, and the old one is
        /// disposed.
        /// </summary>
        private void DC_BitDraw()
        {
            FontCheck dat = FontChk();

            Bitmap bmp = new Bitmap(DC_VIEW.Width, DC_VIEW.Height);
            Graphics g = Graphics.FromImage(bmp);

            for (int i = 0; i < dat.height_dot; i++)
            {
                for (int j = 0; j < dat.wide_dot; j++)
                {
                    int bit = (0x80 >> (j % 8));
                    // The row stride (wide_dot+4)/8 gives 1, 2, 2 and 3 for widths 8, 16, 12 and
                    // 24, which equals wide_byte for every font, so rows line up with the saved
                    // and sent data.
                    if ((DC_FONT_DATA[(i * ((dat.wide_dot + 4) / 8)) + j / 8] & bit) == 0)
                        g.FillRectangle(System.Drawing.Brushes.White, j * b_size, i * b_size, b_size, b_size);
                    else
                        g.FillRectangle(System.Drawing.Brushes.Black, j * b_size, i * b_size, b_size, b_size);
                }
            }

            for (int i = 0; i < dat.wide_dot; i++)
            {
                g.DrawLine(System.Drawing.Pens.Black, (i * b_size), 0, (i * b_size), DC_VIEW.Height);
            }
            for (int i = 0; i < dat.height_dot; i++)
            {
                g.DrawLine(System.Drawing.Pens.Black, 0, (i * b_size), DC_VIEW.Width, (i * b_size));
            }

            g.Dispose();

            if (DC_VIEW.Image != null) { DC_VIEW.Image.Dispose(); }
            DC_VIEW.Image = bmp;
        }

        /// <summary>
        /// Lists the pattern as two-digit hex, wide_byte bytes per line and height_dot lines.
        /// </summary>
        private void Text_View()
        {
            string temp = "";
            FontCheck dat = FontChk();

            for (int i = 0; i < dat.height_dot; i++)
            {
                for (int j = 0; j < dat.wide_byte; j++)
                {
                    temp = temp + DC_FONT_DATA[i * dat.wide_byte + j].ToString("x2") + " ";
                }
                temp += "\r\n";
            }

            DC_Text.Text = temp;

        }

        /// <summary>
        /// Layout of each font option: width and height in dots and bytes, ESC ! parameter and
        /// pattern size; data_size equals wide_byte * height_dot. The last option, 24x24, is the
        /// fallback when none of the others is checked.
        /// </summary>
        private FontCheck FontChk()
        {
            FontCheck dat;

            if (Font_0816.Checked == true)
            {
                dat.cmd_p = 0;
                dat.wide_byte = 1;
                dat.wide_dot = 8;
                dat.height_byte = 2;
                dat.height_dot = 16;
                dat.data_size = 16;
            }
            else if (Font_1616.Checked == true)
            {
                dat.cmd_p = 2;
                dat.wide_byte = 2;
                dat.wide_dot = 16;
                dat.height_byte = 2;
                dat.height_dot = 16;
                dat.data_size = 32;
            }
            else if (Font_1224.Checked == true)
            {
                dat.cmd_p = 1;
                dat.wide_byte = 2;
                dat.wide_dot = 12;
                dat.height_byte = 3;
                dat.height_dot = 24;
                dat.data_size = 48;
            }

            else
            {
                dat.cmd_p = 3;
                dat.wide_byte = 3;
                dat.wide_dot = 24;
                dat.height_byte = 3;
                dat.height_dot = 24;
                dat.data_size = 72;
            }

            return dat;
        }

        /// <summary>
        /// Turns the click position into a dot, then flips its bit. Example: in the 12x24 font, a
        /// click on dot (10, 5) flips bit 0x20 of byte 2*5+1 = 11.
        /// </summary>
        private void DC_VIEW_MClick(object sender, MouseEventArgs e)
        {
            FontCheck dat = FontChk();
            int myX = e.X;
            int myY = e.Y;
            int iX = myX / b_size;
            int iY = myY / b_size;
            int index;
            int bit;

            index = dat.wide_byte * iY + iX / 8;
            bit = (0x80 >> (iX % 8));
            if ((DC_FONT_DATA[index] & bit) == 0)
                DC_FONT_DATA[index] |= (byte)bit;
            else
                DC_FONT_DATA[index] &= (byte)~(bit);

            DC_BitDraw();
            Text_View();
        }

        /// <summary>
        /// A new font size changes the byte layout, so the old pattern is cleared rather than
        /// reinterpreted.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            AllClear();
            DC_BitDraw();
            Text_View();

        }

        /// <summary>
        /// When called with disposing true, the form also disposes the components container, then
        /// hands the rest of the cleanup to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
