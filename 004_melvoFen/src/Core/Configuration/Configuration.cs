/*
 * Builds one lazily created, shared configuration object that loads an ini file into four settings
 * objects: authentication, MQTT, log and user information. The constructor and update() both run
 * initializeConfiguration, which gets the configuration file path from the PrireVik file-system
 * singleton, builds one InifileParser and then passes it to four section readers in a fixed order
 * under updateLock. When a reader fails, its settings object is replaced by a fresh default
 * instance, and the load reports success only if all four readers succeed. CfgMqtt supplies the
 * MQTT key names and the defaults that the MQTT reader falls back to.
 */
using SyvoMex.Log;
using SyvoMex.Tools;
using SyvoMex.Tools.Files.Ini;
using System;
using System.IO;


namespace melvoFen.Core.Configuration
{
    public class BleMicroServiceConfiguration
    {
        #region ATTRIBUTES
        private const string KEY_MQTT = "mqtt";
        private const string KEY_LOG = "log";
        /// <summary>
        /// Printed in place of any password in the debug dump, so real secret values never reach
        /// the console.
        /// </summary>
        private const string HIDDEN_SECRET = "********";
        public static readonly string SECTION_USER = "user";
        public static readonly string KEY_DEFAULT_USER = "default";
        #endregion

        #region INSTANCE SINGLETON IMPLEMENTATION
        /// <summary>
        /// Created on the first getInstance call, guarded by singletonLock; every later call
        /// returns the same object.
        /// </summary>
        private static BleMicroServiceConfiguration instance = null;
        private static readonly object singletonLock = new object();
        /// <summary>
        /// Separate from singletonLock so that reloads through update() are serialized among
        /// themselves without blocking getInstance once the instance exists.
        /// </summary>
        private static readonly object updateLock = new object();
        #endregion

        #region FILESYSTEM VARIABLES 
        /// <summary>
        /// Refreshed from PrireVik at the start of every load, so the file-system state is read
        /// again on each reload.
        /// </summary>
        private TalveDorFileSystem m_BluetoothMicroServiceFileSystem;
        #endregion

        #region CONFIG VARIABLE
        /// <summary>
        /// On success the loaders change fields of this existing object. On failure the object is
        /// replaced, so a caller holding an earlier reference from ConfigAuthentication will not
        /// see the reset. The same holds for the other three settings fields.
        /// </summary>
        private lanlaZa.Configuration.CfgAuthentication m_configAuthentication = new lanlaZa.Configuration.CfgAuthentication();

        private CfgMqtt m_configurationMqtt = new CfgMqtt();

        private lanlaZa.Configuration.CfgLog m_configurationLog = new lanlaZa.Configuration.CfgLog();

        private lanlaZa.Configuration.CfgUserInformations m_userInfos = new lanlaZa.Configuration.CfgUserInformations();
        #endregion

        #region LOGGER
        /// <summary>
        /// Collects exceptions caught by the loaders; in debug mode each added item is also echoed
        /// to the console.
        /// </summary>
        private Logger m_logger = new Logger();
        #endregion

        #region DEBUG VARIABLE
        /// <summary>
        /// Set to true, so the constructor always subscribes the console handler and prints the
        /// loaded configuration.
        /// </summary>
        private bool m_bDebug = true;
        #endregion

        #region PROPERTIES
        public lanlaZa.Configuration.CfgAuthentication ConfigAuthentication { get => m_configAuthentication; }
        public CfgMqtt ConfigurationMqtt { get => m_configurationMqtt; }
        public lanlaZa.Configuration.CfgLog ConfigurationLog { get => m_configurationLog; }
        public lanlaZa.Configuration.CfgUserInformations ConfigUserInfos { get => m_userInfos; }
        public Logger Logger { get => m_logger; }
        #endregion

        #region CONSTRUCTOR - DESTRUCTOR
        /// <summary>
        /// The first load runs before the console handler is subscribed, so only items added after
        /// that point reach M_logger_evNewLogItemAdded.
        /// </summary>
        private BleMicroServiceConfiguration()
        {
            initializeConfiguration();

            if (m_bDebug)
            {
                // From here on, exceptions logged by later update() calls are printed to the
                // console.
                m_logger.evNewLogItemAdded += M_logger_evNewLogItemAdded;
                printDebugConfiguration();
            }
        }
        #endregion

        #region MÉTHODES
        /// <summary>
        /// The constructor runs inside the lock, so the first load has finished before any caller
        /// receives the instance.
        /// </summary>
        public static BleMicroServiceConfiguration getInstance()
        {
            lock (singletonLock)
            {
                if (instance == null)
                {
                    instance = new BleMicroServiceConfiguration();
                }
                return instance;
            }
        }

        /// <summary>
        /// Reloads the whole file and returns true only when the file system, the parser and all
        /// four sections succeed; the debug dump is not printed again.
        /// </summary>
        public bool update()
        {
            return initializeConfiguration();
        }
        #endregion

        #region PRIVATE METHOD
        /// <summary>
        /// Read the authentication section of the ini file.
        /// </summary>
        private bool updateAuthenticationConfig(InifileParser iniconfig)
        {
            try
            {
                if (iniconfig.BIsInitialized)
                {
                    m_configAuthentication.host = iniconfig.get(lanlaZa.Configuration.CfgService.KEY_SECTION_AUTHENTICATION, lanlaZa.Configuration.CfgService.KEY_HOST);
                    m_configAuthentication.login = iniconfig.get(lanlaZa.Configuration.CfgService.KEY_SECTION_AUTHENTICATION, lanlaZa.Configuration.CfgService.KEY_LOGIN);
                    m_configAuthentication.password = iniconfig.get(lanlaZa.Configuration.CfgService.KEY_SECTION_AUTHENTICATION, lanlaZa.Configuration.CfgService.KEY_PASSWORD);

                    bool? temp_enable = iniconfig.getBoolean(lanlaZa.Configuration.CfgService.KEY_SECTION_AUTHENTICATION, lanlaZa.Configuration.CfgService.KEY_ENABLE);
                    int? temp_port = iniconfig.getInteger(lanlaZa.Configuration.CfgService.KEY_SECTION_AUTHENTICATION, lanlaZa.Configuration.CfgService.KEY_PORT);

                    // A missing or unreadable enable key turns authentication on, unlike the log
                    // section, which defaults to off.
                    m_configAuthentication.enable = temp_enable == null ? true : (bool)temp_enable;
                    // A missing port keeps the current value, which is the CfgAuthentication
                    // default on the first load or after a reset.
                    m_configAuthentication.port = temp_port == null ? m_configAuthentication.port : (int)temp_port;

                    // Reconnects on every successful read, even when host and port are unchanged.
                    // If reconnect throws, the catch below returns false and
                    // initializeConfiguration then replaces the whole authentication object with
                    // defaults.
                    lanlaZa.Controller.AuthenticationController.getInstance().reconnect(m_configAuthentication.host, (uint)m_configAuthentication.port);

                    return true;
                }
                // A parser that is not initialized counts as a failed section, so the caller
                // resets this section.
                return false;
            }
            catch (Exception e)
            {
                // Any exception is logged rather than rethrown, so one broken section does not
                // stop the remaining sections from loading.
                m_logger.add(new LogItem(e));
                return false;
            }
        }
        /// <summary>
        /// Read the mqtt section of the ini file.
        /// </summary>
        private bool updateMqttConfig(InifileParser iniconfig)
        {
            try
            {
                if (iniconfig.BIsInitialized)
                {
                    // The three string fields are overwritten with whatever get returns, so they
                    // do not keep their CfgMqtt defaults the way the port does.
                    m_configurationMqtt.hostname = iniconfig.get(CfgMqtt.KEY_SECTION_MQTT, CfgMqtt.KEY_MQTT_HOSTNAME);
                    m_configurationMqtt.mqttuser = iniconfig.get(CfgMqtt.KEY_SECTION_MQTT, CfgMqtt.KEY_MQTT_USER);
                    m_configurationMqtt.mqttpassword = iniconfig.get(CfgMqtt.KEY_SECTION_MQTT, CfgMqtt.KEY_MQTT_PASSWORD);

                    int? temp_port = iniconfig.getInteger(CfgMqtt.KEY_SECTION_MQTT, CfgMqtt.KEY_MQTT_PORT);
                    // For example, with no port key a fresh CfgMqtt keeps 8883, while a reused
                    // object keeps the port from the previous load.
                    m_configurationMqtt.port = temp_port == null ? m_configurationMqtt.port : (int)temp_port;

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                m_logger.add(new LogItem(e));
                return false;
            }
        }
        /// <summary>
        /// Read the log section of the ini file.
        /// </summary>
        private bool updateLogConfig(InifileParser iniconfig)
        {
            try
            {
                if (iniconfig.BIsInitialized)
                {
                    bool? temp_enable = iniconfig.getBoolean(lanlaZa.Configuration.CfgLog.KEY_SECTION_LOG, lanlaZa.Configuration.CfgLog.KEY_LOG_ENABLE);
                    int? temp_level = iniconfig.getInteger(lanlaZa.Configuration.CfgLog.KEY_SECTION_LOG, lanlaZa.Configuration.CfgLog.KEY_LOG_LEVEL);

                    // With no log keys, logging is off and the level is 0.
                    m_configurationLog.enable = temp_enable == null ? false : (bool)temp_enable;
                    m_configurationLog.level = temp_level == null ? 0 : (int)temp_level;

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                m_logger.add(new LogItem(e));
                return false;
            }
        }
        /// <summary>
        /// Read the user specific section of the ini file.
        /// </summary>
        private bool updateUserSpecific(InifileParser iniconfig)
        {
            try
            {
                if (iniconfig.BIsInitialized)
                {
                    // All four user fields are read as plain strings, with no fallback value
                    // applied here.
                    m_userInfos.Description = iniconfig.get(lanlaZa.Configuration.CfgUserInformations.KEY_SECTION_USER_INFOS, lanlaZa.Configuration.CfgUserInformations.KEY_DESCRIPTION);

                    m_userInfos.Gps = iniconfig.get(lanlaZa.Configuration.CfgUserInformations.KEY_SECTION_USER_INFOS, lanlaZa.Configuration.CfgUserInformations.KEY_GPS);
                    m_userInfos.Informations = iniconfig.get(lanlaZa.Configuration.CfgUserInformations.KEY_SECTION_USER_INFOS, lanlaZa.Configuration.CfgUserInformations.KEY_INFORMATION);
                    m_userInfos.Name = iniconfig.get(lanlaZa.Configuration.CfgUserInformations.KEY_SECTION_USER_INFOS, lanlaZa.Configuration.CfgUserInformations.KEY_NAME);

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                m_logger.add(new LogItem(e));
                return false;
            }
        }
        /// <summary>
        /// Initialize the Configuration file:
        /// - The structure of the File System.
        /// - The different Configuration file
        /// </summary>
        private bool initializeConfiguration()
        {
            try
            {
                // Taken inside the try block, so a failure to reach the file system is logged and
                // returns false instead of throwing from the constructor or update().
                m_BluetoothMicroServiceFileSystem = PrireVik.getInstance().BluetoothMicroServiceFileSystem;

                //simply check we have the structure of file system.
                System.Console.WriteLine(new LogItem("Root Configuration Folder : " + m_BluetoothMicroServiceFileSystem.AppRoot, EnuLogLevel.Info).getLine());

                bool bConfigReloadedSuccesfuly = false;
                // Holds the lock for the whole read-and-replace sequence, so two concurrent
                // update() calls cannot interleave writes to the settings fields.
                lock (updateLock)
                {
                    //check the file system.
                    if (m_BluetoothMicroServiceFileSystem.IsInitialized)
                    {
                        //load all the config file in memory.
                        InifileParser iniBackupConfig = new InifileParser(m_BluetoothMicroServiceFileSystem.AppConfigurationFile);

                        //check if config backup is ok.
                        if (iniBackupConfig.BIsInitialized)
                        {
                            //for each config file we will load immediatly the correct value, if a value is updated we will initialize again the module.
                            bool bConfigAuthOk = updateAuthenticationConfig(iniBackupConfig);  
                            // The section that failed is replaced with defaults; the other
                            // sections are still attempted in order: authentication, MQTT, log,
                            // user.
                            if (!bConfigAuthOk)
                            {
                                //destroy current config.
                                m_configAuthentication = new lanlaZa.Configuration.CfgAuthentication();
                            }

                            bool bConfigMqttOk = updateMqttConfig(iniBackupConfig);  
                            if (!bConfigMqttOk)
                            {
                                m_configurationMqtt = new CfgMqtt();
                            }

                            bool bConfigLogOk = updateLogConfig(iniBackupConfig);
                            if (!bConfigLogOk)
                            {
                                m_configurationLog = new lanlaZa.Configuration.CfgLog();
                            }

                            bool bConfigUserOk = updateUserSpecific(iniBackupConfig);
                            if (!bConfigUserOk)
                            {
                                m_userInfos = new lanlaZa.Configuration.CfgUserInformations();
                            }

                            // For example, if only MQTT fails, three sections hold file values,
                            // MQTT holds defaults, and the result is false.
                            bConfigReloadedSuccesfuly = bConfigAuthOk && bConfigMqttOk && bConfigLogOk && bConfigUserOk;

                        }
                    }
                    else
                    {
                        // Returning inside the lock statement still releases updateLock; the
                        // settings objects stay as they were.
                        return false;
                    }
                }
                // Still false when the parser failed to initialize. In that case no section reader
                // ran, and the current settings are left unchanged.
                return bConfigReloadedSuccesfuly;
            }
            catch (Exception e)
            {
                m_logger.add(new LogItem(e));
                return false;
            }
            
        }
        #endregion

        #region DEBUG
        /// <summary>
        /// Print each new log item to the console.
        /// </summary>
        private void M_logger_evNewLogItemAdded(object sender, LogItem item)
        {
            // Writes the formatted line of each newly added log item straight to standard output.
            System.Console.WriteLine(item.getLine());
        }

        /// <summary>
        /// Debug the configuration.
        /// </summary>
        private void printDebugConfiguration()
        {
            // Prints one block per section. The authentication, MQTT and log objects are checked
            // for null first, because loads can replace them.
            if (m_configAuthentication != null && m_configurationMqtt != null && m_configurationLog != null)
            {
                //print.
                System.Console.WriteLine(new LogItem("[Config]\t[authentication] === SECTION === ", EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem(string.Format("[Config]\t[authentication] enable : {0}", m_configAuthentication.enable), EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem("[Config]\t[authentication] host : " + m_configAuthentication.host, EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem(string.Format("[Config]\t[authentication] port : {0}", m_configAuthentication.port), EnuLogLevel.Debug).getLine());
                // The login is printed only when it is non-null; the password line appears only
                // when a password is set, and it always shows the mask.
                if (m_configAuthentication.login != null)
                {
                    System.Console.WriteLine(new LogItem("[Config]\t[authentication] login : " + m_configAuthentication.login, EnuLogLevel.Debug).getLine());
                }
                if (m_configAuthentication.password != null)
                {
                    System.Console.WriteLine(new LogItem("[Config]\t[authentication] password : " + HIDDEN_SECRET, EnuLogLevel.Debug).getLine());
                }

                System.Console.WriteLine(new LogItem("[Config]\t[mqtt] === SECTION === ", EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem("[Config]\t[mqtt] host : " + m_configurationMqtt.hostname, EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem(string.Format("[Config]\t[mqtt] port : {0}", m_configurationMqtt.port), EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem("[Config]\t[mqtt] user : " + m_configurationMqtt.mqttuser, EnuLogLevel.Debug).getLine());
                // The MQTT password line is always printed, and it always shows the mask, even
                // when the stored password is empty.
                System.Console.WriteLine(new LogItem("[Config]\t[mqtt] password : " + HIDDEN_SECRET, EnuLogLevel.Debug).getLine());

                System.Console.WriteLine(new LogItem("[Config]\t[log] === SECTION === ", EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem(string.Format("[Config]\t[log] enable : {0}", m_configurationLog.enable), EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem(string.Format("[Config]\t[log] level : {0}", m_configurationLog.level), EnuLogLevel.Debug).getLine());

                System.Console.WriteLine(new LogItem("[Config]\t[user] === SECTION === ", EnuLogLevel.Debug).getLine());
                // User fields are concatenated as they are, so a null value prints as an empty
                // string after the label.
                System.Console.WriteLine(new LogItem("[Config]\t[user] description : " + m_userInfos.Description, EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem("[Config]\t[user] information : " + m_userInfos.Informations, EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem("[Config]\t[user] name : " + m_userInfos.Name, EnuLogLevel.Debug).getLine());
                System.Console.WriteLine(new LogItem("[Config]\t[user] gps : " + m_userInfos.Gps, EnuLogLevel.Debug).getLine());
                 
            }
        }
        #endregion
       
    }

    /// <summary>
    /// Holds the MQTT connection settings and the ini key names used to read them. updateMqttConfig
    /// changes an instance in place, and initializeConfiguration replaces it with a new one when
    /// reading fails.
    /// </summary>
    public class CfgMqtt
    {
        public static readonly string KEY_SECTION_MQTT = "mqtt";
        public static readonly string KEY_MQTT_HOSTNAME = "hostname";
        public static readonly string KEY_MQTT_PORT = "port";
        public static readonly string KEY_MQTT_USER = "mqttuser";
        public static readonly string KEY_MQTT_PASSWORD = "mqttpassword";

        /// <summary>
        /// Defaults apply only until a successful load; a successful load overwrites the hostname,
        /// user and password with the values read from the file.
        /// </summary>
        public string hostname = "127.0.0.1";
        /// <summary>
        /// Kept whenever the ini file has no port key or a port value that getInteger cannot read.
        /// </summary>
        public int port = 8883;
        public string mqttuser = string.Empty;
        public string mqttpassword = string.Empty;
    }
}
