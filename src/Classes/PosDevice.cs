namespace ValdaLor.Classes
{
    // A kind of card terminal that Pos can talk to (Pos.PosDeviceList): its number (Pos.DeviceID) and name.
    public class PosDevice
    {
        public readonly int ID;
        public readonly string Name;

        public PosDevice(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
