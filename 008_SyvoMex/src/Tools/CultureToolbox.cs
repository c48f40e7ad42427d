/*
 * Parses numeric text that uses either "," or "." by rewriting the separator into the current
 * culture's currency decimal separator before calling Double.TryParse. It also lists country
 * display names from the platform's specific cultures. A failed parse returns 0, because TryParse
 * sets its output to 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SyvoMex.Tools
{
    public class CultureToolbox
    {
        public static String getCultureSeparator()
        {
            return NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
        }
        /// <summary>
        /// Expects text written with the invariant ".". When the culture separator is not a
        /// character of "1.2345" as the invariant culture prints it, "." is swapped for the culture
        /// separator: with "," as the separator, "3.5" becomes "3,5" and parses as 3.5.
        /// </summary>
        public static Double getDoubleInvariantCulture(string strValue)
        {
            double convertedValue = 0;
            string cultureCurrencySeparator = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
            double testDouble = 1.2345;

            bool foundInvariantSeparator = false;

            // Check if the current culture is into invariant
            if (testDouble.ToString(CultureInfo.InvariantCulture).Contains(cultureCurrencySeparator))
                foundInvariantSeparator = true;


            if(!foundInvariantSeparator)
            {
                strValue = strValue.Replace(CultureInfo.InvariantCulture.NumberFormat.CurrencyDecimalSeparator, cultureCurrencySeparator);
                Double.TryParse(strValue, out convertedValue);

            }
            else
            {
                Double.TryParse(strValue, out convertedValue);

            }
            return convertedValue;
        }

        /// <summary>
        /// Tries the culture separator first, then a comma, then a period, and rewrites only the
        /// first kind it finds. With "." as the separator, "3,5" becomes "3.5" and parses as 3.5.
        /// The period branch is reached only when the culture separator is not ".".
        /// </summary>
        public static Double getDouble(string strValue)
        {
            string cultureCurrencySeparator = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
            double convertedValue = 0;

            // This is the basic case : culture separator is in doubt
            if (strValue.Contains(cultureCurrencySeparator))
            {
                Double.TryParse(strValue,out convertedValue);
                return convertedValue;
            }

            // Find a separator in the number
            if (strValue.Contains(",")||strValue.Contains("."))
            {
                // convert the , to a culture char
                if(strValue.Contains(","))
                {
                    Double.TryParse(strValue.Replace(",", cultureCurrencySeparator), out convertedValue);
                    return convertedValue;
                }
                else if(strValue.Contains("."))
                {
                    Double.TryParse(strValue.Replace(".", cultureCurrencySeparator), out convertedValue);
                    return convertedValue;
                }
                return convertedValue;
            }

            // no separator, a simple value
            Double.TryParse(strValue, out convertedValue);
            return convertedValue;
        }

        /// <summary>
        /// Each specific culture gives its region's display name. Several cultures share a region,
        /// so the names are sorted and then deduplicated.
        /// </summary>
        public static IEnumerable<string> getAvailableCountries()
        {
            var country = new RegionInfo(new CultureInfo("en-US", false).LCID);
            List<string> availableCountries = new List<string>();

            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                country = new RegionInfo(new CultureInfo(culture.Name, false).Name);

                //This loop is going through all cultures supported and gets us the display name
                //of the country based on the RegionInfo information
                availableCountries.Add(country.DisplayName.ToString());
            }

            return availableCountries.OrderBy(names => names).Distinct();
        }
    }
}
