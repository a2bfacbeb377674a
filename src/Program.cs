/*
 * Allows one running copy per session through a named mutex, then loads a CryptoLicensing license
 * from the registry or seeds it from a built-in code. The license state decides whether the
 * welcome form or the main form runs, and the mutex is held until that form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;


using LogicNP.CryptoLicensing;
using Newtonsoft.Json;
using PriveVel;

namespace PriveVel
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                bool createdNew;
                // Owning the mutex from creation makes createdNew false for any later launch while
                // this one is still running.
                Mutex m = new System.Threading.Mutex(true, "PriveVel", out createdNew);
                if (!createdNew)
                {
                    MessageBox.Show("One Instance of Norviniag Media Browser is already running!", "MediaBrowser", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    //// Norvinia Validity
                    CryptoLicense dsLicense = new CryptoLicense();
                    dsLicense.ValidationKey = Global.ValidationKey;
                    dsLicense.StorageMode = LicenseStorageMode.ToRegistry;
                    dsLicense.RegistryStoragePath = dsLicense.RegistryStoragePath + "EvalLicense";
                    // When nothing is stored yet, the built-in code is saved, so later runs load
                    // the same evaluation license from the registry.
                    if (!dsLicense.Load())
                    {
                        dsLicense.LicenseCode = Global.LicenseCode;
                        dsLicense.Save();
                    }
                    // An evaluation license with fewer than 30 days left opens the welcome form; a
                    // full license, or an evaluation with more than 30 days left, opens the main
                    // form.
                    if (dsLicense.IsEvaluationLicense() & dsLicense.RemainingUsageDays < 30)
                    {
                        Application.Run(new WelcomeForm());
                    }
                    else if (!dsLicense.IsEvaluationLicense())
                    {
                        Application.Run(new Main());
                    }
                    else if (dsLicense.IsEvaluationLicense() & dsLicense.RemainingUsageDays > 30)
                    {
                        Application.Run(new Main());
                    }
                    dsLicense.Dispose();
                    // Keeps the mutex reachable until Application.Run returns, so it is not
                    // collected and released while a form is open.
                    GC.KeepAlive(m);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
    }
}
