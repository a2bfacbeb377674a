using System.Windows.Forms;

namespace PriveVel
{
    public static class Global
    {
        // The licence validation key and built-in licence code are not in the sources: nothing takes their place.
        public static string ValidationKey = "";
        public static string LicenseCode = "";

        /// <summary>
        /// Fills the details grid with a label/value row for each detail of the selected file.
        /// </summary>
        public static void LoadMediaDetailsBlank(DataGridView dgv, string title, string duration, string size, string path, string description, string created)
        {
            Clear(dgv);
            dgv.Rows.Add("Title", title);
            dgv.Rows.Add("Duration", duration);
            dgv.Rows.Add("Size", size);
            dgv.Rows.Add("Path", path);
            dgv.Rows.Add("Description", description);
            dgv.Rows.Add("Created", created);
        }

        /// <summary>
        /// One row per MetaDataKey setting, with a blank value.
        /// </summary>
        public static void LoadMetaDataBlank(DataGridView dgv)
        {
            Clear(dgv);
            foreach (string key in Properties.Settings.Default.MetaDataKey)
            {
                dgv.Rows.Add(key, "");
            }
        }

        // Empties the grid, giving it key/value columns when it has none.
        private static void Clear(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
            {
                dgv.Columns.Add("Key", "Key");
                dgv.Columns.Add("Value", "Value");
            }
            dgv.Rows.Clear();
        }
    }
}
