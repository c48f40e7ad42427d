/*
 * Stands in for a Bluetooth base client: commands, listening and user information all return
 * ERR_OK, and no device or log line is ever produced.
 */
using System;
using System.Collections.Generic;
using ElbeTec;
using lanlaZa.Interfaces.Bluetooth.Common;
using SyvoMex.Error;

namespace lanlaZa.Tools.Mock.Bluetooth
{
    /// <summary>
    /// A Bluetooth base client without a service behind it: every call succeeds and nothing is
    /// ever scanned.
    /// </summary>
    public class MockedBluetoothClientYESMAN : IBluetoothBase
    {
        public uint StartListening(ElbeTecFilter bleFilter) { return ErrorServiceHandlerBase.ERR_OK; }
        /// <summary>
        /// A new empty list on each call, so a caller that changes it affects no later result.
        /// </summary>
        public List<ElbeTecScanResultItem> GetScannedDevices() { return new List<ElbeTecScanResultItem>(); }
        public uint StopListening() { return ErrorServiceHandlerBase.ERR_OK; }

        public Tuple<uint, string> SendCommand(string macAddress, string command, string password = "", string arguments = "", bool isLongWaitCommand = false)
        {
            return new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_OK, string.Empty);
        }

        public ElbeTecMicroserviceStatus GetStatusService()
        {
            // Only LastError is set, with ERR_OK; every other status field keeps its default.
            return new ElbeTecMicroserviceStatus { LastError = new JalnotorCommon.JalnotorError { Error = ErrorServiceHandlerBase.ERR_OK } };
        }

        public uint SetUserInformation(string description, string informations, string username, string gpscoordinate) { return ErrorServiceHandlerBase.ERR_OK; }
        /// <summary>
        /// The requested count is ignored.
        /// </summary>
        public List<string> getLog(int num_last_values_desired = -1) { return new List<string>(); }
    }
}
