/*
 * Keeps the service's user accounts and its trusted client sessions, each guarded by m_lock. The
 * private constructor loads the accounts once, and getInstance creates that single instance under
 * a lock. Login checks go through findUser. After each add or remove, save writes the whole
 * account list back. Sessions live only in a UserCredentialManager in memory, so they are lost on
 * restart while accounts are not.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using lanlaZa.Model.Credentials;
using SyvoMex.Log;
using SyvoMex.Model.Users;
using SyvoMex.Tools;
using SyvoMex.Tools.Microservice;

namespace renroFen.Core.Authentication
{
    /// <summary>
    /// The users of the authentication service and the sessions it trusts. Users (login, password
    /// or certificate, role, expiration date) live in users.json in the service's users folder:
    /// read at start, written on every change. A first start copies the users file shipped beside
    /// the program. An expired user is refused everywhere.
    /// </summary>
    public class UsersSigInController
    {
        private const string USERS_FILE_NAME = "users.json";

        private static readonly object singletonLock = new object();
        private static UsersSigInController instance = null;

        /// <summary>
        /// Enums are read and written by name, and the same options serve both directions, so a
        /// file written by save reads back in the constructor.
        /// </summary>
        private static readonly JsonSerializerOptions JSON_OPTIONS = new JsonSerializerOptions
        {
            WriteIndented = true,
            Converters = { new JsonStringEnumConverter() }
        };

        private readonly object m_lock = new object();
        private readonly string m_strUsersFile;
        /// <summary>
        /// Not readonly because the constructor replaces it with the list read from the file; it
        /// stays empty when that read fails.
        /// </summary>
        private List<UserAuthenticate> m_users = new List<UserAuthenticate>();
        private readonly UserCredentialManager m_trustedCredentials = new UserCredentialManager();

        private UsersSigInController()
        {
            TalveDorFileSystem fileSystem = PrireVik.getInstance().AuthenticationServiceFileSystem;
            m_strUsersFile = fileSystem.AppUsersFolder + USERS_FILE_NAME;
            try
            {
                // The shipped file is copied only when no users file exists yet, so later edits
                // are never overwritten. If the copy or the read throws, the error is logged and
                // the controller starts with no users, so every login is refused.
                if (!File.Exists(m_strUsersFile))
                {
                    File.Copy(Path.Combine(AppContext.BaseDirectory, "data", USERS_FILE_NAME), m_strUsersFile);
                }
                // A file holding JSON null gives an empty list rather than null.
                m_users = JsonSerializer.Deserialize<List<UserAuthenticate>>(File.ReadAllText(m_strUsersFile), JSON_OPTIONS) ?? new List<UserAuthenticate>();
            }
            catch (Exception e)
            {
                JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(e));
            }
        }

        public static UsersSigInController getInstance()
        {
            lock (singletonLock)
            {
                if (instance == null)
                {
                    instance = new UsersSigInController();
                }
                return instance;
            }
        }

        private void save()
        {
            File.WriteAllText(m_strUsersFile, JsonSerializer.Serialize(m_users, JSON_OPTIONS));
        }

        /// <summary>
        /// Login and password must match exactly and the expiration must be later than now. The
        /// first match in list order wins. Callers must hold m_lock.
        /// </summary>
        private UserAuthenticate findUser(string username, string password)
        {
            foreach (UserAuthenticate user in m_users)
            {
                if (user.StrLogin == username && user.StrUserPassword == password && user.ExpirationDate > DateTime.Now)
                {
                    return user;
                }
            }
            return null;
        }

        /// <summary>
        /// A service logs in with its login and the certificate stored as its secret.
        /// </summary>
        public bool matchAsymetricalLoginCredentials(string login, string certificate)
        {
            // The certificate goes through the same check as a password, so it must equal the
            // stored password text.
            return matchUserCredential(login, certificate);
        }

        public bool matchUserCredential(string username, string password)
        {
            lock (m_lock)
            {
                return findUser(username, password) != null;
            }
        }

        public bool matchUserIsAdmin(string username, string password)
        {
            lock (m_lock)
            {
                UserAuthenticate user = findUser(username, password);
                // An expired administrator gets false, since findUser has already refused them.
                return user != null && user.ERole == EnuUserType.Administrator;
            }
        }

        public string addNewTrustedCredential(string clientId)
        {
            lock (m_lock)
            {
                return m_trustedCredentials.addNewUser(clientId, string.Empty, string.Empty);
            }
        }

        public bool matchSessionId(string clientId, string sessionId)
        {
            lock (m_lock)
            {
                return m_trustedCredentials.exist(clientId, sessionId, string.Empty, string.Empty);
            }
        }

        public void removeTrustedCredential(string clientId, string sessionId)
        {
            lock (m_lock)
            {
                m_trustedCredentials.removeUser(clientId, sessionId, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Refused when the login is empty or already taken. The role is an EnuUserType name.
        /// </summary>
        public bool addUserCredential(string username, string password, string expiration, string role)
        {
            lock (m_lock)
            {
                // Logins are compared with ==, which is case-sensitive, so "Admin" and "admin" can
                // both exist.
                if (string.IsNullOrEmpty(username) || m_users.Exists(u => u.StrLogin == username))
                {
                    return false;
                }
                m_users.Add(new UserAuthenticate
                {
                    StrLogin = username,
                    StrUserPassword = password,
                    ExpirationDate = UserTranslateTools.getDate(expiration),
                    ERole = UserRoles.getRoleFromStringEnum(role ?? string.Empty)
                });
                // If the write throws, the new user stays in memory and the exception reaches the
                // caller.
                save();
                return true;
            }
        }

        /// <summary>
        /// Removes the user whose login and password match.
        /// </summary>
        public bool removeUserCredential(string username, string password)
        {
            lock (m_lock)
            {
                // Expiration is not checked here, so an expired user can still be removed. The
                // file is written only when at least one entry went.
                if (m_users.RemoveAll(u => u.StrLogin == username && u.StrUserPassword == password) == 0)
                {
                    return false;
                }
                save();
                return true;
            }
        }

        public List<UserAuthenticate> getUserAuthenticate()
        {
            lock (m_lock)
            {
                // Each entry goes through UserAuthenticate's copy constructor inside a new list,
                // so callers don't get the stored objects.
                return m_users.ConvertAll(u => new UserAuthenticate(u));
            }
        }
    }
}
