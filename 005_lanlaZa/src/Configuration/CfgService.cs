namespace lanlaZa.Configuration
{
    /// <summary>
    /// Where a microservice is reached and with which account. The KEY_ constants name the ini
    /// section and keys these settings are read from.
    /// </summary>
    public class CfgService
    {
        public static readonly string KEY_SECTION_AUTHENTICATION = "authentication";
        public static readonly string KEY_HOST = "host";
        public static readonly string KEY_PORT = "port";
        public static readonly string KEY_LOGIN = "login";
        public static readonly string KEY_PASSWORD = "password";
        public static readonly string KEY_ENABLE = "enable";

        public string id;
        public string name;
        public string host;
        public int port;
        public bool enable;
        public string login;
        public string password;

        public CfgService()
        {
        }

        public CfgService(CfgService config)
        {
            id = config.id;
            name = config.name;
            host = config.host;
            port = config.port;
            enable = config.enable;
            login = config.login;
            password = config.password;
        }
    }
}
