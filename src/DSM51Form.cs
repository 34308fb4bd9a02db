/*
 * Declares the state of a Windows Forms window that emulates a microcontroller training board:
 * controls to load, start, stop, step and reset a program, and panels for registers, memory, LEDs,
 * an LCD, keys, analog inputs, ports, a watchdog and data links. Alongside the controls, plain
 * fields hold the emulated machine's registers, timer and interrupt flags, display and peripheral
 * state, and cycle counters. The fields have no logic of their own; the form's methods read and
 * change them. Bit buffers move between forms through eSBUFFIN and eSBUFFOUT, the IsTransmittingC
 * and IsReceivingC setters and the ENoweDaneWBuforze event, and a second form can be referenced
 * through drugiDSM. Dispose releases the component container before the base form's cleanup.
 */
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

namespace DSM_51 {
    public partial class DSM51Form : Form {
        /// <summary>
        /// Container for non-visual components; Dispose frees it only when it is not null.
        /// </summary>
        System.ComponentModel.IContainer components;
        /// <summary>
        /// The program-control buttons, file dialog, memory offset controls and update timer are
        /// public, so code holding a reference to the form can reach them directly.
        /// </summary>
        public Button PrgStart;
        public Button PrgStop;
        public Button PrgStep;
        public Button PrgReset;
        public Button PrgLoad;
        public OpenFileDialog OpenProgram;
        public TextBox MemOffset;
        public Label LMemOffset;
        public Button MemShowStart;
        public Button MemShow1;
        public Button MemShow2;
        public RadioButton Mem3;
        public RadioButton Mem2;
        public RadioButton Mem1;
        public System.Windows.Forms.Timer TimerUpdate;
        /// <summary>
        /// Sixteen buttons, M0 to M9 and MA to MF.
        /// </summary>
        Button M0;
        Button M1;
        Button M2;
        Button M3;
        Button M4;
        Button M5;
        Button M6;
        Button M7;
        Button M8;
        Button M9;
        Button MA;
        Button MB;
        Button MC;
        Button MD;
        Button ME;
        Button MF;
        /// <summary>
        /// Six key buttons, S0 to S5, which pair by suffix with the KeyS0 to KeyS5 flags below.
        /// </summary>
        Button S0;
        Button S1;
        Button S2;
        Button S3;
        Button S4;
        Button S5;
        PictureBox TestLED;
        CheckBox UpdTest;
        CheckBox UpdLED;
        CheckBox UpdLCD;
        /// <summary>
        /// Two rows of six LED picture boxes, one with the S prefix and one with the F prefix; each
        /// box in the F row has a caption label with the same name and an L suffix.
        /// </summary>
        PictureBox LEDS0;
        PictureBox LEDS1;
        PictureBox LEDS2;
        PictureBox LEDS3;
        PictureBox LEDS4;
        PictureBox LEDS5;
        PictureBox LEDF0;
        PictureBox LEDF1;
        PictureBox LEDF2;
        PictureBox LEDF3;
        PictureBox LEDF4;
        PictureBox LEDF5;
        /// <summary>
        /// Thirty-two picture boxes named LCD00 to LCD1F. They are declared out of order, so find
        /// one by its name and not by its place in this list.
        /// </summary>
        PictureBox LCD00;
        PictureBox LCD01;
        PictureBox LCD02;
        PictureBox LCD03;
        PictureBox LCD04;
        PictureBox LCD05;
        PictureBox LCD06;
        PictureBox LCD07;
        PictureBox LCD08;
        PictureBox LCD09;
        PictureBox LCD0C;
        PictureBox LCD0D;
        PictureBox LCD0A;
        PictureBox LCD0E;
        PictureBox LCD0B;
        PictureBox LCD0F;
        PictureBox LCD10;
        PictureBox LCD11;
        PictureBox LCD18;
        PictureBox LCD14;
        PictureBox LCD19;
        PictureBox LCD15;
        PictureBox LCD1C;
        PictureBox LCD12;
        PictureBox LCD1D;
        PictureBox LCD1A;
        PictureBox LCD16;
        PictureBox LCD1E;
        PictureBox LCD13;
        PictureBox LCD1B;
        PictureBox LCD17;
        PictureBox LCD1F;
        TextBox LedDurInp;
        CheckBox UpdMem;
        TextBox StepCommands;
        PictureBox TestBuzz;
        /// <summary>
        /// Memory grid with one row-label column, MemRows, and sixteen data columns, C0 to CF.
        /// </summary>
        DataGridView MemViewer;
        DataGridViewTextBoxColumn MemRows;
        DataGridViewTextBoxColumn C0;
        DataGridViewTextBoxColumn C1;
        DataGridViewTextBoxColumn C2;
        DataGridViewTextBoxColumn C3;
        DataGridViewTextBoxColumn C4;
        DataGridViewTextBoxColumn C5;
        DataGridViewTextBoxColumn C6;
        DataGridViewTextBoxColumn C7;
        DataGridViewTextBoxColumn C8;
        DataGridViewTextBoxColumn C9;
        DataGridViewTextBoxColumn CA;
        DataGridViewTextBoxColumn CB;
        DataGridViewTextBoxColumn CC;
        DataGridViewTextBoxColumn CD;
        DataGridViewTextBoxColumn CE;
        DataGridViewTextBoxColumn CF;
        CheckBox UpdRegs;
        CheckBox UpdPortsAnalog;
        CheckBox UpdPortsDigital;
        CheckBox UpdPortsParallel;
        CheckBox UpdWatchdog;
        Button MemChanges;
        Label CyclesPerSecondL;
        Label CyclesPerSecond;
        TextBox TimerUpdateSet;
        Button PrgZero;
        /// <summary>
        /// Text boxes for register values; each one pairs by suffix with the label of the same name
        /// below (RegPC with LPC, and so on).
        /// </summary>
        TextBox RegPC;
        TextBox RegSP;
        TextBox RegDPTR;
        TextBox RegA;
        TextBox RegB;
        TextBox RegP0;
        TextBox RegP1;
        TextBox RegP2;
        TextBox RegP3;
        TextBox RegPSW;
        TextBox RegIE;
        TextBox RegIP;
        TextBox RegTCON;
        TextBox RegTMOD;
        TextBox RegPCON;
        TextBox RegSCON;
        TextBox RegT0H;
        TextBox RegT0L;
        TextBox RegT1H;
        TextBox RegT1L;
        Label LPC;
        Label LSP;
        Label LDPTR;
        Label LA;
        Label LB;
        Label LP0;
        Label LP1;
        Label LP2;
        Label LP3;
        Label LPSW;
        Label LIE;
        Label LIP;
        Label LTCON;
        Label LTMOD;
        Label LPCON;
        Label LSCON;
        Label LT0H;
        Label LT1H;
        Label LT0L;
        Label LT1L;
        ListBox PrgTrapsInput;
        Button PrgTrapsIns;
        Button PrgTrapsDel;
        TextBox PrgTrapsInputAddr;
        CheckBox UseTraps;
        TextBox LoopBlock;
        Label LStepCommands;
        Label LTimerUpdateSet;
        Label LLoopBlock;
        Label LLedDurInp;
        CheckBox DispAfterIterate;
        Button RegsChange;
        /// <summary>
        /// Eight input sliders and one output slider, each shown with a value label of the same
        /// name and a V suffix.
        /// </summary>
        TrackBar AnalogI0;
        TrackBar AnalogI1;
        TrackBar AnalogI2;
        TrackBar AnalogI3;
        TrackBar AnalogI4;
        TrackBar AnalogI5;
        TrackBar AnalogI6;
        TrackBar AnalogI7;
        TrackBar AnalogO;
        GroupBox PanelLCD;
        GroupBox PanelTest;
        GroupBox PanelKeys;
        GroupBox PanelLED;
        GroupBox PanelRegs;
        GroupBox PanelMem;
        GroupBox PanelWatchdog;
        Button RegsDisplay;
        GroupBox PanelAnalog;
        ProgressBar WatchdogTimer;
        /// <summary>
        /// Three banks of eight check boxes, ports A, B and C, numbered from bit 7 down to bit 0.
        /// </summary>
        CheckBox PortA7;
        CheckBox PortA6;
        CheckBox PortA5;
        CheckBox PortA4;
        CheckBox PortA3;
        CheckBox PortA2;
        CheckBox PortA1;
        CheckBox PortA0;
        CheckBox PortB7;
        CheckBox PortB6;
        CheckBox PortB5;
        CheckBox PortB4;
        CheckBox PortB3;
        CheckBox PortB2;
        CheckBox PortB1;
        CheckBox PortB0;
        CheckBox PortC7;
        CheckBox PortC6;
        CheckBox PortC5;
        CheckBox PortC4;
        CheckBox PortC3;
        CheckBox PortC2;
        CheckBox PortC1;
        CheckBox PortC0;
        CheckBox IsoI1;
        CheckBox IsoI2;
        CheckBox IsoO1;
        CheckBox IsoO2;
        CheckBox RS1I;
        CheckBox RS1O;
        CheckBox RS2I;
        CheckBox RS2O;
        GroupBox PanelParallel;
        GroupBox PanelDigital;
        GroupBox PanelRS1;
        GroupBox PanelRS2;
        GroupBox PanelDispSettings;
        GroupBox UpdatePanel;
        GroupBox PanelTraps;
        GroupBox PanelKeyControl;
        CheckBox StepCycles;
        GroupBox PanelData;
        Button DataTransButton;
        Label LEDF5L;
        Label LEDF4L;
        Label LEDF3L;
        Label LEDF2L;
        Label LEDF1L;
        Label LEDF0L;
        Button SetMem;
        Label LPrgModeWrk;
        Label LPrgMode;
        Label LMemType;
        Panel PanelLoading;
        Label LoadingMessage;
        ListView KeyControl;
        CheckBox LcdOnAfterReset;
        CheckBox MultiThreadSet;
        Label AnalogOV;
        Label AnalogI7V;
        Label AnalogI6V;
        Label AnalogI5V;
        Label AnalogI4V;
        Label AnalogI3V;
        Label AnalogI2V;
        Label AnalogI1V;
        Label AnalogI0V;
        CheckBox UpdTest2;
        Panel ScrollAnchor;
        System.Windows.Forms.Timer TimerSpeed;
        /// <summary>
        /// Reference to another DSM51Form; it stays null until something assigns it, so code that
        /// uses it must check for null first.
        /// </summary>
        public DSM51Form drugiDSM = null;
        public bool hasParent = false;
        public bool open;
        Thread thread;
        /// <summary>
        /// Cycle count per batch, 1000 unless changed; PeriodTicks, T and Cycles sit beside it as
        /// timing counters.
        /// </summary>
        long IterateCycles = 1000;
        long PeriodTicks;
        long T;
        int Cycles;
        int SP;
        int DPH;
        int DPL;
        int TH0;
        int TL0;
        int TH1;
        int TL1;
        int PCON;
        int TMOD;
        /// <summary>
        /// Five integer fields I0 to I4, each with a pair of Running flags with L and H suffixes,
        /// plus IntPri; the names alone do not say how they are used.
        /// </summary>
        int I0;
        int I1;
        int I2;
        int I3;
        int I4;
        int IntPri;
        bool I0LRunning;
        bool I1LRunning;
        bool I2LRunning;
        bool I3LRunning;
        bool I4LRunning;
        bool I0HRunning;
        bool I1HRunning;
        bool I2HRunning;
        bool I3HRunning;
        bool I4HRunning;
        bool CommInvoked;
        bool PrgRam;
        int PC;
        bool TrapMode;
        bool DebugMode;
        bool DebugCycles;
        /// <summary>
        /// TestCycles starts at zero, and the three TestCycles fields below it add further counts.
        /// </summary>
        long TestCycles = 0;
        bool DispIterate;
        bool TestCyclesDisp;
        long TestCyclesD;
        long TestCyclesB;
        long TestCyclesTotal;
        /// <summary>
        /// Single-bit flags named after the bits of timer and mode registers. They are stored apart
        /// from the register text boxes, so each one changes only where code assigns it.
        /// </summary>
        bool TF1;
        bool TR1;
        bool TF0;
        bool TR0;
        bool IE1;
        bool IT1;
        bool IE0;
        bool IT0;
        bool T1GATE;
        bool T1CT;
        bool T1M1;
        bool T1M0;
        bool T0GATE;
        bool T0CT;
        bool T0M1;
        bool T0M0;
        bool Pulse0;
        bool Pulse1;
        bool KeyS0;
        bool KeyS1;
        bool KeyS2;
        bool KeyS3;
        bool KeyS4;
        bool KeyS5;
        /// <summary>
        /// Bitmaps for the LED boxes; the Wrk copies of LEDSelect and LEDData below sit beside the
        /// live values.
        /// </summary>
        Bitmap LED0Bitmap;
        Bitmap LED1Bitmap;
        Bitmap LED2Bitmap;
        Bitmap LED3Bitmap;
        Bitmap LED4Bitmap;
        Bitmap LED5Bitmap;
        Bitmap LEDS0Bitmap;
        Bitmap LEDS1Bitmap;
        Bitmap LEDS2Bitmap;
        Bitmap LEDF0Bitmap;
        Bitmap LEDF1Bitmap;
        Bitmap LEDF2Bitmap;
        Bitmap LEDF3Bitmap;
        Bitmap LEDF4Bitmap;
        Bitmap LEDF5Bitmap;
        bool UpdLedWork;
        int LEDSelect;
        int LEDData;
        int LEDSelectWrk;
        int LEDDataWrk;
        int LCDWriteCmd;
        int LCDWriteData;
        Graphics GrLCD;
        bool CharWasWritten;
        /// <summary>
        /// LCD state begins with an offset of zero.
        /// </summary>
        int LCDOffset = 0;
        bool LCDChangeOffset;
        bool LCDDispOn;
        bool LCDCursor;
        bool LCDBlink;
        int LCDWorking;
        int LCDAddr;
        /// <summary>
        /// ADtime starts at zero; the names alone do not say what ADmux, ADval, DAval or
        /// ADWaitForRead hold.
        /// </summary>
        int ADtime = 0;
        int ADmux;
        int ADval;
        int DAval;
        bool ADWaitForRead;
        /// <summary>
        /// Watchdog count, one million unless changed.
        /// </summary>
        int Watchdogtime = 1000000;
        /// <summary>
        /// Each parallel port has an int, an ext and a combined value; the ext values start at zero
        /// and no port half starts as an input.
        /// </summary>
        int ParAint;
        int ParAext = 0;
        int ParA;
        int ParBint;
        int ParBext = 0;
        int ParB;
        int ParCint;
        int ParCext = 0;
        int ParC;
        bool ParAisInput = false;
        bool ParBisInput = false;
        bool ParCHisInput = false;
        bool ParCLisInput = false;
        int ParAmode;
        int ParBmode;
        /// <summary>
        /// Raised with a number and a bool array. Handlers get the array reference, not a copy, so
        /// changes they make are seen by whoever raised the event.
        /// </summary>
        public event DNoweDaneWBuforze ENoweDaneWBuforze;
        bool IntCon0 = false;
        bool IntCon1 = false;
        bool IntCon2 = false;
        bool IntCon3 = false;
        bool IsTransmitting = false;
        bool IsReceiving = false;
        int ComTransmitCounter = 0;
        int ComReceiveCounter = 0;
        int ComClockI;
        int ComClockO;
        /// <summary>
        /// BuffCom1 to BuffCom3, BuffWorkingI and BuffCounterI are public so a linked form can read
        /// or set them; their other buffer fields stay private.
        /// </summary>
        public bool BuffCom1 = false;
        public bool BuffCom2 = false;
        public bool BuffCom3 = false;
        bool BuffWorkingO;
        public bool BuffWorkingI;
        int BuffBitsCounter;
        int BuffCounterO;
        public int BuffCounterI;
        bool INotDone;
        bool ONotDone;
        bool Iso1IWork;
        bool Iso2IWork;
        System.Windows.Forms.Panel PanelBoard;
        System.Windows.Forms.Panel PanelDebug;
        System.Windows.Forms.Button DebugToggle;

        /// <summary>
        /// Starts false.
        /// </summary>
        bool Working = false;

        /// <summary>
        /// The getter returns the buffer array itself, so a caller who writes to its elements
        /// changes the form's buffer. The setter copies element by element into the existing array,
        /// which keeps its identity. A shorter value leaves the tail unchanged; a longer one throws
        /// IndexOutOfRangeException once the index passes the end, after the earlier elements have
        /// been copied.
        /// </summary>
        public bool[] eSBUFFIN {
            get {
                return this.SBUFFIN;
            }
            set {
                for (int i = 0; i < value.Length; i++) {
                    this.SBUFFIN[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Works the same way as eSBUFFIN, on SBUFFOUT.
        /// </summary>
        public bool[] eSBUFFOUT {
            get {
                return this.SBUFFOUT;
            }
            set {
                for (int i = 0; i < value.Length; i++) {
                    this.SBUFFOUT[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Write-only setters that let another object set the IsTransmitting and IsReceiving flags
        /// without reading them back.
        /// </summary>
        public bool IsTransmittingC {
            set {
                this.IsTransmitting = value;
            }
        }

        public bool IsReceivingC {
            set {
                this.IsReceiving = value;
            }
        }

        int oHeight;
        int oWidth;
        /// <summary>
        /// Reads and writes the TI bit of RegBits directly. No other register state or display is
        /// updated when it is set from outside.
        /// </summary>
        public bool regTI {
            get { return RegBits[(int)Registers.TI]; }
            set { RegBits[(int)Registers.TI] = value; }
        }

        /// <summary>
        /// Reads and writes the RI bit of RegBits directly, with the same lack of side effects as
        /// regTI.
        /// </summary>
        public bool regRI {
            get { return RegBits[(int)Registers.RI]; }
            set { RegBits[(int)Registers.RI] = value; }
        }

        /// <summary>
        /// Signature of ENoweDaneWBuforze handlers: a number and a bool array.
        /// </summary>
        public delegate void DNoweDaneWBuforze(int Nr, bool[] _SBUFFIN);

        /// <summary>
        /// The components container is freed only when disposing is true, that is when called
        /// through Dispose() and not from a finalizer. base.Dispose is called in every case, after
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
