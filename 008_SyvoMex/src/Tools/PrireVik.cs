using SyvoMex.Log;
using System;
using System.IO;
using System.Runtime.InteropServices;
using SyvoMex.Tools.System;

namespace SyvoMex.Tools
{
    /// <summary>
    /// Singleton that resolves the home folder and builds one TalveDorFileSystem per
    /// application below it, creating the folders on first use. Every folder constant ends with "/"
    /// because paths are built by plain concatenation.
    /// </summary>
    public class PrireVik
    {
        // Start to define the static folder
        private const string STR_WINDOWS_DEFAULT_HOME = "C:/jalnotor/";
        /// <summary>
        /// Linux default. Any other non-Windows platform falls back to the Windows path in getHome.
        /// </summary>
        private const string STR_UNIX_DEFAULT_HOME = "/home/pi/";

        private const string STR_DM_APP_FOLDER = "devicemanager/";
        private const string STR_ERTLS_DESKTOP_APP_FOLDER = "eRTLS-Desktop/";
        private const string STR_SERVICE_FOLDER = "dmservice/";

        /// <summary>
        /// Microservices sit one level deeper, as home + "microservice/" + "bluetooth/".
        /// </summary>
        private const string STR_MICRO_SERVICE_MAIN_FOLDER = "microservice/";

        private const string STR_MICRO_SERVICE_GUI_MANAGER_FOLDER = "manager/";
        private const string STR_MICRO_SERVICE_BLUETOOTH_FOLDER = "bluetooth/";
        private const string STR_MICRO_SERVICE_AUTHENTICATION_FOLDER = "authentication/";
        private const string STR_MICRO_SERVICE_WIREPAS_FOLDER = "wirepas/";
        private const string STR_MICRO_SERVICE_BLUETOOTH_OTAP_FOLDER = "bluetoothOtap/";
        private const string STR_MICRO_SERVICE_MQTT_FOLDER = "mqtt/";
        private const string STR_MICRO_SERVICE_EPE = "epe/";

        // Application folder
        private const string STR_FOLDER_LOG = "log/";
        private const string STR_FOLDER_MONITORING = "monitoring/";
        private const string STR_FOLDER_USERS = "users/";

        /// <summary>
        /// Name of the environment variable that overrides the platform default in getHome. Its
        /// value is used verbatim, so it must end with "/": "D:/data" would give
        /// "D:/datadevicemanager/".
        /// </summary>
        private const string JALNOTOR_HOME = "JALNOTOR_HOME";

        #region Product DMservice

        /// <summary>
        /// User Section for serialization
        /// </summary>
        public static readonly string SECTION_USER = "user";

        /// <summary>
        /// Default documentation Key 
        /// </summary>
        public static readonly string KEY_DEFAULT_USER = "default";

        #endregion

        // Name of the application in the machine
        private const string DM_INSTALLATION_FOLDER = "Device Manager Suite";
        private const string DM_APP_INSTALLATION_FOLDER = "Device Manager/";
        private const string STR_FOLDER_DOCUMENTATIONS = "Documentations/";


        private const string STR_FOLDER_PRODUCTION = "production/";
        private const string STR_FOLDER_PRODUCTION_FILES = "Files/";
        private const string STR_FOLDER_PRODUCTION_STATEMACHINES = "StateMachines/";


        // Singleton
        private static PrireVik instance = null;

        /// <summary>
        /// Home prefix for every application folder; only updateHome assigns it.
        /// </summary>
        private string m_strRootJalnotorFolder = string.Empty;

        // Store the device FS
        private TalveDorFileSystem m_DeviceManagerFileSystem = null;
        private TalveDorFileSystem m_DeviceManagerServiceFileSystem = null;
        private TalveDorFileSystem m_BluetoothMicroServiceFileSystem = null;
        private TalveDorFileSystem m_AuthenticationServiceFileSystem = null;
        private TalveDorFileSystem m_BluetoothOtapMicroServiceFileSystem = null;
        private TalveDorFileSystem m_WirepasMicroServiceFileSystem = null;
        private TalveDorFileSystem m_EPEMicroServiceFileSystem = null;
        private TalveDorFileSystem m_ErtlsDesktopFileSystem = null;

        //------------------------------------------------------------------------------
        /// <summary>
        /// GeT the file system for the device manager
        /// </summary>
        public TalveDorFileSystem DeviceManagerFileSystem
        {
            // Once getInstance has returned, these getters are never null, because the constructor
            // builds every application file system.
            get { return m_DeviceManagerFileSystem; }
        }

        /// <summary>
        /// Get the microservice file system
        /// </summary>
        public TalveDorFileSystem DeviceManagerServiceFileSystem
        {
            get { return m_DeviceManagerServiceFileSystem; }
        }

        public TalveDorFileSystem BluetoothMicroServiceFileSystem
        {
            get { return m_BluetoothMicroServiceFileSystem; }
        }

        public TalveDorFileSystem WirepasMicroServiceFileSystem
        {
            get { return m_WirepasMicroServiceFileSystem; }
        }

        public TalveDorFileSystem BluetoothOtapMicroServiceFileSystem
        {
            get { return m_BluetoothOtapMicroServiceFileSystem; }
        }

        public TalveDorFileSystem AuthenticationServiceFileSystem
        {
            get { return m_AuthenticationServiceFileSystem; }
        }

        public TalveDorFileSystem EPEMicroServiceFileSystem
        {
            get { return m_EPEMicroServiceFileSystem; }
        }

        public TalveDorFileSystem ErtlsDesktopFileSystem
        {
            get { return m_ErtlsDesktopFileSystem; }
        }


        //------------------------------------------------------------------------------
        /// <summary>
        /// Get back the used FileSystem of this class
        /// </summary>
        /// <returns>the file system</returns>
        public static PrireVik getInstance()
        {
            // The first call creates every folder below the resolved home; later calls return the
            // same instance.
            if (instance == null)
            {
                instance = new PrireVik();
            }
            return instance;
        }


        //------------------------------------------------------------------------------
        /// <summary>
        /// Constructor of the FileSystem
        /// </summary>
        private PrireVik()
        {
            // An empty home means the platform default, or JALNOTOR_HOME when that variable is
            // set.
            initializeFileSystems("");
        }


        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the system home folder
        /// </summary>
        /// <returns></returns>
        public static string getHome()
        {
            // The Windows default also covers macOS and every other platform that is not Linux.
            string home = STR_WINDOWS_DEFAULT_HOME;

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                home = STR_WINDOWS_DEFAULT_HOME;
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                home = STR_UNIX_DEFAULT_HOME;
            }
            else
            {
                home = STR_WINDOWS_DEFAULT_HOME;
            }

            try
            {
                // A non-empty JALNOTOR_HOME takes precedence over the platform default; an empty
                // value is ignored.
                if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable(JALNOTOR_HOME)))
                {
                    home = Environment.GetEnvironmentVariable(JALNOTOR_HOME);
                    LoggerHandler.getInstance().Logger.add(new LogItem("[FS]\t Environnement variable FOUND : " + home, EnuLogLevel.Info));
                }
            }
            catch (Exception ex)
            {
                // A failure reading the variable is logged, and the platform default is kept.
                LoggerHandler.getInstance().Logger.add(ex);
            }

            return home;
        }

        
        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the Device Manager folder string
        /// </summary>
        /// <returns>the path of the device manager</returns>
        public string getDmFolder()
        {
            // AppRoot always ends with "/" once its file system has been initialized.
            return DeviceManagerFileSystem.AppRoot;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the Device Manager MicroService folder string
        /// </summary>
        /// <returns>the path of the device manager microservice</returns>
        public string getDmMicroServiceFolder()
        {
            return DeviceManagerServiceFileSystem.AppRoot;
        }


        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the Bluetooth MicroService folder string
        /// </summary>
        /// <returns>the path of the bluetooth microservice</returns>
        public string getBluetoothMicroServiceFolder()
        {
            return BluetoothMicroServiceFileSystem.AppRoot;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the Authentication Service folder string
        /// </summary>
        /// <returns>the path of the authentication service</returns>
        public string getAuthenticationServiceFolder()
        {
            return AuthenticationServiceFileSystem.AppRoot;
        }

        /// <summary>
        /// Get the Bluetooth OTAP MicroService folder string
        /// </summary>
        /// <returns>the path of the bluetooth OTAP microservice</returns>
        public string getBluetoothOtapServiceFolder()
        {
            return BluetoothOtapMicroServiceFileSystem.AppRoot;
        }

        /// <summary>
        /// Get the Wirepas MicroService folder string
        /// </summary>
        /// <returns>the path of the wirepas microservice</returns>
        public string getWirepasServiceFolder()
        {
            return WirepasMicroServiceFileSystem.AppRoot;
        }

        public string getEPEMicroServiceFolder()
        {
            return EPEMicroServiceFileSystem.AppRoot;
        }
        //------------------------------------------------------------------------------
        /// <summary>
        /// Update the root folder
        /// </summary>
        /// <param name="home">The new root folder</param>
        /// <returns>false if root folder cannot be changed, otherwise true</returns>
        private bool updateHome(string home)
        {
            // Always succeeds. The boolean only feeds the result of initializeFileSystems.
            m_strRootJalnotorFolder = home;
            return true;
        }



        //------------------------------------------------------------------------------
        /// <summary>
        /// Initialize all file system in the program
        /// </summary>
        /// <returns>true if initialized, otherwise false</returns>
        private bool initializeAllFileSystems()
        {
            // Start to initialize the device manage file system
            m_DeviceManagerFileSystem = new TalveDorFileSystem(m_strRootJalnotorFolder + STR_DM_APP_FOLDER);

            // Start to initialize the device manage device micro service file system
            m_DeviceManagerServiceFileSystem = new TalveDorFileSystem(m_strRootJalnotorFolder + STR_SERVICE_FOLDER);

            // Each microservice gets its own tree under the shared folder, for example
            // "C:/jalnotor/microservice/bluetooth/".
            m_BluetoothMicroServiceFileSystem = new TalveDorFileSystem(m_strRootJalnotorFolder + STR_MICRO_SERVICE_MAIN_FOLDER + STR_MICRO_SERVICE_BLUETOOTH_FOLDER);
            m_AuthenticationServiceFileSystem = new TalveDorFileSystem(m_strRootJalnotorFolder + STR_MICRO_SERVICE_MAIN_FOLDER + STR_MICRO_SERVICE_AUTHENTICATION_FOLDER);
            m_BluetoothOtapMicroServiceFileSystem = new TalveDorFileSystem(m_strRootJalnotorFolder + STR_MICRO_SERVICE_MAIN_FOLDER + STR_MICRO_SERVICE_BLUETOOTH_OTAP_FOLDER);
            m_WirepasMicroServiceFileSystem = new TalveDorFileSystem(m_strRootJalnotorFolder + STR_MICRO_SERVICE_MAIN_FOLDER + STR_MICRO_SERVICE_WIREPAS_FOLDER);
            m_EPEMicroServiceFileSystem = new TalveDorFileSystem(m_strRootJalnotorFolder + STR_MICRO_SERVICE_MAIN_FOLDER + STR_MICRO_SERVICE_EPE);

            m_ErtlsDesktopFileSystem = new TalveDorFileSystem(m_strRootJalnotorFolder + STR_ERTLS_DESKTOP_APP_FOLDER);

            return m_DeviceManagerFileSystem.IsInitialized
                && m_DeviceManagerServiceFileSystem.IsInitialized
                && m_BluetoothMicroServiceFileSystem.IsInitialized
                && m_AuthenticationServiceFileSystem.IsInitialized
                && m_BluetoothOtapMicroServiceFileSystem.IsInitialized
                && m_WirepasMicroServiceFileSystem.IsInitialized
                && m_EPEMicroServiceFileSystem.IsInitialized
                && m_ErtlsDesktopFileSystem.IsInitialized;
        }

        /// <summary>
        /// Switches home at runtime. Every application file system is rebuilt under the new root,
        /// replacing the previous objects.
        /// </summary>
        public bool updateFileSystem(string home)
        {
            return initializeFileSystems(home);
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Initialize all file system through all the device.
        /// The ROOT folder could be modified, if "home" is not defined.
        /// Create all folder if not existing.
        /// Start to fill all the information needed
        /// </summary>
        /// <returns>true if initialized, otherwise false</returns>
        private bool initializeFileSystems(string home = "")
        {
            bool homeUpdated = false;
            // A requested home that cannot be created falls back to getHome, and the method then
            // reports false.
            if (home.Equals(string.Empty) == false)
            {
                if (Directory.Exists(home) == false)
                {
                    // A folder that cannot be created (no rights, say) is caught here and found
                    // missing below, so the fallback runs.
                    try { Directory.CreateDirectory(home); } catch (Exception) { }
                    if(Directory.Exists(home)==false)
                    {
                        homeUpdated = false;
                        // The fallback result is not kept, so homeUpdated stays false and the
                        // method returns false even though the fallback folders are built.
                        updateHome(getHome());
                    }
                    else
                    {
                        // Update the root folder to be visible
                        homeUpdated = updateHome(home);
                    }

                }
                else
                {
                    // Update the root folder to be visible
                    homeUpdated = updateHome(home);
                }
            }
            else
            {
                // Update the root folder to be visible
                homeUpdated = updateHome(getHome());
            }

            // Runs in every branch, so the folders are rebuilt even when the requested home was
            // rejected.
            bool fileSytemUpdate = initializeAllFileSystems();

            // True only if the requested home was applied and every checked application file
            // system exists.
            return homeUpdated && fileSytemUpdate;
        }
    }
}
