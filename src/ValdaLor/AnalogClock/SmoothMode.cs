namespace ValdaLor.AnalogClock
{
    // How a dial marker's edges are smoothed.
    public enum SmoothMode
    {
        AntiAlias
    }
}
