using System.Configuration;

namespace SolleFen.Properties
{
    /// <summary>
    /// Die Einstellungen des Moduls, aus App.config (SolleFen.exe.config).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Data Source=127.0.0.1,14330;Initial Catalog=SolleFen;User ID=report;Password=report")]
        public string mekmDbConnectionString { get { return (string)this["mekmDbConnectionString"]; } }

        /// <summary>Die Datei mit dem Schlüssel der persönlichen Daten (MekmCrypt.K); leer: die Daten bleiben verdeckt.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string KeyFile { get { return (string)this["KeyFile"]; } }
    }
}
