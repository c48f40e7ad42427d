/*
 * Serves the authentication gRPC endpoints by overriding the generated service base class:
 * sessions (Login, Logout), user accounts (check, create, list, update, delete) and licences
 * (load, revoke, feature rights, instance enrollment and release, licence count). Every handler
 * follows the same path. It logs entry, gets an error object from
 * ErrorHandler.checkEntryParameters for the request, and goes on only while that object's Error
 * equals ERR_OK. Every handler except Login then requires the client id and session id to match
 * through the UsersSigInController singleton. Login registers sessions there through
 * addNewTrustedCredential and Logout drops them through removeTrustedCredential. The licence
 * handlers other than getNumberLicence also require the LicenceController singleton to report
 * BLicenceControllerStatus as true. Any exception inside the try is turned into an error object by
 * the exception overload of checkEntryParameters, and each result is returned through an already
 * completed task.
 */
using System;
using System.Collections.Generic;

using Grpc.Core;

using JalnotorAuthentication;

using JalnotorCommon;

using lanlaZa.Error;

using renroFen.Core.Authentication;

using SyvoMex.Error;
using SyvoMex.Log;
using SyvoMex.Model.Licence;

namespace renroFen.Core.Grpc.Services
{
    /// <summary>
    /// Class use to implement the service DradaRia
    /// this class will implement the server side service wrapper defined in the proto file.
    /// </summary>
    public class DradaRiaImplement : JalnotorAuthenticationPublicService.JalnotorAuthenticationPublicServiceBase
    {
        /// <summary>
        /// Login is the only handler that works without an existing session. It runs two checks in
        /// order, checkEntryParameters and then matchLoginRequest. Only if both give ERR_OK does it
        /// compare the login and certificate through matchAsymetricalLoginCredentials. On a match,
        /// the session id returned by addNewTrustedCredential for the request's client id is put
        /// into the response. On a mismatch, SessionId is never assigned and the error becomes
        /// ERR_INVALID_CERTIFICATE.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorAuthenticationResponse> Login(JalnotorAuthenticationRequest request, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][Login] A New user try to connnect to Authentication module"));

            // err carries the outcome through the whole handler. Each later step either leaves it
            // at ERR_OK or overwrites both Error and LastErrorMessage, and whatever it holds at
            // the end is what the client receives.
            JalnotorError err = ErrorHandler.checkEntryParameters(request);

            // The response is created before the try so that the catch path still has an object to
            // attach the error to.
            JalnotorAuthenticationResponse response = new JalnotorAuthenticationResponse();

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    // This second check replaces err. If it fails, its own error code is returned
                    // and the certificate comparison is never reached.
                    err = ErrorHandler.matchLoginRequest(request);

                    if(ErrorServiceHandlerBase.ERR_OK == err.Error)
                    {
                        // Check the user login
                        if(UsersSigInController.getInstance().matchAsymetricalLoginCredentials(request.Login, request.Certificate))
                        {
                            // Add a new trust element
                            response.SessionId = UsersSigInController.getInstance().addNewTrustedCredential(request.Request.ClientId);
                        }
                        else
                        {
                            // The code and its message are always set as a pair, with the message
                            // looked up from the code through getErrorMessage, so the two cannot
                            // disagree.
                            err.Error = ErrorServiceHandlerBase.ERR_INVALID_CERTIFICATE;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // The exception-derived error replaces whatever err held before the throw, so the
                // client sees that code rather than an earlier one.
                err = ErrorHandler.checkEntryParameters(e);
            }

            // Clone gives the response its own copy of the error message object instead of sharing
            // err.
            response.Error = err.Clone();
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[LEAVE][Login] Error code : {0}", response.Error.Error)));
            // Task.FromResult yields an already finished task, so awaiting it completes at once
            // and the handler effectively runs synchronously.
            return await System.Threading.Tasks.Task.FromResult(response);
        }

        /// <summary>
        /// Logout reads ClientId and SessionId directly from a JalnotorInputBaseRequest, not
        /// through a nested Request field. removeTrustedCredential runs only after matchSessionId
        /// accepts the pair; a pair that does not match yields
        /// ERR_INVALID_WRONG_SESSION_INFORMATION and nothing is removed. The error object itself is
        /// the reply, with no response wrapper and no Clone.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorError> Logout(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][Logout] A New user try logout from Authentication module"));

            JalnotorError err = ErrorHandler.checkEntryParameters(request);

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    if(UsersSigInController.getInstance().matchSessionId(request.ClientId, request.SessionId))
                    {
                        UsersSigInController.getInstance().removeTrustedCredential(request.ClientId, request.SessionId);
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[LEAVE][Logout] Error code : {0}", err.Error)));
            return await System.Threading.Tasks.Task.FromResult(err);
        }

        /// <summary>
        /// CheckAuthorization sets AllowedUser to false up front and assigns it only from
        /// matchUserCredential once the session matches. As a result, any failed check or exception
        /// answers "not allowed". A wrong password is not treated as an error. For example, with a
        /// valid session and a wrong password, Error stays ERR_OK and only AllowedUser is false.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorManagerUserResponse> CheckAuthorization(JalnotorManagerUserRequest authRequest, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][CheckAuthorization] testing user authorization"));

            JalnotorError err = ErrorHandler.checkEntryParameters(authRequest);
            JalnotorManagerUserResponse response = new JalnotorManagerUserResponse();
            response.AllowedUser = false;

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    // The requested username is logged before the session is verified, so this
                    // line appears even for calls that are then refused.
                    JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[CheckAuthorization] User authorization asked : {0}", authRequest.User.Username)));

                    if (UsersSigInController.getInstance().matchSessionId(authRequest.Request.ClientId, authRequest.Request.SessionId))
                    {
                        // Only the username and password of the request's User are checked here;
                        // the session pair has already been matched above.
                        response.AllowedUser = UsersSigInController.getInstance().matchUserCredential(authRequest.User.Username, authRequest.User.Password);
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            response.Error = err.Clone();
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[LEAVE][CheckAuthorization] Error code : {0}", err.Error)));
            return await System.Threading.Tasks.Task.FromResult(response);
        }

        /// <summary>
        /// CreateUser needs a matching session and then passes username, password, expiration date
        /// string and role to addUserCredential. A false return becomes ERR_CANNOT_ADD_USER. The
        /// success log line is written only when the add returns true.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorError> CreateUser(JalnotorManagerUserRequest userRequest, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][CreateUser] try to add a new user"));

            JalnotorError err = ErrorHandler.checkEntryParameters(userRequest);
            
            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    // Any valid session may create users; no admin check is made here, unlike in
                    // GetUsers.
                    if(UsersSigInController.getInstance().matchSessionId(userRequest.Request.ClientId, userRequest.Request.SessionId))
                    {
                        if(!UsersSigInController.getInstance().addUserCredential(
                            userRequest.User.Username, userRequest.User.Password, userRequest.User.Expirationdate, userRequest.User.Role))
                        {
                            err.Error = ErrorServiceHandlerBase.ERR_CANNOT_ADD_USER;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }
                        else
                        {
                            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(
                                string.Format("[CreateUser] a new user has been added : {0}", userRequest.User.Username)));
                        }
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[LEAVE][CreateUser] Error code : {0}", err.Error)));
            return await System.Threading.Tasks.Task.FromResult(err);
        }

        /// <summary>
        /// GetUsers requires both a matching session and that the username and password in the
        /// request's User pass matchUserIsAdmin. Either failure produces the same session error
        /// code. On failure Users stays empty. On success it holds one entry per element of
        /// getUserAuthenticate, which may be none, so only Error tells an empty success from a
        /// refusal.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorAuthenticationUserList> GetUsers(JalnotorManagerUserRequest userRequest, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][GetUsers] try get users"));

            JalnotorError err = ErrorHandler.checkEntryParameters(userRequest);

            var users = new JalnotorAuthenticationUserList();

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    // Try to use the user token
                    if(UsersSigInController.getInstance().matchSessionId(userRequest.Request.ClientId, userRequest.Request.SessionId) &&
                        UsersSigInController.getInstance().matchUserIsAdmin(userRequest.User.Username, userRequest.User.Password))
                    {
                        // Stored passwords are not sent back: each listed user has an empty one.
                        foreach(var u in UsersSigInController.getInstance().getUserAuthenticate())
                        {
                            // Each stored entry is converted for the wire. ExpirationDate goes
                            // through getStringDate and ERole through ToString, the same
                            // conversions UpdateUser uses when it puts back a previous user.
                            users.Users.Add(new JalnotorAuthenticationUser()
                            {
                                Username = u.StrLogin,
                                Expirationdate = SyvoMex.Tools.Microservice.UserTranslateTools.getStringDate(u.ExpirationDate),
                                Role = u.ERole.ToString()
                            });
                        }
                    }
                    else
                    {
                        // Both a failed session match and a failed admin check end here, so the
                        // log cannot tell them apart.
                        JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(
                            "[ENTER][GetUsers] wrong credentials or target user is not admin"));
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            users.Error = err.Clone();
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[LEAVE][GetUsers] Error code : {0}", err.Error)));
            return await System.Threading.Tasks.Task.FromResult(users);
        }

        /// <summary>
        /// UpdateUser performs an update as a remove followed by an add under the same username and
        /// password from the request. The previous entry is found before removal so it can be
        /// re-added if the add fails. For example, if remove succeeds and add fails, the old entry
        /// is re-added and ERR_CANNOT_UPDATE_USER_ADD is returned. If remove fails,
        /// ERR_CANNOT_UPDATE_USER_REMOVE is returned and no add is tried.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorError> UpdateUser(JalnotorManagerUserRequest userRequest, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][UpdateUser] try to update a new user"));

            JalnotorError err = ErrorHandler.checkEntryParameters(userRequest);

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    if(UsersSigInController.getInstance().matchSessionId(userRequest.Request.ClientId, userRequest.Request.SessionId))
                    {
                        // The two flags record which stage succeeded. Only when both are true is
                        // the success line logged.
                        bool removeProcess = false;
                        bool AddProcess = false;
                        // The lookup matches on both StrLogin and StrUserPassword. It must run
                        // before removeUserCredential, because afterwards the old entry, with its
                        // expiration date and role, would no longer be in the list.
                        var previousUser = UsersSigInController.getInstance().getUserAuthenticate().Find(
                            u => u.StrLogin == userRequest.User.Username && u.StrUserPassword == userRequest.User.Password);
                        removeProcess = UsersSigInController.getInstance().removeUserCredential(userRequest.User.Username, userRequest.User.Password);

                        // A failed remove sets the error here and leaves AddProcess false. The
                        // next block tests the same flag, so the add is skipped.
                        if(!removeProcess)
                        {
                            err.Error = ErrorServiceHandlerBase.ERR_CANNOT_UPDATE_USER_REMOVE;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }

                        if(removeProcess)
                        {
                            // The new expiration date and role from the request are applied by
                            // re-adding the user under the same username and password.
                            AddProcess = UsersSigInController.getInstance().addUserCredential(
                                userRequest.User.Username, userRequest.User.Password, userRequest.User.Expirationdate, userRequest.User.Role);

                            if (!AddProcess)
                            {
                                // The removed user is put back as it was, so a failed update loses
                                // no account.
                                UsersSigInController.getInstance().addUserCredential(previousUser.StrLogin, previousUser.StrUserPassword,
                                    SyvoMex.Tools.Microservice.UserTranslateTools.getStringDate(previousUser.ExpirationDate), previousUser.ERole.ToString());
                                // The code returned is ERR_CANNOT_UPDATE_USER_ADD whatever the
                                // restoring call above returned.
                                err.Error = ErrorServiceHandlerBase.ERR_CANNOT_UPDATE_USER_ADD;
                                err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                            }
                        }

                        // Both flags must be true; a restored user after a failed add does not
                        // count as an update.
                        if(removeProcess && AddProcess)
                        {
                            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(
                                string.Format("[UpdateUser] a new user has been updated : {0}", userRequest.User.Username)));
                        }
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[LEAVE][UpdateUser] Error code : {0}", err.Error)));
            return await System.Threading.Tasks.Task.FromResult(err);
        }

        /// <summary>
        /// DeleteUser passes the request's username and password to removeUserCredential after the
        /// session check. A false return becomes ERR_CANNOT_REMOVE_USER; only a true return writes
        /// the deletion log line.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorError> DeleteUser(JalnotorManagerUserRequest userRequest, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][DeleteUser] try to delete a new user"));

            JalnotorError err = ErrorHandler.checkEntryParameters(userRequest);

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    if(UsersSigInController.getInstance().matchSessionId(userRequest.Request.ClientId, userRequest.Request.SessionId))
                    {
                        if(!UsersSigInController.getInstance().removeUserCredential(userRequest.User.Username, userRequest.User.Password))
                        {
                            err.Error = ErrorServiceHandlerBase.ERR_CANNOT_REMOVE_USER;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }
                        else
                        {
                            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(
                                string.Format("[DeleteUser] a new user has been deleted : {0}", userRequest.User.Username)));
                        }
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[LEAVE][DeleteUser] Error code : {0}", err.Error)));
            return await System.Threading.Tasks.Task.FromResult(err);
        }

        /// <summary>
        /// LoadLicence checks the session and then BLicenceControllerStatus. It copies the repeated
        /// Datas and Signs fields, in the order received, into plain lists and hands both to
        /// storeLicence. That call returns a uint in the same code space as the error codes. Any
        /// result other than ERR_OK becomes err.Error directly, so the client sees storeLicence's
        /// own code instead of a generic one.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorError> LoadLicence(JalnotorLicenceRequest request, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][LoadLicence] try to load a licence into the authentication module"));

            JalnotorError err = ErrorHandler.checkEntryParameters(request);

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    // Check the user authentication (session ID)
                    if(UsersSigInController.getInstance().matchSessionId(request.Request.ClientId, request.Request.SessionId))
                    {
                        // When the licence controller reports false, the request lists are never
                        // read and ERR_LICENCE_STORE_UNINITIALIZED is returned.
                        if(LicenceController.getInstance().BLicenceControllerStatus)
                        {
                            // The repeated fields are copied element by element into List<string>,
                            // the type that storeLicence takes; the order is kept.
                            List<string> datas = new List<string>();
                            foreach (string d in request.Datas)
                            {
                                datas.Add(d);
                            }

                            List<string> signs = new List<string>();
                            foreach (string s in request.Signs)
                            {
                                signs.Add(s);
                            }

                            // Comparing the result with ERR_OK works because storeLicence reports
                            // through the same code values the error handler uses.
                            uint result = LicenceController.getInstance().storeLicence(datas, signs);

                            if (result == ErrorServiceHandlerBase.ERR_OK)
                            {
                                JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format(
                                    "[LoadLicence] A new licence has been store into the authentication module.", new object[] { })));
                            }
                            else
                            {
                                JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format(
                                    "[LoadLicence] The current licence seems to be invalid and cannot be store in the authentication module, error code : {0}", result)));
                                // The controller's code is passed through unchanged, and its
                                // message is looked up from it like any other code.
                                err.Error = result;
                                err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                            }
                        }
                        else
                        {
                            err.Error = ErrorServiceHandlerBase.ERR_LICENCE_STORE_UNINITIALIZED;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[LEAVE][LoadLicence] load licence function with Error code : {0}", err.Error)));
            return await System.Threading.Tasks.Task.FromResult(err);
        }

        /// <summary>
        /// RevokeLicence has the same flow as LoadLicence: the session check, then the store-ready
        /// check, then the Datas and Signs lists copied in order. It calls revokeLicence instead of
        /// storeLicence, and a non-OK result is passed straight through as the error code.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorError> RevokeLicence(JalnotorLicenceRequest request, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][RevokeLicence] try to revoke a licence into the authentication module"));

            JalnotorError err = ErrorHandler.checkEntryParameters(request);

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    // Check the user authentication (session ID)
                    if(UsersSigInController.getInstance().matchSessionId(request.Request.ClientId, request.Request.SessionId))
                    {
                        // If the store is not ready, revocation is refused with
                        // ERR_LICENCE_STORE_UNINITIALIZED before any request data is copied.
                        if(LicenceController.getInstance().BLicenceControllerStatus)
                        {
                            List<string> datas = new List<string>();
                            foreach (string d in request.Datas)
                            {
                                datas.Add(d);
                            }

                            List<string> signs = new List<string>();
                            foreach (string s in request.Signs)
                            {
                                signs.Add(s);
                            }

                            // The returned code is compared with ERR_OK below and, on failure,
                            // becomes the reply's error code unchanged.
                            uint result = LicenceController.getInstance().revokeLicence(datas, signs);

                            if (result == ErrorServiceHandlerBase.ERR_OK)
                            {
                                JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format(
                                    "[RevokeLicence] A new licence has been removed into the authentication module.", new object[] { })));
                            }
                            else
                            {
                                JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format(
                                    "[RevokeLicence] The current licence seems to be invalid and cannot be removed from the authentication module, error code : {0}", result)));
                                err.Error = result;
                                err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                            }
                        }
                        else
                        {
                            err.Error = ErrorServiceHandlerBase.ERR_LICENCE_STORE_UNINITIALIZED;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[LEAVE][RevokeLicence] revoke licence function with Error code : {0}", err.Error)));
            return await System.Threading.Tasks.Task.FromResult(err);
        }

        /// <summary>
        /// CheckUserRights sets ret to false and assigns it only from checkUserCanUseFeature, after
        /// both the session and the store-ready checks pass. Every refusal or exception therefore
        /// returns IsAllowed false, with the reason in Error. The response is built directly in the
        /// return statement from ret and a copy of err.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorUserRightsResponse> CheckUserRights(JalnotorUserRightsRequest request, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][CheckUserRights] Enter in function to check the user rights for a specific user"));
            bool ret = false;
            JalnotorError err = ErrorHandler.checkEntryParameters(request);

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    if(UsersSigInController.getInstance().matchSessionId(request.Request.ClientId, request.Request.SessionId))
                    {
                        if(LicenceController.getInstance().BLicenceControllerStatus)
                        {
                            // The user and feature strings are passed on as received; whether the
                            // feature is allowed is decided entirely by the licence controller.
                            ret = LicenceController.getInstance().checkUserCanUseFeature(request.User, request.Feature);
                        }
                        else
                        {
                            err.Error = ErrorServiceHandlerBase.ERR_LICENCE_STORE_UNINITIALIZED;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[ENTER][CheckUserRights] Enter in function to check the user rights for a specific user",
                    err.Error)));
            return await System.Threading.Tasks.Task.FromResult(new JalnotorUserRightsResponse() { IsAllowed = ret, Error = err.Clone() });
        }

        /// <summary>
        /// EnrollInstance calls enrollInstance, which returns a pair. Item1 becomes IsAllowed and
        /// Item2 supplies the counters converted into a JalnotorUserRight: the counts are cast to
        /// uint, the expiration is sent as its Ticks value, and the feature goes through
        /// TranslateEnuFeature.toString. Because userRightResult is created before the checks, the
        /// reply always carries exactly one Rights entry. On any failure that entry is a default
        /// JalnotorUserRight and IsAllowed is false.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorUserRightsResponse> EnrollInstance(JalnotorUserRightsRequest request, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][EnrollInstance] Leaving in function to enroll a new instance"));
            bool ret = false;
            // This default object is what gets sent in Rights whenever enrollment is not reached.
            JalnotorUserRight userRightResult = new JalnotorUserRight();
            JalnotorError err = ErrorHandler.checkEntryParameters(request);

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    if(UsersSigInController.getInstance().matchSessionId(request.Request.ClientId, request.Request.SessionId))
                    {
                        if(LicenceController.getInstance().BLicenceControllerStatus)
                        {
                            // Both tuple items are used: the flag for IsAllowed and the UserRight
                            // for the counters in the reply.
                            Tuple<bool, UserRight> resultProcess = LicenceController.getInstance().enrollInstance(request.User, request.Feature);
                            ret = resultProcess.Item1;
                            userRightResult = new JalnotorUserRight()
                            {
                                EnrolledInstances = (uint)resultProcess.Item2.NumberEnrolledInstances,
                                MaximumInstances = (uint)resultProcess.Item2.NumberMaximumInstances,
                                ExpirationDate = resultProcess.Item2.Expiration.Ticks,
                                Feature = TranslateEnuFeature.toString(resultProcess.Item2.Feature)
                            };
                        }
                        else
                        {
                            err.Error = ErrorServiceHandlerBase.ERR_LICENCE_STORE_UNINITIALIZED;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[ENTER][EnrollInstance] Leaving function to enroll a new instance",
                    err.Error)));
            // The reply echoes the incoming request alongside a copy of the error, so the caller
            // can match the answer to what it sent.
            var ret_user = new JalnotorUserRightsResponse() { IsAllowed = ret };
            ret_user.Rights.Add(userRightResult);
            ret_user.Request = request;
            ret_user.Error = err.Clone();
            return await System.Threading.Tasks.Task.FromResult(ret_user);
        }

        /// <summary>
        /// GetEnrolledInstance sets ret to true and never changes it, so IsAllowed is true on every
        /// path, errors included; callers have to read Error to learn whether the call worked.
        /// Rights gets one entry per UserRight returned by getlInstanceInformations for the
        /// request's user, using the same conversion as EnrollInstance. It stays empty when the
        /// session or the store check fails.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorUserRightsResponse> GetEnrolledInstance(JalnotorUserRightsRequest request, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][GetEnrolledInstance] Enter in function to get the enrollend information for the existing licence"));
            bool ret = true;
            JalnotorUserRightsResponse ret_user = new JalnotorUserRightsResponse();
            JalnotorError err = ErrorHandler.checkEntryParameters(request);

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    if(UsersSigInController.getInstance().matchSessionId(request.Request.ClientId, request.Request.SessionId))
                    {
                        if(LicenceController.getInstance().BLicenceControllerStatus)
                        {
                            // All instance information for the user is returned; unlike the enroll
                            // and release handlers, request.Feature is not used here.
                            List<UserRight> resultProcess = LicenceController.getInstance().getlInstanceInformations(request.User);
                            foreach (UserRight resultInstance in resultProcess)
                            {
                                ret_user.Rights.Add(new JalnotorUserRight()
                                {
                                    EnrolledInstances = (uint)resultInstance.NumberEnrolledInstances,
                                    MaximumInstances = (uint)resultInstance.NumberMaximumInstances,
                                    ExpirationDate = resultInstance.Expiration.Ticks,
                                    Feature = TranslateEnuFeature.toString(resultInstance.Feature)
                                });
                            }
                        }
                        else
                        {
                            err.Error = ErrorServiceHandlerBase.ERR_LICENCE_STORE_UNINITIALIZED;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[ENTER][GetEnrolledInstance] Leaving function to get information about the enrolled instances with error code : {0}",
                    err.Error)));

            // ret is still its initial true at this point on every path.
            ret_user.IsAllowed = ret;
            ret_user.Request = request;
            ret_user.Error = err.Clone();
            return await System.Threading.Tasks.Task.FromResult(ret_user);
        }

        /// <summary>
        /// ReleasedEnrolledInstance has the same shape as EnrollInstance but calls releaseInstance.
        /// Item1 of the returned pair becomes IsAllowed and Item2 becomes the single Rights entry.
        /// Any failure returns one default JalnotorUserRight with IsAllowed false.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorUserRightsResponse> ReleasedEnrolledInstance(JalnotorUserRightsRequest request, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][ReleasedEnrolledInstance] Enter in function to release an existing enrolled instance"));
            bool ret = false;
            JalnotorUserRight userRightResult = new JalnotorUserRight();
            JalnotorError err = ErrorHandler.checkEntryParameters(request);

            try
            {
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    // Check the user authentication (session ID)
                    if(UsersSigInController.getInstance().matchSessionId(request.Request.ClientId, request.Request.SessionId))
                    {
                        if(LicenceController.getInstance().BLicenceControllerStatus)
                        {
                            // The feature and user come straight from the request; the controller
                            // decides whether a release happens and reports the updated counts.
                            Tuple<bool, UserRight> resultProcess = LicenceController.getInstance().releaseInstance(request.User, request.Feature);
                            ret = resultProcess.Item1;
                            userRightResult = new JalnotorUserRight()
                            {
                                EnrolledInstances = (uint)resultProcess.Item2.NumberEnrolledInstances,
                                MaximumInstances = (uint)resultProcess.Item2.NumberMaximumInstances,
                                ExpirationDate = resultProcess.Item2.Expiration.Ticks,
                                Feature = TranslateEnuFeature.toString(resultProcess.Item2.Feature)
                            };
                        }
                        else
                        {
                            err.Error = ErrorServiceHandlerBase.ERR_LICENCE_STORE_UNINITIALIZED;
                            err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                        }
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(string.Format("[ENTER][ReleasedEnrolledInstance] Leaving function to release enrolled instance with error code : {0}",
                    err.Error)));
            // Exactly one Rights element is added on every path, filled only when the release call
            // ran.
            var ret_user = new JalnotorUserRightsResponse() { IsAllowed = ret };
            ret_user.Rights.Add(userRightResult);
            ret_user.Request = request;
            ret_user.Error = err.Clone();
            return await System.Threading.Tasks.Task.FromResult(ret_user);
        }

        /// <summary>
        /// getNumberLicence needs only a matching session and, unlike the other licence handlers,
        /// does not check BLicenceControllerStatus. result stays 0 on any failure, so a refused
        /// call and a store holding no licences both report NumberLicence 0, and only Error tells
        /// them apart.
        /// </summary>
        public override async System.Threading.Tasks.Task<JalnotorNumberLicenceResponse> getNumberLicence(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem("[ENTER][getNumberLicence] Enter in function "));

            JalnotorError err = ErrorHandler.checkEntryParameters(request);
            int result = 0;
            try
            {
                // Testing the expose request
                if (ErrorServiceHandlerBase.ERR_OK == err.Error)
                {
                    // Check the user authentication (session ID)
                    if (UsersSigInController.getInstance().matchSessionId(request.ClientId, request.SessionId))
                    {
                        // getNumberLicence returns an int that is cast to uint only when the reply
                        // is built; for example, 3 is sent as 3.
                        result = LicenceController.getInstance().getNumberLicence();
                        JalnotorAuthenticationConfiguration.getInstance().Logger.add(
                                new LogItem("[Result][getNumberLicence] " + result.ToString()));

                        // Error is already ERR_OK on this branch; these lines set LastErrorMessage
                        // to the message for that code.
                        err.Error = ErrorServiceHandlerBase.ERR_OK;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                    else
                    {
                        err.Error = ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION;
                        err.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(err.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                err = ErrorHandler.checkEntryParameters(e);
            }

            // Unlike the other handlers, err is placed in the reply as it is, without Clone, and
            // no leave entry is logged.
            return await System.Threading.Tasks.Task.FromResult(new JalnotorNumberLicenceResponse() { Error = err, NumberLicence = (uint)result });
        }
    }
}
