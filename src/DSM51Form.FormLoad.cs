/*
 * Sets up the main form when it first loads. It sizes the window to fit the screen, fills a table
 * of 256 embedded LED images, and builds LCD character glyphs pixel by pixel from 2048 bytes of
 * the file HD44780.ROM, in four colour variants per character. The first 64 bytes of that file are
 * also kept as default user character memory, and a failed read only switches LCD updates off. A
 * loading panel covers the form while this runs. Afterwards the code fixes the window size for
 * scrollbars, calls PrgZero_Click, passes the file named by AutostartFile to LoadHex if it is set,
 * and finishes with openAndClose.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
namespace DSM_51
{
    public partial class DSM51Form : Form
    {
        /// <summary>
        /// Runs start-up in a fixed order: window sizing; then PrepareBitmaps and LoadROM; then the
        /// image tables, the ROM font, the first display images and the memory grid. PrgZero_Click,
        /// the optional GetParams and LoadHex pair, and openAndClose come only at the end, so every
        /// table set up here is already filled when they run.
        /// </summary>
        private void DSM51Form_Load(System.Object sender, System.EventArgs e)
        {
            // Both controls are raised above the rest of the form so they cover it during the slow
            // setup below. The message is cleared and the panel hidden near the end of this
            // method.
            PanelLoading.BringToFront();
            LoadingMessage.BringToFront();
            // The target client width is the right edge of ScrollAnchor, less 455 pixels when open
            // is true. For example, with ScrollAnchor at Left 1200 and Width 10, NewWidth is 1210,
            // or 755 when open.
            int NewWidth = ScrollAnchor.Left + ScrollAnchor.Width - (open ? 455 : 0);
            // The target client height is the bottom edge of ScrollAnchor, so the client area just
            // reaches it without a gap.
            int NewHeight = ScrollAnchor.Top + ScrollAnchor.Height;
            int ScrWidth;
            int ScrHeight;
            bool WinSizeInt;
            bool YShortened;
            // NewSize holds the client dimension that is left after one side is clamped to the
            // screen. It stays 0 unless exactly one dimension is clamped.
            int NewSize = 0;
            // tmp holds the scrollbar correction that is computed at the end, after AutoScroll is
            // switched on.
            int tmp;
            // WorkingArea is the primary screen without the taskbar. Its width is reduced by the
            // same 455 pixels as NewWidth when open, so the outer width is compared against the
            // reduced space.
            ScrWidth = Screen.PrimaryScreen.WorkingArea.Width - (open ? 455 : 0);
            ScrHeight = Screen.PrimaryScreen.WorkingArea.Height;
            // WinSizeInt marks that exactly one dimension was clamped and needs the correction at
            // the end. YShortened then tells which one.
            WinSizeInt = false;
            YShortened = false;
            // Compares the window's current outer size, borders included, against the working
            // area. Using & instead of && evaluates both sides, which gives the same result here
            // because both sides are plain comparisons.
            if (this.Width > ScrWidth & this.Height > ScrHeight)
            {
                // When both dimensions are too large, the outer size becomes 10 pixels less than
                // the working area in each direction. ClientSize is not matched to the anchor, and
                // WinSizeInt stays false, so no correction runs later and AutoScroll alone deals
                // with the overflow.
                this.Width = ScrWidth - 10;
                this.Height = ScrHeight - 10;
            }
            else if (this.Width > ScrWidth)
            {
                // YShortened here records that the width was clamped and the height was set from
                // NewHeight. The height is corrected at the end once AutoScroll is on.
                YShortened = true;
                // The outer width is clamped to the screen. The client width that results, smaller
                // by the width of the borders, is then read back into NewSize.
                this.Width = ScrWidth;
                NewSize = ClientSize.Width;
                // Keeps that client width and asks for the full anchor height. For example, with
                // NewSize 1180 and NewHeight 600 the client area becomes 1180 by 600.
                ClientSize = new Size(NewSize, NewHeight);
                // Marks this case for the height correction made after AutoScroll is on.
                WinSizeInt = true;
            }
            else if (this.Height > ScrHeight)
            {
                // The mirror case: the height is clamped and the width is given the full anchor
                // width. A false YShortened sends the final correction to the width branch.
                YShortened = false;
                this.Height = ScrHeight;
                // NewSize now holds the client height that is left after the outer height was
                // clamped to the screen height.
                NewSize = ClientSize.Height;
                // Keeps the clamped client height and requests the full NewWidth. For example,
                // with NewWidth 800 and NewSize 560 the client area becomes 800 by 560.
                ClientSize = new Size(NewWidth, NewSize);
                WinSizeInt = true;
            }
            else
            {
                // Everything fits, so the client area is sized exactly to the anchor, and
                // WinSizeInt stays false, so no correction is made later.
                ClientSize = new Size(NewWidth, NewHeight);
            }

            // Processes pending window messages, so the loading panel just brought to the front
            // can paint before the long work that follows.
            Application.DoEvents();
            // PrepareBitmaps and LoadROM are called here, after sizing and before any image table
            // in this method is filled.
            PrepareBitmaps();
            LoadROM();
            // Fills the 256-entry LED image table so that index i holds the resource whose name
            // ends in i as two uppercase hex digits. Index 10 is LED0A, index 171 is LEDAB and
            // index 255 is LEDFF, so a byte value from 0 to 255 selects its image directly as the
            // index. Index 0 is the image given to each LEDS control further down.
            LEDDisp[0] = Properties.Resources.LED00;
            LEDDisp[1] = Properties.Resources.LED01;
            LEDDisp[2] = Properties.Resources.LED02;
            LEDDisp[3] = Properties.Resources.LED03;
            LEDDisp[4] = Properties.Resources.LED04;
            LEDDisp[5] = Properties.Resources.LED05;
            LEDDisp[6] = Properties.Resources.LED06;
            LEDDisp[7] = Properties.Resources.LED07;
            LEDDisp[8] = Properties.Resources.LED08;
            LEDDisp[9] = Properties.Resources.LED09;
            LEDDisp[10] = Properties.Resources.LED0A;
            LEDDisp[11] = Properties.Resources.LED0B;
            LEDDisp[12] = Properties.Resources.LED0C;
            LEDDisp[13] = Properties.Resources.LED0D;
            LEDDisp[14] = Properties.Resources.LED0E;
            LEDDisp[15] = Properties.Resources.LED0F;
            LEDDisp[16] = Properties.Resources.LED10;
            LEDDisp[17] = Properties.Resources.LED11;
            LEDDisp[18] = Properties.Resources.LED12;
            LEDDisp[19] = Properties.Resources.LED13;
            LEDDisp[20] = Properties.Resources.LED14;
            LEDDisp[21] = Properties.Resources.LED15;
            LEDDisp[22] = Properties.Resources.LED16;
            LEDDisp[23] = Properties.Resources.LED17;
            LEDDisp[24] = Properties.Resources.LED18;
            LEDDisp[25] = Properties.Resources.LED19;
            LEDDisp[26] = Properties.Resources.LED1A;
            LEDDisp[27] = Properties.Resources.LED1B;
            LEDDisp[28] = Properties.Resources.LED1C;
            LEDDisp[29] = Properties.Resources.LED1D;
            LEDDisp[30] = Properties.Resources.LED1E;
            LEDDisp[31] = Properties.Resources.LED1F;
            LEDDisp[32] = Properties.Resources.LED20;
            LEDDisp[33] = Properties.Resources.LED21;
            LEDDisp[34] = Properties.Resources.LED22;
            LEDDisp[35] = Properties.Resources.LED23;
            LEDDisp[36] = Properties.Resources.LED24;
            LEDDisp[37] = Properties.Resources.LED25;
            LEDDisp[38] = Properties.Resources.LED26;
            LEDDisp[39] = Properties.Resources.LED27;
            LEDDisp[40] = Properties.Resources.LED28;
            LEDDisp[41] = Properties.Resources.LED29;
            LEDDisp[42] = Properties.Resources.LED2A;
            LEDDisp[43] = Properties.Resources.LED2B;
            LEDDisp[44] = Properties.Resources.LED2C;
            LEDDisp[45] = Properties.Resources.LED2D;
            LEDDisp[46] = Properties.Resources.LED2E;
            LEDDisp[47] = Properties.Resources.LED2F;
            LEDDisp[48] = Properties.Resources.LED30;
            LEDDisp[49] = Properties.Resources.LED31;
            LEDDisp[50] = Properties.Resources.LED32;
            LEDDisp[51] = Properties.Resources.LED33;
            LEDDisp[52] = Properties.Resources.LED34;
            LEDDisp[53] = Properties.Resources.LED35;
            LEDDisp[54] = Properties.Resources.LED36;
            LEDDisp[55] = Properties.Resources.LED37;
            LEDDisp[56] = Properties.Resources.LED38;
            LEDDisp[57] = Properties.Resources.LED39;
            LEDDisp[58] = Properties.Resources.LED3A;
            LEDDisp[59] = Properties.Resources.LED3B;
            LEDDisp[60] = Properties.Resources.LED3C;
            LEDDisp[61] = Properties.Resources.LED3D;
            LEDDisp[62] = Properties.Resources.LED3E;
            LEDDisp[63] = Properties.Resources.LED3F;
            LEDDisp[64] = Properties.Resources.LED40;
            LEDDisp[65] = Properties.Resources.LED41;
            LEDDisp[66] = Properties.Resources.LED42;
            LEDDisp[67] = Properties.Resources.LED43;
            LEDDisp[68] = Properties.Resources.LED44;
            LEDDisp[69] = Properties.Resources.LED45;
            LEDDisp[70] = Properties.Resources.LED46;
            LEDDisp[71] = Properties.Resources.LED47;
            LEDDisp[72] = Properties.Resources.LED48;
            LEDDisp[73] = Properties.Resources.LED49;
            LEDDisp[74] = Properties.Resources.LED4A;
            LEDDisp[75] = Properties.Resources.LED4B;
            LEDDisp[76] = Properties.Resources.LED4C;
            LEDDisp[77] = Properties.Resources.LED4D;
            LEDDisp[78] = Properties.Resources.LED4E;
            LEDDisp[79] = Properties.Resources.LED4F;
            LEDDisp[80] = Properties.Resources.LED50;
            LEDDisp[81] = Properties.Resources.LED51;
            LEDDisp[82] = Properties.Resources.LED52;
            LEDDisp[83] = Properties.Resources.LED53;
            LEDDisp[84] = Properties.Resources.LED54;
            LEDDisp[85] = Properties.Resources.LED55;
            LEDDisp[86] = Properties.Resources.LED56;
            LEDDisp[87] = Properties.Resources.LED57;
            LEDDisp[88] = Properties.Resources.LED58;
            LEDDisp[89] = Properties.Resources.LED59;
            LEDDisp[90] = Properties.Resources.LED5A;
            LEDDisp[91] = Properties.Resources.LED5B;
            LEDDisp[92] = Properties.Resources.LED5C;
            LEDDisp[93] = Properties.Resources.LED5D;
            LEDDisp[94] = Properties.Resources.LED5E;
            LEDDisp[95] = Properties.Resources.LED5F;
            LEDDisp[96] = Properties.Resources.LED60;
            LEDDisp[97] = Properties.Resources.LED61;
            LEDDisp[98] = Properties.Resources.LED62;
            LEDDisp[99] = Properties.Resources.LED63;
            LEDDisp[100] = Properties.Resources.LED64;
            LEDDisp[101] = Properties.Resources.LED65;
            LEDDisp[102] = Properties.Resources.LED66;
            LEDDisp[103] = Properties.Resources.LED67;
            LEDDisp[104] = Properties.Resources.LED68;
            LEDDisp[105] = Properties.Resources.LED69;
            LEDDisp[106] = Properties.Resources.LED6A;
            LEDDisp[107] = Properties.Resources.LED6B;
            LEDDisp[108] = Properties.Resources.LED6C;
            LEDDisp[109] = Properties.Resources.LED6D;
            LEDDisp[110] = Properties.Resources.LED6E;
            LEDDisp[111] = Properties.Resources.LED6F;
            LEDDisp[112] = Properties.Resources.LED70;
            LEDDisp[113] = Properties.Resources.LED71;
            LEDDisp[114] = Properties.Resources.LED72;
            LEDDisp[115] = Properties.Resources.LED73;
            LEDDisp[116] = Properties.Resources.LED74;
            LEDDisp[117] = Properties.Resources.LED75;
            LEDDisp[118] = Properties.Resources.LED76;
            LEDDisp[119] = Properties.Resources.LED77;
            LEDDisp[120] = Properties.Resources.LED78;
            LEDDisp[121] = Properties.Resources.LED79;
            LEDDisp[122] = Properties.Resources.LED7A;
            LEDDisp[123] = Properties.Resources.LED7B;
            LEDDisp[124] = Properties.Resources.LED7C;
            LEDDisp[125] = Properties.Resources.LED7D;
            LEDDisp[126] = Properties.Resources.LED7E;
            LEDDisp[127] = Properties.Resources.LED7F;
            LEDDisp[128] = Properties.Resources.LED80;
            LEDDisp[129] = Properties.Resources.LED81;
            LEDDisp[130] = Properties.Resources.LED82;
            LEDDisp[131] = Properties.Resources.LED83;
            LEDDisp[132] = Properties.Resources.LED84;
            LEDDisp[133] = Properties.Resources.LED85;
            LEDDisp[134] = Properties.Resources.LED86;
            LEDDisp[135] = Properties.Resources.LED87;
            LEDDisp[136] = Properties.Resources.LED88;
            LEDDisp[137] = Properties.Resources.LED89;
            LEDDisp[138] = Properties.Resources.LED8A;
            LEDDisp[139] = Properties.Resources.LED8B;
            LEDDisp[140] = Properties.Resources.LED8C;
            LEDDisp[141] = Properties.Resources.LED8D;
            LEDDisp[142] = Properties.Resources.LED8E;
            LEDDisp[143] = Properties.Resources.LED8F;
            LEDDisp[144] = Properties.Resources.LED90;
            LEDDisp[145] = Properties.Resources.LED91;
            LEDDisp[146] = Properties.Resources.LED92;
            LEDDisp[147] = Properties.Resources.LED93;
            LEDDisp[148] = Properties.Resources.LED94;
            LEDDisp[149] = Properties.Resources.LED95;
            LEDDisp[150] = Properties.Resources.LED96;
            LEDDisp[151] = Properties.Resources.LED97;
            LEDDisp[152] = Properties.Resources.LED98;
            LEDDisp[153] = Properties.Resources.LED99;
            LEDDisp[154] = Properties.Resources.LED9A;
            LEDDisp[155] = Properties.Resources.LED9B;
            LEDDisp[156] = Properties.Resources.LED9C;
            LEDDisp[157] = Properties.Resources.LED9D;
            LEDDisp[158] = Properties.Resources.LED9E;
            LEDDisp[159] = Properties.Resources.LED9F;
            LEDDisp[160] = Properties.Resources.LEDA0;
            LEDDisp[161] = Properties.Resources.LEDA1;
            LEDDisp[162] = Properties.Resources.LEDA2;
            LEDDisp[163] = Properties.Resources.LEDA3;
            LEDDisp[164] = Properties.Resources.LEDA4;
            LEDDisp[165] = Properties.Resources.LEDA5;
            LEDDisp[166] = Properties.Resources.LEDA6;
            LEDDisp[167] = Properties.Resources.LEDA7;
            LEDDisp[168] = Properties.Resources.LEDA8;
            LEDDisp[169] = Properties.Resources.LEDA9;
            LEDDisp[170] = Properties.Resources.LEDAA;
            LEDDisp[171] = Properties.Resources.LEDAB;
            LEDDisp[172] = Properties.Resources.LEDAC;
            LEDDisp[173] = Properties.Resources.LEDAD;
            LEDDisp[174] = Properties.Resources.LEDAE;
            LEDDisp[175] = Properties.Resources.LEDAF;
            LEDDisp[176] = Properties.Resources.LEDB0;
            LEDDisp[177] = Properties.Resources.LEDB1;
            LEDDisp[178] = Properties.Resources.LEDB2;
            LEDDisp[179] = Properties.Resources.LEDB3;
            LEDDisp[180] = Properties.Resources.LEDB4;
            LEDDisp[181] = Properties.Resources.LEDB5;
            LEDDisp[182] = Properties.Resources.LEDB6;
            LEDDisp[183] = Properties.Resources.LEDB7;
            LEDDisp[184] = Properties.Resources.LEDB8;
            LEDDisp[185] = Properties.Resources.LEDB9;
            LEDDisp[186] = Properties.Resources.LEDBA;
            LEDDisp[187] = Properties.Resources.LEDBB;
            LEDDisp[188] = Properties.Resources.LEDBC;
            LEDDisp[189] = Properties.Resources.LEDBD;
            LEDDisp[190] = Properties.Resources.LEDBE;
            LEDDisp[191] = Properties.Resources.LEDBF;
            LEDDisp[192] = Properties.Resources.LEDC0;
            LEDDisp[193] = Properties.Resources.LEDC1;
            LEDDisp[194] = Properties.Resources.LEDC2;
            LEDDisp[195] = Properties.Resources.LEDC3;
            LEDDisp[196] = Properties.Resources.LEDC4;
            LEDDisp[197] = Properties.Resources.LEDC5;
            LEDDisp[198] = Properties.Resources.LEDC6;
            LEDDisp[199] = Properties.Resources.LEDC7;
            LEDDisp[200] = Properties.Resources.LEDC8;
            LEDDisp[201] = Properties.Resources.LEDC9;
            LEDDisp[202] = Properties.Resources.LEDCA;
            LEDDisp[203] = Properties.Resources.LEDCB;
            LEDDisp[204] = Properties.Resources.LEDCC;
            LEDDisp[205] = Properties.Resources.LEDCD;
            LEDDisp[206] = Properties.Resources.LEDCE;
            LEDDisp[207] = Properties.Resources.LEDCF;
            LEDDisp[208] = Properties.Resources.LEDD0;
            LEDDisp[209] = Properties.Resources.LEDD1;
            LEDDisp[210] = Properties.Resources.LEDD2;
            LEDDisp[211] = Properties.Resources.LEDD3;
            LEDDisp[212] = Properties.Resources.LEDD4;
            LEDDisp[213] = Properties.Resources.LEDD5;
            LEDDisp[214] = Properties.Resources.LEDD6;
            LEDDisp[215] = Properties.Resources.LEDD7;
            LEDDisp[216] = Properties.Resources.LEDD8;
            LEDDisp[217] = Properties.Resources.LEDD9;
            LEDDisp[218] = Properties.Resources.LEDDA;
            LEDDisp[219] = Properties.Resources.LEDDB;
            LEDDisp[220] = Properties.Resources.LEDDC;
            LEDDisp[221] = Properties.Resources.LEDDD;
            LEDDisp[222] = Properties.Resources.LEDDE;
            LEDDisp[223] = Properties.Resources.LEDDF;
            LEDDisp[224] = Properties.Resources.LEDE0;
            LEDDisp[225] = Properties.Resources.LEDE1;
            LEDDisp[226] = Properties.Resources.LEDE2;
            LEDDisp[227] = Properties.Resources.LEDE3;
            LEDDisp[228] = Properties.Resources.LEDE4;
            LEDDisp[229] = Properties.Resources.LEDE5;
            LEDDisp[230] = Properties.Resources.LEDE6;
            LEDDisp[231] = Properties.Resources.LEDE7;
            LEDDisp[232] = Properties.Resources.LEDE8;
            LEDDisp[233] = Properties.Resources.LEDE9;
            LEDDisp[234] = Properties.Resources.LEDEA;
            LEDDisp[235] = Properties.Resources.LEDEB;
            LEDDisp[236] = Properties.Resources.LEDEC;
            LEDDisp[237] = Properties.Resources.LEDED;
            LEDDisp[238] = Properties.Resources.LEDEE;
            LEDDisp[239] = Properties.Resources.LEDEF;
            LEDDisp[240] = Properties.Resources.LEDF0;
            LEDDisp[241] = Properties.Resources.LEDF1;
            LEDDisp[242] = Properties.Resources.LEDF2;
            LEDDisp[243] = Properties.Resources.LEDF3;
            LEDDisp[244] = Properties.Resources.LEDF4;
            LEDDisp[245] = Properties.Resources.LEDF5;
            LEDDisp[246] = Properties.Resources.LEDF6;
            LEDDisp[247] = Properties.Resources.LEDF7;
            LEDDisp[248] = Properties.Resources.LEDF8;
            LEDDisp[249] = Properties.Resources.LEDF9;
            LEDDisp[250] = Properties.Resources.LEDFA;
            LEDDisp[251] = Properties.Resources.LEDFB;
            LEDDisp[252] = Properties.Resources.LEDFC;
            LEDDisp[253] = Properties.Resources.LEDFD;
            LEDDisp[254] = Properties.Resources.LEDFE;
            LEDDisp[255] = Properties.Resources.LEDFF;
            // Creates 32 output cells of 10 by 16 pixels each. Each cell receives one glyph for
            // display and is bound to one LCD picture box further down.
            for (int i = 0; i < 32; i++)
                LCDDispOut[i] = new Bitmap(10, 16);
            // Creates 4 variants of each of the 256 glyphs at 10 by 16 pixels, because each of the
            // 5 dot columns and 8 dot rows of a ROM glyph becomes a 2 by 2 pixel block. They are
            // created before the file is opened, so they exist even when the font cannot be read.
            for (int i = 0; i < 256; i++)
            {
                LCDDisp[0, i] = new Bitmap(10, 16);
                LCDDisp[1, i] = new Bitmap(10, 16);
                LCDDisp[2, i] = new Bitmap(10, 16);
                LCDDisp[3, i] = new Bitmap(10, 16);
            }

            // Declared outside the try so the catch can close it. It stays null if none of the
            // three open attempts succeeds.
            FileStream InFileStream = null;
            try
            {
                try
                {
                    // Looks for the font file first in the current working directory, which need
                    // not be the program's folder.
                    InFileStream = new FileStream("HD44780.ROM", FileMode.Open, FileAccess.Read);
                }
                catch
                {
                    try
                    {
                        // Falls back to the program's folder with a backslash separator, then with
                        // a forward slash. If the last attempt also fails, its exception goes to
                        // the outer catch.
                        InFileStream = new FileStream(Application.StartupPath + @"\HD44780.ROM", FileMode.Open, FileAccess.Read);
                    }
                    catch
                    {
                        InFileStream = new FileStream(Application.StartupPath + @"/HD44780.ROM", FileMode.Open, FileAccess.Read);
                    }
                }
                // The reader draws from the same stream, so rewinding the stream below restarts
                // the sequence of bytes the reader returns.
                var InFileReader = new BinaryReader(InFileStream);

                // The first 64 bytes, the first 8 glyphs at 8 bytes each, are copied as the
                // default user character memory.
                for (int i = 0; i < 64; i++)
                    LCDUserCharMemDefault[i] = InFileReader.ReadByte();

                // The other 192 entries of the 256-byte buffer are set to zero.
                for (int i = 64; i < 256; i++)
                    LCDUserCharMemDefault[i] = 0x00;

                // Rewinds to byte 0 so the glyph loop reads the whole file again from the start,
                // including the 64 bytes just copied.
                InFileStream.Seek(0, SeekOrigin.Begin);
                // Reads 256 glyphs of 8 bytes, 2048 bytes in all, where byte 8*i+j is row j of
                // glyph i. If the file is shorter, ReadByte throws at end of stream and control
                // passes to the outer catch; glyphs already drawn keep their pixels.
                for (int i = 0; i < 256; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // Each ROM row j becomes the pixel rows j2 and j2+1. For example, row 3
                        // fills pixel rows 6 and 7, and row 7 fills rows 14 and 15.
                        int j2 = j * 2;
                        int j21 = j2 + 1;
                        // ReadByte returns 0 to 255, so the three subtractions below leave only
                        // the low five bits.
                        int tempi = InFileReader.ReadByte();
                        // Removing 128, 64 and 32 in turn drops bits 7, 6 and 5. The five bits
                        // left, valued 16 down to 1, are the five dot columns from left to right,
                        // each tested and removed largest first. For example, 0x8E (142) becomes
                        // 14, which gives the columns off, on, on, on, off, or 01110.
                        if (tempi >= 128) tempi -= 128;
                        if (tempi >= 64) tempi -= 64;
                        if (tempi >= 32) tempi -= 32;
                        // Bit 4 is the leftmost dot, which covers pixel columns 0 and 1. A set dot
                        // is black in variants 0 and 2 and white in variants 1 and 3, so variants
                        // 1 and 3 use the inverse colour scheme.
                        if (tempi >= 16)
                        {
                            // Columns 0 and 1 of rows j2 and j21 together make the 2 by 2 block.
                            // For ROM row 0 these are the pixels (0,0), (1,0), (0,1) and (1,1).
                            LCDDisp[0, i].SetPixel(0, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(0, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(0, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(0, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(1, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(1, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(1, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(1, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(0, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(0, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(0, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(0, j21, LcdWhite);

                            LCDDisp[0, i].SetPixel(1, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(1, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(1, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(1, j21, LcdWhite);
                            // Removing 16 leaves bits 3 to 0, so the next test sees only the lower
                            // dots. For 0x1F (31) this leaves 15, and every later test also finds
                            // its dot set.
                            tempi -= 16;
                        }
                        else
                        {
                            // A clear dot is white in variants 0 and 2 and grey in variants 1 and
                            // 3. Both branches write all four pixels of the block, so no dot pixel
                            // keeps the bitmap's initial colour.
                            LCDDisp[0, i].SetPixel(0, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(0, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(0, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(0, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(1, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(1, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(1, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(1, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(0, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(0, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(0, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(0, j21, LcdGrey);

                            LCDDisp[0, i].SetPixel(1, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(1, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(1, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(1, j21, LcdGrey);
                        }
                        // Bit 3 covers pixel columns 2 and 3 and follows the same colour rules as
                        // bit 4.
                        if (tempi >= 8)
                        {
                            LCDDisp[0, i].SetPixel(2, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(2, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(2, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(2, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(3, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(3, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(3, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(3, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(2, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(2, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(2, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(2, j21, LcdWhite);

                            LCDDisp[0, i].SetPixel(3, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(3, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(3, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(3, j21, LcdWhite);
                            // Removing 8 leaves bits 2 to 0. For 14 from the earlier example this
                            // leaves 6.
                            tempi -= 8;
                        }
                        else
                        {
                            LCDDisp[0, i].SetPixel(2, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(2, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(2, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(2, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(3, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(3, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(3, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(3, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(2, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(2, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(2, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(2, j21, LcdGrey);

                            LCDDisp[0, i].SetPixel(3, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(3, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(3, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(3, j21, LcdGrey);
                        }
                        // Bit 2 is the middle dot of the row, pixel columns 4 and 5.
                        if (tempi >= 4)
                        {
                            LCDDisp[0, i].SetPixel(4, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(4, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(4, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(4, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(5, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(5, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(5, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(5, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(4, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(4, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(4, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(4, j21, LcdWhite);

                            LCDDisp[0, i].SetPixel(5, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(5, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(5, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(5, j21, LcdWhite);
                            // Removing 4 leaves bits 1 and 0. With the example value 6 this leaves
                            // 2.
                            tempi -= 4;
                        }
                        else
                        {
                            LCDDisp[0, i].SetPixel(4, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(4, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(4, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(4, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(5, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(5, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(5, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(5, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(4, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(4, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(4, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(4, j21, LcdGrey);

                            LCDDisp[0, i].SetPixel(5, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(5, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(5, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(5, j21, LcdGrey);
                        }
                        // Bit 1 covers pixel columns 6 and 7.
                        if (tempi >= 2)
                        {
                            LCDDisp[0, i].SetPixel(6, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(6, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(6, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(6, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(7, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(7, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(7, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(7, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(6, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(6, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(6, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(6, j21, LcdWhite);

                            LCDDisp[0, i].SetPixel(7, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(7, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(7, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(7, j21, LcdWhite);
                            // Removing 2 leaves only bit 0. The example value 2 becomes 0 here, so
                            // the last dot is drawn clear.
                            tempi -= 2;
                        }
                        else
                        {
                            LCDDisp[0, i].SetPixel(6, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(6, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(6, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(6, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(7, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(7, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(7, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(7, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(6, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(6, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(6, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(6, j21, LcdGrey);

                            LCDDisp[0, i].SetPixel(7, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(7, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(7, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(7, j21, LcdGrey);
                        }
                        // Bit 0 is the rightmost dot, pixel columns 8 and 9. Nothing is subtracted
                        // after it because no lower bit is tested.
                        if (tempi >= 1)
                        {
                            LCDDisp[0, i].SetPixel(8, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(8, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(8, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(8, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(9, j2, LcdBlack);
                            LCDDisp[1, i].SetPixel(9, j2, LcdWhite);
                            LCDDisp[2, i].SetPixel(9, j2, LcdBlack);
                            LCDDisp[3, i].SetPixel(9, j2, LcdWhite);

                            LCDDisp[0, i].SetPixel(8, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(8, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(8, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(8, j21, LcdWhite);

                            LCDDisp[0, i].SetPixel(9, j21, LcdBlack);
                            LCDDisp[1, i].SetPixel(9, j21, LcdWhite);
                            LCDDisp[2, i].SetPixel(9, j21, LcdBlack);
                            LCDDisp[3, i].SetPixel(9, j21, LcdWhite);
                        }
                        else
                        {
                            LCDDisp[0, i].SetPixel(8, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(8, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(8, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(8, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(9, j2, LcdWhite);
                            LCDDisp[1, i].SetPixel(9, j2, LcdGrey);
                            LCDDisp[2, i].SetPixel(9, j2, LcdWhite);
                            LCDDisp[3, i].SetPixel(9, j2, LcdGrey);

                            LCDDisp[0, i].SetPixel(8, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(8, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(8, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(8, j21, LcdGrey);

                            LCDDisp[0, i].SetPixel(9, j21, LcdWhite);
                            LCDDisp[1, i].SetPixel(9, j21, LcdGrey);
                            LCDDisp[2, i].SetPixel(9, j21, LcdWhite);
                            LCDDisp[3, i].SetPixel(9, j21, LcdGrey);
                        }
                        // Variant 2 has its bottom pixel rows, 14 and 15, painted solid black
                        // across all 10 columns. This runs on every row pass j; the pass for j = 7
                        // first writes rows 14 and 15 from the ROM and then these lines paint over
                        // them, so the black band is what remains, in the same colour as set dots.
                        LCDDisp[2, i].SetPixel(0, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(1, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(2, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(3, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(4, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(5, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(6, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(7, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(8, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(9, 14, LcdBlack);
                        LCDDisp[2, i].SetPixel(0, 15, LcdBlack);
                        LCDDisp[2, i].SetPixel(1, 15, LcdBlack);
                        LCDDisp[2, i].SetPixel(2, 15, LcdBlack);
                        LCDDisp[2, i].SetPixel(3, 15, LcdBlack);
                        LCDDisp[2, i].SetPixel(4, 15, LcdBlack);
                        LCDDisp[2, i].SetPixel(5, 15, LcdBlack);
                        LCDDisp[2, i].SetPixel(6, 15, LcdBlack);
                        LCDDisp[2, i].SetPixel(7, 15, LcdBlack);
                        LCDDisp[2, i].SetPixel(8, 15, LcdBlack);
                        LCDDisp[2, i].SetPixel(9, 15, LcdBlack);

                        // Variant 3 gets the same black band on rows 14 and 15. The band is black
                        // even though this variant draws set dots white and clear dots grey.
                        LCDDisp[3, i].SetPixel(0, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(1, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(2, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(3, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(4, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(5, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(6, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(7, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(8, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(9, 14, LcdBlack);
                        LCDDisp[3, i].SetPixel(0, 15, LcdBlack);
                        LCDDisp[3, i].SetPixel(1, 15, LcdBlack);
                        LCDDisp[3, i].SetPixel(2, 15, LcdBlack);
                        LCDDisp[3, i].SetPixel(3, 15, LcdBlack);
                        LCDDisp[3, i].SetPixel(4, 15, LcdBlack);
                        LCDDisp[3, i].SetPixel(5, 15, LcdBlack);
                        LCDDisp[3, i].SetPixel(6, 15, LcdBlack);
                        LCDDisp[3, i].SetPixel(7, 15, LcdBlack);
                        LCDDisp[3, i].SetPixel(8, 15, LcdBlack);
                        LCDDisp[3, i].SetPixel(9, 15, LcdBlack);
                    }
                }
                // Closes the reader and then the stream. After a failure the catch closes the
                // stream.
                InFileReader.Close();
                InFileStream.Close();
            }
            catch
            {
                // Reached when no path opens the file or the file ends before 2048 bytes. The
                // stream is closed if it was opened, a message box reports the problem, and LCD
                // updates are switched off.
                if (InFileStream != null) InFileStream.Close();
                MessageBox.Show("Brak pliku HD44780.ROM lub plik ma rozmiar mniejszy niż 2048 bajtów.\r\n\r\nPraca emulatora jest możliwa, ale nie jest możliwe wyświetlanie znaków na wyświetlaczu LCD.", "Błąd");
                // Unchecking and then disabling UpdLCD keeps LCD updates off and stops the user
                // from switching them back on from that control.
                UpdLCD.Checked = false;
                UpdLCD.Enabled = false;
            }
            // The buzzer and LED test indicators start with entry 0 of their bitmap tables.
            TestBuzz.Image = TestBuzzBitmap[0];
            TestLED.Image = TestDiodeBitmap[0];
            // UpdLedWork takes a copy of the UpdLED checkbox state as it is at load time.
            UpdLedWork = UpdLED.Checked;
            // The six LEDS digits start on LED image 0, which is the resource LED00.
            LEDS0.Image = LEDDisp[0];
            LEDS1.Image = LEDDisp[0];
            LEDS2.Image = LEDDisp[0];
            LEDS3.Image = LEDDisp[0];
            LEDS4.Image = LEDDisp[0];
            LEDS5.Image = LEDDisp[0];
            // The six LEDF controls start on LEDS0Bitmap.
            LEDF0.Image = LEDS0Bitmap;
            LEDF1.Image = LEDS0Bitmap;
            LEDF2.Image = LEDS0Bitmap;
            LEDF3.Image = LEDS0Bitmap;
            LEDF4.Image = LEDS0Bitmap;
            LEDF5.Image = LEDS0Bitmap;
            // Each of the 128 text memory entries starts as 0x20. This is glyph index 32, the
            // glyph drawn into every output cell just below, so the screen and the text memory
            // agree from the start.
            for (int i = 0; i < 128; i++)
                LCDTextMem[i] = 0x20;
            // Draws glyph 32 (0x20), variant 0, into each of the 32 output cells at Pt0. Each
            // cell's Graphics object is disposed once its glyph is drawn.
            GrLCD = Graphics.FromImage(LCDDispOut[0]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[1]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[2]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[3]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[4]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[5]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[6]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[7]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[8]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[9]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[10]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[11]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[12]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[13]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[14]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[15]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[16]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[17]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[18]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[19]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[20]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[21]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[22]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[23]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[24]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[25]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[26]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[27]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[28]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[29]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[30]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            GrLCD = Graphics.FromImage(LCDDispOut[31]);
            GrLCD.DrawImage(LCDDisp[0, 32], Pt0);
            GrLCD.Dispose();
            // Binds each output bitmap to its picture box: cell k goes to the box named LCD plus k
            // as two hex digits, so LCD1F shows cell 31. The boxes hold these same bitmap objects,
            // so later drawing into LCDDispOut shows when they repaint.
            LCD00.Image = LCDDispOut[0];
            LCD01.Image = LCDDispOut[1];
            LCD02.Image = LCDDispOut[2];
            LCD03.Image = LCDDispOut[3];
            LCD04.Image = LCDDispOut[4];
            LCD05.Image = LCDDispOut[5];
            LCD06.Image = LCDDispOut[6];
            LCD07.Image = LCDDispOut[7];
            LCD08.Image = LCDDispOut[8];
            LCD09.Image = LCDDispOut[9];
            LCD0A.Image = LCDDispOut[10];
            LCD0B.Image = LCDDispOut[11];
            LCD0C.Image = LCDDispOut[12];
            LCD0D.Image = LCDDispOut[13];
            LCD0E.Image = LCDDispOut[14];
            LCD0F.Image = LCDDispOut[15];
            LCD10.Image = LCDDispOut[16];
            LCD11.Image = LCDDispOut[17];
            LCD12.Image = LCDDispOut[18];
            LCD13.Image = LCDDispOut[19];
            LCD14.Image = LCDDispOut[20];
            LCD15.Image = LCDDispOut[21];
            LCD16.Image = LCDDispOut[22];
            LCD17.Image = LCDDispOut[23];
            LCD18.Image = LCDDispOut[24];
            LCD19.Image = LCDDispOut[25];
            LCD1A.Image = LCDDispOut[26];
            LCD1B.Image = LCDDispOut[27];
            LCD1C.Image = LCDDispOut[28];
            LCD1D.Image = LCDDispOut[29];
            LCD1E.Image = LCDDispOut[30];
            LCD1F.Image = LCDDispOut[31];
            // Maximum is set first, and then Minimum and Value, so the range is in place when
            // Value is reset to 0.
            WatchdogTimer.Maximum = Watchdogduration;
            WatchdogTimer.Minimum = 0;
            WatchdogTimer.Value = 0;
            // Rebuilds the memory viewer as a 17-row grid: row 0 is a header, followed by one row
            // for each i from 0 to 15, each with a label cell and 16 data cells.
            MemViewer.Rows.Clear();
            // One 17-element array is refilled and passed to Rows.Add for each row. Index 0 is the
            // label column, and indices 1 to 16 are the data columns.
            string[] newrow = new string[17];
            newrow[0] = "";
            // The header cells above the data columns read "_" followed by IntToHex4(i), for i
            // from 0 to 15.
            for (int i = 0; i < 16; i++)
                newrow[i + 1] = "_" + IntToHex4(i);
            // Adds the header row first, so it takes index 0 of Rows.
            MemViewer.Rows.Add(newrow);
            for (int i = 0; i < 16; i++)
            {
                // Row i is labelled IntToHex4(i) followed by "_", and each of its 16 data cells
                // starts as two spaces.
                newrow[0] = IntToHex4(i) + "_";
                for (int j = 0; j < 16; j++)
                    newrow[j + 1] = "  ";
                MemViewer.Rows.Add(newrow);
            }
            // Only row 0 is marked read-only here; the data rows keep whatever editing state the
            // grid has.
            MemViewer.Rows[0].ReadOnly = true;
            // Clears the loading text and repaints the panel at once before hiding it.
            LoadingMessage.Text = "";
            PanelLoading.Refresh();
            PanelLoading.Visible = false;
            // AutoScroll is switched on only now. Once it is on, scrollbars can take client space,
            // and the correction below measures and restores that space.
            this.AutoScroll = true;
            // Only the two branches that clamp one side set WinSizeInt. The case where both sides
            // are too large and the case where everything fits skip this correction.
            if (WinSizeInt)
            {
                // A true YShortened means the width was clamped, so the height is the side to
                // restore. False means the height was clamped and the width is restored.
                if (YShortened)
                {
                    // Measures how much height was lost, for example to a horizontal scrollbar,
                    // and adds it back. For example, if NewHeight is 600 and the client height is
                    // now 583, tmp is 17 and the new height is 617.
                    tmp = NewHeight - this.ClientSize.Height;
                    this.ClientSize = new Size(NewSize, NewHeight + tmp);
                    WinSizeInt = true;
                }
                else
                {
                    // The same correction for width. With NewWidth at 800 and a client width of
                    // 783, tmp is 17 and the new width is 817; the height stays at NewSize.
                    tmp = NewWidth - this.ClientSize.Width;
                    this.ClientSize = new Size(NewWidth + tmp, NewSize);
                    WinSizeInt = true;
                }
            }
            // PrgZero_Click is called directly, passing on this handler's sender and arguments,
            // once every table and the grid exist.
            PrgZero_Click(sender, e);
            // An empty AutostartFile means there is nothing to load. Otherwise GetParams runs
            // first, and then LoadHex receives the file name.
            if (AutostartFile != "")
            {
                GetParams();
                LoadHex(AutostartFile);
            }
            // openAndClose is the last start-up step and runs after any autostart load.
            openAndClose();
        }

    }
}
