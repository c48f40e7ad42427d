/*
 * Unit-tests the lanlaZa request checks and BLE helpers without any daemon. It covers ErrorHandler
 * validation of bare and wrapped requests, the login check, the advertising payload builder, and
 * the path from BluetoothDeviceHandler through its event into BluetoothRingBuffer.
 */
using JalnotorAuthentication;
using JalnotorCommon;
using lanlaZa.Controller.Bluetooth;
using lanlaZa.Error;
using lanlaZa.Model.Bluetooth;
using SyvoMex.Error;
using Xunit;

namespace Tests
{
    public class LanlaZaTests
    {
        /// <summary>
        /// Builds a base request with client "c1", request "r1" and session "s1"; either id can be
        /// overridden to test empty values.
        /// </summary>
        private static JalnotorInputBaseRequest Base(string client = "c1", string request = "r1")
        {
            return new JalnotorInputBaseRequest { ClientId = client, RequestId = request, SessionId = "s1" };
        }

        [Fact]
        public void CheckEntryParametersAcceptsEveryRequestKind()
        {
            // A bare base request and four request types that wrap one; for each, the returned
            // error echoes the ClientId and RequestId of the nested request.
            object[] valid =
            {
                Base(),
                new JalnotorAuthenticationRequest { Request = Base(), Login = "l", Certificate = "c" },
                new JalnotorLicenceRequest { Request = Base() },
                new JalnotorUserRightsRequest { Request = Base() },
                new JalnotorConfigurationRequest { Request = Base() },
            };
            foreach (object o in valid)
            {
                JalnotorError error = ErrorHandler.checkEntryParameters(o);
                Assert.Equal(ErrorServiceHandlerBase.ERR_OK, error.Error);
                Assert.Equal("c1", error.ClientId);
                Assert.Equal("r1", error.RequestId);
            }
        }

        [Fact]
        public void CheckEntryParametersRefusesMissingFields()
        {
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_OBJECT, ErrorHandler.checkEntryParameters(null).Error);
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT, ErrorHandler.checkEntryParameters(Base(client: "")).Error);
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT, ErrorHandler.checkEntryParameters(Base(request: "")).Error);
            // A wrapper whose Request field is unset is refused in the same way as an empty id.
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT, ErrorHandler.checkEntryParameters(new JalnotorLicenceRequest()).Error);
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT, ErrorHandler.checkEntryParameters(new JalnotorUserRightsRequest()).Error);
            // Passing an exception object yields ERR_UNHANDLED_EXCEPTION, with the exception's
            // message copied into LastExceptionMessage.
            JalnotorError exception = ErrorHandler.checkEntryParameters(new System.InvalidOperationException("boom"));
            Assert.Equal(ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION, exception.Error);
            Assert.Equal("boom", exception.LastExceptionMessage);
        }

        [Fact]
        public void LoginRequestErrorCarriesTheRequestId()
        {
            // A login request with no certificate is refused, and the error still carries the
            // request id "r1".
            JalnotorError error = ErrorHandler.matchLoginRequest(new JalnotorAuthenticationRequest { Request = Base(), Login = "l" });
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_CERTIFICATE, error.Error);
            Assert.Equal("r1", error.RequestId);
        }

        [Fact]
        public void PayloadLengthsCountTheBytesThatFollow()
        {
            string alert = BlePayloadFormatter.formatBluezDataPair(BlePayloadFormatter.UUID_ALERT_LEVEL, new byte[] { 0x01 });
            // Each length byte counts the bytes after it: 04 precedes the four bytes 16 06 2a 01,
            // and 06 precedes the type byte 09 plus the five bytes of "tag-1".
            Assert.Equal("020106" + "0416062a01" + "06097461672D31", BlePayloadFormatter.getPayloadFromServiceId(new System.Collections.Generic.List<string> { alert }, "tag-1"));
            // For the 20-character name, the length 0x10 = 16 covers the type byte plus 15 name
            // bytes, so the whole string is 6 + 2 + 2 + 30 = 40 hex characters.
            Assert.StartsWith("020106" + "10" + "09", BlePayloadFormatter.getPayloadFromServiceId(new System.Collections.Generic.List<string>(), "a-very-long-tag-name"));
            Assert.Equal(6 + 2 + 2 + 30, BlePayloadFormatter.getPayloadFromServiceId(new System.Collections.Generic.List<string>(), "a-very-long-tag-name").Length);
        }

        [Fact]
        public void DeviceHandlerAndRingBufferHandEachDeviceOnce()
        {
            BluetoothRingBuffer buffer = new BluetoothRingBuffer();
            BluetoothDeviceHandler handler = new BluetoothDeviceHandler();
            // Every device the handler passes on reaches the ring buffer through this event.
            handler.evNewValueAvailable += (s, d) => buffer.add(d);

            // push rejects an RSSI of 0.
            Assert.False(handler.push(new BleScannedDevice { macaddress = "AA", rssi = 0 }));
            BleScannedDevice device = new BleScannedDevice { macaddress = "AA", rssi = -40, localname = "tag" };
            Assert.True(handler.push(device));
            // This copy shares MAC, RSSI, name and timestamp with the first device; push accepts
            // it, yet the buffer below holds AA only once.
            Assert.True(handler.push(new BleScannedDevice { macaddress = "AA", rssi = -40, localname = "tag", timestamp = device.timestamp }));
            Assert.True(handler.push(new BleScannedDevice { macaddress = "BB", rssi = -70 }));

            Assert.Equal(new[] { "AA", "BB" }, buffer.getLastValues().ConvertAll(d => d.macaddress));
            // Reading the buffer empties it, while Ui64AbsoluteCounter keeps the total of 2 added
            // devices.
            Assert.Empty(buffer.getLastValues());
            Assert.Equal(2ul, buffer.Ui64AbsoluteCounter);
        }
    }
}
