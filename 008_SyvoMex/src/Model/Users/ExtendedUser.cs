/*
 * Holds a user's personal and contact details on top of the inherited login, name, password and
 * role, and saves or loads them as an XML file. serialize writes the current instance after
 * blanking its password; deserialize reads a whole object into a temporary instance and copies
 * every field across through clone, so the loaded values replace all of this object's own. Both
 * report failure by logging the exception and returning false instead of throwing.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using SyvoMex.Log;

namespace SyvoMex.Model.Users
{
	[Serializable]
	public class ExtendedUser : UserBase
	{
        #region ATTRIBUTES
        /* ------------------------------------------
         * ATTRIBUTES : 
         * ------------------------------------------ */
        private DateTime m_dtBirthdate;
		/// <summary>
		/// Free-text strings with no format checks; each stays null until set or loaded.
		/// </summary>
		private string m_strGender;
		private string m_strCorporation;
		private string m_strEmail;
		private string m_strCity;
		private string m_strAdress;
		private string m_strZipcode;
		private string m_strCountry;
        #endregion

        #region CONSTRUCTORS
        /* ------------------------------------------
         * CONSTRUCTORS : 
         * ------------------------------------------ */
        public ExtendedUser() : base()
        {
            
        }
        #endregion

        #region ACCESSORS
        /* ------------------------------------------
         * ACCESSORS : 
         * ------------------------------------------ */
        public DateTime DtBirthdate
		{
			get{ return m_dtBirthdate;}
			set{ m_dtBirthdate = value;}
		}

		public string StrCorporation
		{
			get{ return m_strCorporation;}
			set{ m_strCorporation = value;}
		}

		public string StrEmail
		{
			get{ return m_strEmail;}
			set{ m_strEmail = value;}
		}

		public string StrCity
		{
			get{ return m_strCity;}
			set{ m_strCity = value;}
		}

		public string StrAdress
		{
			get{ return m_strAdress;}
			set{ m_strAdress = value;}
		}

		public string StrZipcode
		{
			get{ return m_strZipcode;}
			set{ m_strZipcode = value;}
		}

		public string StrCountry
		{
			get{ return m_strCountry;}
			set{ m_strCountry = value;}
		}
        
        public string StrGender
		{
			get{ return m_strGender; }
			set{ m_strGender = value; }
		}
        #endregion

        #region FONCTIONS
        /* ------------------------------------------
         * FONCTIONS : 
         * ------------------------------------------ */
        public void clone(ExtendedUser user){
			this.m_strFirstName = user.StrFirstName;
			this.m_strLastName = user.StrLastName;
			this.m_strLogin = user.StrLogin;
			this.m_strUserPassword = user.StrUserPassword;
			this.m_eRole = user.ERole;
			this.m_dtBirthdate = user.DtBirthdate;
			this.m_strGender = user.StrGender;
			this.m_strCorporation = user.StrCorporation;
			this.m_strEmail = user.StrEmail;
			this.m_strCity = user.StrCity;
			this.m_strAdress = user.StrAdress;
			this.m_strZipcode = user.m_strZipcode;
			this.m_strCountry = user.StrCountry;
		}

		public bool serialize(string filepath){
			try{
				// Clears the password on this live object, not only in the output, so after
				// saving, the instance in memory also holds an empty password.
				m_strUserPassword = string.Empty;
				XmlSerializer serializer = new XmlSerializer(typeof(ExtendedUser));
				// StreamWriter on a path creates the file or overwrites an existing one.
				using(StreamWriter writer = new StreamWriter(filepath)){
					serializer.Serialize(writer,this);
				}
				return true;
			}
			catch(Exception e){ LoggerHandler.getInstance().Logger.add(e); return false;}
		}

		public bool deserialize(string filepath){
			try{

				XmlSerializer serializer = new XmlSerializer(typeof(ExtendedUser)); 
				using(StreamReader reader = new StreamReader(filepath)){
					ExtendedUser usrtmp = serializer.Deserialize(reader) as ExtendedUser;
					// If the file holds no ExtendedUser the cast yields null and clone throws,
					// which lands in the catch and returns false; a file written by serialize
					// restores an empty password.
					this.clone(usrtmp);
				}
				return true;
			}
			catch(Exception e){ LoggerHandler.getInstance().Logger.add(e); return false;}
	
		}
        #endregion
    }
}
