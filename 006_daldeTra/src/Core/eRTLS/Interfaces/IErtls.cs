using lanlaZa.Model.eRTLS;

namespace daldeTra.Core.eRTLS.Interfaces
{
    /// <summary>
    /// Streaming is started per project; the project carries the tags and anchors to follow.
    /// </summary>
    public interface IErtls
    {
        /// <summary>
        /// Used to start localization results streaming.
        /// </summary>
        /// <param name="project">Ertls project containing monitored tags and anchors</param>
        /// <returns>A status code indicating if the start is a success.</returns>
        uint StartLocalizationResultsStreaming(ErtlsProject project);
    }
}
