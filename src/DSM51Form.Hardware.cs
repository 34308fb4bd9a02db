/*
 * Emulates the hardware around instruction execution: per-cycle bookkeeping, two timers, the
 * serial port, interrupt dispatch, port pins, register banks, and the internal and external
 * address maps. DoAfterEveryCommand sets parity, refreshes peripherals, starts serial reception,
 * collects interrupt requests and may vector to a handler. DoOneCycle0 steps the timers, and each
 * timer 1 overflow clocks ComControl, so serial bit timing is derived from timer 1. Interrupt
 * state is shared through the pending levels I0..I4, the per-level running flags and IntPri;
 * DoInterrupt raises IntPri and ReleaseInterrupt lowers it. IntRead and IntWrite route addresses
 * to RegBits, ConMem, the ports and special registers, and a write to 0x99 starts a transmission.
 */
using System;
using System.Windows.Forms;

namespace DSM_51
{
    public partial class DSM51Form : Form
    {
        /// <summary>
        /// Returns the controls to the stopped state. It disables Stop, stops the update, speed,
        /// work and display timers, redraws, zeroes the speed counters, and re-enables Start and
        /// Step. Each button change goes through Invoke so it runs on the control's own thread. If
        /// Invoke throws, the property is set directly instead.
        /// </summary>
        private void PrgAfterWorking()
        {
            try
            {
                this.PrgStop.Invoke(new MethodInvoker(delegate() { this.PrgStop.Enabled = false; }));
            }
            catch
            {
                this.PrgStop.Enabled = false;
            }
            this.TimerUpdate.Enabled = false;
            this.TimerSpeed.Enabled = false;
            this.UpdateDisplay();
            this.TestCycles = 0;
            this.TestCyclesD = 0;
            this.TestCyclesB = 0;
            this.TestCyclesTotal = 0;
            // This Invoke has no fallback like the buttons have. It is made only while NotClosed
            // is true.
            if (this.NotClosed)
            {
                this.CyclesPerSecond.Invoke(new MethodInvoker(delegate() { this.CyclesPerSecond.Text = "0%"; }));
            }
            this.WorkTimer.Stop();
            this.DispTimer.Stop();
            try
            {
                this.PrgStart.Invoke(new MethodInvoker(delegate() { this.PrgStart.Enabled = true; }));
            }
            catch
            {
                this.PrgStart.Enabled = true;
            }
            try
            {
                this.PrgStep.Invoke(new MethodInvoker(delegate() { this.PrgStep.Enabled = true; }));
            }
            catch
            {
                this.PrgStep.Enabled = true;
            }
        }
        /// <summary>
        /// Tracks changes of the WDTEN bit against the remembered WatchdogState. When they differ
        /// and the remembered state was true, WDTEN has just gone from true to false, so the
        /// countdown Watchdogtime is reloaded with Watchdogduration. A change from false to true
        /// only updates WatchdogState, and repeated calls with an unchanged bit do nothing.
        /// </summary>
        private void WatchdogControlState()
        {
            if (this.RegBits[(int)Registers.WDTEN] != this.WatchdogState)
            {
                if (this.WatchdogState == true)
                {
                    this.Watchdogtime = this.Watchdogduration;
                }
                this.WatchdogState = this.RegBits[(int)Registers.WDTEN];
            }
        }
        /// <summary>
        /// Advances the peripherals by one machine cycle without the countdowns of DoOneCycle.
        /// Buffers are refreshed, the timers tick (which can clock the serial port through
        /// ComControl) and Cycles grows by one. DoInterrupt calls it twice before pushing the
        /// return address.
        /// </summary>
        private void DoOneCycle0()
        {
            this.UpdateBuffer();
            this.UpdateTimers();
            

            this.Cycles += 1;
        }
        /// <summary>
        /// Post-instruction housekeeping. Parity is computed first, from the accumulator value the
        /// instruction left. The peripheral updates and ComRec run before GetInterruptFlags, so a
        /// flag they set is collected and can be serviced by DoInterrupt in the same call.
        /// </summary>
        private void DoAfterEveryCommand()
        {
            bool d7, d6, d5, d4, d3, d2, d1, d0;
            // Accumulator parity. ACC is read and P is set so that the ones in A plus
            // P make an even total. For example A = 0x07 has three set bits, so even ends false.
            this.IntToBin(this.BitRegRead(RegNum.ACC), out d0, out d1, out d2, out d3, out d4, out d5, out d6, out d7);
            bool even = true;
            if (d7) even = !even;
            if (d6) even = !even;
            if (d5) even = !even;
            if (d4) even = !even;
            if (d3) even = !even;
            if (d2) even = !even;
            if (d1) even = !even;
            if (d0) even = !even;

            // P is the inverse of even. For A = 0x03, two bits flip even twice, it stays true, and
            // P becomes false.
            this.RegBits[(int)Registers.P] = !even;

            this.UpdateOutput();
            this.UpdateInput();
            this.Update8255();
            this.UpdateIntCon();
            // ComRec only detects the start of a reception; the bits are sampled later in
            // ComControl.
            this.ComRec();
            this.GetInterruptFlags();
            this.DoInterrupt();

        }
        /// <summary>
        /// Per-cycle countdowns: the speed counters, the LCD busy time, the A/D conversion time,
        /// the watchdog and, in debug mode, CounterCycles. The LCD, A/D and watchdog countdowns act
        /// when they reach 1, not 0. They fall to 0 on the next call and then stay idle until
        /// reloaded. The Test counters grow here and are zeroed in PrgAfterWorking.
        /// </summary>
        private void DoOneCycle()
        {
            this.IterateCycles += 1;
            this.TestCycles += 1;
            this.TestCyclesTotal += 1;

            // TestCyclesD and TestCyclesB grow only while TestCyclesDisp is set, and only when CLK
            // or ALEH, respectively, is clear.
            if (this.TestCyclesDisp)
            {
                if (this.RegBits[(int)Registers.CLK] == false) this.TestCyclesD += 32;
                if (this.RegBits[(int)Registers.ALEH] == false) this.TestCyclesB += 12;
            }

            if (this.LCDWorking > 0)
            {
                // The address and the shift offset move once per written character, on the last
                // busy tick when LCDWorking is 1. CharWasWritten is cleared so that the step is
                // not repeated.
                if (this.LCDWorking == 1 && this.CharWasWritten == true)
                {
                    this.CharWasWritten = false;
                    if (this.LCDIncrementDecrement)
                    {
                        this.LCDAddr += 1;
                        if (this.LCDChangeOffset)
                        {
                            this.LCDOffset += 1;
                            // LCDOffset wraps within 0..39 in both directions: 39 + 1 becomes 0
                            // here, and 0 - 1 becomes 39 below.
                            if (this.LCDOffset == 40) this.LCDOffset = 0;
                        }
                    }
                    else
                    {
                        this.LCDAddr -= 1;
                        if (this.LCDChangeOffset)
                        {
                            this.LCDOffset -= 1;
                            if (this.LCDOffset == -1) this.LCDOffset = 39;
                        }
                    }
                    // The LCD text addresses run 0..39 for the first line and 64..103 for the
                    // second, and the gaps are skipped. Stepping up from 39 gives 64 and from 103
                    // gives 0. Stepping down from 64 gives 39 and from 0 gives 103. In CGRAM mode
                    // the address runs 64..127 and wraps within it.
                    if (this.LCDIsDataMode)
                    {
                        if (LCDAddr == 40) LCDAddr = 64;
                        if (LCDAddr == 104) LCDAddr = 0;
                        if (LCDAddr == -1) LCDAddr = 103;
                        if (LCDAddr == 63) LCDAddr = 39;
                    }
                    else LCDAddr = 0x40 + (LCDAddr & 0x3F);
                }
                this.LCDWorking -= 1;
            }
            // A conversion that sets ADtime to N latches ADvalBuf[ADmux] after N - 1 calls, when
            // the counter reaches 1. ADmux is read at that moment, not when the conversion was
            // started. ADWaitForRead is cleared again by the converter read in ExtRead.
            if (this.ADtime > 0)
            {
                this.ADtime -= 1;
                if (this.ADtime == 1)
                {
                    this.ADval = this.ADvalBuf[this.ADmux];
                    this.ADWaitForRead = true;
                }
            }
            // With Watchdogtime = N, the reset fires after N - 1 calls unless WatchdogControlState
            // reloads the count first. PrgReset_Click is called directly with a null sender.
            if (this.Watchdogtime > 0)
            {
                this.Watchdogtime -= 1;
                if (this.Watchdogtime == 1)
                {
                    this.PrgReset_Click(null, new EventArgs());
                }
            }
            if (this.DebugMode == true)
            {
                this.CounterCycles -= 1;
            }
        }
        
#region "Komunikacja"
        
        /// <summary>
        /// Starts a reception when the input bit ComIBit is low (a start bit), REN permits
        /// reception and no reception is already running. The receiver's overflow count and slot
        /// counter are reset. While IsReceiving is true, further low levels are ignored here, and
        /// ComControl samples the bits on timer 1 overflows.
        /// </summary>
        private void ComRec()
        {
            if (this.ComIBit == false)
            {
                if (this.RegBits[(int)Registers.REN] == true)               //Odebrano bit startu
                {
                    if (this.IsReceiving == false)                      //A nie czeka się na więcej niż jakakolwiek komunikacja
                    {
                        this.IsReceiving = true;
                        this.ComClockI = 0;
                        this.ComReceiveCounter = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Sets how many timer 1 overflows make one serial bit slot: 16 when PCON exceeds 127,
        /// otherwise 32. ComControl calls this on every pass, so a change to PCON takes effect at
        /// the next overflow.
        /// </summary>
        public void UpdateComClockMax()
        {
            if (this.PCON > 127) this.ComClockMax = 16;
            else this.ComClockMax = 32;
        }

        /// <summary>
        /// Serial shift engine, called from UpdateTimers on each timer 1 overflow. Transmit and
        /// receive each keep an overflow count (ComClockO, ComClockI) that opens a new bit slot
        /// every ComClockMax overflows. Each also keeps a slot counter that selects the start,
        /// data, ninth and stop bits. Data bits go out and come in from index 0 upward, so bit 0 is
        /// first. When a second emulator window is linked, bytes pass between the windows as whole
        /// buffers instead of through ComOBit and ComIBit.
        /// </summary>
        private void ComControl()
        {
            bool DoAnotherForm;
            bool DoAnotherForm2;

            if (this.IsTransmitting == true)
            {
                DoAnotherForm = false;
                // Reading drugiDSM.Tag throws when no second emulator window is linked, and a
                // closed one is disposed. Otherwise bytes go straight to the other window instead
                // of the wire bits.
                try
                {
                    this.drugiDSM.Tag = this.drugiDSM.Tag;
                    DoAnotherForm = !this.drugiDSM.IsDisposed;
                }
                catch {};

                this.UpdateComClockMax();
                this.ComClockO += 1;
                // Example with ComClockMax 32: after a write to 0x99, the start bit goes out at
                // overflow 32, data bit 0 at overflow 64, and each later slot lasts 32 overflows.
                if (this.ComClockO == this.ComClockMax)
                {
                    this.ComClockO = 0;
                    this.ComTransmitCounter += 1;
                    // Slots are numbered from 1: slot 1 is the start bit, and slots 2 to 9 send
                    // SBUFFOUT[0] through SBUFFOUT[7].
                    switch (this.ComTransmitCounter)
                    {
                        case 1:
                            this.ComOBit = false;           //Puszczenie bitu startu
                            break;
                        case 2:
                            this.ComOBit = this.SBUFFOUT[0];//Puszczenie bitu danych
                            break;
                        case 3:
                            this.ComOBit = this.SBUFFOUT[1];//Puszczenie bitu danych
                            break;
                        case 4:
                            this.ComOBit = this.SBUFFOUT[2];//Puszczenie bitu danych
                            break;
                        case 5:
                            this.ComOBit = this.SBUFFOUT[3];//Puszczenie bitu danych
                            break;
                        case 6:
                            this.ComOBit = this.SBUFFOUT[4];//Puszczenie bitu danych
                            break;
                        case 7:
                            this.ComOBit = this.SBUFFOUT[5];//Puszczenie bitu danych
                            break;
                        case 8:
                            this.ComOBit = this.SBUFFOUT[6];//Puszczenie bitu danych
                            break;
                        case 9:
                            this.ComOBit = this.SBUFFOUT[7];//Puszczenie bitu danych
                            break;
                        case 10:
                            // Slot 10 ends the frame when SM0 is clear and SM1 is set. With SM0
                            // set, slot 10 sends TB8 as a ninth bit and slot 11 ends the frame.
                            if (this.RegBits[(int)Registers.SM0] == false && this.RegBits[(int)Registers.SM1] == true) //Tryb pracy B
                            {
                                this.ComOBit = true; //Puszczenie bitu stopu
                                this.IsTransmitting = false;       //Koniec wysyłania
                                // TI is set here only when no window is linked; in the linked case
                                // the receive side sets regTI on its linked window. CommInvoked is
                                // still raised whenever ES and EA are both set.
                                if (DoAnotherForm == true) ;
                                else this.RegBits[(int)Registers.TI] = true; //Wyzwolenie przerwania nadawania
                                if (this.RegBits[(int)Registers.ES] == true && this.RegBits[(int)Registers.EA] == true) this.CommInvoked = true; //przerwanie
                                this.ComTransmitCounter = 0;
                                if (DoAnotherForm == true)
                                {
                                    // The linked window receives the outgoing bits through
                                    // eSBUFFIN and is flagged with IsReceivingC. Its
                                    // ComReceiveCounter is reset only on the slot 11 path.
                                    this.drugiDSM.eSBUFFIN = this.SBUFFOUT;
                                    this.drugiDSM.IsReceivingC = true;
                                }
                            }
                            if (this.RegBits[(int)Registers.SM0] == true)                      // Tryb pracy A
                            {
                                this.ComOBit = this.RegBits[(int)Registers.TB8]; //Puszczenie bitu TB8
                            }
                            break;
                        case 11:
                            if (this.RegBits[(int)Registers.SM0] == true)
                            {
                                this.ComOBit = true; //Puszczenie bitu stopu
                                this.IsTransmitting = false;       //Koniec wysyłania
                                if (DoAnotherForm == true) ;
                                else this.RegBits[(int)Registers.TI] = true; //Wyzwolenie przerwania nadawania
                                if (this.RegBits[(int)Registers.ES] == true && this.RegBits[(int)Registers.EA] == true) this.CommInvoked = true; //przerwanie
                                this.ComTransmitCounter = 0;
                                if (DoAnotherForm == true)
                                {
                                    this.drugiDSM.eSBUFFIN = this.SBUFFOUT;
                                    this.drugiDSM.IsReceivingC = true;
                                    this.drugiDSM.ComReceiveCounter = 0;
                                }
                            }
                            break;
                    }
                }
            }

            if (this.IsReceiving == true)
            {
                this.UpdateComClockMax();
                this.ComClockI += 1;
                DoAnotherForm2 = false;
                try
                {
                    this.drugiDSM.Tag = this.drugiDSM.Tag;
                    DoAnotherForm2 = !this.drugiDSM.IsDisposed;

                }
                catch { };
                // A reception started by ComRec reaches slot 1 after ComClockMax overflows, which
                // lines up with the sender's start slot boundary.
                if (this.ComClockI == this.ComClockMax)
                {
                    this.ComClockI = 0;

                    this.ComReceiveCounter += 1;
                    {
                    switch (this.ComReceiveCounter)
                    {
                        case 1: //Odebrano bit startu
                            // Shortening the first wait to half a slot moves every later sample to
                            // the middle of a bit. With ComClockMax 32, the start is seen at
                            // overflow 32, data bit 0 is sampled at 48 and data bit 1 at 80. The
                            // sender keeps bit 0 on the line from 64 to 96 of its own count, which
                            // starts 32 overflows earlier.
                            this.ComClockI = this.ComClockMax / 2;
                            break;
                        case 2:
                            // With a linked window, no data bits are taken from ComIBit and
                            // SBUFFIN is left as it is. The slot timing and the final RI flag
                            // still run.
                            if (DoAnotherForm2 == false) this.SBUFFIN[0] = this.ComIBit; //Odebrano bit danych
                            break;
                        case 3:
                            if (DoAnotherForm2 == false) this.SBUFFIN[1] = this.ComIBit; //Odebrano bit danych
                            break;
                        case 4:
                            if (DoAnotherForm2 == false) this.SBUFFIN[2] = this.ComIBit; //Odebrano bit danych
                            break;
                        case 5:
                            if (DoAnotherForm2 == false) this.SBUFFIN[3] = this.ComIBit; //Odebrano bit danych
                            break;
                        case 6:
                            if (DoAnotherForm2 == false) this.SBUFFIN[4] = this.ComIBit; //Odebrano bit danych
                            break;
                        case 7:
                            if (DoAnotherForm2 == false) this.SBUFFIN[5] = this.ComIBit; //Odebrano bit danych
                            break;
                        case 8:
                            if (DoAnotherForm2 == false) this.SBUFFIN[6] = this.ComIBit; //Odebrano bit danych
                            break;
                        case 9:
                            if (DoAnotherForm2 == false) this.SBUFFIN[7] = this.ComIBit; //Odebrano bit danych
                            break;
                        case 10: //Odebrano bit stopu
                            // In this mode, completing the frame also needs REN to be set at the
                            // stop slot.
                            if (this.RegBits[(int)Registers.SM0] == false && this.RegBits[(int)Registers.SM1] == true && this.RegBits[(int)Registers.REN] == true) //Tryb pracy B
                            {
                                this.IsReceiving = false;
                                this.RegBits[(int)Registers.RI] = true;        //Wyzwolenie przerwania odbierania
                                // regTI is set on the linked window when this receive finishes.
                                if(DoAnotherForm2) this.drugiDSM.regTI = true;
                                if (this.RegBits[(int)Registers.ES] == true && this.RegBits[(int)Registers.EA] == true) this.CommInvoked = true; //przerwanie
                                this.ComReceiveCounter = 0;
                            }
                            if (this.RegBits[(int)Registers.SM0] == true)                      // Tryb pracy A
                            {
                                // With SM0 set, the tenth slot's bit is kept as RB8 and slot 11
                                // completes the frame.
                                this.RegBits[(int)Registers.RB8] = this.ComIBit;
                            }
                            break;
                        case 11:
                            if (this.RegBits[(int)Registers.SM0] == true)
                            {
                                this.IsReceiving = false;
                                this.RegBits[(int)Registers.RI] = true;        //Wyzwolenie przerwania odbierania
                                if (DoAnotherForm2) this.drugiDSM.regTI = true;
                                if (this.RegBits[(int)Registers.ES] == true && this.RegBits[(int)Registers.EA] == true) this.CommInvoked = true; //przerwanie
                                this.ComReceiveCounter = 0;
                            }
                            break;
                    }
                    }
                }
            }
        }
#endregion

#region "Liczniki"
        
        /// <summary>
        /// Advances timer 0 and timer 1 by one count when they run. The mode of each timer is M1*2
        /// + M0, taken from TMOD with the high nibble for timer 1 and the low nibble for timer 0.
        /// For example, TMOD = 0x21 gives timer 1 mode 2 and timer 0 mode 1. An overflow sets TF0
        /// or TF1 in RegBits, and every timer 1 overflow also calls ComControl.
        /// </summary>
        private void UpdateTimers()
        {
            // The flags and control bits are copied into fields on each call, so a program change
            // to RegBits takes effect on the next tick. Overflows write back to RegBits, not to
            // these copies.
            this.TF1 = this.RegBits[(int)Registers.TF1];
            this.TR1 = this.RegBits[(int)Registers.TR1];
            this.TF0 = this.RegBits[(int)Registers.TF0];
            this.TR0 = this.RegBits[(int)Registers.TR0];
            this.IE1 = this.RegBits[(int)Registers.IE1];
            this.IT1 = this.RegBits[(int)Registers.IT1];
            this.IE0 = this.RegBits[(int)Registers.IE0];
            this.IT0 = this.RegBits[(int)Registers.IT0];
            this.IntToBin(this.TMOD, out this.T1GATE, out this.T1CT, out this.T1M1, out this.T1M0, out this.T0GATE, out this.T0CT, out this.T0M1, out this.T0M0);

            int mode1 = Convert.ToInt16(this.T1M1) * 2 + Convert.ToInt16(this.T1M0);
            int mode0 = Convert.ToInt16(this.T0M1) * 2 + Convert.ToInt16(this.T0M0);
            // With GATE set, a timer runs only while both TR and the INT0 or INT1 field are true;
            // otherwise TR alone decides.
            bool timer0 = (this.T0GATE ? (this.TR0 && this.INT0) : this.TR0);
            bool timer1 = (this.T1GATE ? (this.TR1 && this.INT1) : this.TR1);
            // In timer 0 mode 3, TH0 becomes a separate 8-bit counter started by TR1; it wraps
            // from 255 to 0 and sets TF1. Timer 1 then runs whenever its GATE is clear, or while
            // INT1 is true, and ignores TR1. Its overflows no longer set TF1 but still clock the
            // serial port.
            if (mode0 == 3)
            {
                if (this.RegBits[(int)Registers.TR1] == true)
                {
                    if (this.TH0 == 255)
                    {
                        this.TH0 = 0;
                        this.RegBits[(int)Registers.TF1] = true;
                    }
                    else
                    {
                        this.TH0 += 1;
                    }
                }
                timer1 = (this.T1GATE ? this.INT1 : true);
            }

            // In counter mode (CT set), a timer advances only if PWrite latched a falling edge on
            // its pin into Pulse0 or Pulse1. The pulse is cleared on every call in counter mode,
            // even when the timer is stopped, so an edge that arrives while the timer is stopped
            // is discarded.
            bool timer0incr = (this.T0CT ? (this.Pulse0 && timer0) : timer0);
            if (this.T0CT) this.Pulse0 = false;
            bool timer1incr = (this.T1CT ? (this.Pulse1 && timer1) : timer1);
            if (this.T1CT) this.Pulse1 = false;


            if (timer0incr == true)
            {
                switch (mode0)
                {
                    case 0:
                        // Mode 0 counts in the low five bits of TL0. When those bits reach 31,
                        // subtracting 31 zeroes them and keeps the upper three (TL0 = 0x3F becomes
                        // 0x20), and TH0 takes the carry. TH0 reaching 256 wraps to 0 and sets
                        // TF0.
                        if (this.TL0 % 32 == 31)
                        {
                            this.TL0 -= 31;
                            this.TH0 += 1;
                            if (this.TH0 == 256)
                            {
                                this.TH0 = 0;
                                this.RegBits[(int)Registers.TF0] = true;
                            }
                        }
                        else
                        {
                            this.TL0 += 1;
                        }
                        break;
                    case 1:
                        // Mode 1 is a 16-bit count: TL0 wrapping from 255 carries into TH0, and
                        // TH0 passing 255 sets TF0.
                        if (this.TL0 == 255)
                        {
                            this.TL0 = 0;
                            this.TH0 += 1;
                            if (this.TH0 == 256)
                            {
                                this.TH0 = 0;
                                this.RegBits[(int)Registers.TF0] = true;
                            }
                        }
                        else
                        {
                            this.TL0 += 1;
                        }
                        break;
                    case 2:
                        // Mode 2 reloads TL0 from TH0 on overflow. With TH0 = 0xF0, TF0 is set
                        // once every 16 counts.
                        if (this.TL0 == 255)
                        {
                            this.TL0 = this.TH0;
                            this.RegBits[(int)Registers.TF0] = true;
                        }
                        else
                        {
                            this.TL0 += 1;
                        }
                        break;
                    case 3:
                        // In mode 3, TL0 alone is an 8-bit counter on timer 0's own run and gate
                        // bits; TH0 was handled above.
                        if (this.TL0 == 255)
                        {
                            this.TL0 = 0;
                            this.RegBits[(int)Registers.TF0] = true;
                        }
                        else
                        {
                            this.TL0 += 1;
                        }
                        break;
                }
            }


            if (timer1incr == true)
            {
                switch (mode1)
                {
                    case 0:
                        if (this.TL1 % 32 == 31)
                        {
                            this.TL1 -= 31;
                            this.TH1 += 1;
                            if (this.TH1 == 256)
                            {
                                this.TH1 = 0;
                                // TF1 is left alone while timer 0 is in mode 3, because TH0 sets
                                // TF1 then. The serial port is still clocked.
                                if (mode0 != 3)
                                {
                                    this.RegBits[(int)Registers.TF1] = true;
                                }
                                this.ComControl();
                            }
                        }
                        else
                        {
                            this.TL1 += 1;
                        }
                        break;
                    case 1:
                        if (this.TL1 == 255)
                        {
                            this.TL1 = 0;
                            this.TH1 += 1;
                            if (this.TH1 == 256)
                            {
                                this.TH1 = 0;
                                if (mode0 != 3)
                                {
                                    this.RegBits[(int)Registers.TF1] = true;
                                }
                                this.ComControl();
                            }
                        }
                        else
                        {
                            this.TL1 += 1;
                        }
                        break;
                    case 2:
                        if (this.TL1 == 255)
                        {
                            this.TL1 = this.TH1;
                            if (mode0 != 3)
                            {
                                this.RegBits[(int)Registers.TF1] = true;
                            }
                            this.ComControl();
                        }
                        else
                        {
                            this.TL1 += 1;
                        }
                        break;
                    // Timer 1 in mode 3 neither counts nor clocks the serial port.
                    case 3:
                        break;
                }
            }
        }
#endregion

# region "Obsługa przerwań"
        /// <summary>
        /// Pending requests are kept per source in I0..I4 as 0 (none), 1 (low) or 2 (high). IntPri
        /// tracks nesting: 0 means no handler is running, 1 a low handler, 2 a high handler, and 3
        /// a high handler over a low one. At 0 any pending request is accepted, at 1 only high
        /// ones, and at 2 or 3 none. When a request is taken, every pending request is cleared, the
        /// return address is pushed and PC jumps to that source's handler address.
        /// </summary>
        private void DoInterrupt()
        {
            bool InterruptOnLevel0 = false;
            bool InterruptOnLevel1 = false;
            bool InterruptOnLevel2 = false;
            bool InterruptOnLevel3 = false;
            bool InterruptOnLevel4 = false;
            int InterruptNum = 0;
            int NewPC;
            bool IPH;
            int NewIntPri = 0;

            if (this.I0 > 0 || this.I1 > 0 || this.I2 > 0 || this.I3 > 0 || this.I4 > 0)
            {
                switch (this.IntPri)
                {
                    case 0:
                        if (this.I0 > 0) InterruptOnLevel0 = true;
                        if (this.I1 > 0) InterruptOnLevel1 = true;
                        if (this.I2 > 0) InterruptOnLevel2 = true;
                        if (this.I3 > 0) InterruptOnLevel3 = true;
                        if (this.I4 > 0) InterruptOnLevel4 = true;
                        break;
                    case 1:
                        if (this.I0 == 2) InterruptOnLevel0 = true;
                        if (this.I1 == 2) InterruptOnLevel1 = true;
                        if (this.I2 == 2) InterruptOnLevel2 = true;
                        if (this.I3 == 2) InterruptOnLevel3 = true;
                        if (this.I4 == 2) InterruptOnLevel4 = true;
                        break;
                    default:
                        break;
                }
            }
            if (InterruptOnLevel0 || InterruptOnLevel1 || InterruptOnLevel2 || InterruptOnLevel3 || InterruptOnLevel4)
            {
                NewPC = 0;
                IPH = false;
                NewIntPri = 0;

                // The checks run from source 4 down to 0 and each match overwrites the last, so
                // the lowest-numbered accepted source wins. With I1 = 1 and I3 = 2 at IntPri 0,
                // source 1 is taken even though source 3 is high.
                if (InterruptOnLevel4 == true)
                {
                    InterruptNum = 4;
                    IPH = this.RegBits[(int)Registers.PS];
                }
                if (InterruptOnLevel3 == true)
                {
                    InterruptNum = 3;
                    IPH = this.RegBits[(int)Registers.PT1];
                }
                if (InterruptOnLevel2 == true)
                {
                    InterruptNum = 2;
                    IPH = this.RegBits[(int)Registers.PX1];
                }
                if (InterruptOnLevel1 == true)
                {
                    InterruptNum = 1;
                    IPH = this.RegBits[(int)Registers.PT0];
                }
                if (InterruptOnLevel0 == true)
                {
                    InterruptNum = 0;
                    IPH = this.RegBits[(int)Registers.PX0];
                }
                // From state 0, the new state follows the chosen source's priority bit: set gives
                // 2 and clear gives 1. From state 1 only high requests can reach this point, so
                // the state becomes 3.
                switch (this.IntPri)
                {
                    case 0:
                        if (IPH == true) NewIntPri = 2;
                        else NewIntPri = 1;
                        break;
                    case 1:
                        NewIntPri = 3;
                        break;
                }

                this.IntPri = NewIntPri;

                // Requests that were not chosen are dropped as well. GetInterruptFlags raises them
                // again on a later call while their flags stay set.
                this.I0 = 0;
                this.I1 = 0;
                this.I2 = 0;
                this.I3 = 0;
                this.I4 = 0;

                // For sources 0 to 3 the request flag is cleared on entry; source 4 clears nothing
                // here, so RI and TI stay set. The low running flag is marked only when the new
                // state is 1; states 2 and 3 mark the high one.
                switch (InterruptNum)
                {
                    case 0:
                        NewPC = 0x03;
                        this.RegBits[(int)Registers.IE0] = false;
                        if (this.IntPri == 1) this.I0LRunning = true;
                        else this.I0HRunning = true;
                        break;
                    case 1:
                        NewPC = 0x0B;
                        this.RegBits[(int)Registers.TF0] = false;
                        if (this.IntPri == 1) this.I1LRunning = true;
                        else this.I1HRunning = true;
                        break;
                    case 2:
                        NewPC = 0x13;
                        this.RegBits[(int)Registers.IE1] = false;
                        if (this.IntPri == 1) this.I2LRunning = true;
                        else this.I2HRunning = true;
                        break;
                    case 3:
                        NewPC = 0x1B;
                        this.RegBits[(int)Registers.TF1] = false;
                        if (this.IntPri == 1) this.I3LRunning = true;
                        else this.I3HRunning = true;
                        break;
                    case 4:
                        NewPC = 0x23;
                        if (this.IntPri == 1) this.I4LRunning = true;
                        else this.I4HRunning = true;
                        break;
                }


                // Entry costs two cycles of timer time before the push, and two cycles of
                // countdowns after the jump.
                this.DoOneCycle0();
                this.DoOneCycle0();
                // SP is incremented before each write, so the low byte of PC goes first. With SP =
                // 0x07 and PC = 0x1234, 0x34 lands at 0x08, 0x12 at 0x09, and SP ends at 0x09.
                this.IncSP();
                this.IntWrite(this.SP, (this.PC & 0xFF));
                this.IncSP();
                this.IntWrite(this.SP, (this.PC >> 8));
                this.PC = NewPC;

                this.DoOneCycle();
                this.DoOneCycle();
            }
        }
        /// <summary>
        /// Turns hardware flags into pending requests through GetInterrupt. When IT is set, an
        /// external input uses the IE flag that PWrite latched on a falling edge. When IT is clear,
        /// it uses the pin level P3[2] or P3[3], so a low pin requests again on every call.
        /// CommInvoked is consumed here, so a serial request is offered only once.
        /// </summary>
        private void GetInterruptFlags()
        {
            if(this.RegBits[(int)Registers.IT0] == true && this.RegBits[(int)Registers.IE0] == true) this.GetInterrupt(0);
            if(this.RegBits[(int)Registers.IT0] == false && this.P3[2] == false) this.GetInterrupt(0);
            if (this.RegBits[(int)Registers.TF0] == true) this.GetInterrupt(1);
            if(this.RegBits[(int)Registers.IT1] == true && this.RegBits[(int)Registers.IE1] == true) this.GetInterrupt(2);
            if(this.RegBits[(int)Registers.IT1] == false && this.P3[3] == false) this.GetInterrupt(2);
            if (this.RegBits[(int)Registers.TF1] == true) this.GetInterrupt(3);
            if (this.CommInvoked == true)
            {
                this.CommInvoked = false;
                this.GetInterrupt(4);
            }

        }
        /// <summary>
        /// Records a request for one source only when EA and that source's enable bit are both set.
        /// The source's priority bit picks level 1 or 2. Nothing is recorded while that source's
        /// handler at the same level is running, so a source cannot nest into itself. Requests are
        /// only raised here; DoInterrupt clears them.
        /// </summary>
        private void GetInterrupt(int IntNumber)
        {
            if (this.RegBits[(int)Registers.EA] == true)
                switch (IntNumber)
                {
                    case 0:
                        if (this.RegBits[(int)Registers.EX0] == true)
                            if (this.RegBits[(int)Registers.PX0] == false)
                            {
                                if(this.I0LRunning == false) this.I0 = 1;
                            }
                            else
                            {
                                if(this.I0HRunning == false) this.I0 = 2;
                            }
                        break;
                    case 1:
                        if (this.RegBits[(int)Registers.ET0] == true)
                            if (this.RegBits[(int)Registers.PT0] == false)
                            {
                                if(this.I1LRunning == false) this.I1 = 1;
                            }
                            else
                            {
                                if(this.I1HRunning == false) this.I1 = 2;
                            }
                        break;
                    case 2:
                        if (this.RegBits[(int)Registers.EX1] == true)
                            if (this.RegBits[(int)Registers.PX1] == false)
                            {
                                if(this.I2LRunning == false) this.I2 = 1;
                            }
                            else
                            {
                                if(this.I2HRunning == false) this.I2 = 2;
                            }
                        break;
                    case 3:
                        if (this.RegBits[(int)Registers.ET1] == true)
                            if (this.RegBits[(int)Registers.PT1] == false)
                            {
                                if(this.I3LRunning == false) this.I3 = 1;
                            }
                            else
                            {
                                if(this.I3HRunning == false) this.I3 = 2;
                            }
                        break;
                    case 4:
                        if (this.RegBits[(int)Registers.ES] == true)
                            if (this.RegBits[(int)Registers.PS] == false)
                            {
                                if(this.I4LRunning == false) this.I4 = 1;
                            }
                            else
                            {
                                if(this.I4HRunning == false) this.I4 = 2;
                            }
                        break;
                }
        }
        /// <summary>
        /// Steps IntPri down when a handler returns. State 1 goes to 0 and clears every low running
        /// flag. States 2 and 3 clear every high running flag and go to 0 and 1 respectively. Any
        /// other state, including 0, ends at 0. All five flags of a level are cleared together,
        /// since at most one handler runs per level.
        /// </summary>
        private void ReleaseInterrupt()
        {
            int NewInt = 0;
            switch (this.IntPri)
            {
                case 1:
                    NewInt = 0;
                    this.I0LRunning = false;
                    this.I1LRunning = false;
                    this.I2LRunning = false;
                    this.I3LRunning = false;
                    this.I4LRunning = false;
                    break;
                case 2:
                    NewInt = 0;
                    this.I0HRunning = false;
                    this.I1HRunning = false;
                    this.I2HRunning = false;
                    this.I3HRunning = false;
                    this.I4HRunning = false;
                    break;
                case 3:
                    NewInt = 1;
                    this.I0HRunning = false;
                    this.I1HRunning = false;
                    this.I2HRunning = false;
                    this.I3HRunning = false;
                    this.I4HRunning = false;
                    break;
            }
            this.IntPri = NewInt;
        }
#endregion

#region "Zarządzanie pamięcią i rejestrami"
        /// <summary>
        /// Reads a port as the AND of each pin in P0..P3 with the matching latch bit in RegBits.
        /// For example, pins 0xFF with latch 0x0F read 0x0F. A port number outside 0 to 3 reads 0.
        /// </summary>
        private int PRead(int Port)
        {
            int Data = 0;
            switch (Port)
            {
                case 0:
                    bool P00 = this.P0[0] && this.RegBits[(int)Registers.P0_0];
                    bool P01 = this.P0[1] && this.RegBits[(int)Registers.P0_1];
                    bool P02 = this.P0[2] && this.RegBits[(int)Registers.P0_2];
                    bool P03 = this.P0[3] && this.RegBits[(int)Registers.P0_3];
                    bool P04 = this.P0[4] && this.RegBits[(int)Registers.P0_4];
                    bool P05 = this.P0[5] && this.RegBits[(int)Registers.P0_5];
                    bool P06 = this.P0[6] && this.RegBits[(int)Registers.P0_6];
                    bool P07 = this.P0[7] && this.RegBits[(int)Registers.P0_7];
                    Data = this.BinToInt(P07, P06, P05, P04, P03, P02, P01, P00);
                    break;
                case 1:
                    bool P10 = this.P1[0] && this.RegBits[(int)Registers.P1_0];
                    bool P11 = this.P1[1] && this.RegBits[(int)Registers.P1_1];
                    bool P12 = this.P1[2] && this.RegBits[(int)Registers.P1_2];
                    bool P13 = this.P1[3] && this.RegBits[(int)Registers.P1_3];
                    bool P14 = this.P1[4] && this.RegBits[(int)Registers.P1_4];
                    bool P15 = this.P1[5] && this.RegBits[(int)Registers.P1_5];
                    bool P16 = this.P1[6] && this.RegBits[(int)Registers.P1_6];
                    bool P17 = this.P1[7] && this.RegBits[(int)Registers.P1_7];
                    Data = this.BinToInt(P17, P16, P15, P14, P13, P12, P11, P10);
                    break;
                case 2:
                    bool P20 = this.P2[0] && this.RegBits[(int)Registers.P2_0];
                    bool P21 = this.P2[1] && this.RegBits[(int)Registers.P2_1];
                    bool P22 = this.P2[2] && this.RegBits[(int)Registers.P2_2];
                    bool P23 = this.P2[3] && this.RegBits[(int)Registers.P2_3];
                    bool P24 = this.P2[4] && this.RegBits[(int)Registers.P2_4];
                    bool P25 = this.P2[5] && this.RegBits[(int)Registers.P2_5];
                    bool P26 = this.P2[6] && this.RegBits[(int)Registers.P2_6];
                    bool P27 = this.P2[7] && this.RegBits[(int)Registers.P2_7];
                    Data = this.BinToInt(P27, P26, P25, P24, P23, P22, P21, P20);
                    break;
                case 3:
                    bool P30 = this.P3[0] && this.RegBits[(int)Registers.P3_0];
                    bool P31 = this.P3[1] && this.RegBits[(int)Registers.P3_1];
                    bool P32 = this.P3[2] && this.RegBits[(int)Registers.P3_2];
                    bool P33 = this.P3[3] && this.RegBits[(int)Registers.P3_3];
                    bool P34 = this.P3[4] && this.RegBits[(int)Registers.P3_4];
                    bool P35 = this.P3[5] && this.RegBits[(int)Registers.P3_5];
                    bool P36 = this.P3[6] && this.RegBits[(int)Registers.P3_6];
                    bool P37 = this.P3[7] && this.RegBits[(int)Registers.P3_7];
                    Data = this.BinToInt(P37, P36, P35, P34, P33, P32, P31, P30);
                    break;
            }
            return Data;
        }
        /// <summary>
        /// Sets one pin of a port. On port 3 the old value is kept so that falling edges can be
        /// detected. Bit 2 or 3 latches IE0 or IE1 when the matching IT bit selects edge mode. Bit
        /// 4 or 5 sets Pulse0 or Pulse1, which UpdateTimers counts. A rising edge or an unchanged
        /// value latches nothing.
        /// </summary>
        private void PWrite(int Port, int Bit, bool Val)
        {
            bool OldVal;
            switch (Port)
            {
                case 0:
                    this.P0[Bit] = Val;
                    break;
                case 1:
                    this.P1[Bit] = Val;
                    break;
                case 2:
                    this.P2[Bit] = Val;
                    break;
                case 3:
                    OldVal = this.P3[Bit];
                    this.P3[Bit] = Val;
                    if (Bit == 2 && this.RegBits[(int)Registers.IT0] == true)
                    {
                        if (OldVal == true && Val == false)
                        {
                            this.RegBits[(int)Registers.IE0] = true;
                        }
                    }
                    if (Bit == 3 && this.RegBits[(int)Registers.IT1] == true)
                    {
                        if (OldVal == true && Val == false)
                        {
                            this.RegBits[(int)Registers.IE1] = true;
                        }
                    }
                    if (Bit == 4)
                    {
                        if (OldVal == true && Val == false)
                        {
                            this.Pulse0 = true;
                        }
                    }
                    if (Bit == 5)
                    {
                        if (OldVal == true && Val == false)
                        {
                            this.Pulse1 = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills RomMem from DSM-51.ROM. It tries the bare name relative to the working directory
        /// first, then the application folder with a backslash, then with a forward slash. Only a
        /// failure of the last attempt reaches the outer handler.
        /// </summary>
        private void LoadROM()
        {
            System.IO.FileStream FSROM = null;
            try
            {
                try
                {
                    FSROM = new System.IO.FileStream("DSM-51.ROM", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                }
                catch
                {
                    try
                    {
                        FSROM = new System.IO.FileStream(System.Windows.Forms.Application.StartupPath + "\\DSM-51.ROM", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    }
                    catch
                    {
                        FSROM = new System.IO.FileStream(System.Windows.Forms.Application.StartupPath + "/DSM-51.ROM", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    }
                }
                System.IO.BinaryReader FileRead = new System.IO.BinaryReader(FSROM);
                
                // Exactly 32768 bytes are read. A shorter file throws at ReadByte, the file is
                // closed, the ROM is then zero-filled, and the message is shown.
                for (int Ptr = 0; Ptr < 32768; Ptr++)
                {
                    this.RomMem[Ptr] = FileRead.ReadByte();
                }
                FileRead.Close();
                FSROM.Close();
            }
            catch
            {
                if (FSROM != null) FSROM.Close();
                // On any failure the whole ROM is cleared, including bytes already read, so no
                // partial image stays in RomMem.
                for (int Ptr = 0; Ptr < 32768; Ptr++)
                {
                    this.RomMem[Ptr] = 0;
                }
                System.Windows.Forms.MessageBox.Show("Brak pliku DSM-51.ROM lub plik ma rozmiar mniejszy niż 32768 bajtów.\r\n\r\nPraca emulatora jest możliwa, ale nie jest możliwe używanie oprogramowania wbudowanego w system.", "Błąd");
            }
        }
        /// <summary>
        /// Reads working register N of the active bank. RS1 and RS0 pick bank 0 to 3, and each bank
        /// is 8 bytes of ConMem; for example, RS1 = 1, RS0 = 0 and N = 3 read ConMem[19]. ConMem is
        /// indexed directly rather than through IntRead.
        /// </summary>
        private int RRead(int N)
        {
            int Bank = Convert.ToInt16(this.RegBits[(int)Registers.RS1]) * 2 + Convert.ToInt16(this.RegBits[(int)Registers.RS0]);
            return this.ConMem[N + Bank * 8];
        }
        /// <summary>
        /// Uses the same bank arithmetic as RRead and writes ConMem directly.
        /// </summary>
        private void RWrite(int N, int Data)
        {
            int Bank = Convert.ToInt16(this.RegBits[(int)Registers.RS1]) * 2 + Convert.ToInt16(this.RegBits[(int)Registers.RS0]);
            this.ConMem[N + Bank * 8] = Data;
        }
        /// <summary>
        /// Reads a direct address. Below 0x80, addresses 0x20..0x2F come from the bit array RegBits
        /// and the rest from ConMem. From 0x80 up, multiples of 8 go to BitRegRead, except the four
        /// port addresses, which take the pin-and-latch value from PRead. Other addresses map to a
        /// fixed list of registers, and any address not listed reads 0.
        /// </summary>
        private int IntRead(int Addr)
        {
            int Data = 0;
            if (Addr < 0x80)
            {
                // Byte 0x20 + k is built from RegBits[8k] as bit 0 up to RegBits[8k + 7] as bit 7,
                // so 0x21 comes from RegBits[8..15].
                if (Addr >= 0x20 && Addr <= 0x2F)
                {
                    int Index = (Addr - 0x20) * 8;
                    bool D7 = this.RegBits[Index + 7];
                    bool D6 = this.RegBits[Index + 6];
                    bool D5 = this.RegBits[Index + 5];
                    bool D4 = this.RegBits[Index + 4];
                    bool D3 = this.RegBits[Index + 3];
                    bool D2 = this.RegBits[Index + 2];
                    bool D1 = this.RegBits[Index + 1];
                    bool D0 = this.RegBits[Index + 0];
                    Data = this.BinToInt(D7, D6, D5, D4, D3, D2, D1, D0);

                }
                else
                {
                    Data = this.ConMem[Addr];
                }
            }
            else if (Addr % 8 == 0)
            {

                // BitRegRead is called for every such address, and the switch then replaces the
                // result for the ports.
                Data = this.BitRegRead(Addr);
                switch (Addr)
                {
                    case 0x80:
                        Data = this.PRead(0);
                        break;
                    case 0x90:
                        Data = this.PRead(1);
                        break;
                    case 0xA0:
                        Data = this.PRead(2);
                        break;
                    case 0xB0:
                        Data = this.PRead(3);
                        break;
                }
            }
            else
            {
                switch (Addr)
                {
                    case 0x81:
                        Data = this.SP;
                        break;
                    case 0x82:
                        Data = this.DPL;
                        break;
                    case 0x83:
                        Data = this.DPH;
                        break;
                    case 0x87:
                        Data = this.PCON;
                        break;
                    case 0x89:
                        Data = this.TMOD;
                        break;
                    case 0x8A:
                        Data = this.TL0;
                        break;
                    case 0x8B:
                        Data = this.TL1;
                        break;
                    case 0x8C:
                        Data = this.TH0;
                        break;
                    case 0x8D:
                        Data = this.TH1;
                        break;
                    // These addresses read as 0.
                    case 0x84:
                    case 0x85:
                    case 0x86:
                    case 0x88:
                        break;
                    // Returns the received byte held in SBUFFIN, with SBUFFIN[0] as bit 0.
                    case 0x99:
                        Data = this.BinToInt(this.SBUFFIN[7], this.SBUFFIN[6], this.SBUFFIN[5], this.SBUFFIN[4], this.SBUFFIN[3], this.SBUFFIN[2], this.SBUFFIN[1], this.SBUFFIN[0]);
                        break;
                }
            }
            return Data;
        }

        /// <summary>
        /// Mirror of IntRead for writes. Bit-area bytes are split back into RegBits, and the rest
        /// of the lower range goes to ConMem. Multiples of 8 from 0x80 go to BitRegWrite, so a port
        /// write changes the latch bits, not the pin arrays that PRead also combines.
        /// </summary>
        private void IntWrite(int Addr, int Data)
        {
            bool D7, D6, D5, D4, D3, D2, D1, D0;
            int Index;
            if (Addr < 0x80)
            {
                if (Addr >= 0x20 && Addr <= 0x2F)
                {
                    // IntToBin hands back the most significant bit first, so D7 receives bit 7 of
                    // Data.
                    IntToBin(Data, out D7, out D6, out D5, out D4, out D3, out D2, out D1, out D0);
                    Index = (Addr - 0x20) * 8;
                    this.RegBits[Index + 7] = D7;
                    this.RegBits[Index + 6] = D6;
                    this.RegBits[Index + 5] = D5;
                    this.RegBits[Index + 4] = D4;
                    this.RegBits[Index + 3] = D3;
                    this.RegBits[Index + 2] = D2;
                    this.RegBits[Index + 1] = D1;
                    this.RegBits[Index + 0] = D0;
                }
                else
                {
                    this.ConMem[Addr] = Data;
                }
            }
            else if (Addr % 8 == 0)
            {
                this.BitRegWrite(Addr, Data);
            }
            else
            {
                switch (Addr)
                {
                    case 0x81:
                        this.SP = Data;
                        break;
                    case 0x82:
                        this.DPL = Data;
                        break;
                    case 0x83:
                        this.DPH = Data;
                        break;
                    case 0x87:
                        this.PCON = Data;
                        break;
                    case 0x89:
                        this.TMOD = Data;
                        break;
                    case 0x8A:
                        this.TL0 = Data;
                        break;
                    case 0x8B:
                        this.TL1 = Data;
                        break;
                    case 0x8C:
                        this.TH0 = Data;
                        break;
                    case 0x8D:
                        this.TH1 = Data;
                        break;
                    case 0x84:
                    case 0x85:
                    case 0x86:
                    case 0x88:
                        break;
                    // A write here restarts transmission even if one is running. The overflow
                    // count and slot counter are reset, and the byte is split into SBUFFOUT with
                    // index 0 as bit 0, which ComControl sends first.
                    case 0x99:
                        this.IsTransmitting = true;
                        this.ComClockO = 0;
                        this.ComTransmitCounter = 0;
                        this.IntToBin(Data, out this.SBUFFOUT[7], out this.SBUFFOUT[6], out this.SBUFFOUT[5], out this.SBUFFOUT[4], out this.SBUFFOUT[3], out this.SBUFFOUT[2], out this.SBUFFOUT[1], out this.SBUFFOUT[0]);
                        break;
                }
            }
        }
        /// <summary>
        /// Reads external data space. Addresses below 0x8000 return RamMem, and 0x8000 through
        /// 0xEFFF read 0. Above 0xEFFF only the low byte is decoded bit by bit, and bits that are
        /// not tested are ignored; for example, 0xF021 and 0xF025 both read Keyb0. A low byte that
        /// matches no test reads 0.
        /// </summary>
        private int ExtRead(int Addr)
        {
            int Data = 0;
            if (Addr < 0x8000)
            {
                Data = this.RamMem[Addr];
            }
            if (Addr > 0xEFFF)
            {
                bool r7, r6, r5, r4, r3, r2, r1, r0;
                this.IntToBin(Addr % 256, out r7, out r6, out r5, out r4, out r3, out r2, out r1, out r0);

                if (r7 == false && r6 == false && r5 == true && r4 == false && r3 == false && r1 == false && r0 == true) Data = this.Keyb0;
                if (r7 == false && r6 == false && r5 == true && r4 == false && r3 == false && r1 == true && r0 == false) Data = this.Keyb1;
                // Any low byte with bit 7 set and bit 6 clear reaches the LCD: bits 1..0 equal to
                // 10 read the state and 11 read data. For example, 0xF082 reads the LCD state.
                if (r7 == true && r6 == false && r1 == true && r0 == false) Data = this.LCDReadState();
                if (r7 == true && r6 == false && r1 == true && r0 == true) Data = this.LCDReadData();
                // Returns the ADval latched by DoOneCycle at the end of a conversion and clears
                // ADWaitForRead.
                if (r7 == false && r6 == false && r5 == false && r4 == true && r3 == false)
                {
                    Data = this.ADval;
                    this.ADWaitForRead = false;
                }
                if (r7 == false && r6 == false && r5 == true && r4 == false && r3 == true)
                {
                    if (r1 == false && r0 == false) Data = this.ParA;
                    if (r1 == false && r0 == true) Data = this.ParB;
                    if (r1 == true && r0 == false) Data = this.ParC;
                }
                // The first IntCon flag that is set, checked in order 0 to 3, gives its number.
                // With none set, or with IntCon0 set, the value is 0x00.
                if (r7 == false && r6 == false && r5 == false && r4 == false && r3 == false)
                {
                    if (this.IntCon0) Data = 0x00;
                    else if (this.IntCon1) Data = 0x01;
                    else if (this.IntCon2) Data = 0x02;
                    else if (this.IntCon3) Data = 0x03;
                    else Data = 0x00;
                }

                // A read whose low byte has bit 7 clear and bit 6 set clears PrgRam. It returns 0,
                // because no data test above matches with bit 6 set.
                if (r7 == false && r6 == true) this.PrgRam = false;
            }
            return Data;
        }
#endregion
    }
}
