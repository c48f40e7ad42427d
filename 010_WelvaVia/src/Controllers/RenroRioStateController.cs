/*
 * Keeps one shared controller that loads authentication settings from an INI file in the service
 * folder, reconnects the authentication controller with them, sets up file logging and holds a
 * status value guarded by a mutex. Work starts with update(), which builds the service file system
 * object and reads the configuration file if it exists. It then turns on auto-flushed logging to a
 * file under the app log folder. Log items reach the console only through the logger's event when
 * debug is on, and initialization sets debug off. getStatus and setStatus share m_status under
 * m_mutex.
 */
using System;
using System.IO;
using System.Threading;
using WelvaVia.Model;

using SyvoMex.Tools;
using SyvoMex.Tools.Files.Ini;
using SyvoMex.Log;

using lanlaZa.Tools;
using lanlaZa.Configuration;

namespace WelvaVia.Controllers
{
    public class RenroRioStateController
    {
        private const string WP_SERVICE_LOGFILE = "renrorio.log";

        private bool m_bDebug;

        private TalveDorFileSystem m_WirepasMicroServiceFileSystem;

        public SyvoMex.Log.Logger Logger
        {

            get
            {
                return m_logger;

            }
        }

        private static readonly object padlock = new object();
        /// <summary>
        /// Created lazily inside getInstance under padlock; the constructor has no access modifier
        /// and so is private, which leaves getInstance as the only way to get an instance.
        /// </summary>
        private static RenroRioStateController instance = null;
	
        private CfgAuthentication m_configAuthentication = new CfgAuthentication();

        private SyvoMex.Log.Logger m_logger = new SyvoMex.Log.Logger();


        /// <summary>
        /// Starts as pending; unknown is only the fallback that getStatus returns if WaitOne
        /// reports false.
        /// </summary>
        private WirepasServiceState         m_status = WirepasServiceState.pending;
        private Mutex          m_mutex = new Mutex();

        private string m_logfilepath = string.Empty;

        RenroRioStateController()
        {
            initializeDefaultConfiguration();
        }


        public static RenroRioStateController getInstance()
        {
            lock (padlock)
            {
                if (instance == null)
                {
                    instance = new RenroRioStateController();
                }
                return instance;
            }
        }

        private void initializeDefaultConfiguration()
        {

            // With debug off, the event handler below writes nothing to the console.
            m_bDebug = false;

            m_logger.evNewLogItemAdded +=M_logger_evNewLogItemAdded;
        }


        private bool updateAuthenticationConfig(InifileParser iniconfig)
        {

            try
            {
                if (iniconfig.BIsInitialized)
                {
                    m_configAuthentication.host = iniconfig.get(CfgService.KEY_SECTION_AUTHENTICATION, CfgService.KEY_HOST);
                    m_configAuthentication.login = iniconfig.get(CfgService.KEY_SECTION_AUTHENTICATION, CfgService.KEY_LOGIN);
                    m_configAuthentication.password = iniconfig.get(CfgService.KEY_SECTION_AUTHENTICATION, CfgService.KEY_PASSWORD);
                    // A missing enable key defaults to true, and a missing port keeps the port
                    // value already held.
                    m_configAuthentication.enable = iniconfig.getBoolean(CfgService.KEY_SECTION_AUTHENTICATION, CfgService.KEY_ENABLE) ?? true;
                    m_configAuthentication.port = iniconfig.getInteger(CfgService.KEY_SECTION_AUTHENTICATION, CfgService.KEY_PORT) ?? m_configAuthentication.port;

                    // The port is cast to uint, and reconnect runs on every successful read even
                    // when the values have not changed.
                    lanlaZa.Controller.AuthenticationController.getInstance().reconnect(m_configAuthentication.host, (uint)m_configAuthentication.port);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from reconnect, is logged and turned into false, so
                // the caller replaces the settings with defaults.
                m_logger.add(new LogItem(e));
                return false;
            }
           
        }


        void M_logger_evNewLogItemAdded(object sender, LogItem item)
        {
            if (m_bDebug)
            {
                Console.WriteLine(item.getLine());
            }
        }


        private bool initializeConfiguration()
        {
            try
            {
                m_WirepasMicroServiceFileSystem = new TalveDorFileSystem(PrireVik.getInstance().getWirepasServiceFolder());

                bool bret = false;
                if ( m_WirepasMicroServiceFileSystem.IsInitialized)
                {
                   
                    string filesystem_config_file = m_WirepasMicroServiceFileSystem.AppConfigurationFile;


                    // A missing file is only a warning; logging setup below still runs and the
                    // method still returns true.
                    if (false == File.Exists(filesystem_config_file))
                    {
                        Logger.add(new LogItem("configuration.ini file doesn't exist now, but maybe later.", EnuLogLevel.Warning));
                    }
                    else
                    {
                        InifileParser iniconfig = new InifileParser(filesystem_config_file);

                        // A false result drops any values set before a failure by replacing the
                        // settings with a fresh default object.
                        if (false == updateAuthenticationConfig(iniconfig))
                        {
                            m_configAuthentication = new CfgAuthentication();
                        }
                    }

                    // For example, a log folder of "logs" gives "logs/renrorio.log".
                    m_logfilepath = m_WirepasMicroServiceFileSystem.AppLogFolder + @"/" + WP_SERVICE_LOGFILE;
                    //set up file logging for production.
                    Logger.setAutoFlush(true, m_logfilepath);


                    Logger.add(new LogItem("Root Configuration Folder : " + m_WirepasMicroServiceFileSystem.AppRoot, EnuLogLevel.Warning));
                    Logger.add(new LogItem("Output logfile : " + m_logfilepath, EnuLogLevel.Warning));


                    bret = true;
                }
                else
                {
                     // If the file system object fails to initialize, logging is never pointed at
                     // a file and the result is false.
                     Logger.add(new LogItem("The File System cannot be initialized.", EnuLogLevel.Error));       
                }

                return bret;
            }
            catch (Exception e)
            {
                Logger.add(new LogItem(e));
                return false;
            }
        }


        public bool update()
        {
            try
            {
                // initializeConfiguration already catches its own exceptions, so this catch only
                // covers anything that still escapes it.
                return initializeConfiguration();
            }
            catch (Exception e)
            {
                m_logger.add(e);
                return false;
            }


        }

        public WelvaVia.Model.WirepasServiceState getStatus()
        {
            WelvaVia.Model.WirepasServiceState rval = WelvaVia.Model.WirepasServiceState.unknown;
            // WaitOne blocks with no timeout, and the mutex is released right after the read.
            if (m_mutex.WaitOne())
            {
                rval = m_status;
                m_mutex.ReleaseMutex();
            }
            return rval;
        }



        public void setStatus(WelvaVia.Model.WirepasServiceState status)
        {
            if (m_mutex.WaitOne())
            {
                m_status = status;
                m_mutex.ReleaseMutex();
            }
        }



    }
}
