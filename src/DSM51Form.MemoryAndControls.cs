/*
 * Emulates the memory side and front-panel controls of an 8051-family board inside the main form.
 * ExtWrite decodes external-bus writes into RamMem or memory-mapped devices: LED display, a
 * character LCD controller, A/D and D/A, a three-port parallel interface, interrupt flags and the
 * program-memory switch. DoLCDCommand and DrawLCDPixel keep the LCD's address, busy count and
 * glyph bitmaps. PrgRam ties LoadHex, ExtWrite, PrgRead and PrgWrite together by choosing RAM or
 * ROM below 0x8000. The button handlers load programs, reset CPU state, edit memory through the
 * viewer grid and start, stop or step ProgramWork.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace DSM_51
{
  public partial class DSM51Form: Form{
    
    #region LCD_8_zegarów
    
    
    #region LCD_Funkcje
    
    /// <summary>
    /// Bits are read with b0 as bit 7 and b7 as bit 0, as BitRegRead and BitRegWrite pair them.
    /// Addresses below 0x8000 go to RamMem, and 0x8000-0xEFFF change nothing. From 0xF000 up only
    /// the low byte is decoded, so 0xF02A and 0xF12A reach the same device.
    /// </summary>
    private void ExtWrite(int Addr, int Data){
      bool b0, b1, b2, b3, b4, b5, b6, b7;
      if (Addr<0x8000){
        RamMem[Addr]=Data;
      }
      if (Addr>0xF000-1){
        Addr=Addr%256;
        IntToBin(Addr, out b0, out b1, out b2, out b3, out b4, out b5, out b6, out b7);
        
        // Low bytes 0x30-0x37 load LEDSelect and 0x38-0x3F load LEDData, for example 0xF030 and
        // 0xF038.
        if (!(b0|b1))
          if (b2)
            if (b3)
              if (!b4){
                  LEDSelect=Data;
                }
        
        if (!(b0|b1))
          if (b2)
            if (b3)
              if (b4){
                  LEDData=Data;
              }
        
        // With bit 7 set and bits 6 and 1 clear, bit 0 picks an LCD command (0xF080) or LCD data
        // (0xF081). Bits 5-2 are ignored.
        if (b0&(!b1)&(!b6)&(!b7)){
            LCDWriteCmd=Data;
            DoLCDCommand(true);
        }
        
        if (b0&(!b1)&(!b6))
          if (b7){
              LCDWriteData=Data;
              DoLCDCommand(false);
          }
        
        // Low bytes 0x10-0x17 restart the A/D conversion time, and the data byte is ignored.
        if (!(b0|b1))
          if (!b2)
            if (b3)
              if (!(b4)){
                  ADtime=ADduration;
              }
                
        
        // Low bytes 0x18-0x1F set ADmux, and 0x08-0x0F below set DAval.
        if (!(b0|b1))
          if (!(b2))
            if (b3)
              if (b4){
                  ADmux=Data;
                }
        
        if (!(b0|b1))
          if (!(b2))
            if (!(b3))
              if (b4){
                  DAval=Data;
                }
        
        // Low bytes 0x28-0x2F reach the parallel interface. Bits 1 and 0 pick port A (00), B (01),
        // C (10) or the control word (11), so 0xF02A writes ParCint.
        if ((!(b0|b1))&(b2)&(!(b3)))
          if (b4){
            if(!(b6|b7)){
              ParAint=Data;
            }
            if(!(b6)&(b7)){
              ParBint=Data;
            }
            if((b6)&(!(b7))){
              ParCint=Data;
            }
            if ((b6)&(b7)){
              bool b0r, b1r, b2r, b3r, b4r, b5r, b6r, b7r;
              IntToBin(Data, out b0r, out b1r, out b2r, out b3r, out b4r, out b5r, out b6r, out b7r);
              // Control bytes with bit 7 set define modes. Bit 6 gives port A mode 2 whatever bit
              // 5 holds, otherwise bit 5 gives mode 1. Bits 4 and 3 make A and C-high inputs, bit
              // 2 gives B mode 1, and bits 1 and 0 make B and C-low inputs. For example 0x9B
              // leaves every port as input in mode 0.
              if (b0r){
                if (b1r){
                  ParAmode=2;
                }else{
                  if (b2r){
                    ParAmode=1;
                  }else{
                    ParAmode=0;
                  }
                }
                ParAisInput=b3r;
                ParCHisInput=b4r;
                if (b5r){
                  ParBmode=1;
                }else{
                  ParBmode=0;
                }
                ParBisInput=b6r;
                ParCLisInput=b7r;
              }else{
                bool d7r=false;
                bool d6r=false;
                bool d5r=false;
                bool d4r=false;
                bool d3r=false;
                bool d2r=false;
                bool d1r=false;
                bool d0r=false;
                // Unlike b0r..b7r above, the unpacking order is not reversed here, so d7r is bit 7
                // of port C. The three select bits b4r..b6r pick one bit and b7r is its new value.
                // For example, a data value of 0x0F sets port C bit 7.
                IntToBin(ParC, out d7r, out d6r, out d5r, out d4r, out d3r, out d2r, out d1r, out d0r);
                if (b4r){
                  if (b5r){
                    if (b6r){
                      d7r=b7r;
                    }else{
                      d6r=b7r;
                    }
                  }else{
                    if (b6r){
                      d5r=b7r;
                    }else{
                      d4r=b7r;
                    }
                  }
                }else{
                  if (b5r){
                    if (b6r){
                      d3r=b7r;
                    }else{
                      d2r=b7r;
                    }
                  }else{
                    if (b6r){
                      d1r=b7r;
                    }else{
                      d0r=b7r;
                    }
                  }
                }
                ParCint=BinToInt(d7r, d6r, d5r, d4r, d3r, d2r, d1r, d0r);
              }
            }
          }
                
        if (!(b0|b1))
          if (!b2)
            if (!b3)
              if (!b4){
                      // Low bytes 0x00-0x07 clear IntCon0 to IntCon3 for data 0-3, and any other
                      // data value changes nothing.
                      switch(Data){
                        case 0:
                          IntCon0=false;
                          break;
                        
                        case 1:
                          IntCon1=false;
                          break;
                        
                        case 2:
                          IntCon2=false;
                          break;
                        
                        case 3:
                          IntCon3=false;
                          break;
                      }
                    }
        
        // Low bytes 0x40-0x7F switch program memory below 0x8000 to RAM for PrgRead and PrgWrite.
        // The data byte is ignored, and nothing in ExtWrite switches it back.
        if (!(b0)){
          if (b1){
            PrgRam=true;
          }
        }
      }
    }
    
    //odczyt stanu wyświetlacza LCD
    private int LCDReadState(){
      // Returns the current address with the busy flag in bit 7. For example LCDAddr 0x45 reads as
      // 0xC5 while LCDWorking is above zero and as 0x45 once it reaches zero.
      int R=LCDAddr;
      if (LCDWorking>0){
        R=CalcOR(R, 0x80);
      }else{
        R=CalcAND(R, 0x7F);
      }
      return R;
    }
    
    //odczyt pamięci wyświetlacza LCD
    private int LCDReadData(){
      // In glyph mode LCDAddr lies in 0x40-0x7F, so subtracting 0x40 gives a glyph byte 0-63. A
      // read does not move the address but makes the controller busy for 34 units, like a write.
      int R;
      if (LCDIsDataMode){
        R=LCDTextMem[LCDAddr];
      }else{
        R=LCDUserCharMem[LCDAddr-0x40];
      }
      LCDWorking=34;
      return R;
    }

    //interpretacja komend wyświetlacza LCD
    private void DoLCDCommand(bool IsCommand){
      // Any command or data arriving while LCDWorking is nonzero is dropped without effect, so
      // software must poll LCDReadState until the busy bit clears.
      if (LCDWorking==0){
        // Command bits are tested from bit 7 downward and each branch returns, so the highest set
        // bit picks the command. For example 0x38 only takes busy time, and 0x00 matches nothing
        // and leaves the controller idle.
        if (IsCommand){
          bool b0,b1,b2,b3,b4,b5,b6,b7;
          IntToBin(LCDWriteCmd, out b0, out b1, out b2, out b3, out b4, out b5, out b6, out b7);
          // The low seven bits become the text address, so 0xC0 points at 0x40, the start of the
          // second window.
          if (b0){
            LCDWorking=34;
            LCDAddr=BinToInt(false, b1, b2, b3, b4, b5, b6, b7);
            LCDIsDataMode=true;
            return;
          }
          
          // The glyph address is 0x40 plus the low six bits, so command 0x48 selects row 0 of
          // glyph 1.
          if (b1){
            LCDWorking=34;
            LCDAddr=BinToInt(false, true, b2, b3, b4, b5, b6, b7);
            LCDIsDataMode=false;
            return;
          }
          
          // Bit 5 commands only take busy time, and their option bits are not stored.
          if (b2){
            LCDWorking=34;
            return;
          }
          
          // With bit 3 set the view shifts: bit 2 set lowers LCDOffset, wrapping 0 to 39, and
          // clear raises it, wrapping 39 to 0. With bit 3 clear the address moves forward when bit
          // 2 is set.
          if (b3){
            LCDWorking=34;
            if (b4){
              if (b5){
                LCDOffset--;
                if (LCDOffset==-1){
                  LCDOffset=39;
                }
              }else{
                LCDOffset++;
                if (LCDOffset==40){
                  LCDOffset=0;
                }
              }
            }else{
              if (b5){
                LCDAddr++;
              }else{
                LCDAddr--;
              }
            }
            // The text address is kept in two windows, 0x00-0x27 and 0x40-0x67, so stepping past
            // the end of one window moves into the other. For example, 0x27+1 becomes 0x40 and
            // 0x40-1 becomes 0x27. The CGRAM address wraps within 0x40-0x7F.
            if (!LCDIsDataMode){
              LCDAddr=0x40+(LCDAddr&0x3F);
              return;
            }
            if (LCDAddr==40){
              LCDAddr=0x40;
            }
            if (LCDAddr==0x68){
              LCDAddr=0x00;
            }
            if (LCDAddr==-1){
              LCDAddr=0x67;
            }
            if (LCDAddr==0x3F){
              LCDAddr=0x27;
            }
            return;
          }
          
          // Bits 2, 1 and 0 set display on, cursor and blink.
          if (b4){
            LCDWorking=34;
            LCDDispOn=b5;
            LCDCursor=b6;
            LCDBlink=b7;
            return;
          }
          
          // Bits 1 and 0 are stored as the entry mode.
          if (b5){
            LCDWorking=34;
            LCDIncrementDecrement=b6;
            LCDChangeOffset=b7;
            return;
          }
          
          // Return home clears the view offset and address, selects text mode and takes 1400 units
          // of busy time.
          if (b6){
            LCDWorking=1400;
            LCDOffset=0;
            LCDAddr=0;
            LCDIsDataMode=true;
            return;
          }
          
          // Clear fills all 128 text cells with 0x20 and resets the address but leaves LCDOffset
          // unchanged.
          if (b7){
            LCDWorking=1400;
            LCDAddr=0;
            for(int i=0; i<128; i++){
              LCDTextMem[i]=0x20;
            }
            LCDIsDataMode=true;
            return;
          }
          
          
          
          
        }else{
          // A data write stores at LCDAddr without moving it and sets CharWasWritten.
          LCDWorking=34;
          if (LCDIsDataMode){
            LCDTextMem[LCDAddr]=LCDWriteData;
            CharWasWritten=true;
            return;
          }else{
            LCDUserCharMem[LCDAddr-0x40]=LCDWriteData;
            
            CharWasWritten=true;
            
            // LcdDispAllowed stays false while the glyph bitmaps are redrawn and is set again
            // afterwards.
            LcdDispAllowed=false;
            
            // Each glyph is eight rows of one byte. For example address 0x4B gives offset 0x0B, so
            // glyph 1, row 3.
            int Chr=(LCDAddr-0x40)>>3;
            int Line=(LCDAddr-0x40)&0x07;
            
            bool[] Pixs=new bool[5];
            bool D0, D1, D2;
            // The first three outputs take bits 7-5, which are unused. Pixs[0] is bit 4, the
            // leftmost column, and Pixs[4] is bit 0.
            IntToBin(LCDWriteData, out D0, out D1, out D2, out Pixs[0], out Pixs[1], out Pixs[2], out Pixs[3], out Pixs[4]);
            
            // Lit pixels are black in variants 0 and 2 and white in 1 and 3. Unlit pixels are
            // white in 0 and 2 and grey in 1 and 3. Row 7 is always black in variants 2 and 3.
            for (int p=0; p<5; p++){
              if (Pixs[p]){
                DrawLCDPixel(0, Chr, p, Line, LcdBlack);
                DrawLCDPixel(1, Chr, p, Line, LcdWhite);
                if (Line<7){
                  DrawLCDPixel(2, Chr, p, Line, LcdBlack);
                  DrawLCDPixel(3, Chr, p, Line, LcdWhite);
                }else{
                  DrawLCDPixel(2, Chr, p, Line, LcdBlack);
                  DrawLCDPixel(3, Chr, p, Line, LcdBlack);
                }
              }else{
                DrawLCDPixel(0, Chr, p, Line, LcdWhite);
                DrawLCDPixel(1, Chr, p, Line, LcdGrey);
                if (Line<7){
                  DrawLCDPixel(2, Chr, p, Line, LcdWhite);
                  DrawLCDPixel(3, Chr, p, Line, LcdGrey);
                }else{
                  DrawLCDPixel(2, Chr, p, Line, LcdBlack);
                  DrawLCDPixel(3, Chr, p, Line, LcdBlack);
                }
              }
            }
            LcdDispAllowed=true;
          }
        }
      }
    }

    //funkcja zabezpieczająca potok od błędzów rysowania
    private void DrawLCDPixel(int Nr, int Chr, int X, int Y, System.Drawing.Color Clr){
      // Each LCD pixel becomes a 2x2 block at (2X, 2Y), written into both LCDDisp[Nr,Chr] and
      // LCDDisp[Nr,Chr+8]. Any exception restarts all eight writes, so the method returns only
      // after one pass completes without error.
      bool Retry=true;
      while(Retry){
        try{
          LCDDisp[Nr,Chr].SetPixel(X*2, Y*2, Clr);
          LCDDisp[Nr,Chr].SetPixel(X*2+1, Y*2, Clr);
          LCDDisp[Nr,Chr].SetPixel(X*2, Y*2+1, Clr);
          LCDDisp[Nr,Chr].SetPixel(X*2+1, Y*2+1, Clr);
          
          LCDDisp[Nr,Chr+8].SetPixel(X*2, Y*2, Clr);
          LCDDisp[Nr,Chr+8].SetPixel(X*2+1, Y*2, Clr);
          LCDDisp[Nr,Chr+8].SetPixel(X*2, Y*2+1, Clr);
          LCDDisp[Nr,Chr+8].SetPixel(X*2+1, Y*2+1, Clr);
          Retry=false;
        }catch{
          Retry=true;
 
        }
      }
    }
    
    #endregion
    
    #endregion
    
    #region Ram
    
    #region Pamięć
    
    //Odczyt z pamięci program
    private int PrgRead(int Addr){
      int R;
      // Below 0x8000 PrgRam chooses RAM or ROM. Above it the upper half reads the same RomMem, so
      // 0x8010 gives RomMem[0x10], as 0x0010 does in ROM mode.
      if (Addr<0x8000){
        if (PrgRam){
          R=RamMem[Addr];
        }else{
          R=RomMem[Addr];
        }
      }else{
        R=RomMem[Addr-0x8000];
      }
      return R;
    }
    
    //Zapis do pamięci program
    private void PrgWrite(int Addr, int Data){
      // Writes reach RamMem only below 0x8000 and only in RAM mode; otherwise they are dropped.
      if (Addr<0x8000){
        if (PrgRam){
          RamMem[Addr]=Data;
        }
      }
    }
    #endregion
    
    #region Rejestry
    
    //Odczyt rejestru bitowego
    private bool BitRead(int Addr){
      // For bit addresses 0xB0-0xB7 the latch is ANDed with the pin, so 0xB3 reads RegBits[0xB3] &
      // P3[3].
      bool res=RegBits[Addr];
      if ((Addr>0xAF)&(Addr<0xB8)){
        res=RegBits[Addr]&P3[Addr-0xB0];
      }
      return res;
    }

    //Odczyt byta rejestrów bitowych
    private int BitRegRead(int Addr){
      // Addr is the bit address of bit 0, and each following address is the next more significant
      // bit. For example, with only Addr and Addr+7 set the result is 0x81.
      int res=RegBits[(Addr+7)]?0x80:0;
      res=res|(RegBits[(Addr+6)]?0x40:0);
      res=res|(RegBits[(Addr+5)]?0x20:0);
      res=res|(RegBits[(Addr+4)]?0x10:0);
      res=res|(RegBits[(Addr+3)]?0x08:0);
      res=res|(RegBits[(Addr+2)]?0x04:0);
      res=res|(RegBits[(Addr+1)]?0x02:0);
      res=res|(RegBits[(Addr)]?0x01:0);
      return res;    
    }

    //Zapis do byta rejestrów bitowych
    private void BitRegWrite(int Addr, int Data){
      bool b0, b1, b2, b3, b4, b5, b6, b7;
      // Inverse of BitRegRead: b0, bit 7 of Data, lands in Addr+7 and b7 in Addr, so BitRegRead(a)
      // after BitRegWrite(a, 0x81) returns 0x81.
      IntToBin(Data, out b0, out b1, out b2, out b3, out b4, out b5, out b6, out b7);
      RegBits[(Addr+7)]=b0;
      RegBits[(Addr+6)]=b1;
      RegBits[(Addr+5)]=b2;
      RegBits[(Addr+4)]=b3;
      RegBits[(Addr+3)]=b4;
      RegBits[(Addr+2)]=b5;
      RegBits[(Addr+1)]=b6;
      RegBits[(Addr)]=b7;
    }
    
    #endregion
    
    #region Program
    
    //załadowanie programu do pamięci
    private void LoadHex(string HexFileName){
      
      // RAM is cleared before parsing, so a failed load can leave only part of the program in
      // memory.
      for (int i=0; i<0x8000; i++){
        RamMem[i]=0;
      }
      
      System.IO.FileStream fs=null;
      try{
    		fs=new System.IO.FileStream(HexFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
    		System.IO.StreamReader sr=new System.IO.StreamReader(fs);
    		
      	  //Odczyt pliku
      	  while(!sr.EndOfStream){
      		  string linia=sr.ReadLine();
      		  if (linia.Length>0){
      		    // Lines follow the Intel HEX record layout: characters 3-6 hold the address, data
      		    // starts at index 9 and the last two characters are the checksum.
      		    string Haddr=linia[3]+""+linia[4]+""+linia[5]+""+linia[6];
      		    int Addr=HexToInt(Haddr);
      		    //trwa parsowanie linii danych
      		    for (int i=9; i<linia.Length-2; i++){
      		      if ((i % 2)==0){
      		        string Hdata=""+linia[i-1]+linia[i];
      		        int Data=HexToInt(Hdata);
      		        RamMem[Addr]=Data;
      		        Addr++;
      		      }
      		    }
      		    
      		  }
  	      }
  	      // On success program memory below 0x8000 becomes RAM and the label shows it.
  	      sr.Close();
  	      fs.Close();
  	      PrgRam=true;
  	      LPrgModeWrk.Text="RAM/ROM";
        }catch{
          // On any failure the ROM is used below 0x8000 and the user may clear RAM.
          if (fs!=null) fs.Close();
          PrgRam=false;
          LPrgModeWrk.Text="ROM/ROM";
          if (MessageBox.Show("Wystąpił błąd przy wczytywaniu programu.\nJako pamięć programu od 0000h do 7FFFh ustawiono pamięć ROM.\n\nCzy chcesz wyczyscić pamięć RAM?", "Błąd przy wczytywaniu programu", MessageBoxButtons.YesNo)==DialogResult.Yes){
            for (int i=0; i<0x8000; i++){
              RamMem[i]=0;
            }
          }
        }
    }
    
    //zdarzenie dla przycisku "Wczytaj program"
    private void PrgLoad_Click(object sender, System.EventArgs e)
    {
      // Cancelling the dialog loads nothing and only offers to clear RAM.
      GetParams();
      OpenProgram.Filter = "hex files (*.hex)|*.hex|All files (*.*)|*.*";
      if (OpenProgram.ShowDialog() == DialogResult.OK){
        LoadHex(OpenProgram.FileName);
      }else{
        if (MessageBox.Show("Czy chcesz wyczyscić pamięć RAM?", "Pamięć RAM", MessageBoxButtons.YesNo)==DialogResult.Yes){
          for (int i=0; i<0x8000; i++){
            RamMem[i]=0;
          }
        }
      }
    }
    
    //zdarzenie dla przycisku "do pozycji zerowej"
    private void PrgReset_Click(object sender, System.EventArgs e)
    {
      // Resets CPU state: PC 0, SP 0x07, timers, DPTR and every bit of 0x80-0xFF cleared.
      CommInvoked=false;
      GetParams();
      
      Pulse0=false;
      Pulse1=false;
      PC=0x0000;
      IntPri=0;
      SP=0x07;
      DPH=0x00;
      DPL=0x00;
      TH0=0x00;
      TL0=0x00;
      TH1=0x00;
      TL1=0x00;
      PCON=0x00;
      TMOD=0x00;
      for (int i=0x80; i<0x100; i++){
        RegBits[i]=false;
      }
       
      // These cached flags are copied after the bulk clear, so all of them end up false.
      TF1=RegBits[(int)Registers.TF1];
      TR1=RegBits[(int)Registers.TR1];
      TF0=RegBits[(int)Registers.TF0];
      TR0=RegBits[(int)Registers.TR0];
      IE1=RegBits[(int)Registers.IE1];
      IT1=RegBits[(int)Registers.IT1];
      IE0=RegBits[(int)Registers.IE0];
      IT0=RegBits[(int)Registers.IT0];
      
      
      P0[0]=true;
      P0[1]=true;
      P0[2]=true;
      P0[3]=true;
      P0[4]=true;
      P0[5]=true;
      P0[6]=true;
      P0[7]=true;
      P1[0]=true;
      P1[1]=true;
      P1[2]=true;
      P1[3]=true;
      P1[4]=true;
      P1[5]=true;
      P1[6]=true;
      P1[7]=true;
      P2[0]=true;
      P2[1]=true;
      P2[2]=true;
      P2[3]=true;
      P2[4]=true;
      P2[5]=true;
      P2[6]=true;
      P2[7]=true;
      P3[0]=true;
      P3[1]=true;
      P3[2]=true;
      P3[3]=true;
      // P3.4 follows the IsoI1 checkbox instead of starting high.
      P3[4]=IsoI1.Checked;
      P3[5]=true;
      P3[6]=true;
      P3[7]=true;

      // The port latches are set after the bulk clear, so they end at 1 even inside 0x80-0xFF.
      for (int i=0; i<8; i++){
        RegBits[(int)Registers.P0_0+i]=true;
        RegBits[(int)Registers.P1_0+i]=true;
        RegBits[(int)Registers.P2_0+i]=true;
        RegBits[(int)Registers.P3_0+i]=true;
      }
      
      WatchdogState=true;
      
      IntPri=0;
      I0HRunning=false;
      I1HRunning=false;
      I2HRunning=false;
      I3HRunning=false;
      I4HRunning=false;
      ReadSequenceKeypad();
      // The display is refreshed here only when the machine is stopped.
      if (!Working){
        UpdateDisplay();
      }
      

    }

    #endregion
    
    #region Pomiescimy
    
    
    private string IntToHex4(int Data){
      // Data must be 0-15, since it indexes HexDigits directly.
      return HexDigits[Data].ToString();
    }
    
    public string IntToHex8(int Data){
      // Data must be 0-255: for example 0xA7 gives "A" plus "7", and larger values make HiData
      // exceed 15.
      int HiData=Data>>4;
      int LoData=Data&0xF;
      return IntToHex4(HiData)+IntToHex4(LoData);
    }
    
    private string IntToHex16(int Data){
      // Splits into two bytes, so 0x1234 gives "12" plus "34".
      int HiData=Data>>8;
      int LoData=Data&0xFF;
      return IntToHex8(HiData)+IntToHex8(LoData);
    }
    
    private string IntToBin8 (int Val){
      bool b0, b1, b2, b3, b4, b5, b6, b7;
      // Most significant bit first, so 5 gives "00000101".
      IntToBin(Val, out b0, out b1, out b2, out b3, out b4, out b5, out b6, out b7);
      return BoolToString(b0)+BoolToString(b1)+BoolToString(b2)+BoolToString(b3)+BoolToString(b4)+BoolToString(b5)+BoolToString(b6)+BoolToString(b7);
    }
    
    private string BoolToString(bool L){
      if (L){
        return "1";
      }else{
        return "0";
      }
    }
    
    //Meotda wyświetlająca zawartość rejestrów i list maszyny 8051
    private void RegDisp(){
        RegPC.Text=IntToHex16(PC);
        RegSP.Text=IntToHex8(SP);
        // DPTR is shown as DPH followed by DPL. PSW, IE, IP, TCON and SCON are read as
        // bit-addressable bytes at 0xD0, 0xA8, 0xB8, 0x88 and 0x98, while TMOD and PCON are plain
        // fields.
        RegDPTR.Text=IntToHex8(DPH)+IntToHex8(DPL);
        RegA.Text=IntToHex8(BitRegRead(RegNum.ACC));
        RegB.Text=IntToHex8(BitRegRead(RegNum.B));

        RegP0.Text=IntToBin8(PRead(0));
        RegP1.Text=IntToBin8(PRead(1));
        RegP2.Text=IntToBin8(PRead(2));
        RegP3.Text=IntToBin8(PRead(3));
        
        RegPSW.Text=IntToBin8(BitRegRead(0xD0));
        RegIE.Text=IntToBin8(BitRegRead(0xA8));
        RegIP.Text=IntToBin8(BitRegRead(0xB8));
        RegTCON.Text=IntToBin8(BitRegRead(0x88));
        RegTMOD.Text=IntToBin8(TMOD);
        RegPCON.Text=IntToBin8(PCON);
        RegSCON.Text=IntToBin8(BitRegRead(0x98));
        RegT0H.Text=IntToHex8(TH0);
        RegT0L.Text=IntToHex8(TL0);
        RegT1H.Text=IntToHex8(TH1);
        RegT1L.Text=IntToHex8(TL1);
      }
    
    #endregion
    
    #region GUI
    
    
    //Wyświetlanie pamięci w "MemViewer"
    
    //Pokaż pamięć od pozycji zapisanej w "MemOffset"
    private void MemShowStart_Click(object sender, System.EventArgs e)
    {
      // Limits the start so a 256-byte page ends by 0x7FFF; for example "7FF0" becomes 0x7F00.
      int ToPos=HexToInt(MemOffset.Text);
      if (ToPos>0x7F00){
        ToPos=0x7F00;
      }
      if (ToPos<0){
        ToPos=0;
      }
      MemOffset.Text=IntToHex16(ToPos);
      MemDisp(ToPos);
    }
    
    //pobranie wartości z pola "MemViewer" 
    private int GetMemViewer(int X, int Y){
      // Grid indexes are shifted by one, so cell (0,0) is Rows[1].Cells[1].
      return HexToInt(MemViewer.Rows[X+1].Cells[Y+1].Value.ToString());
    }
    
    //Zapisz zmiany w pamięci
    private void MemChanges_Click(object sender, System.EventArgs e)
    {
      // Each checked option writes the grid. Internal memory always takes addresses 0x00-0xFF
      // whatever the offset, while ROM and RAM use offset M and skip cells at 0x8000 or above.
      int M=HexToInt(MemOffset.Text);
      if (Mem1.Checked){
        for (int i=0x0; i<0x10; i++){
          for (int j=0x0; j<0x10; j++){
            IntWrite(i*0x10+j, GetMemViewer(i, j));
          }
        }
      }
      if (Mem2.Checked){
        for (int i=0; i<0x10; i++){
          for (int j=0; j<0x10; j++){
            if (i*16+j+M<0x8000){
              RomMem[i*0x10+j+M]=GetMemViewer(i, j);
            }
          }
        }
      }
      if (Mem3.Checked){
        for (int i=0; i<0x10; i++){
          for (int j=0; j<0x10; j++){
            if (i*0x10+j+M<0x8000){
              RamMem[i*0x10+j+M]=GetMemViewer(i, j);
            }
          }
        }
      }
      MemDisp(M);
    }
    

    //przejdź do adresu -256
    private void MemShow1_Click(object sender, System.EventArgs e)
    {
      // Steps back one page, stopping at 0.
      int ToPos=HexToInt(MemOffset.Text)-0x100;
      if (ToPos<0){
        ToPos=0;
      }
      MemOffset.Text=IntToHex16(ToPos);
      MemDisp(ToPos);
    }
    
    //przejdź do adresu +256
    private void MemShow2_Click(object sender, System.EventArgs e)
    {
      // Steps forward one page, stopping at 0x7F00; for example 0x7E80 becomes 0x7F00.
      int ToPos=HexToInt(MemOffset.Text)+0x100;
      if (ToPos>0x7F00){
        ToPos=0x7F00;
      }
      MemOffset.Text=IntToHex16(ToPos);
      MemDisp(ToPos);
    }
    #endregion

    #region Maszyna

    //przeniesienie fokusu na kontrolkę klawiatury
    private void ResetFocus(){
      KeyControl.Focus();
    }
    
    //zdarzenie naciśnięcia przycisku "Run to breakpoint"
    private void PrgStart_Click(object sender, System.EventArgs e)
    {
      PrgStart.Enabled=false;
      PrgStep.Enabled=false;
      PrgStop.Enabled=true;
      // Breakpoints are rebuilt from the list as hex addresses on every start.
      PrgTraps.Clear();
      for (int i=0; i<PrgTrapsInput.Items.Count; i++){
        PrgTraps.Add(HexToInt(PrgTrapsInput.Items[i].ToString()));
      }
      GetParams();
      CounterCycles=-1;
      CounterCommands=-1;
      DebugMode=false;
      // When already running, only the buttons and breakpoints change. Working is set before the
      // worker starts, and one display refresh runs immediately.
      if (!Working){
         TimerUpdate.Enabled=true;
         TimerSpeed.Enabled=true;
         
         
         
         T=0;
         DispTimer.Reset();
         DispTimer.Start();
         ResetFocus();
         Working=true;
         DoEventsWork=DoEventsPeriod;
         TimerUpdate_Tick(null, new EventArgs());
         
         // Without MultiThread, ProgramWork runs on this thread, and this handler returns only
         // when it does.
         if (MultiThread){
          thread = new Thread(new ThreadStart(ProgramWork));                    
          thread.Priority = ThreadPriority.Normal;
          thread.Start();
         }else{
           ProgramWork();
         }
      }
    }
    
    //zdarzenie dla przycisku "Suspend maszyny"
    private void PrgStop_Click(object sender, System.EventArgs e)
    {
      GetParams();
      // Both flags are cleared before waiting, so the worker sees the stop request.
      DoEventsWork=0;
      Working=false;
      // There may be no thread at all, for example in single-thread mode, so errors here are
      // ignored. The worker ends its batch after the current instruction; its last steps are
      // invoked on this thread, so messages are pumped while it finishes.
      try{
        while (thread.IsAlive){
          Application.DoEvents();
        }
      }catch{
      }
      // PrgAfterWorking runs once the worker has ended, and any exception from it is ignored.
      try{
        PrgAfterWorking();
      }catch{
      }
      
    }
    
    //zdarzenie dla przycisku "Step"
    private void PrgStep_Click(object sender, System.EventArgs e)
    {
      // Both counters get the same value, and DebugCycles decides whether it counts cycles or
      // instructions. A count that is not a whole number steps nothing and changes no state.
      try{
        CounterCycles=Convert.ToInt32(StepCommands.Text);
        CounterCommands=Convert.ToInt32(StepCommands.Text);
      }catch{
        return;
      }
      PrgStart.Enabled=false;
      PrgStep.Enabled=false;
      PrgStop.Enabled=true;
      PrgTraps.Clear();
      for (int i=0; i<PrgTrapsInput.Items.Count; i++){
        PrgTraps.Add(HexToInt(PrgTrapsInput.Items[i].ToString()));
      }
      GetParams();
      // ProgramWork runs on this thread between two display refreshes, so the view shows the state
      // before and after the step.
      Working=true;
      DebugMode=true;
      DebugCycles=StepCycles.Checked;
      EventArgs E2=new EventArgs();
      TimerUpdate_Tick(null, E2);
      ProgramWork();
      TimerUpdate_Tick(null, E2);
    }
    
    #endregion
    
    #endregion
  }
}
