/*
 * Each test starts Form1 with the receipt printer chosen, sets controls, clicks a write button and
 * then its read button, and checks what the form shows, the dialogs Ui recorded or the bytes left
 * in printer_capture.bin. Replies to status reads follow the PRINTER_STUB_STATUS environment
 * variable, which the tests that set it clear again in finally. The assembly setting runs tests
 * one at a time, so no two share that variable. Many read-backs reset the input control between
 * write and read, so the shown value can only have come back from the printer side.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication3.Tests
{
    /// <summary>
    /// The jobs that read from the printer, with a printer name chosen: writes go through the
    /// spooler and replies come through the vendor USB library, both the printer stand-in.
    /// </summary>
    public class UsbJobTests
    {
        /// <summary>
        /// Passed to Ui.Run, which types it into ComboBox1 before each test body.
        /// </summary>
        const string Printer = "Receipt printer";

        [Fact]
        public void StatusColoursTheIndicatorsOfItsBitsAndShowsTheFsRNumber()
        {
            // Sets the status reply bytes; the read in this test is expected to report them
            // followed by the value of numericUpDown4.
            Environment.SetEnvironmentVariable("PRINTER_STUB_STATUS", "40 06 01");
            try
            {
                Ui.Run(Printer, ui =>
                {
                    ui.Get<NumericUpDown>("numericUpDown4").Value = 7;
                    ui.Click("button38");
                    ui.Click("button40");
                    Assert.Equal("0x07", ui.Text("textBox30"));
                    // Of these fifteen indicators, only 21, 22, 23 and 29 are expected to be
                    // coloured for this reply; the rest keep the default control colour.
                    foreach (int n in new[] { 19, 21, 22, 23, 24, 25, 26, 27, 28, 29, 31, 32, 33, 34, 35 })
                        Assert.Equal(new[] { 21, 22, 23, 29 }.Contains(n) ? Color.Coral : SystemColors.Control, ui.Get<TextBox>("textBox" + n).BackColor);
                    Assert.Contains("[ReceiveData] 40 06 01 07", ui.Text("textBox1"));
                    ui.Get<CheckBox>("checkBox2").Checked = true;
                    ui.Click("button39");
                    Assert.Contains("[SendData] 1D 61 02", ui.Text("textBox1"));
                    // No dialog appeared during any of the steps above.
                    Assert.Empty(ui.Messages);
                    // Changing the variable mid-test makes the next status read return the new
                    // bytes.
                    Environment.SetEnvironmentVariable("PRINTER_STUB_STATUS", "00 08 00");
                    ui.Model("Chk62H");
                    ui.Click("button40");
                    Assert.Equal(SystemColors.Control, ui.Get<TextBox>("textBox35").BackColor);
                });
            }
            finally
            {
                // Cleared even on failure, so later tests get the default reply.
                Environment.SetEnvironmentVariable("PRINTER_STUB_STATUS", null);
            }
        }

        [Fact]
        public void AWriteJobIsRefusedWhenThePrinterReportsAnError()
        {
            Environment.SetEnvironmentVariable("PRINTER_STUB_STATUS", "08 00 00");
            // Removed first, so its absence afterwards shows that the refused job wrote nothing.
            File.Delete("printer_capture.bin");
            try
            {
                Ui.Run(Printer, ui =>
                {
                    ui.Click("button2");
                    // One dialog appeared and was closed, and nothing else was recorded.
                    Assert.Equal(new[] { "Offline Some error has occurred." }, ui.Messages);
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PRINTER_STUB_STATUS", null);
            }
            Assert.False(File.Exists("printer_capture.bin"));
        }

        [Fact]
        public void VersionOfEachModelKind()
        {
            Ui.Run(Printer, ui =>
            {
                // The same button gives a different text layout for each model kind.
                ui.Click("button35");
                Assert.Equal("Version : B01.00V02.00", ui.Text("textBox7"));
                ui.Model("ChkFMP");
                ui.Click("button35");
                Assert.Equal("Version : 01.00 02.00", ui.Text("textBox7"));
            });
        }

        [Fact]
        public void Rs232cSettingReadsBackWhatWasWritten()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Get<ComboBox>("ComboBox8").SelectedIndex = 2;
                ui.Get<ComboBox>("ComboBox9").SelectedIndex = 1;
                ui.Get<ComboBox>("ComboBox10").SelectedIndex = 2;
                ui.Click("Button17");
                // Resetting the baud combo before reading means 19200 in the result can only come
                // from the printer's reply.
                ui.Get<ComboBox>("ComboBox8").SelectedIndex = 0;
                ui.Click("Button9");
                Assert.Equal("RS-232C setting +-+-+-+-+-+-+-+-+- \r\n d2 : Baud rate : 19200 bps\r\n d3 : Parity : ODD\r\n d4 : Flow control : XON/XOFF\r\n", ui.Text("textBox3"));
            });
        }

        [Fact]
        public void UsbSettingReadsBackWhatWasWrittenOnlyOnItsModels()
        {
            Ui.Run(Printer, ui =>
            {
                // On the start-up model the read is refused with a dialog; after switching to
                // ChkFMP it succeeds.
                ui.Click("Button8");
                Assert.Equal(new[] { "Setting alarm Not supported in this model." }, ui.Messages);
                ui.Model("ChkFMP");
                ui.Get<ComboBox>("ComboBox12").SelectedIndex = 1;
                ui.Click("Button7");
                // Reset before reading, as in the RS-232C test.
                ui.Get<ComboBox>("ComboBox12").SelectedIndex = 0;
                ui.Click("Button8");
                Assert.Equal("USB mode setting +-+-+-+-+-+-+-+-+- \r\n d2 : USB mode : 1\r\n", ui.Text("textBox3"));
            });
        }

        [Fact]
        public void MemorySwitchesKeepTheBitsNotChanged()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Model("NewFMP");
                ui.Get<ComboBox>("comboBox13").SelectedIndex = 1;
                // Each write button is followed by its read button, so each bit is checked on its
                // own first.
                ui.Click("button26");
                ui.Click("button27");
                Assert.Contains(" d1 : Presenter setting : 1\r\n", ui.Text("textBox13"));
                ui.Get<ComboBox>("comboBox22").SelectedIndex = 0;
                ui.Click("button14");
                ui.Click("button12");
                Assert.Contains(" d6 : Bezel setting : 0\r\n", ui.Text("textBox13"));
                ui.Get<ComboBox>("comboBox23").SelectedIndex = 1;
                ui.Click("button16");
                ui.Click("button15");
                Assert.Contains(" d7 : ESC/POS compatible mode : 1\r\n", ui.Text("textBox36"));
                ui.Get<NumericUpDown>("numericUpDown7").Value = 3;
                ui.Click("button22");
                // Reading switch 3 shows both earlier writes, d6 and d7, in one listing.
                Assert.Contains("d6 : Bezel : 48 : Disable\r\nd7 : Command mode : 49 : Enable\r\n", ui.Text("textBox37"));
                ui.Get<ComboBox>("comboBox25").SelectedIndex = 1;
                ui.Click("button23");
                ui.Click("button22");
                // After d1 is written, the earlier d7 value is still set, so a write changes only
                // its own bit.
                Assert.Contains("d1 : Reserved : 49 : Enable\r\n", ui.Text("textBox37"));
                Assert.Contains("d7 : Command mode : 49 : Enable\r\n", ui.Text("textBox37"));
            });
        }

        [Fact]
        public void BezelLedAndBlackMarkWidth()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Model("NewFMP");
                ui.Get<ComboBox>("comboBox24").SelectedIndex = 3;
                ui.Get<NumericUpDown>("numericUpDown6").Value = 9;
                ui.Click("button21");
                ui.Click("button20");
                // Both parameters of one write come back in one read.
                Assert.Contains(" n1 : Indication pattern : 3\r\n n2 : Indication time : 9\r\n", ui.Text("textBox13"));
                ui.Get<NumericUpDown>("numericUpDown5").Value = 40;
                ui.Click("button19");
                ui.Click("button18");
                // The black mark width is written and read as a separate setting, shown in
                // textBox36.
                Assert.Equal("Black mark width : 40", ui.Text("textBox36"));
            });
        }

        [Fact]
        public void ProductAndDeviceNames()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Model("Chk62H");
                ui.Get<TextBox>("textBox20").Text = "PIN01";
                ui.Click("button49");
                ui.Get<TextBox>("textBox14").Text = "Desk";
                ui.Click("button48");
                // Both names are written before either is read, so this shows neither write
                // overwrites the other.
                ui.Click("button52");
                Assert.Equal("PIN Code : PIN01", ui.Text("textBox17"));
                ui.Click("button53");
                Assert.Equal("Device Name : Desk", ui.Text("textBox17"));
            });
        }

        [Fact]
        public void PrintOptionAndSecurityMode()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Model("Chk62H");
                ui.Get<ComboBox>("comboBox19").SelectedIndex = 2;
                ui.Get<ComboBox>("comboBox20").SelectedIndex = 1;
                ui.Click("button46");
                ui.Click("button51");
                // Selected indices 2 and 1 are expected back as "3 1".
                Assert.Equal("Security mode : 3 1 ", ui.Text("textBox17"));
            });
        }

        [Fact]
        public void BluetoothModeOfBothMobileModels()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Model("Chk62H");
                ui.Get<ComboBox>("comboBox21").SelectedIndex = 1;
                ui.Click("button47");
                ui.Click("button54");
                Assert.Equal("automatic connection : 1 ", ui.Text("textBox17"));
                ui.Model("Chk638W");
                // comboBox21 is left at index 1, so the second model is written the same value.
                ui.Click("button47");
                ui.Click("button54");
                Assert.Equal("automatic connection : 1 ", ui.Text("textBox17"));
            });
        }

        [Fact]
        public void PrintPosition()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Model("Chk62H");
                // Written and read back in dots.
                ui.Get<NumericUpDown>("numericUpDown14").Value = 300;
                ui.Click("button55");
                ui.Click("button56");
                Assert.Equal("Print starting position : 300dot", ui.Text("textBox17"));
            });
        }

        [Fact]
        public void PaperModePaperTypeAndCharge()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Model("Chk62H");
                ui.Get<ComboBox>("comboBox16").SelectedIndex = 1;
                ui.Click("button57");
                ui.Click("button58");
                Assert.Equal("Default paper mode : 1 ", ui.Text("textBox17"));
                ui.Get<ComboBox>("comboBox17").SelectedIndex = 1;
                ui.Click("button59");
                ui.Click("button60");
                Assert.Equal("Default paper type : 1 ", ui.Text("textBox17"));
                ui.Get<ComboBox>("comboBox15").SelectedIndex = 1;
                ui.Click("button61");
                ui.Click("button62");
                // Index 1 of comboBox15 is read back as Enable; this test does not set the
                // voltages.
                Assert.Equal("Charge while Power ON setting : Enable\r\n\r\nCharge start voltage : 187 \r\nCharge stop voltage : 197 \r\n", ui.Text("textBox17"));
            });
        }

        [Fact]
        public void CountersCountWhatWasFedAndReset()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Model("Chk62H");
                // Reset is clicked before the first read, so the counter starts at 0 and then
                // shows exactly the 5 dots fed by button2.
                ui.Click("button13");
                ui.Click("button4");
                Assert.Equal("Paper feed : 0 [dot]", ui.Text("textBox17"));
                ui.Get<NumericUpDown>("numericUpDown3").Value = 5;
                ui.Click("button2");
                ui.Click("button4");
                Assert.Equal("Paper feed : 5 [dot]", ui.Text("textBox17"));
                // Index 2 of comboBox18 makes the same reset button raise a parameter error
                // dialog, the only one recorded in this test.
                ui.Get<ComboBox>("comboBox18").SelectedIndex = 2;
                ui.Click("button13");
                Assert.Equal(new[] { "Setting alarm Parameter error" }, ui.Messages);
            });
        }

        [Fact]
        public void FreeFontMemoryShrinksAsGlyphsAreRegistered()
        {
            Ui.Run(Printer, ui =>
            {
                ui.Model("ChkFMP");
                ui.Click("button25");
                int free = int.Parse(ui.Text("textBox38"));
                ui.Click("Registration_button");
                ui.Click("button25");
                // Registering through Registration_button is expected to lower the free size by
                // exactly 78.
                Assert.Equal(free - 78, int.Parse(ui.Text("textBox38")));
            });
        }

        [Fact]
        public void FirmwareModelCheckTakesTheModelFromTheFileName()
        {
            // Both files have the same content and differ only in name, and the check goes by the
            // name.
            string other = Path.Combine(Path.GetTempPath(), "OTHER.mhx");
            string own = Path.Combine(Path.GetTempPath(), "PRN01.mhx");
            File.WriteAllText(other, "S70508000000F2\r\n");
            File.WriteAllText(own, "S70508000000F2\r\n");
            File.Delete("printer_capture.bin");
            Ui.Run(Printer, ui =>
            {
                ui.Model("ChkPMU");
                ui.Get<TextBox>("textBox18").Text = other;
                ui.Click("button37");
                Assert.Equal(new[] { "Model check error Model check is errored." }, ui.Messages);
                ui.Get<TextBox>("textBox18").Text = own;
                ui.Click("button37");
                // Still one entry, because the second file raised no dialog.
                Assert.Single(ui.Messages);
                Assert.Equal("Complete !!\r\n", ui.Text("textBox7"));
            });
            string sent = Encoding.ASCII.GetString(File.ReadAllBytes("printer_capture.bin"));
            // The captured bytes end with the write command prefix followed by the file text
            // unchanged.
            Assert.EndsWith("\x1bxa\x0c\x00\x00" + "S70508000000F2\r\n", sent);
            // Equal first and last positions mean the prefix was sent once, so the refused file
            // never reached the printer.
            Assert.Equal(sent.IndexOf("\x1bxa"), sent.LastIndexOf("\x1bxa"));
        }

        [Fact]
        public void FirmwareUpdateOfTheNewModel()
        {
            // 0x1030 bytes of 0xff make 259 records of 16 bytes.
            byte[] image = Enumerable.Repeat((byte)0xff, 0x1030).ToArray();
            // These two values equal the addresses where the texts at image offsets 0x1000 and
            // 0x1010 land, because each record's address is 0x08000000 plus its offset.
            BitConverter.GetBytes(0x08001000).CopyTo(image, 452);
            BitConverter.GetBytes(0x08001010).CopyTo(image, 456);
            Encoding.ASCII.GetBytes("PRN01").CopyTo(image, 0x1000);
            Encoding.ASCII.GetBytes("01.00").CopyTo(image, 0x1010);
            Encoding.ASCII.GetBytes("x2.00").CopyTo(image, 0x1020);
            var file = new StringBuilder();
            for (int at = 0; at < image.Length; at += 16)
                file.Append(Record(0x08000000 + at, image.Skip(at).Take(16).ToArray()));
            // First written without the closing line, which the form rejects; the line is appended
            // to the builder only for the second write.
            File.WriteAllText("PRN01.mhx", file.ToString());
            file.Append("S70508000000F2\r\n");
            File.Delete("printer_capture.bin");
            Ui.Run(Printer, ui =>
            {
                ui.Model("NewFMP");
                ui.Get<TextBox>("textBox18").Text = "PRN01.mhx";
                ui.Click("button24");
                Assert.Equal(new[] { "FW_UpDate alarm The firmware data is errored." }, ui.Messages);
                // Rewritten from the same builder, now ending with the closing line.
                File.WriteAllText("PRN01.mhx", file.ToString());
                ui.Click("button24");
                // The progress label reaching 100% marks a finished update.
                Assert.Equal("100%", ui.Text("label17"));
            });
            string sent = Encoding.ASCII.GetString(File.ReadAllBytes("printer_capture.bin"));
            // The whole file text follows the command prefix directly.
            Assert.Contains("\x1c" + "r\x01\x1bY\x01\x1bxa\x0c\x00\x00" + file, sent);
        }

        static string Record(int address, byte[] data)
        {
            // The byte count is the data plus 4 address bytes plus the checksum, so 16 data bytes
            // give 0x15. BitConverter is little-endian on the usual platforms, so Reverse puts the
            // address's high byte first, as S-records need.
            byte[] body = new[] { (byte)(data.Length + 5) }.Concat(BitConverter.GetBytes(address).Reverse()).Concat(data).ToArray();
            // The checksum is the low byte of the complemented sum of count, address and data. For
            // example, an all-0xff record at 0x08000000 sums to 21 + 8 + 4080 = 4109 = 0x100D, and
            // its low byte 0x0D complements to 0xF2.
            return "S3" + BitConverter.ToString(body).Replace("-", "") + ((byte)~body.Sum(b => b)).ToString("X2") + "\r\n";
        }
    }
}
