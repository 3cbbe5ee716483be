namespace NorbeRia.Properties
{
    /// <summary>
    /// The status filter that each list view keeps (checked status ids as "10, 12").
    /// </summary>
    internal sealed class UcSettings : global::System.Configuration.ApplicationSettingsBase
    {
        public static UcSettings Default { get; } = (UcSettings)Synchronized(new UcSettings());

        /// <summary>
        /// Mono's settings provider writes an empty value for every setting not read or set in this
        /// run; touching each one first keeps the saved values.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string UcStatusAccountDriver
        {
            get => (string)this["UcStatusAccountDriver"];
            set => this["UcStatusAccountDriver"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string UcStatusAccountWorker
        {
            get => (string)this["UcStatusAccountWorker"];
            set => this["UcStatusAccountWorker"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string UcStatusVehicle
        {
            get => (string)this["UcStatusVehicle"];
            set => this["UcStatusVehicle"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string UcStatusTransaction
        {
            get => (string)this["UcStatusTransaction"];
            set => this["UcStatusTransaction"] = value;
        }
    }
}
