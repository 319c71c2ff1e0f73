namespace App.Licensing
{
    // What the program reads of the licence (AppContext.LicenseInfo.LicenseState): the customer number is the
    // product's registration code; a permanent licence is a registered one, a timed one runs as a trial.
    internal partial class LicenseManager
    {
        public string ProductRegCode => wordLicense;

        public bool IsRegistered => IsPermanent;

        public bool rApDU2Ao0X => IsPermanent;
    }
}
