/*
 * Renders the simulated board's state into the form's controls and feeds keypad presses back into
 * the simulation. UpdateDisplay is the entry point: it calls UpdateDisplayWork only while DispIdle
 * is true, and UpdateDisplayWork clears that flag for the whole pass, so the flag works as a busy
 * guard around one refresh at a time. Each enabled section reads shared simulator state and runs
 * its UI work through the owning panel's Invoke. That state includes the memory arrays, LEDOut,
 * the LCD text memory and the port values. MemDisp fills the hex memory grid, while
 * ReadSequenceKeypad works the other way, turning key states into an input pin.
 */
namespace DSM_51
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
#pragma warning disable IDE1006 // Naming Styles

    public partial class DSM51Form : Form
    {
        // for mouse and key actions ---------------------------------
        private void ReadSequenceKeypad()
        {
            // These initial values are overwritten by IntToBin's out parameters and only satisfy
            // the declarations.
            var S0b = false;
            var S1b = false;
            var S2b = false;
            var S3b = false;
            var S4b = false;
            var S5b = false;
            var S6b = false;
            var S7b = false;
            // The out parameters are listed from S7b down to S0b, so S0b receives the last output
            // of IntToBin.
            IntToBin(LEDSelect, out S7b, out S6b, out S5b, out S4b, out S3b, out S2b, out S1b, out S0b);
            // Selection flags pair with keys in reverse order: S0b gates KeyS5 and S5b gates
            // KeyS0, and S6b and S7b are not used. For example, if only S2b is set, the result is
            // true exactly while KeyS3 is held.
            var S5s = S0b && KeyS5;
            var S4s = S1b && KeyS4;
            var S3s = S2b && KeyS3;
            var S2s = S3b && KeyS2;
            var S1s = S4b && KeyS1;
            var S0s = S5b && KeyS0;
            // A single gated key is enough to make the result true; with no selection flag set,
            // the result is false whatever keys are down.
            var S50 = (S5s || S4s || S3s || S2s || S1s || S0s);
            // The combined result drives port 3 pin 5 (P3.5), where the simulated program reads the
            // keypad.
            PWrite(3, 5, S50);              // PortC, Pin5, S50
        }

        // Make Memory Dispaly -----------------------
        private void MemDisp(int A)
        {
            // The label only reports the PrgRam mode; the grid contents below depend on the Mem
            // radio choices, not on PrgRam.
            if (PrgRam)
            {
                LPrgModeWrk.Text = "RAM/ROM"; ;
            }
            else
            {
                LPrgModeWrk.Text = "ROM/ROM";
            }
            // The 16 by 16 buffer covers 256 bytes. It stays all zero if none of the three choices
            // is checked, and if several are checked the later loop wins.
            var Disp = new int[16, 16];

            // Internal memory is always shown from address 0 through IntRead, so the offset A is
            // ignored in this mode.
            if (Mem1.Checked)
                for (var Y = 0; Y < 16; Y++)
                    for (var X = 0; X < 16; X++)
                        Disp[Y, X] = IntRead((Y * 16 + X));

            // A is added without a bound check, so RomMem must be longer than A + 255. For
            // example, A = 0x100, Y = 2 and X = 3 read index 0x123.
            if (Mem2.Checked)
                for (var Y = 0; Y < 16; Y++)
                    for (var X = 0; X < 16; X++)
                        Disp[Y, X] = RomMem[(Y * 16 + X + A)];

            // The same indexing as the ROM view, applied to RamMem, with the same length
            // requirement.
            if (Mem3.Checked)
                for (var Y = 0; Y < 16; Y++)
                    for (var X = 0; X < 16; X++)
                        Disp[Y, X] = RamMem[(Y * 16 + X + A)];

            // The fast path assumes the grid already has a header row plus 16 data rows of 17
            // cells; otherwise the indexing throws and the catch rebuilds the grid.
            try
            {
                for (var Y = 0; Y < 16; Y++)
                    for (var X = 0; X < 16; X++)
                        MemViewer.Rows[Y + 1].Cells[X + 1].Value = IntToHex8(Disp[Y, X]);
            }
            catch
            {
                // Rebuild path: the grid is cleared and recreated, with row 0 as a column header
                // and column 0 as a row header.
                MemViewer.Rows.Clear();
                // One 17-element array is reused for every row; each Rows.Add takes the values at
                // the time of the call, so refilling it afterwards does not change earlier rows.
                var Tab = new string[17];
                Tab[0] = "";
                // Header cells are "_" followed by IntToHex4 of the column, and row labels are
                // IntToHex4 of the row followed by "_". Together they give the two digits of the
                // address inside the page.
                for (var X = 0; X < 16; X++)
                    Tab[X + 1] = "_" + IntToHex4(X);

                MemViewer.Rows.Add(Tab);
                for (var Y = 0; Y < 16; Y++)
                {
                    Tab[0] = IntToHex4(Y) + "_";
                    for (var X = 0; X < 16; X++)
                        Tab[X + 1] = IntToHex8(Disp[Y, X]);
                    MemViewer.Rows.Add(Tab);
                }
                // The header row is locked so that edits can only land on data cells.
                MemViewer.Rows[0].ReadOnly = true;
            }
        }

        // Make all Screens -----------------------
        private void UpdateDisplay()
        {
            // When an update is already in progress, the call returns at once instead of waiting.
            if (DispIdle)
            {
                try
                {
                    // Exceptions thrown inside an Invoke delegate come back here through Invoke.
                    // Such an exception skips the remaining panels, the final DispIdle = true and
                    // the counter resets in UpdateDisplayWork.
                    UpdateDisplayWork();
                }
                catch
                {
                    // Without this reset, DispIdle would stay false after a failed pass and every
                    // later refresh would be skipped.
                    DispIdle = true;
                }
            }
        }

        /// <summary>
        /// Runs each section whose Upd checkbox is ticked, in a fixed order. Each Invoke executes
        /// its delegate on the thread that owns the panel and waits for it to finish, so sections
        /// never overlap.
        /// </summary>
        private void UpdateDisplayWork()
        {
            // NotClosed stops UI work once the form is closing; DispIdle is checked again here so
            // a direct call respects the busy guard as well.
            if (DispIdle && NotClosed)
            {
                // Cleared before any Invoke, so a call made while this pass is running does
                // nothing; it is set back only at the end of the pass.
                DispIdle = false;
                // Memory
                if (UpdMem.Checked)
                    PanelMem.Invoke(new MethodInvoker(delegate ()
                    {
                        // The offset text is parsed as hex on every refresh, so the memory view
                        // follows edits to MemOffset without any other trigger.
                        MemDisp(HexToInt(MemOffset.Text));
                    }));
                // Registers
                if (UpdRegs.Checked)
                    PanelRegs.Invoke(new MethodInvoker(delegate ()
                    {
                        RegDisp();
                    }));
                // Test Progs
                if (UpdTest.Checked)
                    PanelTest.Invoke(new MethodInvoker(delegate () { UpdateTestOutputs(); }));
                // Both test refreshes can run in one pass, the cycle-based one second.
                if (UpdTest2.Checked)
                    PanelTest.Invoke(new MethodInvoker(delegate () { UpdateTestOutputsFromCycles(); }));
                // LED Display
                if (UpdLED.Checked)
                    PanelLED.Invoke(new MethodInvoker(delegate ()
                    {

                        // Each row 0 to 5 of LEDOut describes one seven-segment digit. Its eight
                        // entries become one value, with column 7 as the most significant bit, and
                        // any positive entry counts as lit.
                        var E0 = BinToInt(LEDOut[0, 7] > 0, LEDOut[0, 6] > 0, LEDOut[0, 5] > 0, LEDOut[0, 4] > 0, LEDOut[0, 3] > 0, LEDOut[0, 2] > 0, LEDOut[0, 1] > 0, LEDOut[0, 0] > 0);
                        var E1 = BinToInt(LEDOut[1, 7] > 0, LEDOut[1, 6] > 0, LEDOut[1, 5] > 0, LEDOut[1, 4] > 0, LEDOut[1, 3] > 0, LEDOut[1, 2] > 0, LEDOut[1, 1] > 0, LEDOut[1, 0] > 0);
                        var E2 = BinToInt(LEDOut[2, 7] > 0, LEDOut[2, 6] > 0, LEDOut[2, 5] > 0, LEDOut[2, 4] > 0, LEDOut[2, 3] > 0, LEDOut[2, 2] > 0, LEDOut[2, 1] > 0, LEDOut[2, 0] > 0);
                        var E3 = BinToInt(LEDOut[3, 7] > 0, LEDOut[3, 6] > 0, LEDOut[3, 5] > 0, LEDOut[3, 4] > 0, LEDOut[3, 3] > 0, LEDOut[3, 2] > 0, LEDOut[3, 1] > 0, LEDOut[3, 0] > 0);
                        var E4 = BinToInt(LEDOut[4, 7] > 0, LEDOut[4, 6] > 0, LEDOut[4, 5] > 0, LEDOut[4, 4] > 0, LEDOut[4, 3] > 0, LEDOut[4, 2] > 0, LEDOut[4, 1] > 0, LEDOut[4, 0] > 0);
                        var E5 = BinToInt(LEDOut[5, 7] > 0, LEDOut[5, 6] > 0, LEDOut[5, 5] > 0, LEDOut[5, 4] > 0, LEDOut[5, 3] > 0, LEDOut[5, 2] > 0, LEDOut[5, 1] > 0, LEDOut[5, 0] > 0);
                        // Digits are mapped in reverse, with LEDS0 showing row 5 and LEDS5 showing
                        // row 0. LEDDisp is indexed directly by the value, so it needs an image
                        // for every value BinToInt can return.
                        LEDS0.Image = LEDDisp[E5];
                        LEDS1.Image = LEDDisp[E4];
                        LEDS2.Image = LEDDisp[E3];
                        LEDS3.Image = LEDDisp[E2];
                        LEDS4.Image = LEDDisp[E1];
                        LEDS5.Image = LEDDisp[E0];

                        // Row 6 holds six single indicators: a positive entry picks the lit bitmap
                        // and anything else picks LEDS0Bitmap.
                        if (LEDOut[6, 0] > 0)
                            LEDF0.Image = LEDS1Bitmap;

                        else
                            LEDF0.Image = LEDS0Bitmap;
                        if (LEDOut[6, 1] > 0)
                            LEDF1.Image = LEDS1Bitmap;

                        else
                            LEDF1.Image = LEDS0Bitmap;
                        if (LEDOut[6, 2] > 0)
                            LEDF2.Image = LEDS1Bitmap;

                        else
                            LEDF2.Image = LEDS0Bitmap;
                        if (LEDOut[6, 3] > 0)
                            LEDF3.Image = LEDS1Bitmap;

                        else
                            LEDF3.Image = LEDS0Bitmap;
                        // Unlike the other five indicators, LEDF4 uses LEDS2Bitmap when lit.
                        if (LEDOut[6, 4] > 0)
                            LEDF4.Image = LEDS2Bitmap;
                        else
                            LEDF4.Image = LEDS0Bitmap;

                        if (LEDOut[6, 5] > 0)
                            LEDF5.Image = LEDS1Bitmap;
                        else
                            LEDF5.Image = LEDS0Bitmap;
                    }));
                // LCD -------------------
                if (UpdLCD.Checked)
                    PanelLCD.Invoke(new MethodInvoker(delegate ()
                    {
                        var L0 = new int[16];
                        var L1 = new int[16];
                        var LC = new int[16];
                        var LC1 = new int[16];

                        // The second line is read 64 positions after the first in LCDTextMem,
                        // starting from the same scroll offset.
                        var LCTb = LCDOffset;
                        var LCTb2 = LCDOffset + 64;

                        // build display
                        if (LCDDispOn)
                        {
                            for (var I = 0; I < 16; I++)
                            {
                                // Get Text for Line 0 and 1
                                L0[I] = LCDTextMem[LCTb];
                                // Both lines advance together, so they always scroll in step.
                                L1[I] = LCDTextMem[LCTb2];

                                // Only the cell whose address equals LCDAddr gets a cursor state,
                                // encoded as LCDCursor * 2 + LCDBlink, giving 0 to 3. For example,
                                // cursor on with blink off gives 2.
                                if (LCDAddr == LCTb)
                                    LC[I] = (Convert.ToInt16(LCDCursor) * 2) + Convert.ToInt16(LCDBlink);
                                else
                                    LC[I] = 0;

                                if (LCDAddr == LCTb2)
                                    LC1[I] = (Convert.ToInt16(LCDCursor) * 2) + Convert.ToInt16(LCDBlink);
                                else
                                    LC1[I] = 0;

                                LCTb += 1;
                                LCTb2 += 1;
                                if (LCTb > 39)
                                {
                                    LCTb -= 40;
                                    LCTb2 -= 40;
                                }
                            }
                        }
                        else
                        {
                            // With the display off, every cell shows character code 32, a space,
                            // with no cursor; the text memory itself is left untouched.
                            for (var I = 0; I < 16; I++)
                            {
                                L0[I] = (int)' ';
                                L1[I] = (int)' ';
                                LC[I] = 0;
                                LC1[I] = 0;
                            }
                        }

                        // Make display bitmap array
                        if (LcdDispAllowed)
                        {
                            try
                            {
                                // A Graphics object is created for each target bitmap and disposed
                                // right after its single draw.
                                GrLCD = Graphics.FromImage(LCDDispOut[0]);
                                GrLCD.DrawImage(LCDDisp[LC[0], L0[0]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[1]);
                                GrLCD.DrawImage(LCDDisp[LC[1], L0[1]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[2]);
                                GrLCD.DrawImage(LCDDisp[LC[2], L0[2]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[3]);
                                GrLCD.DrawImage(LCDDisp[LC[3], L0[3]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[4]);
                                GrLCD.DrawImage(LCDDisp[LC[4], L0[4]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[5]);
                                GrLCD.DrawImage(LCDDisp[LC[5], L0[5]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[6]);
                                GrLCD.DrawImage(LCDDisp[LC[6], L0[6]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[7]);
                                GrLCD.DrawImage(LCDDisp[LC[7], L0[7]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[8]);
                                GrLCD.DrawImage(LCDDisp[LC[8], L0[8]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[9]);
                                GrLCD.DrawImage(LCDDisp[LC[9], L0[9]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[10]);
                                GrLCD.DrawImage(LCDDisp[LC[10], L0[10]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[11]);
                                GrLCD.DrawImage(LCDDisp[LC[11], L0[11]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[12]);
                                GrLCD.DrawImage(LCDDisp[LC[12], L0[12]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[13]);
                                GrLCD.DrawImage(LCDDisp[LC[13], L0[13]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[14]);
                                GrLCD.DrawImage(LCDDisp[LC[14], L0[14]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[15]);
                                GrLCD.DrawImage(LCDDisp[LC[15], L0[15]], Pt0);
                                GrLCD.Dispose();

                                GrLCD = Graphics.FromImage(LCDDispOut[16]);
                                GrLCD.DrawImage(LCDDisp[LC1[0], L1[0]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[17]);
                                GrLCD.DrawImage(LCDDisp[LC1[1], L1[1]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[18]);
                                GrLCD.DrawImage(LCDDisp[LC1[2], L1[2]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[19]);
                                GrLCD.DrawImage(LCDDisp[LC1[3], L1[3]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[20]);
                                GrLCD.DrawImage(LCDDisp[LC1[4], L1[4]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[21]);
                                GrLCD.DrawImage(LCDDisp[LC1[5], L1[5]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[22]);
                                GrLCD.DrawImage(LCDDisp[LC1[6], L1[6]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[23]);
                                GrLCD.DrawImage(LCDDisp[LC1[7], L1[7]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[24]);
                                GrLCD.DrawImage(LCDDisp[LC1[8], L1[8]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[25]);
                                GrLCD.DrawImage(LCDDisp[LC1[9], L1[9]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[26]);
                                GrLCD.DrawImage(LCDDisp[LC1[10], L1[10]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[27]);
                                GrLCD.DrawImage(LCDDisp[LC1[11], L1[11]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[28]);
                                GrLCD.DrawImage(LCDDisp[LC1[12], L1[12]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[29]);
                                GrLCD.DrawImage(LCDDisp[LC1[13], L1[13]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[30]);
                                GrLCD.DrawImage(LCDDisp[LC1[14], L1[14]], Pt0);
                                GrLCD.Dispose();
                                GrLCD = Graphics.FromImage(LCDDispOut[31]);
                                GrLCD.DrawImage(LCDDisp[LC1[15], L1[15]], Pt0);
                                GrLCD.Dispose();

                                // The bitmaps are changed in place and no Image property is
                                // reassigned here. Refresh makes each of the 32 cell controls
                                // repaint at once.
                                LCD00.Refresh();
                                LCD01.Refresh();
                                LCD02.Refresh();
                                LCD03.Refresh();
                                LCD04.Refresh();
                                LCD05.Refresh();
                                LCD06.Refresh();
                                LCD07.Refresh();
                                LCD08.Refresh();
                                LCD09.Refresh();
                                LCD0A.Refresh();
                                LCD0B.Refresh();
                                LCD0C.Refresh();
                                LCD0D.Refresh();
                                LCD0E.Refresh();
                                LCD0F.Refresh();
                                LCD10.Refresh();
                                LCD11.Refresh();
                                LCD12.Refresh();
                                LCD13.Refresh();
                                LCD14.Refresh();
                                LCD15.Refresh();
                                LCD16.Refresh();
                                LCD17.Refresh();
                                LCD18.Refresh();
                                LCD19.Refresh();
                                LCD1A.Refresh();
                                LCD1B.Refresh();
                                LCD1C.Refresh();
                                LCD1D.Refresh();
                                LCD1E.Refresh();
                                LCD1F.Refresh();
                            }
                            catch
                            {

                                // If Something is wrong here, give a little break
                            }
                        }
                    }));
                // Ports Input  -------------------------

                if (UpdPortsAnalog.Checked)
                    PanelAnalog.Invoke(new MethodInvoker(delegate ()
                    {
                        // The trackbar or bar takes DAval directly, so a value outside the
                        // control's range throws. That exception ends the pass through
                        // UpdateDisplay's catch.
                        AnalogO.Value = DAval;
                        AnalogOV.Text = "O: " + IntTo3Chars(DAval);
                    }));

                if (UpdWatchdog.Checked)
                    PanelWatchdog.Invoke(new MethodInvoker(delegate ()
                    {
                        // The watchdog control shows the raw Watchdogtime value, with the same
                        // range rule as the analog output.
                        WatchdogTimer.Value = Watchdogtime;
                    }));

                if (UpdPortsParallel.Checked)
                    PanelParallel.Invoke(new MethodInvoker(delegate ()
                    {
                        // One set of bit variables is reused for ports A, B and C.
                        bool I7, I6, I5, I4, I3, I2, I1, I0;
                        // Direction is shown by the label prefix, "<" for input and ">" for
                        // output. For an input port the checkboxes are left as they are, so the
                        // user's input state is not overwritten by the simulation.
                        if (ParAisInput)
                        {
                            PortA7.Text = "<  A7";
                            PortA6.Text = "<  A6";
                            PortA5.Text = "<  A5";
                            PortA4.Text = "<  A4";
                            PortA3.Text = "<  A3";
                            PortA2.Text = "<  A2";
                            PortA1.Text = "<  A1";
                            PortA0.Text = "<  A0";
                        }
                        else
                        {
                            PortA7.Text = ">  A7";
                            PortA6.Text = ">  A6";
                            PortA5.Text = ">  A5";
                            PortA4.Text = ">  A4";
                            PortA3.Text = ">  A3";
                            PortA2.Text = ">  A2";
                            PortA1.Text = ">  A1";
                            PortA0.Text = ">  A0";

                            // On an output port, each checkbox mirrors one bit of ParA, with A7 as
                            // the highest bit.
                            IntToBin(ParA, out I7, out I6, out I5, out I4, out I3, out I2, out I1, out I0);
                            PortA7.Checked = I7;
                            PortA6.Checked = I6;
                            PortA5.Checked = I5;
                            PortA4.Checked = I4;
                            PortA3.Checked = I3;
                            PortA2.Checked = I2;
                            PortA1.Checked = I1;
                            PortA0.Checked = I0;
                        }

                        if (ParBisInput)
                        {
                            PortB7.Text = "<  B7";
                            PortB6.Text = "<  B6";
                            PortB5.Text = "<  B5";
                            PortB4.Text = "<  B4";
                            PortB3.Text = "<  B3";
                            PortB2.Text = "<  B2";
                            PortB1.Text = "<  B1";
                            PortB0.Text = "<  B0";
                        }
                        else
                        {
                            PortB7.Text = ">  B7";
                            PortB6.Text = ">  B6";
                            PortB5.Text = ">  B5";
                            PortB4.Text = ">  B4";
                            PortB3.Text = ">  B3";
                            PortB2.Text = ">  B2";
                            PortB1.Text = ">  B1";
                            PortB0.Text = ">  B0";

                            // Port B follows the same rule as port A, using ParB and ParBisInput.
                            IntToBin(ParB, out I7, out I6, out I5, out I4, out I3, out I2, out I1, out I0);

                            PortB7.Checked = I7;
                            PortB6.Checked = I6;
                            PortB5.Checked = I5;
                            PortB4.Checked = I4;
                            PortB3.Checked = I3;
                            PortB2.Checked = I2;
                            PortB1.Checked = I1;
                            PortB0.Checked = I0;
                        }

                        // ParC is split once for both halves, because the upper nibble C7..C4 and
                        // the lower nibble C3..C0 each have their own direction flag.
                        IntToBin(ParC, out I7, out I6, out I5, out I4, out I3, out I2, out I1, out I0);
                        if (ParCHisInput)
                        {
                            PortC7.Text = "<  C7";
                            PortC6.Text = "<  C6";
                            PortC5.Text = "<  C5";
                            PortC4.Text = "<  C4";
                        }
                        else
                        {
                            PortC7.Text = ">  C7";
                            PortC6.Text = ">  C6";
                            PortC5.Text = ">  C5";
                            PortC4.Text = ">  C4";

                            // Only the upper bits are copied here; the lower nibble is handled
                            // below under its own flag.
                            PortC7.Checked = I7;
                            PortC6.Checked = I6;
                            PortC5.Checked = I5;
                            PortC4.Checked = I4;
                        }

                        if (ParCLisInput)
                        {
                            PortC3.Text = "<  C3";
                            PortC2.Text = "<  C2";
                            PortC1.Text = "<  C1";
                            PortC0.Text = "<  C0";
                        }
                        else
                        {
                            PortC3.Text = ">  C3";
                            PortC2.Text = ">  C2";
                            PortC1.Text = ">  C1";
                            PortC0.Text = ">  C0";
                            // The lower nibble reuses the bits taken from ParC above.
                            PortC3.Checked = I3;
                            PortC2.Checked = I2;
                            PortC1.Checked = I1;
                            PortC0.Checked = I0;
                        }
                    }));

                // Ports Digital --------------------
                if (UpdPortsDigital.Checked)
                {
                    // The serial panels RS1 and RS2 are refreshed under this same checkbox, so
                    // unticking the digital ports also stops their updates.
                    PanelDigital.Invoke(new MethodInvoker(delegate()
                    {
                        UpdateIsoOutputs();
                    }));
                    // Ports Serial ---------------------

                    PanelRS1.Invoke(new MethodInvoker(delegate ()
                    {
                        // The RS1 output checkbox mirrors the current serial output bit, ComOBit.
                        RS1O.Checked = ComOBit;
                    }));

                    PanelRS2.Invoke(new MethodInvoker(delegate()
                    {
                        UpdateRs2Output();
                    }));
                }
                // Reached only when no section threw, and this reopens the guard for the next
                // UpdateDisplay call.
                DispIdle = true;
            }
            // These counters are zeroed after every call that does not throw, even when the busy
            // guard skipped the update, and only after the test panels above have run for this
            // pass.
            TestCyclesD = 0;
            TestCyclesB = 0;
            TestCyclesTotal = 0;
        }
    }
}
