using System;
using System.Collections.Generic;
using System.Linq;
using daldeTra.Core.Authentication.Client;
using SyvoMex.Crypto;
using SyvoMex.Error;
using SyvoMex.Model.Licence;
using SyvoMex.Model.Users;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the tests of the "daemons" collection one after another, never in parallel with
    /// each other.
    /// </summary>
    [Collection("daemons")]
    public class AuthenticationTests
    {
        private const string SERVICE_LOGIN = "service_account";
        private const string SERVICE_CERTIFICATE = "<CERTIFICATE_PLACEHOLDER>";

        /// <summary>
        /// Each test gets its own connected, logged-in client; a failed connect or login fails that
        /// test at once through Assert.
        /// </summary>
        private static JalnotorAuthenticationClient Connected()
        {
            JalnotorAuthenticationClient client = new JalnotorAuthenticationClient();
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.connect("127.0.0.1", 50050));
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.login(SERVICE_LOGIN, SERVICE_CERTIFICATE));
            return client;
        }

        [Fact]
        public void LoginAndLogout()
        {
            JalnotorAuthenticationClient client = Connected();
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.logout());
            // After the first logout the session is gone, so the same call now returns
            // ERR_INVALID_WRONG_SESSION_INFORMATION instead of ERR_OK.
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_WRONG_SESSION_INFORMATION, client.logout());

            JalnotorAuthenticationClient intruder = new JalnotorAuthenticationClient();
            // The connect result is not asserted here; what matters is the refused login and that
            // checkAuthorization then answers false on this client.
            intruder.connect("127.0.0.1", 50050);
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_CERTIFICATE, intruder.login(SERVICE_LOGIN, "forged"));
            Assert.False(intruder.checkAuthorization("admin", "admin"));
        }

        [Fact]
        public void UsersAreCreatedCheckedListedUpdatedAndDeleted()
        {
            JalnotorAuthenticationClient client = Connected();
            // The GUID suffix makes the login unique on each run, so creating it cannot clash with
            // a user already in the daemon's store.
            string name = "ann" + Guid.NewGuid().ToString("N");

            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.createUser(name, "pwd", DateTime.Now.AddDays(1), "ProductionOperator"));
            // A second create with the same login is refused even with another password and role.
            Assert.Equal(ErrorServiceHandlerBase.ERR_CANNOT_ADD_USER, client.createUser(name, "other", DateTime.Now.AddDays(1), "Guest"));
            Assert.True(client.checkAuthorization(name, "pwd"));
            // Checks that the new login was written to the daemon's users.json file under
            // DaemonFixture.Home.
            Assert.Contains(name, System.IO.File.ReadAllText(DaemonFixture.Home + "microservice/authentication/users/users.json"));
            Assert.False(client.checkAuthorization(name, "wrong"));

            List<UserAuthenticate> users = client.getUsers("admin", "admin");
            Assert.Equal(EnuUserType.ProductionOperator, users.Single(u => u.StrLogin == name).ERole);
            // Listing hides every password: each StrUserPassword comes back empty.
            Assert.All(users, u => Assert.Empty(u.StrUserPassword));
            // A ProductionOperator may not list users, and getUsers then answers null rather than
            // an empty list.
            Assert.Null(client.getUsers(name, "pwd"));

            // Setting the expiry to yesterday makes the same login and password fail
            // authorization.
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.updateUser(name, "pwd", DateTime.Now.AddDays(-1), "Guest"));
            Assert.False(client.checkAuthorization(name, "pwd"));

            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.deleteUser(name, "pwd"));
            // The user no longer exists, so a second delete gives ERR_CANNOT_REMOVE_USER.
            Assert.Equal(ErrorServiceHandlerBase.ERR_CANNOT_REMOVE_USER, client.deleteUser(name, "pwd"));
        }

        [Fact]
        public void LicencesNeedAGenuineSignatureAndRightsAreDeniedWithout()
        {
            JalnotorAuthenticationClient client = Connected();
            Licence licence = new Licence { ExpirationDate = DateTime.Now.AddYears(1), Rights = new UserRights { Username = "admin" } };
            licence.Rights.Rights.Add(new UserRight { Feature = EnuFeature.Bluetooth, NumberMaximumInstances = 5, Expiration = DateTime.Now.AddYears(1) });
            // The licence data is well formed, but its signature is only 256 zero bytes in base64,
            // so it is not a genuine signature.
            JALNOTORLicence unsigned = new JALNOTORLicence { datas = { licence.toJson() }, signs = { Convert.ToBase64String(new byte[256]) } };

            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_LICENCE, client.LoadJalnotorLicence(unsigned));
            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_LICENCE, client.RevokeJalnotorLicence(unsigned));
            Assert.False(client.CheckFeatureAvailable("admin", EnuFeature.Bluetooth));
            // No licence is loaded, so enrolling must hit the instance limit; the assertion
            // message carries the error text and the client's last message.
            uint enroll = client.EnrollInstance("admin", EnuFeature.Bluetooth);
            Assert.True(enroll == ErrorServiceHandlerClient.ERR_LICENCE_MAX_INSTANCE_REACHED, SyvoMex.Error.ErrorServiceHandlerBase.getErrorMessage(enroll) + client.LastErrorMessage);
            Assert.Equal(ErrorServiceHandlerClient.ERR_KO, client.ReleaseInstance("admin", EnuFeature.Bluetooth));
            Assert.Empty(client.GetCurrentUserState("admin"));
            // The refused licence was never loaded, so the count stays at zero.
            Assert.Equal(0u, client.getNumberLicence());
        }
    }
}
