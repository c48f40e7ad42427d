/*
 * One translation key with its values, one per locale position in LocalizationMap. The copy
 * constructor builds a new values list, so edits to the copy do not reach the source.
 */
using System.Collections.Generic;

namespace SyvoMex.Model.Localization
{
    public class LocalizedItem
    {
        public string key { get; set; }
        public List<string> values { get; set; }

        public LocalizedItem()
        {

        }

        /// <summary>
        /// Starts with an empty values list; the parameterless constructor leaves values null until
        /// the deserializer sets it.
        /// </summary>
        public LocalizedItem(string newkey)
        {
            key = newkey;
            values = new List<string>();
        }

        public LocalizedItem(LocalizedItem li)
        {
            key = li.key;
            // A null source list stays null in the copy.
            if (li.values != null)
            {
                values = new List<string>();

                foreach (string s in li.values)
                {
                    values.Add(s);
                }
            }
        }
    }
}
