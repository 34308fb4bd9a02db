using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DSM51.Tests
{
    /// <summary>
    /// The board's peripherals as a program drives them through MOVX at F000h and up and the port
    /// pins, and as the window shows them after a refresh (every Step refreshes before and after).
    /// </summary>
    public class PeripheralTests
    {
        [Fact]
        public void SevenSegmentShowsTheSelectedDigitAndP16Blanks()
        {
            // MOV DPTR,#0FF30h; MOV A,#41h; MOVX @DPTR,A   (select digit 0 and the F LEDs)
            // MOV DPTR,#0FF38h; MOV A,#5Bh; MOVX @DPTR,A   (segments 0101 1011)
            // CLR P1.6; SETB P1.6; SJMP $
            using (var board = new Board(0x90, 0xFF, 0x30, 0x74, 0x41, 0xF0, 0x90, 0xFF, 0x38, 0x74, 0x5B, 0xF0,
                                         0xC2, 0x96, 0xD2, 0x96, 0x80, 0xFE))
            {
                var digits = board.Get<Bitmap[]>("LEDDisp");
                board.Step(6);
                // P1.6 is still high after reset, so the display stays dark.
                Assert.Same(digits[0], board.Get<PictureBox>("LEDS5").Image);
                board.Step(1);
                // Select bit 0 is the rightmost digit; bit 6 lights F0..F5 from the data bits.
                Assert.Same(digits[0x5B], board.Get<PictureBox>("LEDS5").Image);
                Assert.Same(digits[0], board.Get<PictureBox>("LEDS0").Image);
                Assert.Same(board.Get<Bitmap>("LEDS1Bitmap"), board.Get<PictureBox>("LEDF0").Image);
                Assert.Same(board.Get<Bitmap>("LEDS0Bitmap"), board.Get<PictureBox>("LEDF2").Image);
                Assert.Same(board.Get<Bitmap>("LEDS2Bitmap"), board.Get<PictureBox>("LEDF4").Image);
                // The per-batch pass draws the same picture.
                board.Get<PictureBox>("LEDS5").Image = null;
                board.Call("UpdateDisplayWorkRefresh");
                Assert.Same(digits[0x5B], board.Get<PictureBox>("LEDS5").Image);
                // With P1.6 set the segments fade after LEDDuration (1000) cycles: 801 cycles
                // later still lit, 1001 cycles later dark.
                board.Step(401);
                Assert.Same(digits[0x5B], board.Get<PictureBox>("LEDS5").Image);
                board.Step(100);
                Assert.Same(digits[0], board.Get<PictureBox>("LEDS5").Image);
            }
        }

        [Fact]
        public void LcdTakesCommandsAndTextAfterTheBusyFlagAndShowsTheFileGlyphs()
        {
            // 0000: MOV R0,#80h; MOV A,#0Fh; ACALL out; MOV A,#01h; ACALL out; INC R0
            // 000B: MOV A,#'H'; ACALL out; MOV A,#'I'; ACALL out
            // 0013: DEC R0; MOV A,#81h; ACALL out (DDRAM address 1); ACALL wait; INC DPL; MOVX A,@DPTR; SJMP $
            // 0020 wait: MOV DPTR,#0FF82h; w: MOVX A,@DPTR; JB ACC.7,w; RET
            // 0028 out: MOV B,A; ACALL wait; MOV DPL,R0; MOV A,B; MOVX @DPTR,A; RET
            var code = At(new[] { 0x78, 0x80, 0x74, 0x0F, 0x11, 0x28, 0x74, 0x01, 0x11, 0x28, 0x08,
                                  0x74, 0x48, 0x11, 0x28, 0x74, 0x49, 0x11, 0x28,
                                  0x18, 0x74, 0x81, 0x11, 0x28, 0x11, 0x20, 0x05, 0x82, 0xE0, 0x80, 0xFE },
                          0x20, 0x90, 0xFF, 0x82, 0xE0, 0x20, 0xE7, 0xFC, 0x22,
                                0xF5, 0xF0, 0x11, 0x20, 0x88, 0x82, 0xE5, 0xF0, 0xF0, 0x22);
            using (var board = new Board(code))
            {
                board.Step(3000);
                var text = board.Get<int[]>("LCDTextMem");
                Assert.Equal(new[] { 'H', 'I', ' ' }, new[] { (char)text[0], (char)text[1], (char)text[2] });
                Assert.Equal('I', (char)board.Int(0xE0));
                // Cell 0 holds the file's 'H': each dot 2x2, bit 4 leftmost, lit black, unlit white.
                var rom = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HD44780.ROM"));
                var cell = (Bitmap)board.Get<PictureBox>("LCD00").Image;
                for (int y = 0; y < 16; y++)
                {
                    for (int x = 0; x < 10; x++)
                    {
                        bool lit = ((rom['H' * 8 + y / 2] >> (4 - x / 2)) & 1) == 1;
                        Assert.Equal((lit ? Color.Black : Color.White).ToArgb(), cell.GetPixel(x, y).ToArgb());
                    }
                }
                // The cursor (0Fh: cursor and blink) sits on cell 1: grey ground, white dots, black bar.
                cell = (Bitmap)board.Get<PictureBox>("LCD01").Image;
                Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), cell.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.White.ToArgb(), cell.GetPixel(4, 2).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), cell.GetPixel(0, 15).ToArgb());
            }
        }

        [Fact]
        public void AllEightUserCharactersAreDefinedAndShownAfterReturnHome()
        {
            // 0000: MOV R0,#80h; MOV A,#0Ch; ACALL out (display on); MOV A,#40h; ACALL out; INC R0
            // 000B: MOV R2,#0; def: MOV A,R2; ACALL out; INC R2; CJNE R2,#64,def   (rows 00h-3Fh)
            // 0014: DEC R0; MOV A,#02h; ACALL out (return home); INC R0
            // 001A: MOV R2,#0; txt: MOV A,R2; ACALL out; INC R2; CJNE R2,#8,txt; 0023: SJMP $
            // 0025 wait: MOV DPTR,#0FF82h; w: MOVX A,@DPTR; JB ACC.7,w; RET
            // 002D out: MOV B,A; ACALL wait; MOV DPL,R0; MOV A,B; MOVX @DPTR,A; RET
            using (var board = new Board(0x78, 0x80, 0x74, 0x0C, 0x11, 0x2D, 0x74, 0x40, 0x11, 0x2D, 0x08,
                                         0x7A, 0x00, 0xEA, 0x11, 0x2D, 0x0A, 0xBA, 0x40, 0xF9,
                                         0x18, 0x74, 0x02, 0x11, 0x2D, 0x08,
                                         0x7A, 0x00, 0xEA, 0x11, 0x2D, 0x0A, 0xBA, 0x08, 0xF9, 0x80, 0xFE,
                                         0x90, 0xFF, 0x82, 0xE0, 0x20, 0xE7, 0xFC, 0x22,
                                         0xF5, 0xF0, 0x11, 0x25, 0x88, 0x82, 0xE5, 0xF0, 0xF0, 0x22))
            {
                board.Click("PrgStart");
                WindowTests.Pump(() => board.Get<int>("PC") == 0x23, 3000);
                board.Click("PrgStop");
                Assert.Equal(0x23, board.Get<int>("PC"));
                Assert.Equal(Enumerable.Range(0, 64), board.Get<int[]>("LCDUserCharMem").Take(64));
                Assert.Equal(Enumerable.Range(0, 8), board.Get<int[]>("LCDTextMem").Take(8));
                // Cell 0 shows user character 0, whose rows are 00h-07h.
                var cell = (Bitmap)board.Get<PictureBox>("LCD00").Image;
                for (int y = 0; y < 16; y++)
                {
                    for (int x = 0; x < 10; x++)
                    {
                        bool lit = ((y / 2 >> (4 - x / 2)) & 1) == 1;
                        Assert.Equal((lit ? Color.Black : Color.White).ToArgb(), cell.GetPixel(x, y).ToArgb());
                    }
                }
                // Cursor left from CGRAM address 40h wraps to 7Fh, the last row of character 7.
                foreach (int command in new[] { 0x40, 0x10 })
                {
                    board.Set("LCDWorking", 0);
                    board.Set("LCDWriteCmd", command);
                    board.Call("DoLCDCommand", true);
                }
                Assert.Equal(0x3F, board.Call("LCDReadData"));
            }
        }

        [Fact]
        public void KeysReachTheProgramThroughFF21FF22AndP35()
        {
            // MOV DPTR,#0FF30h; MOV A,#20h; MOVX @DPTR,A   (select the S0 line)
            // loop: MOV DPTR,#0FF21h; MOVX A,@DPTR; MOV R0,A; INC DPTR; MOVX A,@DPTR; MOV R1,A
            //       MOV C,P3.5; MOV 00h,C; SJMP loop
            using (var board = new Board(0x90, 0xFF, 0x30, 0x74, 0x20, 0xF0,
                                         0x90, 0xFF, 0x21, 0xE0, 0xF8, 0xA3, 0xE0, 0xF9, 0xA2, 0xB5, 0x92, 0x00, 0x80, 0xF2))
            {
                board.Step(3);
                // A click latches M3, the numeric pad holds M1, the right mouse button holds MA.
                board.Click("M3");
                Key(board, "KeyControl_KeyDown", Keys.NumPad1);
                board.Call("MA_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                board.Step(9);
                Assert.Equal(0xF5, board.Int(0));
                Assert.Equal(0xFB, board.Int(1));
                Assert.False(board.Bit(0));
                // The Left arrow holds S0, which the program sees on P3.5 while its line is selected.
                Key(board, "KeyControl_KeyDown", Keys.Left);
                board.Step(9);
                Assert.True(board.Bit(0));
                // Down holds S1, whose line (bit 4) is not selected.
                Key(board, "KeyControl_KeyUp", Keys.Left);
                Key(board, "KeyControl_KeyDown", Keys.Down);
                board.Step(9);
                Assert.False(board.Bit(0));
                board.Click("M3");
                Key(board, "KeyControl_KeyUp", Keys.NumPad1);
                board.Call("MA_MouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                board.Step(9);
                Assert.Equal(0xFF, board.Int(0));
                Assert.Equal(0xFF, board.Int(1));
            }
        }

        [Fact]
        public void TestLedAndBuzzerFollowP17AndP15PlainOrAveraged()
        {
            // CLR P1.7; CLR P1.5; SETB P1.2; SETB P1.0; CLR P1.3
            // loop: CPL P1.7; CPL P1.5; SJMP loop
            using (var board = new Board(0xC2, 0x97, 0xC2, 0x95, 0xD2, 0x92, 0xD2, 0x90, 0xC2, 0x93,
                                         0xB2, 0x97, 0xB2, 0x95, 0x80, 0xFA))
            {
                var led = board.Get<Bitmap[]>("TestDiodeBitmap");
                var buzz = board.Get<Bitmap[]>("TestBuzzBitmap");
                board.Step(5);
                Assert.Same(led[16], board.Get<PictureBox>("TestLED").Image);
                Assert.Same(buzz[6], board.Get<PictureBox>("TestBuzz").Image);
                Assert.True(board.Get<CheckBox>("IsoO1").Checked);
                Assert.False(board.Get<CheckBox>("IsoO2").Checked);
                Assert.True(board.Get<CheckBox>("RS2O").Checked);
                // Averaged while the program runs: each timer refresh shows the share of cycles
                // since the last one, here half for both bits.
                board.Get<CheckBox>("UpdTest").Checked = false;
                board.Get<CheckBox>("UpdTest2").Checked = true;
                Assert.False(board.Get<CheckBox>("UpdTest").Enabled);
                board.Click("PrgStart");
                bool averaged = false;
                for (int i = 0; i < 300 && !averaged; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                    averaged = board.Get<PictureBox>("TestLED").Image == led[8] && board.Get<PictureBox>("TestBuzz").Image == buzz[3];
                }
                board.Click("PrgStop");
                Assert.True(averaged);
                // The refresh after a step has no cycles left to average and shows the plain state.
                board.Click("PrgReset");
                board.Step(2);
                Assert.Same(led[16], board.Get<PictureBox>("TestLED").Image);
                Assert.Same(buzz[6], board.Get<PictureBox>("TestBuzz").Image);
            }
        }

        [Fact]
        public void AnalogConversionEndsWithTheBoardInterruptAndDacShowsOnItsBar()
        {
            // 0000: LJMP 0030h
            // 0013: MOV DPTR,#0FF00h; MOVX A,@DPTR; MOV R0,A; MOV DPTR,#0FF10h; MOVX A,@DPTR; MOV R1,A
            //       MOV DPTR,#0FF00h; MOV A,R0; MOVX @DPTR,A; INC R2; RETI
            // 0030: MOV IE,#84h; MOV DPTR,#0FF08h; MOV A,#0A5h; MOVX @DPTR,A
            //       MOV DPTR,#0FF18h; MOV A,#03h; MOVX @DPTR,A; MOV DPTR,#0FF10h; MOVX @DPTR,A; SJMP $
            var code = At(At(new[] { 0x02, 0x00, 0x30 },
                             0x13, 0x90, 0xFF, 0x00, 0xE0, 0xF8, 0x90, 0xFF, 0x10, 0xE0, 0xF9,
                                   0x90, 0xFF, 0x00, 0xE8, 0xF0, 0x0A, 0x32),
                          0x30, 0x75, 0xA8, 0x84, 0x90, 0xFF, 0x08, 0x74, 0xA5, 0xF0,
                                0x90, 0xFF, 0x18, 0x74, 0x03, 0xF0, 0x90, 0xFF, 0x10, 0xF0, 0x80, 0xFE);
            using (var board = new Board(code))
            {
                // The isolated input IsoI2 held high keeps line 1 of the controller quiet.
                board.Get<CheckBox>("IsoI2").Checked = true;
                var slider = board.Get<TrackBar>("AnalogI3");
                slider.Value = 200;
                board.Call("AnalogI3_Scroll", slider, EventArgs.Empty);
                Assert.Equal("I3: 200", board.Get<Label>("AnalogI3V").Text);
                board.Step(10);
                Assert.Equal(0, board.Int(2));
                board.Step(200);
                // One interrupt: source 0 read at FF00h, the channel-3 value at FF10h, INT1 released.
                Assert.Equal(new[] { 0, 200, 1 }, new[] { board.Int(0), board.Int(1), board.Int(2) });
                Assert.True((board.Int(0xB0) & 0x08) != 0);
                Assert.Equal(0xA5, board.Get<TrackBar>("AnalogO").Value);
                Assert.Equal("O: 165", board.Get<Label>("AnalogOV").Text);
            }
        }

        [Fact]
        public void WatchdogResetsTheCpuWhenP14StopsFalling()
        {
            // INC R7; CLR P1.4; DJNZ R6,$; SETB P1.4; CLR P1.4; SJMP $
            using (var board = new Board(0x0F, 0xC2, 0x94, 0xDE, 0xFE, 0xD2, 0x94, 0xC2, 0x94, 0x80, 0xFE))
            {
                var bar = board.Get<ProgressBar>("WatchdogTimer");
                // Each falling edge of P1.4 reloads the full count (230400 cycles), also mid-count.
                board.Step(260);
                Assert.Equal(230400, bar.Value);
                board.Step(115199);
                Assert.Equal(2, bar.Value);
                Assert.Equal(1, board.Int(7));
                // The next SJMP runs it out: reset to 0000h, which counts again in R7 and restarts.
                board.Step(3);
                Assert.Equal(2, board.Int(7));
                Assert.Equal(230400, bar.Value);
            }
        }

        [Fact]
        public void Port8255OutputsShowInTheBoxesAndInputsReadTheBoxes()
        {
            // MOV DPTR,#0FF2Bh; MOV A,#80h; MOVX @DPTR,A            (all outputs, mode 0)
            // MOV DPTR,#0FF28h; MOV A,#5Ah; MOVX @DPTR,A; INC DPTR; MOV A,#0C3h; MOVX @DPTR,A
            // MOV DPTR,#0FF2Bh; MOV A,#0Bh; MOVX @DPTR,A            (set PC5)
            // MOV A,#90h; MOVX @DPTR,A                              (port A input)
            // MOV DPTR,#0FF28h; MOVX A,@DPTR; MOV R0,A; SJMP $
            using (var board = new Board(0x90, 0xFF, 0x2B, 0x74, 0x80, 0xF0,
                                         0x90, 0xFF, 0x28, 0x74, 0x5A, 0xF0, 0xA3, 0x74, 0xC3, 0xF0,
                                         0x90, 0xFF, 0x2B, 0x74, 0x0B, 0xF0, 0x74, 0x90, 0xF0,
                                         0x90, 0xFF, 0x28, 0xE0, 0xF8, 0x80, 0xFE))
            {
                board.Step(12);
                Assert.Equal(new[] { 0x5A, 0xC3, 0x20 }, new[] { Boxes(board, "A"), Boxes(board, "B"), Boxes(board, "C") });
                Assert.Equal(">  A7", board.Get<CheckBox>("PortA7").Text);
                board.Step(2);
                Assert.Equal("<  A7", board.Get<CheckBox>("PortA7").Text);
                Assert.Equal(">  B7", board.Get<CheckBox>("PortB7").Text);
                // The user sets the input pins; the program reads them and the boxes keep them.
                for (int i = 0; i < 8; i++)
                {
                    board.Get<CheckBox>("PortA" + i).Checked = i == 0 || i == 7;
                }
                board.Step(3);
                Assert.Equal(0x81, board.Int(0));
                Assert.Equal(0x81, Boxes(board, "A"));
            }
        }

        [Fact]
        public void IsolatedInputsReachP3AndTheInterruptControllerOnInt1()
        {
            // 0000: LJMP 0030h
            // 0013: MOV DPTR,#0FF00h; MOVX A,@DPTR; MOV R0,A; MOVX @DPTR,A; INC R2; RETI
            // 0030: MOV IE,#84h; loop: MOV A,P3; MOV R1,A; SJMP loop
            var code = At(At(new[] { 0x02, 0x00, 0x30 },
                             0x13, 0x90, 0xFF, 0x00, 0xE0, 0xF8, 0xF0, 0x0A, 0x32),
                          0x30, 0x75, 0xA8, 0x84, 0xE5, 0xB0, 0xF9, 0x80, 0xFB);
            using (var board = new Board(code))
            {
                board.Get<CheckBox>("IsoI1").Checked = true;
                // After power on both line inputs are ticked and their lines high.
                Assert.True(board.Get<CheckBox>("RS1I").Checked && board.Get<CheckBox>("RS2I").Checked);
                Assert.True(board.Get<bool[]>("P3")[2] && board.Get<bool>("ComIBit"));
                board.Get<CheckBox>("RS2I").Checked = false;
                // IsoI2 low latches line 1, which pulls INT1 low; the handler's clear does not hold
                // while the input stays low, so the interrupt keeps coming back.
                board.Step(40);
                Assert.Equal(1, board.Int(0));
                Assert.True(board.Int(2) >= 3);
                board.Get<CheckBox>("IsoI2").Checked = true;
                board.Step(20);
                int served = board.Int(2);
                board.Step(20);
                Assert.Equal(served, board.Int(2));
                // P3 as the program reads it: P3.4 = IsoI1 high, P3.3 = INT1 released, P3.2 = RS2I low.
                Assert.Equal(0x18, board.Int(1) & 0x1C);
            }
        }

        [Fact]
        public void Rs1LineBoxesCarryTheSerialPortBits()
        {
            // MOV TMOD,#20h; MOV TH1,#0FFh; MOV TL1,#0FFh; SETB TR1   (32 cycles a bit)
            // MOV SCON,#50h; JNB RI,$; CLR A; MOV SBUF,A; SJMP $
            using (var board = new Board(0x75, 0x89, 0x20, 0x75, 0x8D, 0xFF, 0x75, 0x8B, 0xFF, 0xD2, 0x8E,
                                         0x75, 0x98, 0x50, 0x30, 0x98, 0xFD, 0xE4, 0xF5, 0x99, 0x80, 0xFE))
            {
                var input = board.Get<CheckBox>("RS1I");
                board.Step(5);
                // Start bit, 0xA5 low bit first, stop bit: each held 32 cycles (16 JNB).
                int frame = (0xA5 << 1) | 0x200;
                for (int bit = 0; bit < 10; bit++)
                {
                    input.Checked = ((frame >> bit) & 1) == 1;
                    board.Step(16);
                }
                Assert.Equal(0xA5, board.Int(0x99));
                // The reply 00h holds RS1O low for its start and data bits, then the stop bit.
                board.Step(50);
                Assert.False(board.Get<CheckBox>("RS1O").Checked);
                board.Step(200);
                Assert.True(board.Get<CheckBox>("RS1O").Checked);
                Assert.True(board.Bit(0x99));
            }
        }

        /// <summary>
        /// Pads code with NOPs up to an address and puts more bytes there.
        /// </summary>
        static int[] At(int[] code, int address, params int[] more)
        {
            var all = new int[address + more.Length];
            Array.Copy(code, all, code.Length);
            Array.Copy(more, 0, all, address, more.Length);
            return all;
        }

        static void Key(Board board, string handler, Keys key)
        {
            board.Call(handler, null, new KeyEventArgs(key));
        }

        /// <summary>
        /// An 8255 port's eight boxes as a byte, box 7 the top bit.
        /// </summary>
        static int Boxes(Board board, string port)
        {
            int value = 0;
            for (int i = 7; i >= 0; i--)
            {
                value = value * 2 + (board.Get<CheckBox>("Port" + port + i).Checked ? 1 : 0);
            }
            return value;
        }
    }
}
