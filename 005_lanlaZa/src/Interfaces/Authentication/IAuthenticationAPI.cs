/*
 * Authentication connector contract: login and logout return uint status codes, and
 * checkUserCredentials returns a status with a verdict.
 */
using System;

namespace lanlaZa.Interfaces.Authentication
{
    public interface IAuthenticationAPI
    {
        UInt32 login(string login, string certificate);
        UInt32 logout();

        Tuple<uint, bool> checkUserCredentials(string username, string password);
    }
}
