using System.Windows.Forms;

namespace PriveVel
{
    /// <summary>
    /// Edits metadata: showfileinformation fills dgvfileinformation with key/value rows and, on OK,
    /// writes the values that are not blank.
    /// </summary>
    public partial class FileInformationForm : Form
    {
        public FileInformationForm()
        {
            InitializeComponent();
        }
    }
}
