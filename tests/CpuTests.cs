using Xunit;

namespace DSM51.Tests
{
    /// <summary>
    /// The 8051 core: small programs loaded as HEX, stepped with the Step button and read from
    /// the register boxes. PSW reads CY AC F0 RS1 RS0 OV - P, bit 7 first.
    /// </summary>
    public class CpuTests
    {
        static Board Open(params int[] program)
        {
            var board = new Board(program);
            board.Click("DebugToggle");
            return board;
        }

        // Steps one instruction and returns "A PSW" as the window shows them.
        static string Next(Board board)
        {
            board.Step(1);
            return board.Reg("A") + " " + board.Reg("PSW");
        }

        // Steps one instruction at a time until the PC box shows the address (at most 50 steps).
        static void StepTo(Board board, string pc)
        {
            for (int i = 0; i < 50 && board.Reg("PC") != pc; i++)
            {
                board.Step(1);
            }
            Assert.Equal(pc, board.Reg("PC"));
        }

        [Fact]
        public void AddAddcSubbAndDaSetCarryAuxCarryOverflowAndParity()
        {
            using (var board = Open(
                0x74, 0x7F,     // MOV A,#7Fh
                0x24, 0x01,     // ADD A,#01h
                0x24, 0x80,     // ADD A,#80h
                0x34, 0x00,     // ADDC A,#00h
                0xC3,           // CLR C
                0x94, 0x02,     // SUBB A,#02h
                0x94, 0x7F,     // SUBB A,#7Fh
                0x74, 0x19,     // MOV A,#19h
                0x24, 0x28,     // ADD A,#28h
                0xD4,           // DA A
                0x74, 0x99,     // MOV A,#99h
                0x24, 0x01,     // ADD A,#01h
                0xD4))          // DA A
            {
                Assert.Equal("7F 00000001", Next(board));
                Assert.Equal("80 01000101", Next(board));   // signed overflow out of bit 6, half carry
                Assert.Equal("00 10000100", Next(board));   // 80h+80h: carry and overflow
                Assert.Equal("01 00000001", Next(board));   // the carry is added in
                board.Step(1);
                Assert.Equal("FF 11000000", Next(board));   // 01h-02h borrows
                Assert.Equal("7F 01000101", Next(board));   // FFh-7Fh-1: half borrow, overflow
                board.Step(1);
                Assert.Equal("41 01000000", Next(board));
                Assert.Equal("47 01000000", Next(board));   // 19+28 = 47 in BCD
                board.Step(1);
                Assert.Equal("9A 00000000", Next(board));
                Assert.Equal("00 10000000", Next(board));   // 99+01 = 100 in BCD, C set
            }
        }

        [Fact]
        public void MulAndDivUseBAndSetOverflow()
        {
            using (var board = Open(
                0x74, 0x50,         // MOV A,#50h
                0x75, 0xF0, 0xA0,   // MOV B,#0A0h
                0xD3,               // SETB C
                0xA4,               // MUL AB
                0x74, 0x25,         // MOV A,#25h
                0x75, 0xF0, 0x04,   // MOV B,#04h
                0x84,               // DIV AB
                0x75, 0xF0, 0x00,   // MOV B,#00h
                0x84))              // DIV AB
            {
                board.Step(4);
                Assert.Equal("00 00000100", board.Reg("A") + " " + board.Reg("PSW"));
                Assert.Equal("32", board.Reg("B"));
                board.Step(3);
                Assert.Equal("09 00000000", board.Reg("A") + " " + board.Reg("PSW"));
                Assert.Equal("01", board.Reg("B"));
                board.Step(2);
                string psw = board.Reg("PSW");
                Assert.Equal('0', psw[0]);  // C cleared
                Assert.Equal('1', psw[5]);  // OV: divide by zero
            }
        }

        [Fact]
        public void RotatesMoveBitsAroundAndThroughCarry()
        {
            using (var board = Open(
                0x74, 0x81,     // MOV A,#81h
                0xC3,           // CLR C
                0x23,           // RL A
                0x03,           // RR A
                0x33,           // RLC A
                0x13,           // RRC A
                0x13))          // RRC A
            {
                board.Step(2);
                Assert.Equal("03 00000000", Next(board));
                Assert.Equal("81 00000000", Next(board));
                Assert.Equal("02 10000001", Next(board));
                Assert.Equal("81 00000000", Next(board));
                Assert.Equal("40 10000001", Next(board));
            }
        }

        [Fact]
        public void RegisterBanksFollowRs0Rs1AndMovxAtR0TakesP2AsHighByte()
        {
            using (var board = Open(
                0x78, 0x11,         // MOV R0,#11h      bank 0
                0xD2, 0xD3,         // SETB RS0
                0x78, 0x22,         // MOV R0,#22h      bank 1
                0xD2, 0xD4,         // SETB RS1
                0x78, 0x33,         // MOV R0,#33h      bank 3
                0xC2, 0xD3,         // CLR RS0
                0x78, 0x44,         // MOV R0,#44h      bank 2
                0x75, 0xA0, 0x12,   // MOV P2,#12h
                0x74, 0x5A,         // MOV A,#5Ah
                0xF2,               // MOVX @R0,A
                0xE4,               // CLR A
                0xE2))              // MOVX A,@R0
            {
                board.Step(8);
                Assert.Equal("00010000", board.Reg("PSW"));
                Assert.Equal(new[] { 0x11, 0x22, 0x44, 0x33 },
                    new[] { board.Int(0x00), board.Int(0x08), board.Int(0x10), board.Int(0x18) });
                board.Step(3);
                Assert.Equal(0x5A, board.Get<int[]>("RamMem")[0x1244]);
                board.Step(2);
                Assert.Equal("5A", board.Reg("A"));
            }
        }

        [Fact]
        public void Timer0OverflowEntersVector000BAndHighPriorityPreemptsLow()
        {
            var program = new int[0x52];
            int[] reset = { 0x02, 0x00, 0x30 };                 // LJMP 0030h
            int[] timer0 = { 0x05, 0x30, 0x32 };                // 000B: INC 30h / RETI
            int[] timer1 = { 0x80, 0xFE };                      // 001B: SJMP $
            int[] main = {
                0x75, 0x89, 0x11,   // 0030: MOV TMOD,#11h
                0x75, 0x8C, 0xFF,   // 0033: MOV TH0,#0FFh
                0x75, 0x8A, 0xF0,   // 0036: MOV TL0,#0F0h
                0xD2, 0x8C,         // 0039: SETB TR0
                0x30, 0x8D, 0xFD,   // 003B: JNB TF0,$
                0x75, 0xA8, 0x82,   // 003E: MOV IE,#82h      EA, ET0
                0x75, 0x8C, 0xFF,   // 0041: MOV TH0,#0FFh
                0x75, 0x8A, 0xF0,   // 0044: MOV TL0,#0F0h
                0x75, 0xB8, 0x02,   // 0047: MOV IP,#02h      PT0
                0xD2, 0xAB,         // 004A: SETB ET1
                0xD2, 0x8F,         // 004C: SETB TF1         low-priority request
                0x80, 0xFE };       // 004E: SJMP $
            reset.CopyTo(program, 0);
            timer0.CopyTo(program, 0x0B);
            timer1.CopyTo(program, 0x1B);
            main.CopyTo(program, 0x30);
            using (var board = Open(program))
            {
                board.Step(5);
                StepTo(board, "003E");
                Assert.Equal("00110000", board.Reg("TCON"));    // TF0 set, not yet served

                board.Step(1);
                Assert.Equal("000B", board.Reg("PC"));
                Assert.Equal("09", board.Reg("SP"));
                Assert.Equal("00010000", board.Reg("TCON"));    // TF0 cleared on entry
                Assert.Equal(new[] { 0x41, 0x00 }, new[] { board.Int(0x08), board.Int(0x09) });
                board.Step(2);
                Assert.Equal("0041", board.Reg("PC"));
                Assert.Equal("07", board.Reg("SP"));
                Assert.Equal(1, board.Int(0x30));

                // Timer 1 (low) is entered first; timer 0 (high) then interrupts its handler.
                board.Step(5);
                Assert.Equal("001B", board.Reg("PC"));
                Assert.Equal("09", board.Reg("SP"));
                StepTo(board, "000B");
                Assert.Equal("0B", board.Reg("SP"));
                Assert.Equal(new[] { 0x1B, 0x00 }, new[] { board.Int(0x0A), board.Int(0x0B) });
                board.Step(2);
                Assert.Equal("001B", board.Reg("PC"));
                Assert.Equal("09", board.Reg("SP"));
                Assert.Equal(2, board.Int(0x30));
            }
        }

        [Fact]
        public void SerialMode1SetsTiAfterTenBitTimes()
        {
            using (var board = Open(
                0x75, 0x98, 0x40,   // 0000: MOV SCON,#40h   mode 1
                0x75, 0x89, 0x20,   // 0003: MOV TMOD,#20h   timer 1 auto-reload
                0x75, 0x8D, 0xFF,   // 0006: MOV TH1,#0FFh   overflow every cycle
                0x75, 0x8B, 0xFF,   // 0009: MOV TL1,#0FFh
                0xD2, 0x8E,         // 000C: SETB TR1
                0x75, 0x99, 0xA5,   // 000E: MOV SBUF,#0A5h
                0x30, 0x99, 0xFD,   // 0011: JNB TI,$
                0x80, 0xFE))        // 0014: SJMP $
            {
                // 10 bits of 32 overflows each are 320 cycles; a JNB loop is 2 cycles.
                board.Step(106);
                Assert.Equal("0011", board.Reg("PC"));
                Assert.Equal("01000000", board.Reg("SCON"));
                board.Step(100);
                Assert.Equal("0014", board.Reg("PC"));
                Assert.Equal("01000010", board.Reg("SCON"));
            }
        }

        [Fact]
        public void Timer1ClocksTheSerialPortWithoutTf1WhileTimer0IsInMode3()
        {
            // As above with TMOD = 23h: timer 0 in mode 3, timer 1 auto-reload every cycle.
            using (var board = Open(0x75, 0x98, 0x40, 0x75, 0x89, 0x23, 0x75, 0x8D, 0xFF, 0x75, 0x8B, 0xFF,
                                    0xD2, 0x8E, 0x75, 0x99, 0xA5, 0x30, 0x99, 0xFD, 0x80, 0xFE))
            {
                // TF1 is left to TH0, which TR1 runs and which has not overflowed yet.
                board.Step(106);
                Assert.Equal("01000000", board.Reg("TCON"));
                board.Step(100);
                Assert.Equal("0014", board.Reg("PC"));
                Assert.Equal("01000010", board.Reg("SCON"));
            }
        }
    }
}
