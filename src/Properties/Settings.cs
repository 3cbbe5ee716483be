/*
 * Typed per-user settings built on ApplicationSettingsBase. Every property reads and writes the
 * base indexer under its own name. When nothing is stored, the attribute's default string is
 * converted to the property's type. All code goes through the one Default instance, and
 * assignments stay in memory until Save hands them to the settings provider. Forms read the values
 * when needed, as the multiple-transaction form does with CloseOnEsc and CloseOnSave.
 */
namespace NorbeRia.Properties
{
    /// <summary>
    /// User settings of the program; the defaults reach the MariaDB login on this machine that the README creates (DbUser and DbPass are stored Base64).
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Built once, when the class is first used, and shared by every caller. Synchronized locks
        /// access to its values, so threads may read and write it.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Mono's settings provider writes an empty value for every setting not read or set in this
        /// run; touching each one first keeps the saved values.
        /// </summary>
        public override void Save()
        {
            // Each pass reads a setting, which loads its stored value or its default, and assigns
            // it back through the indexer. This puts every setting among the values handed to the
            // provider, and each assignment also raises SettingChanging.
            foreach (global::System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            // Values reach storage only here; changes made without a later Save are lost when the
            // program exits.
            base.Save();
        }

        /// <summary>
        /// UserScopedSetting gives each user profile its own value, which can be changed and saved
        /// at run time; every property below works the same way.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("127.0.0.1")]
        public string DbIP
        {
            get => (string)this["DbIP"];
            set => this["DbIP"] = value;
        }

        /// <summary>
        /// The getter unboxes to int, so the stored value must be an int. The default string goes
        /// through int's type converter, which fails on text that is not a whole number.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("3306")]
        public int DbPort
        {
            get => (int)this["DbPort"];
            set => this["DbPort"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("norberia")]
        public string DbName
        {
            get => (string)this["DbName"];
            set => this["DbName"] = value;
        }

        /// <summary>
        /// Read and written exactly as stored, with no encoding or decoding in the getter or
        /// setter, so callers convert the text themselves. DbPass works the same way.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("bm9yYmVyaWE=")]
        public string DbUser
        {
            get => (string)this["DbUser"];
            set => this["DbUser"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("bm9yYmVyaWE=")]
        public string DbPass
        {
            get => (string)this["DbPass"];
            set => this["DbPass"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("utf8")]
        public string DbCharacterSet
        {
            get => (string)this["DbCharacterSet"];
            set => this["DbCharacterSet"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Version
        {
            get => (string)this["Version"];
            set => this["Version"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string BackupPath
        {
            get => (string)this["BackupPath"];
            set => this["BackupPath"] = value;
        }

        /// <summary>
        /// Boolean defaults are the text True or False, parsed by the bool converter; the getter's
        /// cast needs a bool to be stored.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool IsPrimaryServer
        {
            get => (bool)this["IsPrimaryServer"];
            set => this["IsPrimaryServer"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IsAutomatic
        {
            get => (bool)this["IsAutomatic"];
            set => this["IsAutomatic"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool MySqlAsService
        {
            get => (bool)this["MySqlAsService"];
            set => this["MySqlAsService"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool RunPatchesAlways
        {
            get => (bool)this["RunPatchesAlways"];
            set => this["RunPatchesAlways"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool RefreshAfterCrud
        {
            get => (bool)this["RefreshAfterCrud"];
            set => this["RefreshAfterCrud"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("en")]
        public string CultureUI
        {
            get => (string)this["CultureUI"];
            set => this["CultureUI"] = value;
        }

        /// <summary>
        /// A .NET custom format: dd and MM are the two-digit day and month, yyyy is a four-digit
        /// year, and each / stands for the current culture's date separator. A culture whose
        /// separator is a dot therefore prints dots.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("dd/MM/yyyy")]
        public string DateFormat
        {
            get => (string)this["DateFormat"];
            set => this["DateFormat"] = value;
        }

        /// <summary>
        /// A plain integer read with the same unboxing cast as DbPort; DecimalDigits below works
        /// the same way.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("2")]
        public int NumberDigits
        {
            get => (int)this["NumberDigits"];
            set => this["NumberDigits"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("2")]
        public int DecimalDigits
        {
            get => (int)this["DecimalDigits"];
            set => this["DecimalDigits"] = value;
        }

        /// <summary>
        /// The default is an ISO 4217 currency code, kept as plain text.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("USD")]
        public string Currency
        {
            get => (string)this["Currency"];
            set => this["Currency"] = value;
        }

        /// <summary>
        /// The font converter turns the default text into a Font: family Tahoma at 8.25 points.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("Tahoma, 8.25pt")]
        public global::System.Drawing.Font MyFont
        {
            get => (global::System.Drawing.Font)this["MyFont"];
            set => this["MyFont"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("Near")]
        public string LabelAlign
        {
            get => (string)this["LabelAlign"];
            set => this["LabelAlign"] = value;
        }

        /// <summary>
        /// The multiple-transaction form reads this only in its Load handler, where true makes its
        /// Cancel button the CancelButton so Esc closes it. A change therefore reaches only forms
        /// loaded afterwards.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool CloseOnEsc
        {
            get => (bool)this["CloseOnEsc"];
            set => this["CloseOnEsc"] = value;
        }

        /// <summary>
        /// In the multiple-transaction form this only decides whether a success message comes
        /// first; that form closes after every successful save either way.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool CloseOnSave
        {
            get => (bool)this["CloseOnSave"];
            set => this["CloseOnSave"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool DblClickToVehicleHistory
        {
            get => (bool)this["DblClickToVehicleHistory"];
            set => this["DblClickToVehicleHistory"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool GroupedUcTransaction
        {
            get => (bool)this["GroupedUcTransaction"];
            set => this["GroupedUcTransaction"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string SkinName
        {
            get => (string)this["SkinName"];
            set => this["SkinName"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Palette
        {
            get => (string)this["Palette"];
            set => this["Palette"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool FirebaseAllowed
        {
            get => (bool)this["FirebaseAllowed"];
            set => this["FirebaseAllowed"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string ActivationKey
        {
            get => (string)this["ActivationKey"];
            set => this["ActivationKey"] = value;
        }
    }
}
