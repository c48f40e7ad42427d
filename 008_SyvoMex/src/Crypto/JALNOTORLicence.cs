using System.Collections.Generic;

namespace SyvoMex.Crypto
{
    /// <summary>
    /// A signed licence as it travels: each data goes with the signature at the same index.
    /// </summary>
    public class JALNOTORLicence
    {
        public List<string> datas { get; set; } = new List<string>();
        public List<string> signs { get; set; } = new List<string>();
    }
}
