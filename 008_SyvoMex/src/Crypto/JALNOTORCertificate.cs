namespace SyvoMex.Crypto
{
    /// <summary>
    /// The certificate a licence carries: who holds it and the public key its rights are bound to.
    /// </summary>
    public class JALNOTORCertificate
    {
        public string Owner { get; set; }
        public string PublicKey { get; set; }

        public JALNOTORCertificate()
        {
        }

        public void copy(JALNOTORCertificate certificate)
        {
            if (certificate == null)
                return;

            Owner = certificate.Owner;
            PublicKey = certificate.PublicKey;
        }
    }
}
