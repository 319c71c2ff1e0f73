namespace ValdaLor.Code
{
    // DisplayInfo.PaperSize is an int (1 = A4, 2 = A5) compared directly with these.
    public static class PaperSizeType
    {
        public const int A4 = 1;
        public const int A5 = 2;
    }
}
