/*
 * Settable record of one licensed feature right: feature, keys, enrolled and maximum instance
 * counts, and expiry. UserRights.copy copies it field by field.
 */
using System;

namespace SyvoMex.Model.Licence
{
    public class UserRight
    {
        public EnuFeature Feature { get; set; }

        public String SpecificKey { get; set; }

        public int NumberEnrolledInstances { get; set; }

        public int NumberMaximumInstances { get; set; }

        public String PublicKey { get; set; }

        public String PrivateKey { get; set; }

        public DateTime Expiration { get; set; }

        public UserRight()
        {

        }
    }
}
