namespace PriveVel.Properties {
    
    // This class allows you to handle specific events on the settings class:
    //  The SettingsSaving event is raised before the setting values are saved.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            // Mono writes a setting only once it has been assigned, and MetaDataKey is changed in place
            // (MetaDataKey.Add), so it is assigned to itself to be saved as .NET Framework saves it.
            this["MetaDataKey"] = this["MetaDataKey"];
        }
    }
}
