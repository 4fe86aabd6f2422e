using System.Configuration;

namespace ElreRex.Properties
{
    /// <summary>
    /// The program's settings: user scope, kept by Save() between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Mono saves the settings not set in this run as empty values, so each is set to itself first.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty p in Properties)
            {
                this[p.Name] = this[p.Name];
            }
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Print_Trans_auot
        {
            get { return (bool)this["Print_Trans_auot"]; }
            set { this["Print_Trans_auot"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool P_Sync_TransTO_Ebda_
        {
            get { return (bool)this["P_Sync_TransTO_Ebda_"]; }
            set { this["P_Sync_TransTO_Ebda_"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("http://127.0.0.1:5080/api")]
        public string ApiUrl
        {
            get { return (string)this["ApiUrl"]; }
            set { this["ApiUrl"] = value; }
        }
    }
}
