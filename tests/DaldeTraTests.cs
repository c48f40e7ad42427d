/*
 * Checks that the authentication and Bluetooth clients reject empty or out-of-range hosts, ports,
 * logins, certificates, features, licence data and MAC addresses, as well as calls made before
 * connecting, each with an ErrorServiceHandlerClient code.
 */
using daldeTra.Core.Authentication.Client;
using daldeTra.Core.Bluetooth.Single.Client;
using ElbeTec;
using SyvoMex.Error;
using SyvoMex.Model.Licence;
using Xunit;

namespace Tests
{
    public class DaldeTraTests
    {
        [Fact]
        public void ClientsRefuseBadAddressesAndCallsBeforeConnect()
        {
            JalnotorAuthenticationClient auth = new JalnotorAuthenticationClient();
            // An empty host and a negative port (-1) both fail, as does port 0 on the Bluetooth
            // client below.
            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS, auth.connect("", 50050));
            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_PORT_VALUE, auth.connect("127.0.0.1", -1));
            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_LOGIN, auth.login("", "cert"));
            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_CERTIFICATE, auth.login("user", ""));
            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_FEATURE, auth.EnrollInstance("user", EnuFeature.None));
            // A licence holding the single data entry "a" is rejected as invalid.
            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_LICENCE, auth.LoadJalnotorLicence(new SyvoMex.Crypto.JALNOTORLicence { datas = { "a" } }));

            ElbeTecClient ble = new ElbeTecClient();
            // A freshly built client has not connected, so scanning is refused with
            // ERR_CLIENT_NOT_CONNECTED.
            Assert.Equal(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED, ble.StartListening(new ElbeTecFilter()));
            Assert.Equal(ErrorServiceHandlerClient.ERR_BLUETOOTH_EMPTY_MAC_ADDRESS, ble.SendCommand("", "cmd").Item1);
            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_PORT_VALUE, ble.connect("127.0.0.1", 0));
        }
    }
}
