// Stands in for LogicNP.CryptoLicensing (a licence library). This stand-in ALWAYS refuses: no licence
// code validates, nothing is stored that could unlock, and it answers as an evaluation with no days left.
using System;

namespace LogicNP.CryptoLicensing
{
    public enum LicenseStorageMode { ToRegistry }

    public enum LicenseStatus { Valid, InValid }

    public class CryptoLicense : IDisposable
    {
        public string ValidationKey { get; set; }
        public LicenseStorageMode StorageMode { get; set; }
        public string RegistryStoragePath { get; set; } = @"Software\LogicNP\CryptoLicensing\";
        public string LicenseCode { get; set; }

        // Whatever LicenseCode holds, it is not valid.
        public LicenseStatus Status => LicenseStatus.InValid;

        // No stored licence is ever found.
        public bool Load() => false;

        // Nothing is stored: there is no licence to keep.
        public bool Save() => false;

        public bool IsEvaluationLicense() => true;

        public int RemainingUsageDays => 0;

        public void Dispose()
        {
            LicenseCode = null;
        }
    }
}
