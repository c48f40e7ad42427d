using System;

namespace daldeTra.Core.Uwb.Single.Interfaces
{
    /// <summary>
    /// Single UWB service contract; the start call returns a uint status code.
    /// </summary>
    public interface IUwbBase
    {
        //function used to retrieve uwb tags informations
        uint StartUwbDataFlow();
    }
}
