#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RenroRio {

  /// <summary>Holder for reflection information generated from Protos/Wirepas/WirepasMessages.proto</summary>
  public static class WirepasMessagesReflection {
    #region File descriptor
    /// <summary>File descriptor for Protos/Wirepas/WirepasMessages.proto</summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Read-only entry point for the reflection metadata of every message and enum listed below.
    /// The property has no setter, so only the static constructor assigns the backing field. C#
    /// runs the static constructor before the first access to any static member of the class, so a
    /// caller never sees the field before it is assigned. If the constructor throws, every access
    /// to this property, including later ones, throws TypeInitializationException instead of
    /// returning null.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // This returns the same FileDescriptor instance on every call. Code that compares
      // descriptors by reference, or caches lookups from them, relies on there being exactly one
      // instance per process.
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this static constructor at most once per process. Threads that touch the
    /// class while it is running wait until it finishes, so there is no double initialization and
    /// no caller sees a half-built descriptor. Work done here includes the Base64 decode, the parse
    /// and the cross-linking of every message type. It is paid on the first use of Descriptor, not
    /// at program start. A failure here disables the whole class for the rest of the process.
    /// </summary>
    static WirepasMessagesReflection() {
      // Convert.FromBase64String throws FormatException if the joined text is not valid Base64.
      // That includes the case where a chunk is edited, dropped or reordered so that the total
      // length or padding no longer fits. Splitting the text into string.Concat pieces only keeps
      // each source line short. The bytes depend only on the concatenated result, not on where the
      // pieces break. The decoded array is passed straight to FromGeneratedCode and is not kept in
      // any field.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiRQcm90b3MvV2lyZXBhcy9XaXJlcGFzTWVzc2FnZXMucHJvdG8SCkVsYVdp",
            "cmVwYXMaHVByb3Rvcy9Db21tb24vRWxhQ29tbW9uLnByb3RvIj0KDkdlbmVy",
            "aWNNZXNzYWdlEisKB3dpcmVwYXMYASABKAsyGi5FbGFXaXJlcGFzLldpcmVw",
            "YXNNZXNzYWdlIqsECg5XaXJlcGFzTWVzc2FnZRItCgxzdGF0dXNfZXZlbnQY",
            "ASABKAsyFy5FbGFXaXJlcGFzLlN0YXR1c0V2ZW50EjIKD2dldF9jb25maWdz",
            "X3JlcRgCIAEoCzIZLkVsYVdpcmVwYXMuR2V0Q29uZmlnc1JlcRI0ChBnZXRf",
            "Y29uZmlnc19yZXNwGAMgASgLMhouRWxhV2lyZXBhcy5HZXRDb25maWdzUmVz",
            "cBIwCg5zZXRfY29uZmlnX3JlcRgEIAEoCzIYLkVsYVdpcmVwYXMuU2V0Q29u",
            "ZmlnUmVxEjIKD3NldF9jb25maWdfcmVzcBgFIAEoCzIZLkVsYVdpcmVwYXMu",
            "U2V0Q29uZmlnUmVzcBIyCg9zZW5kX3BhY2tldF9yZXEYBiABKAsyGS5FbGFX",
            "aXJlcGFzLlNlbmRQYWNrZXRSZXESNAoQc2VuZF9wYWNrZXRfcmVzcBgHIAEo",
            "CzIaLkVsYVdpcmVwYXMuU2VuZFBhY2tldFJlc3ASPgoVcGFja2V0X3JlY2Vp",
            "dmVkX2V2ZW50GAggASgLMh8uRWxhV2lyZXBhcy5QYWNrZXRSZWNlaXZlZEV2",
            "ZW50EjYKFGdldF9nYXRld2F5X2luZm9fcmVxGA8gASgLMhguRWxhV2lyZXBh",
            "cy5HZXRHd0luZm9SZXESOAoVZ2V0X2dhdGV3YXlfaW5mb19yZXNwGBAgASgL",
            "MhkuRWxhV2lyZXBhcy5HZXRHd0luZm9SZXNwIqQCCg1TZW5kUGFja2V0UmVx",
            "EikKBmhlYWRlchgBIAEoCzIZLkVsYVdpcmVwYXMuUmVxdWVzdEhlYWRlchIb",
            "ChNkZXN0aW5hdGlvbl9hZGRyZXNzGAIgASgNEhcKD3NvdXJjZV9lbmRwb2lu",
            "dBgDIAEoDRIcChRkZXN0aW5hdGlvbl9lbmRwb2ludBgEIAEoDRILCgNxb3MY",
            "BSABKA0SDwoHcGF5bG9hZBgGIAEoDBIYChBpbml0aWFsX2RlbGF5X21zGAcg",
            "ASgNEhgKEGlzX3VuYWNrX2NzbWFfY2EYCCABKAgSEQoJaG9wX2xpbWl0GAkg",
            "ASgNEi8KB3JlcXVlc3QYCiABKAsyHi5FbGFDb21tb24uRWxhSW5wdXRCYXNl",
            "UmVxdWVzdCI8Cg5TZW5kUGFja2V0UmVzcBIqCgZoZWFkZXIYASABKAsyGi5F",
            "bGFXaXJlcGFzLlJlc3BvbnNlSGVhZGVyIqMCChNQYWNrZXRSZWNlaXZlZEV2",
            "ZW50EicKBmhlYWRlchgBIAEoCzIXLkVsYVdpcmVwYXMuRXZlbnRIZWFkZXIS",
            "FgoOc291cmNlX2FkZHJlc3MYAiABKA0SGwoTZGVzdGluYXRpb25fYWRkcmVz",
            "cxgDIAEoDRIXCg9zb3VyY2VfZW5kcG9pbnQYBCABKA0SHAoUZGVzdGluYXRp",
            "b25fZW5kcG9pbnQYBSABKA0SFgoOdHJhdmVsX3RpbWVfbXMYBiABKA0SGAoQ",
            "cnhfdGltZV9tc19lcG9jaBgHIAEoBBILCgNxb3MYCCABKA0SDwoHcGF5bG9h",
            "ZBgJIAEoDBIUCgxwYXlsb2FkX3NpemUYCiABKA0SEQoJaG9wX2NvdW50GAsg",
            "ASgNIjAKDVJlcXVlc3RIZWFkZXISDgoGcmVxX2lkGAEgASgEEg8KB3Npbmtf",
            "aWQYAiABKAkiPwoLRXZlbnRIZWFkZXISDQoFZ3dfaWQYASABKAkSDwoHc2lu",
            "a19pZBgCIAEoCRIQCghldmVudF9pZBgDIAEoBCJkCg5SZXNwb25zZUhlYWRl",
            "chIOCgZyZXFfaWQYASABKAQSDQoFZ3dfaWQYAiABKAkSDwoHc2lua19pZBgD",
            "IAEoCRIiCgNyZXMYBCABKA4yFS5FbGFXaXJlcGFzLkVycm9yQ29kZSJLCg9G",
            "aXJtd2FyZVZlcnNpb24SDQoFbWFqb3IYASABKA0SDQoFbWlub3IYAiABKA0S",
            "DQoFbWFpbnQYAyABKA0SCwoDZGV2GAQgASgNIsQBCghOb2RlUm9sZRIrCgRy",
            "b2xlGAEgASgOMh0uRWxhV2lyZXBhcy5Ob2RlUm9sZS5CYXNlUm9sZRItCgVm",
            "bGFncxgCIAMoDjIeLkVsYVdpcmVwYXMuTm9kZVJvbGUuUm9sZUZsYWdzIjAK",
            "CEJhc2VSb2xlEggKBFNJTksQABIKCgZST1VURVIQARIOCgpOT05fUk9VVEVS",
            "EAIiKgoJUm9sZUZsYWdzEg8KC0xPV19MQVRFTkNZEAASDAoIQVVUT1JPTEUQ",
            "ASIyChBBY2Nlc3NDeWNsZVJhbmdlEg4KBm1pbl9tcxgBIAEoDRIOCgZtYXhf",
            "bXMYAiABKA0iOAoMQ2hhbm5lbFJhbmdlEhMKC21pbl9jaGFubmVsGAEgASgN",
            "EhMKC21heF9jaGFubmVsGAIgASgNIk4KDUFwcENvbmZpZ0RhdGESFwoPZGlh",
            "Z19pbnRlcnZhbF9zGAEgASgNEhcKD2FwcF9jb25maWdfZGF0YRgCIAEoDBIL",
            "CgNzZXEYAyABKA0iNQoLTmV0d29ya0tleXMSDgoGY2lwaGVyGAEgASgMEhYK",
            "DmF1dGhlbnRpY2F0aW9uGAIgASgMIsEECg5TaW5rUmVhZENvbmZpZxIPCgdz",
            "aW5rX2lkGAEgASgJEicKCW5vZGVfcm9sZRgCIAEoCzIULkVsYVdpcmVwYXMu",
            "Tm9kZVJvbGUSFAoMbm9kZV9hZGRyZXNzGAMgASgNEhcKD25ldHdvcmtfYWRk",
            "cmVzcxgEIAEoBBIXCg9uZXR3b3JrX2NoYW5uZWwYBSABKA0SLQoKYXBwX2Nv",
            "bmZpZxgGIAEoCzIZLkVsYVdpcmVwYXMuQXBwQ29uZmlnRGF0YRITCgtjaGFu",
            "bmVsX21hcBgHIAEoDRIUCgxhcmVfa2V5c19zZXQYCCABKAgSNgoQY3VycmVu",
            "dF9hY19yYW5nZRgJIAEoCzIcLkVsYVdpcmVwYXMuQWNjZXNzQ3ljbGVSYW5n",
            "ZRIvCglhY19saW1pdHMYCiABKAsyHC5FbGFXaXJlcGFzLkFjY2Vzc0N5Y2xl",
            "UmFuZ2USDwoHbWF4X210dRgLIAEoDRIwCg5jaGFubmVsX2xpbWl0cxgMIAEo",
            "CzIYLkVsYVdpcmVwYXMuQ2hhbm5lbFJhbmdlEhAKCGh3X21hZ2ljGA0gASgN",
            "EhUKDXN0YWNrX3Byb2ZpbGUYDiABKA0SGwoTYXBwX2NvbmZpZ19tYXhfc2l6",
            "ZRgPIAEoDRI1ChBmaXJtd2FyZV92ZXJzaW9uGBAgASgLMhsuRWxhV2lyZXBh",
            "cy5GaXJtd2FyZVZlcnNpb24SKgoKc2lua19zdGF0ZRgRIAEoDjIWLkVsYVdp",
            "cmVwYXMuT25PZmZTdGF0ZSLgAgoNU2lua05ld0NvbmZpZxIPCgdzaW5rX2lk",
            "GAEgASgJEicKCW5vZGVfcm9sZRgCIAEoCzIULkVsYVdpcmVwYXMuTm9kZVJv",
            "bGUSFAoMbm9kZV9hZGRyZXNzGAMgASgNEhcKD25ldHdvcmtfYWRkcmVzcxgE",
            "IAEoBBIXCg9uZXR3b3JrX2NoYW5uZWwYBSABKA0SLQoKYXBwX2NvbmZpZxgG",
            "IAEoCzIZLkVsYVdpcmVwYXMuQXBwQ29uZmlnRGF0YRITCgtjaGFubmVsX21h",
            "cBgHIAEoDRIlCgRrZXlzGAggASgLMhcuRWxhV2lyZXBhcy5OZXR3b3JrS2V5",
            "cxI2ChBjdXJyZW50X2FjX3JhbmdlGAkgASgLMhwuRWxhV2lyZXBhcy5BY2Nl",
            "c3NDeWNsZVJhbmdlEioKCnNpbmtfc3RhdGUYCiABKA4yFi5FbGFXaXJlcGFz",
            "Lk9uT2ZmU3RhdGUicgoLR2F0ZXdheUluZm8SHAoUY3VycmVudF90aW1lX3Nf",
            "ZXBvY2gYASABKAQSEAoIZ3dfbW9kZWwYAiABKAkSEgoKZ3dfdmVyc2lvbhgD",
            "IAEoCRIfChdpbXBsZW1lbnRlZF9hcGlfdmVyc2lvbhgEIAEoDSJuCgtTdGF0",
            "dXNFdmVudBInCgZoZWFkZXIYASABKAsyFy5FbGFXaXJlcGFzLkV2ZW50SGVh",
            "ZGVyEg8KB3ZlcnNpb24YAiABKA0SJQoFc3RhdGUYAyABKA4yFi5FbGFXaXJl",
            "cGFzLk9uT2ZmU3RhdGUiOgoNR2V0Q29uZmlnc1JlcRIpCgZoZWFkZXIYASAB",
            "KAsyGS5FbGFXaXJlcGFzLlJlcXVlc3RIZWFkZXIiaQoOR2V0Q29uZmlnc1Jl",
            "c3ASKgoGaGVhZGVyGAEgASgLMhouRWxhV2lyZXBhcy5SZXNwb25zZUhlYWRl",
            "chIrCgdjb25maWdzGAIgASgLMhouRWxhV2lyZXBhcy5TaW5rUmVhZENvbmZp",
            "ZyJkCgxTZXRDb25maWdSZXESKQoGaGVhZGVyGAEgASgLMhkuRWxhV2lyZXBh",
            "cy5SZXF1ZXN0SGVhZGVyEikKBmNvbmZpZxgCIAEoCzIZLkVsYVdpcmVwYXMu",
            "U2lua05ld0NvbmZpZyJnCg1TZXRDb25maWdSZXNwEioKBmhlYWRlchgBIAEo",
            "CzIaLkVsYVdpcmVwYXMuUmVzcG9uc2VIZWFkZXISKgoGY29uZmlnGAIgASgL",
            "MhouRWxhV2lyZXBhcy5TaW5rUmVhZENvbmZpZyI5CgxHZXRHd0luZm9SZXES",
            "KQoGaGVhZGVyGAEgASgLMhkuRWxhV2lyZXBhcy5SZXF1ZXN0SGVhZGVyImIK",
            "DUdldEd3SW5mb1Jlc3ASKgoGaGVhZGVyGAEgASgLMhouRWxhV2lyZXBhcy5S",
            "ZXNwb25zZUhlYWRlchIlCgRpbmZvGAIgASgLMhcuRWxhV2lyZXBhcy5HYXRl",
            "d2F5SW5mbyodCgpPbk9mZlN0YXRlEgYKAk9OEAASBwoDT0ZGEAEq+QQKCUVy",
            "cm9yQ29kZRIGCgJPSxAAEhIKDklOVEVSTkFMX0VSUk9SEAESEwoPSU5WQUxJ",
            "RF9TSU5LX0lEEAISEAoMSU5WQUxJRF9ST0xFEAMSGwoXSU5WQUxJRF9ORVRX",
            "T1JLX0FERFJFU1MQBBIbChdJTlZBTElEX05FVFdPUktfQ0hBTk5FTBAFEhcK",
            "E0lOVkFMSURfQ0hBTk5FTF9NQVAQBhIYChRJTlZBTElEX05FVFdPUktfS0VZ",
            "UxAHEhQKEElOVkFMSURfQUNfUkFOR0UQCBIWChJJTlZBTElEX1NJTktfU1RB",
            "VEUQCRIYChRJTlZBTElEX0RFU1RfQUREUkVTUxAKEhkKFUlOVkFMSURfREVT",
            "VF9FTkRQT0lOVBALEhgKFElOVkFMSURfU1JDX0VORFBPSU5UEAwSDwoLSU5W",
            "QUxJRF9RT1MQDRIYChRJTlZBTElEX0RBVEFfUEFZTE9BRBAOEhYKEklOVkFM",
            "SURfU0NSQVRDSFBBRBAPEhsKF0lOVkFMSURfU0NSQVRDSFBBRF9TSVpFEBAS",
            "GwoXSU5WTEFJRF9TRVFVRU5DRV9OVU1CRVIQERIYChRJTlZBTElEX1JFQk9P",
            "VF9ERUxBWRASEhkKFUlOVkFMSURfRElBR19JTlRFUlZBTBATEhYKEklOVkFM",
            "SURfQVBQX0NPTkZJRxAUEhEKDUlOVkFMSURfUEFSQU0QFRIZChVOT19TQ1JB",
            "VENIUEFEX1BSRVNFTlQQFhIRCg1BQ0NFU1NfREVOSUVEEBcSGQoVUkVRVUVT",
            "VF9ORUVEU19TSU5LX0lEEBgSGQoVSU5WQUxJRF9NQVhfSE9QX0NPVU5UEBli",
            "BnByb3RvMw=="));
      // The second argument lists the dependency descriptors. Reading
      // JalnotorCommonReflection.Descriptor runs that class's static constructor first, so the
      // dependency is fully built before this file is linked against it. The GeneratedClrTypeInfo
      // takes two file-level enums (OnOffState, ErrorCode) and 24 message entries. The library
      // matches these entries to the descriptor's message types by position, so reordering them
      // would attach the wrong parser and properties to a message. Each entry gives the type, its
      // static Parser, and the property names in field order, which are looked up by name. The
      // remaining arguments are oneof names, nested enums and nested messages. Only NodeRole
      // supplies nested enums (BaseRole, RoleFlags). AppConfigData's field appears as
      // "AppConfigData_" because C# forbids a member named like its enclosing type.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::JalnotorCommon.JalnotorCommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::RenroRio.OnOffState), typeof(global::RenroRio.ErrorCode), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.GenericMessage), global::RenroRio.GenericMessage.Parser, new[]{ "Wirepas" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.WirepasMessage), global::RenroRio.WirepasMessage.Parser, new[]{ "StatusEvent", "GetConfigsReq", "GetConfigsResp", "SetConfigReq", "SetConfigResp", "SendPacketReq", "SendPacketResp", "PacketReceivedEvent", "GetGatewayInfoReq", "GetGatewayInfoResp" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.SendPacketReq), global::RenroRio.SendPacketReq.Parser, new[]{ "Header", "DestinationAddress", "SourceEndpoint", "DestinationEndpoint", "Qos", "Payload", "InitialDelayMs", "IsUnackCsmaCa", "HopLimit", "Request" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.SendPacketResp), global::RenroRio.SendPacketResp.Parser, new[]{ "Header" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.PacketReceivedEvent), global::RenroRio.PacketReceivedEvent.Parser, new[]{ "Header", "SourceAddress", "DestinationAddress", "SourceEndpoint", "DestinationEndpoint", "TravelTimeMs", "RxTimeMsEpoch", "Qos", "Payload", "PayloadSize", "HopCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.RequestHeader), global::RenroRio.RequestHeader.Parser, new[]{ "ReqId", "SinkId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.EventHeader), global::RenroRio.EventHeader.Parser, new[]{ "GwId", "SinkId", "EventId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.ResponseHeader), global::RenroRio.ResponseHeader.Parser, new[]{ "ReqId", "GwId", "SinkId", "Res" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.FirmwareVersion), global::RenroRio.FirmwareVersion.Parser, new[]{ "Major", "Minor", "Maint", "Dev" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.NodeRole), global::RenroRio.NodeRole.Parser, new[]{ "Role", "Flags" }, null, new[]{ typeof(global::RenroRio.NodeRole.Types.BaseRole), typeof(global::RenroRio.NodeRole.Types.RoleFlags) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.AccessCycleRange), global::RenroRio.AccessCycleRange.Parser, new[]{ "MinMs", "MaxMs" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.ChannelRange), global::RenroRio.ChannelRange.Parser, new[]{ "MinChannel", "MaxChannel" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.AppConfigData), global::RenroRio.AppConfigData.Parser, new[]{ "DiagIntervalS", "AppConfigData_", "Seq" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.NetworkKeys), global::RenroRio.NetworkKeys.Parser, new[]{ "Cipher", "Authentication" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.SinkReadConfig), global::RenroRio.SinkReadConfig.Parser, new[]{ "SinkId", "NodeRole", "NodeAddress", "NetworkAddress", "NetworkChannel", "AppConfig", "ChannelMap", "AreKeysSet", "CurrentAcRange", "AcLimits", "MaxMtu", "ChannelLimits", "HwMagic", "StackProfile", "AppConfigMaxSize", "FirmwareVersion", "SinkState" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.SinkNewConfig), global::RenroRio.SinkNewConfig.Parser, new[]{ "SinkId", "NodeRole", "NodeAddress", "NetworkAddress", "NetworkChannel", "AppConfig", "ChannelMap", "Keys", "CurrentAcRange", "SinkState" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.GatewayInfo), global::RenroRio.GatewayInfo.Parser, new[]{ "CurrentTimeSEpoch", "GwModel", "GwVersion", "ImplementedApiVersion" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.StatusEvent), global::RenroRio.StatusEvent.Parser, new[]{ "Header", "Version", "State" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.GetConfigsReq), global::RenroRio.GetConfigsReq.Parser, new[]{ "Header" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.GetConfigsResp), global::RenroRio.GetConfigsResp.Parser, new[]{ "Header", "Configs" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.SetConfigReq), global::RenroRio.SetConfigReq.Parser, new[]{ "Header", "Config" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.SetConfigResp), global::RenroRio.SetConfigResp.Parser, new[]{ "Header", "Config" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.GetGwInfoReq), global::RenroRio.GetGwInfoReq.Parser, new[]{ "Header" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RenroRio.GetGwInfoResp), global::RenroRio.GetGwInfoResp.Parser, new[]{ "Header", "Info" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
