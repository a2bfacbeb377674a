using EnCryptDecrypt;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PriveVel
{
    /// <summary>
    /// Chooses the cloud to attach (MountAPI; "X" when cancelled) and writes the config file that
    /// GetConfigCreds reads for it.
    /// </summary>
    public partial class OptionForm : Form
    {
        public string MountAPI = "X";

        // In cmbCloud order: the MountAPI value and the config/api_<name>.xml that GetConfigCreds reads
        // for the node's Tag (S3, Lyve, Datacore, Obsidian). GCP has no config file.
        private static readonly string[] Apis = { "AWS", "LYVE", "GCP", "DATACORE", "OBS" };
        private static readonly string[] ConfigNames = { "s3", "lyve", null, "datacore", "obsidian" };

        public OptionForm()
        {
            InitializeComponent();
            cmbCloud.SelectedIndex = 0;
        }

        private void cmbCloud_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlCreds.Enabled = ConfigNames[cmbCloud.SelectedIndex] != null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = ConfigNames[cmbCloud.SelectedIndex];
            if (name != null)
            {
                // Each value encrypted as GetConfigCreds decrypts it: CryptorEngine with hashing.
                Directory.CreateDirectory("config");
                using (XmlWriter writer = XmlWriter.Create(Path.Combine("config", "api_" + name + ".xml")))
                {
                    writer.WriteStartElement("config");
                    writer.WriteElementString("AWSBucketName", CryptorEngine.Encrypt(txtBucket.Text.Trim(), true));
                    writer.WriteElementString("AWSAccessKey", CryptorEngine.Encrypt(txtAccessKey.Text.Trim(), true));
                    writer.WriteElementString("AWSSecretKey", CryptorEngine.Encrypt(txtSecretKey.Text.Trim(), true));
                    writer.WriteElementString("endpoint", CryptorEngine.Encrypt(txtEndpoint.Text.Trim(), true));
                    writer.WriteEndElement();
                }
            }
            MountAPI = Apis[cmbCloud.SelectedIndex];
            DialogResult = DialogResult.OK;
        }
    }
}
