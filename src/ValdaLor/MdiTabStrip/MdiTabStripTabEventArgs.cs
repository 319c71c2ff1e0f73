using System;

namespace ValdaLor.MdiTabStrip
{
    // What MdiTabStrip's MdiTabAdded and MdiTabRemoved carry.
    public class MdiTabStripTabEventArgs : EventArgs
    {
    }
}
