/*
 * Records one licensed feature, its enrolled and maximum instance counts, and its expiry date.
 */
using System;
using System.Text.Json;

namespace lanlaZa.Model.Credentials
{
    public class UserLicenceRights
    {
        public LicenceFeature Feature { get; set; }
        public uint EnrolledInstances { get; set; }
        public uint MaximumInstances { get; set; }
        public DateTime ExpirationDate { get; set; }
    }
}
