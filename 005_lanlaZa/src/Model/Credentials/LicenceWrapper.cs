/*
 * Converts licence features to and from their enum names, matching text back by exact,
 * case-sensitive name.
 */
using System;

namespace lanlaZa.Model.Credentials
{
    public class LicenceWrapper
    {
        public static string ToString(LicenceFeature feature)
        {
            return feature.ToString();
        }

        public static LicenceFeature FromString(string feature)
        {
            foreach (LicenceFeature f in Enum.GetValues(typeof(LicenceFeature)))
            {
                if (f.ToString().Equals(feature)) 
                {
                    return f;
                }
            }
            // Any text that names no member, including null, ends here.
            return LicenceFeature.Unkown;
        }
    }
}
