/*
 * Declares two contracts, one for user accounts and one for licences and per-feature instances,
 * and a gRPC client that implements both against the authentication service. connect must run
 * first: it builds the service stub on a channel for the given or saved host and port, and every
 * other method sends its request through that stub. Each call checks its arguments, builds a
 * protobuf request around the base request from getRequest(), and returns the reply's error code.
 * Most calls also copy the reply's message into m_strLastErrorMessage. Argument checks throw
 * inside the same try as the remote call, so they end in HandleClientException like transport
 * errors, and callers get a code or a fallback value (false, null or 0) instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyvoMex.Error;
using Google.Protobuf;
using Grpc.Core;
using SyvoMex.Tools.Microservice;
using SyvoMex.Model.Licence;
using lanlaZa.Model.Credentials;
using SyvoMex.Crypto;

namespace daldeTra
{
    namespace Core.Authentication.Interfaces
    {
        /// <summary>
        /// Contract for checking credentials and managing user records; in
        /// JalnotorAuthenticationClient each uint result is a service error code, with
        /// ErrorServiceHandlerBase.ERR_OK meaning success.
        /// </summary>
        public interface IAuthentication
        {
            bool checkAuthorization(string login, string password);
            uint createUser(string login, string password, DateTime expirationDate, string role);
            List<SyvoMex.Model.Users.UserAuthenticate> getUsers(string login, string password);
            uint updateUser(string login, string password, DateTime expirationDate, string role);
            uint deleteUser(string login, string password);
        }

        /// <summary>
        /// Contract for loading and revoking licences and for enrolling, releasing and listing
        /// per-feature instances for a login.
        /// </summary>
        public interface ILicenceManagement
        {
            uint LoadJalnotorLicence(JALNOTORLicence licence);
            uint RevokeJalnotorLicence(JALNOTORLicence licence);
            bool CheckFeatureAvailable(string login, EnuFeature feature);
            uint EnrollInstance(string login, EnuFeature feature);
            uint ReleaseInstance(string login, EnuFeature feature);
            List<UserLicenceRights> GetCurrentUserState(string login);
        }
    }

    namespace Core.Authentication.Client
    {
        /// <summary>
        /// Client for the authentication service that implements both contracts. It uses members it
        /// does not declare, such as m_strHost, m_iPort, m_strLastErrorMessage, getRequest,
        /// openChannel and HandleClientException, which come from JalnotorGrpcClientBase. Every
        /// public call starts a new request, so calls share state only through those inherited
        /// fields and the stub below.
        /// </summary>
        public class JalnotorAuthenticationClient : JalnotorGrpcClientBase, Interfaces.IAuthentication, Interfaces.ILicenceManagement
        {
            /// <summary>
            /// Generated gRPC stub for the authentication service. It is null until connect(host,
            /// port) gets past its checks, so a call made before then throws inside its try block
            /// and ends in HandleClientException.
            /// </summary>
            private JalnotorAuthentication.JalnotorAuthenticationPublicService.JalnotorAuthenticationPublicServiceClient m_authenticationClient;
            /// <summary>
            /// Reconnects with the host and port saved by the last connect(host, port), running the
            /// same checks on them again.
            /// </summary>
            public override uint connect()
            {
                return connect(m_strHost, m_iPort);
            }
            /// <summary>
            /// Checks the endpoint, saves it, then replaces the stub with one built on a channel
            /// from openChannel. An empty host or a negative port is rejected, but port 0 passes.
            /// The check exceptions are thrown inside the try, so the caller gets
            /// HandleClientException's code instead of an exception.
            /// </summary>
            public override uint connect(string host, int port)
            {
                try
                {
                    if (String.IsNullOrEmpty(host))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS);
                    if (port < 0)
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_PORT_VALUE);
                    // Host and port are saved before the channel is opened, so they are kept even
                    // if openChannel throws, and the parameterless connect will try them again.
                    m_strHost = host;
                    m_iPort = port;
                    m_authenticationClient = new JalnotorAuthentication.JalnotorAuthenticationPublicService.JalnotorAuthenticationPublicServiceClient(openChannel(host, port));
                    return SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }

            /// <summary>
            /// Authenticates with a login and a certificate, both of which must be non-empty, and
            /// returns the server's code unchanged.
            /// </summary>
            public uint login(string login, string certificate)
            {
                try
                {
                    if (String.IsNullOrEmpty(login))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                    if (String.IsNullOrEmpty(certificate))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_CERTIFICATE);

                    JalnotorAuthentication.JalnotorAuthenticationRequest request = new JalnotorAuthentication.JalnotorAuthenticationRequest();
                    request.Login = login;
                    request.Certificate = certificate;
                    request.Request = getRequest();
                    JalnotorAuthentication.JalnotorAuthenticationResponse reply = m_authenticationClient.Login(request);
                    if (SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK != reply.Error.Error)
                    {
                        m_strLastErrorMessage = reply.Error.LastErrorMessage;
                    }
                    else
                    {
                        m_strLastErrorMessage = String.Empty;
                        // The session id is replaced only on success and the last error is
                        // cleared; a failed login stores the server's message and leaves any
                        // earlier session id in place.
                        m_strInternalSessionId = reply.SessionId;
                    }
                    return reply.Error.Error;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }
            /// <summary>
            /// Sends only the base request, with no login or session argument of its own.
            /// m_strInternalSessionId is not cleared here, whatever the reply.
            /// </summary>
            public uint logout()
            {
                try
                {
                    JalnotorCommon.JalnotorInputBaseRequest request = getRequest();
                    JalnotorCommon.JalnotorError reply = m_authenticationClient.Logout(request);
                    if (SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK != reply.Error)
                    {
                        m_strLastErrorMessage = reply.LastErrorMessage;
                    }
                    else
                    {
                        m_strLastErrorMessage = String.Empty;
                    }
                    return reply.Error;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }
            /// <summary>
            /// Asks the server whether this login and password are allowed. Unlike the other user
            /// calls, it does not reject empty arguments before sending. The result is true only
            /// when the reply has no error and AllowedUser is set. A server error or an exception
            /// gives false, and the code from HandleClientException is dropped.
            /// </summary>
            public bool checkAuthorization(string login, string password)
            {
                try
                {
                    bool bresult = false;
                    JalnotorAuthentication.JalnotorManagerUserRequest request = new JalnotorAuthentication.JalnotorManagerUserRequest();
                    request.User = new JalnotorAuthentication.JalnotorAuthenticationUser();
                    request.User.Username = login;
                    request.User.Password = password;
                    request.Request = getRequest();
                    JalnotorAuthentication.JalnotorManagerUserResponse reply = m_authenticationClient.CheckAuthorization(request);
                    if (reply.Error.Error != SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK)
                    {
                        bresult = false;
                    }
                    else
                    {
                        bresult = reply.AllowedUser;
                    }
                    // The message is stored on both the error and success paths, so after a
                    // passing check it holds whatever text the server sent.
                    m_strLastErrorMessage = reply.Error.LastErrorMessage;
                    return bresult;
                }
                catch (Exception e)
                {
                    HandleClientException(e);
                    return false;
                }
            }
            /// <summary>
            /// Creates a user. Login and password must be non-empty, the role text is sent
            /// unchecked, and the expiration date is turned into text by
            /// UserTranslateTools.getStringDate. The server's code is returned as is.
            /// </summary>
            public uint createUser(string login, string password, DateTime expirationDate, string role)
            {
                try
                {
                    if (String.IsNullOrEmpty(login))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                    if (String.IsNullOrEmpty(password))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_PASSWORD);

                    JalnotorAuthentication.JalnotorManagerUserRequest request = new JalnotorAuthentication.JalnotorManagerUserRequest();
                    request.User = new JalnotorAuthentication.JalnotorAuthenticationUser();
                    request.User.Username = login;
                    request.User.Password = password;
                    request.User.Expirationdate = UserTranslateTools.getStringDate(expirationDate);
                    request.User.Role = role;
                    request.Request = getRequest();
                    JalnotorCommon.JalnotorError reply = m_authenticationClient.CreateUser(request);
                    m_strLastErrorMessage = reply.LastErrorMessage;
                    return reply.Error;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }
            /// <summary>
            /// Lists users, sending login and password as the caller's credentials. On success it
            /// returns a new list, which is empty when the server sends no users. It returns null
            /// both on a server error and on any exception, so callers must check for null before
            /// they iterate.
            /// </summary>
            public List<SyvoMex.Model.Users.UserAuthenticate> getUsers(string login, string password)
            {
                try
                {
                    if (String.IsNullOrEmpty(login))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                    if (String.IsNullOrEmpty(password))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_PASSWORD);

                    List<SyvoMex.Model.Users.UserAuthenticate> listResults = null;
                    JalnotorAuthentication.JalnotorManagerUserRequest request = new JalnotorAuthentication.JalnotorManagerUserRequest();
                    request.User = new JalnotorAuthentication.JalnotorAuthenticationUser();
                    request.User.Username = login;
                    request.User.Password = password;
                    request.Request = getRequest();
                    JalnotorAuthentication.JalnotorAuthenticationUserList reply = m_authenticationClient.GetUsers(request);
                    if (SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK == reply.Error.Error)
                    {
                        listResults = new List<SyvoMex.Model.Users.UserAuthenticate>();
                        // Each server user is copied field by field, password included. The role
                        // text goes through UserRoles.getRoleFromStringEnum and the expiration
                        // text through UserTranslateTools.getDate.
                        foreach (JalnotorAuthentication.JalnotorAuthenticationUser user in reply.Users)
                        {
                            SyvoMex.Model.Users.UserAuthenticate newUser = new SyvoMex.Model.Users.UserAuthenticate();
                            newUser.StrLogin = user.Username;
                            newUser.StrUserPassword = user.Password;
                            newUser.ERole = SyvoMex.Model.Users.UserRoles.getRoleFromStringEnum(user.Role);
                            newUser.ExpirationDate = UserTranslateTools.getDate(user.Expirationdate);
                            listResults.Add(newUser);
                        }
                    }
                    else
                    {
                        // Only the error branch sets m_strLastErrorMessage; after a successful
                        // listing it still holds the message from the previous call.
                        m_strLastErrorMessage = reply.Error.LastErrorMessage;
                    }
                    return listResults;
                }
                catch (Exception e)
                {
                    HandleClientException(e);
                    return null;
                }
            }
            /// <summary>
            /// Same checks and request shape as createUser, sent to UpdateUser. The whole record,
            /// including expiration date and role, is sent on each update.
            /// </summary>
            public uint updateUser(string login, string password, DateTime expirationDate, string role)
            {
                try
                {
                    if (String.IsNullOrEmpty(login))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                    if (String.IsNullOrEmpty(password))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_PASSWORD);

                    JalnotorAuthentication.JalnotorManagerUserRequest request = new JalnotorAuthentication.JalnotorManagerUserRequest();
                    request.User = new JalnotorAuthentication.JalnotorAuthenticationUser();
                    request.User.Username = login;
                    request.User.Password = password;
                    request.User.Expirationdate = UserTranslateTools.getStringDate(expirationDate);
                    request.User.Role = role;
                    request.Request = getRequest();
                    JalnotorCommon.JalnotorError reply = m_authenticationClient.UpdateUser(request);
                    m_strLastErrorMessage = reply.LastErrorMessage;
                    return reply.Error;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }
            /// <summary>
            /// Requires a password as well as a login, and sends both in the user record; no
            /// expiration date or role is set on this request.
            /// </summary>
            public uint deleteUser(string login, string password)
            {
                try
                {
                    if (String.IsNullOrEmpty(login))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                    if (String.IsNullOrEmpty(password))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_PASSWORD);

                    JalnotorAuthentication.JalnotorManagerUserRequest request = new JalnotorAuthentication.JalnotorManagerUserRequest();
                    request.User = new JalnotorAuthentication.JalnotorAuthenticationUser();
                    request.User.Username = login;
                    request.User.Password = password;
                    request.Request = getRequest();
                    JalnotorCommon.JalnotorError reply = m_authenticationClient.DeleteUser(request);
                    m_strLastErrorMessage = reply.LastErrorMessage;
                    return reply.Error;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }

            /// <summary>
            /// Sends a licence's data entries and signatures to the server. The checks below return
            /// ERR_INVALID_LICENCE directly, without throwing and without touching
            /// m_strLastErrorMessage. A licence whose lists are null throws on Count, and that
            /// exception goes to HandleClientException.
            /// </summary>
            public uint LoadJalnotorLicence(JALNOTORLicence licence)
            {
                try
                {
                    if (licence == null)
                    {
                        return SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                    }
                    // Together with the next check, only equal, non-zero counts get through. For
                    // example, 3 datas and 3 signs pass, 0 and 0 fail here, and 3 and 2 or 0 and 3
                    // fail at the count comparison.
                    if (licence.datas.Count <= 0 && licence.signs.Count <= 0)
                    {
                        return SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                    }
                    if (licence.datas.Count != licence.signs.Count)
                    {
                        return SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                    }

                    JalnotorAuthentication.JalnotorLicenceRequest request = new JalnotorAuthentication.JalnotorLicenceRequest();
                    request.Request = getRequest();

                    // Both lists are copied in their own order into the request's repeated fields,
                    // datas first and then signs.
                    foreach (string s in licence.datas)
                    {
                        request.Datas.Add(s);
                    }
                    foreach (string s in licence.signs)
                    {
                        request.Signs.Add(s);
                    }

                    JalnotorCommon.JalnotorError reply = m_authenticationClient.LoadLicence(request);
                    m_strLastErrorMessage = reply.LastErrorMessage;
                    return reply.Error;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }
            /// <summary>
            /// Same checks and request as LoadJalnotorLicence, sent to RevokeLicence instead of
            /// LoadLicence.
            /// </summary>
            public uint RevokeJalnotorLicence(JALNOTORLicence licence)
            {
                try
                {
                    if (licence == null)
                    {
                        return SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                    }
                    if (licence.datas.Count <= 0 && licence.signs.Count <= 0)
                    {
                        return SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                    }
                    if (licence.datas.Count != licence.signs.Count)
                    {
                        return SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                    }

                    JalnotorAuthentication.JalnotorLicenceRequest request = new JalnotorAuthentication.JalnotorLicenceRequest();
                    request.Request = getRequest();

                    foreach (string s in licence.datas)
                    {
                        request.Datas.Add(s);
                    }
                    foreach (string s in licence.signs)
                    {
                        request.Signs.Add(s);
                    }

                    JalnotorCommon.JalnotorError reply = m_authenticationClient.RevokeLicence(request);
                    m_strLastErrorMessage = reply.LastErrorMessage;
                    return reply.Error;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }
            /// <summary>
            /// Returns true only when the server answers without error and IsAllowed is set. Server
            /// errors and exceptions both give false, and the reply's message is not stored.
            /// </summary>
            public bool CheckFeatureAvailable(string login, EnuFeature feature)
            {
                try
                {
                    if (String.IsNullOrEmpty(login))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                    // EnuFeature.None is rejected before any call. Other features are sent by
                    // their enum name through ToString().
                    if(feature.Equals(EnuFeature.None))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_FEATURE);

                    JalnotorAuthentication.JalnotorUserRightsRequest request = new JalnotorAuthentication.JalnotorUserRightsRequest();
                    request.Request = getRequest();
                    request.Feature = feature.ToString();
                    request.User = login;

                    JalnotorAuthentication.JalnotorUserRightsResponse reply = m_authenticationClient.CheckUserRights(request);
                    if (SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK == reply.Error.Error)
                    {
                        if (reply.IsAllowed)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception e)
                {
                    HandleClientException(e);
                    return false;
                }
            }

            /// <summary>
            /// Asks the server to enroll one instance of a feature for the login. A server error
            /// code is returned unchanged. An error-free reply counts as success only if it is
            /// allowed and has at least one right. Any other error-free reply, for example
            /// IsAllowed true with an empty Rights list, is reported as
            /// ERR_LICENCE_MAX_INSTANCE_REACHED.
            /// </summary>
            public uint EnrollInstance(string login, EnuFeature feature)
            {
                try
                {
                    if (String.IsNullOrEmpty(login))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                    if (feature.Equals(EnuFeature.None))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_FEATURE);

                    JalnotorAuthentication.JalnotorUserRightsRequest request = new JalnotorAuthentication.JalnotorUserRightsRequest();
                    request.Request = getRequest();
                    request.Feature = feature.ToString();
                    request.User = login;

                    JalnotorAuthentication.JalnotorUserRightsResponse reply = m_authenticationClient.EnrollInstance(request);
                    if (SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK != reply.Error.Error)
                    {
                        return reply.Error.Error;
                    }
                    if(reply.IsAllowed && reply.Rights != null && reply.Rights.Count > 0)
                    {
                        return SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK;
                    }
                    return SyvoMex.Error.ErrorServiceHandlerClient.ERR_LICENCE_MAX_INSTANCE_REACHED;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }
            /// <summary>
            /// Works like EnrollInstance but sends through ReleasedEnrolledInstance. An error-free
            /// reply that is not allowed or has no rights gives ERR_KO instead of the max-instance
            /// code.
            /// </summary>
            public uint ReleaseInstance(string login, EnuFeature feature)
            {
                try
                {
                    if (String.IsNullOrEmpty(login))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                    if (feature.Equals(EnuFeature.None))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_FEATURE);

                    JalnotorAuthentication.JalnotorUserRightsRequest request = new JalnotorAuthentication.JalnotorUserRightsRequest();
                    request.Request = getRequest();
                    request.Feature = feature.ToString();
                    request.User = login;

                    JalnotorAuthentication.JalnotorUserRightsResponse reply = m_authenticationClient.ReleasedEnrolledInstance(request);
                    if (SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK != reply.Error.Error)
                    {
                        return reply.Error.Error;
                    }
                    if (reply.IsAllowed && reply.Rights != null && reply.Rights.Count > 0)
                    {
                        return SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK;
                    }
                    return SyvoMex.Error.ErrorServiceHandlerClient.ERR_KO;
                }
                catch (Exception e)
                {
                    return HandleClientException(e);
                }
            }
            /// <summary>
            /// Requests the login's enrolled instances without setting a feature on the request. It
            /// returns an empty list when the server reports an error, and null only when an
            /// exception occurs.
            /// </summary>
            public List<UserLicenceRights> GetCurrentUserState(string login)
            {
                try
                {
                    if (String.IsNullOrEmpty(login))
                        throw new SyvoMex.Error.SyvoMexException(SyvoMex.Error.ErrorServiceHandlerClient.ERR_INVALID_LOGIN);

                    List<UserLicenceRights> rightsUser = new List<UserLicenceRights>();
                    JalnotorAuthentication.JalnotorUserRightsRequest request = new JalnotorAuthentication.JalnotorUserRightsRequest();
                    request.Request = getRequest();
                    request.User = login;
                    JalnotorAuthentication.JalnotorUserRightsResponse reply = m_authenticationClient.GetEnrolledInstance(request);
                    if(SyvoMex.Error.ErrorServiceHandlerBase.ERR_OK == reply.Error.Error)
                    {
                        foreach(JalnotorAuthentication.JalnotorUserRight right in reply.Rights)
                        {
                            // ExpirationDate is read with DateTime.FromBinary, so the server's
                            // 64-bit value is taken as DateTime.ToBinary output, which holds ticks
                            // plus the DateTimeKind, rather than as a Unix time. Feature text goes
                            // through LicenceWrapper.FromString.
                            UserLicenceRights user = new UserLicenceRights()
                            {
                                EnrolledInstances = right.EnrolledInstances,
                                MaximumInstances = right.MaximumInstances,
                                Feature = LicenceWrapper.FromString(right.Feature),
                                ExpirationDate = DateTime.FromBinary(right.ExpirationDate)
                            };
                            rightsUser.Add(user);
                        }
                    }
                    return rightsUser;
                }
                catch (Exception e)
                {
                    HandleClientException(e);
                    return null;
                }
            }

            /// <summary>
            /// Returns the server's licence count. When the call throws it returns 0, the same
            /// value as a server that reports no licences; the reply's message is not stored.
            /// </summary>
            public uint getNumberLicence()
            {
                uint uiResult = 0;
                try
                {
                    JalnotorCommon.JalnotorInputBaseRequest request = getRequest();
                    
                    uiResult = m_authenticationClient.getNumberLicence(request).NumberLicence;
                }
                catch (Exception e)
                {
                    HandleClientException(e);
                }
                return uiResult;
            }
        }
    }
}
