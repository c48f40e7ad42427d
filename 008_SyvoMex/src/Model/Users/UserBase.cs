/*
 * Holds a user's first name, last name, login, password and role, defaulting to empty strings and
 * Guest. The class is marked Serializable and every value has a public getter and setter. The copy
 * constructor reads each value through the properties of the source.
 */
using System;
using System.Xml.Serialization;

namespace SyvoMex.Model.Users
{
    /// <summary>
    /// Class to manage the data of the user
    /// </summary>
    [Serializable]
    public class UserBase
    {

        // Private members

        protected string m_strFirstName = String.Empty;
        protected string m_strLastName = String.Empty;
        protected string m_strLogin = String.Empty;
        /// <summary>
        /// Stored exactly as assigned; nothing in this class transforms it.
        /// </summary>
        protected string m_strUserPassword = String.Empty;
        /// <summary>
        /// Guest until it is set.
        /// </summary>
        protected EnuUserType m_eRole = EnuUserType.Guest;

        public UserBase()
        {

        }

        /// <summary>
        /// Copies all five values; u must be non-null.
        /// </summary>
        public UserBase(UserBase u)
        {
            m_strFirstName = u.StrFirstName;
            m_strLastName = u.StrLastName;
            m_strLogin = u.StrLogin;
            m_strUserPassword = u.StrUserPassword;
            m_eRole = u.ERole;
        }

        // Accessors

        public string StrFirstName { 
            get { return m_strFirstName; } 
            set { m_strFirstName = value; } 
        }

        public string StrLastName
        {
            get { return m_strLastName; }
            set { m_strLastName = value; }
        }

        public string StrLogin
        {
            get { return m_strLogin; }
            set { m_strLogin = value; }
        }

        public string StrUserPassword {
            get { return m_strUserPassword; }
            set { m_strUserPassword = value; }
        }

        public EnuUserType ERole
        {
            get { return m_eRole; }
            set { m_eRole = value; }
        }


    }
}
