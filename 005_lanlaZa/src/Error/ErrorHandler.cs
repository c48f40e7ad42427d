/*
 * Checks incoming request objects before they are processed and reports the outcome as a
 * JalnotorError, which carries a numeric code, the matching text from
 * ErrorServiceHandlerBase.getErrorMessage, any exception text, and the client and request ids when
 * they could be read. Checks written as else-if chains report the first failing check, while runs
 * of plain if statements let the last failing check win. Several checks first call
 * checkEntryParameters, which reads ids from any of the known request wrapper types, return its
 * result if it is not OK, and only then add their own field checks. HandleException separately
 * logs an exception and maps it to a uint code. The class keeps no fields, so its static methods
 * share no state.
 */
using JalnotorAuthentication;
using ElbeTec;
using ElbeTecOtap;
using JalnotorCommon;
using SyvoMex.Error;
using Ertls;
using System;

namespace lanlaZa.Error
{
	/// <summary>
	/// Handle error message
	/// </summary>
	public class ErrorHandler
	{
		/// <summary>
		/// Handle the exception
		/// </summary>
		public static uint HandleException(Exception ex)
		{
			// Logging comes before the type test, so every exception is logged, including the ones
			// whose own code is returned.
			SyvoMex.Log.LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem(ex));

			// Only an exact SyvoMexException passes its own code through; a
			// subclass of it fails this exact-type test and is reported as an unhandled exception.
			if (ex.GetType() == typeof(SyvoMexException))
			{
				return (ex as SyvoMexException).ErrorCode;
			}
			else
			{
				// The fallback code comes from ErrorServiceHandlerClient, while every other method
				// here takes its codes from ErrorServiceHandlerBase.
				return ErrorServiceHandlerClient.ERR_UNHANDLED_EXCEPTION;
			}
		}

		/// <summary>
		/// Try to test if the object is valid
		/// </summary>
		public static JalnotorCommon.JalnotorError checkEntryParameters(Object o)
		{
			// retCode starts as OK, and the common-field check near the end runs only while it is
			// still OK, so an earlier specific error is never replaced by
			// ERR_INVALID_REQUEST_OBJECT.
			uint retCode = ErrorServiceHandlerBase.ERR_OK;
			string lastExceptionMessage = string.Empty;
			string clientId = string.Empty;
			string requestId = string.Empty;

			try
			{
				// A null object ends with ERR_INVALID_OBJECT and empty ids, because the
				// common-field check is skipped once retCode is not OK.
				if (null == o)
				{
					retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
				}
				else
				{
					// An Exception passed in as the object is reported as ERR_UNHANDLED_EXCEPTION
					// with its message kept, and unless it also matches a request type below, the
					// ids stay empty.
					if (o is Exception)
					{
						retCode = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
						lastExceptionMessage = (o as Exception).Message;
					}

					// The type tests are separate ifs rather than else-if, so an object matching
					// several types runs through each matching block; a later block can overwrite
					// the ids, but no block resets an error code back to OK.
					if (o is JalnotorCommon.JalnotorInputBaseRequest)
					{
						clientId = (o as JalnotorCommon.JalnotorInputBaseRequest).ClientId;
						requestId = (o as JalnotorCommon.JalnotorInputBaseRequest).RequestId;
					}

					if (o is JalnotorAuthentication.JalnotorAuthenticationRequest)
					{
						// Wrapper types keep their ids in an inner Request; when that is null the
						// ids stay empty and the specific code ERR_INVALID_REQUEST_OBJECT is set.
						if (null != (o as JalnotorAuthentication.JalnotorAuthenticationRequest).Request)
						{
							clientId = (o as JalnotorAuthentication.JalnotorAuthenticationRequest).Request.ClientId;
							requestId = (o as JalnotorAuthentication.JalnotorAuthenticationRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is ElbeTec.ElbeTecConnectRequest)
					{
						if (null != (o as ElbeTec.ElbeTecConnectRequest).Request)
						{
							clientId = (o as ElbeTec.ElbeTecConnectRequest).Request.ClientId;
							requestId = (o as ElbeTec.ElbeTecConnectRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is JalnotorCommon.JalnotorManageMicroserviceRequest)
					{
						if (null != (o as JalnotorCommon.JalnotorManageMicroserviceRequest).Request)
						{
							clientId = (o as JalnotorCommon.JalnotorManageMicroserviceRequest).Request.ClientId;
							requestId = (o as JalnotorCommon.JalnotorManageMicroserviceRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is ElbeTec.ElbeTecMasterScanRequest)
					{
						// The && short-circuits, so ScanRequest.Request is read only when
						// ScanRequest exists; either being null gives ERR_INVALID_REQUEST_OBJECT.
						if ((null != (o as ElbeTec.ElbeTecMasterScanRequest).ScanRequest) &&
							(null != (o as ElbeTec.ElbeTecMasterScanRequest).ScanRequest.Request))
						{
							clientId = (o as ElbeTec.ElbeTecMasterScanRequest).ScanRequest.Request.ClientId;
							requestId = (o as ElbeTec.ElbeTecMasterScanRequest).ScanRequest.Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is JalnotorCommon.JalnotorLogRequest)
					{
						if (null != (o as JalnotorCommon.JalnotorLogRequest).Request)
						{
							clientId = (o as JalnotorCommon.JalnotorLogRequest).Request.ClientId;
							requestId = (o as JalnotorCommon.JalnotorLogRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is JalnotorCommon.JalnotorUserInformationsRequest)
					{
						if (null != (o as JalnotorCommon.JalnotorUserInformationsRequest).Request)
						{
							clientId = (o as JalnotorCommon.JalnotorUserInformationsRequest).Request.ClientId;
							requestId = (o as JalnotorCommon.JalnotorUserInformationsRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is JalnotorAuthentication.JalnotorManagerUserRequest)
					{
						if (null != (o as JalnotorAuthentication.JalnotorManagerUserRequest).Request)
						{
							clientId = (o as JalnotorAuthentication.JalnotorManagerUserRequest).Request.ClientId;
							requestId = (o as JalnotorAuthentication.JalnotorManagerUserRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is Ertls.ErtlsRequest)
					{
						if (null != (o as Ertls.ErtlsRequest).Request)
						{
							clientId = (o as Ertls.ErtlsRequest).Request.ClientId;
							requestId = (o as Ertls.ErtlsRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is ElbeTec.ElbeTecScanningRequest)
					{
						if (null != (o as ElbeTec.ElbeTecScanningRequest).Request)
						{
							clientId = (o as ElbeTec.ElbeTecScanningRequest).Request.ClientId;
							requestId = (o as ElbeTec.ElbeTecScanningRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}


					if (o is JalnotorAuthentication.JalnotorLicenceRequest)
					{
						if (null != (o as JalnotorAuthentication.JalnotorLicenceRequest).Request)
						{
							clientId = (o as JalnotorAuthentication.JalnotorLicenceRequest).Request.ClientId;
							requestId = (o as JalnotorAuthentication.JalnotorLicenceRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is JalnotorAuthentication.JalnotorUserRightsRequest)
					{
						if (null != (o as JalnotorAuthentication.JalnotorUserRightsRequest).Request)
						{
							clientId = (o as JalnotorAuthentication.JalnotorUserRightsRequest).Request.ClientId;
							requestId = (o as JalnotorAuthentication.JalnotorUserRightsRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}

					if (o is JalnotorCommon.JalnotorConfigurationRequest)
					{
						if (null != (o as JalnotorCommon.JalnotorConfigurationRequest).Request)
						{
							clientId = (o as JalnotorCommon.JalnotorConfigurationRequest).Request.ClientId;
							requestId = (o as JalnotorCommon.JalnotorConfigurationRequest).Request.RequestId;
						}
						else
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
						}
					}
				}

				/* check common fields */
				if (ErrorServiceHandlerBase.ERR_OK == retCode && (string.IsNullOrEmpty(clientId) || string.IsNullOrEmpty(requestId)))
				{
					retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
				}

				// The ids are returned even on failure, so callers can still tag the error with
				// whatever ids were found.
				return new JalnotorCommon.JalnotorError()
				{
					Error = retCode,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(retCode),
					LastExceptionMessage = lastExceptionMessage,
					ClientId = clientId,
					RequestId = requestId
				};
			}
			catch (Exception exc)
			{
				// Any exception thrown by the checks above is reported as ERR_UNHANDLED_EXCEPTION,
				// and ids already read are dropped.
				return new JalnotorCommon.JalnotorError()
				{
					Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION),
					LastExceptionMessage = exc.Message,
					ClientId = string.Empty,
					RequestId = string.Empty
				};
			}
		}

		/// <summary>
		/// Check the authentication request
		/// </summary>
		public static JalnotorCommon.JalnotorError checkAuthenticationRequest(JalnotorAuthentication.JalnotorAuthenticationRequest authRequest)
		{
			try
			{
				uint retCode = ErrorServiceHandlerBase.ERR_OK;
				string strErr = string.Empty;
				string clientId = string.Empty;
				string requestId = string.Empty;

				/* check entry parameters */
				if (null == authRequest)
				{
					retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
				}
				else
				{

					/* check login and password ( certificate ) */
					if (string.IsNullOrEmpty(authRequest.Login))
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_LOGIN;
					}
					else if (string.IsNullOrEmpty(authRequest.Certificate))
					{
						// An empty Certificate is reported as ERR_INVALID_PASSWORD here, while
						// matchLoginRequest reports the same case as ERR_INVALID_CERTIFICATE.
						retCode = ErrorServiceHandlerBase.ERR_INVALID_PASSWORD;
					}
					else if (null == authRequest.Request)
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_CLIENT_REQUEST;
					}
					else if (string.IsNullOrEmpty(authRequest.Request.ClientId))
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_CLIENT_ID;
					}
					else if (null != authRequest.Request)
					{
						/* We can have some null values below, but it doesnt matter yet. We cannot return client ID and request ID */
						clientId = authRequest.Request.ClientId;
						// ClientId has already been stored, so a missing RequestId returns
						// ERR_INVALID_REQUEST_ID together with the client id.
						if (string.IsNullOrEmpty(authRequest.Request.RequestId))
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_ID;
						}
						else
						{
							requestId = authRequest.Request.RequestId;
						}
					}
				}

				// strErr is never assigned inside the try, so LastExceptionMessage is empty on
				// every non-exception path.
				return new JalnotorCommon.JalnotorError()
				{
					Error = retCode,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(retCode),
					LastExceptionMessage = strErr,
					ClientId = clientId,
					RequestId = requestId
				};
			}
			catch (Exception exc)
			{
				return new JalnotorCommon.JalnotorError()
				{
					Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION),
					LastExceptionMessage = exc.Message,
					ClientId = string.Empty,
					RequestId = string.Empty
				};
			}
		}

		/// <summary>
		/// Try to match the login request
		/// </summary>
		public static JalnotorCommon.JalnotorError matchLoginRequest(JalnotorAuthentication.JalnotorAuthenticationRequest request)
		{
			uint res = ErrorServiceHandlerBase.ERR_OK;
			string err = string.Empty;

			try
			{
				// These three tests are separate ifs, so the last failing one wins: an empty Login
				// together with a null Request gives ERR_INVALID_CLIENT_REQUEST.
				if (string.IsNullOrEmpty(request.Login))
				{
					res = ErrorServiceHandlerBase.ERR_INVALID_LOGIN;
				}

				if (string.IsNullOrEmpty(request.Certificate))
				{
					res = ErrorServiceHandlerBase.ERR_INVALID_CERTIFICATE;
				}

				if (null == request.Request)
				{
					res = ErrorServiceHandlerBase.ERR_INVALID_CLIENT_REQUEST;
				}
			}
			catch (Exception exc)
			{
				// A null request throws when request.Login is read, and that case lands here with
				// the exception text kept.
				res = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
				err = exc.Message;
			}

			// The result is built outside the try and uses null-conditional access, so a null
			// request or a null Request still yields empty ids instead of a second exception.
			return new JalnotorCommon.JalnotorError()
			{
				Error = res,
				LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(res),
				LastExceptionMessage = err,
				ClientId = request?.Request?.ClientId ?? string.Empty,
				RequestId = request?.Request?.RequestId ?? string.Empty
			};
		}

		/// <summary>
		/// Check the ms management request
		/// </summary>
		public static JalnotorCommon.JalnotorError checkMsManagementRequest(JalnotorCommon.JalnotorManageMicroserviceRequest msRequest)
		{
			try
			{
				// checkEntryParameters handles a null request, a null inner Request and missing
				// ids; the microservice fields are checked only after it returns OK.
				JalnotorCommon.JalnotorError jalnotorError = checkEntryParameters(msRequest);
				if (ErrorServiceHandlerBase.ERR_OK != jalnotorError.Error)
					return jalnotorError;

				/* check ms parameters */
				if (null == msRequest.MicroserviceInfos.Hostname)
				{
					jalnotorError.Error = ErrorServiceHandlerBase.ERR_MS_MANAGEMENT_INVALID_HOST;
				}
				else if (0 == msRequest.MicroserviceInfos.Port)
				{
					jalnotorError.Error = ErrorServiceHandlerBase.ERR_MS_MANAGEMENT_INVALID_PORT;
				}

				// The entry check already filled LastErrorMessage for OK, so the message is
				// recomputed only when one of the codes above replaced it.
				if (ErrorServiceHandlerBase.ERR_OK != jalnotorError.Error)
				{
					jalnotorError.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(jalnotorError.Error);
				}

				return jalnotorError;
			}
			catch (Exception exc)
			{
				// Reached when reading a field above throws, for example when MicroserviceInfos is
				// null; the ids found by the entry check are not carried over.
				return new JalnotorCommon.JalnotorError()
				{
					Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION),
					LastExceptionMessage = exc.Message,
					ClientId = string.Empty,
					RequestId = string.Empty
				};
			}
		}

		/// <summary>
		/// Check bluetooth scan request
		/// </summary>
		public static JalnotorCommon.JalnotorError checkBluetoothScanRequest(ElbeTec.ElbeTecScanningRequest scanRequest)
		{
			try
			{
				uint retCode = ErrorServiceHandlerBase.ERR_OK;
				string strErr = string.Empty;
				string clientId = string.Empty;
				string requestId = string.Empty;

				/* check entry parameters */
				if (null == scanRequest)
				{
					retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
				}
				else
				{

					/* check filters a */
					if (null == scanRequest.Filter)
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
					}

					// The chain checks Request, SessionId, ClientId and then RequestId, stopping
					// at the first one that fails.
					if (null == scanRequest.Request)
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
					}
					else if (string.IsNullOrEmpty(scanRequest.Request.SessionId))
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID;
					}
					else if (string.IsNullOrEmpty(scanRequest.Request.ClientId))
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_CLIENT_ID;
					}
					else if (null != scanRequest.Request)
					{
						/* We can have some null values below, but it doesnt matter yet. We cannot return client ID and request ID */
						clientId = scanRequest.Request.ClientId;
						if (string.IsNullOrEmpty(scanRequest.Request.RequestId))
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_ID;
						}
						else
						{
							requestId = scanRequest.Request.RequestId;
						}
					}
				}

				// Example: a null Filter and an empty SessionId give ERR_INVALID_SESSION_ID with
				// empty ids, because the chain overwrote the Filter code before any id was stored.
				return new JalnotorCommon.JalnotorError()
				{
					Error = retCode,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(retCode),
					LastExceptionMessage = strErr,
					ClientId = clientId,
					RequestId = requestId
				};
			}
			catch (Exception exc)
			{
				return new JalnotorCommon.JalnotorError()
				{
					Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION),
					LastExceptionMessage = exc.Message,
					ClientId = string.Empty,
					RequestId = string.Empty
				};
			}
		}

		/// <summary>
		/// Check bleutooth connect request
		/// </summary>
		public static JalnotorCommon.JalnotorError checkBluetoothConnectRequest(ElbeTec.ElbeTecConnectRequest connectRequest, JalnotorCommon.JalnotorError error)
		{
			uint retCode = ErrorServiceHandlerBase.ERR_OK;
			string strErr = string.Empty;
			string clientId = string.Empty;
			string requestId = string.Empty;

			// A non-null prior error seeds the result. If the request passes every check below,
			// its code and ids are returned unchanged, and its LastErrorMessage becomes this
			// result's LastExceptionMessage.
			if (null != error)
			{
				retCode = error.Error;
				strErr = error.LastErrorMessage;
				clientId = error.ClientId;
				requestId = error.RequestId;
			}

			// Any failing check here replaces the seeded code. The checks run in the order
			// request, Request, MAC address, command, SessionId, ClientId, and the first failure
			// wins.
			if (null == connectRequest)
			{
				retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
			}
			else if (null == connectRequest.Request)
			{
				retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
			}
			else if (string.IsNullOrEmpty(connectRequest.TargetMacAddress))
			{
				retCode = ErrorServiceHandlerBase.ERR_BLUETOOTH_EMPTY_MAC_ADDRESS;
			}
			else if (string.IsNullOrEmpty(connectRequest.JalnotorCommand))
			{
				retCode = ErrorServiceHandlerBase.ERR_BLUETOOTH_EMPTY_COMMAND;
			}
			else if ((string.IsNullOrEmpty(connectRequest.Request?.SessionId)))
			{
				retCode = ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID;
			}
			else if ((string.IsNullOrEmpty(connectRequest.Request?.ClientId)))
			{
				retCode = ErrorServiceHandlerBase.ERR_INVALID_CLIENT_ID;
			}
			else if (null != connectRequest.Request)
			{
				/* We can have some null values below, but it doesnt matter yet. We cannot return client ID and request ID */
				clientId = connectRequest.Request.ClientId;
				// On a missing RequestId the seeded request id from the prior error is kept,
				// because requestId is assigned only in the else branch.
				if (string.IsNullOrEmpty(connectRequest.Request?.RequestId))
				{
					retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_ID;
				}
				else
				{
					requestId = connectRequest.Request.RequestId;
				}
			}

			// There is no try here, so an exception from a property getter reaches the caller.
			return new JalnotorCommon.JalnotorError()
			{
				Error = retCode,
				LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(retCode),
				LastExceptionMessage = strErr,
				ClientId = clientId,
				RequestId = requestId
			};
		}

        /// <summary>
        /// Checks an OTAP tag configuration request with separate ifs, so the last failing field
        /// decides the code. The ids are never filled and are always returned empty.
        /// </summary>
        public static JalnotorCommon.JalnotorError checkBluetoothOtapConfigureTagRequest(JalnotorConfigurationTagRequest request)
        {
			uint retCode = ErrorServiceHandlerBase.ERR_OK;
			string strErr = string.Empty;
			string clientId = string.Empty;
			string requestId = string.Empty;

			if (null == request)
			{
				retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
			}
			else
			{
				// Example: an empty configuration buffer together with an empty MAC address gives
				// ERR_BLUEOTAP_WRONG_MAC_ADDRESS, because that test runs later.
				if (string.IsNullOrEmpty(request.TagConfigurationBuffer))
				{
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_WRONG_CONFIG_BUFFER;
				}

                if (string.IsNullOrEmpty(request.TagPassword))
                {
					retCode = ErrorServiceHandlerBase.ERR_INVALID_PASSWORD;
                }

                if (string.IsNullOrEmpty(request.TargetMacAddress))
                {
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_WRONG_MAC_ADDRESS;
                }

                // A null Request is tested last, so it overrides every field error above it.
                if (null == request.Request)
                {
					retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
				}
			}

			return new JalnotorCommon.JalnotorError()
			{
				Error = retCode,
				LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(retCode),
				LastExceptionMessage = strErr,
				ClientId = clientId,
				RequestId = requestId
			};
		}

        /// <summary>
        /// Checks an OTAP service configuration request with separate ifs, where the last failing
        /// field decides the code and the ids stay empty.
        /// </summary>
        public static JalnotorCommon.JalnotorError checkBluetoothOtapConfigureServiceRequest(JalnotorConfigurationServiceRequest request)
        {
			uint retCode = ErrorServiceHandlerBase.ERR_OK;
			string strErr = string.Empty;
			string clientId = string.Empty;
			string requestId = string.Empty;

			if (null == request)
			{
				retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
			}
			else
			{
				if (string.IsNullOrEmpty(request.BleBaseMicroserviceHostname))
				{
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_CONFIG_INVALID_BLUE_HOSTNAME;
				}

                if (string.IsNullOrEmpty(request.AuthenticationMicroserviceHostname))
                {
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_CONFIG_INVALID_AUTH_HOSTNAME;
                }

                if (string.IsNullOrEmpty(request.NordicDevicePortCom))
                {
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_CONFIG_INVALID_COM_PORT;
                }

                // Only negative ports are rejected here, so 0 passes. checkMsManagementRequest
                // treats a port of 0 as invalid.
                if (0 > request.BleBaseMicroservicePort)
                {
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_CONFIG_INVALID_BLUE_PORT;
                }

                if (0 > request.AuthenticationMicroservicePort)
                {
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_CONFIG_INVALID_AUTH_PORT;
                }

                if (null == request.Request)
                {
					retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
				}
			}

			return new JalnotorCommon.JalnotorError()
			{
				Error = retCode,
				LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(retCode),
				LastExceptionMessage = strErr,
				ClientId = clientId,
				RequestId = requestId
			};
		}

        /// <summary>
        /// Checks an OTAP firmware request with separate ifs, where the last failure wins. The
        /// order is file path, MAC address, password, then Request.
        /// </summary>
        public static JalnotorCommon.JalnotorError checkBluetoothOtapRequest(JalnotorOtapRequest request)
        {
			uint retCode = ErrorServiceHandlerBase.ERR_OK;
			string strErr = string.Empty;
			string clientId = string.Empty;
			string requestId = string.Empty;

			if (null == request)
			{
				retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
			}
			else
			{
				if (string.IsNullOrEmpty(request.OtapFilePath))
				{
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_WRONG_OTAP_FILE;
				}

                if (string.IsNullOrEmpty(request.TagMacAddress))
                {
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_WRONG_MAC_ADDRESS;
                }

                if (string.IsNullOrEmpty(request.TagPassword))
                {
					retCode = ErrorServiceHandlerBase.ERR_BLUEOTAP_TAG_PASSWORD;
                }

                if (null == request.Request)
                {
					retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
				}
			}

			return new JalnotorCommon.JalnotorError()
			{
				Error = retCode,
				LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(retCode),
				LastExceptionMessage = strErr,
				ClientId = clientId,
				RequestId = requestId
			};
		}

		/// <summary>
		/// Check bluetooth master start scan request
		/// </summary>
		public static JalnotorCommon.JalnotorError checkBluetoothMasterScanRequest(ElbeTec.ElbeTecMasterScanRequest masterScanRequest)
		{
			// The entry check covers the wrapper and its nested Request. The scan check then adds
			// the SessionId and Filter tests, and its result replaces the entry result, so the
			// returned ids come from the scan check.
			JalnotorCommon.JalnotorError jalnotorError = checkEntryParameters(masterScanRequest);
			if (ErrorServiceHandlerBase.ERR_OK != jalnotorError.Error)
				return jalnotorError;

			jalnotorError = checkBluetoothScanRequest(masterScanRequest.ScanRequest);
			if (ErrorServiceHandlerBase.ERR_OK != jalnotorError.Error)
				return jalnotorError;

			// The || short-circuits, so Count is not read when the list is null. A null list or an
			// empty list gives the same code.
			if (null == masterScanRequest.TargetServicesId || 0 >= masterScanRequest.TargetServicesId.Count)
			{
				jalnotorError.Error = ErrorServiceHandlerBase.ERR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES;
			}

			if (ErrorServiceHandlerBase.ERR_OK != jalnotorError.Error)
			{
				jalnotorError.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(jalnotorError.Error);
			}

			return jalnotorError;
		}

		/// <summary>
		/// Check bluetooth master received scan result
		/// </summary>
		public static JalnotorCommon.JalnotorError checkBluetoothMasterScanResult(ElbeTec.ElbeTecMasterScanRequest masterScanRequest)
		{
			// The checks and codes are the same as in checkBluetoothMasterScanRequest, so both
			// methods return the same result for the same input.
			JalnotorCommon.JalnotorError jalnotorError = checkEntryParameters(masterScanRequest);
			if (ErrorServiceHandlerBase.ERR_OK != jalnotorError.Error)
				return jalnotorError;

			jalnotorError = checkBluetoothScanRequest(masterScanRequest.ScanRequest);
			if (ErrorServiceHandlerBase.ERR_OK != jalnotorError.Error)
				return jalnotorError;

			// Count is read only when the list is there.
			if (null == masterScanRequest.TargetServicesId)
			{
				jalnotorError.Error = ErrorServiceHandlerBase.ERR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES;
			}
			else if (0 >= masterScanRequest.TargetServicesId.Count)
			{
				jalnotorError.Error = ErrorServiceHandlerBase.ERR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES;
			}

			if (ErrorServiceHandlerBase.ERR_OK != jalnotorError.Error)
			{
				jalnotorError.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(jalnotorError.Error);
			}

			return jalnotorError;
		}

		/// <summary>
		/// Check ERTLS base request
		/// </summary>
		public static JalnotorCommon.JalnotorError checkErtlsBaseRequest(Ertls.ErtlsRequest ertlsRequest)
		{
			try
			{
				uint retCode = ErrorServiceHandlerBase.ERR_OK;
				string strErr = string.Empty;
				string clientId = string.Empty;
				string requestId = string.Empty;

				/* check entry parameters */
				if (null == ertlsRequest)
				{
					retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
				}
				else
				{

					// The chain checks Request, SessionId, ClientId and RequestId, and looks at
					// ClientIpAddress only once both ids have been stored.
					if (null == ertlsRequest.Request)
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_OBJECT;
					}
					else if (string.IsNullOrEmpty(ertlsRequest.Request.SessionId))
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID;
					}
					else if (string.IsNullOrEmpty(ertlsRequest.Request.ClientId))
					{
						retCode = ErrorServiceHandlerBase.ERR_INVALID_CLIENT_ID;
					}
					else if (null != ertlsRequest.Request)
					{
						/* We can have some null values below, but it doesnt matter yet. We cannot return client ID and request ID */
						clientId = ertlsRequest.Request.ClientId;
						if (string.IsNullOrEmpty(ertlsRequest.Request.RequestId))
						{
							retCode = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_ID;
						}
						else
						{
							requestId = ertlsRequest.Request.RequestId;
							// Because both ids are already set, an ERR_INVALID_CLIENT_IP result
							// still carries ClientId and RequestId.
							if (string.IsNullOrEmpty(ertlsRequest.Request.ClientIpAddress))
							{
								retCode = ErrorServiceHandlerBase.ERR_INVALID_CLIENT_IP;
							}
						}
					}
				}

				return new JalnotorCommon.JalnotorError()
				{
					Error = retCode,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(retCode),
					LastExceptionMessage = strErr,
					ClientId = clientId,
					RequestId = requestId
				};
			}
			catch (Exception exc)
			{
				return new JalnotorCommon.JalnotorError()
				{
					Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION),
					LastExceptionMessage = exc.Message,
					ClientId = string.Empty,
					RequestId = string.Empty
				};
			}
		}

		/// <summary>
		/// Check ertls config request
		/// </summary>
		public static JalnotorCommon.JalnotorError checkErtlsConfigRequest(Ertls.ErtlsRequest ertlsRequest)
		{
			try
			{
				uint retCode = ErrorServiceHandlerBase.ERR_OK;
				string strErr = string.Empty;

				/* check entry parameters */
				if (null == ertlsRequest)
				{
					retCode = ErrorServiceHandlerBase.ERR_ERTLS_INVALID_ERTLS_REQUEST;
				}
				else
				{
					// Only the configuration part is checked. The inner Request and the ids are
					// neither checked nor copied into the result.
					if (null == ertlsRequest.ErtlsConfigRequest)
					{
						retCode = ErrorServiceHandlerBase.ERR_ERTLS_INVALID_CONFIG_REQUEST;
					}
					else if (string.IsNullOrEmpty(ertlsRequest.ErtlsConfigRequest.ErtlsProjectJson))
					{
						retCode = ErrorServiceHandlerBase.ERR_ERTLS_INVALID_PROJECT_CONFIGURATION;
						// Only this case copies the message into LastExceptionMessage, so both
						// message fields carry the same text, while other failures leave
						// LastExceptionMessage empty.
						strErr = ErrorServiceHandlerBase.getErrorMessage(retCode);
					}
				}

				return new JalnotorCommon.JalnotorError()
				{
					Error = retCode,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(retCode),
					LastExceptionMessage = strErr
				};
			}
			catch (Exception exc)
			{
				return new JalnotorCommon.JalnotorError()
				{
					Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION,
					LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION),
					LastExceptionMessage = exc.Message
				};
			}
		}
	}
}
