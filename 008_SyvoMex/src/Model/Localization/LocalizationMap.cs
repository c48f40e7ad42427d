using SyvoMex.Interfaces;
using SyvoMex.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SyvoMex.Model.Localization
{
    /// <summary>
    /// Holds a list of locale names, an initial locale and translation entries, each carrying one
    /// value per locale in the same order as that list. get finds the current locale's position in
    /// the list and takes the value at that position, falling back to the key itself. The current
    /// locale is taken from init on first read, and setCurrentLocale accepts only names in the
    /// list. fromJson deserializes into a temporary map and deep-copies it in. currentLocale is a
    /// private field, so it is not serialized and fromJson does not reset it.
    /// </summary>
    public class LocalizationMap : IJson
    {
        /// <summary>
        /// Nested so the JSON reads {"langages":{"items":[...],"init":...},"translations":[...]};
        /// the lower-case property names match those JSON members.
        /// </summary>
        public class Langages
        {
            public List<string> items { get; set; }
            public string init { get; set; }

        }

        public Langages langages { get; set; }
        public List<LocalizedItem> translations { get; set; }

        private string currentLocale = string.Empty;

        public void copy(LocalizationMap l)
        {
            // A null section in the source leaves this instance's field unchanged instead of
            // clearing it. Example: JSON without translations keeps the previous translations.
            if (l.langages != null)
            {
                langages = new LocalizationMap.Langages();

                langages.init = l.langages.init;
                if (l.langages.items != null)
                {
                    langages.items = new List<string>();
                    foreach (string s in l.langages.items)
                    {
                        langages.items.Add(s);
                    }
                }
            }

            if (l.translations != null)
            {
                translations = new List<LocalizedItem>();
                foreach (LocalizedItem item in l.translations)
                {
                    translations.Add(new LocalizedItem(item));
                }
            }
        }


        public List<string> getAvailableLocale()
        {
            if (langages != null && langages.items != null)
            {
                return langages.items;
            }

            return new List<string>();
        }

        /// <summary>
        /// A null or empty cached value falls back to init and caches it. If init is empty, the
        /// result stays empty and later calls check init again.
        /// </summary>
        public string getCurrentLocale()
        {

            if (currentLocale != null && !currentLocale.Equals(string.Empty))
            {
                return currentLocale;
            }
            else
            {
                if (langages != null && langages.init != null)
                {
                    currentLocale = langages.init;
                    return currentLocale;
                }

            }

            return string.Empty;
        }

        public void setCurrentLocale(string locale)
        {
            if (langages != null)
            {
                // langages.items must be set whenever langages is. A locale not in the list leaves
                // the current locale unchanged.
                foreach (string s in langages.items)
                {
                    if (s.Equals(locale))
                    {
                        currentLocale = locale;
                    }
                }
            }
            else
            {
                // Without langages, getCurrentLocale returns the cached value or empty, so the
                // value stays as it was.
                currentLocale = getCurrentLocale();
            }
        }

        /// <summary>
        /// Returns the zero-based position of the locale in items, or -1 when it is absent or there
        /// is no list. Example: items ["en","fr"] with "fr" gives 1.
        /// </summary>
        public int getCurrentLocale(string locale)
        {
            if (langages != null && langages.items != null)
            {
                int i = 0;

                foreach (string s in langages.items)
                {
                    if (s.Equals(locale))
                    {
                        return i;
                    }
                    i++;
                }

                return -1;
            }

            return -1;
        }

        public string get(string key)
        {
            // Get the translation for the current locale

            string strLocale = getCurrentLocale();
            // Example: current locale "fr" gives index 1; an entry with values ["Hello","Bonjour"]
            // yields "Bonjour", and one with only ["Hello"] yields an empty string.
            int index = getCurrentLocale(strLocale);

            if (translations != null && -1 != index)
            {
                foreach (LocalizedItem item in translations)
                {
                    // The first entry with a matching key decides the result. A key that no entry
                    // has falls through and is returned unchanged.
                    if (item.key.Equals(key))
                    {
                        if (index < item.values.Count)
                        {
                            return item.values[index];
                        }
                        else
                            return string.Empty;
                    }
                }
            }

            return key;
        }

        /// <summary>
        /// Returns the first entry with the key, or null; translations must be non-null here.
        /// </summary>
        public LocalizedItem getLocalizedItem(string key)
        {
            foreach (LocalizedItem item in translations)
            {
                if (item.key.Equals(key))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Resets the map to empty lists, an empty init and no current locale; the return value is
        /// false in every case.
        /// </summary>
        public bool initializeDefaultRepository()
        {
            currentLocale = string.Empty;
            langages = new Langages();
            langages.init = string.Empty;
            langages.items = new List<string>();
            translations = new List<LocalizedItem>();

            return false;
        }

        public bool fromJson(string json)
        {

            try
            {
                LocalizationMap map = JsonSerializer.Deserialize<LocalizationMap>(json);

                copy(map);

                return true;
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(ex);
                return false;
            }

        }

        public string toJson()
        {
            return JsonSerializer.Serialize(this);
        }

    }
}
