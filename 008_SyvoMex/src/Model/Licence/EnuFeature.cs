namespace SyvoMex.Model.Licence
{
    /// <summary>
    /// Licensed features; they travel by name, so the names follow lanlaZa's LicenceFeature.
    /// </summary>
    public enum EnuFeature : int
    {
        Unknown = 0x00,
        None = Unknown,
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
