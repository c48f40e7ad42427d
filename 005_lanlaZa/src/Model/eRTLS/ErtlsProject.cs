namespace lanlaZa.Model.eRTLS
{
    /// <summary>
    /// An eRTLS project (its monitored tags and anchors), given to IErtls to start streaming.
    /// </summary>
    public class ErtlsProject
    {
    }
}
