namespace WelvaVia.Mqtt.Infos
{
    /// <summary>
    /// Which broker a client's subscription is on, and the client it is for.
    /// </summary>
    public class MqttSubscribeInfo
    {
        public string Sub_broker_address { get; set; } = string.Empty;
        public uint Sub_broker_port { get; set; }
        public string Client_Id { get; set; } = string.Empty;
    }
}
