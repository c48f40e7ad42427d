/*
 * Copies the scan filter field by field in both directions; a null input gives a default object
 * rather than null.
 */
using System.Collections.Generic;
using ElbeTec;
using lanlaZa.Model.Bluetooth;

namespace melvoFen.Core.Wrapper
{
    /// <summary>
    /// Converts the scan filter between its protocol form and lanlaZa's; a missing filter means
    /// no filter.
    /// </summary>
    public class WrapBluetoothFilter
    {
        public static BleScanFilter getFromGrpcObject(ElbeTecFilter filter)
        {
            BleScanFilter result = new BleScanFilter();
            if (filter == null)
                return result;

            // The filter type is cast through its integer value, so both enums must use the same
            // numbers for the same kinds.
            result.filter_type = (BleScanFilter.enuScanFilterType)(int)filter.FilterType;
            result.filter_local = filter.FilterLocal;
            result.maximum_rssi = filter.MaximumRssi;
            // An empty white list leaves the core filter's dictionary at its default; a non-empty
            // one is copied into a new dictionary.
            if (filter.WhiteList.Count > 0)
                result.filters_white_list_accepted = new Dictionary<string, string>(filter.WhiteList);
            return result;
        }

        public static ElbeTecFilter getFromCoreObject(BleScanFilter filter)
        {
            ElbeTecFilter result = new ElbeTecFilter();
            if (filter == null)
                return result;

            result.FilterType = (ElbeTecFilter.Types.FilterType)(int)filter.filter_type;
            // Protobuf string fields reject null, so a missing local name is sent as empty text.
            result.FilterLocal = filter.filter_local ?? string.Empty;
            result.MaximumRssi = filter.maximum_rssi;
            if (filter.filters_white_list_accepted != null)
                result.WhiteList.Add(filter.filters_white_list_accepted);
            return result;
        }
    }
}
