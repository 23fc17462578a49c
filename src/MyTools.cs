namespace CECommunicator
{
    /// <summary>
    /// Bit helpers for the one-byte fields of the panel tables, which C_CE33 keeps as chars.
    /// </summary>
    public static class MyTools
    {
        public static bool IsBitSet(char x, int bit)
        {
            return (x & (1 << bit)) != 0;
        }

        /// <summary>
        /// Returns x with the bit set (on) or cleared, the other bits untouched.
        /// </summary>
        public static char BitSet(char x, int bit, bool on)
        {
            return (char)(on ? (x | (1 << bit)) : (x & ~(1 << bit)));
        }
    }
}
