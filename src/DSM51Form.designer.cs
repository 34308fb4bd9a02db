using System;
using System.Drawing;
using System.Windows.Forms;

namespace DSM_51
{
    public partial class DSM51Form : Form
    {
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
            if (open)
            {
                this.button1.Text = "<";
                open = !open;
                this.panel2.Visible = true;
                this.panel1.Location = new System.Drawing.Point(panel1.Location.X + 455, panel1.Location.Y);
                this.PanelLoading.Width += 455;
                this.Width += 455;
                this.ScrollAnchor.Location = new System.Drawing.Point(ScrollAnchor.Location.X + 455, ScrollAnchor.Location.Y);
                oWidth += 455;
            }
            else
            {
                this.button1.Text = ">";
                open = !open;
                this.Width -= 455;
                oWidth -= 455;
                this.ScrollAnchor.Width -= 455;
                this.PanelLoading.Width -= 455;
                this.ScrollAnchor.Location = new System.Drawing.Point(ScrollAnchor.Location.X - 455, ScrollAnchor.Location.Y);
                this.panel1.Location = new System.Drawing.Point(panel1.Location.X - 455, panel1.Location.Y);
                this.panel2.Visible = false;
            }
            this.AutoScroll = false;
            this.AutoScroll = true;
            this.SuspendLayout();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            openAndClose();
        }

        #endregion

        #region OutputControl
        private void UpdateTestOutputs()
        {
            if (RegBits[151])
                this.TestLED.Image = this.TestDiodeBitmap[(0)];
            else
                this.TestLED.Image = this.TestDiodeBitmap[(16)];
            if ((bool)RegBits[149] == true)
                this.TestBuzz.Image = this.TestBuzzBitmap[(0)];
            else
                TestBuzz.Image = TestBuzzBitmap[6];
        }
        private void UpdateTestOutputsFromCycles()
        {
            try
            {
                int ledLevel = (int)Math.Round(TestCyclesD / (double)TestCyclesTotal);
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
                if (RegBits[151])
                    this.TestLED.Image = this.TestDiodeBitmap[(0)];
                else
                    this.TestLED.Image = this.TestDiodeBitmap[(16)];
                if ((bool)RegBits[149] == true)
                    this.TestBuzz.Image = this.TestBuzzBitmap[(0)];
                else
                    this.TestBuzz.Image = this.TestBuzzBitmap[6];
            }
        }
        private void UpdateIsoOutputs()
        {
            this.IsoO1.Checked = (bool)RegBits[146];
            this.IsoO2.Checked = (bool)RegBits[147];
        }

        private void UpdateRs2Output()
        {
            this.RS2O.Checked = (bool)RegBits[144];
        }
        private void RefreshTestOutputs()
        {
            if (RegBits[151])
                this.TestLED.Image = this.TestDiodeBitmap[(0)];
            else
                this.TestLED.Image = this.TestDiodeBitmap[(16)];
            if ((bool)RegBits[149] == true)
                this.TestBuzz.Image = this.TestBuzzBitmap[(0)];
            else
                TestBuzz.Image = TestBuzzBitmap[6];
            this.PanelTest.Refresh();
        }
        private void RefreshTestOutputsFromCycles()
        {
            try
            {
                int ledLevel = (int)Math.Round(TestCyclesD / (double)TestCyclesTotal);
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
                if (RegBits[151])
                    this.TestLED.Image = this.TestDiodeBitmap[(0)];
                else
                    this.TestLED.Image = this.TestDiodeBitmap[(16)];
                if ((bool)RegBits[149] == true)
                    this.TestBuzz.Image = this.TestBuzzBitmap[(0)];
                else
                    this.TestBuzz.Image = this.TestBuzzBitmap[6];
            }
            this.PanelTest.Refresh();
        }

        private void RefreshIsoOutputs()
        {
            this.IsoO1.Checked = (bool)RegBits[146];
            this.IsoO2.Checked = (bool)RegBits[147];
            this.PanelDigital.Refresh();
        }

        private void RefreshRs2Output()
        {
            this.RS2O.Checked = (bool)RegBits[144];
            this.PanelRS2.Refresh();
        }
        private delegate void Del();



        #endregion
    }
}
