/*
 * Runs a loaded 8051-style program one instruction at a time. ProgramWork reads the opcode at PC
 * with PrgRead, decodes it in a single switch and applies it to internal memory
 * (IntRead/IntWrite), the working registers (RRead/RWrite), the bit image RegBits, external memory
 * (ExtRead/ExtWrite) and the DPH/DPL pair. Instructions run in batches of DoEventsWork. After each
 * one, PC is wrapped into 0x0000–0xFFFF, per-instruction hooks run, and trap addresses or debug
 * limits may clear Working. Between batches the display may refresh, window messages are pumped
 * and a busy-wait paces the run; PrgAfterWorking runs when Working becomes false.
 */
namespace DSM_51
{

	public partial class DSM51Form : System.Windows.Forms.Form
	{

        /// <summary>
        /// Runs until Working is false. Control goes back to the window message loop only through
        /// the DoEvents call after each batch. Each outer pass runs up to DoEventsWork
        /// instructions, then refreshes the display, pumps messages and waits out the pacing
        /// period. Every stop path in this method clears Working and also sets DoEventsWork to 0,
        /// so the current batch ends right after the instruction that requested the stop.
        /// </summary>
        private void ProgramWork()
        {
            // UpdateInput is called once here, before any instruction runs. This method does not
            // call it again inside the loops.
            UpdateInput();

            // The timer restart and the zeroing of IterateCycles go together, so the first pacing
            // check at the end of the first batch measures time and cycles from the same starting
            // point.
            WorkTimer.Reset();
            WorkTimer.Start();
            IterateCycles = 0;
            // PrgStop is enabled before the loop and is not touched again in this method.
            PrgStop.Enabled = true;
            // Working is tested only here. A stop requested in the middle of a batch therefore
            // still lets the rest of the outer pass run, meaning the display refresh, DoEvents and
            // the pacing wait, before the loop exits.
            while (Working)
            {
                int iter = 0;
                // DoEventsWork is read again on every test. When a stop path sets it to 0, the
                // test fails as soon as iter has been incremented once more, and the batch ends
                // after the current instruction.
                while (iter < DoEventsWork)
                {
                    // Cycles is cleared before every opcode and is not read in this method, so
                    // each instruction starts from zero.
                    Cycles = 0;

                    // Fetch the opcode byte at PC. Most cases advance PC past every byte of their
                    // instruction before acting, so relative offsets and pushed return addresses
                    // refer to the next instruction. RET, RETI and JMP @A+DPTR overwrite PC
                    // instead of stepping it.
                    int rc = PrgRead(PC);

                    // There is a case for every value from 0x00 through 0xFF. Inline cases call
                    // DoOneCycle0 once per machine cycle before changing state and DoOneCycle the
                    // same number of times afterwards: one pair for most opcodes, two for branches
                    // and three-byte forms, four for MUL and DIV. Cases handed to DoAJMP, DoACALL,
                    // DoADD, DoADDC, DoSUBB, DoCJNE or DoDJNZ make no such calls of their own, and
                    // neither does 0xA5.
                    switch (rc)
                    {
                        case 0x0:
                            // A one-byte, one-cycle opcode. Only the PC step and the cycle calls
                            // happen.
                            DoOneCycle0();

                            PC = PC + 1;
                            //NOP

                            DoOneCycle();
                            break;
                        case 0x1:
                            // AJMP takes two bytes: the opcode, then the low eight bits of the
                            // target. PC is moved past both before DoAJMP runs, so DoAJMP starts
                            // from the address of the following instruction.
                            PC = PC + 1;
                            //AJMP addr

                            int addr_1 = PrgRead(PC);

                            PC = PC + 1;

                            // The second argument is the top three opcode bits moved into address
                            // bits 10–8. The eight AJMP opcodes 0x01, 0x21, 0x41 … 0xE1 pass
                            // 0x000, 0x100, 0x200 … 0x700 in that order.
                            DoAJMP(addr_1, 0x000);

                            break;
                        case 0x2:
                            // LJMP is three bytes (opcode, high byte, low byte) and takes two
                            // cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //LJMP

                            int addr_2h = PrgRead(PC);

                            PC = PC + 1;

                            int addr_2l = PrgRead(PC);

                            // The target is high*0x100+low; for example, operand bytes 0x12 0x34
                            // give PC=0x1234. PC is not stepped past the low byte because it is
                            // overwritten here.
                            PC = addr_2h * 0x100 + addr_2l;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x3:
                            // One-byte, one-cycle rotate of ACC that works directly on its eight
                            // RegBits entries rather than through IntRead/IntWrite.
                            DoOneCycle0();

                            PC = PC + 1;
                            //RR A

                            bool tmp_3 = RegBits[RegBitBase . ACC0];
                            // Rotate right. Each bit takes the value of the next higher bit, and
                            // ACC7 gets the saved ACC0; for example, bits 1000 0001 become 1100
                            // 0000. The carry is not involved.
                            RegBits[RegBitBase . ACC0] = RegBits[RegBitBase . ACC1];
                            RegBits[RegBitBase . ACC1] = RegBits[RegBitBase . ACC2];
                            RegBits[RegBitBase . ACC2] = RegBits[RegBitBase . ACC3];
                            RegBits[RegBitBase . ACC3] = RegBits[RegBitBase . ACC4];
                            RegBits[RegBitBase . ACC4] = RegBits[RegBitBase . ACC5];
                            RegBits[RegBitBase . ACC5] = RegBits[RegBitBase . ACC6];
                            RegBits[RegBitBase . ACC6] = RegBits[RegBitBase . ACC7];
                            RegBits[RegBitBase . ACC7] = tmp_3;

                            DoOneCycle();

                            break;
                        case 0x4:
                            // INC A reads and writes ACC as a whole byte through IntRead/IntWrite.
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC A

                            int value_4 = IntRead(RegNum . ACC);

                            // Increment with wrap: 0xFF+1 gives 0x100, which is replaced by 0x00.
                            // This case changes no flag bits.
                            value_4 = value_4 + 1;
                            if (value_4 == 0x100)
                            {
                                value_4 = 0x00;
                            }

                            IntWrite(RegNum . ACC, value_4);

                            DoOneCycle();

                            break;
                        case 0x5:
                            // INC on a direct address is two bytes: the opcode and the address
                            // operand.
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC addr

                            int addr_5 = PrgRead(PC);
                            PC = PC + 1;

                            // The read and the write use the same direct address through IntRead
                            // and IntWrite, so the same address mapping applies to both. For
                            // example, [0x30]=0x41 becomes 0x42.
                            int value_5 = IntRead(addr_5);

                            value_5 = value_5 + 1;
                            if (value_5 == 0x100)
                            {
                                value_5 = 0x00;
                            }

                            IntWrite(addr_5, value_5);

                            DoOneCycle();

                            break;
                        case 0x6:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC @R0

                            int addr_6 = RRead(0);

                            // Indirect form: the address is R0's current value, and the byte at
                            // that address is incremented, not R0 itself. For example, R0=0x40 and
                            // [0x40]=0xFF leave [0x40]=0x00 and R0 unchanged.
                            int value_6 = IntRead(addr_6);

                            value_6 = value_6 + 1;
                            if (value_6 == 0x100)
                            {
                                value_6 = 0x00;
                            }

                            IntWrite(addr_6, value_6);

                            DoOneCycle();

                            break;
                        case 0x7:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC @R1

                            int addr_7 = RRead(1);

                            // Same as the @R0 form, but the address comes from R1.
                            int value_7 = IntRead(addr_7);

                            value_7 = value_7 + 1;
                            if (value_7 == 0x100)
                            {
                                value_7 = 0x00;
                            }

                            IntWrite(addr_7, value_7);

                            DoOneCycle();

                            break;
                        case 0x8:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC R0

                            int value_8 = RRead(0);

                            // RRead/RWrite take a register number from 0 to 7 rather than a memory
                            // address. For example, R0=0x7F becomes 0x80, and R0=0xFF wraps to
                            // 0x00.
                            value_8 = value_8 + 1;
                            if (value_8 == 0x100)
                            {
                                value_8 = 0x00;
                            }

                            RWrite(0, value_8);

                            DoOneCycle();

                            break;
                        // Opcodes 0x08–0x0F differ only in the register number passed to
                        // RRead/RWrite, which equals the low three bits of the opcode.
                        case 0x9:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC R1

                            int value_9 = RRead(1);

                            value_9 = value_9 + 1;
                            if (value_9 == 0x100)
                            {
                                value_9 = 0x00;
                            }

                            RWrite(1, value_9);

                            DoOneCycle();

                            break;
                        case 0xA:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC R2

                            int value_A = RRead(2);

                            value_A = value_A + 1;
                            if (value_A == 0x100)
                            {
                                value_A = 0x00;
                            }

                            RWrite(2, value_A);

                            DoOneCycle();

                            break;
                        case 0xB:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC R3

                            int value_B = RRead(3);

                            value_B = value_B + 1;
                            if (value_B == 0x100)
                            {
                                value_B = 0x00;
                            }

                            RWrite(3, value_B);

                            DoOneCycle();

                            break;
                        case 0xC:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC R4

                            int value_C = RRead(4);

                            value_C = value_C + 1;
                            if (value_C == 0x100)
                            {
                                value_C = 0x00;
                            }

                            RWrite(4, value_C);

                            DoOneCycle();

                            break;
                        case 0xD:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC R5

                            int value_D = RRead(5);

                            value_D = value_D + 1;
                            if (value_D == 0x100)
                            {
                                value_D = 0x00;
                            }

                            RWrite(5, value_D);

                            DoOneCycle();

                            break;
                        case 0xE:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC R6

                            int value_E = RRead(6);

                            value_E = value_E + 1;
                            if (value_E == 0x100)
                            {
                                value_E = 0x00;
                            }

                            RWrite(6, value_E);

                            DoOneCycle();

                            break;
                        case 0xF:
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC R7

                            int value_F = RRead(7);

                            value_F = value_F + 1;
                            if (value_F == 0x100)
                            {
                                value_F = 0x00;
                            }

                            RWrite(7, value_F);

                            DoOneCycle();

                            break;
                        case 0x10:
                            // JBC is three bytes (opcode, bit address, relative offset) and takes
                            // two cycles. Both operands are fetched and PC is moved to the next
                            // instruction before the test, so the offset is relative to that
                            // address.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //JBC bit addr

                            int bit_10 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_10 = PrgRead(PC);

                            PC = PC + 1;

                            // When the bit reads as set, it is cleared and the branch is taken.
                            // The test goes through BitRead, but the clear writes RegBits directly
                            // at the raw operand index. When the bit is clear, execution falls
                            // through with PC already on the next instruction.
                            if (BitRead(bit_10))
                            {
                                RegBits[bit_10] = false;

                                // PC moves by CalcRel of the operand byte. If the sum lands
                                // outside 0x0000–0xFFFF, it is folded back after the switch.
                                PC = PC + CalcRel(rel_10);
                            }

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x11:
                            // ACALL is two bytes, like AJMP. PC is already past both bytes when
                            // DoACALL runs.
                            PC = PC + 1;
                            //ACALL addr

                            int addr_11 = PrgRead(PC);

                            PC = PC + 1;

                            // DoACALL receives the low eight target bits and the page bits taken
                            // from the opcode. ACALL opcodes 0x11, 0x31 … 0xF1 pass 0x000, 0x100 …
                            // 0x700.
                            DoACALL(addr_11, 0x000);

                            break;
                        case 0x12:
                            // LCALL is three bytes (opcode, high byte, low byte) and takes two
                            // cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //LCALL addr16

                            int code_12h = PrgRead(PC);

                            PC = PC + 1;

                            int code_12l = PrgRead(PC);

                            // PC is stepped past all three bytes before the push, so the address
                            // saved on the stack is that of the instruction after the call.
                            PC = PC + 1;

                            // IncSP is called before each write, which stores the low byte first
                            // and then the high byte, leaving SP on the high byte. If IncSP adds
                            // one, SP=0x07 and a return address of 0x1234 leave 0x34 at 0x08, 0x12
                            // at 0x09 and SP=0x09. RET (0x22) pops in the reverse order.
                            IncSP();
                            IntWrite(SP, PC % 0x100);
                            IncSP();
                            IntWrite(SP, PC / 0x100);
                            // Same composition as in LJMP; the shift by 8 equals multiplying by
                            // 0x100.
                            PC = (code_12h << 8) + code_12l;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x13:
                            // RRC A takes one byte and one cycle; like RR A, it writes the ACC
                            // bits in RegBits directly.
                            DoOneCycle0();

                            PC = PC + 1;
                            //RRC A

                            bool tmp_13 = RegBits[RegBitBase . ACC0];
                            // Rotate right through carry, a nine-bit rotation. ACC7 takes the old
                            // C and C takes the old ACC0. For example, C=0 and ACC bits 0000 0011
                            // give ACC 0000 0001 and C=1.
                            RegBits[RegBitBase . ACC0] = RegBits[RegBitBase . ACC1];
                            RegBits[RegBitBase . ACC1] = RegBits[RegBitBase . ACC2];
                            RegBits[RegBitBase . ACC2] = RegBits[RegBitBase . ACC3];
                            RegBits[RegBitBase . ACC3] = RegBits[RegBitBase . ACC4];
                            RegBits[RegBitBase . ACC4] = RegBits[RegBitBase . ACC5];
                            RegBits[RegBitBase . ACC5] = RegBits[RegBitBase . ACC6];
                            RegBits[RegBitBase . ACC6] = RegBits[RegBitBase . ACC7];
                            RegBits[RegBitBase . ACC7] = RegBits[RegBitBase . C];
                            RegBits[RegBitBase . C] = tmp_13;

                            DoOneCycle();

                            break;
                        case 0x14:
                            DoOneCycle0();

                            // DEC A reads and writes ACC as a byte; no flags change.
                            PC = PC + 1;
                            //DEC A

                            int value_14 = IntRead(RegNum . ACC);

                            // Decrement with wrap: 0x00-1 gives -1, which is replaced by 0xFF. Any
                            // other value simply drops by one.
                            value_14 = value_14 - 1;
                            if (value_14 == -1)
                            {
                                value_14 = 0xFF;
                            }

                            IntWrite(RegNum . ACC, value_14);

                            DoOneCycle();

                            break;
                        // DEC on a direct address is two bytes; PC passes the address operand
                        // before the read-modify-write.
                        case 0x15:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC addr

                            int addr_15 = PrgRead(PC);
                            PC = PC + 1;

                            // For example, [0x30]=0x00 becomes 0xFF, and [0x30]=0x10 becomes 0x0F.
                            int value_15 = IntRead(addr_15);

                            value_15 = value_15 - 1;
                            if (value_15 == -1)
                            {
                                value_15 = 0xFF;
                            }

                            IntWrite(addr_15, value_15);

                            DoOneCycle();

                            break;
                        case 0x16:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC @R0

                            int addr_16 = RRead(0);

                            // Indirect decrement: R0 supplies the address, and R0 itself is not
                            // changed.
                            int value_16 = IntRead(addr_16);

                            value_16 = value_16 - 1;
                            if (value_16 == -1)
                            {
                                value_16 = 0xFF;
                            }

                            IntWrite(addr_16, value_16);

                            DoOneCycle();

                            break;
                        case 0x17:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC @R1

                            int addr_17 = RRead(1);

                            int value_17 = IntRead(addr_17);

                            value_17 = value_17 - 1;
                            if (value_17 == -1)
                            {
                                value_17 = 0xFF;
                            }

                            IntWrite(addr_17, value_17);

                            DoOneCycle();

                            break;
                        case 0x18:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC R0

                            int value_18 = RRead(0);

                            // Register decrement through RRead/RWrite; R0=0x00 becomes 0xFF.
                            value_18 = value_18 - 1;
                            if (value_18 == -1)
                            {
                                value_18 = 0xFF;
                            }

                            RWrite(0, value_18);

                            DoOneCycle();

                            break;
                        // Opcodes 0x18–0x1F select R0–R7 by their low three bits and are otherwise
                        // identical.
                        case 0x19:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC R1

                            int value_19 = RRead(1);

                            value_19 = value_19 - 1;
                            if (value_19 == -1)
                            {
                                value_19 = 0xFF;
                            }

                            RWrite(1, value_19);

                            DoOneCycle();

                            break;
                        case 0x1A:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC R2

                            int value_1A = RRead(2);

                            value_1A = value_1A - 1;
                            if (value_1A == -1)
                            {
                                value_1A = 0xFF;
                            }

                            RWrite(2, value_1A);

                            DoOneCycle();

                            break;
                        case 0x1B:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC R3

                            int value_1B = RRead(3);

                            value_1B = value_1B - 1;
                            if (value_1B == -1)
                            {
                                value_1B = 0xFF;
                            }

                            RWrite(3, value_1B);

                            DoOneCycle();

                            break;
                        case 0x1C:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC R4

                            int value_1C = RRead(4);

                            value_1C = value_1C - 1;
                            if (value_1C == -1)
                            {
                                value_1C = 0xFF;
                            }

                            RWrite(4, value_1C);

                            DoOneCycle();

                            break;
                        case 0x1D:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC R5

                            int value_1D = RRead(5);

                            value_1D = value_1D - 1;
                            if (value_1D == -1)
                            {
                                value_1D = 0xFF;
                            }

                            RWrite(5, value_1D);

                            DoOneCycle();

                            break;
                        case 0x1E:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC R6

                            int value_1E = RRead(6);

                            value_1E = value_1E - 1;
                            if (value_1E == -1)
                            {
                                value_1E = 0xFF;
                            }

                            RWrite(6, value_1E);

                            DoOneCycle();

                            break;
                        case 0x1F:
                            DoOneCycle0();

                            PC = PC + 1;
                            //DEC R7

                            int value_1F = RRead(7);

                            value_1F = value_1F - 1;
                            if (value_1F == -1)
                            {
                                value_1F = 0xFF;
                            }

                            RWrite(7, value_1F);

                            DoOneCycle();

                            break;
                        case 0x20:
                            // JB has the same three-byte, two-cycle layout as JBC.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //JB bit addr

                            int bit_20 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_20 = PrgRead(PC);

                            PC = PC + 1;

                            // The branch is taken only when the bit reads as set. Unlike JBC, the
                            // bit is left unchanged.
                            if (BitRead(bit_20))
                            {
                                PC = PC + CalcRel(rel_20);
                            }

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x21:
                            PC = PC + 1;
                            //AJMP addr

                            int addr_21 = PrgRead(PC);

                            PC = PC + 1;

                            // The page bits 0x100 come from opcode bits 7–5 (001); the low eight
                            // target bits come from the operand.
                            DoAJMP(addr_21, 0x100);

                            break;
                        case 0x22:
                            // RET has no operands, so PC is not stepped before the pops; the
                            // popped address replaces it entirely.
                            DoOneCycle0();
                            DoOneCycle0();

                            //RET

                            int code_22h = IntRead(SP);
                            // The high byte is read at SP first; SP then moves down and the low
                            // byte is read. This mirrors LCALL's push order, and SP ends two slots
                            // lower.
                            DecSP();
                            int code_22l = IntRead(SP);
                            DecSP();

                            // Reassembles the address; for example, a high byte of 0x12 and a low
                            // byte of 0x34 give PC=0x1234.
                            PC = (code_22h << 8) + code_22l;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x23:
                            // RL A takes one byte and one cycle and works on the ACC bits in
                            // RegBits.
                            DoOneCycle0();

                            PC = PC + 1;
                            //RL A

                            bool tmp_23 = RegBits[RegBitBase . ACC7];
                            // Rotate left. Each bit takes the next lower one, and ACC0 gets the
                            // saved ACC7; for example, 1000 0001 becomes 0000 0011. The carry is
                            // untouched.
                            RegBits[RegBitBase . ACC7] = RegBits[RegBitBase . ACC6];
                            RegBits[RegBitBase . ACC6] = RegBits[RegBitBase . ACC5];
                            RegBits[RegBitBase . ACC5] = RegBits[RegBitBase . ACC4];
                            RegBits[RegBitBase . ACC4] = RegBits[RegBitBase . ACC3];
                            RegBits[RegBitBase . ACC3] = RegBits[RegBitBase . ACC2];
                            RegBits[RegBitBase . ACC2] = RegBits[RegBitBase . ACC1];
                            RegBits[RegBitBase . ACC1] = RegBits[RegBitBase . ACC0];
                            RegBits[RegBitBase . ACC0] = tmp_23;

                            DoOneCycle();

                            break;
                        case 0x24:
                            // ADD A,#data is two bytes. The immediate operand is fetched and PC is
                            // moved to the next instruction before DoADD.
                            PC = PC + 1;
                            //ADD A, #data

                            int data_24 = PrgRead(PC);

                            PC = PC + 1;

                            // DoADD receives only the second operand. This case does not read ACC
                            // or change any flag itself.
                            DoADD(data_24);

                            break;
                        case 0x25:
                            PC = PC + 1;
                            //ADD A, addr

                            int addr_25 = PrgRead(PC);

                            PC = PC + 1;

                            // The direct address is resolved to its byte value with IntRead, so
                            // DoADD sees a value, not an address.
                            DoADD(IntRead(addr_25));

                            break;
                        // ADD A,@R0 is one byte: the operand is the internal byte whose address is
                        // held in R0.
                        case 0x26:
                            PC = PC + 1;
                            //ADD A, @R0

                            DoADD(IntRead(RRead(0)));

                            break;
                        case 0x27:
                            PC = PC + 1;
                            //ADD A, @R1

                            DoADD(IntRead(RRead(1)));

                            break;
                        // Opcodes 0x28–0x2F are ADD A,Rn, where n is the low three opcode bits,
                        // read through RRead.
                        case 0x28:
                            PC = PC + 1;
                            //ADD A, R0

                            DoADD(RRead(0));

                            break;
                        case 0x29:
                            PC = PC + 1;
                            //ADD A, R1

                            DoADD(RRead(1));

                            break;
                        case 0x2A:
                            PC = PC + 1;
                            //ADD A, R2

                            DoADD(RRead(2));

                            break;
                        case 0x2B:
                            PC = PC + 1;
                            //ADD A, R3

                            DoADD(RRead(3));

                            break;
                        case 0x2C:
                            PC = PC + 1;
                            //ADD A, R4

                            DoADD(RRead(4));

                            break;
                        case 0x2D:
                            PC = PC + 1;
                            //ADD A, R5

                            DoADD(RRead(5));

                            break;
                        case 0x2E:
                            PC = PC + 1;
                            //ADD A, R6

                            DoADD(RRead(6));

                            break;
                        case 0x2F:
                            PC = PC + 1;
                            //ADD A, R7

                            DoADD(RRead(7));

                            break;
                        case 0x30:
                            // JNB has the same layout and timing as JB.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //JNB bit addr

                            int bit_30 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_30 = PrgRead(PC);

                            PC = PC + 1;

                            // This is the inverse of JB: the branch is taken when BitRead returns
                            // false, and the bit is never modified.
                            if (!BitRead(bit_30))
                            {
                                PC = PC + CalcRel(rel_30);
                            }

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x31:
                            PC = PC + 1;
                            //ACALL addr

                            int addr_31 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x100, for opcode 0x31.
                            DoACALL(addr_31, 0x100);

                            break;
                        case 0x32:
                            // RETI pops the return address exactly as RET does.
                            DoOneCycle0();
                            DoOneCycle0();

                            //RETI

                            int code_32h = IntRead(SP);
                            DecSP();
                            int code_32l = IntRead(SP);
                            DecSP();

                            PC = (code_32h << 8) + code_32l;

                            DoOneCycle();
                            DoOneCycle();

                            // ReleaseInterrupt runs last, after PC has been restored and both
                            // DoOneCycle calls have run. Apart from this call, the case matches
                            // RET.
                            ReleaseInterrupt();

                            break;
                        case 0x33:
                            // RLC A takes one byte and one cycle and works on the ACC bits and C
                            // in RegBits.
                            DoOneCycle0();

                            PC = PC + 1;
                            //RLC A

                            bool tmp_33 = RegBits[RegBitBase . ACC7];
                            // Rotate left through carry. ACC0 takes the old C and C takes the old
                            // ACC7. For example, C=1 and ACC bits 1000 0000 give ACC 0000 0001 and
                            // C=1.
                            RegBits[RegBitBase . ACC7] = RegBits[RegBitBase . ACC6];
                            RegBits[RegBitBase . ACC6] = RegBits[RegBitBase . ACC5];
                            RegBits[RegBitBase . ACC5] = RegBits[RegBitBase . ACC4];
                            RegBits[RegBitBase . ACC4] = RegBits[RegBitBase . ACC3];
                            RegBits[RegBitBase . ACC3] = RegBits[RegBitBase . ACC2];
                            RegBits[RegBitBase . ACC2] = RegBits[RegBitBase . ACC1];
                            RegBits[RegBitBase . ACC1] = RegBits[RegBitBase . ACC0];
                            RegBits[RegBitBase . ACC0] = RegBits[RegBitBase . C];
                            RegBits[RegBitBase . C] = tmp_33;

                            DoOneCycle();

                            break;
                        case 0x34:
                            // Opcodes 0x34–0x3F repeat the operand forms of 0x24–0x2F but call
                            // DoADDC.
                            PC = PC + 1;
                            //ADDC A, #data

                            int data_34 = PrgRead(PC);

                            PC = PC + 1;

                            // No carry is read in this case; DoADDC gets only the operand value.
                            DoADDC(data_34);

                            break;
                        case 0x35:
                            PC = PC + 1;
                            //ADDC A, addr

                            int addr_35 = PrgRead(PC);

                            PC = PC + 1;

                            // IntRead turns the direct address into its value before the call.
                            DoADDC(IntRead(addr_35));

                            break;
                        case 0x36:
                            // The indirect operand is read from the address held in R0.
                            PC = PC + 1;
                            //ADDC A, @R0

                            DoADDC(IntRead(RRead(0)));

                            break;
                        case 0x37:
                            PC = PC + 1;
                            //ADDC A, @R1

                            DoADDC(IntRead(RRead(1)));

                            break;
                        // Opcodes 0x38–0x3F pass R0–R7, chosen by the low three opcode bits.
                        case 0x38:
                            PC = PC + 1;
                            //ADDC A, R0

                            DoADDC(RRead(0));

                            break;
                        case 0x39:
                            PC = PC + 1;
                            //ADDC A, R1

                            DoADDC(RRead(1));

                            break;
                        case 0x3A:
                            PC = PC + 1;
                            //ADDC A, R2

                            DoADDC(RRead(2));

                            break;
                        case 0x3B:
                            PC = PC + 1;
                            //ADDC A, R3

                            DoADDC(RRead(3));

                            break;
                        case 0x3C:
                            PC = PC + 1;
                            //ADDC A, R4

                            DoADDC(RRead(4));

                            break;
                        case 0x3D:
                            PC = PC + 1;
                            //ADDC A, R5

                            DoADDC(RRead(5));

                            break;
                        case 0x3E:
                            PC = PC + 1;
                            //ADDC A, R6

                            DoADDC(RRead(6));

                            break;
                        case 0x3F:
                            PC = PC + 1;
                            //ADDC A, R7

                            DoADDC(RRead(7));

                            break;
                        case 0x40:
                            // JC is two bytes (opcode, relative offset) and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //JC rel

                            int rel_40 = PrgRead(PC);

                            PC = PC + 1;

                            // The carry is read straight from RegBits rather than through BitRead.
                            // The branch is taken only when C is set.
                            if (RegBits[RegBitBase . C])
                            {
                                PC = PC + CalcRel(rel_40);
                            }

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x41:
                            PC = PC + 1;
                            //AJMP addr

                            int addr_41 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x200, for opcode 0x41.
                            DoAJMP(addr_41, 0x200);

                            break;
                        case 0x42:
                            // ORL addr,A: the result goes back to the direct address, not to ACC.
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL addr, A

                            int addr_42 = PrgRead(PC);

                            PC = PC + 1;

                            // Both operands are read as bytes before CalcOR combines them; for
                            // example, [0x30]=0x0F and ACC=0xF0 give [0x30]=0xFF.
                            int operand1_42 = IntRead(addr_42);
                            int operand2_42 = IntRead(RegNum . ACC);
                            int result_42 = CalcOR(operand1_42, operand2_42);

                            IntWrite(addr_42, result_42);

                            DoOneCycle();

                            break;
                        case 0x43:
                            // ORL addr,#data is three bytes and takes two cycles. Both the address
                            // and the immediate byte are fetched before memory is read.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL addr, #data

                            int addr_43 = PrgRead(PC);

                            PC = PC + 1;

                            int data_43 = PrgRead(PC);

                            PC = PC + 1;

                            // The immediate byte is used as fetched.
                            int operand1_43 = IntRead(addr_43);
                            int operand2_43 = data_43;

                            int result_43 = CalcOR(operand1_43, operand2_43);
                            IntWrite(addr_43, result_43);

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x44:
                            // ORL A,#data is two bytes, and the result goes to ACC.
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, #data

                            int data_44 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_44 = IntRead(RegNum . ACC);
                            int operand2_44 = data_44;

                            int result_44 = CalcOR(operand1_44, operand2_44);
                            // For example, ACC=0x12 OR'd with #0x21 gives ACC=0x33.
                            IntWrite(RegNum . ACC, result_44);

                            DoOneCycle();

                            break;
                        case 0x45:
                            // ORL A,addr: the direct operand is read with IntRead, and the result
                            // replaces ACC.
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, addr

                            int addr_45 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_45 = IntRead(RegNum . ACC);
                            int operand2_45 = IntRead(addr_45);

                            int result_45 = CalcOR(operand1_45, operand2_45);
                            IntWrite(RegNum . ACC, result_45);

                            DoOneCycle();

                            break;
                        case 0x46:
                            // ORL A,@R0: the second operand is the byte at the address held in R0.
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, @R0

                            int operand1_46 = IntRead(RegNum . ACC);
                            // IntRead is applied to R0's value, so this is the indirect byte, not
                            // R0 itself.
                            int operand2_46 = IntRead(RRead(0));

                            int result_46 = CalcOR(operand1_46, operand2_46);
                            IntWrite(RegNum . ACC, result_46);

                            DoOneCycle();

                            break;
                        case 0x47:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, @R1

                            int operand1_47 = IntRead(RegNum . ACC);
                            int operand2_47 = IntRead(RRead(1));

                            int result_47 = CalcOR(operand1_47, operand2_47);
                            IntWrite(RegNum . ACC, result_47);

                            DoOneCycle();

                            break;
                        // Opcodes 0x48–0x4F are ORL A,Rn, where n is the low three opcode bits;
                        // they are otherwise identical.
                        case 0x48:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, R0

                            int operand1_48 = IntRead(RegNum . ACC);
                            int operand2_48 = RRead(0);

                            int result_48 = CalcOR(operand1_48, operand2_48);
                            IntWrite(RegNum . ACC, result_48);

                            DoOneCycle();

                            break;
                        case 0x49:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, R1

                            int operand1_49 = IntRead(RegNum . ACC);
                            int operand2_49 = RRead(1);

                            int result_49 = CalcOR(operand1_49, operand2_49);
                            IntWrite(RegNum . ACC, result_49);

                            DoOneCycle();

                            break;
                        case 0x4A:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, R2

                            int operand1_4A = IntRead(RegNum . ACC);
                            int operand2_4A = RRead(2);

                            int result_4A = CalcOR(operand1_4A, operand2_4A);
                            IntWrite(RegNum . ACC, result_4A);

                            DoOneCycle();

                            break;
                        case 0x4B:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, R3

                            int operand1_4B = IntRead(RegNum . ACC);
                            int operand2_4B = RRead(3);

                            int result_4B = CalcOR(operand1_4B, operand2_4B);
                            IntWrite(RegNum . ACC, result_4B);

                            DoOneCycle();

                            break;
                        case 0x4C:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, R4

                            int operand1_4C = IntRead(RegNum . ACC);
                            int operand2_4C = RRead(4);

                            int result_4C = CalcOR(operand1_4C, operand2_4C);
                            IntWrite(RegNum . ACC, result_4C);

                            DoOneCycle();

                            break;
                        case 0x4D:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, R5

                            int operand1_4D = IntRead(RegNum . ACC);
                            int operand2_4D = RRead(5);

                            int result_4D = CalcOR(operand1_4D, operand2_4D);
                            IntWrite(RegNum . ACC, result_4D);

                            DoOneCycle();

                            break;
                        case 0x4E:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, R6

                            int operand1_4E = IntRead(RegNum . ACC);
                            int operand2_4E = RRead(6);

                            int result_4E = CalcOR(operand1_4E, operand2_4E);
                            IntWrite(RegNum . ACC, result_4E);

                            DoOneCycle();

                            break;
                        case 0x4F:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL A, R7

                            int operand1_4F = IntRead(RegNum . ACC);
                            int operand2_4F = RRead(7);

                            int result_4F = CalcOR(operand1_4F, operand2_4F);
                            IntWrite(RegNum . ACC, result_4F);

                            DoOneCycle();

                            break;
                        case 0x50:
                            // JNC has the same layout and timing as JC.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //JNC rel

                            int rel_50 = PrgRead(PC);

                            PC = PC + 1;

                            // This is the inverse of JC: the branch is taken when the carry bit in
                            // RegBits is clear.
                            if (!RegBits[RegBitBase . C])
                            {
                                PC = PC + CalcRel(rel_50);
                            }

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x51:
                            PC = PC + 1;
                            //ACALL addr

                            int addr_51 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x200, for opcode 0x51.
                            DoACALL(addr_51, 0x200);

                            break;
                        case 0x52:
                            // ANL addr,A mirrors ORL addr,A at 0x42, using CalcAND; the result
                            // goes to the direct address.
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL addr, A

                            int addr_52 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_52 = IntRead(addr_52);
                            int operand2_52 = IntRead(RegNum . ACC);
                            // For example, [0x30]=0x3C with ACC=0x0F gives [0x30]=0x0C.
                            int result_52 = CalcAND(operand1_52, operand2_52);

                            IntWrite(addr_52, result_52);

                            DoOneCycle();

                            break;
                        case 0x53:
                            // ANL addr,#data is three bytes and takes two cycles; the operand
                            // order is address, then immediate.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL addr, #data

                            int addr_53 = PrgRead(PC);

                            PC = PC + 1;

                            int data_53 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_53 = IntRead(addr_53);
                            int operand2_53 = data_53;

                            int result_53 = CalcAND(operand1_53, operand2_53);
                            IntWrite(addr_53, result_53);

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x54:
                            // ANL A,#data is two bytes, and the result replaces ACC. For example,
                            // ACC=0xAB with #0x0F gives 0x0B.
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, #data

                            int data_54 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_54 = IntRead(RegNum . ACC);
                            int operand2_54 = data_54;

                            int result_54 = CalcAND(operand1_54, operand2_54);
                            IntWrite(RegNum . ACC, result_54);

                            DoOneCycle();

                            break;
                        case 0x55:
                            // ANL A,addr reads the direct byte with IntRead.
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, addr

                            int addr_55 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_55 = IntRead(RegNum . ACC);
                            int operand2_55 = IntRead(addr_55);

                            int result_55 = CalcAND(operand1_55, operand2_55);
                            IntWrite(RegNum . ACC, result_55);

                            DoOneCycle();

                            break;
                        case 0x56:
                            // ANL A,@R0 uses the byte at the address held in R0.
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, @R0

                            int operand1_56 = IntRead(RegNum . ACC);
                            int operand2_56 = IntRead(RRead(0));

                            int result_56 = CalcAND(operand1_56, operand2_56);
                            IntWrite(RegNum . ACC, result_56);

                            DoOneCycle();

                            break;
                        case 0x57:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, @R1

                            int operand1_57 = IntRead(RegNum . ACC);
                            int operand2_57 = IntRead(RRead(1));

                            int result_57 = CalcAND(operand1_57, operand2_57);
                            IntWrite(RegNum . ACC, result_57);

                            DoOneCycle();

                            break;
                        case 0x58:
                            // Opcodes 0x58–0x5F are ANL A,Rn, where n is the low three opcode
                            // bits.
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, R0

                            int operand1_58 = IntRead(RegNum . ACC);
                            int operand2_58 = RRead(0);

                            int result_58 = CalcAND(operand1_58, operand2_58);
                            IntWrite(RegNum . ACC, result_58);

                            DoOneCycle();

                            break;
                        case 0x59:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, R1

                            int operand1_59 = IntRead(RegNum . ACC);
                            int operand2_59 = RRead(1);

                            int result_59 = CalcAND(operand1_59, operand2_59);
                            IntWrite(RegNum . ACC, result_59);

                            DoOneCycle();

                            break;
                        case 0x5A:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, R2

                            int operand1_5A = IntRead(RegNum . ACC);
                            int operand2_5A = RRead(2);

                            int result_5A = CalcAND(operand1_5A, operand2_5A);
                            IntWrite(RegNum . ACC, result_5A);

                            DoOneCycle();

                            break;
                        case 0x5B:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, R3

                            int operand1_5B = IntRead(RegNum . ACC);
                            int operand2_5B = RRead(3);

                            int result_5B = CalcAND(operand1_5B, operand2_5B);
                            IntWrite(RegNum . ACC, result_5B);

                            DoOneCycle();

                            break;
                        case 0x5C:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, R4

                            int operand1_5C = IntRead(RegNum . ACC);
                            int operand2_5C = RRead(4);

                            int result_5C = CalcAND(operand1_5C, operand2_5C);
                            IntWrite(RegNum . ACC, result_5C);

                            DoOneCycle();

                            break;
                        case 0x5D:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, R5

                            int operand1_5D = IntRead(RegNum . ACC);
                            int operand2_5D = RRead(5);

                            int result_5D = CalcAND(operand1_5D, operand2_5D);
                            IntWrite(RegNum . ACC, result_5D);

                            DoOneCycle();

                            break;
                        case 0x5E:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, R6

                            int operand1_5E = IntRead(RegNum . ACC);
                            int operand2_5E = RRead(6);

                            int result_5E = CalcAND(operand1_5E, operand2_5E);
                            IntWrite(RegNum . ACC, result_5E);

                            DoOneCycle();

                            break;
                        case 0x5F:
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL A, R7

                            int operand1_5F = IntRead(RegNum . ACC);
                            int operand2_5F = RRead(7);

                            int result_5F = CalcAND(operand1_5F, operand2_5F);
                            IntWrite(RegNum . ACC, result_5F);

                            DoOneCycle();

                            break;
                        case 0x60:
                            // JZ is two bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //JZ rel

                            int rel_60 = PrgRead(PC);

                            PC = PC + 1;

                            // ACC is tested as a whole byte through IntRead; no flag takes part.
                            if (IntRead(RegNum . ACC) == 0)
                            {
                                PC = PC + CalcRel(rel_60);
                            }

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x61:
                            PC = PC + 1;
                            //AJMP addr

                            int addr_61 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x300, for opcode 0x61.
                            DoAJMP(addr_61, 0x300);

                            break;
                        case 0x62:
                            // XRL addr,A mirrors ORL and ANL with CalcXOR; the result goes to the
                            // direct address.
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL addr, A

                            int addr_62 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_62 = IntRead(addr_62);
                            int operand2_62 = IntRead(RegNum . ACC);
                            // For example, [0x30]=0xFF with ACC=0x0F gives [0x30]=0xF0.
                            int result_62 = CalcXOR(operand1_62, operand2_62);

                            IntWrite(addr_62, result_62);

                            DoOneCycle();

                            break;
                        case 0x63:
                            // XRL addr,#data is three bytes and takes two cycles; the operand
                            // order is address, then immediate.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL addr, #data

                            int addr_63 = PrgRead(PC);

                            PC = PC + 1;

                            int data_63 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_63 = IntRead(addr_63);
                            int operand2_63 = data_63;

                            int result_63 = CalcXOR(operand1_63, operand2_63);
                            IntWrite(addr_63, result_63);

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x64:
                            // XRL A,#data is two bytes, and the result replaces ACC. XOR with
                            // #0xFF inverts every bit.
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, #data

                            int data_64 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_64 = IntRead(RegNum . ACC);
                            int operand2_64 = data_64;

                            int result_64 = CalcXOR(operand1_64, operand2_64);
                            IntWrite(RegNum . ACC, result_64);

                            DoOneCycle();

                            break;
                        case 0x65:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, addr

                            int addr_65 = PrgRead(PC);

                            PC = PC + 1;

                            int operand1_65 = IntRead(RegNum . ACC);
                            int operand2_65 = IntRead(addr_65);

                            int result_65 = CalcXOR(operand1_65, operand2_65);
                            IntWrite(RegNum . ACC, result_65);

                            DoOneCycle();

                            break;
                        case 0x66:
                            // XRL A,@R0 uses the byte at the address held in R0.
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, @R0

                            int operand1_66 = IntRead(RegNum . ACC);
                            int operand2_66 = IntRead(RRead(0));

                            int result_66 = CalcXOR(operand1_66, operand2_66);
                            IntWrite(RegNum . ACC, result_66);

                            DoOneCycle();

                            break;
                        case 0x67:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, @R1

                            int operand1_67 = IntRead(RegNum . ACC);
                            int operand2_67 = IntRead(RRead(1));

                            int result_67 = CalcXOR(operand1_67, operand2_67);
                            IntWrite(RegNum . ACC, result_67);

                            DoOneCycle();

                            break;
                        case 0x68:
                            // Opcodes 0x68–0x6F are XRL A,Rn, where n is the low three opcode
                            // bits.
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, R0

                            int operand1_68 = IntRead(RegNum . ACC);
                            int operand2_68 = RRead(0);

                            int result_68 = CalcXOR(operand1_68, operand2_68);
                            IntWrite(RegNum . ACC, result_68);

                            DoOneCycle();

                            break;
                        case 0x69:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, R1

                            int operand1_69 = IntRead(RegNum . ACC);
                            int operand2_69 = RRead(1);

                            int result_69 = CalcXOR(operand1_69, operand2_69);
                            IntWrite(RegNum . ACC, result_69);

                            DoOneCycle();

                            break;
                        case 0x6A:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, R2

                            int operand1_6A = IntRead(RegNum . ACC);
                            int operand2_6A = RRead(2);

                            int result_6A = CalcXOR(operand1_6A, operand2_6A);
                            IntWrite(RegNum . ACC, result_6A);

                            DoOneCycle();

                            break;
                        case 0x6B:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, R3

                            int operand1_6B = IntRead(RegNum . ACC);
                            int operand2_6B = RRead(3);

                            int result_6B = CalcXOR(operand1_6B, operand2_6B);
                            IntWrite(RegNum . ACC, result_6B);

                            DoOneCycle();

                            break;
                        case 0x6C:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, R4

                            int operand1_6C = IntRead(RegNum . ACC);
                            int operand2_6C = RRead(4);

                            int result_6C = CalcXOR(operand1_6C, operand2_6C);
                            IntWrite(RegNum . ACC, result_6C);

                            DoOneCycle();

                            break;
                        case 0x6D:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, R5

                            int operand1_6D = IntRead(RegNum . ACC);
                            int operand2_6D = RRead(5);

                            int result_6D = CalcXOR(operand1_6D, operand2_6D);
                            IntWrite(RegNum . ACC, result_6D);

                            DoOneCycle();

                            break;
                        case 0x6E:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, R6

                            int operand1_6E = IntRead(RegNum . ACC);
                            int operand2_6E = RRead(6);

                            int result_6E = CalcXOR(operand1_6E, operand2_6E);
                            IntWrite(RegNum . ACC, result_6E);

                            DoOneCycle();

                            break;
                        case 0x6F:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XRL A, R7

                            int operand1_6F = IntRead(RegNum . ACC);
                            int operand2_6F = RRead(7);

                            int result_6F = CalcXOR(operand1_6F, operand2_6F);
                            IntWrite(RegNum . ACC, result_6F);

                            DoOneCycle();

                            break;
                        case 0x70:
                            // JNZ is two bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //JNZ addr

                            int rel_70 = PrgRead(PC);

                            PC = PC + 1;

                            // This is the inverse of JZ: the branch is taken when the ACC byte is
                            // non-zero.
                            if (IntRead(RegNum . ACC) != 0)
                            {
                                PC = PC + CalcRel(rel_70);
                            }

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x71:
                            PC = PC + 1;
                            //ACALL addr

                            int addr_71 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x300, for opcode 0x71.
                            DoACALL(addr_71, 0x300);

                            break;
                        case 0x72:
                            // ORL C,bit is two bytes (opcode, bit address) and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL C, bit addr

                            int bit_72 = PrgRead(PC);

                            PC = PC + 1;

                            // C becomes C OR bit. When C is already set, the result is true
                            // without reading the bit, so BitRead is called only when C is clear.
                            bool tmp_72 = RegBits[RegBitBase . C];
                            if (!tmp_72)
                                tmp_72 = BitRead(bit_72);
                            else
                                tmp_72 = true;

                            RegBits[RegBitBase . C] = tmp_72;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x73:
                            // JMP @A+DPTR is one byte and takes two cycles. PC is not stepped,
                            // because it is overwritten.
                            DoOneCycle0();
                            DoOneCycle0();

                            //JMP @A+DPTR

                            int data_73 = DPH * 0x100 + DPL;
                            int data2_73 = IntRead(RegNum . ACC);
                            // The target is DPH:DPL plus ACC, with no masking here. For example,
                            // DPTR=0xFFFF and A=0x02 give 0x10001, which the check after the
                            // switch folds to 0x0001.
                            PC = data_73 + data2_73;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x74:
                            // MOV A,#data is two bytes and loads ACC with the immediate byte.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, #data

                            int data_74 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(RegNum . ACC, data_74);

                            DoOneCycle();

                            break;
                        case 0x75:
                            // MOV addr,#data is three bytes and takes two cycles; the destination
                            // address comes first in the code stream, then the value.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, #data

                            int addr_75 = PrgRead(PC);

                            PC = PC + 1;

                            int data_75 = PrgRead(PC);

                            PC = PC + 1;

                            // For example, the bytes 75 30 55 store 0x55 at direct address 0x30.
                            IntWrite(addr_75, data_75);

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x76:
                            // MOV @R0,#data: R0 is read when the write happens, and its value is
                            // the destination address.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV @R0, #data

                            int data_76 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(RRead(0), data_76);

                            DoOneCycle();

                            break;
                        case 0x77:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV @R1, #data

                            int data_77 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(RRead(1), data_77);

                            DoOneCycle();

                            break;
                        case 0x78:
                            // Opcodes 0x78–0x7F load R0–R7, chosen by the low three opcode bits,
                            // with the immediate byte.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R0, #data

                            int data_78 = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(0, data_78);

                            DoOneCycle();

                            break;
                        case 0x79:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R1, #data

                            int data_79 = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(1, data_79);

                            DoOneCycle();

                            break;
                        case 0x7A:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R2, #data

                            int data_7A = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(2, data_7A);

                            DoOneCycle();

                            break;
                        case 0x7B:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R3, #data

                            int data_7B = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(3, data_7B);

                            DoOneCycle();

                            break;
                        case 0x7C:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R4, #data

                            int data_7C = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(4, data_7C);

                            DoOneCycle();

                            break;
                        case 0x7D:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R5, #data

                            int data_7D = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(5, data_7D);

                            DoOneCycle();

                            break;
                        case 0x7E:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R6, #data

                            int data_7E = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(6, data_7E);

                            DoOneCycle();

                            break;
                        case 0x7F:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R7, #data

                            int data_7F = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(7, data_7F);

                            DoOneCycle();

                            break;
                        case 0x80:
                            // SJMP is two bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //SJMP addr

                            int rel_80 = PrgRead(PC);

                            PC = PC + 1;

                            // Always taken. CalcRel of the operand is added to the address after
                            // the instruction; if the sum leaves 0x0000–0xFFFF, the check after
                            // the switch folds it back.
                            PC = PC + CalcRel(rel_80);

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x81:
                            PC = PC + 1;
                            //AJMP addr

                            int addr_81 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x400, for opcode 0x81.
                            DoAJMP(addr_81, 0x400);

                            break;
                        case 0x82:
                            // ANL C,bit is two bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL C, bit addr

                            int bit_82 = PrgRead(PC);

                            PC = PC + 1;

                            // C becomes C AND bit. When C is already clear, the result is false
                            // without reading the bit, so BitRead runs only when C is set.
                            bool tmp_82 = RegBits[RegBitBase . C];
                            if (tmp_82)
                                tmp_82 = BitRead(bit_82);
                            else
                                tmp_82 = false;

                            RegBits[RegBitBase . C] = tmp_82;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x83:
                            // MOVC A,@A+PC is one byte and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            // PC is stepped past the opcode before it is used as the base. For
                            // example, the opcode at 0x0100 with A=0x05 reads program byte 0x0106.
                            PC = PC + 1;
                            //MOVC A, @A+PC

                            int addr_83 = IntRead(RegNum . ACC) + PC;

                            // The sum goes to PrgRead without any wrap applied here, and the
                            // fetched program byte replaces ACC.
                            IntWrite(RegNum . ACC, PrgRead(addr_83));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x84:
                            // DIV AB is one byte and takes four cycles; it is one of the two
                            // four-cycle opcodes handled inline.
                            DoOneCycle0();
                            DoOneCycle0();
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //DIV AB

                            int operand1_84 = IntRead(RegNum . ACC);
                            int operand2_84 = IntRead(RegNum . B);

                            // With a non-zero divisor, the quotient goes to ACC, the remainder to
                            // B, and OV is cleared. For example, A=0x0B and B=0x03 give A=0x03 and
                            // B=0x02.
                            if (operand2_84 != 0)
                            {
                                int wynik_div_84 = operand1_84 / operand2_84;
                                int wynik_mod_84 = operand1_84 % operand2_84;

                                IntWrite(RegNum . ACC, wynik_div_84);
                                IntWrite(RegNum . B, wynik_mod_84);

                                RegBits[RegBitBase . OV] = false;
                            }
                            else
                            {
                                // With a zero divisor, no division is attempted. ACC is set to
                                // 0xFF, B receives the old ACC, and OV is set to mark the case.
                                IntWrite(RegNum . ACC, 0xFF);
                                IntWrite(RegNum . B, operand1_84);

                                RegBits[RegBitBase . OV] = true;
                            }

                            // The carry is cleared on both paths.
                            RegBits[RegBitBase . C] = false;

                            DoOneCycle();
                            DoOneCycle();
                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x85:
                            // MOV addr,addr is three bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, addr

                            int addr1_85 = PrgRead(PC);

                            PC = PC + 1;

                            int addr2_85 = PrgRead(PC);

                            PC = PC + 1;

                            // The source address comes first in the code stream and the
                            // destination second. For example, the bytes 85 30 40 copy [0x30] into
                            // [0x40].
                            IntWrite(addr2_85, IntRead(addr1_85));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x86:
                            // MOV addr,@R0: the destination comes from the operand byte, and the
                            // source is the byte at the address held in R0.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, @R0

                            int addr_86 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_86, IntRead(RRead(0)));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x87:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, @R1

                            int addr_87 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_87, IntRead(RRead(1)));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x88:
                            // Opcodes 0x88–0x8F store R0–R7, chosen by the low three opcode bits,
                            // at the direct address; each takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, R0

                            int addr_88 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_88, RRead(0));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x89:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, R1

                            int addr_89 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_89, RRead(1));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x8A:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, R2

                            int addr_8A = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_8A, RRead(2));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x8B:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, R3

                            int addr_8B = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_8B, RRead(3));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x8C:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, R4

                            int addr_8C = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_8C, RRead(4));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x8D:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, R5

                            int addr_8D = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_8D, RRead(5));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x8E:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, R6

                            int addr_8E = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_8E, RRead(6));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x8F:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, R7

                            int addr_8F = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_8F, RRead(7));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x90:
                            // MOV DPTR,#data is three bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV DPTR, #data

                            int data1_90 = PrgRead(PC);

                            PC = PC + 1;

                            int data2_90 = PrgRead(PC);

                            PC = PC + 1;

                            // The first operand byte is the high half. For example, the bytes 90
                            // 12 34 give DPH=0x12 and DPL=0x34. Both are assigned directly rather
                            // than through IntWrite.
                            DPH = data1_90;
                            DPL = data2_90;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x91:
                            PC = PC + 1;
                            //ACALL addr

                            int addr_91 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x400, for opcode 0x91.
                            DoACALL(addr_91, 0x400);

                            break;
                        case 0x92:
                            // MOV bit,C is two bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV bit addr, C

                            int addr_92 = PrgRead(PC);

                            PC = PC + 1;

                            // The carry is copied into RegBits at the raw operand index, without
                            // going through a bit-write helper.
                            RegBits[addr_92] = RegBits[RegBitBase . C];

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x93:
                            // MOVC A,@A+DPTR is one byte and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOVC A, @A+DPTR

                            int addr_93 = IntRead(RegNum . ACC) + (DPH) * 0x100 + DPL;

                            // The address is ACC plus DPH:DPL. For example, DPTR=0x0200 and A=0x10
                            // read program byte 0x0210, and that byte replaces ACC.
                            IntWrite(RegNum . ACC, PrgRead(addr_93));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0x94:
                            // Opcodes 0x94–0x9F repeat the ADD operand forms for DoSUBB, which
                            // receives the operand value only.
                            PC = PC + 1;
                            //SUBB A, #data

                            int data_94 = PrgRead(PC);

                            PC = PC + 1;

                            DoSUBB(data_94);

                            break;
                        case 0x95:
                            PC = PC + 1;
                            //SUBB A, addr

                            int addr_95 = PrgRead(PC);

                            PC = PC + 1;

                            // The direct address is resolved with IntRead before the call.
                            DoSUBB(IntRead(addr_95));

                            break;
                        case 0x96:
                            // SUBB A,@R0 uses the byte at the address held in R0.
                            PC = PC + 1;
                            //SUBB A, @R0

                            DoSUBB(IntRead(RRead(0)));

                            break;
                        case 0x97:
                            PC = PC + 1;
                            //SUBB A, @R1

                            DoSUBB(IntRead(RRead(1)));

                            break;
                        case 0x98:
                            // Opcodes 0x98–0x9F pass R0–R7, chosen by the low three opcode bits.
                            PC = PC + 1;
                            //SUBB A, R0

                            DoSUBB(RRead(0));

                            break;
                        case 0x99:
                            PC = PC + 1;
                            //SUBB A, R1

                            DoSUBB(RRead(1));

                            break;
                        case 0x9A:
                            PC = PC + 1;
                            //SUBB A, R2

                            DoSUBB(RRead(2));

                            break;
                        case 0x9B:
                            PC = PC + 1;
                            //SUBB A, R3

                            DoSUBB(RRead(3));

                            break;
                        case 0x9C:
                            PC = PC + 1;
                            //SUBB A, R4

                            DoSUBB(RRead(4));

                            break;
                        case 0x9D:
                            PC = PC + 1;
                            //SUBB A, R5

                            DoSUBB(RRead(5));

                            break;
                        case 0x9E:
                            PC = PC + 1;
                            //SUBB A, R6

                            DoSUBB(RRead(6));

                            break;
                        case 0x9F:
                            PC = PC + 1;
                            //SUBB A, R7

                            DoSUBB(RRead(7));

                            break;
                        case 0xA0:
                            // ORL C,/bit is two bytes and takes two cycles; it uses the complement
                            // of the bit.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //ORL C, "/" bit addr

                            int bit_A0 = PrgRead(PC);

                            PC = PC + 1;

                            // C becomes C OR NOT bit. The bit is read only while C is clear; for
                            // example, C=0 with the bit clear sets C.
                            bool tmp_A0 = RegBits[RegBitBase . C];
                            if (!tmp_A0)
                                tmp_A0 = !BitRead(bit_A0);
                            else
                                tmp_A0 = true;

                            RegBits[RegBitBase . C] = tmp_A0;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xA1:
                            PC = PC + 1;
                            //AJMP addr

                            int addr_A1 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x500, for opcode 0xA1.
                            DoAJMP(addr_A1, 0x500);

                            break;
                        case 0xA2:
                            // MOV C,bit is two bytes and one cycle.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV C, bit addr

                            int bit_A2 = PrgRead(PC);

                            PC = PC + 1;

                            // BitRead supplies the value copied into C.
                            RegBits[RegBitBase . C] = BitRead(bit_A2);

                            DoOneCycle();

                            break;
                        case 0xA3:
                            // INC DPTR is one byte and takes two cycles; it works on the combined
                            // 16-bit value.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //INC DPTR

                            int DPTR_A3 = DPH * 0x100 + DPL;
                            // The carry between halves comes from the 16-bit sum; for example,
                            // DPH=0x12 and DPL=0xFF give 0x1300. 0xFFFF+1 gives 0x10000, which
                            // folds to 0x0000.
                            DPTR_A3 = DPTR_A3 + 1;
                            if (DPTR_A3 == 0x10000)
                            {
                                DPTR_A3 = 0x0000;
                            }

                            // Splits the result back into DPH (high byte) and DPL (low byte).
                            DPH = DPTR_A3 / 0x100;
                            DPL = DPTR_A3 % 0x100;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xA4:
                            // MUL AB is one byte and takes four cycles.
                            DoOneCycle0();
                            DoOneCycle0();
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MUL AB

                            int operand1_A4 = IntRead(RegNum . ACC);
                            int operand2_A4 = IntRead(RegNum . B);

                            int wynik_A4 = operand1_A4 * operand2_A4;

                            // The product of two bytes is at most 0xFF*0xFF = 0xFE01. Above 0xFF,
                            // ACC gets the low byte, B the high byte, and OV is set. For example,
                            // 0x20*0x10 = 0x200 gives A=0x00 and B=0x02.
                            if (wynik_A4 > 0xFF)
                            {
                                operand1_A4 = wynik_A4 % 0x100;
                                operand2_A4 = wynik_A4 / 0x100;

                                RegBits[RegBitBase . OV] = true;
                            }
                            else
                            {
                                // When the product fits in one byte, ACC holds it, B is cleared
                                // and OV is cleared; for example, 0x05*0x03 gives A=0x0F and
                                // B=0x00.
                                operand1_A4 = wynik_A4;
                                operand2_A4 = 0;

                                RegBits[RegBitBase . OV] = false;
                            }

                            IntWrite(RegNum . ACC, operand1_A4);
                            IntWrite(RegNum . B, operand2_A4);

                            // The carry is cleared on both paths, just as in DIV AB.
                            RegBits[RegBitBase . C] = false;

                            DoOneCycle();
                            DoOneCycle();
                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xA5:
                            PC = PC + 1;
                            //Rozkaz zarezerwowany (Pułapka)
                            {
                                // 0xA5 stops execution only when TrapMode is set. Otherwise it is
                                // a one-byte no-op with no cycle calls.
                                if (TrapMode)
                                {
                                    // Setting DoEventsWork to 0 ends the batch after this
                                    // instruction, and clearing Working ends the outer loop at its
                                    // next test.
                                    DoEventsWork = 0;
                                    Working = false;

                                    // The message box appears only outside DebugMode. It is modal,
                                    // so the loop waits until the user dismisses it.
                                    if (!DebugMode)
                                    {
                                        System.Windows.Forms.MessageBox . Show("Napotkano rozkaz A5h. Program zatrzymany.\r\n\r\nKliknij przycisk \"Start\", aby kontynuować.", "Rozkaz A5h");
                                    }
                                }
                            }

                            break;
                        case 0xA6:
                            // MOV @R0,addr is two bytes and takes two cycles: the direct byte is
                            // copied to the address held in R0.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV @R0, addr

                            int addr_A6 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(RRead(0), IntRead(addr_A6));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xA7:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV @R1, addr

                            int addr_A7 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(RRead(1), IntRead(addr_A7));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xA8:
                            // Opcodes 0xA8–0xAF load R0–R7, chosen by the low three opcode bits,
                            // from a direct address; each takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R0, addr

                            int addr_A8 = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(0, IntRead(addr_A8));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xA9:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R1, addr

                            int addr_A9 = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(1, IntRead(addr_A9));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xAA:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R2, addr

                            int addr_AA = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(2, IntRead(addr_AA));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xAB:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R3, addr

                            int addr_AB = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(3, IntRead(addr_AB));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xAC:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R4, addr

                            int addr_AC = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(4, IntRead(addr_AC));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xAD:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R5, addr

                            int addr_AD = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(5, IntRead(addr_AD));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xAE:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R6, addr

                            int addr_AE = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(6, IntRead(addr_AE));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xAF:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R7, addr

                            int addr_AF = PrgRead(PC);

                            PC = PC + 1;

                            RWrite(7, IntRead(addr_AF));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xB0:
                            // ANL C,/bit is two bytes and takes two cycles; it uses the complement
                            // of the bit.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //ANL C, "/" bit addr

                            int bit_B0 = PrgRead(PC);

                            PC = PC + 1;

                            // C becomes C AND NOT bit. The bit is read only while C is set; for
                            // example, C=1 with the bit set clears C.
                            bool tmp_B0 = RegBits[RegBitBase . C];
                            if (tmp_B0)
                                tmp_B0 = !BitRead(bit_B0);
                            else
                                tmp_B0 = false;

                            RegBits[RegBitBase . C] = tmp_B0;

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xB1:
                            PC = PC + 1;
                            //ACALL addr

                            int addr_B1 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x500, for opcode 0xB1.
                            DoACALL(addr_B1, 0x500);

                            break;
                        case 0xB2:
                            // CPL bit is two bytes and one cycle.
                            DoOneCycle0();

                            PC = PC + 1;
                            //CPL bit addr

                            int bit_B2 = PrgRead(PC);

                            PC = PC + 1;

                            // The bit is read through BitRead, and its inverse is written straight
                            // into RegBits at the operand index.
                            RegBits[bit_B2] = !BitRead(bit_B2);

                            DoOneCycle();

                            break;
                        case 0xB3:
                            // CPL C inverts the carry bit in RegBits.
                            DoOneCycle0();

                            PC = PC + 1;
                            //CPL C

                            RegBits[RegBitBase . C] = !RegBits[RegBitBase . C];

                            DoOneCycle();

                            break;
                        case 0xB4:
                            // CJNE takes three bytes; for this form they are the opcode, the
                            // immediate byte and the relative offset.
                            PC = PC + 1;
                            //CJNE A, #data, rel

                            int data_B4 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_B4 = PrgRead(PC);

                            PC = PC + 1;

							// All three bytes are consumed before DoCJNE runs, so any branch
							// offset is measured from the next instruction. ACC is read as a byte
							// here.
							int n_B4 = IntRead(RegNum . ACC);

							// DoCJNE receives the two values to compare and the raw offset byte;
							// this case changes no other state.
							DoCJNE(n_B4, data_B4, rel_B4);

                            break;
                        case 0xB5:
                            PC = PC + 1;
                            //CJNE A, addr, rel

                            int addr_B5 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_B5 = PrgRead(PC);

                            PC = PC + 1;

							int n_B5 = IntRead(RegNum . ACC);
							// The direct address is resolved with IntRead, so DoCJNE receives
							// values only.
							int d_B5 = IntRead(addr_B5);

							DoCJNE(n_B5, d_B5, rel_B5);

                            break;
                        case 0xB6:
                            PC = PC + 1;
                            //CJNE @R0, #data, rel

                            int data_B6 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_B6 = PrgRead(PC);

                            PC = PC + 1;

							// The first comparison value is the byte at the address held in R0.
							int n_B6 = IntRead(RRead(0));

							DoCJNE(n_B6, data_B6, rel_B6);

                            break;
                        case 0xB7:
                            PC = PC + 1;
                            //CJNE @R1, #data, rel

                            int data_B7 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_B7 = PrgRead(PC);

                            PC = PC + 1;

							int n_B7 = IntRead(RRead(1));

							DoCJNE(n_B7, data_B7, rel_B7);

                            break;
                        case 0xB8:
                            // Opcodes 0xB8–0xBF compare R0–R7, chosen by the low three opcode
                            // bits, against the immediate byte.
                            PC = PC + 1;
                            //CJNE R0, #data, rel

                            int data_B8 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_B8 = PrgRead(PC);

                            PC = PC + 1;

							int n_B8 = RRead(0);

							DoCJNE(n_B8, data_B8, rel_B8);

                            break;
                        case 0xB9:
                            PC = PC + 1;
                            //CJNE R1, #data, rel

                            int data_B9 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_B9 = PrgRead(PC);

                            PC = PC + 1;

							int n_B9 = RRead(1);

							DoCJNE(n_B9, data_B9, rel_B9);

                            break;
                        case 0xBA:
                            PC = PC + 1;
                            //CJNE R2, #data, rel

                            int data_BA = PrgRead(PC);

                            PC = PC + 1;

                            int rel_BA = PrgRead(PC);

                            PC = PC + 1;

							int n_BA = RRead(2);

							DoCJNE(n_BA, data_BA, rel_BA);

                            break;
                        case 0xBB:
                            PC = PC + 1;
                            //CJNE R3, #data, rel

                            int data_BB = PrgRead(PC);

                            PC = PC + 1;

                            int rel_BB = PrgRead(PC);

                            PC = PC + 1;

							int n_BB = RRead(3);

							DoCJNE(n_BB, data_BB, rel_BB);

                            break;
                        case 0xBC:
                            PC = PC + 1;
                            //CJNE R4, #data, rel

                            int data_BC = PrgRead(PC);

                            PC = PC + 1;

                            int rel_BC = PrgRead(PC);

                            PC = PC + 1;

							int n_BC = RRead(4);

							DoCJNE(n_BC, data_BC, rel_BC);

                            break;
                        case 0xBD:
                            PC = PC + 1;
                            //CJNE R5, #data, rel

                            int data_BD = PrgRead(PC);

                            PC = PC + 1;

                            int rel_BD = PrgRead(PC);

                            PC = PC + 1;

							int n_BD = RRead(5);

							DoCJNE(n_BD, data_BD, rel_BD);

                            break;
                        case 0xBE:
                            PC = PC + 1;
                            //CJNE R6, #data, rel

                            int data_BE = PrgRead(PC);

                            PC = PC + 1;

                            int rel_BE = PrgRead(PC);

                            PC = PC + 1;

							int n_BE = RRead(6);

							DoCJNE(n_BE, data_BE, rel_BE);

                            break;
                        case 0xBF:
                            PC = PC + 1;
                            //CJNE R7, #data, rel

                            int data_BF = PrgRead(PC);

                            PC = PC + 1;

                            int rel_BF = PrgRead(PC);

                            PC = PC + 1;

							int n_BF = RRead(7);

							DoCJNE(n_BF, data_BF, rel_BF);

                            break;
                        case 0xC0:
                            // PUSH is two bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //PUSH addr

                            int addr_C0 = PrgRead(PC);

                            PC = PC + 1;

                            // The source byte is read before SP moves. SP is then incremented and
                            // the byte is written at the new SP. If IncSP adds one, SP=0x07 and
                            // [0x30]=0x55 leave 0x55 at 0x08.
                            int data_C0 = IntRead(addr_C0);
                            IncSP();
                            IntWrite(SP, data_C0);

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xC1:
                            PC = PC + 1;
                            //AJMP addr

                            int addr_C1 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x600, for opcode 0xC1.
                            DoAJMP(addr_C1, 0x600);

                            break;
                        case 0xC2:
                            // CLR bit is two bytes and one cycle.
                            DoOneCycle0();

                            PC = PC + 1;
                            //CLR bit addr

                            int addr_C2 = PrgRead(PC);

                            PC = PC + 1;

                            // Writes false directly into RegBits at the operand index.
                            RegBits[addr_C2] = false;

                            DoOneCycle();

                            break;
                        case 0xC3:
                            // CLR C clears the carry bit in RegBits.
                            DoOneCycle0();

                            PC = PC + 1;
                            //CLR C

                            RegBits[RegBitBase . C] = false;

                            DoOneCycle();

                            break;
                        case 0xC4:
                            // SWAP A is one byte and one cycle, done bit by bit on the ACC entries
                            // in RegBits.
                            DoOneCycle0();

                            PC = PC + 1;
                            //SWAP A

                            bool tmp1_C4 = RegBits[RegBitBase . ACC7];
                            // The upper four bits are saved first so that moving the lower four up
                            // does not destroy them. For example, 0011 1100 becomes 1100 0011.
                            bool tmp2_C4 = RegBits[RegBitBase . ACC6];
                            bool tmp3_C4 = RegBits[RegBitBase . ACC5];
                            bool tmp4_C4 = RegBits[RegBitBase . ACC4];

                            RegBits[RegBitBase . ACC7] = RegBits[RegBitBase . ACC3];
                            RegBits[RegBitBase . ACC6] = RegBits[RegBitBase . ACC2];
                            RegBits[RegBitBase . ACC5] = RegBits[RegBitBase . ACC1];
                            RegBits[RegBitBase . ACC4] = RegBits[RegBitBase . ACC0];

                            RegBits[RegBitBase . ACC3] = tmp1_C4;
                            RegBits[RegBitBase . ACC2] = tmp2_C4;
                            RegBits[RegBitBase . ACC1] = tmp3_C4;
                            RegBits[RegBitBase . ACC0] = tmp4_C4;

                            DoOneCycle();

                            break;
                        case 0xC5:
                            // XCH A,addr is two bytes and one cycle.
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, addr

                            int addr_C5 = PrgRead(PC);

                            PC = PC + 1;

                            // Both values are read before either write, so neither is overwritten
                            // before it is used. For example, A=0x01 and [0x30]=0x02 give A=0x02
                            // and [0x30]=0x01.
                            int tmp0_C5 = IntRead(RegNum . ACC);

                            int tmp1_C5 = IntRead(addr_C5);

                            IntWrite(RegNum . ACC, tmp1_C5);

                            IntWrite(addr_C5, tmp0_C5);

                            DoOneCycle();

                            break;
                        case 0xC6:
                            // XCH A,@R0 swaps ACC with the byte at the address held in R0.
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, @R0

                            int tmp0_C6 = IntRead(RegNum . ACC);

                            int tmp1_C6 = IntRead(RRead(0));

                            IntWrite(RegNum . ACC, tmp1_C6);

                            // RRead(0) is called again to get the write address.
                            IntWrite(RRead(0), tmp0_C6);

                            DoOneCycle();

                            break;
                        case 0xC7:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, @R1

                            int tmp0_C7 = IntRead(RegNum . ACC);

                            int tmp1_C7 = IntRead(RRead(1));

                            IntWrite(RegNum . ACC, tmp1_C7);

                            IntWrite(RRead(1), tmp0_C7);

                            DoOneCycle();

                            break;
                        case 0xC8:
                            // Opcodes 0xC8–0xCF swap ACC with R0–R7, chosen by the low three
                            // opcode bits, through RRead/RWrite.
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, R0

                            int tmp0_C8 = IntRead(RegNum . ACC);

                            int tmp1_C8 = RRead(0);

                            IntWrite(RegNum . ACC, tmp1_C8);

                            RWrite(0, tmp0_C8);

                            DoOneCycle();

                            break;
                        case 0xC9:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, R1

                            int tmp0_C9 = IntRead(RegNum . ACC);

                            int tmp1_C9 = RRead(1);

                            IntWrite(RegNum . ACC, tmp1_C9);

                            RWrite(1, tmp0_C9);

                            DoOneCycle();

                            break;
                        case 0xCA:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, R2

                            int tmp0_CA = IntRead(RegNum . ACC);

                            int tmp1_CA = RRead(2);

                            IntWrite(RegNum . ACC, tmp1_CA);

                            RWrite(2, tmp0_CA);

                            DoOneCycle();

                            break;
                        case 0xCB:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, R3

                            int tmp0_CB = IntRead(RegNum . ACC);

                            int tmp1_CB = RRead(3);

                            IntWrite(RegNum . ACC, tmp1_CB);

                            RWrite(3, tmp0_CB);

                            DoOneCycle();

                            break;
                        case 0xCC:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, R4

                            int tmp0_CC = IntRead(RegNum . ACC);

                            int tmp1_CC = RRead(4);

                            IntWrite(RegNum . ACC, tmp1_CC);

                            RWrite(4, tmp0_CC);

                            DoOneCycle();

                            break;
                        case 0xCD:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, R5

                            int tmp0_CD = IntRead(RegNum . ACC);

                            int tmp1_CD = RRead(5);

                            IntWrite(RegNum . ACC, tmp1_CD);

                            RWrite(5, tmp0_CD);

                            DoOneCycle();

                            break;
                        case 0xCE:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, R6

                            int tmp0_CE = IntRead(RegNum . ACC);

                            int tmp1_CE = RRead(6);

                            IntWrite(RegNum . ACC, tmp1_CE);

                            RWrite(6, tmp0_CE);

                            DoOneCycle();

                            break;
                        case 0xCF:
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCH A, R7

                            int tmp0_CF = IntRead(RegNum . ACC);

                            int tmp1_CF = RRead(7);

                            IntWrite(RegNum . ACC, tmp1_CF);

                            RWrite(7, tmp0_CF);

                            DoOneCycle();

                            break;
                        case 0xD0:
                            // POP is two bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //POP addr

                            int addr_D0 = PrgRead(PC);

                            PC = PC + 1;

                            // The byte at SP is read, SP is decremented, and then the byte is
                            // written to the destination. This is the reverse of PUSH.
                            int data_D0 = IntRead(SP);
                            DecSP();
                            IntWrite(addr_D0, data_D0);

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xD1:
                            PC = PC + 1;
                            //ACALL addr

                            int addr_D1 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x600, for opcode 0xD1.
                            DoACALL(addr_D1, 0x600);

                            break;
                        case 0xD2:
                            // SETB bit writes true directly into RegBits at the operand index.
                            DoOneCycle0();

                            PC = PC + 1;
                            //SETB addr

                            int addr_D2 = PrgRead(PC);

                            PC = PC + 1;

                            RegBits[addr_D2] = true;

                            DoOneCycle();

                            break;
                        case 0xD3:
                            // SETB C sets the carry bit in RegBits.
                            DoOneCycle0();

                            PC = PC + 1;
                            //SETB C

                            RegBits[RegBitBase . C] = true;

                            DoOneCycle();

                            break;
                        case 0xD4:
                            // DA A is one byte and one cycle; it adjusts ACC after a BCD addition
                            // using AC and C.
                            DoOneCycle0();

                            PC = PC + 1;
                            //DA A

                            int aa_D4 = IntRead(RegNum . ACC);

                            // Low-nibble step: if the low nibble is above 9 or AC is set, add 6.
                            // For example, after 0x15+0x27 ACC=0x3C with AC=0; 0xC is above 9, so
                            // 0x3C+6 gives 0x42.
                            if ((aa_D4 % 0x10) > 0x09 || RegBits[RegBitBase . AC])
                            {
                                aa_D4 = aa_D4 + 0x06;
                                // A result above 0xFF keeps only its low byte and sets C.
                                if (aa_D4 > 0xFF)
                                {
                                    aa_D4 = aa_D4 - 0x100;

                                    RegBits[RegBitBase . C] = true;
                                }
                            }

                            // High-nibble step, using the value after the first step and the
                            // current C: if the high nibble is above 9 or C is set, add 0x60. For
                            // example, ACC=0xA0 with C=0 gives 0x100, which becomes 0x00 with C
                            // set.
                            if ((aa_D4 / 0x10) > 0x09 || RegBits[RegBitBase . C])
                            {
                                aa_D4 = aa_D4 + 0x60;
                                if (aa_D4 > 0xFF)
                                {
                                    aa_D4 = aa_D4 - 0x100;

                                    RegBits[RegBitBase . C] = true;
                                }
                            }

                            // This case only ever sets C and never clears it, so a carry that was
                            // already set stays set.
                            IntWrite(RegNum . ACC, aa_D4);

                            DoOneCycle();

                            break;
                        case 0xD5:
                            // DJNZ addr,rel is three bytes and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //DJNZ addr, rel

                            int dir_D5 = PrgRead(PC);

                            PC = PC + 1;

                            int rel_D5 = PrgRead(PC);

                            PC = PC + 1;

                            // Decrement with wrap, where 0x00 becomes 0xFF, then store the result
                            // before the test.
                            int tmp_D5 = IntRead(dir_D5);
                            tmp_D5 = tmp_D5 - 1;
                            if (tmp_D5 == -1)
                            {
                                tmp_D5 = 0xFF;
                            }

                            IntWrite(dir_D5, tmp_D5);

                            // The branch is taken when the new value is non-zero. For example,
                            // 0x01 becomes 0x00 and falls through. A start of 0x00 becomes 0xFF
                            // and branches, so a loop starting at 0 runs 256 times.
                            if (tmp_D5 != 0)
                            {
                                PC = PC + CalcRel(rel_D5);
                            }

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xD6:
                            // XCHD A,@R0 is one byte and one cycle.
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCHD A, @R0

                            int tmp0_D6 = IntRead(RegNum . ACC);

                            int tmp1_D6 = IntRead(RRead(0));

                            // Splits both bytes into high and low nibbles with /0x10 and %0x10.
                            int tmp2_D6 = tmp0_D6 / 0x10;

                            int tmp3_D6 = tmp1_D6 / 0x10;

                            int tmp4_D6 = tmp0_D6 % 0x10;

                            int tmp5_D6 = tmp1_D6 % 0x10;

                            // Only the low nibbles are exchanged. For example, A=0x12 and
                            // [@R0]=0x34 give A=0x14 and memory 0x32.
                            tmp0_D6 = tmp2_D6 * 0x10 + tmp5_D6;

                            tmp1_D6 = tmp3_D6 * 0x10 + tmp4_D6;

                            IntWrite(RegNum . ACC, tmp0_D6);

                            // R0 is read again for the write address.
                            IntWrite(RRead(0), tmp1_D6);

                            DoOneCycle();

                            break;
                        case 0xD7:
                            // Same as 0xD6, but indirect through R1.
                            DoOneCycle0();

                            PC = PC + 1;
                            //XCHD A, @R1

                            int tmp0_D7 = IntRead(RegNum . ACC);

                            int tmp1_D7 = IntRead(RRead(1));

                            int tmp2_D7 = tmp0_D7 / 0x10;

                            int tmp3_D7 = tmp1_D7 / 0x10;

                            int tmp4_D7 = tmp0_D7 % 0x10;

                            int tmp5_D7 = tmp1_D7 % 0x10;

                            tmp0_D7 = tmp2_D7 * 0x10 + tmp5_D7;

                            tmp1_D7 = tmp3_D7 * 0x10 + tmp4_D7;

                            IntWrite(RegNum . ACC, tmp0_D7);

                            IntWrite(RRead(1), tmp1_D7);

                            DoOneCycle();

                            break;
                        case 0xD8:
                            // DJNZ Rn is two bytes, and PC is already past both when DoDJNZ runs.
                            PC = PC + 1;
                            //DJNZ R0, rel

                            int rel_D8 = PrgRead(PC);

                            PC = PC + 1;

                            // DoDJNZ receives the register number and the raw offset. The number
                            // is the low three opcode bits, from 0xD8 for R0 to 0xDF for R7.
                            DoDJNZ(0, rel_D8);

                            break;
                        case 0xD9:
                            PC = PC + 1;
                            //DJNZ R1, rel

                            int rel_D9 = PrgRead(PC);

                            PC = PC + 1;

                            DoDJNZ(1, rel_D9);

                            break;
                        case 0xDA:
                            PC = PC + 1;
                            //DJNZ R2, rel

                            int rel_DA = PrgRead(PC);

                            PC = PC + 1;

                            DoDJNZ(2, rel_DA);

                            break;
                        case 0xDB:
                            PC = PC + 1;
                            //DJNZ R3, rel

                            int rel_DB = PrgRead(PC);

                            PC = PC + 1;

                            DoDJNZ(3, rel_DB);

                            break;
                        case 0xDC:
                            PC = PC + 1;
                            //DJNZ R4, rel

                            int rel_DC = PrgRead(PC);

                            PC = PC + 1;

                            DoDJNZ(4, rel_DC);

                            break;
                        case 0xDD:
                            PC = PC + 1;
                            //DJNZ R5, rel

                            int rel_DD = PrgRead(PC);

                            PC = PC + 1;

                            DoDJNZ(5, rel_DD);

                            break;
                        case 0xDE:
                            PC = PC + 1;
                            //DJNZ R6, rel

                            int rel_DE = PrgRead(PC);

                            PC = PC + 1;

                            DoDJNZ(6, rel_DE);

                            break;
                        case 0xDF:
                            PC = PC + 1;
                            //DJNZ R7, rel

                            int rel_DF = PrgRead(PC);

                            PC = PC + 1;

                            DoDJNZ(7, rel_DF);

                            break;
                        case 0xE0:
                            // MOVX A,@DPTR is one byte and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOVX A, @DPTR

                            int addr_E0 = DPH * 0x100 + DPL;

                            // The external address is DPH:DPL. For example, DPTR=0x1234 reads
                            // external byte 0x1234 into ACC.
                            IntWrite(RegNum . ACC, ExtRead(addr_E0));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xE1:
                            PC = PC + 1;
                            //AJMP addr

                            int addr_E1 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x700, for opcode 0xE1, the last AJMP page.
                            DoAJMP(addr_E1, 0x700);

                            break;
                        case 0xE2:
                            // MOVX A,@R0 is one byte and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOVX A, @R0

                            int addr_E2 = IntRead(RegNum . P2) * 0x100 + RRead(0);

                            // The high byte of the external address is P2, read through IntRead,
                            // and the low byte is R0. For example, P2=0x80 and R0=0x10 give
                            // 0x8010.
                            IntWrite(RegNum . ACC, ExtRead(addr_E2));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xE3:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOVX A, @R1

                            int addr_E3 = IntRead(RegNum . P2) * 0x100 + RRead(1);

                            IntWrite(RegNum . ACC, ExtRead(addr_E3));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xE4:
                            // CLR A is one byte and one cycle.
                            DoOneCycle0();

                            PC = PC + 1;
                            //CLR A

                            RegBits[RegBitBase . ACC7] = false;
                            // Clears all eight ACC bits in RegBits; C, AC and the other flags are
                            // untouched.
                            RegBits[RegBitBase . ACC6] = false;
                            RegBits[RegBitBase . ACC5] = false;
                            RegBits[RegBitBase . ACC4] = false;
                            RegBits[RegBitBase . ACC3] = false;
                            RegBits[RegBitBase . ACC2] = false;
                            RegBits[RegBitBase . ACC1] = false;
                            RegBits[RegBitBase . ACC0] = false;

                            DoOneCycle();

                            break;
                        case 0xE5:
                            // MOV A,addr copies a direct byte into ACC.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, addr

                            int addr_E5 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(RegNum . ACC, IntRead(addr_E5));

                            DoOneCycle();

                            break;
                        case 0xE6:
                            // MOV A,@R0 copies the byte at the address held in R0 into ACC.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, @R0

                            IntWrite(RegNum . ACC, IntRead(RRead(0)));

                            DoOneCycle();

                            break;
                        case 0xE7:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, @R1

                            IntWrite(RegNum . ACC, IntRead(RRead(1)));

                            DoOneCycle();

                            break;
                        case 0xE8:
                            // Opcodes 0xE8–0xEF copy R0–R7, chosen by the low three opcode bits,
                            // into ACC.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, R0

                            IntWrite(RegNum . ACC, RRead(0));

                            DoOneCycle();

                            break;
                        case 0xE9:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, R1

                            IntWrite(RegNum . ACC, RRead(1));

                            DoOneCycle();

                            break;
                        case 0xEA:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, R2

                            IntWrite(RegNum . ACC, RRead(2));

                            DoOneCycle();

                            break;
                        case 0xEB:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, R3

                            IntWrite(RegNum . ACC, RRead(3));

                            DoOneCycle();

                            break;
                        case 0xEC:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, R4

                            IntWrite(RegNum . ACC, RRead(4));

                            DoOneCycle();

                            break;
                        case 0xED:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, R5

                            IntWrite(RegNum . ACC, RRead(5));

                            DoOneCycle();

                            break;
                        case 0xEE:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, R6

                            IntWrite(RegNum . ACC, RRead(6));

                            DoOneCycle();

                            break;
                        case 0xEF:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV A, R7

                            IntWrite(RegNum . ACC, RRead(7));

                            DoOneCycle();

                            break;
                        case 0xF0:
                            // MOVX @DPTR,A is one byte and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOVX @DPTR, A

                            int addr_F0 = DPH * 0x100 + DPL;

                            // Writes ACC to external address DPH:DPL through ExtWrite.
                            ExtWrite(addr_F0, IntRead(RegNum . ACC));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xF1:
                            PC = PC + 1;
                            //ACALL addr

                            int addr_F1 = PrgRead(PC);

                            PC = PC + 1;

                            // Page bits 0x700, for opcode 0xF1, the last ACALL page.
                            DoACALL(addr_F1, 0x700);

                            break;
                        case 0xF2:
                            // MOVX @R0,A is one byte and takes two cycles.
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOVX @R0, A

                            int addr_F2 = IntRead(RegNum . P2) * 0x100 + RRead(0);

                            // The external address is P2*0x100+R0, as for opcode 0xE2, but here
                            // ACC is written rather than read.
                            ExtWrite(addr_F2, IntRead(RegNum . ACC));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xF3:
                            DoOneCycle0();
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOVX @R1, A

                            int addr_F3 = IntRead(RegNum . P2) * 0x100 + RRead(1);

                            ExtWrite(addr_F3, IntRead(RegNum . ACC));

                            DoOneCycle();
                            DoOneCycle();

                            break;
                        case 0xF4:
                            // CPL A is one byte and one cycle.
                            DoOneCycle0();

                            PC = PC + 1;
                            //CPL A

                            RegBits[RegBitBase . ACC7] = !RegBits[RegBitBase . ACC7];
                            // Inverts each ACC bit in RegBits; for example, 0101 1010 becomes 1010
                            // 0101.
                            RegBits[RegBitBase . ACC6] = !RegBits[RegBitBase . ACC6];
                            RegBits[RegBitBase . ACC5] = !RegBits[RegBitBase . ACC5];
                            RegBits[RegBitBase . ACC4] = !RegBits[RegBitBase . ACC4];
                            RegBits[RegBitBase . ACC3] = !RegBits[RegBitBase . ACC3];
                            RegBits[RegBitBase . ACC2] = !RegBits[RegBitBase . ACC2];
                            RegBits[RegBitBase . ACC1] = !RegBits[RegBitBase . ACC1];
                            RegBits[RegBitBase . ACC0] = !RegBits[RegBitBase . ACC0];

                            DoOneCycle();

                            break;
                        case 0xF5:
                            // MOV addr,A is two bytes and stores ACC at the direct address.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV addr, A

                            int addr_F5 = PrgRead(PC);

                            PC = PC + 1;

                            IntWrite(addr_F5, IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xF6:
                            // MOV @R0,A stores ACC at the address held in R0.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV @R0, A

                            IntWrite(RRead(0), IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xF7:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV @R1, A

                            IntWrite(RRead(1), IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xF8:
                            // Opcodes 0xF8–0xFF copy ACC into R0–R7, chosen by the low three
                            // opcode bits.
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R0, A

                            RWrite(0, IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xF9:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R1, A

                            RWrite(1, IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xFA:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R2, A

                            RWrite(2, IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xFB:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R3, A

                            RWrite(3, IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xFC:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R4, A

                            RWrite(4, IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xFD:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R5, A

                            RWrite(5, IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xFE:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R6, A

                            RWrite(6, IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                        case 0xFF:
                            DoOneCycle0();

                            PC = PC + 1;
                            //MOV R7, A

                            RWrite(7, IntRead(RegNum . ACC));

                            DoOneCycle();

                            break;
                    }

                    // Folds PC back into 0x0000–0xFFFF. A single subtraction is enough when PC is
                    // at most 0xFFFF past the range; for example, 0x10002 becomes 0x0002.
                    if (PC > 0xFFFF)
                    {
                        PC = PC - 0x10000;
                    }
                    // A negative PC is lifted by 0x10000; for example, -3 becomes 0xFFFD.
                    if (PC < 0x0000)
                    {
                        PC = PC + 0x10000;
                    }

                    // Runs once for every executed instruction, after PC is normalised and before
                    // the trap and debug checks.
                    DoAfterEveryCommand();

                    // The test uses the updated PC, so the run stops before the instruction at a
                    // trap address executes. A new run executes the instruction at PC before any
                    // trap test, so it moves past that trap.
                    if ((TrapMode) && (PrgTraps.Contains(PC)))
                    {
                        DoEventsWork = 0;
                        Working = false;

                        // The modal message appears only outside DebugMode, as for opcode 0xA5.
                        if (!DebugMode)
                        {
                            System.Windows.Forms.MessageBox . Show("Osiągnięto adres pułapki. Program zatrzymany.\r\n\r\nKliknij przycisk \"Start\", aby kontynuować.", "Pułapka");
                        }
                    }

                    // CounterCommands is decremented for every instruction in DebugMode, whether
                    // or not DebugCycles is set.
                    if (DebugMode)
                    {
                        CounterCommands = CounterCommands - 1;
                        if (DebugCycles)
                        {
                            // With DebugCycles set, the run stops once CounterCycles is zero or
                            // below. This method only reads CounterCycles.
                            if (CounterCycles <= 0)
                            {
                                DoEventsWork = 0;
                                Working = false;
                            }
                        }
                        else
                        {
                            // Otherwise the run stops when CounterCommands reaches exactly 0; a
                            // value of 1 gives a single step. A count that starts at 0 or below
                            // goes past zero and never triggers this stop.
                            if (CounterCommands == 0)
                            {
                                DoEventsWork = 0;
                                Working = false;
                            }
                        }
                    }

                    // Called after every instruction, including one that has just requested a
                    // stop.
                    WatchdogControlState();

                    // Counts executed instructions toward DoEventsWork.
                    iter = iter + 1;
                }

                // The display is refreshed once per batch rather than per instruction, and only
                // when DispIterate is set.
                if (DispIterate)
                {
                    UpdateDisplayWorkRefresh();
                }
                // This is the only point in the loop where pending window messages are processed.
                // The empty catch discards any exception raised there, so emulation continues.
                try
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                catch
                {
                }

                // The batch's time budget is IterateCycles times 10.85 timer ticks, truncated by
                // the cast. For example, IterateCycles=1000 gives PeriodTicks=10850.
                PeriodTicks = (long)(IterateCycles * 10.85);
                // Spins without sleeping until the elapsed ticks exceed PeriodTicks. If the batch,
                // its refresh and DoEvents already took longer, the loop exits at once.
                while (WorkTimer.Elapsed.Ticks <= PeriodTicks)
                {
                }
                // Restarting the timer and zeroing IterateCycles begin the next batch's
                // measurement together. This method only zeroes IterateCycles and never adds to
                // it.
                WorkTimer.Stop();
                WorkTimer.Reset();
                WorkTimer.Start();
                IterateCycles = 0;
            }

            // Runs once after the outer loop ends, whichever stop path cleared Working.
            PrgAfterWorking();
        }
    }
}
