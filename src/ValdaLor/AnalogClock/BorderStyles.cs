namespace ValdaLor.AnalogClock
{
    // The dial's rim: a single thin line (FixedSingle) or a thick solid ring (Solid).
    public enum BorderStyles
    {
        FixedSingle,
        Solid
    }
}
