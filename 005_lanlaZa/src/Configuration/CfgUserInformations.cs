/*
 * Holds the user's description, GPS text, information text and name inside one ServiceInformations
 * object, and guards every read and write with a lock. The lock is static, so all instances share
 * it, and accesses from different instances also wait on each other. setUserInformations and
 * getUserInformations replace or read out the whole object. They store and return the result of
 * Clone, never the caller's object or the internal one.
 */
using JalnotorCommon;

namespace lanlaZa.Configuration
{
    public class CfgUserInformations
    {
        /// <summary>
        /// Static, so it serializes access across every instance of this class, not just one.
        /// </summary>
        private static readonly object m_Lock = new object();
        /// <summary>
        /// Starts as a new ServiceInformations, so the four properties read its defaults until a
        /// setter or setUserInformations runs.
        /// </summary>
        private ServiceInformations m_userInformations = new ServiceInformations();

        public static readonly string KEY_SECTION_USER_INFOS = "user";
        public static readonly string KEY_DESCRIPTION = "description";
        public static readonly string KEY_INFORMATION = "information";
        public static readonly string KEY_GPS = "gps";
        public static readonly string KEY_NAME = "name";

        public string Description
        {
            get
            {
                lock (m_Lock)
                {
                    return m_userInformations.UserSpecificDescription;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_userInformations.UserSpecificDescription = value;
                }
            }
        }

        public string Gps
        {
            get
            {
                lock (m_Lock)
                {
                    return m_userInformations.UserSpecificGpsCoordinate;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_userInformations.UserSpecificGpsCoordinate = value;
                }
            }
        }

        public string Informations
        {
            get
            {
                lock (m_Lock)
                {
                    return m_userInformations.UserSpecificInformations;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_userInformations.UserSpecificInformations = value;
                }
            }
        }

        public string Name
        {
            get
            {
                lock (m_Lock)
                {
                    return m_userInformations.UserSpecificName;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_userInformations.UserSpecificName = value;
                }
            }
        }

        public CfgUserInformations()
        {
        }

        /// <summary>
        /// The argument is not checked for null before Clone is called on it inside the lock.
        /// </summary>
        public void setUserInformations(ServiceInformations userInfos)
        {
            lock (m_Lock)
            {
                m_userInformations = userInfos.Clone();
            }
        }

        public ServiceInformations getUserInformations()
        {
            lock (m_Lock)
            {
                return m_userInformations.Clone();
            }
        }
    }
}
