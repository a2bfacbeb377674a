/*
 * Modal dialog that checks a licence code with CryptoLicensing. A valid code is saved to the
 * registry and closes the dialog with OK; any other code shows its status and leaves the dialog
 * open for another try.
 */
using LogicNP.CryptoLicensing;
using System;
using System.Windows.Forms;

namespace PriveVel
{
    public partial class ActivationForm : Form
    {
        public ActivationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validates the entered code and says the result; only a valid licence is saved, where
        /// Program.cs loads it at the next start.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Trimming drops spaces and line breaks pasted into the multiline box, so an entry of
            // whitespace alone counts as empty.
            string code = txtLicenseCode.Text.Trim();
            if (code == "")
            {
                MessageBox.Show("Please enter a licence code.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            CryptoLicense license = new CryptoLicense();
            license.ValidationKey = Global.ValidationKey;
            license.StorageMode = LicenseStorageMode.ToRegistry;
            // The "EvalLicense" suffix keeps this licence under its own registry path, and the
            // loader must read from that same path.
            license.RegistryStoragePath = license.RegistryStoragePath + "EvalLicense";
            license.LicenseCode = code;
            if (license.Status == LicenseStatus.Valid)
            {
                license.Save();
                MessageBox.Show("The licence has been activated.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("The licence code is not valid (" + license.Status + ").", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            license.Dispose();
        }
    }
}
