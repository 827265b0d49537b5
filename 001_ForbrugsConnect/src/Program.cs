/*
 * Starts the application by installing global exception handlers and skins, reading command-line
 * switches, and preparing the per-user settings folder and file. It then opens the database
 * settings for the chosen database id and runs the main form. The steps in Main depend on shared
 * static state, so their order matters. The folder path must exist before settings load, DbContext
 * must exist before Kode and the DSSetting update, and the UI culture must be set before any form
 * is created. Other classes reach the database and the user settings through the static members
 * here.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.UserSkins;
using DevExpress.Skins;
using ForbrugsConnect.Properties;
using ForbrugsConnectDAL;
using KonvToolbox;
using KonvUiToolbox;
using KonvBririZaToolbox.Kode;

// ReSharper disable once CheckNamespace
namespace ForbrugsConnect
{
    static class Program
    {
        public const string ApiKey = "00000000-0000-0000-0000-000000000000";
        public static string ApplicationName = Application.ProductName;
        public static int ProgramCode => 60308;
        /// <summary>
        /// Used when no dbid switch is given on the command line.
        /// </summary>
        public static string DbId { get; set; } = "Drift";
        public static string AppDataForbrugsConnectDirPath { get; set; }
        public static bool IsAdmin = false;
        public static ForbrugsConnectDAL.DatabaseSettings DbContext { get; set; }
        public static UserSettings UserSettings { get; set; }
        public static Koder Kode;
        public static SettingsSerializer SettingsSerializer;
        public static Params Pars;

        [STAThread]
        static void Main(string[] args)
        {
            // CatchException sends exceptions on the UI thread to ThreadException, and the
            // AppDomain handler covers exceptions raised on other threads.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += ApplicationOnThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;

            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Pars = new Params(args);
            // A dbid switch replaces the default "Drift", while the mere presence of an admin
            // switch turns on admin mode.
            if (Pars.ValueExists("dbid")) DbId = Pars.Value("dbid");
            if (Pars.ValueExists("admin")) IsAdmin = true;
            CreateAppDataFolder();
            GetUserSettings();
            DbContext = new ForbrugsConnectDAL.DatabaseSettings(DbId);
            Kode = new Koder(DbContext.ValdafenDb.Connectionstring);
            UpdateDsSettingWithDbId();
            SetLanguage();
            // Writes the loaded settings back, which rewrites UserSettings.xml in the current
            // shape of UserSettings.
            SettingsSerializer.SerializeSettings(UserSettings);
            Application.Run(new ForbrugsConnectMain(DbId));
        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string message = "Beklager, noget gik galt." + Environment.NewLine + "Kontakt Uniks DataLab afdeling." + Environment.NewLine +
                             ((Exception)e.ExceptionObject).Message;
            // Both handlers publish the exception through SqlServerExceptionManager before showing
            // the error box, so it is recorded whatever the user does with the box.
            SqlServerExceptionManager.Instance.Publish((Exception)e.ExceptionObject);
            KonvUiToolbox.Dialogs.ErrorBox(message, "Fejl");
        }

        private static void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string message = "Beklager, noget gik galt." + Environment.NewLine + "Kontakt Uniks DataLab afdeling." + Environment.NewLine +
                             e.Exception.Message;
            SqlServerExceptionManager.Instance.Publish(e.Exception);
            KonvUiToolbox.Dialogs.ErrorBox(message, "Fejl");
        }

        private static void GetUserSettings()
        {
            SettingsSerializer = new SettingsSerializer(AppDataForbrugsConnectDirPath);
            // A missing file is first replaced with defaults, so LoadUserSettings always has a
            // file to read here.
            if (!File.Exists(Path.Combine(AppDataForbrugsConnectDirPath, "UserSettings.xml")))
                SettingsSerializer.CreateDefaultUserSettings();
            UserSettings = SettingsSerializer.LoadUserSettings("UserSettings.xml");
        }

        private static void UpdateDsSettingWithDbId()
        {
            // Single quotes in DbId are doubled before it goes into the SQL literal, so a'b
            // becomes a''b. An empty id skips the update entirely.
            if (!string.IsNullOrEmpty(DbId))
                DbContext.ExecuteQuery($"UPDATE DS SET NAVN = '{DbId.Replace("'", "''")}' FROM DSSetting DS (NOLOCK) WHERE DS.Program = '{Application.ProductName}'", "UpdateDsSetting.DbId");
        }

        private static void CreateAppDataFolder()
        {
            // Lokal bruger data sti
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            ApplicationName = Application.ProductName; //Hent applikationens navn

            // The folder is named after the product and sits under the roaming application data
            // folder.
            AppDataForbrugsConnectDirPath = Path.Combine(applicationDataPath, ApplicationName);
            if (!Directory.Exists(AppDataForbrugsConnectDirPath))
                Directory.CreateDirectory(AppDataForbrugsConnectDirPath);
        }

        private static void SetLanguage()
        {
            // A null or blank Language keeps the system UI culture, while a name such as "da-DK"
            // sets the main thread's UI culture.
            if (UserSettings.Language == null) return;
            if (!string.IsNullOrWhiteSpace((string)UserSettings.Language))
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo((string)UserSettings.Language);
            }
        }

    }
}
