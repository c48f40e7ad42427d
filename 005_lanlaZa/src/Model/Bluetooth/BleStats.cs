/*
 * Keeps usage counters and accumulated durations for two groups of operations. A caller reports
 * each event by passing an enum value to increment. A start event bumps a counter and starts that
 * kind's stopwatch. The matching stop or finish event adds the elapsed time to a running total and
 * resets the stopwatch. The summary methods format the counters and totals as "Name:value;"
 * strings.
 */
using System;
using System.Diagnostics;

namespace lanlaZa.Model.Bluetooth
{
    /// <summary>
    /// Counts scan, result, command and connection events, and totals the time spent scanning and
    /// connected.
    /// </summary>
    public class BleMicroserviceStats
    {
        public enum enuFunctionBleMicroservice
        {
            ScanStart = 0,
            ScanStop,
            GetResults,
            SendCommand,
            InternalConnect,
            InternalDisconnect
        }
 
        /// <summary>
        /// Counters are uint and start at zero. In the default unchecked context, they wrap to 0
        /// after uint.MaxValue.
        /// </summary>
        private uint m_uiCountNumberStartScan = 0;
        private uint m_uiCountNumberGetResults = 0;
        private uint m_uiCountNumberStopScan = 0;
        private uint m_uiCountNumberSendCommand = 0;
        private uint m_uiCountNumberInternalConnect = 0;
        private uint m_uiCountNumberInternalDisconnect = 0;

        private uint m_uiCountNumberConnectionSuccess = 0;
        private uint m_uiCountNumberConnectionFailed = 0;
        private uint m_uiCountNumberDisconnectSuccess = 0;
        private uint m_uiCountNumberDisconnectFailed = 0;


        /// <summary>
        /// The stopwatches time only the interval currently open. The TimeSpans hold the sum of all
        /// closed intervals and start at zero.
        /// </summary>
        Stopwatch swTimeScan = new Stopwatch();
        Stopwatch swTimeConnection = new Stopwatch();
        TimeSpan TimeScan;
        TimeSpan TimeConnected;


        public uint CountNumberStartScan
        {
            get
            {
                return m_uiCountNumberStartScan;
            }
        }

        public uint CountNumberGetResults
        {
            get
            {
                return m_uiCountNumberGetResults;
            }
        }

        public uint CountNumberStopScan
        {
            get
            {
                return m_uiCountNumberStopScan;
            }
        }

        public uint CountNumberSendCommand
        {
            get
            {
                return m_uiCountNumberSendCommand;
            }
        }

        public uint CountNumberInternalConnect
        {
            get
            {
                return m_uiCountNumberInternalConnect;
            }
        }

        public uint CountNumberInternalDisconnect
        {
            get
            {
                return m_uiCountNumberInternalDisconnect;
            }
        }

        public uint CountNumberConnectionSuccess
        {
            get
            {
                return m_uiCountNumberConnectionSuccess;
            }
        }

        public uint CountNumberConnectionFailed
        {
            get
            {
                return m_uiCountNumberConnectionFailed;
            }
        }

        public uint CountNumberDisconnectSuccess
        {
            get
            {
                return m_uiCountNumberDisconnectSuccess;
            }
        }

        public uint CountNumberDisconnectFailed
        {
            get
            {
                return m_uiCountNumberDisconnectFailed;
            }
        }

        /// <summary>
        /// Two separate if/else chains run in turn. The first handles scan, result and command
        /// events, and the second handles connection events. Any single value therefore matches at
        /// most one branch.
        /// </summary>
        public void increment(enuFunctionBleMicroservice e)
        {
            if (e.Equals(enuFunctionBleMicroservice.ScanStart)){
                // A second ScanStart before ScanStop discards the open interval without adding it
                // to TimeScan, though the count still rises. Example: start, start after 1 s, stop
                // after 3 s more adds 3 s and leaves the count at 2.
                if (this.swTimeScan.IsRunning){
                    this.swTimeScan.Stop();
                    this.swTimeScan.Reset();
                }
                this.m_uiCountNumberStartScan++;
                this.swTimeScan.Start();


            }else if (e.Equals(enuFunctionBleMicroservice.ScanStop))
            {
                this.m_uiCountNumberStopScan++;
                // A ScanStop with no open scan adds zero, because a stopped, reset stopwatch
                // reports zero elapsed time. The stop count still rises.
                this.swTimeScan.Stop();
                this.TimeScan += this.swTimeScan.Elapsed;
                this.swTimeScan.Reset();


            }else if (e.Equals(enuFunctionBleMicroservice.GetResults))
            {
                this.m_uiCountNumberGetResults++;


            }else if (e.Equals(enuFunctionBleMicroservice.SendCommand))
            {
                this.m_uiCountNumberSendCommand++;


            }

            // Connection timing follows the same pattern as scan timing, with the same
            // discard-on-restart behaviour.
            if (e.Equals(enuFunctionBleMicroservice.InternalConnect)){
                if (this.swTimeConnection.IsRunning){
                    this.swTimeConnection.Stop();
                    this.swTimeConnection.Reset();
                }
                this.m_uiCountNumberInternalConnect++;
                this.swTimeConnection.Start();

            }else if (e.Equals(enuFunctionBleMicroservice.InternalDisconnect))
            {
                this.m_uiCountNumberInternalDisconnect++;
                this.swTimeConnection.Stop();
                this.TimeConnected += this.swTimeConnection.Elapsed;
                this.swTimeConnection.Reset();
            }
        }

        /// <summary>
        /// The six counters appear in enum order, e.g.
        /// "ScanStart:2;ScanStop:1;GetResults:0;SendCommand:0;InternalConnect:0;InternalDisconnect:0;".
        /// The success and failure counters are not included.
        /// </summary>
        public string getStatisticsSummary(){
            return string.Format("{0}:{1};", enuFunctionBleMicroservice.ScanStart.ToString(), this.CountNumberStartScan)+
            string.Format("{0}:{1};", enuFunctionBleMicroservice.ScanStop.ToString(), this.CountNumberStopScan)+
            string.Format("{0}:{1};", enuFunctionBleMicroservice.GetResults.ToString(), this.CountNumberGetResults)+
            string.Format("{0}:{1};", enuFunctionBleMicroservice.SendCommand.ToString(), this.CountNumberSendCommand)+
            string.Format("{0}:{1};", enuFunctionBleMicroservice.InternalConnect.ToString(), this.CountNumberInternalConnect)+
            string.Format("{0}:{1};", enuFunctionBleMicroservice.InternalDisconnect.ToString(), this.CountNumberInternalDisconnect);
        }

        /// <summary>
        /// TimeSpan's default format gives e.g. "Scan:00:00:02.5000000;Connection:00:00:00;". An
        /// interval still running is not counted.
        /// </summary>
        public string getStatisticsTimingInformations(){
            return "Scan:"+this.TimeScan.ToString()+";"+
            "Connection:"+this.TimeConnected.ToString()+";";
        }
    }

    /// <summary>
    /// Tracks four kinds of work, each with its own stopwatch and total. Only the start values
    /// increment a counter. The _finish values only close the timing.
    /// </summary>
    public class BleOtapMicroserviceStats
    {

        public enum enuFunctionBleOtapMicroservice
        {
            otap = 0,
            otap_finish,
            upload,
            upload_finish,
            tagconfiguration,
            tagconfiguration_finish,
            serviceconfiguration,
            serviceconfiguration_finish
        }
 
        private uint m_uiCountNumberOtap = 0;
        private uint m_uiCountNumberUpload = 0;
        private uint m_uiCountNumberTagConfigure = 0;
        private uint m_uiCountServiceConfigure = 0;


        Stopwatch swTimeOtap = new Stopwatch();
        Stopwatch swTimeUpload = new Stopwatch();
        Stopwatch swTimeConfigureService = new Stopwatch();
        Stopwatch swTimeConfigureTag = new Stopwatch();
        TimeSpan TimeOtap;
        TimeSpan TimeConfigureTag;
        TimeSpan TimeConfigureService;
        TimeSpan TimeUpload;


        public uint UiCountNumberOtap
        {
            get
            {
                return this.m_uiCountNumberOtap;
            }
        }

        public uint UiCountNumberUpload
        {
            get
            {
                return this.m_uiCountNumberUpload;
            }
        }

        public uint UiCountNumberTagConfigure
        {
            get
            {
                return this.m_uiCountNumberTagConfigure;
            }
        }

        public uint UiCountServiceConfigure
        {
            get
            {
                return this.m_uiCountServiceConfigure;
            }
        }

        /// <summary>
        /// Three if/else chains run in turn: otap, service configuration, then tag configuration
        /// together with upload. Each value matches at most one branch.
        /// </summary>
        public void increment(enuFunctionBleOtapMicroservice e)
        {
            if (e.Equals(enuFunctionBleOtapMicroservice.otap)){
                // Restarting before otap_finish discards the open interval, as in the scan timing
                // above.
                if (this.swTimeOtap.IsRunning){
                    this.swTimeOtap.Stop();
                    this.swTimeOtap.Reset();
                }
                this.m_uiCountNumberOtap++;
                this.swTimeOtap.Start();


            }else if (e.Equals(enuFunctionBleOtapMicroservice.otap_finish))
            {
                // A finish with no open interval adds zero to the total.
                this.swTimeOtap.Stop();
                this.TimeOtap += this.swTimeOtap.Elapsed;
                this.swTimeOtap.Reset();
            }

            if (e.Equals(enuFunctionBleOtapMicroservice.serviceconfiguration)){
                if (this.swTimeConfigureService.IsRunning){
                    this.swTimeConfigureService.Stop();
                    this.swTimeConfigureService.Reset();
                }

                this.m_uiCountServiceConfigure++;
                this.swTimeConfigureService.Start();


            }else if (e.Equals(enuFunctionBleOtapMicroservice.serviceconfiguration_finish))
            {
                this.swTimeConfigureService.Stop();
                this.TimeConfigureService += this.swTimeConfigureService.Elapsed;
                this.swTimeConfigureService.Reset();
            }

            if (e.Equals(enuFunctionBleOtapMicroservice.tagconfiguration)){
                if (this.swTimeConfigureTag.IsRunning){
                    this.swTimeConfigureTag.Stop();
                    this.swTimeConfigureTag.Reset();
                }

                this.m_uiCountNumberTagConfigure++;
                this.swTimeConfigureTag.Start();

            }else if (e.Equals(enuFunctionBleOtapMicroservice.tagconfiguration_finish))
            {
                this.swTimeConfigureTag.Stop();
                this.TimeConfigureTag += this.swTimeConfigureTag.Elapsed;
                this.swTimeConfigureTag.Reset();

            }else if (e.Equals(enuFunctionBleOtapMicroservice.upload))
            {
                if (this.swTimeUpload.IsRunning){
                    this.swTimeUpload.Stop();
                    this.swTimeUpload.Reset();
                }

                this.m_uiCountNumberUpload++;
                this.swTimeUpload.Start();

            }else if (e.Equals(enuFunctionBleOtapMicroservice.upload_finish))
            {
                this.swTimeUpload.Stop();
                this.TimeUpload += this.swTimeUpload.Elapsed;
                this.swTimeUpload.Reset();
            }
        }


        /// <summary>
        /// Lists the counts in the order otap, serviceconfiguration, tagconfiguration, upload.
        /// </summary>
        public string getStatisticsSummary(){
            return string.Format("{0}:{1};", enuFunctionBleOtapMicroservice.otap.ToString(), this.UiCountNumberOtap)+
            string.Format("{0}:{1};", enuFunctionBleOtapMicroservice.serviceconfiguration.ToString(), this.UiCountServiceConfigure)+
            string.Format("{0}:{1};", enuFunctionBleOtapMicroservice.tagconfiguration.ToString(), this.UiCountNumberTagConfigure)+
            string.Format("{0}:{1};", enuFunctionBleOtapMicroservice.upload.ToString(), this.UiCountNumberUpload);
        }

        /// <summary>
        /// Labels differ from the enum names. Intervals still open are not included.
        /// </summary>
        public string getStatisticsTimingInformations(){
            return "Otap:"+this.TimeOtap.ToString()+";"+
            "ConfigureService:"+this.TimeConfigureService.ToString()+";"+
            "ConfigureTag:"+this.TimeConfigureTag.ToString()+";"+
            "FileUpload:"+this.TimeUpload.ToString()+";";
        }
    }

}
