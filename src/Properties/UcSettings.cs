namespace NorbeRia.Properties
{
    /// <summary>
    /// The status filter that each list view keeps (checked status ids as "10, 12").
    /// </summary>
    internal sealed class UcSettings : global::System.Configuration.ApplicationSettingsBase
    {
        public static UcSettings Default { get; } = (UcSettings)Synchronized(new UcSettings());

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
