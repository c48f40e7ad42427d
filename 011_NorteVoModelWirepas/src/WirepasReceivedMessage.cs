/*
 * Decodes a protobuf GenericMessage from raw bytes and exposes its Wirepas received-packet event,
 * if present.
 */
using System;
using RenroRio;
using Google.Protobuf;

namespace NorteVo.Model.Wirepas
{
    public class WirepasReceivedMessage
    {
        private String m_strLastExceptionMessage = String.Empty;
        public WirepasReceivedMessage() { }
         
        public WirepasReceivedMessage(byte[] ProtobufMsg)
        {
            GenericMessage grpcMessage = new GenericMessage();
            try
            {
                // On malformed input the empty message created above is kept, so the check below
                // finds no Wirepas part and WirepasRxDataObject stays null.
                grpcMessage = GenericMessage.Parser.ParseFrom(ProtobufMsg);
            }
            catch (InvalidProtocolBufferException ex)
            {
                this.m_strLastExceptionMessage = ex.Message;
            }            
            
            if (grpcMessage.Wirepas != null && grpcMessage.Wirepas.PacketReceivedEvent != null)
            {
                WirepasRxDataObject = grpcMessage.Wirepas.PacketReceivedEvent;
            }            
        }

        public PacketReceivedEvent WirepasRxDataObject { get; set; }
       
    }
}
