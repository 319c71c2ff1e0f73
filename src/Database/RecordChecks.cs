using Database.Maintenance;

// Checks on single records. The payment terminals (POSParameters): is the terminal there, is it switched on.
internal static partial class RecordChecks
{
    public static bool IsPresent(int id)
    {
        bool opened = DatabaseHelper.EnsureConnectionOpen();
        bool present = (int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM POSParameters WHERE ID = " + id) > 0;
        DatabaseHelper.CloseConnectionIfOpened(opened);
        return present;
    }

    public static bool IsEnabled(int id)
    {
        bool opened = DatabaseHelper.EnsureConnectionOpen();
        bool enabled = (int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM POSParameters WHERE Status = TRUE AND ID = " + id) > 0;
        DatabaseHelper.CloseConnectionIfOpened(opened);
        return enabled;
    }
}
