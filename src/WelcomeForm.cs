using LogicNP.CryptoLicensing;
using System;
using System.Windows.Forms;

namespace PriveVel
{
    /// <summary>
    /// Shown by Program.cs for an evaluation licence: the days it has left and the way to activate.
    /// </summary>
    public partial class WelcomeForm : Form
    {
        public WelcomeForm()
        {
            InitializeComponent();
            // The evaluation licence is read where Program.cs keeps it.
            CryptoLicense dsLicense = new CryptoLicense();
            dsLicense.ValidationKey = Global.ValidationKey;
            dsLicense.StorageMode = LicenseStorageMode.ToRegistry;
            dsLicense.RegistryStoragePath = dsLicense.RegistryStoragePath + "EvalLicense";
            dsLicense.Load();
            lblDays.Text = "Your evaluation licence has " + dsLicense.RemainingUsageDays + " day(s) remaining.";
            dsLicense.Dispose();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            ActivationForm f = new ActivationForm();
            f.ShowDialog(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
