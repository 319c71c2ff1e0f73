namespace ValdaLor.AnalogClock
{
    // What a dial symbol shows: its hour number (Numeric) or its text (Text).
    public enum SymbolStyle
    {
        Numeric,
        Text
    }
}
