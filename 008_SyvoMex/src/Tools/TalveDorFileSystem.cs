using System;
using System.IO;

namespace SyvoMex.Tools
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// JALNOTOR Software File System
    /// Define on the path given in contructor all the folder needed.
    /// Each release could use a different folder
    /// </summary>
    public class TalveDorFileSystem
    {
        // Start to define the static folder
        
        // Application folder
        private const string STR_APP_FOLDER_LOG = "log/";
        private const string STR_APP_FOLDER_MONITORING = "monitoring/";
        private const string STR_APP_FOLDER_USERS = "users/";
        private const string STR_APP_FOLDER_PRODUCTION = "production/";
        /// <summary>
        /// File name only. AppConfigurationFile appends it to the root, and nothing here creates or
        /// checks the file.
        /// </summary>
        private const string STR_INI_FILE = "configuration.ini";

        // Variable for the class
        private bool m_IsInitialized;

        // Define the file system
        private string m_strRoot = string.Empty;

        private string m_strLogFolder = string.Empty;
        private string m_strMonitoringFolder = string.Empty; 
        private string m_strUsersFolder = string.Empty;
        private string m_strProductionFolder = string.Empty;

        //------------------------------------------------------------------------------
        /// <summary>
        /// Constructor of the file system.
        /// It will create if not exist, and put into file system object all the inforamtion
        /// </summary>
        /// <param name="root">Root folder, always finished by "/"</param>
        public TalveDorFileSystem(string root)
        {
            // Check if the file system exist
            m_strRoot = root;

            // Set once here. IsInitialized does not change later, even if the folders are removed
            // afterwards.
            m_IsInitialized = initializeFileSystem();
        }


        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the selected root folder for the device manager
        /// </summary>
        public string AppRoot
        {
            get { return m_strRoot; }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the read only file of ini file
        /// </summary>
        public string AppConfigurationFile
        {
            // A root of "C:/jalnotor/dmservice/" gives "C:/jalnotor/dmservice/configuration.ini".
            get { return m_strRoot + STR_INI_FILE; }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the log folder of the application
        /// </summary>
        public string AppLogFolder
        {
            get { return m_strLogFolder; }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the monitoring folder of the application
        /// </summary>
        public string AppMonitoringFolder
        {
            get { return m_strMonitoringFolder; }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the selected users folder for the device manager
        /// </summary>
        public string AppUsersFolder
        {
            get { return m_strUsersFolder; }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the selected production folder for the device manager
        /// </summary>
        public string AppProductionFolder
        {
            get { return m_strProductionFolder; }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the flag know if the file system has been correctly intialized or not
        /// </summary>
        public bool IsInitialized
        {
            get { return m_IsInitialized; }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Initialize only this application file system, define all the folder from the root
        /// </summary>
        /// <returns>true if initialized, otherwise false</returns>
        private bool initializeFileSystem()
        {
            // Start to check if the root exist, if not we create all folder from 
            if(Directory.Exists(m_strRoot)==false)
            {
                Console.WriteLine("[FS]\t Root folder not existing but try to create : " + m_strRoot);
                // CreateDirectory also creates any missing parent folders, so a missing home is
                // created together with the app folder. It throws on failure instead of returning.
                Directory.CreateDirectory(m_strRoot);
            }

            // Check the trailing slash
            if(m_strRoot.EndsWith("/")==false)
            {
                // Appended after the existence check so the subfolder paths below are nested
                // folders; after this, AppRoot always ends with "/".
                m_strRoot += "/";
            }

            // Initiliaze all folder
            m_strLogFolder = m_strRoot + STR_APP_FOLDER_LOG;
            m_strMonitoringFolder = m_strRoot + STR_APP_FOLDER_MONITORING;
            m_strUsersFolder = m_strRoot + STR_APP_FOLDER_USERS;
            m_strProductionFolder = m_strRoot + STR_APP_FOLDER_PRODUCTION;

            
            // Create folder if not existing
            if(Directory.Exists(m_strLogFolder)==false)
            {
                // Each subfolder is created only if it is missing, so running this again on an
                // existing tree changes nothing.
                Directory.CreateDirectory(m_strLogFolder);
            }

            if (Directory.Exists(m_strMonitoringFolder) == false)
            {
                Directory.CreateDirectory(m_strMonitoringFolder);
            }

            if (Directory.Exists(m_strUsersFolder) == false)
            {
                Directory.CreateDirectory(m_strUsersFolder);
            }

            if (Directory.Exists(m_strProductionFolder) == false)
            {
                Directory.CreateDirectory(m_strProductionFolder);
            }

            // True only if all four subfolders exist after the creation attempts.
            return Directory.Exists(m_strLogFolder)
                && Directory.Exists(m_strMonitoringFolder)
                && Directory.Exists(m_strUsersFolder)
                && Directory.Exists(m_strProductionFolder);
        }
    }
}
