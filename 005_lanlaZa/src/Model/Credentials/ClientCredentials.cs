namespace lanlaZa.Model.Credentials
{
    /// <summary>
    /// A client and the session it was given.
    /// </summary>
    public class ClientCredentials
    {
        public string clientId { get; set; }
        public string sessionId { get; set; }
    }
}
