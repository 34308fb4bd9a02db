using System;
using System.Drawing;
using System.Windows.Forms;

namespace DSM_51
{
    public partial class DSM51Form : Form
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanelDebug = new System.Windows.Forms.Panel();
            this.PanelMem = new System.Windows.Forms.GroupBox();
            this.MemViewer = new System.Windows.Forms.DataGridView();
            this.LMemOffset = new System.Windows.Forms.Label();
            this.MemOffset = new System.Windows.Forms.TextBox();
            this.MemShowStart = new System.Windows.Forms.Button();
            this.MemShow1 = new System.Windows.Forms.Button();
            this.MemShow2 = new System.Windows.Forms.Button();
            this.MemChanges = new System.Windows.Forms.Button();
            this.LMemType = new System.Windows.Forms.Label();
            this.Mem1 = new System.Windows.Forms.RadioButton();
            this.Mem2 = new System.Windows.Forms.RadioButton();
            this.Mem3 = new System.Windows.Forms.RadioButton();
            this.LPrgMode = new System.Windows.Forms.Label();
            this.LPrgModeWrk = new System.Windows.Forms.Label();
            this.SetMem = new System.Windows.Forms.Button();
            this.PanelRegs = new System.Windows.Forms.GroupBox();
            this.LPC = new System.Windows.Forms.Label();
            this.RegPC = new System.Windows.Forms.TextBox();
            this.LSP = new System.Windows.Forms.Label();
            this.RegSP = new System.Windows.Forms.TextBox();
            this.LDPTR = new System.Windows.Forms.Label();
            this.RegDPTR = new System.Windows.Forms.TextBox();
            this.LA = new System.Windows.Forms.Label();
            this.RegA = new System.Windows.Forms.TextBox();
            this.LB = new System.Windows.Forms.Label();
            this.RegB = new System.Windows.Forms.TextBox();
            this.LP0 = new System.Windows.Forms.Label();
            this.RegP0 = new System.Windows.Forms.TextBox();
            this.LP1 = new System.Windows.Forms.Label();
            this.RegP1 = new System.Windows.Forms.TextBox();
            this.LP2 = new System.Windows.Forms.Label();
            this.RegP2 = new System.Windows.Forms.TextBox();
            this.LP3 = new System.Windows.Forms.Label();
            this.RegP3 = new System.Windows.Forms.TextBox();
            this.LPSW = new System.Windows.Forms.Label();
            this.RegPSW = new System.Windows.Forms.TextBox();
            this.LIE = new System.Windows.Forms.Label();
            this.RegIE = new System.Windows.Forms.TextBox();
            this.LIP = new System.Windows.Forms.Label();
            this.RegIP = new System.Windows.Forms.TextBox();
            this.LTCON = new System.Windows.Forms.Label();
            this.RegTCON = new System.Windows.Forms.TextBox();
            this.LTMOD = new System.Windows.Forms.Label();
            this.RegTMOD = new System.Windows.Forms.TextBox();
            this.LPCON = new System.Windows.Forms.Label();
            this.RegPCON = new System.Windows.Forms.TextBox();
            this.LSCON = new System.Windows.Forms.Label();
            this.RegSCON = new System.Windows.Forms.TextBox();
            this.LT0H = new System.Windows.Forms.Label();
            this.RegT0H = new System.Windows.Forms.TextBox();
            this.LT0L = new System.Windows.Forms.Label();
            this.RegT0L = new System.Windows.Forms.TextBox();
            this.LT1H = new System.Windows.Forms.Label();
            this.RegT1H = new System.Windows.Forms.TextBox();
            this.LT1L = new System.Windows.Forms.Label();
            this.RegT1L = new System.Windows.Forms.TextBox();
            this.RegsDisplay = new System.Windows.Forms.Button();
            this.RegsChange = new System.Windows.Forms.Button();
            this.PanelTraps = new System.Windows.Forms.GroupBox();
            this.PrgTrapsInput = new System.Windows.Forms.ListBox();
            this.PrgTrapsInputAddr = new System.Windows.Forms.TextBox();
            this.PrgTrapsIns = new System.Windows.Forms.Button();
            this.PrgTrapsDel = new System.Windows.Forms.Button();
            this.UseTraps = new System.Windows.Forms.CheckBox();
            this.PanelBoard = new System.Windows.Forms.Panel();
            this.DebugToggle = new System.Windows.Forms.Button();
            this.PrgLoad = new System.Windows.Forms.Button();
            this.PrgStart = new System.Windows.Forms.Button();
            this.PrgStop = new System.Windows.Forms.Button();
            this.PrgStep = new System.Windows.Forms.Button();
            this.PrgReset = new System.Windows.Forms.Button();
            this.PrgZero = new System.Windows.Forms.Button();
            this.CyclesPerSecondL = new System.Windows.Forms.Label();
            this.CyclesPerSecond = new System.Windows.Forms.Label();
            this.PanelLED = new System.Windows.Forms.GroupBox();
            this.LEDS0 = new System.Windows.Forms.PictureBox();
            this.LEDF0 = new System.Windows.Forms.PictureBox();
            this.LEDF0L = new System.Windows.Forms.Label();
            this.LEDS1 = new System.Windows.Forms.PictureBox();
            this.LEDF1 = new System.Windows.Forms.PictureBox();
            this.LEDF1L = new System.Windows.Forms.Label();
            this.LEDS2 = new System.Windows.Forms.PictureBox();
            this.LEDF2 = new System.Windows.Forms.PictureBox();
            this.LEDF2L = new System.Windows.Forms.Label();
            this.LEDS3 = new System.Windows.Forms.PictureBox();
            this.LEDF3 = new System.Windows.Forms.PictureBox();
            this.LEDF3L = new System.Windows.Forms.Label();
            this.LEDS4 = new System.Windows.Forms.PictureBox();
            this.LEDF4 = new System.Windows.Forms.PictureBox();
            this.LEDF4L = new System.Windows.Forms.Label();
            this.LEDS5 = new System.Windows.Forms.PictureBox();
            this.LEDF5 = new System.Windows.Forms.PictureBox();
            this.LEDF5L = new System.Windows.Forms.Label();
            this.PanelLCD = new System.Windows.Forms.GroupBox();
            this.LCD00 = new System.Windows.Forms.PictureBox();
            this.LCD01 = new System.Windows.Forms.PictureBox();
            this.LCD02 = new System.Windows.Forms.PictureBox();
            this.LCD03 = new System.Windows.Forms.PictureBox();
            this.LCD04 = new System.Windows.Forms.PictureBox();
            this.LCD05 = new System.Windows.Forms.PictureBox();
            this.LCD06 = new System.Windows.Forms.PictureBox();
            this.LCD07 = new System.Windows.Forms.PictureBox();
            this.LCD08 = new System.Windows.Forms.PictureBox();
            this.LCD09 = new System.Windows.Forms.PictureBox();
            this.LCD0A = new System.Windows.Forms.PictureBox();
            this.LCD0B = new System.Windows.Forms.PictureBox();
            this.LCD0C = new System.Windows.Forms.PictureBox();
            this.LCD0D = new System.Windows.Forms.PictureBox();
            this.LCD0E = new System.Windows.Forms.PictureBox();
            this.LCD0F = new System.Windows.Forms.PictureBox();
            this.LCD10 = new System.Windows.Forms.PictureBox();
            this.LCD11 = new System.Windows.Forms.PictureBox();
            this.LCD12 = new System.Windows.Forms.PictureBox();
            this.LCD13 = new System.Windows.Forms.PictureBox();
            this.LCD14 = new System.Windows.Forms.PictureBox();
            this.LCD15 = new System.Windows.Forms.PictureBox();
            this.LCD16 = new System.Windows.Forms.PictureBox();
            this.LCD17 = new System.Windows.Forms.PictureBox();
            this.LCD18 = new System.Windows.Forms.PictureBox();
            this.LCD19 = new System.Windows.Forms.PictureBox();
            this.LCD1A = new System.Windows.Forms.PictureBox();
            this.LCD1B = new System.Windows.Forms.PictureBox();
            this.LCD1C = new System.Windows.Forms.PictureBox();
            this.LCD1D = new System.Windows.Forms.PictureBox();
            this.LCD1E = new System.Windows.Forms.PictureBox();
            this.LCD1F = new System.Windows.Forms.PictureBox();
            this.PanelTest = new System.Windows.Forms.GroupBox();
            this.TestLED = new System.Windows.Forms.PictureBox();
            this.TestBuzz = new System.Windows.Forms.PictureBox();
            this.PanelKeys = new System.Windows.Forms.GroupBox();
            this.M0 = new System.Windows.Forms.Button();
            this.M1 = new System.Windows.Forms.Button();
            this.M2 = new System.Windows.Forms.Button();
            this.M3 = new System.Windows.Forms.Button();
            this.M4 = new System.Windows.Forms.Button();
            this.M5 = new System.Windows.Forms.Button();
            this.M6 = new System.Windows.Forms.Button();
            this.M7 = new System.Windows.Forms.Button();
            this.M8 = new System.Windows.Forms.Button();
            this.M9 = new System.Windows.Forms.Button();
            this.MA = new System.Windows.Forms.Button();
            this.MB = new System.Windows.Forms.Button();
            this.MC = new System.Windows.Forms.Button();
            this.MD = new System.Windows.Forms.Button();
            this.ME = new System.Windows.Forms.Button();
            this.MF = new System.Windows.Forms.Button();
            this.S0 = new System.Windows.Forms.Button();
            this.S1 = new System.Windows.Forms.Button();
            this.S2 = new System.Windows.Forms.Button();
            this.S3 = new System.Windows.Forms.Button();
            this.S4 = new System.Windows.Forms.Button();
            this.S5 = new System.Windows.Forms.Button();
            this.PanelKeyControl = new System.Windows.Forms.GroupBox();
            this.KeyControl = new System.Windows.Forms.ListView();
            this.PanelWatchdog = new System.Windows.Forms.GroupBox();
            this.WatchdogTimer = new System.Windows.Forms.ProgressBar();
            this.PanelData = new System.Windows.Forms.GroupBox();
            this.DataTransButton = new System.Windows.Forms.Button();
            this.PanelDigital = new System.Windows.Forms.GroupBox();
            this.IsoI1 = new System.Windows.Forms.CheckBox();
            this.IsoI2 = new System.Windows.Forms.CheckBox();
            this.IsoO1 = new System.Windows.Forms.CheckBox();
            this.IsoO2 = new System.Windows.Forms.CheckBox();
            this.PanelRS1 = new System.Windows.Forms.GroupBox();
            this.RS1I = new System.Windows.Forms.CheckBox();
            this.RS1O = new System.Windows.Forms.CheckBox();
            this.PanelRS2 = new System.Windows.Forms.GroupBox();
            this.RS2I = new System.Windows.Forms.CheckBox();
            this.RS2O = new System.Windows.Forms.CheckBox();
            this.PanelParallel = new System.Windows.Forms.GroupBox();
            this.PortA7 = new System.Windows.Forms.CheckBox();
            this.PortA6 = new System.Windows.Forms.CheckBox();
            this.PortA5 = new System.Windows.Forms.CheckBox();
            this.PortA4 = new System.Windows.Forms.CheckBox();
            this.PortA3 = new System.Windows.Forms.CheckBox();
            this.PortA2 = new System.Windows.Forms.CheckBox();
            this.PortA1 = new System.Windows.Forms.CheckBox();
            this.PortA0 = new System.Windows.Forms.CheckBox();
            this.PortB7 = new System.Windows.Forms.CheckBox();
            this.PortB6 = new System.Windows.Forms.CheckBox();
            this.PortB5 = new System.Windows.Forms.CheckBox();
            this.PortB4 = new System.Windows.Forms.CheckBox();
            this.PortB3 = new System.Windows.Forms.CheckBox();
            this.PortB2 = new System.Windows.Forms.CheckBox();
            this.PortB1 = new System.Windows.Forms.CheckBox();
            this.PortB0 = new System.Windows.Forms.CheckBox();
            this.PortC7 = new System.Windows.Forms.CheckBox();
            this.PortC6 = new System.Windows.Forms.CheckBox();
            this.PortC5 = new System.Windows.Forms.CheckBox();
            this.PortC4 = new System.Windows.Forms.CheckBox();
            this.PortC3 = new System.Windows.Forms.CheckBox();
            this.PortC2 = new System.Windows.Forms.CheckBox();
            this.PortC1 = new System.Windows.Forms.CheckBox();
            this.PortC0 = new System.Windows.Forms.CheckBox();
            this.PanelAnalog = new System.Windows.Forms.GroupBox();
            this.AnalogI0 = new System.Windows.Forms.TrackBar();
            this.AnalogI0V = new System.Windows.Forms.Label();
            this.AnalogI1 = new System.Windows.Forms.TrackBar();
            this.AnalogI1V = new System.Windows.Forms.Label();
            this.AnalogI2 = new System.Windows.Forms.TrackBar();
            this.AnalogI2V = new System.Windows.Forms.Label();
            this.AnalogI3 = new System.Windows.Forms.TrackBar();
            this.AnalogI3V = new System.Windows.Forms.Label();
            this.AnalogI4 = new System.Windows.Forms.TrackBar();
            this.AnalogI4V = new System.Windows.Forms.Label();
            this.AnalogI5 = new System.Windows.Forms.TrackBar();
            this.AnalogI5V = new System.Windows.Forms.Label();
            this.AnalogI6 = new System.Windows.Forms.TrackBar();
            this.AnalogI6V = new System.Windows.Forms.Label();
            this.AnalogI7 = new System.Windows.Forms.TrackBar();
            this.AnalogI7V = new System.Windows.Forms.Label();
            this.AnalogO = new System.Windows.Forms.TrackBar();
            this.AnalogOV = new System.Windows.Forms.Label();
            this.PanelDispSettings = new System.Windows.Forms.GroupBox();
            this.LStepCommands = new System.Windows.Forms.Label();
            this.StepCommands = new System.Windows.Forms.TextBox();
            this.StepCycles = new System.Windows.Forms.CheckBox();
            this.LTimerUpdateSet = new System.Windows.Forms.Label();
            this.TimerUpdateSet = new System.Windows.Forms.TextBox();
            this.LLoopBlock = new System.Windows.Forms.Label();
            this.LoopBlock = new System.Windows.Forms.TextBox();
            this.LLedDurInp = new System.Windows.Forms.Label();
            this.LedDurInp = new System.Windows.Forms.TextBox();
            this.DispAfterIterate = new System.Windows.Forms.CheckBox();
            this.MultiThreadSet = new System.Windows.Forms.CheckBox();
            this.LcdOnAfterReset = new System.Windows.Forms.CheckBox();
            this.UpdatePanel = new System.Windows.Forms.GroupBox();
            this.UpdMem = new System.Windows.Forms.CheckBox();
            this.UpdRegs = new System.Windows.Forms.CheckBox();
            this.UpdLED = new System.Windows.Forms.CheckBox();
            this.UpdLCD = new System.Windows.Forms.CheckBox();
            this.UpdTest = new System.Windows.Forms.CheckBox();
            this.UpdTest2 = new System.Windows.Forms.CheckBox();
            this.UpdPortsAnalog = new System.Windows.Forms.CheckBox();
            this.UpdPortsDigital = new System.Windows.Forms.CheckBox();
            this.UpdPortsParallel = new System.Windows.Forms.CheckBox();
            this.UpdWatchdog = new System.Windows.Forms.CheckBox();
            this.ScrollAnchor = new System.Windows.Forms.Panel();
            this.PanelLoading = new System.Windows.Forms.Panel();
            this.LoadingMessage = new System.Windows.Forms.Label();
            this.MemRows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenProgram = new System.Windows.Forms.OpenFileDialog();
            this.TimerUpdate = new System.Windows.Forms.Timer(this.components);
            this.TimerSpeed = new System.Windows.Forms.Timer(this.components);
            this.PanelDebug.SuspendLayout();
            this.PanelMem.SuspendLayout();
            this.PanelRegs.SuspendLayout();
            this.PanelTraps.SuspendLayout();
            this.PanelBoard.SuspendLayout();
            this.PanelLED.SuspendLayout();
            this.PanelLCD.SuspendLayout();
            this.PanelTest.SuspendLayout();
            this.PanelKeys.SuspendLayout();
            this.PanelKeyControl.SuspendLayout();
            this.PanelWatchdog.SuspendLayout();
            this.PanelData.SuspendLayout();
            this.PanelDigital.SuspendLayout();
            this.PanelRS1.SuspendLayout();
            this.PanelRS2.SuspendLayout();
            this.PanelParallel.SuspendLayout();
            this.PanelAnalog.SuspendLayout();
            this.PanelDispSettings.SuspendLayout();
            this.UpdatePanel.SuspendLayout();
            this.ScrollAnchor.SuspendLayout();
            this.PanelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0E)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0F)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1E)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1F)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestBuzz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogO)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelDebug
            // 
            this.PanelDebug.Controls.Add(this.PanelMem);
            this.PanelDebug.Controls.Add(this.PanelRegs);
            this.PanelDebug.Controls.Add(this.PanelTraps);
            this.PanelDebug.Location = new System.Drawing.Point(0, 0);
            this.PanelDebug.Name = "PanelDebug";
            this.PanelDebug.Size = new System.Drawing.Size(455, 690);
            this.PanelDebug.TabIndex = 0;
            // 
            // PanelMem
            // 
            this.PanelMem.Controls.Add(this.MemViewer);
            this.PanelMem.Controls.Add(this.LMemOffset);
            this.PanelMem.Controls.Add(this.MemOffset);
            this.PanelMem.Controls.Add(this.MemShowStart);
            this.PanelMem.Controls.Add(this.MemShow1);
            this.PanelMem.Controls.Add(this.MemShow2);
            this.PanelMem.Controls.Add(this.MemChanges);
            this.PanelMem.Controls.Add(this.LMemType);
            this.PanelMem.Controls.Add(this.Mem1);
            this.PanelMem.Controls.Add(this.Mem2);
            this.PanelMem.Controls.Add(this.Mem3);
            this.PanelMem.Controls.Add(this.LPrgMode);
            this.PanelMem.Controls.Add(this.LPrgModeWrk);
            this.PanelMem.Controls.Add(this.SetMem);
            this.PanelMem.Location = new System.Drawing.Point(5, 5);
            this.PanelMem.Name = "PanelMem";
            this.PanelMem.Size = new System.Drawing.Size(445, 400);
            this.PanelMem.TabStop = false;
            this.PanelMem.Text = "Memory";
            // 
            // MemViewer
            // 
            this.MemViewer.AllowUserToAddRows = false;
            this.MemViewer.AllowUserToDeleteRows = false;
            this.MemViewer.ColumnHeadersVisible = false;
            this.MemViewer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.MemRows,
                this.C0,
                this.C1,
                this.C2,
                this.C3,
                this.C4,
                this.C5,
                this.C6,
                this.C7,
                this.C8,
                this.C9,
                this.CA,
                this.CB,
                this.CC,
                this.CD,
                this.CE,
                this.CF});
            this.MemViewer.RowHeadersVisible = false;
            this.MemViewer.RowTemplate.Height = 20;
            this.MemViewer.Location = new System.Drawing.Point(5, 18);
            this.MemViewer.Name = "MemViewer";
            this.MemViewer.Size = new System.Drawing.Size(435, 292);
            this.MemViewer.TabIndex = 0;
            // 
            // LMemOffset
            // 
            this.LMemOffset.AutoSize = true;
            this.LMemOffset.Location = new System.Drawing.Point(8, 320);
            this.LMemOffset.Name = "LMemOffset";
            this.LMemOffset.Text = "Offset:";
            // 
            // MemOffset
            // 
            this.MemOffset.Location = new System.Drawing.Point(55, 317);
            this.MemOffset.Name = "MemOffset";
            this.MemOffset.Size = new System.Drawing.Size(50, 20);
            this.MemOffset.TabIndex = 2;
            this.MemOffset.Text = "0000";
            // 
            // MemShowStart
            // 
            this.MemShowStart.Location = new System.Drawing.Point(110, 315);
            this.MemShowStart.Name = "MemShowStart";
            this.MemShowStart.Size = new System.Drawing.Size(50, 24);
            this.MemShowStart.TabIndex = 3;
            this.MemShowStart.Text = "Show";
            this.MemShowStart.UseVisualStyleBackColor = true;
            this.MemShowStart.Click += new System.EventHandler(this.MemShowStart_Click);
            // 
            // MemShow1
            // 
            this.MemShow1.Location = new System.Drawing.Point(165, 315);
            this.MemShow1.Name = "MemShow1";
            this.MemShow1.Size = new System.Drawing.Size(35, 24);
            this.MemShow1.TabIndex = 4;
            this.MemShow1.Text = "<<";
            this.MemShow1.UseVisualStyleBackColor = true;
            this.MemShow1.Click += new System.EventHandler(this.MemShow1_Click);
            // 
            // MemShow2
            // 
            this.MemShow2.Location = new System.Drawing.Point(205, 315);
            this.MemShow2.Name = "MemShow2";
            this.MemShow2.Size = new System.Drawing.Size(35, 24);
            this.MemShow2.TabIndex = 5;
            this.MemShow2.Text = ">>";
            this.MemShow2.UseVisualStyleBackColor = true;
            this.MemShow2.Click += new System.EventHandler(this.MemShow2_Click);
            // 
            // MemChanges
            // 
            this.MemChanges.Location = new System.Drawing.Point(245, 315);
            this.MemChanges.Name = "MemChanges";
            this.MemChanges.Size = new System.Drawing.Size(110, 24);
            this.MemChanges.TabIndex = 6;
            this.MemChanges.Text = "Save changes";
            this.MemChanges.UseVisualStyleBackColor = true;
            this.MemChanges.Click += new System.EventHandler(this.MemChanges_Click);
            // 
            // LMemType
            // 
            this.LMemType.AutoSize = true;
            this.LMemType.Location = new System.Drawing.Point(8, 348);
            this.LMemType.Name = "LMemType";
            this.LMemType.Text = "Memory:";
            // 
            // Mem1
            // 
            this.Mem1.Location = new System.Drawing.Point(60, 344);
            this.Mem1.Name = "Mem1";
            this.Mem1.Size = new System.Drawing.Size(80, 22);
            this.Mem1.TabIndex = 8;
            this.Mem1.Text = "Internal";
            this.Mem1.UseVisualStyleBackColor = true;
            // 
            // Mem2
            // 
            this.Mem2.Location = new System.Drawing.Point(145, 344);
            this.Mem2.Name = "Mem2";
            this.Mem2.Size = new System.Drawing.Size(60, 22);
            this.Mem2.TabIndex = 9;
            this.Mem2.Text = "ROM";
            this.Mem2.UseVisualStyleBackColor = true;
            // 
            // Mem3
            // 
            this.Mem3.Checked = true;
            this.Mem3.TabStop = true;
            this.Mem3.Location = new System.Drawing.Point(210, 344);
            this.Mem3.Name = "Mem3";
            this.Mem3.Size = new System.Drawing.Size(60, 22);
            this.Mem3.TabIndex = 10;
            this.Mem3.Text = "RAM";
            this.Mem3.UseVisualStyleBackColor = true;
            // 
            // LPrgMode
            // 
            this.LPrgMode.AutoSize = true;
            this.LPrgMode.Location = new System.Drawing.Point(8, 375);
            this.LPrgMode.Name = "LPrgMode";
            this.LPrgMode.Text = "Program memory:";
            // 
            // LPrgModeWrk
            // 
            this.LPrgModeWrk.AutoSize = true;
            this.LPrgModeWrk.Location = new System.Drawing.Point(110, 375);
            this.LPrgModeWrk.Name = "LPrgModeWrk";
            this.LPrgModeWrk.Text = "ROM/ROM";
            // 
            // SetMem
            // 
            this.SetMem.Location = new System.Drawing.Point(180, 370);
            this.SetMem.Name = "SetMem";
            this.SetMem.Size = new System.Drawing.Size(70, 24);
            this.SetMem.TabIndex = 13;
            this.SetMem.Text = "Switch";
            this.SetMem.UseVisualStyleBackColor = true;
            this.SetMem.Click += new System.EventHandler(this.SetMem_Click);
            // 
            // PanelRegs
            // 
            this.PanelRegs.Controls.Add(this.LPC);
            this.PanelRegs.Controls.Add(this.RegPC);
            this.PanelRegs.Controls.Add(this.LSP);
            this.PanelRegs.Controls.Add(this.RegSP);
            this.PanelRegs.Controls.Add(this.LDPTR);
            this.PanelRegs.Controls.Add(this.RegDPTR);
            this.PanelRegs.Controls.Add(this.LA);
            this.PanelRegs.Controls.Add(this.RegA);
            this.PanelRegs.Controls.Add(this.LB);
            this.PanelRegs.Controls.Add(this.RegB);
            this.PanelRegs.Controls.Add(this.LP0);
            this.PanelRegs.Controls.Add(this.RegP0);
            this.PanelRegs.Controls.Add(this.LP1);
            this.PanelRegs.Controls.Add(this.RegP1);
            this.PanelRegs.Controls.Add(this.LP2);
            this.PanelRegs.Controls.Add(this.RegP2);
            this.PanelRegs.Controls.Add(this.LP3);
            this.PanelRegs.Controls.Add(this.RegP3);
            this.PanelRegs.Controls.Add(this.LPSW);
            this.PanelRegs.Controls.Add(this.RegPSW);
            this.PanelRegs.Controls.Add(this.LIE);
            this.PanelRegs.Controls.Add(this.RegIE);
            this.PanelRegs.Controls.Add(this.LIP);
            this.PanelRegs.Controls.Add(this.RegIP);
            this.PanelRegs.Controls.Add(this.LTCON);
            this.PanelRegs.Controls.Add(this.RegTCON);
            this.PanelRegs.Controls.Add(this.LTMOD);
            this.PanelRegs.Controls.Add(this.RegTMOD);
            this.PanelRegs.Controls.Add(this.LPCON);
            this.PanelRegs.Controls.Add(this.RegPCON);
            this.PanelRegs.Controls.Add(this.LSCON);
            this.PanelRegs.Controls.Add(this.RegSCON);
            this.PanelRegs.Controls.Add(this.LT0H);
            this.PanelRegs.Controls.Add(this.RegT0H);
            this.PanelRegs.Controls.Add(this.LT0L);
            this.PanelRegs.Controls.Add(this.RegT0L);
            this.PanelRegs.Controls.Add(this.LT1H);
            this.PanelRegs.Controls.Add(this.RegT1H);
            this.PanelRegs.Controls.Add(this.LT1L);
            this.PanelRegs.Controls.Add(this.RegT1L);
            this.PanelRegs.Controls.Add(this.RegsDisplay);
            this.PanelRegs.Controls.Add(this.RegsChange);
            this.PanelRegs.Location = new System.Drawing.Point(5, 410);
            this.PanelRegs.Name = "PanelRegs";
            this.PanelRegs.Size = new System.Drawing.Size(445, 175);
            this.PanelRegs.TabStop = false;
            this.PanelRegs.Text = "Registers";
            // 
            // LPC
            // 
            this.LPC.AutoSize = true;
            this.LPC.Location = new System.Drawing.Point(8, 23);
            this.LPC.Name = "LPC";
            this.LPC.Text = "PC:";
            // 
            // RegPC
            // 
            this.RegPC.Location = new System.Drawing.Point(48, 20);
            this.RegPC.Name = "RegPC";
            this.RegPC.Size = new System.Drawing.Size(62, 20);
            this.RegPC.TabIndex = 1;
            // 
            // LSP
            // 
            this.LSP.AutoSize = true;
            this.LSP.Location = new System.Drawing.Point(8, 48);
            this.LSP.Name = "LSP";
            this.LSP.Text = "SP:";
            // 
            // RegSP
            // 
            this.RegSP.Location = new System.Drawing.Point(48, 45);
            this.RegSP.Name = "RegSP";
            this.RegSP.Size = new System.Drawing.Size(62, 20);
            this.RegSP.TabIndex = 3;
            // 
            // LDPTR
            // 
            this.LDPTR.AutoSize = true;
            this.LDPTR.Location = new System.Drawing.Point(8, 73);
            this.LDPTR.Name = "LDPTR";
            this.LDPTR.Text = "DPTR:";
            // 
            // RegDPTR
            // 
            this.RegDPTR.Location = new System.Drawing.Point(48, 70);
            this.RegDPTR.Name = "RegDPTR";
            this.RegDPTR.Size = new System.Drawing.Size(62, 20);
            this.RegDPTR.TabIndex = 5;
            // 
            // LA
            // 
            this.LA.AutoSize = true;
            this.LA.Location = new System.Drawing.Point(8, 98);
            this.LA.Name = "LA";
            this.LA.Text = "A:";
            // 
            // RegA
            // 
            this.RegA.Location = new System.Drawing.Point(48, 95);
            this.RegA.Name = "RegA";
            this.RegA.Size = new System.Drawing.Size(62, 20);
            this.RegA.TabIndex = 7;
            // 
            // LB
            // 
            this.LB.AutoSize = true;
            this.LB.Location = new System.Drawing.Point(8, 123);
            this.LB.Name = "LB";
            this.LB.Text = "B:";
            // 
            // RegB
            // 
            this.RegB.Location = new System.Drawing.Point(48, 120);
            this.RegB.Name = "RegB";
            this.RegB.Size = new System.Drawing.Size(62, 20);
            this.RegB.TabIndex = 9;
            // 
            // LP0
            // 
            this.LP0.AutoSize = true;
            this.LP0.Location = new System.Drawing.Point(116, 23);
            this.LP0.Name = "LP0";
            this.LP0.Text = "P0:";
            // 
            // RegP0
            // 
            this.RegP0.Location = new System.Drawing.Point(156, 20);
            this.RegP0.Name = "RegP0";
            this.RegP0.Size = new System.Drawing.Size(62, 20);
            this.RegP0.TabIndex = 11;
            // 
            // LP1
            // 
            this.LP1.AutoSize = true;
            this.LP1.Location = new System.Drawing.Point(116, 48);
            this.LP1.Name = "LP1";
            this.LP1.Text = "P1:";
            // 
            // RegP1
            // 
            this.RegP1.Location = new System.Drawing.Point(156, 45);
            this.RegP1.Name = "RegP1";
            this.RegP1.Size = new System.Drawing.Size(62, 20);
            this.RegP1.TabIndex = 13;
            // 
            // LP2
            // 
            this.LP2.AutoSize = true;
            this.LP2.Location = new System.Drawing.Point(116, 73);
            this.LP2.Name = "LP2";
            this.LP2.Text = "P2:";
            // 
            // RegP2
            // 
            this.RegP2.Location = new System.Drawing.Point(156, 70);
            this.RegP2.Name = "RegP2";
            this.RegP2.Size = new System.Drawing.Size(62, 20);
            this.RegP2.TabIndex = 15;
            // 
            // LP3
            // 
            this.LP3.AutoSize = true;
            this.LP3.Location = new System.Drawing.Point(116, 98);
            this.LP3.Name = "LP3";
            this.LP3.Text = "P3:";
            // 
            // RegP3
            // 
            this.RegP3.Location = new System.Drawing.Point(156, 95);
            this.RegP3.Name = "RegP3";
            this.RegP3.Size = new System.Drawing.Size(62, 20);
            this.RegP3.TabIndex = 17;
            // 
            // LPSW
            // 
            this.LPSW.AutoSize = true;
            this.LPSW.Location = new System.Drawing.Point(116, 123);
            this.LPSW.Name = "LPSW";
            this.LPSW.Text = "PSW:";
            // 
            // RegPSW
            // 
            this.RegPSW.Location = new System.Drawing.Point(156, 120);
            this.RegPSW.Name = "RegPSW";
            this.RegPSW.Size = new System.Drawing.Size(62, 20);
            this.RegPSW.TabIndex = 19;
            // 
            // LIE
            // 
            this.LIE.AutoSize = true;
            this.LIE.Location = new System.Drawing.Point(224, 23);
            this.LIE.Name = "LIE";
            this.LIE.Text = "IE:";
            // 
            // RegIE
            // 
            this.RegIE.Location = new System.Drawing.Point(264, 20);
            this.RegIE.Name = "RegIE";
            this.RegIE.Size = new System.Drawing.Size(62, 20);
            this.RegIE.TabIndex = 21;
            // 
            // LIP
            // 
            this.LIP.AutoSize = true;
            this.LIP.Location = new System.Drawing.Point(224, 48);
            this.LIP.Name = "LIP";
            this.LIP.Text = "IP:";
            // 
            // RegIP
            // 
            this.RegIP.Location = new System.Drawing.Point(264, 45);
            this.RegIP.Name = "RegIP";
            this.RegIP.Size = new System.Drawing.Size(62, 20);
            this.RegIP.TabIndex = 23;
            // 
            // LTCON
            // 
            this.LTCON.AutoSize = true;
            this.LTCON.Location = new System.Drawing.Point(224, 73);
            this.LTCON.Name = "LTCON";
            this.LTCON.Text = "TCON:";
            // 
            // RegTCON
            // 
            this.RegTCON.Location = new System.Drawing.Point(264, 70);
            this.RegTCON.Name = "RegTCON";
            this.RegTCON.Size = new System.Drawing.Size(62, 20);
            this.RegTCON.TabIndex = 25;
            // 
            // LTMOD
            // 
            this.LTMOD.AutoSize = true;
            this.LTMOD.Location = new System.Drawing.Point(224, 98);
            this.LTMOD.Name = "LTMOD";
            this.LTMOD.Text = "TMOD:";
            // 
            // RegTMOD
            // 
            this.RegTMOD.Location = new System.Drawing.Point(264, 95);
            this.RegTMOD.Name = "RegTMOD";
            this.RegTMOD.Size = new System.Drawing.Size(62, 20);
            this.RegTMOD.TabIndex = 27;
            // 
            // LPCON
            // 
            this.LPCON.AutoSize = true;
            this.LPCON.Location = new System.Drawing.Point(224, 123);
            this.LPCON.Name = "LPCON";
            this.LPCON.Text = "PCON:";
            // 
            // RegPCON
            // 
            this.RegPCON.Location = new System.Drawing.Point(264, 120);
            this.RegPCON.Name = "RegPCON";
            this.RegPCON.Size = new System.Drawing.Size(62, 20);
            this.RegPCON.TabIndex = 29;
            // 
            // LSCON
            // 
            this.LSCON.AutoSize = true;
            this.LSCON.Location = new System.Drawing.Point(332, 23);
            this.LSCON.Name = "LSCON";
            this.LSCON.Text = "SCON:";
            // 
            // RegSCON
            // 
            this.RegSCON.Location = new System.Drawing.Point(372, 20);
            this.RegSCON.Name = "RegSCON";
            this.RegSCON.Size = new System.Drawing.Size(62, 20);
            this.RegSCON.TabIndex = 31;
            // 
            // LT0H
            // 
            this.LT0H.AutoSize = true;
            this.LT0H.Location = new System.Drawing.Point(332, 48);
            this.LT0H.Name = "LT0H";
            this.LT0H.Text = "T0H:";
            // 
            // RegT0H
            // 
            this.RegT0H.Location = new System.Drawing.Point(372, 45);
            this.RegT0H.Name = "RegT0H";
            this.RegT0H.Size = new System.Drawing.Size(62, 20);
            this.RegT0H.TabIndex = 33;
            // 
            // LT0L
            // 
            this.LT0L.AutoSize = true;
            this.LT0L.Location = new System.Drawing.Point(332, 73);
            this.LT0L.Name = "LT0L";
            this.LT0L.Text = "T0L:";
            // 
            // RegT0L
            // 
            this.RegT0L.Location = new System.Drawing.Point(372, 70);
            this.RegT0L.Name = "RegT0L";
            this.RegT0L.Size = new System.Drawing.Size(62, 20);
            this.RegT0L.TabIndex = 35;
            // 
            // LT1H
            // 
            this.LT1H.AutoSize = true;
            this.LT1H.Location = new System.Drawing.Point(332, 98);
            this.LT1H.Name = "LT1H";
            this.LT1H.Text = "T1H:";
            // 
            // RegT1H
            // 
            this.RegT1H.Location = new System.Drawing.Point(372, 95);
            this.RegT1H.Name = "RegT1H";
            this.RegT1H.Size = new System.Drawing.Size(62, 20);
            this.RegT1H.TabIndex = 37;
            // 
            // LT1L
            // 
            this.LT1L.AutoSize = true;
            this.LT1L.Location = new System.Drawing.Point(332, 123);
            this.LT1L.Name = "LT1L";
            this.LT1L.Text = "T1L:";
            // 
            // RegT1L
            // 
            this.RegT1L.Location = new System.Drawing.Point(372, 120);
            this.RegT1L.Name = "RegT1L";
            this.RegT1L.Size = new System.Drawing.Size(62, 20);
            this.RegT1L.TabIndex = 39;
            // 
            // RegsDisplay
            // 
            this.RegsDisplay.Location = new System.Drawing.Point(8, 145);
            this.RegsDisplay.Name = "RegsDisplay";
            this.RegsDisplay.Size = new System.Drawing.Size(90, 24);
            this.RegsDisplay.TabIndex = 40;
            this.RegsDisplay.Text = "Read";
            this.RegsDisplay.UseVisualStyleBackColor = true;
            this.RegsDisplay.Click += new System.EventHandler(this.RegsDisplay_Click);
            // 
            // RegsChange
            // 
            this.RegsChange.Location = new System.Drawing.Point(105, 145);
            this.RegsChange.Name = "RegsChange";
            this.RegsChange.Size = new System.Drawing.Size(90, 24);
            this.RegsChange.TabIndex = 41;
            this.RegsChange.Text = "Write";
            this.RegsChange.UseVisualStyleBackColor = true;
            this.RegsChange.Click += new System.EventHandler(this.RegsChange_Click);
            // 
            // PanelTraps
            // 
            this.PanelTraps.Controls.Add(this.PrgTrapsInput);
            this.PanelTraps.Controls.Add(this.PrgTrapsInputAddr);
            this.PanelTraps.Controls.Add(this.PrgTrapsIns);
            this.PanelTraps.Controls.Add(this.PrgTrapsDel);
            this.PanelTraps.Controls.Add(this.UseTraps);
            this.PanelTraps.Location = new System.Drawing.Point(5, 590);
            this.PanelTraps.Name = "PanelTraps";
            this.PanelTraps.Size = new System.Drawing.Size(445, 95);
            this.PanelTraps.TabStop = false;
            this.PanelTraps.Text = "Breakpoints";
            // 
            // PrgTrapsInput
            // 
            this.PrgTrapsInput.Location = new System.Drawing.Point(8, 18);
            this.PrgTrapsInput.Name = "PrgTrapsInput";
            this.PrgTrapsInput.Size = new System.Drawing.Size(90, 70);
            this.PrgTrapsInput.TabIndex = 0;
            // 
            // PrgTrapsInputAddr
            // 
            this.PrgTrapsInputAddr.Location = new System.Drawing.Point(105, 18);
            this.PrgTrapsInputAddr.Name = "PrgTrapsInputAddr";
            this.PrgTrapsInputAddr.Size = new System.Drawing.Size(60, 20);
            this.PrgTrapsInputAddr.TabIndex = 1;
            this.PrgTrapsInputAddr.Text = "0000";
            // 
            // PrgTrapsIns
            // 
            this.PrgTrapsIns.Location = new System.Drawing.Point(170, 16);
            this.PrgTrapsIns.Name = "PrgTrapsIns";
            this.PrgTrapsIns.Size = new System.Drawing.Size(70, 24);
            this.PrgTrapsIns.TabIndex = 2;
            this.PrgTrapsIns.Text = "Add";
            this.PrgTrapsIns.UseVisualStyleBackColor = true;
            this.PrgTrapsIns.Click += new System.EventHandler(this.PrgTrapsIns_Click);
            // 
            // PrgTrapsDel
            // 
            this.PrgTrapsDel.Location = new System.Drawing.Point(245, 16);
            this.PrgTrapsDel.Name = "PrgTrapsDel";
            this.PrgTrapsDel.Size = new System.Drawing.Size(70, 24);
            this.PrgTrapsDel.TabIndex = 3;
            this.PrgTrapsDel.Text = "Remove";
            this.PrgTrapsDel.UseVisualStyleBackColor = true;
            this.PrgTrapsDel.Click += new System.EventHandler(this.PrgTrapsDel_Click);
            // 
            // UseTraps
            // 
            this.UseTraps.AutoSize = true;
            this.UseTraps.Location = new System.Drawing.Point(105, 50);
            this.UseTraps.Name = "UseTraps";
            this.UseTraps.TabIndex = 4;
            this.UseTraps.Text = "Stop at breakpoints";
            this.UseTraps.UseVisualStyleBackColor = true;
            this.UseTraps.CheckedChanged += new System.EventHandler(this.UseTraps_CheckedChanged);
            // 
            // PanelBoard
            // 
            this.PanelBoard.Controls.Add(this.DebugToggle);
            this.PanelBoard.Controls.Add(this.PrgLoad);
            this.PanelBoard.Controls.Add(this.PrgStart);
            this.PanelBoard.Controls.Add(this.PrgStop);
            this.PanelBoard.Controls.Add(this.PrgStep);
            this.PanelBoard.Controls.Add(this.PrgReset);
            this.PanelBoard.Controls.Add(this.PrgZero);
            this.PanelBoard.Controls.Add(this.CyclesPerSecondL);
            this.PanelBoard.Controls.Add(this.CyclesPerSecond);
            this.PanelBoard.Controls.Add(this.PanelLED);
            this.PanelBoard.Controls.Add(this.PanelLCD);
            this.PanelBoard.Controls.Add(this.PanelTest);
            this.PanelBoard.Controls.Add(this.PanelKeys);
            this.PanelBoard.Controls.Add(this.PanelKeyControl);
            this.PanelBoard.Controls.Add(this.PanelWatchdog);
            this.PanelBoard.Controls.Add(this.PanelData);
            this.PanelBoard.Controls.Add(this.PanelDigital);
            this.PanelBoard.Controls.Add(this.PanelRS1);
            this.PanelBoard.Controls.Add(this.PanelRS2);
            this.PanelBoard.Controls.Add(this.PanelParallel);
            this.PanelBoard.Controls.Add(this.PanelAnalog);
            this.PanelBoard.Controls.Add(this.PanelDispSettings);
            this.PanelBoard.Controls.Add(this.UpdatePanel);
            this.PanelBoard.Location = new System.Drawing.Point(455, 0);
            this.PanelBoard.Name = "PanelBoard";
            this.PanelBoard.Size = new System.Drawing.Size(790, 690);
            this.PanelBoard.TabIndex = 1;
            // 
            // DebugToggle
            // 
            this.DebugToggle.Location = new System.Drawing.Point(5, 5);
            this.DebugToggle.Name = "DebugToggle";
            this.DebugToggle.Size = new System.Drawing.Size(25, 25);
            this.DebugToggle.TabIndex = 0;
            this.DebugToggle.Text = "<";
            this.DebugToggle.UseVisualStyleBackColor = true;
            this.DebugToggle.Click += new System.EventHandler(this.DebugToggle_Click);
            // 
            // PrgLoad
            // 
            this.PrgLoad.Location = new System.Drawing.Point(35, 5);
            this.PrgLoad.Name = "PrgLoad";
            this.PrgLoad.Size = new System.Drawing.Size(85, 25);
            this.PrgLoad.TabIndex = 1;
            this.PrgLoad.Text = "Load";
            this.PrgLoad.UseVisualStyleBackColor = true;
            this.PrgLoad.Click += new System.EventHandler(this.PrgLoad_Click);
            // 
            // PrgStart
            // 
            this.PrgStart.Location = new System.Drawing.Point(125, 5);
            this.PrgStart.Name = "PrgStart";
            this.PrgStart.Size = new System.Drawing.Size(85, 25);
            this.PrgStart.TabIndex = 2;
            this.PrgStart.Text = "Run";
            this.PrgStart.UseVisualStyleBackColor = true;
            this.PrgStart.Click += new System.EventHandler(this.PrgStart_Click);
            // 
            // PrgStop
            // 
            this.PrgStop.Enabled = false;
            this.PrgStop.Location = new System.Drawing.Point(215, 5);
            this.PrgStop.Name = "PrgStop";
            this.PrgStop.Size = new System.Drawing.Size(85, 25);
            this.PrgStop.TabIndex = 3;
            this.PrgStop.Text = "Stop";
            this.PrgStop.UseVisualStyleBackColor = true;
            this.PrgStop.Click += new System.EventHandler(this.PrgStop_Click);
            // 
            // PrgStep
            // 
            this.PrgStep.Location = new System.Drawing.Point(305, 5);
            this.PrgStep.Name = "PrgStep";
            this.PrgStep.Size = new System.Drawing.Size(85, 25);
            this.PrgStep.TabIndex = 4;
            this.PrgStep.Text = "Step";
            this.PrgStep.UseVisualStyleBackColor = true;
            this.PrgStep.Click += new System.EventHandler(this.PrgStep_Click);
            // 
            // PrgReset
            // 
            this.PrgReset.Location = new System.Drawing.Point(395, 5);
            this.PrgReset.Name = "PrgReset";
            this.PrgReset.Size = new System.Drawing.Size(85, 25);
            this.PrgReset.TabIndex = 5;
            this.PrgReset.Text = "Reset";
            this.PrgReset.UseVisualStyleBackColor = true;
            this.PrgReset.Click += new System.EventHandler(this.PrgReset_Click);
            // 
            // PrgZero
            // 
            this.PrgZero.Location = new System.Drawing.Point(485, 5);
            this.PrgZero.Name = "PrgZero";
            this.PrgZero.Size = new System.Drawing.Size(85, 25);
            this.PrgZero.TabIndex = 6;
            this.PrgZero.Text = "Power on";
            this.PrgZero.UseVisualStyleBackColor = true;
            this.PrgZero.Click += new System.EventHandler(this.PrgZero_Click);
            // 
            // CyclesPerSecondL
            // 
            this.CyclesPerSecondL.AutoSize = true;
            this.CyclesPerSecondL.Location = new System.Drawing.Point(580, 10);
            this.CyclesPerSecondL.Name = "CyclesPerSecondL";
            this.CyclesPerSecondL.Text = "Speed:";
            // 
            // CyclesPerSecond
            // 
            this.CyclesPerSecond.AutoSize = true;
            this.CyclesPerSecond.Location = new System.Drawing.Point(630, 10);
            this.CyclesPerSecond.Name = "CyclesPerSecond";
            this.CyclesPerSecond.Text = "0%";
            // 
            // PanelLED
            // 
            this.PanelLED.Controls.Add(this.LEDS0);
            this.PanelLED.Controls.Add(this.LEDF0);
            this.PanelLED.Controls.Add(this.LEDF0L);
            this.PanelLED.Controls.Add(this.LEDS1);
            this.PanelLED.Controls.Add(this.LEDF1);
            this.PanelLED.Controls.Add(this.LEDF1L);
            this.PanelLED.Controls.Add(this.LEDS2);
            this.PanelLED.Controls.Add(this.LEDF2);
            this.PanelLED.Controls.Add(this.LEDF2L);
            this.PanelLED.Controls.Add(this.LEDS3);
            this.PanelLED.Controls.Add(this.LEDF3);
            this.PanelLED.Controls.Add(this.LEDF3L);
            this.PanelLED.Controls.Add(this.LEDS4);
            this.PanelLED.Controls.Add(this.LEDF4);
            this.PanelLED.Controls.Add(this.LEDF4L);
            this.PanelLED.Controls.Add(this.LEDS5);
            this.PanelLED.Controls.Add(this.LEDF5);
            this.PanelLED.Controls.Add(this.LEDF5L);
            this.PanelLED.Location = new System.Drawing.Point(5, 35);
            this.PanelLED.Name = "PanelLED";
            this.PanelLED.Size = new System.Drawing.Size(300, 110);
            this.PanelLED.TabStop = false;
            this.PanelLED.Text = "LED display";
            // 
            // LEDS0
            // 
            this.LEDS0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDS0.Location = new System.Drawing.Point(10, 18);
            this.LEDS0.Name = "LEDS0";
            this.LEDS0.Size = new System.Drawing.Size(32, 40);
            this.LEDS0.TabStop = false;
            // 
            // LEDF0
            // 
            this.LEDF0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDF0.Location = new System.Drawing.Point(18, 63);
            this.LEDF0.Name = "LEDF0";
            this.LEDF0.Size = new System.Drawing.Size(16, 16);
            this.LEDF0.TabStop = false;
            // 
            // LEDF0L
            // 
            this.LEDF0L.AutoSize = true;
            this.LEDF0L.Location = new System.Drawing.Point(16, 84);
            this.LEDF0L.Name = "LEDF0L";
            this.LEDF0L.Text = "F0";
            // 
            // LEDS1
            // 
            this.LEDS1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDS1.Location = new System.Drawing.Point(57, 18);
            this.LEDS1.Name = "LEDS1";
            this.LEDS1.Size = new System.Drawing.Size(32, 40);
            this.LEDS1.TabStop = false;
            // 
            // LEDF1
            // 
            this.LEDF1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDF1.Location = new System.Drawing.Point(65, 63);
            this.LEDF1.Name = "LEDF1";
            this.LEDF1.Size = new System.Drawing.Size(16, 16);
            this.LEDF1.TabStop = false;
            // 
            // LEDF1L
            // 
            this.LEDF1L.AutoSize = true;
            this.LEDF1L.Location = new System.Drawing.Point(63, 84);
            this.LEDF1L.Name = "LEDF1L";
            this.LEDF1L.Text = "F1";
            // 
            // LEDS2
            // 
            this.LEDS2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDS2.Location = new System.Drawing.Point(104, 18);
            this.LEDS2.Name = "LEDS2";
            this.LEDS2.Size = new System.Drawing.Size(32, 40);
            this.LEDS2.TabStop = false;
            // 
            // LEDF2
            // 
            this.LEDF2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDF2.Location = new System.Drawing.Point(112, 63);
            this.LEDF2.Name = "LEDF2";
            this.LEDF2.Size = new System.Drawing.Size(16, 16);
            this.LEDF2.TabStop = false;
            // 
            // LEDF2L
            // 
            this.LEDF2L.AutoSize = true;
            this.LEDF2L.Location = new System.Drawing.Point(110, 84);
            this.LEDF2L.Name = "LEDF2L";
            this.LEDF2L.Text = "F2";
            // 
            // LEDS3
            // 
            this.LEDS3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDS3.Location = new System.Drawing.Point(151, 18);
            this.LEDS3.Name = "LEDS3";
            this.LEDS3.Size = new System.Drawing.Size(32, 40);
            this.LEDS3.TabStop = false;
            // 
            // LEDF3
            // 
            this.LEDF3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDF3.Location = new System.Drawing.Point(159, 63);
            this.LEDF3.Name = "LEDF3";
            this.LEDF3.Size = new System.Drawing.Size(16, 16);
            this.LEDF3.TabStop = false;
            // 
            // LEDF3L
            // 
            this.LEDF3L.AutoSize = true;
            this.LEDF3L.Location = new System.Drawing.Point(157, 84);
            this.LEDF3L.Name = "LEDF3L";
            this.LEDF3L.Text = "F3";
            // 
            // LEDS4
            // 
            this.LEDS4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDS4.Location = new System.Drawing.Point(198, 18);
            this.LEDS4.Name = "LEDS4";
            this.LEDS4.Size = new System.Drawing.Size(32, 40);
            this.LEDS4.TabStop = false;
            // 
            // LEDF4
            // 
            this.LEDF4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDF4.Location = new System.Drawing.Point(206, 63);
            this.LEDF4.Name = "LEDF4";
            this.LEDF4.Size = new System.Drawing.Size(16, 16);
            this.LEDF4.TabStop = false;
            // 
            // LEDF4L
            // 
            this.LEDF4L.AutoSize = true;
            this.LEDF4L.Location = new System.Drawing.Point(204, 84);
            this.LEDF4L.Name = "LEDF4L";
            this.LEDF4L.Text = "F4";
            // 
            // LEDS5
            // 
            this.LEDS5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDS5.Location = new System.Drawing.Point(245, 18);
            this.LEDS5.Name = "LEDS5";
            this.LEDS5.Size = new System.Drawing.Size(32, 40);
            this.LEDS5.TabStop = false;
            // 
            // LEDF5
            // 
            this.LEDF5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LEDF5.Location = new System.Drawing.Point(253, 63);
            this.LEDF5.Name = "LEDF5";
            this.LEDF5.Size = new System.Drawing.Size(16, 16);
            this.LEDF5.TabStop = false;
            // 
            // LEDF5L
            // 
            this.LEDF5L.AutoSize = true;
            this.LEDF5L.Location = new System.Drawing.Point(251, 84);
            this.LEDF5L.Name = "LEDF5L";
            this.LEDF5L.Text = "F5";
            // 
            // PanelLCD
            // 
            this.PanelLCD.Controls.Add(this.LCD00);
            this.PanelLCD.Controls.Add(this.LCD01);
            this.PanelLCD.Controls.Add(this.LCD02);
            this.PanelLCD.Controls.Add(this.LCD03);
            this.PanelLCD.Controls.Add(this.LCD04);
            this.PanelLCD.Controls.Add(this.LCD05);
            this.PanelLCD.Controls.Add(this.LCD06);
            this.PanelLCD.Controls.Add(this.LCD07);
            this.PanelLCD.Controls.Add(this.LCD08);
            this.PanelLCD.Controls.Add(this.LCD09);
            this.PanelLCD.Controls.Add(this.LCD0A);
            this.PanelLCD.Controls.Add(this.LCD0B);
            this.PanelLCD.Controls.Add(this.LCD0C);
            this.PanelLCD.Controls.Add(this.LCD0D);
            this.PanelLCD.Controls.Add(this.LCD0E);
            this.PanelLCD.Controls.Add(this.LCD0F);
            this.PanelLCD.Controls.Add(this.LCD10);
            this.PanelLCD.Controls.Add(this.LCD11);
            this.PanelLCD.Controls.Add(this.LCD12);
            this.PanelLCD.Controls.Add(this.LCD13);
            this.PanelLCD.Controls.Add(this.LCD14);
            this.PanelLCD.Controls.Add(this.LCD15);
            this.PanelLCD.Controls.Add(this.LCD16);
            this.PanelLCD.Controls.Add(this.LCD17);
            this.PanelLCD.Controls.Add(this.LCD18);
            this.PanelLCD.Controls.Add(this.LCD19);
            this.PanelLCD.Controls.Add(this.LCD1A);
            this.PanelLCD.Controls.Add(this.LCD1B);
            this.PanelLCD.Controls.Add(this.LCD1C);
            this.PanelLCD.Controls.Add(this.LCD1D);
            this.PanelLCD.Controls.Add(this.LCD1E);
            this.PanelLCD.Controls.Add(this.LCD1F);
            this.PanelLCD.Location = new System.Drawing.Point(310, 35);
            this.PanelLCD.Name = "PanelLCD";
            this.PanelLCD.Size = new System.Drawing.Size(350, 110);
            this.PanelLCD.TabStop = false;
            this.PanelLCD.Text = "LCD";
            // 
            // LCD00
            // 
            this.LCD00.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD00.Location = new System.Drawing.Point(7, 20);
            this.LCD00.Name = "LCD00";
            this.LCD00.Size = new System.Drawing.Size(20, 32);
            this.LCD00.TabStop = false;
            // 
            // LCD01
            // 
            this.LCD01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD01.Location = new System.Drawing.Point(28, 20);
            this.LCD01.Name = "LCD01";
            this.LCD01.Size = new System.Drawing.Size(20, 32);
            this.LCD01.TabStop = false;
            // 
            // LCD02
            // 
            this.LCD02.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD02.Location = new System.Drawing.Point(49, 20);
            this.LCD02.Name = "LCD02";
            this.LCD02.Size = new System.Drawing.Size(20, 32);
            this.LCD02.TabStop = false;
            // 
            // LCD03
            // 
            this.LCD03.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD03.Location = new System.Drawing.Point(70, 20);
            this.LCD03.Name = "LCD03";
            this.LCD03.Size = new System.Drawing.Size(20, 32);
            this.LCD03.TabStop = false;
            // 
            // LCD04
            // 
            this.LCD04.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD04.Location = new System.Drawing.Point(91, 20);
            this.LCD04.Name = "LCD04";
            this.LCD04.Size = new System.Drawing.Size(20, 32);
            this.LCD04.TabStop = false;
            // 
            // LCD05
            // 
            this.LCD05.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD05.Location = new System.Drawing.Point(112, 20);
            this.LCD05.Name = "LCD05";
            this.LCD05.Size = new System.Drawing.Size(20, 32);
            this.LCD05.TabStop = false;
            // 
            // LCD06
            // 
            this.LCD06.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD06.Location = new System.Drawing.Point(133, 20);
            this.LCD06.Name = "LCD06";
            this.LCD06.Size = new System.Drawing.Size(20, 32);
            this.LCD06.TabStop = false;
            // 
            // LCD07
            // 
            this.LCD07.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD07.Location = new System.Drawing.Point(154, 20);
            this.LCD07.Name = "LCD07";
            this.LCD07.Size = new System.Drawing.Size(20, 32);
            this.LCD07.TabStop = false;
            // 
            // LCD08
            // 
            this.LCD08.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD08.Location = new System.Drawing.Point(175, 20);
            this.LCD08.Name = "LCD08";
            this.LCD08.Size = new System.Drawing.Size(20, 32);
            this.LCD08.TabStop = false;
            // 
            // LCD09
            // 
            this.LCD09.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD09.Location = new System.Drawing.Point(196, 20);
            this.LCD09.Name = "LCD09";
            this.LCD09.Size = new System.Drawing.Size(20, 32);
            this.LCD09.TabStop = false;
            // 
            // LCD0A
            // 
            this.LCD0A.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD0A.Location = new System.Drawing.Point(217, 20);
            this.LCD0A.Name = "LCD0A";
            this.LCD0A.Size = new System.Drawing.Size(20, 32);
            this.LCD0A.TabStop = false;
            // 
            // LCD0B
            // 
            this.LCD0B.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD0B.Location = new System.Drawing.Point(238, 20);
            this.LCD0B.Name = "LCD0B";
            this.LCD0B.Size = new System.Drawing.Size(20, 32);
            this.LCD0B.TabStop = false;
            // 
            // LCD0C
            // 
            this.LCD0C.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD0C.Location = new System.Drawing.Point(259, 20);
            this.LCD0C.Name = "LCD0C";
            this.LCD0C.Size = new System.Drawing.Size(20, 32);
            this.LCD0C.TabStop = false;
            // 
            // LCD0D
            // 
            this.LCD0D.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD0D.Location = new System.Drawing.Point(280, 20);
            this.LCD0D.Name = "LCD0D";
            this.LCD0D.Size = new System.Drawing.Size(20, 32);
            this.LCD0D.TabStop = false;
            // 
            // LCD0E
            // 
            this.LCD0E.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD0E.Location = new System.Drawing.Point(301, 20);
            this.LCD0E.Name = "LCD0E";
            this.LCD0E.Size = new System.Drawing.Size(20, 32);
            this.LCD0E.TabStop = false;
            // 
            // LCD0F
            // 
            this.LCD0F.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD0F.Location = new System.Drawing.Point(322, 20);
            this.LCD0F.Name = "LCD0F";
            this.LCD0F.Size = new System.Drawing.Size(20, 32);
            this.LCD0F.TabStop = false;
            // 
            // LCD10
            // 
            this.LCD10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD10.Location = new System.Drawing.Point(7, 60);
            this.LCD10.Name = "LCD10";
            this.LCD10.Size = new System.Drawing.Size(20, 32);
            this.LCD10.TabStop = false;
            // 
            // LCD11
            // 
            this.LCD11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD11.Location = new System.Drawing.Point(28, 60);
            this.LCD11.Name = "LCD11";
            this.LCD11.Size = new System.Drawing.Size(20, 32);
            this.LCD11.TabStop = false;
            // 
            // LCD12
            // 
            this.LCD12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD12.Location = new System.Drawing.Point(49, 60);
            this.LCD12.Name = "LCD12";
            this.LCD12.Size = new System.Drawing.Size(20, 32);
            this.LCD12.TabStop = false;
            // 
            // LCD13
            // 
            this.LCD13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD13.Location = new System.Drawing.Point(70, 60);
            this.LCD13.Name = "LCD13";
            this.LCD13.Size = new System.Drawing.Size(20, 32);
            this.LCD13.TabStop = false;
            // 
            // LCD14
            // 
            this.LCD14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD14.Location = new System.Drawing.Point(91, 60);
            this.LCD14.Name = "LCD14";
            this.LCD14.Size = new System.Drawing.Size(20, 32);
            this.LCD14.TabStop = false;
            // 
            // LCD15
            // 
            this.LCD15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD15.Location = new System.Drawing.Point(112, 60);
            this.LCD15.Name = "LCD15";
            this.LCD15.Size = new System.Drawing.Size(20, 32);
            this.LCD15.TabStop = false;
            // 
            // LCD16
            // 
            this.LCD16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD16.Location = new System.Drawing.Point(133, 60);
            this.LCD16.Name = "LCD16";
            this.LCD16.Size = new System.Drawing.Size(20, 32);
            this.LCD16.TabStop = false;
            // 
            // LCD17
            // 
            this.LCD17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD17.Location = new System.Drawing.Point(154, 60);
            this.LCD17.Name = "LCD17";
            this.LCD17.Size = new System.Drawing.Size(20, 32);
            this.LCD17.TabStop = false;
            // 
            // LCD18
            // 
            this.LCD18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD18.Location = new System.Drawing.Point(175, 60);
            this.LCD18.Name = "LCD18";
            this.LCD18.Size = new System.Drawing.Size(20, 32);
            this.LCD18.TabStop = false;
            // 
            // LCD19
            // 
            this.LCD19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD19.Location = new System.Drawing.Point(196, 60);
            this.LCD19.Name = "LCD19";
            this.LCD19.Size = new System.Drawing.Size(20, 32);
            this.LCD19.TabStop = false;
            // 
            // LCD1A
            // 
            this.LCD1A.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD1A.Location = new System.Drawing.Point(217, 60);
            this.LCD1A.Name = "LCD1A";
            this.LCD1A.Size = new System.Drawing.Size(20, 32);
            this.LCD1A.TabStop = false;
            // 
            // LCD1B
            // 
            this.LCD1B.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD1B.Location = new System.Drawing.Point(238, 60);
            this.LCD1B.Name = "LCD1B";
            this.LCD1B.Size = new System.Drawing.Size(20, 32);
            this.LCD1B.TabStop = false;
            // 
            // LCD1C
            // 
            this.LCD1C.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD1C.Location = new System.Drawing.Point(259, 60);
            this.LCD1C.Name = "LCD1C";
            this.LCD1C.Size = new System.Drawing.Size(20, 32);
            this.LCD1C.TabStop = false;
            // 
            // LCD1D
            // 
            this.LCD1D.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD1D.Location = new System.Drawing.Point(280, 60);
            this.LCD1D.Name = "LCD1D";
            this.LCD1D.Size = new System.Drawing.Size(20, 32);
            this.LCD1D.TabStop = false;
            // 
            // LCD1E
            // 
            this.LCD1E.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD1E.Location = new System.Drawing.Point(301, 60);
            this.LCD1E.Name = "LCD1E";
            this.LCD1E.Size = new System.Drawing.Size(20, 32);
            this.LCD1E.TabStop = false;
            // 
            // LCD1F
            // 
            this.LCD1F.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LCD1F.Location = new System.Drawing.Point(322, 60);
            this.LCD1F.Name = "LCD1F";
            this.LCD1F.Size = new System.Drawing.Size(20, 32);
            this.LCD1F.TabStop = false;
            // 
            // PanelTest
            // 
            this.PanelTest.Controls.Add(this.TestLED);
            this.PanelTest.Controls.Add(this.TestBuzz);
            this.PanelTest.Location = new System.Drawing.Point(665, 35);
            this.PanelTest.Name = "PanelTest";
            this.PanelTest.Size = new System.Drawing.Size(120, 110);
            this.PanelTest.TabStop = false;
            this.PanelTest.Text = "Test";
            // 
            // TestLED
            // 
            this.TestLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.TestLED.Location = new System.Drawing.Point(10, 25);
            this.TestLED.Name = "TestLED";
            this.TestLED.Size = new System.Drawing.Size(45, 45);
            this.TestLED.TabStop = false;
            // 
            // TestBuzz
            // 
            this.TestBuzz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.TestBuzz.Location = new System.Drawing.Point(65, 25);
            this.TestBuzz.Name = "TestBuzz";
            this.TestBuzz.Size = new System.Drawing.Size(45, 45);
            this.TestBuzz.TabStop = false;
            // 
            // PanelKeys
            // 
            this.PanelKeys.Controls.Add(this.M0);
            this.PanelKeys.Controls.Add(this.M1);
            this.PanelKeys.Controls.Add(this.M2);
            this.PanelKeys.Controls.Add(this.M3);
            this.PanelKeys.Controls.Add(this.M4);
            this.PanelKeys.Controls.Add(this.M5);
            this.PanelKeys.Controls.Add(this.M6);
            this.PanelKeys.Controls.Add(this.M7);
            this.PanelKeys.Controls.Add(this.M8);
            this.PanelKeys.Controls.Add(this.M9);
            this.PanelKeys.Controls.Add(this.MA);
            this.PanelKeys.Controls.Add(this.MB);
            this.PanelKeys.Controls.Add(this.MC);
            this.PanelKeys.Controls.Add(this.MD);
            this.PanelKeys.Controls.Add(this.ME);
            this.PanelKeys.Controls.Add(this.MF);
            this.PanelKeys.Controls.Add(this.S0);
            this.PanelKeys.Controls.Add(this.S1);
            this.PanelKeys.Controls.Add(this.S2);
            this.PanelKeys.Controls.Add(this.S3);
            this.PanelKeys.Controls.Add(this.S4);
            this.PanelKeys.Controls.Add(this.S5);
            this.PanelKeys.Location = new System.Drawing.Point(5, 150);
            this.PanelKeys.Name = "PanelKeys";
            this.PanelKeys.Size = new System.Drawing.Size(300, 205);
            this.PanelKeys.TabStop = false;
            this.PanelKeys.Text = "Keys";
            // 
            // M0
            // 
            this.M0.Location = new System.Drawing.Point(10, 18);
            this.M0.Name = "M0";
            this.M0.Size = new System.Drawing.Size(40, 30);
            this.M0.TabIndex = 0;
            this.M0.Text = "0";
            this.M0.UseVisualStyleBackColor = true;
            this.M0.Click += new System.EventHandler(this.M0_Click);
            this.M0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M0_MouseDown);
            this.M0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M0_MouseUp);
            // 
            // M1
            // 
            this.M1.Location = new System.Drawing.Point(55, 18);
            this.M1.Name = "M1";
            this.M1.Size = new System.Drawing.Size(40, 30);
            this.M1.TabIndex = 1;
            this.M1.Text = "1";
            this.M1.UseVisualStyleBackColor = true;
            this.M1.Click += new System.EventHandler(this.M1_Click);
            this.M1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M1_MouseDown);
            this.M1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M1_MouseUp);
            // 
            // M2
            // 
            this.M2.Location = new System.Drawing.Point(100, 18);
            this.M2.Name = "M2";
            this.M2.Size = new System.Drawing.Size(40, 30);
            this.M2.TabIndex = 2;
            this.M2.Text = "2";
            this.M2.UseVisualStyleBackColor = true;
            this.M2.Click += new System.EventHandler(this.M2_Click);
            this.M2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M2_MouseDown);
            this.M2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M2_MouseUp);
            // 
            // M3
            // 
            this.M3.Location = new System.Drawing.Point(145, 18);
            this.M3.Name = "M3";
            this.M3.Size = new System.Drawing.Size(40, 30);
            this.M3.TabIndex = 3;
            this.M3.Text = "3";
            this.M3.UseVisualStyleBackColor = true;
            this.M3.Click += new System.EventHandler(this.M3_Click);
            this.M3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M3_MouseDown);
            this.M3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M3_MouseUp);
            // 
            // M4
            // 
            this.M4.Location = new System.Drawing.Point(10, 53);
            this.M4.Name = "M4";
            this.M4.Size = new System.Drawing.Size(40, 30);
            this.M4.TabIndex = 4;
            this.M4.Text = "4";
            this.M4.UseVisualStyleBackColor = true;
            this.M4.Click += new System.EventHandler(this.M4_Click);
            this.M4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M4_MouseDown);
            this.M4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M4_MouseUp);
            // 
            // M5
            // 
            this.M5.Location = new System.Drawing.Point(55, 53);
            this.M5.Name = "M5";
            this.M5.Size = new System.Drawing.Size(40, 30);
            this.M5.TabIndex = 5;
            this.M5.Text = "5";
            this.M5.UseVisualStyleBackColor = true;
            this.M5.Click += new System.EventHandler(this.M5_Click);
            this.M5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M5_MouseDown);
            this.M5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M5_MouseUp);
            // 
            // M6
            // 
            this.M6.Location = new System.Drawing.Point(100, 53);
            this.M6.Name = "M6";
            this.M6.Size = new System.Drawing.Size(40, 30);
            this.M6.TabIndex = 6;
            this.M6.Text = "6";
            this.M6.UseVisualStyleBackColor = true;
            this.M6.Click += new System.EventHandler(this.M6_Click);
            this.M6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M6_MouseDown);
            this.M6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M6_MouseUp);
            // 
            // M7
            // 
            this.M7.Location = new System.Drawing.Point(145, 53);
            this.M7.Name = "M7";
            this.M7.Size = new System.Drawing.Size(40, 30);
            this.M7.TabIndex = 7;
            this.M7.Text = "7";
            this.M7.UseVisualStyleBackColor = true;
            this.M7.Click += new System.EventHandler(this.M7_Click);
            this.M7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M7_MouseDown);
            this.M7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M7_MouseUp);
            // 
            // M8
            // 
            this.M8.Location = new System.Drawing.Point(10, 88);
            this.M8.Name = "M8";
            this.M8.Size = new System.Drawing.Size(40, 30);
            this.M8.TabIndex = 8;
            this.M8.Text = "8";
            this.M8.UseVisualStyleBackColor = true;
            this.M8.Click += new System.EventHandler(this.M8_Click);
            this.M8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M8_MouseDown);
            this.M8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M8_MouseUp);
            // 
            // M9
            // 
            this.M9.Location = new System.Drawing.Point(55, 88);
            this.M9.Name = "M9";
            this.M9.Size = new System.Drawing.Size(40, 30);
            this.M9.TabIndex = 9;
            this.M9.Text = "9";
            this.M9.UseVisualStyleBackColor = true;
            this.M9.Click += new System.EventHandler(this.M9_Click);
            this.M9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.M9_MouseDown);
            this.M9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.M9_MouseUp);
            // 
            // MA
            // 
            this.MA.Location = new System.Drawing.Point(100, 88);
            this.MA.Name = "MA";
            this.MA.Size = new System.Drawing.Size(40, 30);
            this.MA.TabIndex = 10;
            this.MA.Text = "A";
            this.MA.UseVisualStyleBackColor = true;
            this.MA.Click += new System.EventHandler(this.MA_Click);
            this.MA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MA_MouseDown);
            this.MA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MA_MouseUp);
            // 
            // MB
            // 
            this.MB.Location = new System.Drawing.Point(145, 88);
            this.MB.Name = "MB";
            this.MB.Size = new System.Drawing.Size(40, 30);
            this.MB.TabIndex = 11;
            this.MB.Text = "B";
            this.MB.UseVisualStyleBackColor = true;
            this.MB.Click += new System.EventHandler(this.MB_Click);
            this.MB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MB_MouseDown);
            this.MB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MB_MouseUp);
            // 
            // MC
            // 
            this.MC.Location = new System.Drawing.Point(10, 123);
            this.MC.Name = "MC";
            this.MC.Size = new System.Drawing.Size(40, 30);
            this.MC.TabIndex = 12;
            this.MC.Text = "C";
            this.MC.UseVisualStyleBackColor = true;
            this.MC.Click += new System.EventHandler(this.MC_Click);
            this.MC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MC_MouseDown);
            this.MC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MC_MouseUp);
            // 
            // MD
            // 
            this.MD.Location = new System.Drawing.Point(55, 123);
            this.MD.Name = "MD";
            this.MD.Size = new System.Drawing.Size(40, 30);
            this.MD.TabIndex = 13;
            this.MD.Text = "D";
            this.MD.UseVisualStyleBackColor = true;
            this.MD.Click += new System.EventHandler(this.MD_Click);
            this.MD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MD_MouseDown);
            this.MD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MD_MouseUp);
            // 
            // ME
            // 
            this.ME.Location = new System.Drawing.Point(100, 123);
            this.ME.Name = "ME";
            this.ME.Size = new System.Drawing.Size(40, 30);
            this.ME.TabIndex = 14;
            this.ME.Text = "E";
            this.ME.UseVisualStyleBackColor = true;
            this.ME.Click += new System.EventHandler(this.ME_Click);
            this.ME.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ME_MouseDown);
            this.ME.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ME_MouseUp);
            // 
            // MF
            // 
            this.MF.Location = new System.Drawing.Point(145, 123);
            this.MF.Name = "MF";
            this.MF.Size = new System.Drawing.Size(40, 30);
            this.MF.TabIndex = 15;
            this.MF.Text = "F";
            this.MF.UseVisualStyleBackColor = true;
            this.MF.Click += new System.EventHandler(this.MF_Click);
            this.MF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MF_MouseDown);
            this.MF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MF_MouseUp);
            // 
            // S0
            // 
            this.S0.Location = new System.Drawing.Point(10, 160);
            this.S0.Name = "S0";
            this.S0.Size = new System.Drawing.Size(42, 35);
            this.S0.TabIndex = 16;
            this.S0.Text = "";
            this.S0.UseVisualStyleBackColor = true;
            this.S0.Click += new System.EventHandler(this.S0_Click);
            this.S0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.S0_MouseDown);
            this.S0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.S0_MouseUp);
            // 
            // S1
            // 
            this.S1.Location = new System.Drawing.Point(57, 160);
            this.S1.Name = "S1";
            this.S1.Size = new System.Drawing.Size(42, 35);
            this.S1.TabIndex = 17;
            this.S1.Text = "";
            this.S1.UseVisualStyleBackColor = true;
            this.S1.Click += new System.EventHandler(this.S1_Click);
            this.S1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.S1_MouseDown);
            this.S1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.S1_MouseUp);
            // 
            // S2
            // 
            this.S2.Location = new System.Drawing.Point(104, 160);
            this.S2.Name = "S2";
            this.S2.Size = new System.Drawing.Size(42, 35);
            this.S2.TabIndex = 18;
            this.S2.Text = "";
            this.S2.UseVisualStyleBackColor = true;
            this.S2.Click += new System.EventHandler(this.S2_Click);
            this.S2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.S2_MouseDown);
            this.S2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.S2_MouseUp);
            // 
            // S3
            // 
            this.S3.Location = new System.Drawing.Point(151, 160);
            this.S3.Name = "S3";
            this.S3.Size = new System.Drawing.Size(42, 35);
            this.S3.TabIndex = 19;
            this.S3.Text = "";
            this.S3.UseVisualStyleBackColor = true;
            this.S3.Click += new System.EventHandler(this.S3_Click);
            this.S3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.S3_MouseDown);
            this.S3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.S3_MouseUp);
            // 
            // S4
            // 
            this.S4.Location = new System.Drawing.Point(198, 160);
            this.S4.Name = "S4";
            this.S4.Size = new System.Drawing.Size(42, 35);
            this.S4.TabIndex = 20;
            this.S4.Text = "";
            this.S4.UseVisualStyleBackColor = true;
            this.S4.Click += new System.EventHandler(this.S4_Click);
            this.S4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.S4_MouseDown);
            this.S4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.S4_MouseUp);
            // 
            // S5
            // 
            this.S5.Location = new System.Drawing.Point(245, 160);
            this.S5.Name = "S5";
            this.S5.Size = new System.Drawing.Size(42, 35);
            this.S5.TabIndex = 21;
            this.S5.Text = "";
            this.S5.UseVisualStyleBackColor = true;
            this.S5.Click += new System.EventHandler(this.S5_Click);
            this.S5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.S5_MouseDown);
            this.S5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.S5_MouseUp);
            // 
            // PanelKeyControl
            // 
            this.PanelKeyControl.Controls.Add(this.KeyControl);
            this.PanelKeyControl.Location = new System.Drawing.Point(310, 150);
            this.PanelKeyControl.Name = "PanelKeyControl";
            this.PanelKeyControl.Size = new System.Drawing.Size(160, 80);
            this.PanelKeyControl.TabStop = false;
            this.PanelKeyControl.Text = "PC keyboard";
            // 
            // KeyControl
            // 
            this.KeyControl.Location = new System.Drawing.Point(10, 20);
            this.KeyControl.Name = "KeyControl";
            this.KeyControl.Size = new System.Drawing.Size(140, 50);
            this.KeyControl.TabIndex = 0;
            this.KeyControl.UseCompatibleStateImageBehavior = false;
            this.KeyControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyControl_KeyDown);
            this.KeyControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyControl_KeyUp);
            // 
            // PanelWatchdog
            // 
            this.PanelWatchdog.Controls.Add(this.WatchdogTimer);
            this.PanelWatchdog.Location = new System.Drawing.Point(310, 235);
            this.PanelWatchdog.Name = "PanelWatchdog";
            this.PanelWatchdog.Size = new System.Drawing.Size(160, 60);
            this.PanelWatchdog.TabStop = false;
            this.PanelWatchdog.Text = "Watchdog";
            // 
            // WatchdogTimer
            // 
            this.WatchdogTimer.Location = new System.Drawing.Point(10, 25);
            this.WatchdogTimer.Name = "WatchdogTimer";
            this.WatchdogTimer.Size = new System.Drawing.Size(140, 20);
            this.WatchdogTimer.TabIndex = 0;
            // 
            // PanelData
            // 
            this.PanelData.Controls.Add(this.DataTransButton);
            this.PanelData.Location = new System.Drawing.Point(310, 300);
            this.PanelData.Name = "PanelData";
            this.PanelData.Size = new System.Drawing.Size(160, 55);
            this.PanelData.TabStop = false;
            this.PanelData.Text = "Serial data";
            // 
            // DataTransButton
            // 
            this.DataTransButton.Location = new System.Drawing.Point(10, 20);
            this.DataTransButton.Name = "DataTransButton";
            this.DataTransButton.Size = new System.Drawing.Size(140, 25);
            this.DataTransButton.TabIndex = 0;
            this.DataTransButton.Text = "Open window";
            this.DataTransButton.UseVisualStyleBackColor = true;
            this.DataTransButton.Click += new System.EventHandler(this.DataTransButton_Click);
            // 
            // PanelDigital
            // 
            this.PanelDigital.Controls.Add(this.IsoI1);
            this.PanelDigital.Controls.Add(this.IsoI2);
            this.PanelDigital.Controls.Add(this.IsoO1);
            this.PanelDigital.Controls.Add(this.IsoO2);
            this.PanelDigital.Location = new System.Drawing.Point(475, 150);
            this.PanelDigital.Name = "PanelDigital";
            this.PanelDigital.Size = new System.Drawing.Size(150, 100);
            this.PanelDigital.TabStop = false;
            this.PanelDigital.Text = "Isolated I/O";
            // 
            // IsoI1
            // 
            this.IsoI1.AutoSize = true;
            this.IsoI1.Location = new System.Drawing.Point(10, 20);
            this.IsoI1.Name = "IsoI1";
            this.IsoI1.TabIndex = 0;
            this.IsoI1.Text = "In 1";
            this.IsoI1.UseVisualStyleBackColor = true;
            this.IsoI1.CheckedChanged += new System.EventHandler(this.IsoI1_CheckedChanged);
            // 
            // IsoI2
            // 
            this.IsoI2.AutoSize = true;
            this.IsoI2.Location = new System.Drawing.Point(10, 45);
            this.IsoI2.Name = "IsoI2";
            this.IsoI2.TabIndex = 1;
            this.IsoI2.Text = "In 2";
            this.IsoI2.UseVisualStyleBackColor = true;
            this.IsoI2.CheckedChanged += new System.EventHandler(this.IsoI2_CheckedChanged);
            // 
            // IsoO1
            // 
            this.IsoO1.AutoSize = true;
            this.IsoO1.Location = new System.Drawing.Point(80, 20);
            this.IsoO1.Name = "IsoO1";
            this.IsoO1.TabIndex = 2;
            this.IsoO1.Text = "Out 1";
            this.IsoO1.UseVisualStyleBackColor = true;
            // 
            // IsoO2
            // 
            this.IsoO2.AutoSize = true;
            this.IsoO2.Location = new System.Drawing.Point(80, 45);
            this.IsoO2.Name = "IsoO2";
            this.IsoO2.TabIndex = 3;
            this.IsoO2.Text = "Out 2";
            this.IsoO2.UseVisualStyleBackColor = true;
            // 
            // PanelRS1
            // 
            this.PanelRS1.Controls.Add(this.RS1I);
            this.PanelRS1.Controls.Add(this.RS1O);
            this.PanelRS1.Location = new System.Drawing.Point(630, 150);
            this.PanelRS1.Name = "PanelRS1";
            this.PanelRS1.Size = new System.Drawing.Size(155, 48);
            this.PanelRS1.TabStop = false;
            this.PanelRS1.Text = "RS1";
            // 
            // RS1I
            // 
            this.RS1I.AutoSize = true;
            this.RS1I.Checked = true;
            this.RS1I.Location = new System.Drawing.Point(10, 20);
            this.RS1I.Name = "RS1I";
            this.RS1I.TabIndex = 0;
            this.RS1I.Text = "In";
            this.RS1I.UseVisualStyleBackColor = true;
            this.RS1I.CheckedChanged += new System.EventHandler(this.RS1I_CheckedChanged);
            // 
            // RS1O
            // 
            this.RS1O.AutoSize = true;
            this.RS1O.Location = new System.Drawing.Point(80, 20);
            this.RS1O.Name = "RS1O";
            this.RS1O.TabIndex = 1;
            this.RS1O.Text = "Out";
            this.RS1O.UseVisualStyleBackColor = true;
            // 
            // PanelRS2
            // 
            this.PanelRS2.Controls.Add(this.RS2I);
            this.PanelRS2.Controls.Add(this.RS2O);
            this.PanelRS2.Location = new System.Drawing.Point(630, 202);
            this.PanelRS2.Name = "PanelRS2";
            this.PanelRS2.Size = new System.Drawing.Size(155, 48);
            this.PanelRS2.TabStop = false;
            this.PanelRS2.Text = "RS2";
            // 
            // RS2I
            // 
            this.RS2I.AutoSize = true;
            this.RS2I.Checked = true;
            this.RS2I.Location = new System.Drawing.Point(10, 20);
            this.RS2I.Name = "RS2I";
            this.RS2I.TabIndex = 0;
            this.RS2I.Text = "In";
            this.RS2I.UseVisualStyleBackColor = true;
            this.RS2I.CheckedChanged += new System.EventHandler(this.RS2I_CheckedChanged);
            // 
            // RS2O
            // 
            this.RS2O.AutoSize = true;
            this.RS2O.Location = new System.Drawing.Point(80, 20);
            this.RS2O.Name = "RS2O";
            this.RS2O.TabIndex = 1;
            this.RS2O.Text = "Out";
            this.RS2O.UseVisualStyleBackColor = true;
            // 
            // PanelParallel
            // 
            this.PanelParallel.Controls.Add(this.PortA7);
            this.PanelParallel.Controls.Add(this.PortA6);
            this.PanelParallel.Controls.Add(this.PortA5);
            this.PanelParallel.Controls.Add(this.PortA4);
            this.PanelParallel.Controls.Add(this.PortA3);
            this.PanelParallel.Controls.Add(this.PortA2);
            this.PanelParallel.Controls.Add(this.PortA1);
            this.PanelParallel.Controls.Add(this.PortA0);
            this.PanelParallel.Controls.Add(this.PortB7);
            this.PanelParallel.Controls.Add(this.PortB6);
            this.PanelParallel.Controls.Add(this.PortB5);
            this.PanelParallel.Controls.Add(this.PortB4);
            this.PanelParallel.Controls.Add(this.PortB3);
            this.PanelParallel.Controls.Add(this.PortB2);
            this.PanelParallel.Controls.Add(this.PortB1);
            this.PanelParallel.Controls.Add(this.PortB0);
            this.PanelParallel.Controls.Add(this.PortC7);
            this.PanelParallel.Controls.Add(this.PortC6);
            this.PanelParallel.Controls.Add(this.PortC5);
            this.PanelParallel.Controls.Add(this.PortC4);
            this.PanelParallel.Controls.Add(this.PortC3);
            this.PanelParallel.Controls.Add(this.PortC2);
            this.PanelParallel.Controls.Add(this.PortC1);
            this.PanelParallel.Controls.Add(this.PortC0);
            this.PanelParallel.Location = new System.Drawing.Point(475, 255);
            this.PanelParallel.Name = "PanelParallel";
            this.PanelParallel.Size = new System.Drawing.Size(310, 100);
            this.PanelParallel.TabStop = false;
            this.PanelParallel.Text = "8255";
            // 
            // PortA7
            // 
            this.PortA7.Location = new System.Drawing.Point(8, 18);
            this.PortA7.Name = "PortA7";
            this.PortA7.Size = new System.Drawing.Size(37, 22);
            this.PortA7.TabIndex = 0;
            this.PortA7.Text = "A7";
            this.PortA7.UseVisualStyleBackColor = true;
            this.PortA7.CheckedChanged += new System.EventHandler(this.Update8255AFromForm);
            // 
            // PortA6
            // 
            this.PortA6.Location = new System.Drawing.Point(45, 18);
            this.PortA6.Name = "PortA6";
            this.PortA6.Size = new System.Drawing.Size(37, 22);
            this.PortA6.TabIndex = 1;
            this.PortA6.Text = "A6";
            this.PortA6.UseVisualStyleBackColor = true;
            this.PortA6.CheckedChanged += new System.EventHandler(this.Update8255AFromForm);
            // 
            // PortA5
            // 
            this.PortA5.Location = new System.Drawing.Point(82, 18);
            this.PortA5.Name = "PortA5";
            this.PortA5.Size = new System.Drawing.Size(37, 22);
            this.PortA5.TabIndex = 2;
            this.PortA5.Text = "A5";
            this.PortA5.UseVisualStyleBackColor = true;
            this.PortA5.CheckedChanged += new System.EventHandler(this.Update8255AFromForm);
            // 
            // PortA4
            // 
            this.PortA4.Location = new System.Drawing.Point(119, 18);
            this.PortA4.Name = "PortA4";
            this.PortA4.Size = new System.Drawing.Size(37, 22);
            this.PortA4.TabIndex = 3;
            this.PortA4.Text = "A4";
            this.PortA4.UseVisualStyleBackColor = true;
            this.PortA4.CheckedChanged += new System.EventHandler(this.Update8255AFromForm);
            // 
            // PortA3
            // 
            this.PortA3.Location = new System.Drawing.Point(156, 18);
            this.PortA3.Name = "PortA3";
            this.PortA3.Size = new System.Drawing.Size(37, 22);
            this.PortA3.TabIndex = 4;
            this.PortA3.Text = "A3";
            this.PortA3.UseVisualStyleBackColor = true;
            this.PortA3.CheckedChanged += new System.EventHandler(this.Update8255AFromForm);
            // 
            // PortA2
            // 
            this.PortA2.Location = new System.Drawing.Point(193, 18);
            this.PortA2.Name = "PortA2";
            this.PortA2.Size = new System.Drawing.Size(37, 22);
            this.PortA2.TabIndex = 5;
            this.PortA2.Text = "A2";
            this.PortA2.UseVisualStyleBackColor = true;
            this.PortA2.CheckedChanged += new System.EventHandler(this.Update8255AFromForm);
            // 
            // PortA1
            // 
            this.PortA1.Location = new System.Drawing.Point(230, 18);
            this.PortA1.Name = "PortA1";
            this.PortA1.Size = new System.Drawing.Size(37, 22);
            this.PortA1.TabIndex = 6;
            this.PortA1.Text = "A1";
            this.PortA1.UseVisualStyleBackColor = true;
            this.PortA1.CheckedChanged += new System.EventHandler(this.Update8255AFromForm);
            // 
            // PortA0
            // 
            this.PortA0.Location = new System.Drawing.Point(267, 18);
            this.PortA0.Name = "PortA0";
            this.PortA0.Size = new System.Drawing.Size(37, 22);
            this.PortA0.TabIndex = 7;
            this.PortA0.Text = "A0";
            this.PortA0.UseVisualStyleBackColor = true;
            this.PortA0.CheckedChanged += new System.EventHandler(this.Update8255AFromForm);
            // 
            // PortB7
            // 
            this.PortB7.Location = new System.Drawing.Point(8, 44);
            this.PortB7.Name = "PortB7";
            this.PortB7.Size = new System.Drawing.Size(37, 22);
            this.PortB7.TabIndex = 8;
            this.PortB7.Text = "B7";
            this.PortB7.UseVisualStyleBackColor = true;
            this.PortB7.CheckedChanged += new System.EventHandler(this.Update8255BFromForm);
            // 
            // PortB6
            // 
            this.PortB6.Location = new System.Drawing.Point(45, 44);
            this.PortB6.Name = "PortB6";
            this.PortB6.Size = new System.Drawing.Size(37, 22);
            this.PortB6.TabIndex = 9;
            this.PortB6.Text = "B6";
            this.PortB6.UseVisualStyleBackColor = true;
            this.PortB6.CheckedChanged += new System.EventHandler(this.Update8255BFromForm);
            // 
            // PortB5
            // 
            this.PortB5.Location = new System.Drawing.Point(82, 44);
            this.PortB5.Name = "PortB5";
            this.PortB5.Size = new System.Drawing.Size(37, 22);
            this.PortB5.TabIndex = 10;
            this.PortB5.Text = "B5";
            this.PortB5.UseVisualStyleBackColor = true;
            this.PortB5.CheckedChanged += new System.EventHandler(this.Update8255BFromForm);
            // 
            // PortB4
            // 
            this.PortB4.Location = new System.Drawing.Point(119, 44);
            this.PortB4.Name = "PortB4";
            this.PortB4.Size = new System.Drawing.Size(37, 22);
            this.PortB4.TabIndex = 11;
            this.PortB4.Text = "B4";
            this.PortB4.UseVisualStyleBackColor = true;
            this.PortB4.CheckedChanged += new System.EventHandler(this.Update8255BFromForm);
            // 
            // PortB3
            // 
            this.PortB3.Location = new System.Drawing.Point(156, 44);
            this.PortB3.Name = "PortB3";
            this.PortB3.Size = new System.Drawing.Size(37, 22);
            this.PortB3.TabIndex = 12;
            this.PortB3.Text = "B3";
            this.PortB3.UseVisualStyleBackColor = true;
            this.PortB3.CheckedChanged += new System.EventHandler(this.Update8255BFromForm);
            // 
            // PortB2
            // 
            this.PortB2.Location = new System.Drawing.Point(193, 44);
            this.PortB2.Name = "PortB2";
            this.PortB2.Size = new System.Drawing.Size(37, 22);
            this.PortB2.TabIndex = 13;
            this.PortB2.Text = "B2";
            this.PortB2.UseVisualStyleBackColor = true;
            this.PortB2.CheckedChanged += new System.EventHandler(this.Update8255BFromForm);
            // 
            // PortB1
            // 
            this.PortB1.Location = new System.Drawing.Point(230, 44);
            this.PortB1.Name = "PortB1";
            this.PortB1.Size = new System.Drawing.Size(37, 22);
            this.PortB1.TabIndex = 14;
            this.PortB1.Text = "B1";
            this.PortB1.UseVisualStyleBackColor = true;
            this.PortB1.CheckedChanged += new System.EventHandler(this.Update8255BFromForm);
            // 
            // PortB0
            // 
            this.PortB0.Location = new System.Drawing.Point(267, 44);
            this.PortB0.Name = "PortB0";
            this.PortB0.Size = new System.Drawing.Size(37, 22);
            this.PortB0.TabIndex = 15;
            this.PortB0.Text = "B0";
            this.PortB0.UseVisualStyleBackColor = true;
            this.PortB0.CheckedChanged += new System.EventHandler(this.Update8255BFromForm);
            // 
            // PortC7
            // 
            this.PortC7.Location = new System.Drawing.Point(8, 70);
            this.PortC7.Name = "PortC7";
            this.PortC7.Size = new System.Drawing.Size(37, 22);
            this.PortC7.TabIndex = 16;
            this.PortC7.Text = "C7";
            this.PortC7.UseVisualStyleBackColor = true;
            this.PortC7.CheckedChanged += new System.EventHandler(this.Update8255CFromForm);
            // 
            // PortC6
            // 
            this.PortC6.Location = new System.Drawing.Point(45, 70);
            this.PortC6.Name = "PortC6";
            this.PortC6.Size = new System.Drawing.Size(37, 22);
            this.PortC6.TabIndex = 17;
            this.PortC6.Text = "C6";
            this.PortC6.UseVisualStyleBackColor = true;
            this.PortC6.CheckedChanged += new System.EventHandler(this.Update8255CFromForm);
            // 
            // PortC5
            // 
            this.PortC5.Location = new System.Drawing.Point(82, 70);
            this.PortC5.Name = "PortC5";
            this.PortC5.Size = new System.Drawing.Size(37, 22);
            this.PortC5.TabIndex = 18;
            this.PortC5.Text = "C5";
            this.PortC5.UseVisualStyleBackColor = true;
            this.PortC5.CheckedChanged += new System.EventHandler(this.Update8255CFromForm);
            // 
            // PortC4
            // 
            this.PortC4.Location = new System.Drawing.Point(119, 70);
            this.PortC4.Name = "PortC4";
            this.PortC4.Size = new System.Drawing.Size(37, 22);
            this.PortC4.TabIndex = 19;
            this.PortC4.Text = "C4";
            this.PortC4.UseVisualStyleBackColor = true;
            this.PortC4.CheckedChanged += new System.EventHandler(this.Update8255CFromForm);
            // 
            // PortC3
            // 
            this.PortC3.Location = new System.Drawing.Point(156, 70);
            this.PortC3.Name = "PortC3";
            this.PortC3.Size = new System.Drawing.Size(37, 22);
            this.PortC3.TabIndex = 20;
            this.PortC3.Text = "C3";
            this.PortC3.UseVisualStyleBackColor = true;
            this.PortC3.CheckedChanged += new System.EventHandler(this.Update8255CFromForm);
            // 
            // PortC2
            // 
            this.PortC2.Location = new System.Drawing.Point(193, 70);
            this.PortC2.Name = "PortC2";
            this.PortC2.Size = new System.Drawing.Size(37, 22);
            this.PortC2.TabIndex = 21;
            this.PortC2.Text = "C2";
            this.PortC2.UseVisualStyleBackColor = true;
            this.PortC2.CheckedChanged += new System.EventHandler(this.Update8255CFromForm);
            // 
            // PortC1
            // 
            this.PortC1.Location = new System.Drawing.Point(230, 70);
            this.PortC1.Name = "PortC1";
            this.PortC1.Size = new System.Drawing.Size(37, 22);
            this.PortC1.TabIndex = 22;
            this.PortC1.Text = "C1";
            this.PortC1.UseVisualStyleBackColor = true;
            this.PortC1.CheckedChanged += new System.EventHandler(this.Update8255CFromForm);
            // 
            // PortC0
            // 
            this.PortC0.Location = new System.Drawing.Point(267, 70);
            this.PortC0.Name = "PortC0";
            this.PortC0.Size = new System.Drawing.Size(37, 22);
            this.PortC0.TabIndex = 23;
            this.PortC0.Text = "C0";
            this.PortC0.UseVisualStyleBackColor = true;
            this.PortC0.CheckedChanged += new System.EventHandler(this.Update8255CFromForm);
            // 
            // PanelAnalog
            // 
            this.PanelAnalog.Controls.Add(this.AnalogI0);
            this.PanelAnalog.Controls.Add(this.AnalogI0V);
            this.PanelAnalog.Controls.Add(this.AnalogI1);
            this.PanelAnalog.Controls.Add(this.AnalogI1V);
            this.PanelAnalog.Controls.Add(this.AnalogI2);
            this.PanelAnalog.Controls.Add(this.AnalogI2V);
            this.PanelAnalog.Controls.Add(this.AnalogI3);
            this.PanelAnalog.Controls.Add(this.AnalogI3V);
            this.PanelAnalog.Controls.Add(this.AnalogI4);
            this.PanelAnalog.Controls.Add(this.AnalogI4V);
            this.PanelAnalog.Controls.Add(this.AnalogI5);
            this.PanelAnalog.Controls.Add(this.AnalogI5V);
            this.PanelAnalog.Controls.Add(this.AnalogI6);
            this.PanelAnalog.Controls.Add(this.AnalogI6V);
            this.PanelAnalog.Controls.Add(this.AnalogI7);
            this.PanelAnalog.Controls.Add(this.AnalogI7V);
            this.PanelAnalog.Controls.Add(this.AnalogO);
            this.PanelAnalog.Controls.Add(this.AnalogOV);
            this.PanelAnalog.Location = new System.Drawing.Point(5, 360);
            this.PanelAnalog.Name = "PanelAnalog";
            this.PanelAnalog.Size = new System.Drawing.Size(780, 140);
            this.PanelAnalog.TabStop = false;
            this.PanelAnalog.Text = "A/D and D/A";
            // 
            // AnalogI0
            // 
            this.AnalogI0.Maximum = 255;
            this.AnalogI0.TickFrequency = 32;
            this.AnalogI0.Location = new System.Drawing.Point(5, 20);
            this.AnalogI0.Name = "AnalogI0";
            this.AnalogI0.Size = new System.Drawing.Size(84, 45);
            this.AnalogI0.TabIndex = 0;
            this.AnalogI0.Scroll += new System.EventHandler(this.AnalogI0_Scroll);
            // 
            // AnalogI0V
            // 
            this.AnalogI0V.AutoSize = true;
            this.AnalogI0V.Location = new System.Drawing.Point(15, 75);
            this.AnalogI0V.Name = "AnalogI0V";
            this.AnalogI0V.Text = "I0: 000";
            // 
            // AnalogI1
            // 
            this.AnalogI1.Maximum = 255;
            this.AnalogI1.TickFrequency = 32;
            this.AnalogI1.Location = new System.Drawing.Point(91, 20);
            this.AnalogI1.Name = "AnalogI1";
            this.AnalogI1.Size = new System.Drawing.Size(84, 45);
            this.AnalogI1.TabIndex = 2;
            this.AnalogI1.Scroll += new System.EventHandler(this.AnalogI1_Scroll);
            // 
            // AnalogI1V
            // 
            this.AnalogI1V.AutoSize = true;
            this.AnalogI1V.Location = new System.Drawing.Point(101, 75);
            this.AnalogI1V.Name = "AnalogI1V";
            this.AnalogI1V.Text = "I1: 000";
            // 
            // AnalogI2
            // 
            this.AnalogI2.Maximum = 255;
            this.AnalogI2.TickFrequency = 32;
            this.AnalogI2.Location = new System.Drawing.Point(177, 20);
            this.AnalogI2.Name = "AnalogI2";
            this.AnalogI2.Size = new System.Drawing.Size(84, 45);
            this.AnalogI2.TabIndex = 4;
            this.AnalogI2.Scroll += new System.EventHandler(this.AnalogI2_Scroll);
            // 
            // AnalogI2V
            // 
            this.AnalogI2V.AutoSize = true;
            this.AnalogI2V.Location = new System.Drawing.Point(187, 75);
            this.AnalogI2V.Name = "AnalogI2V";
            this.AnalogI2V.Text = "I2: 000";
            // 
            // AnalogI3
            // 
            this.AnalogI3.Maximum = 255;
            this.AnalogI3.TickFrequency = 32;
            this.AnalogI3.Location = new System.Drawing.Point(263, 20);
            this.AnalogI3.Name = "AnalogI3";
            this.AnalogI3.Size = new System.Drawing.Size(84, 45);
            this.AnalogI3.TabIndex = 6;
            this.AnalogI3.Scroll += new System.EventHandler(this.AnalogI3_Scroll);
            // 
            // AnalogI3V
            // 
            this.AnalogI3V.AutoSize = true;
            this.AnalogI3V.Location = new System.Drawing.Point(273, 75);
            this.AnalogI3V.Name = "AnalogI3V";
            this.AnalogI3V.Text = "I3: 000";
            // 
            // AnalogI4
            // 
            this.AnalogI4.Maximum = 255;
            this.AnalogI4.TickFrequency = 32;
            this.AnalogI4.Location = new System.Drawing.Point(349, 20);
            this.AnalogI4.Name = "AnalogI4";
            this.AnalogI4.Size = new System.Drawing.Size(84, 45);
            this.AnalogI4.TabIndex = 8;
            this.AnalogI4.Scroll += new System.EventHandler(this.AnalogI4_Scroll);
            // 
            // AnalogI4V
            // 
            this.AnalogI4V.AutoSize = true;
            this.AnalogI4V.Location = new System.Drawing.Point(359, 75);
            this.AnalogI4V.Name = "AnalogI4V";
            this.AnalogI4V.Text = "I4: 000";
            // 
            // AnalogI5
            // 
            this.AnalogI5.Maximum = 255;
            this.AnalogI5.TickFrequency = 32;
            this.AnalogI5.Location = new System.Drawing.Point(435, 20);
            this.AnalogI5.Name = "AnalogI5";
            this.AnalogI5.Size = new System.Drawing.Size(84, 45);
            this.AnalogI5.TabIndex = 10;
            this.AnalogI5.Scroll += new System.EventHandler(this.AnalogI5_Scroll);
            // 
            // AnalogI5V
            // 
            this.AnalogI5V.AutoSize = true;
            this.AnalogI5V.Location = new System.Drawing.Point(445, 75);
            this.AnalogI5V.Name = "AnalogI5V";
            this.AnalogI5V.Text = "I5: 000";
            // 
            // AnalogI6
            // 
            this.AnalogI6.Maximum = 255;
            this.AnalogI6.TickFrequency = 32;
            this.AnalogI6.Location = new System.Drawing.Point(521, 20);
            this.AnalogI6.Name = "AnalogI6";
            this.AnalogI6.Size = new System.Drawing.Size(84, 45);
            this.AnalogI6.TabIndex = 12;
            this.AnalogI6.Scroll += new System.EventHandler(this.AnalogI6_Scroll);
            // 
            // AnalogI6V
            // 
            this.AnalogI6V.AutoSize = true;
            this.AnalogI6V.Location = new System.Drawing.Point(531, 75);
            this.AnalogI6V.Name = "AnalogI6V";
            this.AnalogI6V.Text = "I6: 000";
            // 
            // AnalogI7
            // 
            this.AnalogI7.Maximum = 255;
            this.AnalogI7.TickFrequency = 32;
            this.AnalogI7.Location = new System.Drawing.Point(607, 20);
            this.AnalogI7.Name = "AnalogI7";
            this.AnalogI7.Size = new System.Drawing.Size(84, 45);
            this.AnalogI7.TabIndex = 14;
            this.AnalogI7.Scroll += new System.EventHandler(this.AnalogI7_Scroll);
            // 
            // AnalogI7V
            // 
            this.AnalogI7V.AutoSize = true;
            this.AnalogI7V.Location = new System.Drawing.Point(617, 75);
            this.AnalogI7V.Name = "AnalogI7V";
            this.AnalogI7V.Text = "I7: 000";
            // 
            // AnalogO
            // 
            this.AnalogO.Maximum = 255;
            this.AnalogO.TickFrequency = 32;
            this.AnalogO.Location = new System.Drawing.Point(693, 20);
            this.AnalogO.Name = "AnalogO";
            this.AnalogO.Size = new System.Drawing.Size(84, 45);
            this.AnalogO.TabIndex = 16;
            // 
            // AnalogOV
            // 
            this.AnalogOV.AutoSize = true;
            this.AnalogOV.Location = new System.Drawing.Point(703, 75);
            this.AnalogOV.Name = "AnalogOV";
            this.AnalogOV.Text = "O: 000";
            // 
            // PanelDispSettings
            // 
            this.PanelDispSettings.Controls.Add(this.LStepCommands);
            this.PanelDispSettings.Controls.Add(this.StepCommands);
            this.PanelDispSettings.Controls.Add(this.StepCycles);
            this.PanelDispSettings.Controls.Add(this.LTimerUpdateSet);
            this.PanelDispSettings.Controls.Add(this.TimerUpdateSet);
            this.PanelDispSettings.Controls.Add(this.LLoopBlock);
            this.PanelDispSettings.Controls.Add(this.LoopBlock);
            this.PanelDispSettings.Controls.Add(this.LLedDurInp);
            this.PanelDispSettings.Controls.Add(this.LedDurInp);
            this.PanelDispSettings.Controls.Add(this.DispAfterIterate);
            this.PanelDispSettings.Controls.Add(this.MultiThreadSet);
            this.PanelDispSettings.Controls.Add(this.LcdOnAfterReset);
            this.PanelDispSettings.Location = new System.Drawing.Point(5, 505);
            this.PanelDispSettings.Name = "PanelDispSettings";
            this.PanelDispSettings.Size = new System.Drawing.Size(380, 180);
            this.PanelDispSettings.TabStop = false;
            this.PanelDispSettings.Text = "Settings";
            // 
            // LStepCommands
            // 
            this.LStepCommands.AutoSize = true;
            this.LStepCommands.Location = new System.Drawing.Point(8, 23);
            this.LStepCommands.Name = "LStepCommands";
            this.LStepCommands.Text = "Step count:";
            // 
            // StepCommands
            // 
            this.StepCommands.Location = new System.Drawing.Point(150, 20);
            this.StepCommands.Name = "StepCommands";
            this.StepCommands.Size = new System.Drawing.Size(70, 20);
            this.StepCommands.TabIndex = 1;
            this.StepCommands.Text = "1";
            // 
            // StepCycles
            // 
            this.StepCycles.AutoSize = true;
            this.StepCycles.Location = new System.Drawing.Point(230, 21);
            this.StepCycles.Name = "StepCycles";
            this.StepCycles.TabIndex = 2;
            this.StepCycles.Text = "machine cycles";
            this.StepCycles.UseVisualStyleBackColor = true;
            // 
            // LTimerUpdateSet
            // 
            this.LTimerUpdateSet.AutoSize = true;
            this.LTimerUpdateSet.Location = new System.Drawing.Point(8, 48);
            this.LTimerUpdateSet.Name = "LTimerUpdateSet";
            this.LTimerUpdateSet.Text = "Refresh period [ms]:";
            // 
            // TimerUpdateSet
            // 
            this.TimerUpdateSet.Location = new System.Drawing.Point(150, 45);
            this.TimerUpdateSet.Name = "TimerUpdateSet";
            this.TimerUpdateSet.Size = new System.Drawing.Size(70, 20);
            this.TimerUpdateSet.TabIndex = 4;
            this.TimerUpdateSet.Text = "100";
            // 
            // LLoopBlock
            // 
            this.LLoopBlock.AutoSize = true;
            this.LLoopBlock.Location = new System.Drawing.Point(8, 73);
            this.LLoopBlock.Name = "LLoopBlock";
            this.LLoopBlock.Text = "Batch [instructions]:";
            // 
            // LoopBlock
            // 
            this.LoopBlock.Location = new System.Drawing.Point(150, 70);
            this.LoopBlock.Name = "LoopBlock";
            this.LoopBlock.Size = new System.Drawing.Size(70, 20);
            this.LoopBlock.TabIndex = 6;
            this.LoopBlock.Text = "10000";
            // 
            // LLedDurInp
            // 
            this.LLedDurInp.AutoSize = true;
            this.LLedDurInp.Location = new System.Drawing.Point(8, 98);
            this.LLedDurInp.Name = "LLedDurInp";
            this.LLedDurInp.Text = "LED persistence [cycles]:";
            // 
            // LedDurInp
            // 
            this.LedDurInp.Location = new System.Drawing.Point(150, 95);
            this.LedDurInp.Name = "LedDurInp";
            this.LedDurInp.Size = new System.Drawing.Size(70, 20);
            this.LedDurInp.TabIndex = 8;
            this.LedDurInp.Text = "1000";
            // 
            // DispAfterIterate
            // 
            this.DispAfterIterate.AutoSize = true;
            this.DispAfterIterate.Location = new System.Drawing.Point(8, 122);
            this.DispAfterIterate.Name = "DispAfterIterate";
            this.DispAfterIterate.TabIndex = 9;
            this.DispAfterIterate.Text = "Draw once per batch";
            this.DispAfterIterate.UseVisualStyleBackColor = true;
            // 
            // MultiThreadSet
            // 
            this.MultiThreadSet.AutoSize = true;
            this.MultiThreadSet.Checked = true;
            this.MultiThreadSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MultiThreadSet.Location = new System.Drawing.Point(8, 147);
            this.MultiThreadSet.Name = "MultiThreadSet";
            this.MultiThreadSet.TabIndex = 10;
            this.MultiThreadSet.Text = "Run on a worker thread";
            this.MultiThreadSet.UseVisualStyleBackColor = true;
            this.MultiThreadSet.CheckedChanged += new System.EventHandler(this.MultiThreadSet_CheckedChanged);
            // 
            // LcdOnAfterReset
            // 
            this.LcdOnAfterReset.AutoSize = true;
            this.LcdOnAfterReset.Location = new System.Drawing.Point(200, 122);
            this.LcdOnAfterReset.Name = "LcdOnAfterReset";
            this.LcdOnAfterReset.TabIndex = 11;
            this.LcdOnAfterReset.Text = "LCD on after reset";
            this.LcdOnAfterReset.UseVisualStyleBackColor = true;
            // 
            // UpdatePanel
            // 
            this.UpdatePanel.Controls.Add(this.UpdMem);
            this.UpdatePanel.Controls.Add(this.UpdRegs);
            this.UpdatePanel.Controls.Add(this.UpdLED);
            this.UpdatePanel.Controls.Add(this.UpdLCD);
            this.UpdatePanel.Controls.Add(this.UpdTest);
            this.UpdatePanel.Controls.Add(this.UpdTest2);
            this.UpdatePanel.Controls.Add(this.UpdPortsAnalog);
            this.UpdatePanel.Controls.Add(this.UpdPortsDigital);
            this.UpdatePanel.Controls.Add(this.UpdPortsParallel);
            this.UpdatePanel.Controls.Add(this.UpdWatchdog);
            this.UpdatePanel.Location = new System.Drawing.Point(390, 505);
            this.UpdatePanel.Name = "UpdatePanel";
            this.UpdatePanel.Size = new System.Drawing.Size(395, 180);
            this.UpdatePanel.TabStop = false;
            this.UpdatePanel.Text = "Refresh";
            // 
            // UpdMem
            // 
            this.UpdMem.AutoSize = true;
            this.UpdMem.Checked = true;
            this.UpdMem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdMem.Location = new System.Drawing.Point(8, 20);
            this.UpdMem.Name = "UpdMem";
            this.UpdMem.TabIndex = 0;
            this.UpdMem.Text = "Memory";
            this.UpdMem.UseVisualStyleBackColor = true;
            // 
            // UpdRegs
            // 
            this.UpdRegs.AutoSize = true;
            this.UpdRegs.Checked = true;
            this.UpdRegs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdRegs.Location = new System.Drawing.Point(8, 50);
            this.UpdRegs.Name = "UpdRegs";
            this.UpdRegs.TabIndex = 1;
            this.UpdRegs.Text = "Registers";
            this.UpdRegs.UseVisualStyleBackColor = true;
            // 
            // UpdLED
            // 
            this.UpdLED.AutoSize = true;
            this.UpdLED.Checked = true;
            this.UpdLED.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdLED.Location = new System.Drawing.Point(8, 80);
            this.UpdLED.Name = "UpdLED";
            this.UpdLED.TabIndex = 2;
            this.UpdLED.Text = "LED display";
            this.UpdLED.UseVisualStyleBackColor = true;
            this.UpdLED.CheckedChanged += new System.EventHandler(this.UpdLED_CheckedChanged);
            // 
            // UpdLCD
            // 
            this.UpdLCD.AutoSize = true;
            this.UpdLCD.Checked = true;
            this.UpdLCD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdLCD.Location = new System.Drawing.Point(8, 110);
            this.UpdLCD.Name = "UpdLCD";
            this.UpdLCD.TabIndex = 3;
            this.UpdLCD.Text = "LCD";
            this.UpdLCD.UseVisualStyleBackColor = true;
            // 
            // UpdTest
            // 
            this.UpdTest.AutoSize = true;
            this.UpdTest.Checked = true;
            this.UpdTest.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdTest.Location = new System.Drawing.Point(8, 140);
            this.UpdTest.Name = "UpdTest";
            this.UpdTest.TabIndex = 4;
            this.UpdTest.Text = "Test LED and buzzer";
            this.UpdTest.UseVisualStyleBackColor = true;
            this.UpdTest.CheckedChanged += new System.EventHandler(this.UpdTest_CheckedChanged);
            // 
            // UpdTest2
            // 
            this.UpdTest2.AutoSize = true;
            this.UpdTest2.Enabled = false;
            this.UpdTest2.Location = new System.Drawing.Point(198, 20);
            this.UpdTest2.Name = "UpdTest2";
            this.UpdTest2.TabIndex = 5;
            this.UpdTest2.Text = "Test averaged over cycles";
            this.UpdTest2.UseVisualStyleBackColor = true;
            this.UpdTest2.CheckedChanged += new System.EventHandler(this.UpdTest2_CheckedChanged);
            // 
            // UpdPortsAnalog
            // 
            this.UpdPortsAnalog.AutoSize = true;
            this.UpdPortsAnalog.Checked = true;
            this.UpdPortsAnalog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdPortsAnalog.Location = new System.Drawing.Point(198, 50);
            this.UpdPortsAnalog.Name = "UpdPortsAnalog";
            this.UpdPortsAnalog.TabIndex = 6;
            this.UpdPortsAnalog.Text = "A/D and D/A";
            this.UpdPortsAnalog.UseVisualStyleBackColor = true;
            // 
            // UpdPortsDigital
            // 
            this.UpdPortsDigital.AutoSize = true;
            this.UpdPortsDigital.Checked = true;
            this.UpdPortsDigital.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdPortsDigital.Location = new System.Drawing.Point(198, 80);
            this.UpdPortsDigital.Name = "UpdPortsDigital";
            this.UpdPortsDigital.TabIndex = 7;
            this.UpdPortsDigital.Text = "Isolated I/O and RS";
            this.UpdPortsDigital.UseVisualStyleBackColor = true;
            // 
            // UpdPortsParallel
            // 
            this.UpdPortsParallel.AutoSize = true;
            this.UpdPortsParallel.Checked = true;
            this.UpdPortsParallel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdPortsParallel.Location = new System.Drawing.Point(198, 110);
            this.UpdPortsParallel.Name = "UpdPortsParallel";
            this.UpdPortsParallel.TabIndex = 8;
            this.UpdPortsParallel.Text = "8255";
            this.UpdPortsParallel.UseVisualStyleBackColor = true;
            // 
            // UpdWatchdog
            // 
            this.UpdWatchdog.AutoSize = true;
            this.UpdWatchdog.Checked = true;
            this.UpdWatchdog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdWatchdog.Location = new System.Drawing.Point(198, 140);
            this.UpdWatchdog.Name = "UpdWatchdog";
            this.UpdWatchdog.TabIndex = 9;
            this.UpdWatchdog.Text = "Watchdog";
            this.UpdWatchdog.UseVisualStyleBackColor = true;
            // 
            // ScrollAnchor
            // 
            this.ScrollAnchor.Location = new System.Drawing.Point(1240, 685);
            this.ScrollAnchor.Name = "ScrollAnchor";
            this.ScrollAnchor.Size = new System.Drawing.Size(5, 5);
            this.ScrollAnchor.TabIndex = 2;
            // 
            // PanelLoading
            // 
            this.PanelLoading.Controls.Add(this.LoadingMessage);
            this.PanelLoading.Location = new System.Drawing.Point(0, 0);
            this.PanelLoading.Name = "PanelLoading";
            this.PanelLoading.Size = new System.Drawing.Size(1245, 690);
            this.PanelLoading.TabIndex = 3;
            // 
            // LoadingMessage
            // 
            this.LoadingMessage.AutoSize = true;
            this.LoadingMessage.Location = new System.Drawing.Point(560, 330);
            this.LoadingMessage.Name = "LoadingMessage";
            this.LoadingMessage.Text = "Loading...";
            // 
            // MemRows
            // 
            this.MemRows.Name = "MemRows";
            this.MemRows.Width = 35;
            // 
            // C0
            // 
            this.C0.Name = "C0";
            this.C0.Width = 24;
            // 
            // C1
            // 
            this.C1.Name = "C1";
            this.C1.Width = 24;
            // 
            // C2
            // 
            this.C2.Name = "C2";
            this.C2.Width = 24;
            // 
            // C3
            // 
            this.C3.Name = "C3";
            this.C3.Width = 24;
            // 
            // C4
            // 
            this.C4.Name = "C4";
            this.C4.Width = 24;
            // 
            // C5
            // 
            this.C5.Name = "C5";
            this.C5.Width = 24;
            // 
            // C6
            // 
            this.C6.Name = "C6";
            this.C6.Width = 24;
            // 
            // C7
            // 
            this.C7.Name = "C7";
            this.C7.Width = 24;
            // 
            // C8
            // 
            this.C8.Name = "C8";
            this.C8.Width = 24;
            // 
            // C9
            // 
            this.C9.Name = "C9";
            this.C9.Width = 24;
            // 
            // CA
            // 
            this.CA.Name = "CA";
            this.CA.Width = 24;
            // 
            // CB
            // 
            this.CB.Name = "CB";
            this.CB.Width = 24;
            // 
            // CC
            // 
            this.CC.Name = "CC";
            this.CC.Width = 24;
            // 
            // CD
            // 
            this.CD.Name = "CD";
            this.CD.Width = 24;
            // 
            // CE
            // 
            this.CE.Name = "CE";
            this.CE.Width = 24;
            // 
            // CF
            // 
            this.CF.Name = "CF";
            this.CF.Width = 24;
            // 
            // TimerUpdate
            // 
            this.TimerUpdate.Interval = 100;
            this.TimerUpdate.Tick += new System.EventHandler(this.TimerUpdate_Tick);
            // 
            // TimerSpeed
            // 
            this.TimerSpeed.Interval = 500;
            this.TimerSpeed.Tick += new System.EventHandler(this.TimerSpeed_Tick);
            // 
            // DSM51Form
            // 
            this.ClientSize = new System.Drawing.Size(1245, 690);
            this.Controls.Add(this.PanelDebug);
            this.Controls.Add(this.PanelBoard);
            this.Controls.Add(this.ScrollAnchor);
            this.Controls.Add(this.PanelLoading);
            this.Name = "DSM51Form";
            this.Text = "DSM-51";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSM51Form_FormClosing);
            this.Load += new System.EventHandler(this.DSM51Form_Load);
            this.PanelLoading.ResumeLayout(false);
            this.PanelLoading.PerformLayout();
            this.ScrollAnchor.ResumeLayout(false);
            this.UpdatePanel.ResumeLayout(false);
            this.UpdatePanel.PerformLayout();
            this.PanelDispSettings.ResumeLayout(false);
            this.PanelDispSettings.PerformLayout();
            this.PanelAnalog.ResumeLayout(false);
            this.PanelAnalog.PerformLayout();
            this.PanelParallel.ResumeLayout(false);
            this.PanelParallel.PerformLayout();
            this.PanelRS2.ResumeLayout(false);
            this.PanelRS2.PerformLayout();
            this.PanelRS1.ResumeLayout(false);
            this.PanelRS1.PerformLayout();
            this.PanelDigital.ResumeLayout(false);
            this.PanelDigital.PerformLayout();
            this.PanelData.ResumeLayout(false);
            this.PanelData.PerformLayout();
            this.PanelWatchdog.ResumeLayout(false);
            this.PanelWatchdog.PerformLayout();
            this.PanelKeyControl.ResumeLayout(false);
            this.PanelKeyControl.PerformLayout();
            this.PanelKeys.ResumeLayout(false);
            this.PanelKeys.PerformLayout();
            this.PanelTest.ResumeLayout(false);
            this.PanelTest.PerformLayout();
            this.PanelLCD.ResumeLayout(false);
            this.PanelLCD.PerformLayout();
            this.PanelLED.ResumeLayout(false);
            this.PanelLED.PerformLayout();
            this.PanelBoard.ResumeLayout(false);
            this.PanelBoard.PerformLayout();
            this.PanelTraps.ResumeLayout(false);
            this.PanelTraps.PerformLayout();
            this.PanelRegs.ResumeLayout(false);
            this.PanelRegs.PerformLayout();
            this.PanelMem.ResumeLayout(false);
            this.PanelMem.PerformLayout();
            this.PanelDebug.ResumeLayout(false);
            this.PanelDebug.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDS5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDF5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0E)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD0F)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1E)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD1F)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestBuzz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogI7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogO)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Event methods
        //Mouse


        private void MF_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyUp(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.F));
        }
        private void S0_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyDown(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Left));
        }

        private void S0_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyUp(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Left));
        }

        private void S1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyDown(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Down));
        }

        private void S1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyUp(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Down));
        }

        private void S2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyDown(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Up));
        }

        private void S2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyUp(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Up));
        }

        private void S3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyDown(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Right));
        }

        private void S3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyUp(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Right));
        }

        private void S4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyDown(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Escape));
        }

        private void S4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyUp(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Escape));
        }

        private void S5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyDown(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
        }

        private void S5_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                KeyControl_KeyUp(sender, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
        }
        private void openAndClose()
        {
            this.SuspendLayout();
            if (open)
            {
                this.DebugToggle.Text = "<";
                open = !open;
                this.PanelDebug.Visible = true;
                this.PanelBoard.Location = new System.Drawing.Point(PanelBoard.Location.X + 455, PanelBoard.Location.Y);
                this.PanelLoading.Width += 455;
                this.Width += 455;
                this.ScrollAnchor.Location = new System.Drawing.Point(ScrollAnchor.Location.X + 455, ScrollAnchor.Location.Y);
                oWidth += 455;
            }
            else
            {
                this.DebugToggle.Text = ">";
                open = !open;
                this.Width -= 455;
                oWidth -= 455;
                this.ScrollAnchor.Width -= 455;
                this.PanelLoading.Width -= 455;
                this.ScrollAnchor.Location = new System.Drawing.Point(ScrollAnchor.Location.X - 455, ScrollAnchor.Location.Y);
                this.PanelBoard.Location = new System.Drawing.Point(PanelBoard.Location.X - 455, PanelBoard.Location.Y);
                this.PanelDebug.Visible = false;
            }
            this.AutoScroll = false;
            this.AutoScroll = true;
            this.ResumeLayout();
        }
        private void DebugToggle_Click(object sender, EventArgs e)
        {
            openAndClose();
        }

        #endregion

        #region OutputControl
        private void UpdateTestOutputs()
        {
            if (RegBits[(int)Registers.CLK])
                this.TestLED.Image = this.TestDiodeBitmap[(0)];
            else
                this.TestLED.Image = this.TestDiodeBitmap[(16)];
            if (RegBits[(int)Registers.ALEH] == true)
                this.TestBuzz.Image = this.TestBuzzBitmap[(0)];
            else
                TestBuzz.Image = TestBuzzBitmap[6];
        }
        private void UpdateTestOutputsFromCycles()
        {
            try
            {
                int ledLevel = checked((int)Math.Round(TestCyclesD / (double)TestCyclesTotal));
                int buzzLevel = (int)Math.Round(TestCyclesB / (double)TestCyclesTotal);
                switch (ledLevel)
                {
                    case 0: this.TestLED.Image = this.TestDiodeBitmap[(0)]; break;
                    case 1: this.TestLED.Image = this.TestDiodeBitmap[(1)]; break;
                    case 2: this.TestLED.Image = this.TestDiodeBitmap[(1)]; break;
                    case 3: this.TestLED.Image = this.TestDiodeBitmap[(2)]; break;
                    case 4: this.TestLED.Image = this.TestDiodeBitmap[(2)]; break;
                    case 5: this.TestLED.Image = this.TestDiodeBitmap[(3)]; break;
                    case 6: this.TestLED.Image = this.TestDiodeBitmap[(3)]; break;
                    case 7: this.TestLED.Image = this.TestDiodeBitmap[(4)]; break;
                    case 8: this.TestLED.Image = this.TestDiodeBitmap[(4)]; break;
                    case 9: this.TestLED.Image = this.TestDiodeBitmap[(5)]; break;
                    case 10: this.TestLED.Image = this.TestDiodeBitmap[(5)]; break;
                    case 11: this.TestLED.Image = this.TestDiodeBitmap[(6)]; break;
                    case 12: this.TestLED.Image = this.TestDiodeBitmap[(6)]; break;
                    case 13: this.TestLED.Image = this.TestDiodeBitmap[(7)]; break;
                    case 14: this.TestLED.Image = this.TestDiodeBitmap[(7)]; break;
                    case 15: this.TestLED.Image = this.TestDiodeBitmap[(8)]; break;
                    case 16: this.TestLED.Image = this.TestDiodeBitmap[(8)]; break;
                    case 17: this.TestLED.Image = this.TestDiodeBitmap[(9)]; break;
                    case 18: this.TestLED.Image = this.TestDiodeBitmap[(9)]; break;
                    case 19: this.TestLED.Image = this.TestDiodeBitmap[(10)]; break;
                    case 20: this.TestLED.Image = this.TestDiodeBitmap[(10)]; break;
                    case 21: this.TestLED.Image = this.TestDiodeBitmap[(11)]; break;
                    case 22: this.TestLED.Image = this.TestDiodeBitmap[(11)]; break;
                    case 23: this.TestLED.Image = this.TestDiodeBitmap[(12)]; break;
                    case 24: this.TestLED.Image = this.TestDiodeBitmap[(12)]; break;
                    case 25: this.TestLED.Image = this.TestDiodeBitmap[(13)]; break;
                    case 26: this.TestLED.Image = this.TestDiodeBitmap[(13)]; break;
                    case 27: this.TestLED.Image = this.TestDiodeBitmap[(14)]; break;
                    case 28: this.TestLED.Image = this.TestDiodeBitmap[(14)]; break;
                    case 29: this.TestLED.Image = this.TestDiodeBitmap[(15)]; break;
                    case 30: this.TestLED.Image = this.TestDiodeBitmap[(15)]; break;
                    case 31: this.TestLED.Image = this.TestDiodeBitmap[(16)]; break;
                    case 32: this.TestLED.Image = this.TestDiodeBitmap[(16)]; break;
                    case 33: this.TestLED.Image = this.TestDiodeBitmap[(16)]; break;
                }
                switch (buzzLevel)
                {
                    case 0: TestBuzz.Image = TestBuzzBitmap[0]; break;
                    case 1: TestBuzz.Image = TestBuzzBitmap[1]; break;
                    case 2: TestBuzz.Image = TestBuzzBitmap[1]; break;
                    case 3: TestBuzz.Image = TestBuzzBitmap[2]; break;
                    case 4: TestBuzz.Image = TestBuzzBitmap[2]; break;
                    case 5: TestBuzz.Image = TestBuzzBitmap[3]; break;
                    case 6: TestBuzz.Image = TestBuzzBitmap[3]; break;
                    case 7: TestBuzz.Image = TestBuzzBitmap[4]; break;
                    case 8: TestBuzz.Image = TestBuzzBitmap[4]; break;
                    case 9: TestBuzz.Image = TestBuzzBitmap[5]; break;
                    case 10: TestBuzz.Image = TestBuzzBitmap[5]; break;
                    case 11: TestBuzz.Image = TestBuzzBitmap[6]; break;
                    case 12: TestBuzz.Image = TestBuzzBitmap[6]; break;
                    case 13: TestBuzz.Image = TestBuzzBitmap[6]; break;
                }
            }
            catch
            {
                if (RegBits[(int)Registers.CLK])
                    this.TestLED.Image = this.TestDiodeBitmap[(0)];
                else
                    this.TestLED.Image = this.TestDiodeBitmap[(16)];
                if (RegBits[(int)Registers.ALEH] == true)
                    this.TestBuzz.Image = this.TestBuzzBitmap[(0)];
                else
                    this.TestBuzz.Image = this.TestBuzzBitmap[6];
            }
        }
        private void UpdateIsoOutputs()
        {
            this.IsoO1.Checked = RegBits[(int)Registers.P1_2];
            this.IsoO2.Checked = RegBits[(int)Registers.P1_3];
        }

        private void UpdateRs2Output()
        {
            this.RS2O.Checked = RegBits[(int)Registers.P1_0];
        }
        private void RefreshTestOutputs()
        {
            if (RegBits[(int)Registers.CLK])
                this.TestLED.Image = this.TestDiodeBitmap[(0)];
            else
                this.TestLED.Image = this.TestDiodeBitmap[(16)];
            if (RegBits[(int)Registers.ALEH] == true)
                this.TestBuzz.Image = this.TestBuzzBitmap[(0)];
            else
                TestBuzz.Image = TestBuzzBitmap[6];
            this.PanelTest.Refresh();
        }
        private void RefreshTestOutputsFromCycles()
        {
            try
            {
                int ledLevel = checked((int)Math.Round(TestCyclesD / (double)TestCyclesTotal));
                int buzzLevel = (int)Math.Round(TestCyclesB / (double)TestCyclesTotal);
                switch (ledLevel)
                {
                    case 0: this.TestLED.Image = this.TestDiodeBitmap[(0)]; break;
                    case 1: this.TestLED.Image = this.TestDiodeBitmap[(1)]; break;
                    case 2: this.TestLED.Image = this.TestDiodeBitmap[(1)]; break;
                    case 3: this.TestLED.Image = this.TestDiodeBitmap[(2)]; break;
                    case 4: this.TestLED.Image = this.TestDiodeBitmap[(2)]; break;
                    case 5: this.TestLED.Image = this.TestDiodeBitmap[(3)]; break;
                    case 6: this.TestLED.Image = this.TestDiodeBitmap[(3)]; break;
                    case 7: this.TestLED.Image = this.TestDiodeBitmap[(4)]; break;
                    case 8: this.TestLED.Image = this.TestDiodeBitmap[(4)]; break;
                    case 9: this.TestLED.Image = this.TestDiodeBitmap[(5)]; break;
                    case 10: this.TestLED.Image = this.TestDiodeBitmap[(5)]; break;
                    case 11: this.TestLED.Image = this.TestDiodeBitmap[(6)]; break;
                    case 12: this.TestLED.Image = this.TestDiodeBitmap[(6)]; break;
                    case 13: this.TestLED.Image = this.TestDiodeBitmap[(7)]; break;
                    case 14: this.TestLED.Image = this.TestDiodeBitmap[(7)]; break;
                    case 15: this.TestLED.Image = this.TestDiodeBitmap[(8)]; break;
                    case 16: this.TestLED.Image = this.TestDiodeBitmap[(8)]; break;
                    case 17: this.TestLED.Image = this.TestDiodeBitmap[(9)]; break;
                    case 18: this.TestLED.Image = this.TestDiodeBitmap[(9)]; break;
                    case 19: this.TestLED.Image = this.TestDiodeBitmap[(10)]; break;
                    case 20: this.TestLED.Image = this.TestDiodeBitmap[(10)]; break;
                    case 21: this.TestLED.Image = this.TestDiodeBitmap[(11)]; break;
                    case 22: this.TestLED.Image = this.TestDiodeBitmap[(11)]; break;
                    case 23: this.TestLED.Image = this.TestDiodeBitmap[(12)]; break;
                    case 24: this.TestLED.Image = this.TestDiodeBitmap[(12)]; break;
                    case 25: this.TestLED.Image = this.TestDiodeBitmap[(13)]; break;
                    case 26: this.TestLED.Image = this.TestDiodeBitmap[(13)]; break;
                    case 27: this.TestLED.Image = this.TestDiodeBitmap[(14)]; break;
                    case 28: this.TestLED.Image = this.TestDiodeBitmap[(14)]; break;
                    case 29: this.TestLED.Image = this.TestDiodeBitmap[(15)]; break;
                    case 30: this.TestLED.Image = this.TestDiodeBitmap[(15)]; break;
                    case 31: this.TestLED.Image = this.TestDiodeBitmap[(16)]; break;
                    case 32: this.TestLED.Image = this.TestDiodeBitmap[(16)]; break;
                    case 33: this.TestLED.Image = this.TestDiodeBitmap[(16)]; break;
                }
                switch (buzzLevel)
                {
                    case 0: TestBuzz.Image = TestBuzzBitmap[0]; break;
                    case 1: TestBuzz.Image = TestBuzzBitmap[1]; break;
                    case 2: TestBuzz.Image = TestBuzzBitmap[1]; break;
                    case 3: TestBuzz.Image = TestBuzzBitmap[2]; break;
                    case 4: TestBuzz.Image = TestBuzzBitmap[2]; break;
                    case 5: TestBuzz.Image = TestBuzzBitmap[3]; break;
                    case 6: TestBuzz.Image = TestBuzzBitmap[3]; break;
                    case 7: TestBuzz.Image = TestBuzzBitmap[4]; break;
                    case 8: TestBuzz.Image = TestBuzzBitmap[4]; break;
                    case 9: TestBuzz.Image = TestBuzzBitmap[5]; break;
                    case 10: TestBuzz.Image = TestBuzzBitmap[5]; break;
                    case 11: TestBuzz.Image = TestBuzzBitmap[6]; break;
                    case 12: TestBuzz.Image = TestBuzzBitmap[6]; break;
                    case 13: TestBuzz.Image = TestBuzzBitmap[6]; break;
                }
            }
            catch
            {
                if (RegBits[(int)Registers.CLK])
                    this.TestLED.Image = this.TestDiodeBitmap[(0)];
                else
                    this.TestLED.Image = this.TestDiodeBitmap[(16)];
                if (RegBits[(int)Registers.ALEH] == true)
                    this.TestBuzz.Image = this.TestBuzzBitmap[(0)];
                else
                    this.TestBuzz.Image = this.TestBuzzBitmap[6];
            }
            this.PanelTest.Refresh();
        }

        private void RefreshIsoOutputs()
        {
            this.IsoO1.Checked = RegBits[(int)Registers.P1_2];
            this.IsoO2.Checked = RegBits[(int)Registers.P1_3];
            this.PanelDigital.Refresh();
        }

        private void RefreshRs2Output()
        {
            this.RS2O.Checked = RegBits[(int)Registers.P1_0];
            this.PanelRS2.Refresh();
        }
        private delegate void Del();



        #endregion
    }
}
