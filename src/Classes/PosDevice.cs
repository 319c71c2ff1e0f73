using ValdaLor.Code;

namespace ValdaLor.Classes
{
    // A kind of card terminal that Pos can talk to (Pos.PosDeviceList): its number (Pos.DeviceID) and name.
    public class PosDevice : Entity
    {
        public PosDevice(int id, string name) : base(id, name)
        {
        }
    }
}
