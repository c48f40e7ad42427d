using SyvoMex.Log;
using SyvoMex.Model.Localization;
using SyvoMex.Translation;

namespace LibLocalization
{
    /// <summary>
    /// Lazily created singleton that holds the translation map; the map is filled once, when the
    /// instance is built.
    /// </summary>
    public class LibLocalization
    {

        //------------------------------------------------------------------------------
        /// <summary>
        /// Current Instance of LibLocalization
        /// </summary>
        private static LibLocalization instance = null;

        private LocalizationMap translation = new LocalizationMap();

        //------------------------------------------------------------------------------
        /// <summary>
        /// LibLocalization Constructor
        /// </summary>
        private LibLocalization()
        {
            // The result of update is ignored here, so a failed load leaves the map empty instead
            // of throwing.
            this.update();
        }


        //------------------------------------------------------------------------------
        /// <summary>
        /// TranslationDictionnary property
        /// </summary>
        public LocalizationMap TranslationDictionnary
        {
            get
            {
                return this.translation;
            }

            set
            {
                this.translation = value;
            }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get back the current instance of LibLocalization
        /// </summary>
        /// <returns>The instance of this library</returns>
        public static LibLocalization getInstance()
        {
            // The first call builds the instance and loads the translations. Later calls return
            // that same object without reloading.
            if(instance==null)
            {
                instance = new LibLocalization();
            }

            return instance;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Update the alphanumeric dictionnary to facilitate the string translation
        /// </summary>
        public bool update()
        {
            // Any exception from parsing is swallowed and reported only through the false return
            // value.
            try
            {
                TranslationDictionnary.fromJson(DictionnaryTranslation.JSON_TRANSLATION_DICTIONNAY);
                return true;
            }
            catch
            {

                return false;
            }
        }

    }
}
