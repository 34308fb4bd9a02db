using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DSM_51;
using Xunit;

namespace DSM51.Tests
{
    /// <summary>
    /// The serial data window and two boards linked through their serial ports. The board runs
    /// 921600 machine cycles per second; timer 1 in mode 2 with TH1 = FDh overflows every 3
    /// cycles and ComControl makes one bit of 32 overflows (16 with SMOD, PCON.7), so FDh gives
    /// 96 cycles per bit = 9600 baud, or 19200 baud with SMOD.
    /// </summary>
    public class SerialTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// MOV TMOD,#20h; MOV TH1,#0FDh; MOV TL1,#0FDh; MOV PCON,#pcon; MOV SCON,#scon; SETB TR1,
        /// followed by the given bytes from 0011h.
        /// </summary>
        static int[] Uart(int pcon, int scon, params int[] rest)
        {
            var setup = new[] { 0x75, 0x89, 0x20, 0x75, 0x8D, 0xFD, 0x75, 0x8B, 0xFD, 0x75, 0x87, pcon, 0x75, 0x98, scon, 0xD2, 0x8E };
            return setup.Concat(rest).ToArray();
        }

        /// <summary>
        /// 0011: JNB RI,$; CLR RI; MOV A,SBUF; INC A; MOV C,P; MOV TB8,C; MOV SBUF,A; SJMP 0011h
        /// (echoes each byte plus one, TB8 = even parity in the 9-bit modes).
        /// </summary>
        static int[] Echo(int pcon, int scon)
        {
            return Uart(pcon, scon, 0x30, 0x98, 0xFD, 0xC2, 0x98, 0xE5, 0x99, 0x04, 0xA2, 0xD0, 0x92, 0x9B, 0xF5, 0x99, 0x80, 0xF0);
        }

        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Any).GetValue(owner);
        }

        /// <summary>
        /// Opens the serial window with the board's button and picks line, speed and parity.
        /// </summary>
        static SerialBuffer Open(Board board, int line, int speed, int parity)
        {
            board.Click("DataTransButton");
            var window = board.Get<SerialBuffer>("DataBuffer");
            ((ComboBox)Field(window, "BuffLine")).SelectedIndex = line;
            ((ComboBox)Field(window, "BuffSpeed")).SelectedIndex = speed;
            ((ComboBox)Field(window, "BuffParity")).SelectedIndex = parity;
            return window;
        }

        static void Send(SerialBuffer window, string bytes)
        {
            ((TextBox)Field(window, "BuffData")).Text = bytes;
            ((Button)Field(window, "BuffSend")).PerformClick();
        }

        static string Term(SerialBuffer window)
        {
            typeof(SerialBuffer).GetMethod("TerminalRefresh_Tick", Any).Invoke(window, new object[] { null, EventArgs.Empty });
            return window.Term.Text;
        }

        [Fact]
        public void ByteSentFromTheWindowIsEchoedBackToIt()
        {
            // RS1 at 9600 baud, no parity; the board in mode 1 at TH1 = FDh, SMOD 0.
            using (var board = new Board(Echo(0x00, 0x50)))
            {
                var window = Open(board, 1, 3, 0);
                Assert.True(board.Form.BuffCom1);
                Assert.Equal(96, board.Form.BuffPeriod);
                board.Click("DebugToggle");
                board.Step(6);
                Send(window, "41");
                board.Step(2000);
                Assert.Equal("42  B\r\n", Term(window));
                Assert.True(((Button)Field(window, "BuffSend")).Enabled);
                // 85h is a control character, shown as '.'.
                Send(window, "84");
                board.Step(2000);
                Assert.Equal("42  B\r\n85  .\r\n", Term(window));

                // With no line chosen nothing is queued and Send stays enabled.
                ((ComboBox)Field(window, "BuffLine")).SelectedIndex = 0;
                Send(window, "41");
                Assert.Empty(window.BitsI);
                Assert.True(((Button)Field(window, "BuffSend")).Enabled);
            }
        }

        [Fact]
        public void IsolatedLineIdlesHighAgainAfterReset()
        {
            // loop: MOV C,P3.4; MOV P1.2,C; SJMP loop   (the isolated input wired to its output)
            using (var board = new Board(0xA2, 0xB4, 0x92, 0x92, 0x80, 0xFA))
            {
                var window = Open(board, 3, 3, 0);
                board.Step(100);
                board.Click("PrgReset");
                board.Step(2000);
                Assert.Equal("", Term(window));
                Send(window, "41");
                board.Step(2000);
                Assert.Equal("41  A\r\n", Term(window));
            }
        }

        [Fact]
        public void ParityFramesAt19200WithSmod()
        {
            // Odd parity at 19200 baud; the board in mode 3 with SMOD, TH1 = FDh. 41h has two
            // ones, so its odd parity bit is 1 and lands in RB8. The reply 42h goes out with
            // TB8 = P = 0: the window takes that as the parity bit, not as a new start bit.
            using (var board = new Board(Echo(0x80, 0xD0)))
            {
                var window = Open(board, 1, 4, 2);
                Assert.Equal(48, board.Form.BuffPeriod);
                board.Click("DebugToggle");
                board.Step(6);
                Send(window, "41");
                board.Step(2000);
                Assert.True(board.Bit((int)Registers.RB8));
                Assert.Equal("42  B\r\n", Term(window));
            }
        }

        [Fact]
        public void LinkedBoardsPassAByteAndCloseTogether()
        {
            // First: MOV SBUF,#41h; SJMP $. Second: SJMP $. Both in mode 1 with REN, 9600 baud.
            using (var board = new Board(Uart(0x00, 0x50, 0x75, 0x99, 0x41, 0x80, 0xFE)))
            {
                var window = Open(board, 0, 3, 0);
                ((Button)Field(window, "BuffSecond")).PerformClick();
                Application.DoEvents();
                var second = board.Form.drugiDSM;
                Assert.NotNull(second);
                Assert.Same(board.Form, second.drugiDSM);
                typeof(DSM51Form).GetMethod("LoadHex", Any).Invoke(second, new object[] { Board.Hex(0, Uart(0x00, 0x50, 0x80, 0xFE)) });
                ((Button)Field(second, "DebugToggle")).PerformClick();
                StepOther(second, 6);

                board.Click("DebugToggle");
                board.Step(1000);
                StepOther(second, 1000);

                Assert.Equal(0x41, (int)typeof(DSM51Form).GetMethod("IntRead", Any).Invoke(second, new object[] { 0x99 }));
                Assert.True(((bool[])Field(second, "RegBits"))[(int)Registers.RI]);
                // The first's TI comes from the second's receiver (regTI) when its frame ends.
                Assert.True(board.Bit((int)Registers.TI));

                // Closing the first board closes the second with it.
                board.Form.Close();
                Application.DoEvents();
                Assert.True(second.IsDisposed);
            }
        }

        [Fact]
        public void ClosedSecondBoardLeavesTheSerialPortToTheWindow()
        {
            using (var board = new Board(Echo(0x00, 0x50)))
            {
                var window = Open(board, 1, 3, 0);
                ((Button)Field(window, "BuffSecond")).PerformClick();
                Application.DoEvents();
                var second = board.Form.drugiDSM;
                second.Close();
                Application.DoEvents();
                Assert.True(second.IsDisposed);
                board.Step(6);
                Send(window, "41");
                board.Step(2000);
                Send(window, "42");
                board.Step(2000);
                Assert.Equal("42  B\r\n43  C\r\n", Term(window));
            }
        }

        static void StepOther(DSM51Form form, int n)
        {
            ((TextBox)Field(form, "StepCommands")).Text = n.ToString();
            ((Button)Field(form, "PrgStep")).PerformClick();
            Application.DoEvents();
        }
    }
}
