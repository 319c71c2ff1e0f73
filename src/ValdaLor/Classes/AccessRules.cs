using System;

namespace ValdaLor.Classes
{
    // The rights a user can have on a form; bit i is UserAccess.TypesEnable[i]. AccessForm.AccessValue holds
    // the rights a form offers (15: all four, 1: view only, 5: view and edit).
    [Flags]
    public enum AccessRules
    {
        View = 1,
        Add = 2,
        Edit = 4,
        Delete = 8
    }
}
