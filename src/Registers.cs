namespace DSM_51
{
    /// <summary>
    /// Bit addresses of the SFR bits in RegBits. WDTEN, ALEH and CLK are the board's lines on port
    /// 1: the watchdog enable (P1.4), the buzzer (P1.5) and the test LED (P1.7).
    /// </summary>
    public enum Registers
    {
        P0_0 = 0x80, P0_1, P0_2, P0_3, P0_4, P0_5, P0_6, P0_7,
        IT0 = 0x88, IE0, IT1, IE1, TR0, TF0, TR1, TF1,
        P1_0 = 0x90, P1_1, P1_2, P1_3, P1_4, P1_5, P1_6, P1_7,
        WDTEN = 0x94, ALEH = 0x95, CLK = 0x97,
        RI = 0x98, TI, RB8, TB8, REN, SM1 = 0x9E, SM0,
        P2_0 = 0xA0, P2_1, P2_2, P2_3, P2_4, P2_5, P2_6, P2_7,
        EX0 = 0xA8, ET0, EX1, ET1, ES, EA = 0xAF,
        P3_0 = 0xB0, P3_1, P3_2, P3_3, P3_4, P3_5, P3_6, P3_7,
        PX0 = 0xB8, PT0, PX1, PT1, PS,
        P = 0xD0, RS0 = 0xD3, RS1 = 0xD4
    }

    /// <summary>
    /// Bit addresses of the PSW flags and the accumulator bits in RegBits.
    /// </summary>
    public static class RegBitBase
    {
        public const int OV = 0xD2;
        public const int AC = 0xD6;
        public const int C = 0xD7;
        public const int ACC0 = 0xE0;
        public const int ACC1 = 0xE1;
        public const int ACC2 = 0xE2;
        public const int ACC3 = 0xE3;
        public const int ACC4 = 0xE4;
        public const int ACC5 = 0xE5;
        public const int ACC6 = 0xE6;
        public const int ACC7 = 0xE7;
    }

    /// <summary>
    /// SFR addresses for IntRead and IntWrite.
    /// </summary>
    public static class RegNum
    {
        public const int P2 = 0xA0;
        public const int ACC = 0xE0;
        public const int B = 0xF0;
    }
}
