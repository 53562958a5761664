namespace soldatec.Properties {
    
    
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsLoaded += this.SettingsLoadedEventHandler;
        }
        
        /// <summary>
        /// Mono saves a setting that still holds its default, and was never assigned, as an empty
        /// value. Each setting is given its own value once loaded, so a save keeps the defaults.
        /// </summary>
        private void SettingsLoadedEventHandler(object sender, global::System.Configuration.SettingsLoadedEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
