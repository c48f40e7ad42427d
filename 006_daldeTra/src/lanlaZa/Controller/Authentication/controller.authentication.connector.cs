/*
 * Connects to the authentication microservice and logs in or out through it, reporting results as
 * uint error codes instead of exceptions. login reads host and port from the stored configuration,
 * or uses defaults when none is stored. It then creates a new client, connects it and, only on
 * success, logs in. reconnect stores a copy of the supplied configuration and calls login with
 * that configuration's credentials. ConnectedState records the result of the last connect attempt,
 * and logout sets it to false when the logout fails.
 */
using System;

using JalnotorCommon;

using SyvoMex.Error;
using SyvoMex.Log;

using jalnotorMicroservicesGrpc.Constant;


using lanlaZa.Error;

using lanlaZa.Configuration;
using lanlaZa.Interfaces;
using lanlaZa.Interfaces.Service;

using daldeTra.Core.Authentication.Client;     // The slave communication point
using lanlaZa.Interfaces.Authentication;

namespace lanlaZa.Controller.Authentication
{
    public class AuthenticationConnector : IAuthenticationAPI, IMicroserviceManagement
    {
        #region Internal declarations

        /// <summary>
        /// Null until login runs, and replaced on each login. logout refuses to run while it is
        /// null.
        /// </summary>
        JalnotorAuthenticationClient                 m_client;
        CfgAuthentication                       m_authServiceconfiguration;

        bool                                    m_ConnectedState;
        public bool                             ConnectedState { get { return m_ConnectedState; } }
        #endregion


        /// <summary>
        /// Returns the pair (error code, authorized). Any exception, including one raised because
        /// login has not yet created m_client, is logged and reported as ERR_UNHANDLED_EXCEPTION
        /// with authorized left false.
        /// </summary>
        public Tuple<uint, bool> checkUserCredentials(string username, string password)
        {
            uint ret        = ErrorServiceHandlerBase.ERR_OK;
            bool userState  = false;

            try
            {
                userState = m_client.checkAuthorization(username, password);
            }
            catch(System.Exception e)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(e));
                ret = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }

            return new Tuple<uint, bool>(ret, userState);
        }

        public uint login(string login, string certificate)
        {
            try
            {
                //
                // Check login and certificate
                //
                if(string.IsNullOrEmpty(login))
                {
                    throw new SyvoMexException(ErrorServiceHandlerBase.ERR_INVALID_LOGIN);
                }

                if(string.IsNullOrEmpty(certificate))
                {
                    throw new SyvoMexException(ErrorServiceHandlerBase.ERR_INVALID_CERTIFICATE);
                }

                uint    ret             = ErrorServiceHandlerBase.ERR_OK;

                // Default assumption
                string  strHost         = JalnotorGrpcConstants.DEFAULT_LOCALHOST;
                // These defaults apply only when no configuration is stored. A stored
                // configuration replaces both host and port together.
                int     iPort           = JalnotorGrpcConstants.PORT_AUTHENTICATION_REMOTE_API;

                // Check if we have some information inside the configuration file
                if(null != m_authServiceconfiguration)
                {
                    strHost = m_authServiceconfiguration.host;
                    iPort   = m_authServiceconfiguration.port;

                    LoggerHandler.getInstance().Logger.add(new LogItem( "[Authentication]\tConfiguration inifile IP Address  : " + strHost, EnuLogLevel.Debug));
                    LoggerHandler.getInstance().Logger.add(new LogItem( String.Format("[Authentication]\tConfiguration inifile Port : {0}", iPort), EnuLogLevel.Debug));
                }

                // A fresh client is created on every login, so the previous connection object is
                // dropped.
                m_client = new JalnotorAuthenticationClient();

                // ConnectedState reflects only this connect result. A later login failure leaves
                // it true.
                ret = m_client.connect(strHost, iPort);
                if(ErrorServiceHandlerBase.ERR_OK != ret)
                {
                    LoggerHandler.getInstance().Logger.add(new LogItem(String.Format("[Authentication]\tCannot connect to the microservice, error code : {0} ({1})", ret, ErrorServiceHandlerBase.getErrorMessage(ret)), EnuLogLevel.Error));
                    m_ConnectedState    = false;
                }  
                else
                {
                    m_ConnectedState    = true;
                }

                // Login is attempted only after a successful connect, so the returned code is that
                // of the first step that failed.
                if(ErrorServiceHandlerBase.ERR_OK == ret)
                {
                    ret = m_client.login(login, certificate);
                    if(ErrorServiceHandlerBase.ERR_OK != ret)
                    {
                        LoggerHandler.getInstance().Logger.add(new LogItem(String.Format("[Authentication]\tCannot login to microservice, error code : {0} ({1})", ret, ErrorServiceHandlerBase.getErrorMessage(ret)), EnuLogLevel.Error));
                    }
                }
                //
                // Return the error code
                //
                return ret;
            }
            catch(System.Exception e)
            {
                // Also handles the empty-login and empty-certificate checks above, which reach
                // here as SyvoMexException.
                return ErrorHandler.HandleException(e);
            }
        }

        public uint logout()
        {
            try
            {
                //
                // Before to logout, check if we have a client connector available
                //
                if(null == m_client)
                {
                    throw new SyvoMexException(ErrorServiceHandlerBase.ERR_CLIENT_NOT_CONNECTED);
                }

                //
                // Log-out from the server
                //
                uint ret  = m_client.logout();

                //
                // Test if the logout is sucessful or not
                //
                if(ErrorServiceHandlerBase.ERR_OK != ret)
                {
                    LoggerHandler.getInstance().Logger.add(new LogItem(String.Format("[Authentication]\tCannot log out from the microservice, error code : {0} ({1})", ret, ErrorServiceHandlerBase.getErrorMessage(ret)), EnuLogLevel.Error));
                    // A successful logout leaves ConnectedState unchanged, so it can still read
                    // true afterwards.
                    m_ConnectedState    = false;
                }  

                //
                // Return the error code
                //
                return ret;
            }
            catch(System.Exception e)
            {
                return ErrorHandler.HandleException(e);
            }
        }

        /// <summary>
        /// Returns false without doing anything for a null config or one that is not a
        /// CfgAuthentication. Otherwise the configuration is stored first so that login reads its
        /// host and port, and the config's password is passed as login's certificate argument.
        /// </summary>
        public bool reconnect(Object config)
        {
            if((null != config) && (config is CfgAuthentication))
            {
                //
                // Update the microservice configuration
                // 
                updateConfiguration(config as CfgAuthentication);

                //
                // Try to reconnect and login to the server
                //
                uint ret = login((config as CfgAuthentication).login, (config as CfgAuthentication).password);

                return ErrorServiceHandlerBase.ERR_OK == ret;
            }

            return false;
        }

        public bool disconnect()
        {
            // The logout code is discarded, so disconnect reports true even when logout fails or
            // no client exists.
            logout();

            return true;
        }

        /// <summary>
        /// Input of any other type, or null, is ignored without an error.
        /// </summary>
        public void updateConfiguration(Object config)
        {
            if((null != config) && (config is CfgAuthentication))
            {
                updateConfiguration(config as CfgAuthentication);
            }
        }

        public void updateConfiguration(CfgAuthentication cfg)
        {
            // Stores a new CfgAuthentication built from cfg rather than cfg itself. It takes
            // effect at the next login.
            m_authServiceconfiguration = new CfgAuthentication(cfg);
        }

        // Check microservice state
        public bool isMicroserviceOnline()
        {
            // Returns the last recorded state without contacting the service.
            return m_ConnectedState;
        }
    }
}
