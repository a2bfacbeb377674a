using System;
using System.Windows.Forms;

namespace PriveVel
{
    /// <summary>
    /// The application settings: the media folder (MediaPath).
    /// </summary>
    public partial class Settings : Form
    {
        public Settings()
        {
            InitializeComponent();
            txtMediaPath.Text = Properties.Settings.Default.MediaPath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = txtMediaPath.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtMediaPath.Text = dlg.SelectedPath;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.MediaPath = txtMediaPath.Text;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
