using System.Configuration;

namespace urlblocker.Properties {

    internal sealed partial class Settings {

        /// <summary>
        /// Mono writes an empty value for every setting that was read but never assigned, so each
        /// one is assigned to itself first; saved items, colours and strings then survive a restart.
        /// </summary>
        public override void Save() {
            foreach (SettingsProperty property in Properties) {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
