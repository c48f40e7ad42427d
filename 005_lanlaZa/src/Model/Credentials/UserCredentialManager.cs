/*
 * Keeps an in-memory list of client logins, each tied to a session id, and answers whether a given
 * combination of client id, session id, username and password is stored. addNewUser issues a fresh
 * GUID session and relies on storeUser to append only what is not already there. removeUser and
 * the exist overloads match on all four fields, while getFromSessionId matches on the session id
 * alone. All comparisons use ordinal, case-sensitive string equality.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace lanlaZa.Model.Credentials
{
    public class UserCredentialManager
    {
        private List<UserCredentials> clientCredentials = new List<UserCredentials>();

        public UserCredentialManager() { }

        /// <summary>
        /// Stops at the first entry equal on all four fields; a stored entry whose field is null
        /// makes Equals throw a NullReferenceException.
        /// </summary>
        public bool exist(string clientId, string sessionId, string username, string password)
        {
            bool exist= false;
            foreach (UserCredentials c in clientCredentials) 
            {
                if (c.clientId.Equals(clientId) &&
                    c.sessionId.Equals(sessionId)&&
                    c.username.Equals(username) && 
                    c.password.Equals(password)) 
                {
                    exist = true;
                    break;
                }
            }
            return exist;
        }

        public bool exist(UserCredentials credential) 
        {
            return exist(credential.clientId, credential.sessionId, credential.username, credential.password);
        }

        /// <summary>
        /// Appends only when no identical entry is stored, so repeated calls with the same values
        /// add one entry.
        /// </summary>
        public void storeUser(string clientId, string sessionId, string username, string password) 
        {
            if (exist(clientId, sessionId, username, password) == false) 
            {
                clientCredentials.Add(new UserCredentials()
                {
                    clientId = clientId,
                    sessionId = sessionId,
                    username = username,
                    password = password
                });
            }
        }

        public void storeUser(UserCredentials credential) 
        {
            storeUser(credential.clientId, credential.sessionId, credential.username, credential.password);
        }

        /// <summary>
        /// The first entry with the same client, username and password gets the new session id in
        /// place. The following storeUser then finds it as identical and adds nothing. Example:
        /// stored (c1, s1, bob, pw), called with (c1, bob, pw) gives (c1, g, bob, pw) and returns
        /// g. With no match, a new entry with g is appended.
        /// </summary>
        public string addNewUser(string clientId, string username, string password) 
        {

            string newSessionId = Guid.NewGuid().ToString();

            foreach (UserCredentials credential in clientCredentials) 
            {
                if (credential.username.Equals(username) && credential.password.Equals(password) && credential.clientId.Equals(clientId))
                {
                    credential.sessionId = newSessionId;
                    break;
                }
            }
            storeUser(clientId, newSessionId, username, password);
            return newSessionId;
        }

        /// <summary>
        /// index counts entries passed before the first full match, so it is that entry's position.
        /// With no match nothing is removed, and only the first match is removed.
        /// </summary>
        public void removeUser(string clientId, string sessionId, string username, string password) 
        {
            bool exist = false;
            int index = 0;
            foreach (UserCredentials c in clientCredentials) 
            {
                if (c.clientId.Equals(clientId) &&
                    c.sessionId.Equals(sessionId) &&
                    c.username.Equals(username) &&
                    c.password.Equals(password))
                {
                    exist = true;
                    break;
                }
                index++;
            }

            if (exist) 
            {
                clientCredentials.RemoveAt(index);
            }
        }

        public void removeUser(UserCredentials credential) 
        {
            removeUser(credential.clientId, credential.sessionId, credential.username, credential.password);
        }

        /// <summary>
        /// Returns the first entry with this session id, or null when none has it.
        /// </summary>
        public UserCredentials getFromSessionId(string sessionId) {
            foreach (UserCredentials credential in clientCredentials) { 
                if (credential.sessionId.Equals(sessionId)) 
                {
                    return credential;
                }
            }
            return null;
        }
    }
}
