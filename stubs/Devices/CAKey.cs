// Stand-in for the CA USB key (the certificate key a doctor plugs in) and its vendor library. There is no key here:
// CAKey.ini in the program's folder plays the key. [CAKey] Inserted=1 means a key is plugged in; it holds the
// certificate SerialNumber and Owner (bound to a user in BM_SZZSXX.ZSXLH0) and the key's PIN. Remove the file or set
// Inserted=0 to unplug it.
using System.IO;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.CA
{
    /// <summary>Stand-in: CA USB key library.</summary>
    public static class CALibrary
    {
        private static string Read(string key)
        {
            string path = Path.Combine(Application.StartupPath, "CAKey.ini");
            return File.Exists(path) ? OtherTool.ReadValueFromIniFile("CAKey", key, path) : "";
        }

        public static bool IsCAKeyConnected()
        {
            return Read("Inserted") == "1";
        }

        /// <summary>Serial number of the certificate on the key; null when no key is plugged in.</summary>
        public static string GetCertSerialNumber()
        {
            return IsCAKeyConnected() ? Read("SerialNumber") : null;
        }

        /// <summary>Owner (subject common name) of the certificate on the key; null when no key is plugged in.</summary>
        public static string GetCertOwner()
        {
            return IsCAKeyConnected() ? Read("Owner") : null;
        }

        /// <summary>Logs in to the key with its PIN.</summary>
        public static bool VerifyPin(string pin)
        {
            bool ok = IsCAKeyConnected() && pin == Read("Pin");
            LogHelper.Info("CA key stand-in: VerifyPin " + (ok ? "ok" : "refused"));
            return ok;
        }
    }
}
