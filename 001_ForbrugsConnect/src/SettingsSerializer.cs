/*
 * Saves and loads UserSettings as XML files in one application data folder, and writes a default
 * settings file when none exists. Every file name is resolved against the folder path given to the
 * constructor.
 */
using System.IO;
using System.Xml.Serialization;
using KonvToolbox;

// ReSharper disable once CheckNamespace
namespace ForbrugsConnect
{
    public class SettingsSerializer
    {
        /// <summary>
        /// This field is static, so all instances share one folder, and each new instance replaces
        /// the path for every other.
        /// </summary>
        static string _appDataForbrugsConnectDirPath;
        public SettingsSerializer(string appDataForbrugsConnectDirPath)
        {
            _appDataForbrugsConnectDirPath = appDataForbrugsConnectDirPath;
        }

        public void SerializeSettings(UserSettings databaseSettings, string fileName = "UserSettings.xml")
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(UserSettings));
            // FileMode.Create overwrites any existing file, and FileShare.None blocks other access
            // while it is written.
            using (Stream fs = new FileStream(Path.Combine(_appDataForbrugsConnectDirPath, fileName), FileMode.Create, FileAccess.Write,
                FileShare.None))
            {
                xmlSerializer.Serialize(fs, databaseSettings);
            }
        }

        public UserSettings LoadUserSettings(string filePath = "UserSettings.xml")
        {
            if (UserSettingsFileExists(filePath))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UserSettings));
                using (StreamReader streamReader = new StreamReader(Path.Combine(_appDataForbrugsConnectDirPath, filePath)))
                {
                    return (UserSettings)serializer.Deserialize(streamReader);
                }
            }
            // A missing file yields null rather than an exception.
            return null;
        }

        private bool UserSettingsFileExists(string filePath = "UserSettings.xml")
        {
            if (File.Exists(Path.Combine(_appDataForbrugsConnectDirPath, filePath))) return true;
            return false;
        }

        public void CreateDefaultUserSettings()
        {
            //****NB!!When adding new settings fields try always to add default values for them!****
            UserSettings data = new UserSettings()
            {
                AarTilbage = 3,
                GrafType = "Søjle",
                LayoutTema = "Office 2016 Colorful",
            };

            // The second serializer gets the same folder, so the defaults are written to
            // UserSettings.xml there. Properties not set above keep their default values.
            var serializer = new SettingsSerializer(_appDataForbrugsConnectDirPath);
            serializer.SerializeSettings(data);
        }
    }
}
