
/*
 * Logging settings: the static keys name the "log" section and its entries, the default
 * constructor leaves enable false and level 0, and the copy constructor copies both.
 */
namespace lanlaZa.Configuration
{
    public class CfgLog
    {
        public static readonly string KEY_SECTION_LOG = "log";
        public static readonly string KEY_LOG_ENABLE = "enable";
        public static readonly string KEY_LOG_LEVEL = "level";

        public bool enable;
        public int level;

        public CfgLog()
        {
        }

        public CfgLog(CfgLog log)
        {
            enable = log.enable;
            level = log.level;
        }
    }
}
