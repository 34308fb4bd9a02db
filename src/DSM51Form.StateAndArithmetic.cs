/*
 * Holds the emulator state of an 8051-style trainer board and the helpers that change it: memory
 * arrays, SFR bits in RegBits, port pin arrays, display bitmaps and serial-line state. The
 * constructors take the autostart file from the command line and set the button images.
 * UpdateBuffer samples one selected line into DataBuffer.BitsO and replays DataBuffer.BitsI onto
 * that line. UpdateIntCon latches interrupt sources and drives P3.3 from them. The instruction
 * helpers call DoOneCycle0, then update PC, SP, ACC or flag bits in RegBits, then call DoOneCycle;
 * the byte helpers split and join 8-bit values through eight bools.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;


namespace DSM_51
{
public partial class DSM51Form : Form
{              
    Stopwatch WorkTimer = new Stopwatch();
    Stopwatch DispTimer = new Stopwatch();
    private string AutostartFile = "";        //Nazwa pliku ktory ma byc automatycznie zaladowany po uruchomieniu programu
    
    //Pamiec operacyjna programu - RAM - 32 kB
    private int[] RamMem  = new int[32768];  

    //Pamiec danych stalych - CON - 256B
    private int[] ConMem  = new int[256]; 
    
    //Pamiec rozkazow - ROM - 32kB
    private int[] RomMem  = new int[32768];

    /// <summary>
    /// A digit's index in this string equals its value, for example 'A' sits at index 10.
    /// </summary>
    private string HexDigits = "0123456789ABCDEF";
    
    private bool NotClosed = true;
    
    //Stan bitow SFR
    private bool[] RegBits = new bool[256];
    
    /// <summary>
    /// Only Args[0] is used, and any further arguments are ignored. Args must not be null, because
    /// Length is read directly.
    /// </summary>
    public DSM51Form(string[] Args)        //Konstruktor
    {
        if (Args.Length > 0)
        {
            AutostartFile = Args[0];
        }
        else
        {
            AutostartFile = "";
        }
        // InitializeComponent has to run first so that the S0–S5 controls exist before their
        // images are assigned below.
        InitializeComponent();
        // The starting size of the form is recorded here; the constructor that takes a parent form
        // does not record it.
        oHeight = this.Height;
        oWidth  = this.Width;
        S0.Image = DSM_51.Properties.Resources.BTL; 
        S1.Image = DSM_51.Properties.Resources.BTD; 
        S2.Image = DSM_51.Properties.Resources.BTU; 
        S3.Image = DSM_51.Properties.Resources.BTR; 
        S4.Image = DSM_51.Properties.Resources.BTESC; 
        S5.Image = DSM_51.Properties.Resources.BTENT; 
    }

    /// <summary>
    /// Same setup as the first constructor, but it also marks the form as having a parent and keeps
    /// a reference to that form in drugiDSM.
    /// </summary>
    public DSM51Form(string[] Args, DSM51Form parent)        //Konstruktor
    {
        if (Args.Length > 0)
        {
            AutostartFile = Args[0];
        }
        else
        {
            AutostartFile = "";
        }
        InitializeComponent();
        S0.Image = DSM_51.Properties.Resources.BTL; 
        S1.Image = DSM_51.Properties.Resources.BTD; 
        S2.Image = DSM_51.Properties.Resources.BTU; 
        S3.Image = DSM_51.Properties.Resources.BTR; 
        S4.Image = DSM_51.Properties.Resources.BTESC; 
        S5.Image = DSM_51.Properties.Resources.BTENT; 
        this.hasParent = true;
        this.drugiDSM = parent; 
    }
    
    /// <summary>
    /// Fills the 17-entry diode array and the 7-entry buzzer array with resource frames, matching
    /// their declared sizes. It also creates six blank digit canvases and assigns the segment
    /// images. Until this runs, those array entries are null, so it must be called before any
    /// drawing reads them.
    /// </summary>
    private void PrepareBitmaps()
    {
        TestDiodeBitmap[0]  = DSM_51.Properties.Resources.DIODE00;
        TestDiodeBitmap[1]  = DSM_51.Properties.Resources.DIODE01;
        TestDiodeBitmap[2]  = DSM_51.Properties.Resources.DIODE02;
        TestDiodeBitmap[3]  = DSM_51.Properties.Resources.DIODE03;
        TestDiodeBitmap[4]  = DSM_51.Properties.Resources.DIODE04;
        TestDiodeBitmap[5]  = DSM_51.Properties.Resources.DIODE05;
        TestDiodeBitmap[6]  = DSM_51.Properties.Resources.DIODE06;
        TestDiodeBitmap[7]  = DSM_51.Properties.Resources.DIODE07;
        TestDiodeBitmap[8]  = DSM_51.Properties.Resources.DIODE08;
        TestDiodeBitmap[9]  = DSM_51.Properties.Resources.DIODE09;
        TestDiodeBitmap[10] = DSM_51.Properties.Resources.DIODE10;
        TestDiodeBitmap[11] = DSM_51.Properties.Resources.DIODE11;
        TestDiodeBitmap[12] = DSM_51.Properties.Resources.DIODE12;
        TestDiodeBitmap[13] = DSM_51.Properties.Resources.DIODE13;
        TestDiodeBitmap[14] = DSM_51.Properties.Resources.DIODE14;
        TestDiodeBitmap[15] = DSM_51.Properties.Resources.DIODE15;
        TestDiodeBitmap[16] = DSM_51.Properties.Resources.DIODE16;   
    
        TestBuzzBitmap[0] = DSM_51.Properties.Resources.BUZZ00;
        TestBuzzBitmap[1] = DSM_51.Properties.Resources.BUZZ01;
        TestBuzzBitmap[2] = DSM_51.Properties.Resources.BUZZ02;
        TestBuzzBitmap[3] = DSM_51.Properties.Resources.BUZZ03;
        TestBuzzBitmap[4] = DSM_51.Properties.Resources.BUZZ04;
        TestBuzzBitmap[5] = DSM_51.Properties.Resources.BUZZ05;
        TestBuzzBitmap[6] = DSM_51.Properties.Resources.BUZZ06;
    
    
        // Each LED digit canvas is an empty 32 by 40 pixel bitmap.
        LED0Bitmap = new Bitmap(32,40);
        LED1Bitmap = new Bitmap(32,40);
        LED2Bitmap = new Bitmap(32,40);
        LED3Bitmap = new Bitmap(32,40);
        LED4Bitmap = new Bitmap(32,40);
        LED5Bitmap = new Bitmap(32,40);
        
        LEDS0Bitmap = DSM_51.Properties.Resources.LEDS0;
        LEDS1Bitmap = DSM_51.Properties.Resources.LEDS1;
        LEDS2Bitmap = DSM_51.Properties.Resources.LEDS2;
        
        LEDF0Bitmap = DSM_51.Properties.Resources.LEDS0;//Nie uzywany
        LEDF1Bitmap = DSM_51.Properties.Resources.LEDS0;//Nie uzywany
        LEDF2Bitmap = DSM_51.Properties.Resources.LEDS0;//Nie uzywany
        LEDF3Bitmap = DSM_51.Properties.Resources.LEDS0;//Nie uzywany
        LEDF4Bitmap = DSM_51.Properties.Resources.LEDS0;//Nie uzywany
        LEDF5Bitmap = DSM_51.Properties.Resources.LEDS0;//Nie uzywany
    }
    
    /// <summary>
    /// Ends an outgoing frame the same way UpdateBuffer does when its bit count runs out.
    /// BuffWriteOut runs through DataBuffer.Invoke, so it executes on the thread that owns that
    /// control. Any exception from the call is swallowed, and the flags below are reset whether or
    /// not the call succeeded.
    /// </summary>
    public void wyslanoOk()
    {
        try
        {
            DataBuffer.Invoke(
                (MethodInvoker)delegate
                {
                    DataBuffer.BuffWriteOut();
                    return;
                }
            );
        }

        catch
        {
        }
        BuffWorkingO = false;
        DispIdle = true;
    }

    /// <summary>
    /// Nothing happens unless one of BuffCom1–3 is set. Each call is one tick of the serial clock,
    /// and BuffPeriod ticks make one bit. The output half samples the selected line into
    /// DataBuffer.BitsO. The input half holds each queued bit of DataBuffer.BitsI on BuffComI for a
    /// full period and then writes it to the selected target.
    /// </summary>
    private void UpdateBuffer()
    {
        if(BuffCom1||BuffCom2||BuffCom3)
        {
            // If more than one source flag is set, the later checks overwrite BuffComO, so
            // BuffCom3 wins over BuffCom2 and BuffCom2 wins over BuffCom1.
            if(BuffCom1)
            {
                BuffComO = ComOBit; 
            }
            
            if(BuffCom2)
            {
                BuffComO = RegBits[(int)Registers.P1_0];
            }
            
            if(BuffCom3)
            {
                BuffComO = RegBits[(int)Registers.P1_2];
            }
                
            // A frame starts only while no output frame is running and the line is low. Further
            // low levels during a frame do not restart it.
            if ( (!BuffWorkingO) && (BuffComO == false) )
            {
                DataBuffer.BitsO.Clear();
                BuffWorkingO = true;
                // Starting at half a period puts the first sample in the middle of the first bit.
                // With BuffPeriod 96, the counter starts at 48 and reaches 96 after 48 more
                // increments. After that it resets to 0 and takes a sample every 96 calls.
                BuffCounterO = (BuffPeriod >> 1);
                // A frame is 10 samples long, or 11 when a parity mode other than 0 is selected.
                if(DataBuffer.BuffParityMode == 0)
                {
                    BuffBitsCounter = 10;
                }
                else
                {
                    BuffBitsCounter = 11;
                }
            }
            
            // While input is active, the first queued bit is shown on the line. It is removed on
            // the call where BuffCounterI equals BuffPeriod. After the reset to 0 and the
            // increment below, the next bit is shown for counter values 1 through 96, which is 96
            // calls.
            if (BuffWorkingI == true)
            {
                if (DataBuffer.BitsI.Count > 0)
                {
                    BuffComI = DataBuffer.BitsI[0];
                    if (BuffCounterI == BuffPeriod)
                    {
                        DataBuffer.BitsI.RemoveAt(0);
                        BuffCounterI = 0;
                        // When the last queued bit has been shown, input stops and SendEnd is
                        // called on DataBuffer's thread. Exceptions from that call are ignored.
                        if (DataBuffer.BitsI.Count == 0)
                        {
                            BuffWorkingI = false;
                            try
                            {
                                DataBuffer.Invoke(
                                    (MethodInvoker)delegate
                                    {
                                        DataBuffer.SendEnd();
                                        return;
                                    }
                                );
                            }

                            catch
                            {
                            }
                        }
                    }
                }
                // The counter also advances on calls where the queue is already empty.
                BuffCounterI++;
            }
            else
            {
                // With no input queued, the line idles high.
                BuffComI = true;
            }
        
            if (BuffWorkingO == true)
            {
                if (BuffCounterO == BuffPeriod)
                {
                    // Each mid-bit sample is appended to BitsO. When BuffBitsCounter reaches 0,
                    // the collected frame is handed to BuffWriteOut and the next low level can
                    // start a new frame.
                    DataBuffer.BitsO.Add(BuffComO);
                    BuffBitsCounter--;
                    BuffCounterO = 0;
                    if (BuffBitsCounter == 0)
                    {
                        try
                        {
                            DataBuffer.Invoke(
                                (MethodInvoker)delegate
                                {
                                    DataBuffer.BuffWriteOut();
                                    return;
                                }
                            );
                        }

                        catch
                        {
                        }
                        BuffWorkingO = false;
                        DispIdle = true;
                    }
                }
                BuffCounterO++;
            }
            
            // The received line level goes to the same place its output was read from: the serial
            // input bit, pin P3.2, or pin P3.4 together with the isolated-input flags.
            if(BuffCom1)
            {
                ComIBit = BuffComI;
            }
            
            if(BuffCom2)
            {
                PWrite(3, 2, BuffComI); 
            }
            
            if(BuffCom3)
            {
                // The pin is written only when it differs from the line (a reset may have changed
                // it), while both isolated-input working flags track the line every call.
                if(P3[4] != BuffComI)
                {
                    PWrite(3, 4, BuffComI);
                }
                Iso1IWork = BuffComI;
                Iso2IWork = BuffComI;
            }
        }
    }
    
    /// <summary>
    /// Copies P3.2 into INT0, then sets latch flags for pending sources. This method only ever sets
    /// IntCon0–3 and never clears them, so they stay set until other code clears them. P3.3 is
    /// driven low while any latch is set and high otherwise.
    /// </summary>
    private void UpdateIntCon()
    {
        INT0 = P3[2];
        if(ADWaitForRead == true)
        {
            IntCon0 = true;
        }
        
        // Iso2IWork follows the serial line when BuffCom3 is active, so a low level on that line
        // latches IntCon1.
        if(Iso2IWork == false)
        {
            IntCon1 = true;
        }
        
        // The C-port bits are only sampled while P1.1 is low. Bit 0 latches IntCon3 and
        // bit 3 latches IntCon2.
        if(RegBits[(int)Registers.P1_1] == false)
        {
            bool B7, B6, B5, B4, B3, B2, B1, B0;
            IntToBin(ParC, out B7, out B6, out B5, out B4, out B3, out B2, out B1, out B0);
            if(B0 == true)
            {
                IntCon3 = true;
            }
            if(B3 == true)
            {
                IntCon2 = true;
            }
        }
        
        if(IntCon0||IntCon1||IntCon2||IntCon3)            //Interrupt 
        {
            PWrite(3, 3, false);        //~0->P3.3 (INT1 I/O) Powoduje wylaczenie przerwan - do ich obslugi
        }
        else
        {
            PWrite(3, 3, true);        //~1->P3.3 (INT1 I/O)
        }            
    }

    bool MultiThread = true;

    // Komunikacja szeregowa
    bool[] SBUFFIN = new bool[8];
    bool[] SBUFFOUT = new bool[8];

    /// <summary>
    /// Reads the settings from the form's text boxes. Convert.ToInt32 throws on text that is not a
    /// whole number. A WinForms timer also rejects an Interval below 1. Both DoEvents values are
    /// taken from the same LoopBlock text.
    /// </summary>
    void GetParams()
    {
        DispIterate = DispAfterIterate.Checked;
        
        DoEventsPeriod = Convert.ToInt32(LoopBlock.Text);
                    
        DoEventsWork   = Convert.ToInt32(LoopBlock.Text);
    
        LEDDuration   = Convert.ToInt32(LedDurInp.Text);

        TimerUpdate.Interval = Convert.ToInt32(TimerUpdateSet.Text); 
    }
    
    private bool INT0 = true;
    private bool INT1 = true;

    private List<int> PrgTraps = new List<int>();

    int CounterCommands = -1;
    int CounterCycles = -1;

    private int DoEventsPeriod = 10000;
    private int DoEventsWork   = 10000;
    
    private bool DispIdle = true;

    /// <summary>
    /// Port pin states are indexed by bit number, so P3[2] is pin P3.2, which UpdateIntCon copies
    /// into INT0.
    /// </summary>
    private bool[] P0 = new bool[8];
    private bool[] P1 = new bool[8];
    private bool[] P2 = new bool[8];
    private bool[] P3 = new bool[8];

    private bool KeyM0 = true;
    private bool KeyM1 = true;
    private bool KeyM2 = true;
    private bool KeyM3 = true;
    private bool KeyM4 = true;
    private bool KeyM5 = true;
    private bool KeyM6 = true;
    private bool KeyM7 = true;
    private bool KeyM8 = true;
    private bool KeyM9 = true;
    private bool KeyMA = true;
    private bool KeyMB = true;
    private bool KeyMC = true;
    private bool KeyMD = true;
    private bool KeyME = true;
    private bool KeyMF = true;

    private Bitmap[] TestDiodeBitmap = new Bitmap[17];
    private Bitmap[] TestBuzzBitmap = new Bitmap[7];
    private Bitmap[] LEDDisp = new Bitmap[256];
    private Bitmap[,] LCDDisp = new Bitmap[4, 256];
    private Bitmap[] LCDDispOut = new Bitmap[32];

    private int[,] LEDOut = new int[8, 8];
    private int LEDDuration = 1000;

    /// <summary>
    /// 255 means all eight bits are set.
    /// </summary>
    private int Keyb0 = 255;
    private int Keyb1 = 255;

    private bool LcdDispAllowed = true;
    private Point Pt0 = new Point(0, 0);
    private int[] LCDTextMem = new int[256];
    private int[] LCDUserCharMem = new int[256];
    private int[] LCDUserCharMemDefault = new int[256];
    private bool LCDIncrementDecrement = true;
    private bool LCDIsDataMode = true;
    private Color LcdWhite = Color.FromArgb(255, 255, 255);
    private Color LcdGrey = Color.FromArgb(128, 128, 128);
    private Color LcdBlack = Color.FromArgb(0, 0, 0);

    private int ADduration = 140;
    private int[] ADvalBuf = new int[256];

    private int Watchdogduration = 230400;
    private bool WatchdogState = true;

    private bool ComOBit = true;
    private bool ComIBit = true;
    private int ComClockMax = 32;

    /// <summary>
    /// Exchanges bit lists with UpdateBuffer: it receives sampled bits through BitsO and supplies
    /// bits to replay through BitsI.
    /// </summary>
    private SerialBuffer DataBuffer = new SerialBuffer();
    /// <summary>
    /// The number of UpdateBuffer calls that make up one serial bit; half of it sets the offset of
    /// the first sample.
    /// </summary>
    public int BuffPeriod = 96;
    /// <summary>
    /// Both serial line levels start high, which is the idle state that UpdateBuffer also restores
    /// when no input is queued.
    /// </summary>
    private bool BuffComI = true;
    private bool BuffComO = true;

    /// <summary>
    /// Subtracts the weights 128, 64 and so on down to 1, from the highest bit to the lowest. For
    /// example, 165 gives B7, B5, B2 and B0 true, which is 10100101. The result is exact only for
    /// 0–255: negative inputs leave every bit false, and larger values do not wrap, so 300 sets all
    /// eight bits.
    /// </summary>
    private void IntToBin(int N0, out bool B7, out bool B6, out bool B5, out bool B4, out bool B3, out bool B2, out bool B1, out bool B0)    //Konwersja dziesietnego na 8 bitow
    {
        int N1 = N0;
        if(N1>=128)
        {                
            B7 = true;
            N1 -= 128;
        }
        else
        {
            B7 = false;
        }
        if(N1>=64)
        {                
            B6 = true;
            N1 -= 64;
        }
        else
        {
            B6 = false;
        }
        if(N1>=32)
        {                
            B5 = true;
            N1 -= 32;
        }
        else
        {
            B5 = false;
        }
        if(N1>=16)
        {                
            B4 = true;
            N1 -= 16;
        }
        else
        {
            B4 = false;
        }
        if(N1>=8)
        {                
            B3 = true;
            N1 -= 8;
        }
        else
        {
            B3 = false;
        }
        if(N1>=4)
        {                
            B2 = true;
            N1 -= 4;
        }
        else
        {
            B2 = false;
        }
        if(N1>=2)
        {                
            B1 = true;
            N1 -= 2;
        }
        else
        {
            B1 = false;
        }
        if(N1>=1)
        {                
            B0 = true;
            N1 -= 1;
        }
        else
        {
            B0 = false;
        }
    }
    
    /// <summary>
    /// Adds the weight of each true bit, giving 0–255. For example, B7, B5, B2 and B0 true give
    /// 128+32+4+1 = 165.
    /// </summary>
    public int BinToInt(bool B7, bool B6, bool B5, bool B4, bool B3, bool B2, bool B1, bool B0)
    {
        int N0;
        if(B7)
        {
            N0 = 128;
        }
        else
        {
            N0 = 0;
        }
        
        int N1;
        if(B6)
        {
            N1 = 64;
        }
        else
        {
            N1 = 0;
        }
        
        int N2;
        if(B5)
        {
            N2 = 32;
        }
        else
        {
            N2 = 0;
        }

        int N3;
        if(B4)
        {
            N3 = 16;
        }
        else
        {
            N3 = 0;
        }        

        int N4;
        if(B3)
        {
            N4 = 8;
        }
        else
        {
            N4 = 0;
        }        
        
        int N5;
        if(B2)
        {
            N5 = 4;
        }
        else
        {
            N5 = 0;
        }
        
        int N6;
        if(B1)
        {
            N6 = 2;
        }
        else
        {
            N6 = 0;
        }
        
        int N7;
        if(B0)
        {
            N7 = 1;
        }
        else
        {
            N7 = 0;
        }

        return N0 + N1 + N2 + N3 + N4 + N5 + N6 + N7;
    }
    
    /// <summary>
    /// Pads the string on the left with '0' up to eight characters and then reads only the first
    /// eight. Any character other than '1' counts as 0, so "101" becomes "00000101", which is 5. A
    /// string longer than eight characters has its trailing characters ignored.
    /// </summary>
    private int BinToInt(string Bin0)
    {
        int N0 = 0;
        int N1 = 0;
        int N2 = 0;
        int N3 = 0;
        int N4 = 0;
        int N5 = 0;
        int N6 = 0;
        int N7 = 0;
        
        string Bin1 = Bin0;
        while(Bin1.Length<8)
        {
            Bin1 = "0" + Bin1;
        }
        if(Bin1[0] == '1')
        {
            N0 = 128;
        }
        if(Bin1[1] == '1')
        {
            N1 = 64;
        }
        if(Bin1[2] == '1')
        {
            N2 = 32;
        }
        if(Bin1[3] == '1')
        {
            N3 = 16;
        }
        if(Bin1[4] == '1')
        {
            N4 = 8;
        }
        if(Bin1[5] == '1')
        {
            N5 = 4;
        }
        if(Bin1[6] == '1')
        {
            N6 = 2;
        }
        if(Bin1[7] == '1')
        {
            N7 = 1;
        }
        return N0 + N1 + N2 + N3 + N4 + N5 + N6 + N7;
    }
    
    /// <summary>
    /// Reverses the string so that index i of Hex1 holds the digit with weight 16 to the power i.
    /// For example, "1F" becomes "F1", giving 1*16 + 15 = 31. Only the four lowest positions are
    /// weighted, so digits beyond the fourth add nothing. Characters outside 0-9, A-F and a-f count
    /// as 0.
    /// </summary>
    private  int HexToInt(string Hex0)//Liczby krocej niz 2 znaki tj. <16 (0-F) sa trzymane jako 1 znak, wiec np.F==0F.
    {
        int L0 = Hex0.Length;//Dlugosc lancucha

        string Hex1 = "";//Dekonkatenacja
        
        for(int i=0; i<L0; i++)
        {
            Hex1 = Hex0[i] + Hex1;
        }
        
        int N0 = 0;
        for(int i=L0-1; i>=0;i--)
        {
            int N1 = 0;
            if(Hex1[i] == '0')
            {
                N1 = 0;
            }
            if(Hex1[i] == '1')
            {
                N1 = 1;
            }
            if(Hex1[i] == '2')
            {
                N1 = 2;
            }
            if(Hex1[i] == '3')
            {
                N1 = 3;
            }
            if(Hex1[i] == '4')
            {
                N1 = 4;
            }
            if(Hex1[i] == '5')
            {
                N1 = 5;
            }
            if(Hex1[i] == '6')
            {
                N1 = 6;
            }
            if(Hex1[i] == '7')
            {
                N1 = 7;
            }
            if(Hex1[i] == '8')
            {
                N1 = 8;
            }
            if(Hex1[i] == '9')
            {
                N1 = 9;
            }
            if(Hex1[i] == 'A')
            {
                N1 = 10;
            }
            if(Hex1[i] == 'B')
            {
                N1 = 11;
            }
            if(Hex1[i] == 'C')
            {
                N1 = 12;
            }
            if(Hex1[i] == 'D')
            {
                N1 = 13;
            }
            if(Hex1[i] == 'E')
            {
                N1 = 14;
            }
            if(Hex1[i] == 'F')
            {
                N1 = 15;
            }
            
            if(Hex1[i] == 'a')
            {
                N1 = 10;
            }
            if(Hex1[i] == 'b')
            {
                N1 = 11;
            }
            if(Hex1[i] == 'c')
            {
                N1 = 12;
            }
            if(Hex1[i] == 'd')
            {
                N1 = 13;
            }
            if(Hex1[i] == 'e')
            {
                N1 = 14;
            }
            if(Hex1[i] == 'f')
            {
                N1 = 15;
            }
            
            if(i == 0)
            {
                N0 = N0 + N1;
            }
            if(i == 1)
            {
                N0 = N0 + N1 * 16;
            }
            if(i == 2)
            {
                N0 = N0 + N1 * 256;
            }
            if(i == 3)
            {
                N0 = N0 + N1 * 4096;
            }
        }
        return N0;
    }

    /// <summary>
    /// Keeps the top five bits of PC (mask 0xF800) and adds Addr + Offset as the low eleven bits.
    /// For example, PC 0x1234 with Addr 0x100 and Offset 0x23 gives 0x1000 + 0x123 = 0x1123. Addr +
    /// Offset has to stay below 0x800, or it carries into the kept bits.
    /// </summary>
    private void DoAJMP(int Addr, int Offset)//Absoulute Jump
    {
        DoOneCycle0();
        DoOneCycle0();
        PC = (PC & 0xF800) + Addr + Offset;
        DoOneCycle();
        DoOneCycle();
    }

    /// <summary>
    /// Pushes PC low byte first, then high byte, and SP is incremented before each write. With SP
    /// 7, the low byte goes to address 8, the high byte to address 9, and SP ends at 9. PC is then
    /// replaced in the same way as in DoAJMP.
    /// </summary>
    private void DoACALL(int Addr, int Offset)//Absoulute Call
    {
        DoOneCycle0();
        DoOneCycle0();
        IncSP();
        IntWrite(SP, PC & 0xFF);
        IncSP();
        IntWrite(SP, PC >> 8);
        PC = (PC & 0xF800) + Addr + Offset;
        DoOneCycle();
        DoOneCycle();
    }
    
    /// <summary>
    /// The jump uses Addr as a signed 8-bit offset from the current PC. C is set when Data1 is less
    /// than Data2, whether or not the jump is taken. For example, Data1 3, Data2 5 and Addr 0xFE
    /// move PC back by 2 and set C.
    /// </summary>
    private void DoCJNE(int Data1, int Data2, int Addr)
    {
        DoOneCycle0();
        DoOneCycle0();
        if (Data1 != Data2)
        {
            PC = PC + CalcRel(Addr);//Offset
        }
        if(Data1 < Data2)
        {
            RegBits[RegBitBase.C] = true;
        }
        else
        {
            RegBits[RegBitBase.C] = false;
        }
        DoOneCycle();
        DoOneCycle();
    }

    /// <summary>
    /// The register count wraps from 0 to 255, so a register holding 0 becomes 255 and the jump is
    /// taken. A register holding 1 becomes 0 and execution falls through.
    /// </summary>
    private void DoDJNZ(int R, int Addr)//Decrement and Jump if Not Zero
    {
        DoOneCycle0();
        DoOneCycle0();
        int Cnt = RRead(R);
        Cnt--;
        if (Cnt == -1)
        {
            Cnt = 255;
        }
        RWrite(R, Cnt);
        if (Cnt != 0)
        {
            PC = PC + CalcRel(Addr);
        }
        DoOneCycle();
        DoOneCycle();
    }
    
    /// <summary>
    /// AC is set on a carry out of the low nibble, and C on a sum above 255. OV is set when exactly
    /// one of two carries happens: the carry out of bit 7, or the carry into it, which TempResult
    /// reaching 128 shows. For example, 0x7F + 0x01 gives 0x80 with AC and OV set and C clear. Arg
    /// is expected to be in 0–255.
    /// </summary>
    private void DoADD(int Arg)
    {
        DoOneCycle0();
        int Dest = IntRead(RegNum.ACC);
        int DestResult = Dest + Arg;//Wynik tymczasowy
        
        //Zliczanie przeniesienia pomocniczego
        int Dest0 = Dest % 16;
        int Arg0 = Arg % 16;

        //Zliczanie przeniesienia
        int Dest1 = Dest % 128;
        int Arg1 = Arg % 128;
        int TempResult = Dest1 + Arg1;
        
        //Zliczanie przeniesienia pomocniczego                
        if (Dest0 + Arg0 > 15)
        {
            RegBits[RegBitBase.AC] = true;
        }
        else
        {
            RegBits[RegBitBase.AC] = false;
        }
        //Zliczanie przeniesienia
        if (DestResult > 255)
        {
            RegBits[RegBitBase.C] = true;
            if (TempResult < 128)
            {
                RegBits[RegBitBase.OV] = true;
            }
            else
            {
                RegBits[RegBitBase.OV] = false;
            }
            // Only the low byte is kept in ACC; 0x80 + 0x80 gives 0 with C and OV set.
            DestResult = DestResult - 256;
        }
        else
        {
            RegBits[RegBitBase.C] = false;
            if (TempResult < 128)
            {
                RegBits[RegBitBase.OV] = false;
            }
            else
            {
                RegBits[RegBitBase.OV] = true;
            }
        }
        IntWrite(RegNum.ACC, DestResult);
        DoOneCycle();
    }
    
    /// <summary>
    /// Works like DoADD, but adds the incoming carry to the result, the nibble check and the 7-bit
    /// check. For example, ACC 0xFF, Arg 0 and C 1 give 0, with C and AC set and OV clear because
    /// TempResult is exactly 128.
    /// </summary>
    private void DoADDC(int Arg)
    {
        DoOneCycle0();
        int Cf = 0;
        if(RegBits[RegBitBase.C] == true)
        {
            Cf = 1;
        }
        int Dest = IntRead(RegNum.ACC);
        int DestResult = Dest + Arg + Cf;//Wynik tymczasowy
        
        //Zliczanie przeniesienia pomocniczego
        int Dest0 = Dest % 16;
        int Arg0 = Arg % 16;

        //Zliczanie przeniesienia
        int Dest1 = Dest % 128;
        int Arg1 = Arg % 128;
        int TempResult = Dest1 + Arg1 + Cf;
        
        //Zliczanie przeniesienia pomocniczego                
        if (Dest0 + Arg0 + Cf > 15)
        {
            RegBits[RegBitBase.AC] = true;
        }
        else
        {
            RegBits[RegBitBase.AC] = false;
        }
        //Zliczanie przeniesienia
        if (DestResult > 255)
        {
            RegBits[RegBitBase.C] = true;
            if (TempResult < 128)
            {
                RegBits[RegBitBase.OV] = true;
            }
            else
            {
                RegBits[RegBitBase.OV] = false;
            }
            DestResult = DestResult - 256;
        }
        else
        {
            RegBits[RegBitBase.C] = false;
            if (TempResult < 128)
            {
                RegBits[RegBitBase.OV] = false;
            }
            else
            {
                RegBits[RegBitBase.OV] = true;
            }
        }
        IntWrite(RegNum.ACC, DestResult);
        DoOneCycle();
    }
    
    /// <summary>
    /// C is set when a borrow is needed, that is, when ACC is less than Arg plus the carry. OV is
    /// set when the borrow out of bit 7 differs from the borrow into it. AC is set when the low
    /// nibble of Arg plus the carry exceeds the low nibble of ACC.
    /// </summary>
    private void DoSUBB(int Arg)
    {
        DoOneCycle0();
        int Cf = 0;
        if(RegBits[RegBitBase.C] == true)
        {
            Cf = 1;
        }
        int Dest = IntRead(RegNum.ACC);
        // The result subtracts Arg + Cf; the flags compare the low bits of Arg, plus the borrow.
        int DestResult = Dest - (Arg + Cf);//Wynik tymczasowy
        
        //Zliczanie przeniesienia pomocniczego
        int Dest0 = Dest % 16;
        int Arg0 = Arg % 16 + Cf;

        //Zliczanie przeniesienia
        int Dest1 = Dest % 128;
        int Arg1 = Arg % 128 + Cf;

        //Zliczanie przeniesienia
        if (DestResult < 0)
        {
            RegBits[RegBitBase.C] = true;
            if (Arg1 > Dest1)
            {
                RegBits[RegBitBase.OV] = false;
            }
            else
            {
                RegBits[RegBitBase.OV] = true;
            }
            // Adding 256 brings a negative difference back into 0–255. For example, 0x00 - 0x01
            // gives 0xFF with C set.
            DestResult = DestResult + 256;
        }
        else
        {
            RegBits[RegBitBase.C] = false;
            if (Arg1 > Dest1)
            {
                RegBits[RegBitBase.OV] = true;
            }
            else
            {
                RegBits[RegBitBase.OV] = false;
            }
        }
        
        //Zliczanie przeniesienia pomocniczego                
        if (Arg0 > Dest0)
        {
            RegBits[RegBitBase.AC] = true;
        }
        else
        {
            RegBits[RegBitBase.AC] = false;
        }
        IntWrite(RegNum.ACC, DestResult);
        DoOneCycle();
    }
    
    /// <summary>
    /// The stack pointer wraps within 8 bits, so 0 steps down to 255.
    /// </summary>
    private void DecSP()
    {
        if (SP > 0)
        {
            SP--;
        }
        else
        {
            SP = 255;
        }
    }
    
    /// <summary>
    /// The stack pointer wraps within 8 bits, so 255 steps up to 0.
    /// </summary>
    private void IncSP()
    {
        if (SP < 0xFF)
        {
            SP++;
        }
        else
        {
            SP = 0;
        }
    }
    
    /// <summary>
    /// Reads an 8-bit value as two's complement: 0x7F stays 127, 0x80 becomes -128 and 0xFE becomes
    /// -2.
    /// </summary>
    private int CalcRel(int Data)
    {
        int N0 = Data;
        if (Data > 127)
        {
            N0 = N0 - 256;
        }
        return N0;    
    }

    /// <summary>
    /// A result bit is set only when both input bits are set. For example, 0xF0 and 0x3C give 0x30.
    /// Inputs follow the 0–255 range rule of IntToBin.
    /// </summary>
    private int CalcAND(int Arg1, int Arg2)
    {
        bool A7, A6, A5, A4, A3, A2, A1, A0;
        IntToBin(Arg1, out A7, out A6, out A5, out A4, out A3, out A2, out A1, out A0);

        bool B7, B6, B5, B4, B3, B2, B1, B0;
        IntToBin(Arg2, out B7, out B6, out B5, out B4, out B3, out B2, out B1, out B0);
        
        bool C7;
        if (A7 == false)
        {
            C7 = false;
        }
        else
        {
            C7 = B7;
        }
        
        bool C6;
        if (A6 == false)
        {
            C6 = false;
        }
        else
        {
            C6 = B6; 
        }
        
        bool C5;
        if (A5 == false)
        {
            C5 = false;
        }
        else
        {
            C5 = B5;
        }
        
        bool C4;
        if (A4 == false)
        {
            C4 = false;
        }
        else
        {
            C4 = B4;
        }
        
        bool C3;
        if (A3 == false)
        {
            C3 = false;
        }
        else
        {
            C3 = B3;
        }
        
        bool C2;
        if (A2 == false)
        {
            C2 = false;
        }
        else
        {
            C2 = B2;
        }
        
        bool C1;
        if (A1 == false)
        {
            C1 = false;
        }
        else
        {
            C1 = B1;
        }
        
        bool C0;
        if (A0 == false)
        {
            C0 = false;
        }
        else
        {
            C0 = B0;
        }

       return BinToInt(C7, C6, C5, C4, C3, C2, C1, C0);
    }

    /// <summary>
    /// A result bit is set when either input bit is set. For example, 0xF0 and 0x0F give 0xFF.
    /// </summary>
    private int CalcOR(int Arg1, int Arg2)
    {
        bool A7, A6, A5, A4, A3, A2, A1, A0;
        IntToBin(Arg1, out A7, out A6, out A5, out A4, out A3, out A2, out A1, out A0);

        bool B7, B6, B5, B4, B3, B2, B1, B0;
        IntToBin(Arg2, out B7, out B6, out B5, out B4, out B3, out B2, out B1, out B0);
        
        bool C7;
        if (A7 == true)
        {
            C7 = true;
        }
        else
        {
            C7 = B7;
        }
        
        bool C6;
        if (A6 == true)
        {
            C6 = true;
        }
        else
        {
            C6 = B6;
        }
        
        bool C5;
        if (A5 == true)
        {
            C5 = true;
        }
        else
        {
            C5 = B5;
        }
        
        bool C4;
        if (A4 == true)
        {
            C4 = true;
        }
        else
        {
            C4 = B4;
        }
        
        bool C3;
        if (A3 == true)
        {
            C3 = true;
        }
        else
        {
            C3 = B3;
        }
        
        bool C2;
        if (A2 == true)
        {
            C2 = true;
        }
        else
        {
            C2 = B2;
        }
        
        bool C1;
        if (A1 == true)
        {
            C1 = true;
        }
        else
        {
            C1 = B1;
        }
        
        bool C0;
        if (A0 == true)
        {
            C0 = true;
        }
        else
        {
            C0 = B0;
        }

       return BinToInt(C7, C6, C5, C4, C3, C2, C1, C0);
    }
    
    /// <summary>
    /// A result bit is set when the two input bits differ. For example, 0xFF and 0x0F give 0xF0.
    /// </summary>
    private int CalcXOR(int Arg1, int Arg2)
    {
        bool A7, A6, A5, A4, A3, A2, A1, A0;
        IntToBin(Arg1, out A7, out A6, out A5, out A4, out A3, out A2, out A1, out A0);

        bool B7, B6, B5, B4, B3, B2, B1, B0;
        IntToBin(Arg2, out B7, out B6, out B5, out B4, out B3, out B2, out B1, out B0);
        

        return BinToInt(A7 ^ B7, A6 ^ B6, A5 ^ B5, A4 ^ B4, A3 ^ B3, A2 ^ B2, A1 ^ B1, A0 ^ B0);
    }
}   //Klasa
}   //namespace
