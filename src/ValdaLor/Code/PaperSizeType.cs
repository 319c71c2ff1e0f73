namespace ValdaLor.Code
{
    // DisplayInfo.PaperSize is an int (1 = A5, 2 = A4) compared directly with these.
    public static class PaperSizeType
    {
        /// <summary>
        /// Renumbering these changes the meaning of every PaperSize value already stored.
        /// </summary>
        public const int A4 = 2;
        public const int A5 = 1;
    }
}
