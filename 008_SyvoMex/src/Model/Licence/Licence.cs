/*
 * Represents a licence (version, expiry date, MAC address string, certificate and user rights)
 * that round-trips through System.Text.Json. fromJson deserializes into a temporary Licence, then
 * copies its fields into this instance; on failure it logs the exception and returns false.
 * TranslateEnuFeature maps EnuFeature values to their names and back by enumerating the enum.
 */
using SyvoMex.Crypto;
using SyvoMex.Interfaces;
using SyvoMex.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SyvoMex.Model.Licence
{
    public class TranslateEnuFeature
    {
        public static string toString(EnuFeature feature)
        {
            return feature.ToString();
        }

        /// <summary>
        /// Linear, case-sensitive comparison against each enum name; null or unmatched input
        /// returns Unknown.
        /// </summary>
        public static EnuFeature toEnum(string feature)
        {
            foreach (EnuFeature item in getList())
            {
                if (item.ToString().Equals(feature))
                {
                    return item;
                }
            }

            return EnuFeature.Unknown;
        }

        public static List<EnuFeature> getList()
        {
            // Builds a new list on each call, in the order that Enum.GetValues returns.
            return ((EnuFeature[])Enum.GetValues(typeof(EnuFeature))).Cast<EnuFeature>().ToList();
        }
    }

    public class Licence : IJson
    {
        // Constants
        public static readonly int LICENCE_MAJOR_VERSION = 1;
        public static readonly int LICENCE_MINOR_VERSION = 0;

        /// <summary>
        /// Defaults to "1.0" from the two constants. copy does not transfer Version, so after
        /// fromJson this instance keeps its own value.
        /// </summary>
        public String Version { get; set; } = String.Format("{0}.{1}", LICENCE_MAJOR_VERSION, LICENCE_MINOR_VERSION);
        public DateTime ExpirationDate { get; set; }

        public String MacAdress { get; set; }

        public JALNOTORCertificate Certificate { get; set; }

        public UserRights Rights { get; set; }

        public Licence()
        {

        }

        /// <summary>
        /// Copy a licence
        /// </summary>
        /// <param name="licence">licence</param>
        private void copy(Licence licence)
        {
            ExpirationDate = licence.ExpirationDate;

            MacAdress = licence.MacAdress;

            // Certificate and Rights are replaced with new objects; UserRights.copy rebuilds the
            // rights list, so this licence shares no UserRight with the deserialized one.
            Certificate = new JALNOTORCertificate();
            Certificate.copy(licence.Certificate);

            //Rights
            Rights = new UserRights();
            Rights.copy(licence.Rights);
        }

        /// <summary>
        /// Serialize the licence in Json
        /// </summary>
        /// <returns>a json</returns>
        public string toJson()
        {
            string strJson = string.Empty;

            return JsonSerializer.Serialize(this);
        }

        /// <summary>
        /// Deserialize a licence from Json
        /// </summary>
        /// <param name="json">json to deserialize</param>
        /// <returns>true on success</returns>
        public bool fromJson(string json)
        {
            try
            {
                Licence licence = null;
                // The JSON literal null deserializes to null, and copy then throws
                // NullReferenceException, which is caught below. If a later step in copy throws
                // (for example when Rights is missing), fields assigned before it keep their new
                // values.
                licence = JsonSerializer.Deserialize<Licence>(json);

                copy(licence);

                return true;
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(ex);
                return false;
            }
        }
    }
}
