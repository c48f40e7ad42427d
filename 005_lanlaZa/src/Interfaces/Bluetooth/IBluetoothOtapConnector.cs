/*
 * OTAP connector contract: tag and service configuration, the OTAP request and file upload take
 * untyped objects and return a status, and CheckOtapReady returns a bool.
 */
using System;

namespace lanlaZa.Interfaces.Bluetooth
{
    public interface IBluetoothOtapConnector
    {
        uint initialize(object obj);
        uint release(object obj);
        uint ConfigureTag(Object config);
        uint ConfigureService(Object config);
        uint Otap(Object otapRequest);
        uint UploadOtapFile(Object uploadConfig);
        bool CheckOtapReady();
    }
}
