using System;
using System.Collections;
using System.Windows.Forms;

namespace PriveVel
{
    /// <summary>
    /// Chooses where PublishApi sends the selected file (PublishAPI) and returns what that upload
    /// reads in arrayData. The file is PublishParam[2] (lblFolderPath). arrayData layouts:
    ///   aws: [0] bucket [1] access key [2] secret key [3] region [4] file
    ///   lyve, datacore, obsidian: [0] bucket [1] access key [2] secret key [3] endpoint URL [4] file
    ///   youtube: [0] access token [1] title [2] description [3] file
    ///   ftp: [0] remote dir [1] user [2] password [3] file [4] "ftp://host" [5] port
    ///   azure: [0] connection string [1] container [2] file
    ///   backblaze: [0] key id [1] application key [2] bucket id [3] file
    ///   frame: [0] token [1] parent asset id [2] file
    ///   vimeo: [0] access token [1] file
    ///   the maker's upload service: [0] user [1] password [2] file
    /// </summary>
    public partial class PublishSettings : Form
    {
        public string PublishAPI = "";
        public ArrayList arrayData = new ArrayList();
        public bool FolderSync;
        private readonly string file;

        // In cmbApi order: the PublishAPI value and the labels of the fields it takes.
        private static readonly string[] Apis = { "aws", "lyve", "datacore", "obsidian", "youtube", "ftp", "azure", "backblaze", "frame", "vimeo", "norvinia" };
        private static readonly string[] S3Fields = { "Bucket", "Access key", "Secret key", "Endpoint URL" };
        private static readonly string[][] Fields = {
            new[] { "Bucket", "Access key", "Secret key", "Region" },
            S3Fields, S3Fields, S3Fields,
            new[] { "Access token", "Title", "Description" },
            new[] { "Remote directory", "User", "Password", "Host", "Port" },
            new[] { "Connection string", "Container" },
            new[] { "Key ID", "Application key", "Bucket ID" },
            new[] { "Token", "Parent asset ID" },
            new[] { "Access token" },
            new[] { "User", "Password" } };

        public PublishSettings(ArrayList PublishParam)
        {
            InitializeComponent();
            file = PublishParam[2].ToString();
            lblFile.Text = "File: " + file;
            cmbApi.SelectedIndex = 0;
        }

        private Label[] FieldLabels => new[] { label1, label2, label3, label4, label5 };
        private TextBox[] FieldBoxes => new[] { textBox1, textBox2, textBox3, textBox4, textBox5 };

        private void cmbApi_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] fields = Fields[cmbApi.SelectedIndex];
            for (int i = 0; i < 5; i++)
            {
                FieldLabels[i].Text = i < fields.Length ? fields[i] + ":" : "";
                FieldLabels[i].Visible = FieldBoxes[i].Visible = i < fields.Length;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PublishAPI = Apis[cmbApi.SelectedIndex];
            arrayData = new ArrayList();
            for (int i = 0; i < Fields[cmbApi.SelectedIndex].Length; i++)
            {
                arrayData.Add(FieldBoxes[i].Text.Trim());
            }
            if (PublishAPI == "ftp")
            {
                // The file goes before host and port; the host is read as a URI.
                arrayData.Insert(3, file);
                if (!arrayData[4].ToString().StartsWith("ftp://"))
                {
                    arrayData[4] = "ftp://" + arrayData[4];
                }
            }
            else
            {
                arrayData.Add(file);
            }
            FolderSync = chkFolderSync.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
