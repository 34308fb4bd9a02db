/*
 * Handles the form's control events for the emulated board. Switch buttons flip boolean key flags
 * and rebuild the two key bytes Keyb0 and Keyb1, while the S buttons flip their own flags and swap
 * button images. PrgZero_Click clears the emulated memory, register bits, UART bits, LCD memory
 * and images, and all peripheral state, then hands over to PrgReset_Click. Other handlers copy
 * values from text boxes, sliders and checkboxes into emulator fields, measure emulation speed on
 * a timer, and forward right-button presses on the switch buttons to the keyboard handlers as key
 * down and key up pairs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DSM_51
{
	public partial class DSM51Form : Form
	{
		/// <summary>
		/// Toggles KeyM4 and rebuilds the whole of Keyb0 from all eight flags, passed from KeyM7
		/// down to KeyM0, so Keyb0 never holds a stale bit. White shows the flag set and red shows
		/// it cleared; the other M handlers here follow the same pattern.
		/// </summary>
		void M4_Click(object sender, EventArgs e)
		{
			KeyM4 = !KeyM4;
			Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
			if (KeyM4)
				M4.BackColor = Color.White;
			else
				M4.BackColor = Color.Red;
			// Focus is handed back through ResetFocus after every toggle, so the clicked button
			// does not keep it.
			ResetFocus();
		}

		void M5_Click(object sender, EventArgs e)
		{
			KeyM5 = !KeyM5;
			Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
			if (KeyM5)
				M5.BackColor = Color.White;
			else
				M5.BackColor = Color.Red;
			ResetFocus();
		}

		void M6_Click(object sender, EventArgs e)
		{
			KeyM6 = !KeyM6;
			Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
			if (KeyM6)
				M6.BackColor = Color.White;
			else
				M6.BackColor = Color.Red;
			ResetFocus();
		}

		void M7_Click(object sender, EventArgs e)
		{
			KeyM7 = !KeyM7;
			Keyb0 = BinToInt(KeyM7, KeyM6, KeyM5, KeyM4, KeyM3, KeyM2, KeyM1, KeyM0);
			if (KeyM7)
				M7.BackColor = Color.White;
			else
				M7.BackColor = Color.Red;
			ResetFocus();
		}

		/// <summary>
		/// From M8 upward the flags feed the second byte, Keyb1, built from KeyMF down to KeyM8.
		/// </summary>
		void M8_Click(object sender, EventArgs e)
		{
			KeyM8 = !KeyM8;
			Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
			if (KeyM8)
				M8.BackColor = Color.White;
			else
				M8.BackColor = Color.Red;
			ResetFocus();
		}

		void M9_Click(object sender, EventArgs e)
		{
			KeyM9 = !KeyM9;
			Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
			if (KeyM9)
				M9.BackColor = Color.White;
			else
				M9.BackColor = Color.Red;
			ResetFocus();
		}

		void MA_Click(object sender, EventArgs e)
		{
			KeyMA = !KeyMA;
			Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
			if (KeyMA)
				MA.BackColor = Color.White;
			else
				MA.BackColor = Color.Red;
			ResetFocus();
		}

		void MB_Click(object sender, EventArgs e)
		{
			KeyMB = !KeyMB;
			Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
			if (KeyMB)
				MB.BackColor = Color.White;
			else
				MB.BackColor = Color.Red;
			ResetFocus();
		}

		void MC_Click(object sender, EventArgs e)
		{
			KeyMC = !KeyMC;
			Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
			if (KeyMC)
				MC.BackColor = Color.White;
			else
				MC.BackColor = Color.Red;
			ResetFocus();
		}

		void MD_Click(object sender, EventArgs e)
		{
			KeyMD = !KeyMD;
			Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
			if (KeyMD)
				MD.BackColor = Color.White;
			else
				MD.BackColor = Color.Red;
			ResetFocus();
		}

		void ME_Click(object sender, EventArgs e)
		{
			KeyME = !KeyME;
			Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
			if (KeyME)
				ME.BackColor = Color.White;
			else
				ME.BackColor = Color.Red;
			ResetFocus();
		}

		void MF_Click(object sender, EventArgs e)
		{
			KeyMF = !KeyMF;
			Keyb1 = BinToInt(KeyMF, KeyME, KeyMD, KeyMC, KeyMB, KeyMA, KeyM9, KeyM8);
			if (KeyMF)
				MF.BackColor = Color.White;
			else
				MF.BackColor = Color.Red;
			ResetFocus();
		}
		
		/// <summary>
		/// The S keys use the reverse colour scheme of the M keys: a set flag shows red with the
		/// "R" image variant, and a cleared flag shows white with the plain image.
		/// </summary>
		void S0_Click(object sender, EventArgs e)
		{
			
			KeyS0 = !KeyS0;
			if (KeyS0)
			{
				S0.BackColor = Color.Red;
				S0.Image = Properties.Resources.BTLR;
			}
			else
			{
				S0.BackColor = Color.White;
				S0.Image = Properties.Resources.BTL;
			}
			
			ResetFocus();
		}

		void S1_Click(object sender, EventArgs e)
		{
			
			KeyS1 = !KeyS1;
			if (KeyS1)
			{
				S1.BackColor = Color.Red;
				S1.Image = Properties.Resources.BTDR;
			}
			else
			{
				S1.BackColor = Color.White;
				S1.Image = Properties.Resources.BTD;
			}
			
			ResetFocus();
		}

		void S2_Click(object sender, EventArgs e)
		{
			
			KeyS2 = !KeyS2;
			if (KeyS2)
			{
				S2.BackColor = Color.Red;
				S2.Image = Properties.Resources.BTUR;
			}
			else
			{
				S2.BackColor = Color.White;
				S2.Image = Properties.Resources.BTU;
			}
			
			ResetFocus();
		}

		void S3_Click(object sender, EventArgs e)
		{
			
			KeyS3 = !KeyS3;
			if (KeyS3)
			{
				S3.BackColor = Color.Red;
				S3.Image = Properties.Resources.BTRR;
			}
			else
			{
				S3.BackColor = Color.White;
				S3.Image = Properties.Resources.BTR;
			}
			
			ResetFocus();
		}

		void S4_Click(object sender, EventArgs e)
		{
			
			KeyS4 = !KeyS4;
			if (KeyS4)
			{
				S4.BackColor = Color.Red;
				S4.Image = Properties.Resources.BTESCR;
			}
			else
			{
				S4.BackColor = Color.White;
				S4.Image = Properties.Resources.BTESC;
			}
			
			ResetFocus();
		}

		void S5_Click(object sender, EventArgs e)
		{
			
			KeyS5= !KeyS5;
			if (KeyS5)
			{
				S5.BackColor = Color.Red;
				S5.Image = Properties.Resources.BTENTR;
			}
			else
			{
				S5.BackColor = Color.White;
				S5.Image = Properties.Resources.BTENT;
			}
			
			ResetFocus();
		}

		/// <summary>
		/// Full board reset. The order matters: RegBits is cleared and the port defaults are set
		/// before the cached flag copies are taken from it, and PrgReset_Click runs last, after
		/// every peripheral has been cleared.
		/// </summary>
		void PrgZero_Click(object sender, EventArgs e)
		{
			int i;
			bool dump;
			bool[] LCDArr = new bool[5];
			// Reset buffer states
			IsTransmitting = false;
			IsReceiving = false;
			// Both serial counters go back to zero and both line bits go high, so no transfer
			// resumes part-way after the reset.
			ComTransmitCounter = 0;
			ComReceiveCounter = 0;
			ComOBit = true;
			ComIBit = true;
			// Only the first 128 entries of ConMem are cleared here.
			for (i = 0; i < 128; i++)
				ConMem[i] = 0;
			// Zero all registers
			for (i = 0; i < 256; i++)
				RegBits[i] = false;
			// Their default values
			for (i = 0; i < 8; i++)
			{
				// Setting all eight bits of each of the ports P0–P3 gives the port reset value of
				// 0xFF.
				RegBits[(int)Registers.P0_0 + i] = true;
				RegBits[(int)Registers.P1_0 + i] = true;
				RegBits[(int)Registers.P2_0 + i] = true;
				RegBits[(int)Registers.P3_0 + i] = true;
			}
			// Reset watchdog
			WatchdogState = true;
			// Reseting UART buffers
			SBUFFIN[0] = false;
			SBUFFIN[1] = false;
			SBUFFIN[2] = false;
			SBUFFIN[3] = false;
			SBUFFIN[4] = false;
			SBUFFIN[5] = false;
			SBUFFIN[6] = false;
			SBUFFIN[7] = false;
			SBUFFOUT[0] = false;
			SBUFFOUT[1] = false;
			SBUFFOUT[2] = false;
			SBUFFOUT[3] = false;
			SBUFFOUT[4] = false;
			SBUFFOUT[5] = false;
			SBUFFOUT[6] = false;
			SBUFFOUT[7] = false;

			// Copying variables
			TF1 = RegBits[(int)Registers.TF1];
			TR1 = RegBits[(int)Registers.TR1];
			TF0 = RegBits[(int)Registers.TF0];
			TR0 = RegBits[(int)Registers.TR0];
			IE1 = RegBits[(int)Registers.IE1];
			IT1 = RegBits[(int)Registers.IT1];
			IE0 = RegBits[(int)Registers.IE0];
			IT0 = RegBits[(int)Registers.IT0];
		
			// Reset LCD memory and reader states
			for (i = 0; i < 256; i++)
			{
				// 32 is the space character, so the text memory reads as blank.
				LCDTextMem[i] = 32;
				// All 256 bytes of the user character memory are restored from the defaults, not
				// just zeroed.
				LCDUserCharMem[i] = LCDUserCharMemDefault[i];
			}
			// Rendering image;
			for (i = 0; i < 64; i++)
			{
				int C = i / 8;
				int r = i % 8;
				IntToBin(LCDUserCharMemDefault[i], out dump, out dump, out dump,
					out LCDArr[0], out LCDArr[1], out LCDArr[2], out LCDArr[3], out LCDArr[4]);
				// Convert every bit of image to pixels
				for (int c = 0; c < 5; c++)
					if (LCDArr[c])
					{
						// Each pixel is drawn into four images, 0 to 3. A lit pixel is LcdBlack in
						// images 0 and 2 and LcdWhite in 1 and 3.
						DrawLCDPixel(0, C, c, r, LcdBlack);
						DrawLCDPixel(1, C, c, r, LcdWhite);
						if (r < 7)
						{
							DrawLCDPixel(2, C, c, r, LcdBlack);
							DrawLCDPixel(3, C, c, r, LcdWhite);
						}
						else
						{
							// Row 7 is forced black in images 2 and 3 whether or not the bit is
							// set. Only images 0 and 1 show the real last row.
							DrawLCDPixel(2, C, c, r, LcdBlack);
							DrawLCDPixel(3, C, c, r, LcdBlack);
						}
					}
					else
					{
						// An unlit pixel is LcdWhite in images 0 and 2 and LcdGrey in 1 and 3.
						DrawLCDPixel(0, C, c, r, LcdWhite);
						DrawLCDPixel(1, C, c, r, LcdGrey);
						if (r < 7)
						{
							DrawLCDPixel(2, C, c, r, LcdWhite);
							DrawLCDPixel(3, C, c, r, LcdGrey);
						}
						else
						{
							DrawLCDPixel(2, C, c, r, LcdBlack);
							DrawLCDPixel(3, C, c, r, LcdBlack);
						}
					}
			}

			// Reset LCD settings
			LCDOffset = 0;
			LCDIncrementDecrement = true;
			LCDChangeOffset = false;
			// The LcdOnAfterReset checkbox decides whether the display, cursor and blink all start
			// switched on or all start off.
			if (LcdOnAfterReset.Checked)
			{
				LCDDispOn = true;
				LCDCursor = true;
				LCDBlink = true;
			}
			else
			{
				LCDDispOn = false;
				LCDCursor = false;
				LCDBlink = false;
			}
			LCDWorking = 0;
			LCDAddr = 0;
			LCDIsDataMode = true;
			
			// Reset control states
			LEDSelect = 0;
			LEDData = 0;
			// Clears the 8 by 8 LEDOut array entry by entry.
			for (int L = 0; L < 8; L++)
				for (int j = 0; j < 8; j++)
					LEDOut[L, j] = 0;
			Watchdogtime = 0;
			ADmux = 0;
			DAval = 0;
			ADWaitForRead = false;
			// Every 8255 port latch, its external input and its combined value go to zero. All
			// four direction flags go to output and both port modes go to 0.
			ParAint = 0;
			ParAext = 0;
			ParA = 0;
			ParBint = 0;
			ParBext = 0;
			ParB = 0;
			ParCint = 0;
			ParCext = 0;
			ParC = 0;
			ParAisInput = false;
			ParBisInput = false;
			ParCHisInput = false;
			ParCLisInput = false;
			ParAmode = 0;
			ParBmode = 0;
			IntCon0 = false;
			IntCon1 = false;
			IntCon2 = false;
			IntCon3 = false;

			// Same as "Reset MC"
			PrgReset_Click(sender, e);
		}
		
		/// <summary>
		/// Builds a four-character upper-case hex address from the input box and adds it to the
		/// trap list. Short input is zero-padded on the left, and only the first four characters
		/// are read. For example, "1a" becomes "001A" and "12345" becomes "1234".
		/// </summary>
		void PrgTrapsIns_Click(object sender, EventArgs e)
		{
			string D = "";
			// The padding is written back into the text box itself; the loop below reads the
			// padded text.
			while (PrgTrapsInputAddr.Text.Length < 4)
				PrgTrapsInputAddr.Text = "0" + PrgTrapsInputAddr.Text;
			for (int i = 0; i < 4; i++)
			{
				// Any character that is not a hex digit becomes "0". Lower-case digits are stored
				// upper-case.
				string sub = "0";
				string t = PrgTrapsInputAddr.Text[i] + "";
				if (t == "0") sub = "0";
				if (t == "1") sub = "1";
				if (t == "2") sub = "2";
				if (t == "3") sub = "3";
				if (t == "4") sub = "4";
				if (t == "5") sub = "5";
				if (t == "6") sub = "6";
				if (t == "7") sub = "7";
				if (t == "8") sub = "8";
				if (t == "9") sub = "9";
				if (t == "A") sub = "A";
				if (t == "B") sub = "B";
				if (t == "C") sub = "C";
				if (t == "D") sub = "D";
				if (t == "E") sub = "E";
				if (t == "F") sub = "F";
				if (t == "a") sub = "A";
				if (t == "b") sub = "B";
				if (t == "c") sub = "C";
				if (t == "d") sub = "D";
				if (t == "e") sub = "E";
				if (t == "f") sub = "F";
				D += sub;
			}
			// Entries that already exist are added again without a check. Sorting compares
			// strings, which matches numeric order here because every entry is four upper-case hex
			// digits.
			PrgTrapsInput.Items.Add(D);
			PrgTrapsInput.Sorted = true;
			PrgTrapsInputAddr.Clear();
		}

		void PrgTrapsDel_Click(object sender, EventArgs e)
		{
			// Does nothing when no entry is selected, since SelectedIndex is then -1.
			if (PrgTrapsInput.SelectedIndex >= 0)
				PrgTrapsInput.Items.RemoveAt(PrgTrapsInput.SelectedIndex);	
		}

		/// <summary>
		/// Copies the edited register boxes into the emulator and then redisplays them with
		/// RegDisp, so the user sees the values as they were parsed. Hex boxes go through HexToInt,
		/// and the flag-style boxes go through the string overload of BinToInt.
		/// </summary>
		void RegsChange_Click(object sender, EventArgs e)
		{
			PC = HexToInt(RegPC.Text);
			SP = HexToInt(RegSP.Text);
			// DPTR is entered as one value and split into bytes. For example, 0x1234 gives DPH =
			// 0x12 and DPL = 0x34.
			DPH = HexToInt(RegDPTR.Text) >> 8;
			DPL = HexToInt(RegDPTR.Text) & 255;
			// Registers at the bit-addressable 8051 addresses (ACC, B, PSW 0xD0, IE 0xA8, IP 0xB8,
			// TCON 0x88, SCON 0x98) are written through BitRegWrite. TMOD and PCON, which are not
			// bit-addressable, are assigned directly.
			BitRegWrite(RegNum.ACC, HexToInt(RegA.Text));
			BitRegWrite(RegNum.B, HexToInt(RegB.Text));
			BitRegWrite(0xD0, BinToInt(RegPSW.Text));
			BitRegWrite(0xA8, BinToInt(RegIE.Text));
			BitRegWrite(0xB8, BinToInt(RegIP.Text));
			BitRegWrite(0x88, BinToInt(RegTCON.Text));
			TMOD = BinToInt(RegTMOD.Text);
			PCON = BinToInt(RegPCON.Text);
			BitRegWrite(0x98, BinToInt(RegSCON.Text));
			TH0 = HexToInt(RegT0H.Text);
			TL0 = HexToInt(RegT0L.Text);
			TH1 = HexToInt(RegT1H.Text);
			TL1 = HexToInt(RegT1L.Text);
			RegDisp();
		}

		void RegsDisplay_Click(object sender, EventArgs e)
		{
			RegDisp();
		}

		/// <summary>
		/// Stores the slider position in slot 0 of ADvalBuf and shows it as three digits. The other
		/// seven sliders fill their own slots the same way.
		/// </summary>
		void AnalogI0_Scroll(object sender, EventArgs e)
		{
			ADvalBuf[0] = AnalogI0.Value;
			AnalogI0V.Text = "I0: " + IntTo3Chars(ADvalBuf[0]);
		}

		void AnalogI1_Scroll(object sender, EventArgs e)
		{
			ADvalBuf[1] = AnalogI1.Value;
			AnalogI1V.Text = "I1: " + IntTo3Chars(ADvalBuf[1]);
		}

		void AnalogI2_Scroll(object sender, EventArgs e)
		{
			ADvalBuf[2] = AnalogI2.Value;
			AnalogI2V.Text = "I2: " + IntTo3Chars(ADvalBuf[2]);
		}

		void AnalogI3_Scroll(object sender, EventArgs e)
		{
			ADvalBuf[3] = AnalogI3.Value;
			AnalogI3V.Text = "I3: " + IntTo3Chars(ADvalBuf[3]);
		}

		void AnalogI4_Scroll(object sender, EventArgs e)
		{
			ADvalBuf[4] = AnalogI4.Value;
			AnalogI4V.Text = "I4: " + IntTo3Chars(ADvalBuf[4]);
		}

		void AnalogI5_Scroll(object sender, EventArgs e)
		{
			ADvalBuf[5] = AnalogI5.Value;
			AnalogI5V.Text = "I5: " + IntTo3Chars(ADvalBuf[5]);
		}

		void AnalogI6_Scroll(object sender, EventArgs e)
		{
			ADvalBuf[6] = AnalogI6.Value;
			AnalogI6V.Text = "I6: " + IntTo3Chars(ADvalBuf[6]);
		}

		void AnalogI7_Scroll(object sender, EventArgs e)
		{
			ADvalBuf[7] = AnalogI7.Value;
			AnalogI7V.Text = "I7: " + IntTo3Chars(ADvalBuf[7]);
		}
		
		/// <summary>
		/// Left-pads with zeros to three digits: 7 gives "007", 42 gives "042" and 255 gives "255".
		/// Values of 100 and above are returned unchanged, so 1000 yields four characters.
		/// </summary>
		string IntTo3Chars(int N)
		{
			if (N < 10)
				return "00" + N.ToString();
			if (N < 100)
				return "0" + N.ToString();
			return N.ToString();
		}

		/// <summary>
		/// Stops the running program before anything else, then clears NotClosed, turns off the
		/// timers and sets Working to false.
		/// </summary>
		void DSM51Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			PrgStop_Click(null, null);
			// The first board, which has no parent, closes and disposes the second one as well.
			// Errors from an instance that is already gone are ignored.
			if (!hasParent)
			{
				try {
					drugiDSM.Close();
				}
				catch {}
				try {
					drugiDSM.Dispose();
				}
				catch {}
			}
			if (DataBuffer != null)
				DataBuffer.Close();
			NotClosed = false;
			DataBuffer.TerminalNotActive = true;
			DataBuffer.Term.TerminalRefresh.Enabled = false;
			TimerUpdate.Enabled = false;
			TimerSpeed.Enabled = false;
			Working = false;
		}

		/// <summary>
		/// Reads the eight port A checkboxes, bit 7 first, into ParAext, the level seen on the pins
		/// from outside. Update8255 chooses between this value and the internal latch.
		/// </summary>
		void Update8255AFromForm(object sender, EventArgs e)
		{
			ParAext = BinToInt(PortA7.Checked, PortA6.Checked, PortA5.Checked, 
			                   PortA4.Checked, PortA3.Checked, PortA2.Checked, 
			                   PortA1.Checked, PortA0.Checked);
		}

		void Update8255BFromForm(object sender, EventArgs e)
		{
			ParBext = BinToInt(PortB7.Checked, PortB6.Checked, PortB5.Checked, 
			                   PortB4.Checked, PortB3.Checked, PortB2.Checked, 
			                   PortB1.Checked, PortB0.Checked);
		}

		void Update8255CFromForm(object sender, EventArgs e)
		{
			ParCext = BinToInt(PortC7.Checked, PortC6.Checked, PortC5.Checked, 
			                   PortC4.Checked, PortC3.Checked, PortC2.Checked, 
			                   PortC1.Checked, PortC0.Checked);
		}


		
		// internal read operation of the 8255
		void Update8255()
		{
			if (ParAisInput)
				ParA = ParAext;
			else
				ParA = ParAint;
			if (ParBisInput)
				ParB = ParBext;
			else
				ParB = ParBint;
			if ((ParAmode == 0) && (ParBmode == 0))
			{
				if (ParCHisInput)
					if (ParCLisInput)
						ParC = ParCext;
					else
					{
						// The upper half of C is input and the lower half is output. With ParCext
						// = 0xA5 and ParCint = 0x3C, this gives 0xA * 16 + 0xC = 0xAC.
						ParC = (ParCext >> 4) * 16 + (ParCint & 15);
					}
				else
				if (ParCLisInput)
					{
						// The reverse split: the upper nibble comes from the latch and the lower
						// nibble from the pins. With the same values this gives 0x35.
						ParC = (ParCint >> 4) * 16 + (ParCext & 15);
					}
					else
						ParC = ParCint;
			}
		}
		
		/// <summary>
		/// Ignored while BuffCom3 is set. Otherwise the checkbox state is kept in Iso1IWork and
		/// also passed to PWrite(3,4,...).
		/// </summary>
		void IsoI1_CheckedChanged(object sender, EventArgs e)
		{
			if (!BuffCom3)
			{
				Iso1IWork = IsoI1.Checked;
				PWrite(3,4,Iso1IWork);	// 8255 internal
			}
		}
		
		void IsoI2_CheckedChanged(object sender, EventArgs e)
		{
			if (!BuffCom3)
			{
				Iso2IWork = IsoI2.Checked;
			}
		}

		/// <summary>
		/// While BuffCom1 is clear, the checkbox drives ComIBit directly. PrgZero_Click resets this
		/// bit to true.
		/// </summary>
		void RS1I_CheckedChanged(object sender, EventArgs e)
		{
			if (!BuffCom1)
			{
				ComIBit = RS1I.Checked;
			}
		}

		void RS2I_CheckedChanged(object sender, EventArgs e)
		{
			if (!BuffCom2)
			{
				PWrite(3,2,RS2I.Checked);	// 8255 internal
			}
		}

		/// <summary>
		/// Shows the DataBuffer window and gives it a reference back to this form.
		/// </summary>
		void DataTransButton_Click(object sender, EventArgs e)
		{
			DataBuffer.Show();
			DataBuffer.FormMain = this;
		}

		/// <summary>
		/// Each click flips PrgRam, and the label shows the resulting mode.
		/// </summary>
		void SetMem_Click(object sender, EventArgs e)
		{
			PrgRam = !PrgRam;
			if (PrgRam)
				LPrgModeWrk.Text = "RAM/ROM";
			else
				LPrgModeWrk.Text = "ROM/ROM";
		}

		void UseTraps_CheckedChanged(object sender, EventArgs e)
		{
			TrapMode = UseTraps.Checked;
		}
		
		void UpdLED_CheckedChanged(object sender, EventArgs e)
		{
			UpdLedWork = UpdLED.Checked;
		}
		
		void MultiThreadSet_CheckedChanged(object sender, EventArgs e)
		{
			MultiThread = MultiThreadSet.Checked;
		}
		
		/// <summary>
		/// UpdTest and UpdTest2 exclude each other: checking either one disables the other.
		/// </summary>
		void UpdTest_CheckedChanged(object sender, EventArgs e)
		{
			UpdTest2.Enabled = !UpdTest.Checked;
		}

		void UpdTest2_CheckedChanged(object sender, EventArgs e)
		{
			TestCyclesDisp = UpdTest2.Checked;
			UpdTest.Enabled = !UpdTest2.Checked;
		}

		/// <summary>
		/// Restarts the stopwatch on each tick, so T is the time in milliseconds since the previous
		/// tick. TestCycles is cleared at the end, so each tick measures one interval.
		/// </summary>
		void TimerSpeed_Tick(object sender, EventArgs e)
		{
			T = DispTimer.ElapsedMilliseconds;
			DispTimer.Stop();
			DispTimer.Reset();
			DispTimer.Start();
			int Speed;
			try {
				// For example, T = 500 and TestCycles = 460800 give 460800 * 1000 / (500 * 9216) =
				// 100, shown as "100%". A negative result or an exception shows "---".
				Speed = (int) System.Math.Round(TestCycles * 1000L / (T * 9216d));
			}
			catch
			{
				Speed = -1;
			}
			if (Speed >= 0)
				CyclesPerSecond.Text = Speed.ToString() + "%";
			else
				CyclesPerSecond.Text = "---";
			TestCycles = 0;
		}

		
		/// <summary>
		/// A right-button press is forwarded to KeyControl_KeyDown as key D0, and the matching
		/// release goes to KeyControl_KeyUp. The key is therefore held only while the button is
		/// down, rather than toggled as a click does.
		/// </summary>
		void M0_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D0));
		}
		
		void M0_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D0));
		}
		
		
		void M1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D1));
		}
		
		void M1_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D1));
		}
		
		
		void M2_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D2));
		}
		
		void M2_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D2));
		}
		
		void M3_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D3));
		}
		
		void M3_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D3));
		}
		
		void M4_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D4));
		}
		
		void M4_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D4));
		}
		
		void M5_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D5));
		}
		
		void M5_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D5));
		}
		
		void M6_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D6));
		}
		
		void M6_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D6));
		}
		
		void M7_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D7));
		}
		
		void M7_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D7));
		}
		
		void M8_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D8));
		}
		
		void M8_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D8));
		}
		
		void M9_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D9));
		}
		
		void M9_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D9));
		}
		
		/// <summary>
		/// From MA onward the forwarded keys are the letters A to F instead of digit keys.
		/// </summary>
		void MA_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.A));
		}
		
		void MA_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.A));
		}
		
		void MB_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.B));
		}
		
		void MB_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.B));
		}
		
		void MC_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.C));
		}
		
		void MC_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.C));
		}
		
		void MD_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.D));
		}
		
		void MD_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.D));
		}
		
		void ME_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.E));
		}
		
		void ME_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyUp(sender, new KeyEventArgs(Keys.E));
		}
		
		void MF_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				KeyControl_KeyDown(sender, new KeyEventArgs(Keys.F));
		}
	}
}
