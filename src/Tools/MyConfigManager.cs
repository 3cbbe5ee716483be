using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.Reflection;

namespace NorbeRia.Tools
{
    public static class MyConfigManager
    {
        /// <summary>
        /// Points the running program's Entities connection string at the saved database settings
        /// (MyConnection.ConString()), keeping its model and provider, so every new DbContext reaches
        /// them. The loaded configuration is read-only: the element is made writable by reflection.
        /// </summary>
        public static void ModifyConfigurationManager()
        {
            var setting = ConfigurationManager.ConnectionStrings["Entities"];
            if (setting == null)
                throw new ConfigurationErrorsException("The connection string Entities is missing from the configuration file.");
            var builder = new EntityConnectionStringBuilder(setting.ConnectionString)
            {
                ProviderConnectionString = MyConnection.ConString()
            };
            // .NET names the read-only flag _bReadOnly, Mono readOnly.
            foreach (var name in new[] { "_bReadOnly", "readOnly" })
                typeof(ConfigurationElement).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(setting, false);
            setting.ConnectionString = builder.ConnectionString;
        }
    }
}
