namespace ValdaLor.EasyLock
{
    // Why ActivationForm is shown: the database holds no licence yet, or the licence is to be extended.
    public enum ActivationType
    {
        Activation,
        Extension
    }

    // LicenseManager.ValidateActivationCode's answer (0..5, as its comment numbers them).
    public enum ActivationResult
    {
        Not_Match,
        computer_Not_Match,
        uniq_number_Not_Match,
        Expired,
        Expired_but_Extend,
        OK
    }
}
