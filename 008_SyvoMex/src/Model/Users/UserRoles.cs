/*
 * Maps user roles between the EnuUserType values, their enum names and their localized display
 * labels. Every method that touches labels first sets the shared translation dictionary's locale
 * to the calling thread's culture, so the labels produced and matched follow whichever thread
 * called last on that singleton. getRole and getTranslatedString are inverse lookups over the same
 * keys, and any value that matches none of the listed roles falls back to Guest.
 */
using System;
using System.Collections.Generic;
using LibLocalization;
using System.Threading;

namespace SyvoMex.Model.Users
{
	public class UserRoles
	{
        #region FONCTIONS
        /* ------------------------------------------
         * FONCTIONS : 
         * ------------------------------------------ */
        public static List<EnuUserType> getRoles() {
            // Lists all six roles in the order Administrator, Developper, ProductionManager,
            // ProductionOperator, Demo, Guest; getTranslatedRoles() returns its labels in a
            // different order, so positions in the two lists do not line up.
            return new List<EnuUserType>() { EnuUserType.Administrator, EnuUserType.Developper, EnuUserType.ProductionManager, EnuUserType.ProductionOperator, EnuUserType.Demo, EnuUserType.Guest };
        }

        /// <summary>
        /// Lookup keys into the translation dictionary, not the text shown; the Demo role uses the
        /// key ending in Demonstration.
        /// </summary>
        private static readonly string STR_GUEST = "UserRoles_Guest";
        private static readonly string STR_PRODUCTION_MANAGER = "UserRoles_ProductionManager";
        private static readonly string STR_PRODUCTION_OPERATOR = "UserRoles_ProductionOperator";
        private static readonly string STR_DEVELOPPER = "UserRoles_Developper";
        private static readonly string STR_DEMONSTRATION = "UserRoles_Demonstration";
        private static readonly string STR_ADMINSTRATOR = "UserRoles_Administrator";
        /// <summary>
        /// Returns the six labels in the order Guest, ProductionManager, ProductionOperator,
        /// Developper, Demonstration, Administrator.
        /// </summary>
        public static List<string> getTranslatedRoles() {
            LibLocalization.LibLocalization.getInstance().TranslationDictionnary.setCurrentLocale(Thread.CurrentThread.CurrentCulture.Name);
            List<string> _ret = new List<string>() {
                LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_GUEST),
                LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_PRODUCTION_MANAGER),
                LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_PRODUCTION_OPERATOR),
                LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_DEVELOPPER),
                LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_DEMONSTRATION),
                LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_ADMINSTRATOR)
            };
            return _ret;
        }

        /// <summary>
        /// Adds a role's label when userType compares less than or equal to that role's enum value,
        /// so the result depends on the numeric order of EnuUserType: a userType at the low end of
        /// that order gets every label whose constant is not below it. Labels come out in the order
        /// Guest, ProductionOperator, ProductionManager, Developper, Demonstration, Administrator,
        /// skipping those that fail the test.
        /// </summary>
        public static List<string> getTranslatedRoles(EnuUserType userType) {
            LibLocalization.LibLocalization.getInstance().TranslationDictionnary.setCurrentLocale(Thread.CurrentThread.CurrentCulture.Name);
            List<string> _ret = new List<string>();
            if(userType <= EnuUserType.Guest) _ret.Add(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_GUEST));
            if(userType <= EnuUserType.ProductionOperator) _ret.Add(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_PRODUCTION_OPERATOR));
            if(userType <= EnuUserType.ProductionManager) _ret.Add(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_PRODUCTION_MANAGER));
            if(userType <= EnuUserType.Developper) _ret.Add(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_DEVELOPPER));
            if(userType <= EnuUserType.Demo) _ret.Add(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_DEMONSTRATION));
            if(userType <= EnuUserType.Administrator) _ret.Add(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_ADMINSTRATOR));
            return _ret;
        }
        
        /// <summary>
        /// Compares input with each translated label using exact, case-sensitive string equality in
        /// the current culture; input matching none, including the Guest label itself, yields
        /// Guest, and a null input throws when Equals is called on it.
        /// </summary>
        public static EnuUserType getRole(string input) {
            LibLocalization.LibLocalization.getInstance().TranslationDictionnary.setCurrentLocale(Thread.CurrentThread.CurrentCulture.Name);
            if (input.Equals(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_PRODUCTION_MANAGER)))
                return EnuUserType.ProductionManager;
            else if (input.Equals(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_PRODUCTION_OPERATOR)))
                return EnuUserType.ProductionOperator;
            else if (input.Equals(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_DEVELOPPER)))
                return EnuUserType.Developper;
            else if (input.Equals(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_DEMONSTRATION)))
                return EnuUserType.Demo;
            else if (input.Equals(LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_ADMINSTRATOR)))
                return EnuUserType.Administrator;
            else
                return EnuUserType.Guest;
        }

        /// <summary>
        /// Matches the exact, case-sensitive enum name without any translation, so "Demo" gives
        /// Demo while "demo" or "Demonstration" falls through to Guest.
        /// </summary>
        public static EnuUserType getRoleFromStringEnum(string input) {
            if (input.Equals(EnuUserType.ProductionManager.ToString()))
                return EnuUserType.ProductionManager;
            else if (input.Equals(EnuUserType.ProductionOperator.ToString()))
                return EnuUserType.ProductionOperator;
            else if (input.Equals(EnuUserType.Developper.ToString()))
                return EnuUserType.Developper;
            else if (input.Equals(EnuUserType.Demo.ToString()))
                return EnuUserType.Demo;
            else if (input.Equals(EnuUserType.Administrator.ToString()))
                return EnuUserType.Administrator;
            else
                return EnuUserType.Guest;
        }
        
        /// <summary>
        /// Any role other than the five tested here, including Guest or an undefined numeric value,
        /// returns the Guest label.
        /// </summary>
        public static string getTranslatedString(EnuUserType role) {
            LibLocalization.LibLocalization.getInstance().TranslationDictionnary.setCurrentLocale(Thread.CurrentThread.CurrentCulture.Name);
            if (role.Equals(EnuUserType.ProductionManager))
                return LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_PRODUCTION_MANAGER);
            else if (role.Equals(EnuUserType.ProductionOperator))
                return LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_PRODUCTION_OPERATOR);
            else if (role.Equals(EnuUserType.Developper))
                return LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_DEVELOPPER);
            else if (role.Equals(EnuUserType.Demo))
                return LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_DEMONSTRATION);
            else if (role.Equals(EnuUserType.Administrator))
                return LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_ADMINSTRATOR);
            else
                return LibLocalization.LibLocalization.getInstance().TranslationDictionnary.get(STR_GUEST);
        }
        #endregion
    }
}
