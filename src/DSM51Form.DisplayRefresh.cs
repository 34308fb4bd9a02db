/*
 * Copies state held in the form's fields onto their display panels: the memory view, the
 * registers, the seven-segment digits and flag lamps, the 16x2 LCD cells, the analog and watchdog
 * gauges, and the parallel, isolated and serial port boxes. UpdateDisplayWorkRefresh checks
 * DispIdle and then refreshes only the panels whose Upd checkbox is ticked. Each panel's work goes
 * through Control.Invoke, so it runs on the UI thread and finishes before the next panel starts.
 * DispIdle is cleared for the whole pass and set again at the end. The TestCycles counters are
 * zeroed on every call, whether or not a pass ran. UpdateInput passes straight through to the
 * keypad reader.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace DSM_51
{
    public partial class DSM51Form : Form
    {
        /// <summary>
        /// Runs one refresh pass over every enabled panel. It can be called from a thread that does
        /// not own the controls, because every control access goes through Invoke. It also zeroes
        /// the test-cycle counters at the end of every call.
        /// </summary>
        private void UpdateDisplayWorkRefresh()
        {
            // DispIdle guards against overlapping passes. A call that arrives while an earlier
            // pass has it cleared skips all drawing and only resets the counters below.
            if (DispIdle)
            {
                DispIdle = false;
                if (UpdMem.Checked)
                {
                    // Control.Invoke blocks until the delegate has run on the UI thread. Each
                    // panel is therefore finished before the next checkbox is tested, and the
                    // order of the blocks is the order on screen.
                    this.PanelMem.Invoke((MethodInvoker)delegate
                    {
                        // The start address is parsed from the hex text in MemOffset on each pass,
                        // so edits to that box take effect on the next refresh.
                        MemDisp(HexToInt(MemOffset.Text));
                        PanelMem.Refresh();
                    });
                }
                if (UpdRegs.Checked)
                {
                    this.PanelRegs.Invoke((MethodInvoker)delegate
                    {
                        RegDisp();
                        PanelRegs.Refresh();
                    });
                }
                if (UpdTest.Checked)
                {
                    // UpdTest and UpdTest2 both invoke on PanelTest, so with both boxes checked
                    // the panel is updated twice in one pass, first by RefreshTestOutputs and then
                    // by RefreshTestOutputsFromCycles.
                    this.PanelTest.Invoke(new MethodInvoker(RefreshTestOutputs));
                }
                if (UpdTest2.Checked)
                {
                    this.PanelTest.Invoke(new MethodInvoker(RefreshTestOutputsFromCycles));
                }
                if (UpdLED.Checked)
                {
                    this.PanelLED.Invoke((MethodInvoker)delegate
                    {
                        // Each of LEDOut rows 0 to 5 holds one digit's eight segment entries, and
                        // any value above zero counts as lit. Columns go to BinToInt from 7 down
                        // to 0, and the resulting number picks the matching bitmap in LEDDisp.
                        int H00 = BinToInt(LEDOut[0, 7] > 0, LEDOut[0, 6] > 0, LEDOut[0, 5] > 0, LEDOut[0, 4] > 0, LEDOut[0, 3] > 0, LEDOut[0, 2] > 0, LEDOut[0, 1] > 0, LEDOut[0, 0] > 0);
                        int H01 = BinToInt(LEDOut[1, 7] > 0, LEDOut[1, 6] > 0, LEDOut[1, 5] > 0, LEDOut[1, 4] > 0, LEDOut[1, 3] > 0, LEDOut[1, 2] > 0, LEDOut[1, 1] > 0, LEDOut[1, 0] > 0);
                        int H02 = BinToInt(LEDOut[2, 7] > 0, LEDOut[2, 6] > 0, LEDOut[2, 5] > 0, LEDOut[2, 4] > 0, LEDOut[2, 3] > 0, LEDOut[2, 2] > 0, LEDOut[2, 1] > 0, LEDOut[2, 0] > 0);
                        int H03 = BinToInt(LEDOut[3, 7] > 0, LEDOut[3, 6] > 0, LEDOut[3, 5] > 0, LEDOut[3, 4] > 0, LEDOut[3, 3] > 0, LEDOut[3, 2] > 0, LEDOut[3, 1] > 0, LEDOut[3, 0] > 0);
                        int H04 = BinToInt(LEDOut[4, 7] > 0, LEDOut[4, 6] > 0, LEDOut[4, 5] > 0, LEDOut[4, 4] > 0, LEDOut[4, 3] > 0, LEDOut[4, 2] > 0, LEDOut[4, 1] > 0, LEDOut[4, 0] > 0);
                        int H05 = BinToInt(LEDOut[5, 7] > 0, LEDOut[5, 6] > 0, LEDOut[5, 5] > 0, LEDOut[5, 4] > 0, LEDOut[5, 3] > 0, LEDOut[5, 2] > 0, LEDOut[5, 1] > 0, LEDOut[5, 0] > 0);
                        // Digits are placed in reverse order: row 5 feeds LEDS0 and row 0 feeds
                        // LEDS5.
                        LEDS0.Image = LEDDisp[H05];
                        LEDS1.Image = LEDDisp[H04];
                        LEDS2.Image = LEDDisp[H03];
                        LEDS3.Image = LEDDisp[H02];
                        LEDS4.Image = LEDDisp[H01];
                        LEDS5.Image = LEDDisp[H00];
                        // Row 6, columns 0 to 5, drive the six single lamps LEDF0 to LEDF5. A lit
                        // lamp shows LEDS1Bitmap and an unlit one shows LEDS0Bitmap.
                        if (LEDOut[6, 0] > 0) LEDF0.Image = LEDS1Bitmap; else LEDF0.Image = LEDS0Bitmap;
                        if (LEDOut[6, 1] > 0) LEDF1.Image = LEDS1Bitmap; else LEDF1.Image = LEDS0Bitmap;
                        if (LEDOut[6, 2] > 0) LEDF2.Image = LEDS1Bitmap; else LEDF2.Image = LEDS0Bitmap;
                        if (LEDOut[6, 3] > 0) LEDF3.Image = LEDS1Bitmap; else LEDF3.Image = LEDS0Bitmap;
                        // Column 4 is the one exception: when lit, it uses LEDS2Bitmap instead of
                        // LEDS1Bitmap.
                        if (LEDOut[6, 4] > 0) LEDF4.Image = LEDS2Bitmap; else LEDF4.Image = LEDS0Bitmap;
                        if (LEDOut[6, 5] > 0) LEDF5.Image = LEDS1Bitmap; else LEDF5.Image = LEDS0Bitmap;
                        PanelLED.Refresh();
                    });
                }
                if (UpdLCD.Checked)
                {
                    this.PanelLCD.Invoke((MethodInvoker)delegate
                    {
                        // LL1 and LL2 hold the character codes for the 16 visible cells of each
                        // line. LL1BLK and LL2BLK hold the attribute index that picks the glyph
                        // variant in LCDDisp's first dimension.
                        int[] LL1 = new int[16];
                        int[] LL2 = new int[16];
                        int[] LL1BLK = new int[16];
                        int[] LL2BLK = new int[16];
                        int RowOffset;
                        int RowOffset2;
                        RowOffset = LCDOffset;
                        RowOffset2 = LCDOffset + 64;
                        if (LCDDispOn)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                LL1[i] = LCDTextMem[RowOffset];
                                LL2[i] = LCDTextMem[RowOffset2];
                                // Only the cell whose address equals LCDAddr gets a nonzero
                                // attribute. It is computed as the cursor value times 2 plus the
                                // blink value, so with both as 0/1 flags, cursor only gives 2,
                                // blink only gives 1 and both give 3.
                                if (LCDAddr == RowOffset) LL1BLK[i] = Convert.ToInt16(LCDCursor) * 2 + Convert.ToInt16(LCDBlink);
                                else LL1BLK[i] = 0;
                                if (LCDAddr == RowOffset2) LL2BLK[i] = Convert.ToInt16(LCDCursor) * 2 + Convert.ToInt16(LCDBlink);
                                else LL2BLK[i] = 0;
                                RowOffset++;
                                RowOffset2++;
                                if (RowOffset > 39)
                                {
                                    RowOffset -= 40;
                                    RowOffset2 -= 40;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                // With the display off, every cell gets character code 32 (space
                                // in ASCII) and no cursor attribute, so the whole panel is drawn
                                // blank rather than left showing old text.
                                LL1[i] = 32;
                                LL2[i] = 32;
                                LL1BLK[i] = 0;
                                LL2BLK[i] = 0;
                            }
                        }
                        // LCDDispOut holds 32 cells: entries 0 to 15 are line 1 and entries 16 to
                        // 31 are line 2. Each cell gets its glyph drawn at Pt0. A new Graphics is
                        // created for every cell and disposed once the glyph is drawn.
                        GrLCD = Graphics.FromImage(LCDDispOut[0]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[0], LL1[0]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[1]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[1], LL1[1]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[2]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[2], LL1[2]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[3]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[3], LL1[3]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[4]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[4], LL1[4]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[5]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[5], LL1[5]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[6]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[6], LL1[6]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[7]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[7], LL1[7]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[8]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[8], LL1[8]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[9]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[9], LL1[9]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[10]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[10], LL1[10]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[11]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[11], LL1[11]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[12]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[12], LL1[12]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[13]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[13], LL1[13]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[14]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[14], LL1[14]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[15]);
                        GrLCD.DrawImage(LCDDisp[LL1BLK[15], LL1[15]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[16]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[0], LL2[0]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[17]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[1], LL2[1]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[18]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[2], LL2[2]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[19]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[3], LL2[3]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[20]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[4], LL2[4]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[21]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[5], LL2[5]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[22]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[6], LL2[6]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[23]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[7], LL2[7]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[24]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[8], LL2[8]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[25]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[9], LL2[9]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[26]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[10], LL2[10]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[27]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[11], LL2[11]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[28]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[12], LL2[12]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[29]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[13], LL2[13]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[30]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[14], LL2[14]], Pt0);
                        GrLCD.Dispose();
                        GrLCD = Graphics.FromImage(LCDDispOut[31]);
                        GrLCD.DrawImage(LCDDisp[LL2BLK[15], LL2[15]], Pt0);
                        GrLCD.Dispose();
                        // The glyphs were drawn into the cell bitmaps in place. Refreshing each of
                        // the 32 LCD controls makes them repaint with the new pixels.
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
                        PanelLCD.Refresh();
                    });
                }
                if (UpdPortsAnalog.Checked)
                {
                    this.PanelAnalog.Invoke((MethodInvoker)delegate
                    {
                        // DAval and Watchdogtime are assigned directly to the control Value
                        // properties.
                        AnalogO.Value = DAval;
                        PanelAnalog.Refresh();
                    });
                }
                if (UpdWatchdog.Checked)
                {
                    this.PanelWatchdog.Invoke((MethodInvoker)delegate
                    {
                        WatchdogTimer.Value = Watchdogtime;
                        PanelWatchdog.Refresh();
                    });
                }
                if (UpdPortsParallel.Checked)
                {
                    this.PanelParallel.Invoke((MethodInvoker)delegate
                    {
                        bool P71, P61, P51, P41, P31, P21, P11, P01;
                        // Direction only changes the label arrow here: "<" marks an input pin and
                        // ">" an output pin.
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
                            // Checkbox states are written only when the port is an output. In
                            // input mode the boxes are left as they are, so the display never
                            // overwrites them with ParA or ParB.
                            IntToBin(ParA, out P71, out P61, out P51, out P41, out P31, out P21, out P11, out P01);
                            PortA7.Checked = P71;
                            PortA6.Checked = P61;
                            PortA5.Checked = P51;
                            PortA4.Checked = P41;
                            PortA3.Checked = P31;
                            PortA2.Checked = P21;
                            PortA1.Checked = P11;
                            PortA0.Checked = P01;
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
                            IntToBin(ParB, out P71, out P61, out P51, out P41, out P31, out P21, out P11, out P01);
                            PortB7.Checked = P71;
                            PortB6.Checked = P61;
                            PortB5.Checked = P51;
                            PortB4.Checked = P41;
                            PortB3.Checked = P31;
                            PortB2.Checked = P21;
                            PortB1.Checked = P11;
                            PortB0.Checked = P01;
                        }
                        // ParC is split once, and its bits serve both halves. Bits 7 to 4 go to C7
                        // to C4 and bits 3 to 0 go to C3 to C0, each half following its own
                        // direction flag.
                        IntToBin(ParC, out P71, out P61, out P51, out P41, out P31, out P21, out P11, out P01);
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
                            PortC7.Checked = P71;
                            PortC6.Checked = P61;
                            PortC5.Checked = P51;
                            PortC4.Checked = P41;
                        }
                        // The low half reads P31 to P01 from the ParC split made above the high
                        // half. Those variables must not be reassigned between the two blocks.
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
                            PortC3.Checked = P31;
                            PortC2.Checked = P21;
                            PortC1.Checked = P11;
                            PortC0.Checked = P01;
                        }
                        PanelParallel.Refresh();
                    });
                }
                if (UpdPortsDigital.Checked)
                {
                    // The digital checkbox covers three panels, the isolated outputs and both
                    // serial lines, each invoked separately in this order.
                    this.PanelDigital.Invoke(new MethodInvoker(RefreshIsoOutputs));
                    this.PanelRS1.Invoke((MethodInvoker)delegate
                    {
                        RS1O.Checked = ComOBit;
                        PanelRS1.Refresh();
                    });
                    this.PanelRS2.Invoke(new MethodInvoker(RefreshRs2Output));
                }
                // DispIdle is set again only after all the blocking Invoke calls have returned, so
                // the next call can start a new pass.
                DispIdle = true;
            }
            // The three test-cycle counters are cleared on every call, including calls that
            // skipped drawing. Each call therefore starts them from zero, whatever was counted
            // before.
            TestCyclesD = 0;
            TestCyclesB = 0;
            TestCyclesTotal = 0;
        }
        /// <summary>
        /// Input polling does one thing only: it reads the keypad sequence through
        /// ReadSequenceKeypad.
        /// </summary>
        private void UpdateInput()
        {
            ReadSequenceKeypad();
        }
    }
}
