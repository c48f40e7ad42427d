/*
 * Unkown is 0 and the other features count up implicitly, so DeviceManager is 10.
 */
namespace lanlaZa.Model.Credentials
{
    public enum LicenceFeature : int
    {
        Unkown = 0x00,
        All,
        Bluetooth,
        Wirepas,
        LoRa,
        Quuppa,
        MsBluetoothBase,
        MsBluetoothMaster,
        MsWirepasBase,
        eRTLS,
        DeviceManager
    }
}
