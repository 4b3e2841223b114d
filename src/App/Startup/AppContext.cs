using System;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using LicenseServer;
using StringResources;

namespace App.Startup
{
    /// <summary>
    /// The user's settings, kept as XML in the application-data folder. Dates left at MinValue are
    /// unset.
    /// </summary>
    public class AppSettings
    {
        public bool TestBurn;

        public bool EjectAfterBurn;

        public bool FinalizeDisk = true;

        public bool UpdateCheck = true;

        public bool BurnLog;

        public DateTime FirstStart = DateTime.MinValue;

        public string SiteAddress = StringTable.GetString5();

        public string UpdateAddress = StringTable.GetString5() + StringTable.GetString6();

        /// <summary>
        /// Set only once the licence server has accepted the key, with the ends it gave.
        /// </summary>
        public string LicenseKey = StringTable.GetString9();

        public DateTime LicenseEnd = DateTime.MinValue;

        public DateTime UpdatesEnd = DateTime.MinValue;
    }

    /// <summary>
    /// One shared instance, from GetInstance: the texts, the settings, the licence and the pages of
    /// the site.
    /// </summary>
    public class AppContext
    {
        public const int ExpiryWarningDays = 7;

        private const int TrialDays = 30;

        private static AppContext ms_instance;

        private ResourceManager m_texts = new ResourceManager(StringTable.GetString1(), typeof(AppContext).Assembly);

        private AppSettings m_settings;

        private bool m_bLicenseConfirmed;

        public static AppContext GetInstance()
        {
            if (ms_instance == null)
            {
                ms_instance = new AppContext();
            }
            return ms_instance;
        }

        /// <summary>
        /// Reads the settings file; a missing file gives the defaults.
        /// </summary>
        public AppContext()
        {
            m_settings = new AppSettings();
            if (File.Exists(getSettingsPath()))
            {
                using (FileStream stream = File.OpenRead(getSettingsPath()))
                {
                    m_settings = (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(stream);
                }
            }
        }

        private string getDataFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), GetTitle());
        }

        private string getSettingsPath()
        {
            return Path.Combine(getDataFolder(), StringTable.GetString3());
        }

        public AppSettings GetSettings()
        {
            return m_settings;
        }

        public void SaveSettings()
        {
            Directory.CreateDirectory(getDataFolder());
            using (FileStream stream = File.Create(getSettingsPath()))
            {
                new XmlSerializer(typeof(AppSettings)).Serialize(stream, m_settings);
            }
        }

        /// <summary>
        /// Texts come from Texts.resx; a key with no text there is shown as it is.
        /// </summary>
        public string GetText(string key)
        {
            string text = m_texts.GetString(key);
            return text ?? key;
        }

        public string GetMenuText(string key)
        {
            return GetText(key);
        }

        public string GetMessage(string key)
        {
            return GetText(key);
        }

        public string GetTitle()
        {
            return typeof(AppContext).Assembly.GetName().Name;
        }

        public Version GetVersion()
        {
            return typeof(AppContext).Assembly.GetName().Version;
        }

        public string GetProductTitle()
        {
            return string.Format(StringTable.GetString2(), GetTitle(), GetVersion());
        }

        public void ShowMessage(string text)
        {
            MessageBox.Show(text, GetTitle());
        }

        public bool IsTestBurnEnabled()
        {
            return m_settings.TestBurn;
        }

        public bool IsEjectAfterBurnEnabled()
        {
            return m_settings.EjectAfterBurn;
        }

        public bool IsFinalizeDiskEnabled()
        {
            return m_settings.FinalizeDisk;
        }

        public bool IsUpdateCheckEnabled()
        {
            return m_settings.UpdateCheck;
        }

        public bool IsBurnLogEnabled()
        {
            return m_settings.BurnLog;
        }

        public string GetLogFilePath()
        {
            Directory.CreateDirectory(getDataFolder());
            return Path.Combine(getDataFolder(), StringTable.GetString4());
        }

        public string GetUpdateAddress()
        {
            return m_settings.UpdateAddress;
        }

        /// <summary>
        /// An image named after the program, in the user's documents.
        /// </summary>
        public string GetDefaultOutputPath()
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            return Path.Combine(documents, Path.ChangeExtension(GetTitle(), StringTable.GetString283()));
        }

        /// <summary>
        /// Free MB on the drive that holds the temp folder.
        /// </summary>
        public long GetFreeSpaceMb()
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetTempPath()));
            return drive.AvailableFreeSpace / (1024 * 1024);
        }

        /// <summary>
        /// The trial counts from the first start; before it is recorded, the whole trial is left.
        /// </summary>
        public int GetTrialDaysLeft()
        {
            if (m_settings.FirstStart == DateTime.MinValue)
            {
                return TrialDays;
            }
            return Math.Max(0, TrialDays - (int)Math.Floor((DateTime.Now - m_settings.FirstStart).TotalDays));
        }

        public bool IsTrialExpired()
        {
            return m_settings.FirstStart != DateTime.MinValue && DateTime.Now - m_settings.FirstStart > TimeSpan.FromDays(TrialDays);
        }

        public void OnMainFormShown()
        {
            if (m_settings.FirstStart == DateTime.MinValue)
            {
                m_settings.FirstStart = DateTime.Now;
                SaveSettings();
            }
        }

        public bool IsRegistered()
        {
            return m_settings.LicenseKey != StringTable.GetString9();
        }

        public long GetRemainingSeconds()
        {
            return getSecondsUntil(m_settings.LicenseEnd);
        }

        public long GetSecondaryRemainingSeconds()
        {
            return getSecondsUntil(m_settings.UpdatesEnd);
        }

        private long getSecondsUntil(DateTime end)
        {
            if (!IsRegistered() || end < DateTime.Now)
            {
                return 0;
            }
            return (long)(end - DateTime.Now).TotalSeconds;
        }

        /// <summary>
        /// A held licence is confirmed with the server once a run, at start.
        /// </summary>
        public bool HasPendingStartupTask()
        {
            return IsRegistered() && !m_bLicenseConfirmed;
        }

        /// <summary>
        /// The key is kept only when the licence server accepts it.
        /// </summary>
        public bool RegisterKey(string key)
        {
            DateTime licenseEnd;
            DateTime updatesEnd;
            if (!LicenseClient.CheckKey(key, out licenseEnd, out updatesEnd))
            {
                return false;
            }
            m_settings.LicenseKey = key;
            m_settings.LicenseEnd = licenseEnd;
            m_settings.UpdatesEnd = updatesEnd;
            m_bLicenseConfirmed = true;
            SaveSettings();
            return true;
        }

        /// <summary>
        /// Asks the server about the held licence. A licence that it refuses is dropped, and the copy
        /// is unregistered from then on.
        /// </summary>
        public bool ConfirmLicense()
        {
            if (!IsRegistered())
            {
                return false;
            }
            if (RegisterKey(m_settings.LicenseKey))
            {
                return true;
            }
            m_settings.LicenseKey = StringTable.GetString9();
            m_settings.LicenseEnd = DateTime.MinValue;
            m_settings.UpdatesEnd = DateTime.MinValue;
            SaveSettings();
            return false;
        }

        /// <summary>
        /// The page opens in the browser that BROWSER names, where it is set (Mono has no shell to
        /// open an address with), else through the shell.
        /// </summary>
        private void openPage(string page)
        {
            string browser = Environment.GetEnvironmentVariable(StringTable.GetString51());
            if (string.IsNullOrEmpty(browser))
            {
                Process.Start(m_settings.SiteAddress + page);
            }
            else
            {
                Process.Start(browser, m_settings.SiteAddress + page);
            }
        }

        private void openHelpPage(int number)
        {
            openPage(string.Format(StringTable.GetString7(), number));
        }

        private void openToolPage(int number)
        {
            openPage(string.Format(StringTable.GetString8(), number));
        }

        public void ShowPurchasePage()
        {
            openPage(StringTable.GetString12());
        }

        public void OpenRenewalPage()
        {
            openPage(StringTable.GetString13());
        }

        public void OpenDownloadPage()
        {
            openPage(StringTable.GetString14());
        }

        public void RunHelpCommand1()
        {
            openHelpPage(1);
        }

        public void RunHelpCommand2()
        {
            openHelpPage(2);
        }

        public void RunHelpCommand4()
        {
            openHelpPage(4);
        }

        public void RunHelpCommand5()
        {
            openHelpPage(5);
        }

        public void RunHelpCommand6()
        {
            openHelpPage(6);
        }

        public void RunHelpCommand7()
        {
            openHelpPage(7);
        }

        public void RunHelpCommand8()
        {
            openHelpPage(8);
        }

        public void RunHelpCommand9()
        {
            openHelpPage(9);
        }

        public void RunHelpCommand10()
        {
            openHelpPage(10);
        }

        public void RunHelpCommand11()
        {
            openHelpPage(11);
        }

        public void RunHelpCommand12()
        {
            openHelpPage(12);
        }

        public void RunHelpCommand13()
        {
            openHelpPage(13);
        }

        public void RunToolCommand2()
        {
            openToolPage(2);
        }

        public void RunToolCommand3()
        {
            openToolPage(3);
        }

        public void RunToolCommand4()
        {
            openToolPage(4);
        }
    }
}
