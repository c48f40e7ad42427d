/*
 * Extends the inherited client and session ids with a username and password.
 */
namespace lanlaZa.Model.Credentials
{
    public class UserCredentials:ClientCredentials
    {
        public string username { get; set; }
        public string password { get; set; }

    }
}
