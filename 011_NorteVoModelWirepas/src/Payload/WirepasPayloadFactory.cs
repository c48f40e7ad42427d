/*
 * Turns raw Wirepas payload bytes into decoded objects. Get(byte[]) parses the buffer as a
 * protobuf GenericMessage. When that message carries a packet-received event, it wraps the buffer
 * in WirepasReceivedMessage and passes the event on to Get(PacketReceivedEvent), which picks a
 * decoder class by destination endpoint. Failures return null and leave the error text in
 * StrLastExceptionMessage, which every Get call clears first, so read it right after the call. The
 * Get*Object helpers build one decoder directly and print errors to the console instead.
 */
using RenroRio;
using System;

namespace NorteVo.Model.Wirepas.Payload
{
    public class WirepasPayloadFactory
    {
        private static WirepasPayloadFactory instance;
        /// <summary>
        /// Text of the latest failure from Get; the single shared instance means any later Get call
        /// overwrites or clears it.
        /// </summary>
        private string m_strLastExceptionMessage = string.Empty;

        /// <summary>
        /// Private so that the shared object from GetInstance is the only way to obtain a factory.
        /// </summary>
        private WirepasPayloadFactory()
        {
        }

        public string StrLastExceptionMessage { get => m_strLastExceptionMessage; }

        public static WirepasPayloadFactory GetInstance()
        {

            if (instance == null)
            {

                instance = new WirepasPayloadFactory();

            }

            return instance;
        }

        public object Get(byte[] rawPayloadBuffer)
        {
            // Cleared up front so a message from an earlier call is not mistaken for this call's
            // failure.
            m_strLastExceptionMessage = string.Empty;

            GenericMessage message;
            // Only protobuf parse errors are caught here; any other exception from this block
            // reaches the caller.
            try
            {
                message = GenericMessage.Parser.ParseFrom(rawPayloadBuffer);
            }
            catch (Google.Protobuf.InvalidProtocolBufferException e)
            {
                m_strLastExceptionMessage = e.Message;
                return null;
            }

            // A buffer that parses but lacks the Wirepas part or a packet-received event returns
            // null with an empty error message.
            if (message.Wirepas != null && message.Wirepas.PacketReceivedEvent != null)
            {

                WirepasReceivedMessage receivedMessage = new WirepasReceivedMessage(rawPayloadBuffer);

                // GetInstance returns this same shared object, so the dispatch below resets and
                // sets the same error field.
                return WirepasPayloadFactory.GetInstance().Get(receivedMessage.WirepasRxDataObject);

            }
            return null;
        }

        public object Get(PacketReceivedEvent wirepasRxDataObject)
        {

            m_strLastExceptionMessage = string.Empty;

            // A null event falls through to the final return null without recording any message.
            if (wirepasRxDataObject != null)

                try
                {

                    // Endpoints are tested in order and the first match wins; an event whose
                    // endpoint equals DESTINATION_ENDPOINT_BATTERY yields a WirepasBatteryVoltage
                    // built from the payload bytes.
                    if (NorteVoConstant.DESTINATION_ENDPOINT_LOCATION == wirepasRxDataObject.DestinationEndpoint)
                    {
                        return new WirepasLocation(wirepasRxDataObject.Payload.ToByteArray());
                    }
                    else if (NorteVoConstant.DESTINATION_ENDPOINT_DIAGNOSTIC == wirepasRxDataObject.DestinationEndpoint)
                    {
                        // Diagnostics decoding is the only branch that also needs the event's
                        // source endpoint.
                        return new WirepasDiagnostics(wirepasRxDataObject.Payload.ToByteArray(), wirepasRxDataObject.SourceEndpoint);

                    }
                    else if (NorteVoConstant.DESTINATION_ENDPOINT_BATTERY == wirepasRxDataObject.DestinationEndpoint)
                    {
                        return new WirepasBatteryVoltage(wirepasRxDataObject.Payload.ToByteArray());
                    }


                    else if (NorteVoConstant.DESTINATION_ENDPOINT_MOVEMENT == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_TEMPERATURE == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_TEMPERATURE_HUMIDITY == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_DIGITAL_INPUT == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_DIGITAL_OUTPUT == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_ANTI_TEARING == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_MAGNETIC_DETECTION == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_ANGULAR == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_ANALOG_INPUT == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_TPROBE == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_PIR == wirepasRxDataObject.DestinationEndpoint ||
                             NorteVoConstant.DESTINATION_ENDPOINT_TOUCH == wirepasRxDataObject.DestinationEndpoint)
                    {
                        // Every endpoint listed in this condition shares the one WirepasSensorData
                        // decoder.
                        return new WirepasSensorData(wirepasRxDataObject.Payload.ToByteArray());
                    }
                }
                catch (Exception e)
                {
                    // Any decoder exception is caught here, unlike the protobuf-only catch in the
                    // byte-array overload.
                    m_strLastExceptionMessage = e.Message;
                    return null;
                }
            // An unmatched endpoint gives null with an empty message, the same result as a null
            // event.
            return null;
        }
        /// <summary>
        /// Unlike Get, these helpers leave StrLastExceptionMessage untouched and only print the
        /// error before returning null.
        /// </summary>
        public object GetLocationObject(byte[] _loc_payload)
        {

            try
            {
                return new WirepasLocation(_loc_payload);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return null;
        }


        /// <summary>
        /// The source endpoint is passed through unchanged to the diagnostics decoder.
        /// </summary>
        public object GetDiagnosticsObject(byte[] _diag_payload, uint _src_endpoint)
        {

            try
            {
                return new WirepasDiagnostics(_diag_payload, _src_endpoint);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return null;
        }


        /// <summary>
        /// Same error handling as the other helpers: console output, then null.
        /// </summary>
        public object GetSensorDataObject(byte[] _sensor_payload)
        {

            try
            {
                return new WirepasSensorData(_sensor_payload);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return null;
        }
    }
}
