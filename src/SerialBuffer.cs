using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DSM_51
{
    /// <summary>
    /// The board's serial data window. The user picks the line, its speed and parity, and sends
    /// typed bytes through BitsI. The board fills BitsO with each frame it sends, and
    /// BuffWriteOut shows it in Term.
    /// </summary>
    public class SerialBuffer : Form
    {
        System.ComponentModel.IContainer components;
        ComboBox BuffLine;
        ComboBox BuffSpeed;
        ComboBox BuffParity;
        TextBox BuffData;
        Button BuffSend;
        Button BuffSecond;
        public Terminal Term;

        /// <summary>
        /// Line levels still to be put on the board's input, one per bit time. UpdateBuffer
        /// removes them from the front on the emulation thread while BuffWorkingI is set.
        /// </summary>
        public List<bool> BitsI = new List<bool>();
        /// <summary>
        /// The frame UpdateBuffer sampled from the board's output: start, 8 data bits with the
        /// lowest first, parity when BuffParityMode is not 0, stop.
        /// </summary>
        public List<bool> BitsO = new List<bool>();
        /// <summary>
        /// 0 no parity, 1 even parity, 2 odd parity.
        /// </summary>
        public int BuffParityMode = 0;
        public DSM51Form FormMain;
        /// <summary>
        /// Set by the board when it closes. Term is no longer refreshed then.
        /// </summary>
        public bool TerminalNotActive = false;
        // Text received since the last TerminalRefresh tick.
        string TermPending = "";

        public SerialBuffer()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BuffLine = new ComboBox();
            this.BuffSpeed = new ComboBox();
            this.BuffParity = new ComboBox();
            this.Term = new Terminal();
            this.BuffData = new TextBox();
            this.BuffSend = new Button();
            this.BuffSecond = new Button();
            this.Term.TerminalRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // BuffLine
            //
            this.BuffLine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.BuffLine.Items.AddRange(new object[] {
                "No line",
                "RS1: RXD/TXD",
                "RS2: out P1.0, in P3.2",
                "Isolated: out P1.2, in P3.4"});
            this.BuffLine.Location = new Point(8, 8);
            this.BuffLine.Name = "BuffLine";
            this.BuffLine.Size = new Size(284, 21);
            this.BuffLine.SelectedIndex = 0;
            this.BuffLine.SelectedIndexChanged += new EventHandler(this.BuffLine_SelectedIndexChanged);
            //
            // BuffSpeed
            //
            this.BuffSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.BuffSpeed.Items.AddRange(new object[] {
                "1200",
                "2400",
                "4800",
                "9600",
                "19200",
                "38400",
                "57600",
                "115200"});
            this.BuffSpeed.Location = new Point(8, 36);
            this.BuffSpeed.Name = "BuffSpeed";
            this.BuffSpeed.Size = new Size(138, 21);
            this.BuffSpeed.SelectedIndex = 3;
            this.BuffSpeed.SelectedIndexChanged += new EventHandler(this.BuffSpeed_SelectedIndexChanged);
            //
            // BuffParity
            //
            this.BuffParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.BuffParity.Items.AddRange(new object[] {
                "No parity",
                "Even parity",
                "Odd parity"});
            this.BuffParity.Location = new Point(154, 36);
            this.BuffParity.Name = "BuffParity";
            this.BuffParity.Size = new Size(138, 21);
            this.BuffParity.SelectedIndex = 0;
            this.BuffParity.SelectedIndexChanged += new EventHandler(this.BuffParity_SelectedIndexChanged);
            //
            // Term
            //
            this.Term.Font = new Font("Courier New", 9F);
            this.Term.Location = new Point(8, 64);
            this.Term.Multiline = true;
            this.Term.Name = "Term";
            this.Term.ReadOnly = true;
            this.Term.ScrollBars = ScrollBars.Vertical;
            this.Term.Size = new Size(284, 200);
            //
            // TerminalRefresh
            //
            this.Term.TerminalRefresh.Interval = 100;
            this.Term.TerminalRefresh.Tick += new EventHandler(this.TerminalRefresh_Tick);
            this.Term.TerminalRefresh.Enabled = true;
            //
            // BuffData
            //
            this.BuffData.Location = new Point(8, 272);
            this.BuffData.Name = "BuffData";
            this.BuffData.Size = new Size(200, 20);
            //
            // BuffSend
            //
            this.BuffSend.Location = new Point(214, 270);
            this.BuffSend.Name = "BuffSend";
            this.BuffSend.Size = new Size(78, 23);
            this.BuffSend.Text = "Send";
            this.BuffSend.Click += new EventHandler(this.BuffSend_Click);
            //
            // BuffSecond
            //
            this.BuffSecond.Location = new Point(8, 300);
            this.BuffSecond.Name = "BuffSecond";
            this.BuffSecond.Size = new Size(284, 23);
            this.BuffSecond.Text = "Second board";
            this.BuffSecond.Click += new EventHandler(this.BuffSecond_Click);
            //
            // SerialBuffer
            //
            this.AcceptButton = this.BuffSend;
            this.ClientSize = new Size(300, 331);
            this.Controls.Add(this.BuffLine);
            this.Controls.Add(this.BuffSpeed);
            this.Controls.Add(this.BuffParity);
            this.Controls.Add(this.Term);
            this.Controls.Add(this.BuffData);
            this.Controls.Add(this.BuffSend);
            this.Controls.Add(this.BuffSecond);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SerialBuffer";
            this.Text = "Serial data";
            this.FormClosing += new FormClosingEventHandler(this.SerialBuffer_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Turns the frame in BitsO into a byte and adds it to Term as two hex digits and the
        /// character, for example "42  B". Control characters (00h-1Fh, 7Fh-9Fh) are shown as
        /// '.'. A frame shorter than start and 8 data bits is ignored.
        /// </summary>
        public void BuffWriteOut()
        {
            if (BitsO.Count < 9)
                return;
            int Data = 0;
            for (int i = 8; i >= 1; i--)
            {
                Data = (Data << 1) | (BitsO[i] ? 1 : 0);
            }
            char Ch = '.';
            if (Data >= 32 && (Data < 127 || Data > 159))
                Ch = (char)Data;
            TermPending += FormMain.IntToHex8(Data) + "  " + Ch + "\r\n";
        }

        /// <summary>
        /// Called by the board when the last bit in BitsI has been sent. Sending is allowed again.
        /// </summary>
        public void SendEnd()
        {
            this.BuffSend.Enabled = true;
        }

        /// <summary>
        /// Frames each byte typed in BuffData, as hex separated by spaces (for example "41 0D"),
        /// into BitsI: start 0, 8 bits with the lowest first, parity if BuffParityMode is set,
        /// stop 1. Nothing is sent if a byte is not valid. Send stays disabled until SendEnd, so
        /// BitsI is not changed while the board is taking bits from it. Nothing is sent while no
        /// line is chosen.
        /// </summary>
        public void SendBytes()
        {
            List<int> Bytes = new List<int>();
            foreach (string S in BuffData.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int Data;
                if (!int.TryParse(S, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out Data) || Data > 255)
                {
                    MessageBox.Show("Not a hex byte: " + S, this.Text);
                    return;
                }
                Bytes.Add(Data);
            }
            if (Bytes.Count == 0 || BuffLine.SelectedIndex == 0)
                return;
            foreach (int Data in Bytes)
            {
                bool Parity = false;
                BitsI.Add(false);
                for (int i = 0; i < 8; i++)
                {
                    bool B = ((Data >> i) & 1) == 1;
                    BitsI.Add(B);
                    Parity ^= B;
                }
                // Parity holds true for an odd number of ones. Even parity sends it as it is,
                // odd parity sends it inverted.
                if (BuffParityMode == 1)
                    BitsI.Add(Parity);
                if (BuffParityMode == 2)
                    BitsI.Add(!Parity);
                BitsI.Add(true);
            }
            this.BuffSend.Enabled = false;
            FormMain.BuffCounterI = 0;
            FormMain.BuffWorkingI = true;
        }

        void BuffSend_Click(object sender, EventArgs e)
        {
            SendBytes();
        }

        void BuffLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // At most one line is switched on. Index 0 leaves the board's lines alone.
            if (FormMain == null)
                return;
            FormMain.BuffCom1 = (BuffLine.SelectedIndex == 1);
            FormMain.BuffCom2 = (BuffLine.SelectedIndex == 2);
            FormMain.BuffCom3 = (BuffLine.SelectedIndex == 3);
        }

        void BuffSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The board runs 921600 machine cycles per second, so 9600 baud is 96 cycles per bit.
            if (FormMain == null)
                return;
            FormMain.BuffPeriod = 921600 / int.Parse((string)BuffSpeed.SelectedItem);
        }

        void BuffParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuffParityMode = BuffParity.SelectedIndex;
        }

        void BuffSecond_Click(object sender, EventArgs e)
        {
            // A closed second board is replaced by a new one. An open one is only shown again.
            if (FormMain.drugiDSM == null || FormMain.drugiDSM.IsDisposed)
            {
                FormMain.drugiDSM = new DSM51Form(new string[0], FormMain);
            }
            FormMain.drugiDSM.Show();
        }

        void TerminalRefresh_Tick(object sender, EventArgs e)
        {
            if (TerminalNotActive || TermPending.Length == 0)
                return;
            Term.AppendText(TermPending);
            TermPending = "";
        }

        void SerialBuffer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by hand only hides the window, so DataTransButton can show this instance
            // again. The board's own Close while it closes is hidden the same way, and the window
            // goes when the application ends.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The text view of what the board sent. SerialBuffer adds new text on each TerminalRefresh
    /// tick.
    /// </summary>
    public class Terminal : TextBox
    {
        public System.Windows.Forms.Timer TerminalRefresh;
    }
}
