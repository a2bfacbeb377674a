using System.Windows.Forms;

namespace PriveVel
{
    /// <summary>
    /// Asks whether to download the newest version: Yes or No is the dialog result.
    /// </summary>
    public partial class VersionUpdateForm : Form
    {
        public VersionUpdateForm(string versionInfo, string latestVersion)
        {
            InitializeComponent();
            lblVersion.Text = "A new version is available: " + latestVersion + ". Download it now?";
            txtVersionInfo.Text = versionInfo;
        }
    }
}
