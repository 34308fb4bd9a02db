/*
 * Simulates a grid of LED cells and the board's keys. UpdateOutput keeps one countdown per cell in
 * LEDOut, indexed by select line and data bit. Each call ages every live counter by Cycles, then,
 * while P1.6 reads false, reloads to LEDDuration the cells that a snapshot of LEDSelect and
 * LEDData drives. TimerUpdate_Tick redraws through UpdateDisplay unless DispIterate is set, and
 * stops both timers once NotClosed turns false. The keyboard and mouse handlers turn arrow, Enter
 * and Escape into the KeyS flags and hex keys into the active-low KeyM flags, repacking Keyb0
 * (flags 0 to 7) or Keyb1 (flags 8 to F) after every change.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace DSM_51
{
    public partial class DSM51Form : Form
    {
        /// <summary>
        /// Runs one step of the LED model, and only while UpdLedWork is set. The order is fixed:
        /// first every counter is aged, then the cells that the current select/data pair drives are
        /// re-armed. When UpdLedWork is false nothing changes at all, so the counters freeze at
        /// their last values instead of running down.
        /// </summary>
        void UpdateOutput()
        // Update display with LED info
        {
            if (UpdLedWork)
            {
                // Takes a snapshot of the select and data latches. Both IntToBin calls below
                // decode this pair rather than the live fields, so the select flags and the data
                // flags used in this call always belong together.
                LEDSelectWrk = LEDSelect;
                LEDDataWrk = LEDData;
                // Ages each counter by Cycles, but only counters still above zero. The result is
                // not clamped, so a counter can end below zero. With Cycles at 4, a counter at 10
                // goes to 6, then 2, then -2, and stays at -2 on later calls because the guard no
                // longer passes. Row 6 is aged only in columns 0 to 5, which are the same six
                // columns the refresh below writes for that row.
                if (LEDOut[0, 0] > 0) { LEDOut[0, 0] = LEDOut[0, 0] - Cycles; };
                if (LEDOut[0, 1] > 0) { LEDOut[0, 1] = LEDOut[0, 1] - Cycles; };
                if (LEDOut[0, 2] > 0) { LEDOut[0, 2] = LEDOut[0, 2] - Cycles; };
                if (LEDOut[0, 3] > 0) { LEDOut[0, 3] = LEDOut[0, 3] - Cycles; };
                if (LEDOut[0, 4] > 0) { LEDOut[0, 4] = LEDOut[0, 4] - Cycles; };
                if (LEDOut[0, 5] > 0) { LEDOut[0, 5] = LEDOut[0, 5] - Cycles; };
                if (LEDOut[0, 6] > 0) { LEDOut[0, 6] = LEDOut[0, 6] - Cycles; };
                if (LEDOut[0, 7] > 0) { LEDOut[0, 7] = LEDOut[0, 7] - Cycles; };
                if (LEDOut[1, 0] > 0) { LEDOut[1, 0] = LEDOut[1, 0] - Cycles; };
                if (LEDOut[1, 1] > 0) { LEDOut[1, 1] = LEDOut[1, 1] - Cycles; };
                if (LEDOut[1, 2] > 0) { LEDOut[1, 2] = LEDOut[1, 2] - Cycles; };
                if (LEDOut[1, 3] > 0) { LEDOut[1, 3] = LEDOut[1, 3] - Cycles; };
                if (LEDOut[1, 4] > 0) { LEDOut[1, 4] = LEDOut[1, 4] - Cycles; };
                if (LEDOut[1, 5] > 0) { LEDOut[1, 5] = LEDOut[1, 5] - Cycles; };
                if (LEDOut[1, 6] > 0) { LEDOut[1, 6] = LEDOut[1, 6] - Cycles; };
                if (LEDOut[1, 7] > 0) { LEDOut[1, 7] = LEDOut[1, 7] - Cycles; };
                if (LEDOut[2, 0] > 0) { LEDOut[2, 0] = LEDOut[2, 0] - Cycles; };
                if (LEDOut[2, 1] > 0) { LEDOut[2, 1] = LEDOut[2, 1] - Cycles; };
                if (LEDOut[2, 2] > 0) { LEDOut[2, 2] = LEDOut[2, 2] - Cycles; };
                if (LEDOut[2, 3] > 0) { LEDOut[2, 3] = LEDOut[2, 3] - Cycles; };
                if (LEDOut[2, 4] > 0) { LEDOut[2, 4] = LEDOut[2, 4] - Cycles; };
                if (LEDOut[2, 5] > 0) { LEDOut[2, 5] = LEDOut[2, 5] - Cycles; };
                if (LEDOut[2, 6] > 0) { LEDOut[2, 6] = LEDOut[2, 6] - Cycles; };
                if (LEDOut[2, 7] > 0) { LEDOut[2, 7] = LEDOut[2, 7] - Cycles; };
                if (LEDOut[3, 0] > 0) { LEDOut[3, 0] = LEDOut[3, 0] - Cycles; };
                if (LEDOut[3, 1] > 0) { LEDOut[3, 1] = LEDOut[3, 1] - Cycles; };
                if (LEDOut[3, 2] > 0) { LEDOut[3, 2] = LEDOut[3, 2] - Cycles; };
                if (LEDOut[3, 3] > 0) { LEDOut[3, 3] = LEDOut[3, 3] - Cycles; };
                if (LEDOut[3, 4] > 0) { LEDOut[3, 4] = LEDOut[3, 4] - Cycles; };
                if (LEDOut[3, 5] > 0) { LEDOut[3, 5] = LEDOut[3, 5] - Cycles; };
                if (LEDOut[3, 6] > 0) { LEDOut[3, 6] = LEDOut[3, 6] - Cycles; };
                if (LEDOut[3, 7] > 0) { LEDOut[3, 7] = LEDOut[3, 7] - Cycles; };
                if (LEDOut[4, 0] > 0) { LEDOut[4, 0] = LEDOut[4, 0] - Cycles; };
                if (LEDOut[4, 1] > 0) { LEDOut[4, 1] = LEDOut[4, 1] - Cycles; };
                if (LEDOut[4, 2] > 0) { LEDOut[4, 2] = LEDOut[4, 2] - Cycles; };
                if (LEDOut[4, 3] > 0) { LEDOut[4, 3] = LEDOut[4, 3] - Cycles; };
                if (LEDOut[4, 4] > 0) { LEDOut[4, 4] = LEDOut[4, 4] - Cycles; };
                if (LEDOut[4, 5] > 0) { LEDOut[4, 5] = LEDOut[4, 5] - Cycles; };
                if (LEDOut[4, 6] > 0) { LEDOut[4, 6] = LEDOut[4, 6] - Cycles; };
                if (LEDOut[4, 7] > 0) { LEDOut[4, 7] = LEDOut[4, 7] - Cycles; };
                if (LEDOut[5, 0] > 0) { LEDOut[5, 0] = LEDOut[5, 0] - Cycles; };
                if (LEDOut[5, 1] > 0) { LEDOut[5, 1] = LEDOut[5, 1] - Cycles; };
                if (LEDOut[5, 2] > 0) { LEDOut[5, 2] = LEDOut[5, 2] - Cycles; };
                if (LEDOut[5, 3] > 0) { LEDOut[5, 3] = LEDOut[5, 3] - Cycles; };
                if (LEDOut[5, 4] > 0) { LEDOut[5, 4] = LEDOut[5, 4] - Cycles; };
                if (LEDOut[5, 5] > 0) { LEDOut[5, 5] = LEDOut[5, 5] - Cycles; };
                if (LEDOut[5, 6] > 0) { LEDOut[5, 6] = LEDOut[5, 6] - Cycles; };
                if (LEDOut[5, 7] > 0) { LEDOut[5, 7] = LEDOut[5, 7] - Cycles; };
                if (LEDOut[6, 0] > 0) { LEDOut[6, 0] = LEDOut[6, 0] - Cycles; };
                if (LEDOut[6, 1] > 0) { LEDOut[6, 1] = LEDOut[6, 1] - Cycles; };
                if (LEDOut[6, 2] > 0) { LEDOut[6, 2] = LEDOut[6, 2] - Cycles; };
                if (LEDOut[6, 3] > 0) { LEDOut[6, 3] = LEDOut[6, 3] - Cycles; };
                if (LEDOut[6, 4] > 0) { LEDOut[6, 4] = LEDOut[6, 4] - Cycles; };
                if (LEDOut[6, 5] > 0) { LEDOut[6, 5] = LEDOut[6, 5] - Cycles; };
                // Segments are refreshed only while P1.6 is false. The decay above runs
                // whatever that bit holds, so with the bit set the display fades out once the
                // counters run down.
                if (RegBits[(int)Registers.P1_6] == false)
                {
                    // Splits each byte into eight flags, with the highest-numbered flag first in
                    // the out list. This is the same order in which BinToInt takes its arguments
                    // in the key handlers below.
                    IntToBin(LEDSelectWrk, out bool sel7, out bool sel6, out bool sel5, out bool sel4, out bool sel3, out bool sel2, out bool sel1, out bool sel0);
                    IntToBin(LEDDataWrk, out bool dat7, out bool dat6, out bool dat5, out bool dat4, out bool dat3, out bool dat2, out bool dat1, out bool dat0);
                    // Each true select flag picks one row of LEDOut, and each true data flag picks
                    // one column in that row. Several rows can be picked at once, and all of them
                    // get the same data pattern. For example, with only sel1 and sel4 set and only
                    // dat0 and dat3 set, LEDOut[1,0], [1,3], [4,0] and [4,3] go back to
                    // LEDDuration, and every other counter keeps its aged value. A clear data flag
                    // leaves its counter alone instead of zeroing it, so a cell that is switched
                    // off simply runs down.
                    if (sel6 == true)
                    {
                        // This refresh runs after the aging pass, so a cell driven in this call
                        // holds the full LEDDuration rather than LEDDuration minus Cycles. Row 6
                        // takes only the six data flags dat0 to dat5.
                        if (dat0 == true) { LEDOut[6, 0] = LEDDuration; };
                        if (dat1 == true) { LEDOut[6, 1] = LEDDuration; };
                        if (dat2 == true) { LEDOut[6, 2] = LEDDuration; };
                        if (dat3 == true) { LEDOut[6, 3] = LEDDuration; };
                        if (dat4 == true) { LEDOut[6, 4] = LEDDuration; };
                        if (dat5 == true) { LEDOut[6, 5] = LEDDuration; };
                    }
                    // Rows 5 down to 0 follow the same pattern with all eight data flags. Each
                    // block writes only its own row, so the order in which the select flags are
                    // tested does not change the result.
                    if (sel5 == true)
                    {
                        if (dat0 == true) { LEDOut[5, 0] = LEDDuration; };
                        if (dat1 == true) { LEDOut[5, 1] = LEDDuration; };
                        if (dat2 == true) { LEDOut[5, 2] = LEDDuration; };
                        if (dat3 == true) { LEDOut[5, 3] = LEDDuration; };
                        if (dat4 == true) { LEDOut[5, 4] = LEDDuration; };
                        if (dat5 == true) { LEDOut[5, 5] = LEDDuration; };
                        if (dat6 == true) { LEDOut[5, 6] = LEDDuration; };
                        if (dat7 == true) { LEDOut[5, 7] = LEDDuration; };
                    }
                    if (sel4 == true)
                    {
                        if (dat0 == true) { LEDOut[4, 0] = LEDDuration; };
                        if (dat1 == true) { LEDOut[4, 1] = LEDDuration; };
                        if (dat2 == true) { LEDOut[4, 2] = LEDDuration; };
                        if (dat3 == true) { LEDOut[4, 3] = LEDDuration; };
                        if (dat4 == true) { LEDOut[4, 4] = LEDDuration; };
                        if (dat5 == true) { LEDOut[4, 5] = LEDDuration; };
                        if (dat6 == true) { LEDOut[4, 6] = LEDDuration; };
                        if (dat7 == true) { LEDOut[4, 7] = LEDDuration; };
                    }
                    if (sel3 == true)
                    {
                        if (dat0 == true) { LEDOut[3, 0] = LEDDuration; };
                        if (dat1 == true) { LEDOut[3, 1] = LEDDuration; };
                        if (dat2 == true) { LEDOut[3, 2] = LEDDuration; };
                        if (dat3 == true) { LEDOut[3, 3] = LEDDuration; };
                        if (dat4 == true) { LEDOut[3, 4] = LEDDuration; };
                        if (dat5 == true) { LEDOut[3, 5] = LEDDuration; };
                        if (dat6 == true) { LEDOut[3, 6] = LEDDuration; };
                        if (dat7 == true) { LEDOut[3, 7] = LEDDuration; };
                    }
                    if (sel2 == true)
                    {
                        if (dat0 == true) { LEDOut[2, 0] = LEDDuration; };
                        if (dat1 == true) { LEDOut[2, 1] = LEDDuration; };
                        if (dat2 == true) { LEDOut[2, 2] = LEDDuration; };
                        if (dat3 == true) { LEDOut[2, 3] = LEDDuration; };
                        if (dat4 == true) { LEDOut[2, 4] = LEDDuration; };
                        if (dat5 == true) { LEDOut[2, 5] = LEDDuration; };
                        if (dat6 == true) { LEDOut[2, 6] = LEDDuration; };
                        if (dat7 == true) { LEDOut[2, 7] = LEDDuration; };
                    }
                    if (sel1 == true)
                    {
                        if (dat0 == true) { LEDOut[1, 0] = LEDDuration; };
                        if (dat1 == true) { LEDOut[1, 1] = LEDDuration; };
                        if (dat2 == true) { LEDOut[1, 2] = LEDDuration; };
                        if (dat3 == true) { LEDOut[1, 3] = LEDDuration; };
                        if (dat4 == true) { LEDOut[1, 4] = LEDDuration; };
                        if (dat5 == true) { LEDOut[1, 5] = LEDDuration; };
                        if (dat6 == true) { LEDOut[1, 6] = LEDDuration; };
                        if (dat7 == true) { LEDOut[1, 7] = LEDDuration; };
                    }
                    // Row 0 is the last block. Any mix of select flags from sel0 to sel6 can be
                    // true in one call, and each selected row is refreshed independently.
                    if (sel0 == true)
                    {
                        if (dat0 == true) { LEDOut[0, 0] = LEDDuration; };
                        if (dat1 == true) { LEDOut[0, 1] = LEDDuration; };
                        if (dat2 == true) { LEDOut[0, 2] = LEDDuration; };
                        if (dat3 == true) { LEDOut[0, 3] = LEDDuration; };
                        if (dat4 == true) { LEDOut[0, 4] = LEDDuration; };
                        if (dat5 == true) { LEDOut[0, 5] = LEDDuration; };
                        if (dat6 == true) { LEDOut[0, 6] = LEDDuration; };
                        if (dat7 == true) { LEDOut[0, 7] = LEDDuration; };
                    }
                }
            }
        }

        /// <summary>
        /// The redraw runs before the NotClosed check, so the tick on which closing is seen still
        /// draws once. Disabling TimerUpdate stops this handler from firing again, and TimerSpeed
        /// is stopped at the same moment. Nothing in these handlers turns either timer back on.
        /// </summary>
        private void TimerUpdate_Tick(object sender, EventArgs e)
        {
            // When DispIterate is true, only the redraw for this tick is skipped; the close check
            // below still runs.
            if (DispIterate == false)
            {
                UpdateDisplay();
            }
            if (NotClosed == false)
            {
                TimerUpdate.Enabled = false;
                TimerSpeed.Enabled = false;
            }
        }

        /// <summary>
        /// Maps physical keys onto the simulated key flags. A navigation key sets its KeyS flag to
        /// true while it is held and shows a green button with the highlighted image. A hex key
        /// works the other way: pressing it sets its KeyM flag to false, and the matching byte is
        /// then rebuilt. Keys that match no case are ignored. Windows repeats KeyDown while a key
        /// is held, and each repeat just assigns the same values again, so the state stays the
        /// same.
        /// </summary>
        private void KeyControl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is the key code as an int without modifier bits, so Shift+A or Ctrl+1 still
            // match the A and D1 cases.
            switch (e.KeyValue)
            {
                // Left is S0, Down is S1, Up is S2, Right is S3, Escape is S4 and Enter is S5. The
                // order of the cases does not follow the flag numbers, so any remapping must be
                // checked against KeyUp, which uses the same pairs.
                case (int)Keys.Left:
                    KeyS0 = true;
                    S0.BackColor = System.Drawing.Color.Green;
                    S0.Image = Properties.Resources.BTLG;
                    break;
                case (int)Keys.Up:
                    KeyS2 = true;
                    S2.BackColor = System.Drawing.Color.Green;
                    S2.Image = Properties.Resources.BTUG;
                    break;
                case (int)Keys.Right:
                    KeyS3 = true;
                    S3.BackColor = System.Drawing.Color.Green;
                    S3.Image = Properties.Resources.BTRG;
                    break;
                case (int)Keys.Down:
                    KeyS1 = true;
                    S1.BackColor = System.Drawing.Color.Green;
                    S1.Image = Properties.Resources.BTDG;
                    break;
                case (int)Keys.Enter:
                    KeyS5 = true;
                    S5.BackColor = System.Drawing.Color.Green;
                    S5.Image = Properties.Resources.BTENTG;
                    break;
                case (int)Keys.Escape:
                    KeyS4 = true;
                    S4.BackColor = System.Drawing.Color.Green;
                    S4.Image = Properties.Resources.BTESCG;
                    break;
                // Keys 0 to 7 feed Keyb0. Each case rebuilds the whole byte from all eight flags
                // instead of editing one bit, so the byte can never drift from the flags. For
                // example, with every flag true, pressing D2 leaves KeyM2 as the only false flag
                // among the eight passed in for Keyb0.
                case (int)Keys.D0:
                    KeyM0 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M0.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.D1:
                    KeyM1 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M1.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.D2:
                    KeyM2 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M2.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.D3:
                    KeyM3 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M3.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.D4:
                    KeyM4 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M4.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.D5:
                    KeyM5 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M5.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.D6:
                    KeyM6 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M6.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.D7:
                    KeyM7 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M7.BackColor = System.Drawing.Color.Green;
                    break;
                // From 8 upward the flags feed Keyb1, with KeyMF passed first and KeyM8 last, the
                // same highest-first order used for Keyb0.
                case (int)Keys.D8:
                    KeyM8 = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    M8.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.D9:
                    KeyM9 = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    M9.BackColor = System.Drawing.Color.Green;
                    break;
                // The hex digits A to F come only from the letter keys, because the number pad
                // cases below stop at 9.
                case (int)Keys.A:
                    KeyMA = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MA.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.B:
                    KeyMB = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MB.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.C:
                    KeyMC = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MC.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.D:
                    KeyMD = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MD.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.E:
                    KeyME = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    ME.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.F:
                    KeyMF = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MF.BackColor = System.Drawing.Color.Green;
                    break;
                // The NumPad0 to NumPad9 cases repeat the D0 to D9 cases exactly, so both rows of
                // keys drive the same flags. A change to one case must be copied to its twin here
                // and in KeyUp.
                case (int)Keys.NumPad0:
                    KeyM0 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M0.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.NumPad1:
                    KeyM1 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M1.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.NumPad2:
                    KeyM2 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M2.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.NumPad3:
                    KeyM3 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M3.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.NumPad4:
                    KeyM4 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M4.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.NumPad5:
                    KeyM5 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M5.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.NumPad6:
                    KeyM6 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M6.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.NumPad7:
                    KeyM7 = false;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M7.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.NumPad8:
                    KeyM8 = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    M8.BackColor = System.Drawing.Color.Green;
                    break;
                case (int)Keys.NumPad9:
                    KeyM9 = false;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    M9.BackColor = System.Drawing.Color.Green;
                    break;
            }
        }

        /// <summary>
        /// Undoes KeyDown case for case. Each KeyS flag goes back to false, with the plain image on
        /// a white button, and each KeyM flag goes back to true. A release sets the flag outright
        /// instead of toggling it, so releasing a digit also ends a latch that a mouse click set on
        /// that key.
        /// </summary>
        private void KeyControl_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)Keys.Left:
                    KeyS0 = false;
                    S0.BackColor = System.Drawing.Color.White;
                    S0.Image = Properties.Resources.BTL;
                    break;
                case (int)Keys.Up:
                    KeyS2 = false;
                    S2.BackColor = System.Drawing.Color.White;
                    S2.Image = Properties.Resources.BTU;
                    break;
                case (int)Keys.Right:
                    KeyS3 = false;
                    S3.BackColor = System.Drawing.Color.White;
                    S3.Image = Properties.Resources.BTR;
                    break;
                case (int)Keys.Down:
                    KeyS1 = false;
                    S1.BackColor = System.Drawing.Color.White;
                    S1.Image = Properties.Resources.BTD;
                    break;
                case (int)Keys.Enter:
                    KeyS5 = false;
                    S5.BackColor = System.Drawing.Color.White;
                    S5.Image = Properties.Resources.BTENT;
                    break;
                case (int)Keys.Escape:
                    KeyS4 = false;
                    S4.BackColor = System.Drawing.Color.White;
                    S4.Image = Properties.Resources.BTESC;
                    break;
                // For the KeyM flags, true is the released state, which is the inverse of the KeyS
                // flags. The byte is rebuilt after every release, just as it is after every press.
                case (int)Keys.D0:
                    KeyM0 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M0.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D1:
                    KeyM1 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M1.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D2:
                    KeyM2 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M2.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D3:
                    KeyM3 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M3.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D4:
                    KeyM4 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M4.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D5:
                    KeyM5 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M5.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D6:
                    KeyM6 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M6.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D7:
                    KeyM7 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M7.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D8:
                    KeyM8 = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    M8.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D9:
                    KeyM9 = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    M9.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.A:
                    KeyMA = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MA.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.B:
                    KeyMB = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MB.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.C:
                    KeyMC = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MC.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.D:
                    KeyMD = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MD.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.E:
                    KeyME = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    ME.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.F:
                    KeyMF = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    MF.BackColor = System.Drawing.Color.White;
                    break;
                // This is the number pad twin of the D0 to D9 releases. Holding D0 and NumPad0
                // together and then releasing either one sets KeyM0 back to true, even while the
                // other key is still held.
                case (int)Keys.NumPad0:
                    KeyM0 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M0.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.NumPad1:
                    KeyM1 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M1.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.NumPad2:
                    KeyM2 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M2.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.NumPad3:
                    KeyM3 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M3.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.NumPad4:
                    KeyM4 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M4.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.NumPad5:
                    KeyM5 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M5.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.NumPad6:
                    KeyM6 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M6.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.NumPad7:
                    KeyM7 = true;
                    Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
                    M7.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.NumPad8:
                    KeyM8 = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    M8.BackColor = System.Drawing.Color.White;
                    break;
                case (int)Keys.NumPad9:
                    KeyM9 = true;
                    Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
                    M9.BackColor = System.Drawing.Color.White;
                    break;
            }
        }

        // Mouse actions
        private void M0_Click(object sender, EventArgs e) { KeyM0 = !KeyM0; Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0); if (KeyM0) { M0.BackColor = System.Drawing.Color.White; } else { M0.BackColor = System.Drawing.Color.Red; } ResetFocus(); }
        /// <summary>
        /// A mouse click toggles the flag rather than following press and release, so a clicked hex
        /// key stays pressed (false, shown red) until it is clicked again. Red marks this latched
        /// state, unlike the green shown while a keyboard key is held. Each click handler rebuilds
        /// Keyb0 after the toggle and calls ResetFocus last. A keyboard press and release of the
        /// same digit sets the flag back to true and the colour back to white, which ends the
        /// latch.
        /// </summary>
        private void M1_Click(object sender, EventArgs e) { KeyM1 = !KeyM1; Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0); if (KeyM1) { M1.BackColor = System.Drawing.Color.White; } else { M1.BackColor = System.Drawing.Color.Red; } ResetFocus(); }
        private void M2_Click(object sender, EventArgs e) { KeyM2 = !KeyM2; Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0); if (KeyM2) { M2.BackColor = System.Drawing.Color.White; } else { M2.BackColor = System.Drawing.Color.Red; } ResetFocus(); }
        private void M3_Click(object sender, EventArgs e) { KeyM3 = !KeyM3; Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0); if (KeyM3) { M3.BackColor = System.Drawing.Color.White; } else { M3.BackColor = System.Drawing.Color.Red; } ResetFocus(); }

    }
}
