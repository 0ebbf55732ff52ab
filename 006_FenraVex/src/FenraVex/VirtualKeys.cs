namespace FenraVex
{
    /// <summary>
    /// These are Windows virtual-key codes. The digit and letter codes equal the ASCII codes of the
    /// digit and uppercase letter, for example 49 is '1' and 69 is 'E'.
    /// </summary>
    internal static class VirtualKeys
    {
        public const int Shift = 16;
        public const int Control = 17;
        public const int Alt = 18;
        public const int LeftWindows = 91;
        public const int Space = 0x20;
        public const int Digit1 = 49;
        public const int E = 69;
        public const int O = 79;
    }
}
