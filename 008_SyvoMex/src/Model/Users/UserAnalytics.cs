/*
 * Counts named events in an in-memory dictionary. Callers build the keys; static prefixes are
 * provided for menu, button and wizard events. incrementKey starts a new key at 1 and adds one on
 * each later call.
 */
using System.Collections.Generic;

namespace SyvoMex.Model.Users
{
    public class UserAnalytics
    {
        private string m_strUserCurrentLoggin;
        public string StrUserCurrentLoggin { get => m_strUserCurrentLoggin; set => m_strUserCurrentLoggin = value; }

        Dictionary<string, long> m_MapsAnalyticsCounter = new Dictionary<string, long>();

        public static readonly string STR_KEY_MENU = "MenuItemClick_";
        public static readonly string STR_KEY_BUTTON = "RoundButtonClick_";
        public static readonly string STR_KEY_WIZARD = "WizardFinished_";

        public UserAnalytics()
        {

        }

        public void incrementKey(string _strKey)
        {
            // Check if exists
            if (m_MapsAnalyticsCounter.ContainsKey(_strKey))
            {
                // Example: the first call with "MenuItemClick_Save" stores 1 and the second makes
                // it 2. A null key throws from the dictionary.
                m_MapsAnalyticsCounter[_strKey]++;
            }
            else
            {
                m_MapsAnalyticsCounter.Add(_strKey, 1);
            }
        }
    }
}
