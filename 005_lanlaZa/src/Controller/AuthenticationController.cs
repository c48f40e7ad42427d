/*
 * Singleton gatekeeper for user authentication. It forwards login, logout and credential checks to
 * the one connector installed through setConnector, and it keeps active user sessions in a
 * UserCredentialManager. connectUser first runs isUserAllowed, which logs in with the service
 * account, checks the user's credentials and logs out; only then does it register the user to
 * obtain a session id. Later requests are checked with isSessionAllowed against the stored
 * credentials, and disconnectUser removes them. Until a connector is set, the forwarding methods
 * return ERR_AUTHENTICATION_INTERFACE_NOT_DEFINED and reconnect and disconnect return false, so
 * every connectUser call ends in ERR_INVALID_CREDENTIAL.
 */
using System;
using SyvoMex.Error;
using SyvoMex.Log;
using lanlaZa.Controller;
using lanlaZa.Interfaces.Service;
using lanlaZa.Interfaces.Authentication;
using lanlaZa.Model.Credentials;
using lanlaZa.Configuration;

namespace lanlaZa.Controller
{
    public class AuthenticationController : IAuthenticationAPI ,IMicroserviceManagement
    {
        /// <summary>
        /// Guards creation of the single instance in getInstance.
        /// </summary>
        private static readonly object singletonLock = new object( );
        /// <summary>
        /// Serializes adding and removing users in the credential manager; lookups by session id
        /// run outside it.
        /// </summary>
        private static readonly object credentialLock = new object( );
        static private AuthenticationController instance = null ;

        private const string MOCKED_LOGIN = "admin";
        private const string REAL_LOGIN = "service_account";

        private const string MOCKED_CERTIFICATE = "<MOCKED_CERTIFICATE_PLACEHOLDER>";
        private const string REAL_CERTIFICATE = "<CERTIFICATE_PLACEHOLDER>";

        private enum eAuthenticationInterface { yes_man , mocked , external_implementation };

        /// <summary>
        /// Null until setConnector receives a non-null connector; passing null later leaves the
        /// current connector in place.
        /// </summary>
        private IAuthenticationAPI authentication;
        private eAuthenticationInterface eAuthType;

        public UserCredentialManager FastCredentialManager { get { return m_fastCredentialManager; } }
        /// <summary>
        /// Session store exposed as FastCredentialManager; it is created with the controller and
        /// shared by every caller of the singleton.
        /// </summary>
        private UserCredentialManager m_fastCredentialManager = new UserCredentialManager ( );
        private AuthenticationController ( )
        {
            initializeInternal ( );
        }
        private void initializeInternal ( )
        {
        }

        public void setConnector ( IAuthenticationAPI connector )
        {
            if ( ( connector != null ) )
            {
                authentication = connector;
                eAuthType = eAuthenticationInterface.external_implementation;
            }
        }

        /// <summary>
        /// Both credential getters return the service-account values used by reconnect and
        /// isUserAllowed.
        /// </summary>
        private string getLogin ( )
        {
            return REAL_LOGIN;
        }

        private string getCertificate ( )
        {
            return REAL_CERTIFICATE;
        }

        /// <summary>
        /// Every call takes singletonLock, so exactly one instance is built even when first calls
        /// race.
        /// </summary>
        public static AuthenticationController getInstance ( )
        {
            lock ( singletonLock )
            {
                if ( instance == null )
                {
                    instance = new AuthenticationController ( );
                }

                return instance;
            }
        }

        /// <summary>
        /// False when there is no connector or it does not implement IMicroserviceManagement;
        /// otherwise this is the connector's own answer.
        /// </summary>
        public bool isMicroserviceOnline ( )
        {
            return ( authentication != null ) && ( authentication is IMicroserviceManagement ) && ( ( authentication as IMicroserviceManagement ).isMicroserviceOnline ( ) );
        }
        /// <summary>
        /// A CfgAuthentication is handed to the connector's own reconnect, and gives false without
        /// a connector that implements IMicroserviceManagement. Any other config falls back to a
        /// fresh service-account login.
        /// </summary>
        public bool reconnect ( object config )
        {
            if ( config is CfgAuthentication )
            {
                return ( authentication is IMicroserviceManagement ) && ( authentication as IMicroserviceManagement ).reconnect ( config );
            }
            else
            {
                return reconnect ( );
            }
        }

        /// <summary>
        /// Forwards the config unchanged to a managed connector; with no connector, or one that is
        /// not managed, the call does nothing.
        /// </summary>
        public void updateConfiguration ( object config )
        {
            if ( ( authentication != null ) && ( authentication is IMicroserviceManagement ) )
            {
                ( authentication as IMicroserviceManagement ).updateConfiguration ( config );
            }
            return;
        }

        /// <summary>
        /// Logs the connector in with the service account; true only when login returns ERR_OK, and
        /// false with no connector.
        /// </summary>
        public bool reconnect ( )
        {
            bool bRet = false;
            if ( authentication != null )
            {
                if ( authentication != null )
                {
                    bRet = ( ErrorServiceHandlerBase.ERR_OK == authentication.login ( getLogin ( ) , getCertificate ( ) ) );
                }
            }
            return bRet;
        }
        /// <summary>
        /// Pushes an enabled config with the given host and port to a connector that implements
        /// IMicroserviceManagement, then logs in. The port is cast to int, so it must fit the int
        /// range.
        /// </summary>
        public bool reconnect ( string hostname , uint port )
        {
            if ( authentication != null )
            {
                if ( authentication != null )
                {
                    // The new config sets only enable, host and port, so name keeps the
                    // constructor default. With an unmanaged connector the ?. below skips the
                    // update, and the login still runs against the connector's existing settings.
                    var cfg = new CfgAuthentication ( ) { enable = true , host = hostname , port = ( int ) port };
                    ( authentication as IMicroserviceManagement )?.updateConfiguration ( cfg );
                    return ( ErrorServiceHandlerBase.ERR_OK == authentication.login ( getLogin ( ) , getCertificate ( ) ) );
                }
            }
            return false;
        }
        /// <summary>
        /// Logs the connector out; true only on ERR_OK, and false with no connector.
        /// </summary>
        public bool disconnect ( )
        {
            bool bRet = false;
            if ( authentication != null )
            {
                if ( authentication != null )
                {
                    bRet = ( ErrorServiceHandlerBase.ERR_OK == authentication.logout ( ) );
                }
            }
            return bRet;
        }
        /// <summary>
        /// Looks up the stored credentials for the session, then calls exist with their own client
        /// id. A session with no entry gives ERR_INVALID_SESSION_ID, and an entry that fails exist
        /// gives ERR_INVALID_CLIENT_ID.
        /// </summary>
        public uint isSessionAllowed ( string sessionId )
        {
            var credentials = AuthenticationController.getInstance ( ).FastCredentialManager.getFromSessionId ( sessionId );

            if ( credentials != null )
            {
                if ( AuthenticationController.getInstance ( ).FastCredentialManager.exist ( credentials.clientId , credentials.sessionId , credentials.username , credentials.password ) )
                {
                    return ErrorServiceHandlerBase.ERR_OK;
                }
                else
                {
                    return ErrorServiceHandlerBase.ERR_INVALID_CLIENT_ID;
                }
            }
            else
            {
                return ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID;
            }
        }
        /// <summary>
        /// Same lookup, but exist is called with the caller's clientId in place of the stored one;
        /// if exist fails, the result is ERR_INVALID_CLIENT_ID.
        /// </summary>
        public uint isSessionAllowed ( string sessionId , string clientId )
        {
            var credentials = FastCredentialManager.getFromSessionId ( sessionId );

            if ( credentials != null )
            {
                if ( FastCredentialManager.exist ( clientId , sessionId , credentials.username , credentials.password ) )
                {
                    return ErrorServiceHandlerBase.ERR_OK;
                }
                else
                {
                    return ErrorServiceHandlerBase.ERR_INVALID_CLIENT_ID;
                }
            }
            else
            {
                return ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID;
            }
        }
        /// <summary>
        /// Each check logs in with the service account, queries the user, then logs out. Logout
        /// runs whenever the login succeeded. A failed login or query yields false.
        /// </summary>
        public bool isUserAllowed ( string username , string password )
        {
            bool status = false;
            // Goes through this class's login, so with no connector this returns
            // ERR_AUTHENTICATION_INTERFACE_NOT_DEFINED and the method returns false.
            uint rpcerror = login ( getLogin ( ) , getCertificate ( ) );
            if ( ErrorServiceHandlerBase.ERR_OK == rpcerror )
            {
                // Item1 is the call status and Item2 the verdict; the verdict is used only when
                // the status is ERR_OK.
                var ret = checkUserCredentials ( username , password );
                if ( ErrorServiceHandlerBase.ERR_OK == ret.Item1 )
                {
                    status = ret.Item2;
                }
                logout ( );
            }
            return status;
        }

        /// <summary>
        /// Returns (status, sessionId). The status is ERR_INVALID_CREDENTIAL with a null id when
        /// the check fails, ERR_CANNOT_ADD_USER when addNewUser yields a null or empty id, and
        /// ERR_UNHANDLED_EXCEPTION with a null id if anything throws.
        /// </summary>
        public Tuple<uint , string> connectUser ( string username , string password , string clientID )
        {
            uint stat = ErrorServiceHandlerBase.ERR_OK;
            string sessionId = null;
            try
            {
                if ( isUserAllowed ( username , password ) )
                {
                    // The credential check finishes before this lock is taken, so the
                    // service-account login is never held under it.
                    lock ( credentialLock )
                    {
                        sessionId = FastCredentialManager.addNewUser ( clientID , username , password );
                        if ( string.IsNullOrEmpty ( sessionId ) )
                        {
                            stat = ErrorServiceHandlerBase.ERR_CANNOT_ADD_USER;
                        }
                    }
                } else
                {
                    stat = ErrorServiceHandlerBase.ERR_INVALID_CREDENTIAL;
                }
            } catch ( Exception ex )
            {
                //Log
                LoggerHandler.getInstance ( ).Logger.add ( new SyvoMex.Log.LogItem ( ex ) );
                stat = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
                sessionId = null;
            }
            return new Tuple<uint , string> ( stat , sessionId );
        }

        /// <summary>
        /// Returns ERR_INVALID_SESSION_ID for an unknown session, ERR_UNHANDLED_EXCEPTION if the
        /// lookup or the removal throws, and ERR_OK otherwise.
        /// </summary>
        public uint disconnectUser ( string sessionId )
        {
            uint stat = ErrorServiceHandlerBase.ERR_OK;
            try
            {
                var credentials = getInstance ( ).FastCredentialManager.getFromSessionId ( sessionId );
                if ( credentials != null )
                {
                    // The lookup above ran outside this lock, so only the removal is serialized
                    // with connectUser's additions.
                    lock ( credentialLock )
                    {
                        getInstance ( ).FastCredentialManager.removeUser ( credentials );
                    }
                } else
                {
                    stat = ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID;
                }
            } catch ( Exception ex )
            {
                //Log
                LoggerHandler.getInstance ( ).Logger.add ( new SyvoMex.Log.LogItem ( ex ) );
                stat = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
            return stat;
        }
        /// <summary>
        /// login, logout and checkUserCredentials forward straight to the connector and report
        /// ERR_AUTHENTICATION_INTERFACE_NOT_DEFINED when none is set; checkUserCredentials pairs
        /// that code with false.
        /// </summary>
        public uint login ( string login , string certificate )
        {
            if ( authentication == null )
            {
                return ErrorServiceHandlerBase.ERR_AUTHENTICATION_INTERFACE_NOT_DEFINED;
            }
            return authentication.login ( login , certificate );
        }

        public uint logout ( )
        {
            if ( authentication == null )
            {
                return ErrorServiceHandlerBase.ERR_AUTHENTICATION_INTERFACE_NOT_DEFINED;
            }
            return authentication.logout ( );
        }

        public Tuple<uint , bool> checkUserCredentials ( string username , string password )
        {
            if ( authentication == null )
            {
                return new Tuple<uint , bool> ( ErrorServiceHandlerBase.ERR_AUTHENTICATION_INTERFACE_NOT_DEFINED , false );
            }
            return authentication.checkUserCredentials ( username , password );
        }
    }
}
