/*
 * Each test starts the form with a port name, usually FILE, sets controls by name, clicks buttons,
 * and compares the sent bytes with hex strings. Some tests also check the log text and messages.
 * Several tests pick a model first, because some jobs either refuse without one or change their
 * command bytes with it. The firmware and download-character tests use temporary files, writing
 * them before the run or queuing their paths for the file prompts.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication3.Tests
{
    /// <summary>
    /// The jobs with FILE chosen: each write appends exactly the bytes its handler builds.
    /// </summary>
    public class FileJobTests
    {
        /// <summary>
        /// Two runs in a row: the second passes null instead of a port and expects the port and the
        /// two selections made in the first run to come back. ComboBox2 index 3 shows "38400" and
        /// ComboBox4 index 2 shows "RequestToSend".
        /// </summary>
        [Fact]
        public void StartFillsThePagesAndRestoresTheLastChoices()
        {
            Ui.Run("FILE", ui =>
            {
                Assert.Equal(8, ui.Get<TabControl>("tabControl1").TabPages.Count);
                Assert.Contains("FILE", ui.Get<ComboBox>("ComboBox1").Items.Cast<string>());
                Assert.Equal(2, ui.Get<ComboBox>("comboBox13").SelectedIndex);
                ui.Get<ComboBox>("ComboBox2").SelectedIndex = 3;
                ui.Get<ComboBox>("ComboBox4").SelectedIndex = 2;
            });
            Ui.Run(null, ui =>
            {
                Assert.Equal("FILE", ui.Text("ComboBox1"));
                Assert.Equal("38400", ui.Text("ComboBox2"));
                Assert.Equal("RequestToSend", ui.Text("ComboBox4"));
            });
        }

        [Fact]
        public void ComPortMustOpenBeforeAJob()
        {
            // After Button1 the caption still reads "Open", so COM9 did not open, and the job on
            // button2 only adds a port error message.
            Ui.Run("COM9", ui =>
            {
                ui.Click("Button1");
                Assert.Equal("Open", ui.Text("Button1"));
                ui.Click("button2");
                Assert.Equal(new[] { "Port error The port is not open." }, ui.Messages);
            });
        }

        [Fact]
        public void PaperFeedAndPrnCommand()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Get<NumericUpDown>("numericUpDown3").Value = 5;
                ui.Click("button2");
                // The value 5 from numericUpDown3 is the third byte of the command, and the same
                // bytes are echoed into the textBox1 log.
                Assert.Equal(Ui.Hex("1D 26 05 00 00 00"), ui.Sent());
                Assert.Contains("[SendData] 1D 26 05 00 00 00", ui.Text("textBox1"));
                ui.Click("button11");
                // button11 reuses the value 5 in 1D 27 05 00 and then appends the 1D 56 42 00
                // sequence that closes most jobs here.
                Assert.Equal(Ui.Hex("1D 27 05 00 1D 56 42 00"), ui.Sent());
            });
        }

        [Fact]
        public void ImagePrintSendsTheOpenedPicture()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Files.Enqueue(Ui.Picture(16, 9));
                ui.Click("button5");
                // A 16 by 9 picture shows 9 in textBox6 after opening, and printing changes it to
                // 8.
                Assert.Equal("9", ui.Text("textBox6"));
                ui.Click("button10");
                Assert.Equal("8", ui.Text("textBox6"));
                // Eight FF 00 pairs make 16 data bytes, which agrees with 2 bytes per row (16
                // pixels) over 8 rows, and the header carries 02 and 08.
                Assert.Equal(Ui.Hex("1D 26 00 02 08 00" + string.Concat(Enumerable.Repeat(" FF 00", 8))), ui.Sent());
            });
        }

        [Fact]
        public void TestPrintSendsCharactersThenTheTestBand()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Click("Button3");
                byte[] sent = ui.Sent();
                Assert.Equal(Ui.Hex("1B 40 1B 21 01 20 21"), sent.Take(7));
                // The end of the stream is the 4-byte closing sequence, preceded by a 128 by 48
                // byte band and its 5-byte 1B 2A 61 80 00 header, so band is the header's offset.
                int band = sent.Length - 4 - 128 * 48 - 5;
                // Starting 2 bytes early takes in the 1C 2E in front of the header, then the
                // header, then the first five band bytes.
                Assert.Equal(Ui.Hex("1C 2E 1B 2A 61 80 00 FF FF FF FF 00"), sent.Skip(band - 2).Take(12));
                Assert.Equal(Ui.Hex("1D 56 42 00"), sent.Skip(sent.Length - 4));
            });
        }

        [Fact]
        public void SampleReceiptLayouts()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Click("button31");
                string flush = Encoding.ASCII.GetString(ui.Sent());
                // The literal is split after "\x1b" because C# would otherwise read the following
                // "a" as another hex digit of the escape.
                Assert.StartsWith("\x1b@\x1b" + "a\x01\x1d'\x01\0", flush);
                Assert.Contains("\x1b" + "a\0EXAMPLE PRINTER WORKS\r\n", flush);
                Assert.EndsWith("\n\x1dVB\0", flush);
                ui.Get<RadioButton>("radioButton2").Checked = true;
                ui.Click("button31");
                // With radioButton2 checked the same line is preceded by a tab.
                Assert.Contains("\x1b" + "a\0\tEXAMPLE PRINTER WORKS\r\n", Encoding.ASCII.GetString(ui.Sent()));
            });
        }

        [Fact]
        public void ImageIntoNvOrFlashMemory()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Files.Enqueue(Ui.Picture(16, 2));
                ui.Click("button33");
                ui.Get<TextBox>("textBox16").Text = "20";
                ui.Click("button34");
                // The 20 typed into textBox16 is brought down to 16, the picture's width.
                Assert.Equal("16", ui.Text("textBox16"));
                // 1D 57 10 00 holds 16 as a low-then-high byte pair, followed by the two-row image
                // block and the closing sequence.
                Assert.Equal(Ui.Hex("1B 40 1D 4C 00 00 1D 57 10 00 1B 2A 61 02 00 FF 00 FF 00 1D 56 42 00"), ui.Sent());
                ui.Get<RadioButton>("RadioButton6").Checked = true;
                ui.Click("button34");
                // Skipping the first 10 bytes lands on the image header, which with RadioButton6
                // becomes 1C 2A C3 02 00 instead of 1B 2A 61 02 00.
                Assert.Equal(Ui.Hex("1C 2A C3 02 00"), ui.Sent().Skip(10).Take(5));
            });
        }

        [Fact]
        public void Rs232cSettingWrite()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Get<ComboBox>("ComboBox8").SelectedIndex = 2;
                ui.Get<ComboBox>("ComboBox9").SelectedIndex = 1;
                ui.Get<ComboBox>("ComboBox10").SelectedIndex = 2;
                ui.Click("Button17");
                // Selected indexes 2, 1 and 2 appear in order as 02 01 02 after 43 00, and the
                // textBox3 log names the rate as 19200.
                Assert.Equal(Ui.Hex("1D 28 45 0A 00 43 00 02 01 02 00 00 00 00 00"), ui.Sent());
                Assert.Contains(" d2 : Baud rate : 19200 bps", ui.Text("textBox3"));
            });
        }

        [Fact]
        public void UsbSettingWriteAndTheModelItNeeds()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Click("Button7");
                // With no model chosen the job only reports it is not supported and sends nothing.
                Assert.Equal(new[] { "Setting alarm Not supported in this model." }, ui.Messages);
                Assert.Empty(ui.Sent());
                ui.Model("ChkPMU");
                ui.Get<ComboBox>("ComboBox12").SelectedIndex = 1;
                ui.Get<NumericUpDown>("NumericUpDown1").Value = 7;
                ui.Click("Button7");
                // Index 1 and the value 7 show up as 01 07 after 44 00.
                Assert.Equal(Ui.Hex("1D 28 45 0A 00 44 00 01 07 00 00 00 00 00 00"), ui.Sent());
            });
        }

        [Fact]
        public void MemorySwitchWrites()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Model("NewFMP");
                ui.Get<ComboBox>("comboBox13").SelectedIndex = 1;
                ui.Click("button26");
                // Each switch position is an ASCII digit, '2' (32) by default; index 1 of
                // comboBox13 turns the last one into '1' (31).
                Assert.Equal(Ui.Hex("1D 28 45 0A 00 03 02 32 32 32 32 32 32 32 31"), ui.Sent());
                ui.Get<ComboBox>("comboBox22").SelectedIndex = 0;
                ui.Click("button14");
                // comboBox22 controls the third digit of switch 03, and index 0 writes '0'.
                Assert.Equal(Ui.Hex("1D 28 45 0A 00 03 03 32 32 30 32 32 32 32 32"), ui.Sent());
                ui.Get<ComboBox>("comboBox23").SelectedIndex = 1;
                ui.Click("button16");
                // comboBox23 controls the second digit of the same switch 03.
                Assert.Equal(Ui.Hex("1D 28 45 0A 00 03 03 32 31 32 32 32 32 32 32"), ui.Sent());
                // Setting numericUpDown7 to 1 relabels label28 and refills comboBox26 with three
                // fixed entries.
                ui.Get<NumericUpDown>("numericUpDown7").Value = 1;
                Assert.Equal("d2 : Receive buffer capacity", ui.Text("label28"));
                Assert.Equal(new object[] { "48 : 4Kbytes", "49 : 45bytes", "50 : not change" }, ui.Get<ComboBox>("comboBox26").Items.Cast<object>());
                ui.Get<ComboBox>("comboBox25").SelectedIndex = 1;
                ui.Click("button23");
                Assert.Equal(Ui.Hex("1D 28 45 0A 00 03 01 32 32 32 32 32 32 32 31"), ui.Sent());
            });
        }

        [Fact]
        public void EscDelOptionAndGsA()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Get<ComboBox>("comboBox14").SelectedIndex = 2;
                // The first click happens before any model is chosen; after Chk62H is chosen the
                // sent bytes are 1B 7F with index 2 as the last byte.
                ui.Click("button29");
                ui.Model("Chk62H");
                ui.Click("button29");
                Assert.Equal(Ui.Hex("1B 7F 02"), ui.Sent());
                ui.Model("ChkPMU");
                ui.Click("button32");
                Assert.Equal(Ui.Hex("1D 28 41 01 00 41"), ui.Sent());
                // Only one message is expected across the whole run.
                Assert.Single(ui.Messages);
            });
        }

        [Fact]
        public void BankChangeCheckAndPositionAdjustment()
        {
            Ui.Run("FILE", ui =>
            {
                ui.Model("Chk638W");
                ui.Get<NumericUpDown>("numericUpDown9").Value = 3;
                ui.Click("button44");
                ui.Click("button45");
                ui.Get<NumericUpDown>("numericUpDown13").Value = 9;
                ui.Click("button50");
                // The three jobs give three commands in click order, with 03 from numericUpDown9
                // and 09 from numericUpDown13.
                Assert.Equal(Ui.Hex("1B 58 02 03 1D 28 41 05 1D 28 41 03 09"), ui.Sent());
            });
        }

        [Fact]
        public void FirmwareDownloadAndCancel()
        {
            string file = Path.Combine(Path.GetTempPath(), "PRN01.mhx");
            // The file is 100 bytes longer than the 10240 data bytes expected to leave before the
            // cancel.
            File.WriteAllBytes(file, Enumerable.Repeat((byte)'0', 10240 + 100).ToArray());
            Ui.Run("FILE", ui =>
            {
                ui.Model("ChkFMP");
                ui.Select("button37");
                ui.Get<CheckBox>("checkBox1").Checked = false;
                ui.Get<TextBox>("textBox18").Text = file;
                // Each change to label17 clicks button41, which cancels the download partway
                // through.
                ui.Get<Label>("label17").TextChanged += (s, e) => ui.Get<Button>("button41").PerformClick();
                ui.Click("button37");
                Assert.Equal(new[] { "FW_UpDate alarm FW_UpDate Cancel." }, ui.Messages);
                byte[] sent = ui.Sent();
                Assert.Equal(9 + 10240, sent.Length);
                // Nine header bytes come first; the tenth, 30, is the file's first '0' byte.
                Assert.Equal(Ui.Hex("1B 59 01 1B 78 61 0C 01 81 30"), sent.Take(10));
                Assert.Equal("Boot Update execution : \r\nData transmission : \r\n", ui.Text("textBox7"));
            });
        }

        [Fact]
        public void DownloadCharacterEditSaveLoadAndRegister()
        {
            string file = Path.Combine(Path.GetTempPath(), "glyph.bin");
            string large = Path.Combine(Path.GetTempPath(), "large.bin");
            File.Delete(file);
            File.WriteAllBytes(large, Enumerable.Repeat((byte)0xff, 100).ToArray());
            Ui.Run("FILE", ui =>
            {
                ui.Select("DC_VIEW");
                PictureBox view = ui.Get<PictureBox>("DC_VIEW");
                // OnMouseClick is protected, so reflection raises a left click at (95, 15) on the
                // glyph view.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 95, 15, 0) });
                // The click sets one dot, shown as 40 in the second row of the hex text.
                Assert.StartsWith("00 00 00 \r\n00 40 00", ui.Text("DC_Text"));
                ui.Files.Enqueue(file);
                ui.Click("Write_button");
                // The saved glyph is 72 bytes.
                Assert.Equal(72, File.ReadAllBytes(file).Length);
                ui.Click("Registration_button");
                // The glyph data follows 1B 26 01 41 41 and starts with the same 00 00 00 00 00 40
                // as the hex text.
                Assert.Equal(Ui.Hex("1B 21 03 1B 26 01 41 41 00 00 00 00 00 40"), ui.Sent().Take(14));
                ui.Click("Clear_button");
                Assert.StartsWith("00 00 00", ui.Text("DC_Text"));
                ui.Click("Write_button");
                ui.Files.Enqueue(file);
                ui.Click("Read_button");
                // Reading the file queued earlier brings the clicked dot back after Clear_button
                // wiped it.
                Assert.StartsWith("00 00 00 \r\n00 40 00", ui.Text("DC_Text"));
                ui.Get<RadioButton>("Font_0816").Checked = true;
                // Font_0816 narrows the view to 81 pixels, and each text row then holds one byte.
                Assert.Equal(81, view.Width);
                Assert.StartsWith("00 \r\n", ui.Text("DC_Text"));
                ui.Click("Erase_button");
                ui.Get<RadioButton>("area_rom").Checked = true;
                ui.Click("Print_button");
                // With area_rom checked, Print_button sends 1B 3F 00 41 and then 1B 25 01 44, each
                // after 1B 21 00.
                Assert.Equal(Ui.Hex("1B 21 00 1B 3F 00 41 1B 21 00 1B 25 01 44"), ui.Sent().Take(14));
                ui.Files.Enqueue(large);
                ui.Click("Read_button");
                // The 100-byte file of FF is read in the 8x16 layout, so every shown byte is ff.
                Assert.StartsWith("ff \r\nff", ui.Text("DC_Text"));
            });
        }
    }
}
