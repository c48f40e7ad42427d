/*
 * Stands in for the authentication client: each method returns success at once, nothing is called,
 * and configuration is ignored.
 */
using System;
using lanlaZa.Interfaces.Authentication;
using lanlaZa.Interfaces.Service;
using SyvoMex.Error;

namespace lanlaZa.Tools.Mock.Authentication
{
    /// <summary>
    /// An authentication connector that needs no authentication service: every login and every
    /// user is accepted.
    /// </summary>
    public class MockedAuthenticationYESMAN : IAuthenticationAPI, IMicroserviceManagement
    {
        public uint login(string login, string certificate)
        {
            return ErrorServiceHandlerBase.ERR_OK;
        }

        public uint logout()
        {
            return ErrorServiceHandlerBase.ERR_OK;
        }

        public Tuple<uint, bool> checkUserCredentials(string username, string password)
        {
            // The code is ERR_OK and the answer is true for any username and password, including
            // null or empty ones.
            return new Tuple<uint, bool>(ErrorServiceHandlerBase.ERR_OK, true);
        }

        public bool isMicroserviceOnline()
        {
            return true;
        }

        public bool reconnect(object config)
        {
            return true;
        }

        public bool disconnect()
        {
            return true;
        }

        public void updateConfiguration(object config)
        {
        }
    }
}
