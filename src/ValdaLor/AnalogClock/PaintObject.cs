namespace ValdaLor.AnalogClock
{
    // How a clock part is painted: its outline (Line) or filled (Solid).
    public enum PaintObject
    {
        Line,
        Solid
    }
}
