// Stands in for MRUManager_dotNet4_example.MRUManager (a most-recently-used folder list shown in a ComboBox).
// The list is kept, one folder a line, in ApplicationData/<programName>/RecentFolders.txt.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MRUManager_dotNet4_example
{
    public class MRUManager
    {
        private readonly ComboBox comboBox;
        private readonly string listFile;

        public MRUManager(ComboBox comboBox, string programName)
        {
            this.comboBox = comboBox;
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), programName);
            Directory.CreateDirectory(folder);
            listFile = Path.Combine(folder, "RecentFolders.txt");
            comboBox.Items.Clear();
            if (File.Exists(listFile))
                comboBox.Items.AddRange(File.ReadAllLines(listFile).Where(l => l.Length > 0).Distinct().ToArray<object>());
        }

        // Puts the folder first in the list (once) and stores the list.
        public void AddRecentFile(string path)
        {
            comboBox.Items.Remove(path);
            comboBox.Items.Insert(0, path);
            Save();
        }

        public void RemoveRecentFile(string path)
        {
            comboBox.Items.Remove(path);
            Save();
        }

        private void Save()
        {
            File.WriteAllLines(listFile, comboBox.Items.Cast<object>().Select(o => o.ToString()));
        }
    }
}
