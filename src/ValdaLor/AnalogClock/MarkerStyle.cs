namespace ValdaLor.AnalogClock
{
    // A dial marker's shape.
    public enum MarkerStyle
    {
        Line,
        Rectangle
    }
}
