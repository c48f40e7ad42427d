/*
 * Carries a sink configuration as a protobuf message made of scalar addresses, a channel and
 * channel map, an identifier string, an on/off state enum and four nested messages. Scalars and
 * the enum at zero or empty are not written and do not override during merge. Nested messages
 * count as present whenever their reference is non-null, whatever they contain. Clone deep-copies
 * the nested messages, both MergeFrom overloads merge into them recursively, creating each one the
 * first time it is needed, and CalculateSize must agree with WriteTo byte for byte.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RenroRio {

#region Messages
public sealed class SinkNewConfig : pb::IMessage<SinkNewConfig>
{
  /// <summary>
  /// Shared parser; each parse starts from a new empty instance produced by this factory.
  /// </summary>
  private static readonly pb::MessageParser<SinkNewConfig> _parser = new pb::MessageParser<SinkNewConfig>(() => new SinkNewConfig());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<SinkNewConfig> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 15 must match this message's position in the reflection descriptor's message list, or
    // reflection and JSON output describe the wrong type.
    get { return WirepasMessagesReflection.Descriptor.MessageTypes[15]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SinkNewConfig() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SinkNewConfig(SinkNewConfig other) : this() {
    sinkId_ = other.sinkId_;
    // Nested messages are cloned rather than shared, so editing a copy's NodeRole, AppConfig, Keys
    // or CurrentAcRange leaves the source untouched; null stays null.
    NodeRole = other.nodeRole_ != null ? other.NodeRole.Clone() : null;
    nodeAddress_ = other.nodeAddress_;
    networkAddress_ = other.networkAddress_;
    networkChannel_ = other.networkChannel_;
    appConfig_ = other.appConfig_ != null ? other.AppConfig.Clone() : null;
    channelMap_ = other.channelMap_;
    Keys = other.keys_ != null ? other.Keys.Clone() : null;
    CurrentAcRange = other.currentAcRange_ != null ? other.CurrentAcRange.Clone() : null;
    sinkState_ = other.sinkState_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SinkNewConfig Clone() {
    return new SinkNewConfig(this);
  }

  /// <summary>Field number for the "sink_id" field.</summary>
  public const int SinkIdFieldNumber = 1;
  private string sinkId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string SinkId {
    get { return sinkId_; }
    set {
      // Rejects null with an exception; the empty string means unset and is not serialized.
      sinkId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "node_role" field.</summary>
  public const int NodeRoleFieldNumber = 2;
  /// <summary>
  /// Null means absent; unlike the string setter this one accepts null, which is how a nested field
  /// is cleared.
  /// </summary>
  private global::RenroRio.NodeRole nodeRole_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RenroRio.NodeRole NodeRole {
    get { return nodeRole_; }
    set {
      nodeRole_ = value;
    }
  }

  /// <summary>Field number for the "node_address" field.</summary>
  public const int NodeAddressFieldNumber = 3;
  private uint nodeAddress_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NodeAddress {
    get { return nodeAddress_; }
    set {
      nodeAddress_ = value;
    }
  }

  /// <summary>Field number for the "network_address" field.</summary>
  public const int NetworkAddressFieldNumber = 4;
  private ulong networkAddress_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ulong NetworkAddress {
    get { return networkAddress_; }
    set {
      networkAddress_ = value;
    }
  }

  /// <summary>Field number for the "network_channel" field.</summary>
  public const int NetworkChannelFieldNumber = 5;
  private uint networkChannel_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NetworkChannel {
    get { return networkChannel_; }
    set {
      networkChannel_ = value;
    }
  }

  /// <summary>Field number for the "app_config" field.</summary>
  public const int AppConfigFieldNumber = 6;
  private global::RenroRio.AppConfigData appConfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RenroRio.AppConfigData AppConfig {
    get { return appConfig_; }
    set {
      appConfig_ = value;
    }
  }

  /// <summary>Field number for the "channel_map" field.</summary>
  public const int ChannelMapFieldNumber = 7;
  private uint channelMap_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ChannelMap {
    get { return channelMap_; }
    set {
      channelMap_ = value;
    }
  }

  /// <summary>Field number for the "keys" field.</summary>
  public const int KeysFieldNumber = 8;
  private global::RenroRio.NetworkKeys keys_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RenroRio.NetworkKeys Keys {
    get { return keys_; }
    set {
      keys_ = value;
    }
  }

  /// <summary>Field number for the "current_ac_range" field.</summary>
  public const int CurrentAcRangeFieldNumber = 9;
  private global::RenroRio.AccessCycleRange currentAcRange_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RenroRio.AccessCycleRange CurrentAcRange {
    get { return currentAcRange_; }
    set {
      currentAcRange_ = value;
    }
  }

  /// <summary>Field number for the "sink_state" field.</summary>
  public const int SinkStateFieldNumber = 10;
  /// <summary>
  /// Zero is the default state and is never written, so a receiver cannot tell it from an unset
  /// state.
  /// </summary>
  private global::RenroRio.OnOffState sinkState_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RenroRio.OnOffState SinkState {
    get { return sinkState_; }
    set {
      sinkState_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as SinkNewConfig);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(SinkNewConfig other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SinkId != other.SinkId) return false;
    // object.Equals handles null on either side, but a null nested message and an empty one
    // compare unequal even though neither holds data.
    if (!object.Equals(NodeRole, other.NodeRole)) return false;
    if (NodeAddress != other.NodeAddress) return false;
    if (NetworkAddress != other.NetworkAddress) return false;
    if (NetworkChannel != other.NetworkChannel) return false;
    if (!object.Equals(AppConfig, other.AppConfig)) return false;
    if (ChannelMap != other.ChannelMap) return false;
    if (!object.Equals(Keys, other.Keys)) return false;
    if (!object.Equals(CurrentAcRange, other.CurrentAcRange)) return false;
    if (SinkState != other.SinkState) return false;
    // Unrecognized fields are part of equality as well.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (SinkId.Length != 0) hash ^= SinkId.GetHashCode();
    // Tests the backing field so only present nested messages contribute; each one's own
    // GetHashCode covers its contents.
    if (nodeRole_ != null) hash ^= NodeRole.GetHashCode();
    if (NodeAddress != 0) hash ^= NodeAddress.GetHashCode();
    if (NetworkAddress != 0UL) hash ^= NetworkAddress.GetHashCode();
    if (NetworkChannel != 0) hash ^= NetworkChannel.GetHashCode();
    if (appConfig_ != null) hash ^= AppConfig.GetHashCode();
    if (ChannelMap != 0) hash ^= ChannelMap.GetHashCode();
    if (keys_ != null) hash ^= Keys.GetHashCode();
    if (currentAcRange_ != null) hash ^= CurrentAcRange.GetHashCode();
    if (SinkState != 0) hash ^= SinkState.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tags are (field number << 3) | wire type. Tags 10, 18, 50, 66 and 74 are length-delimited
    // fields 1, 2, 6, 8 and 9; tags 24, 32, 40, 56 and 80 are varint fields 3, 4, 5, 7 and 10.
    if (SinkId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(SinkId);
    }
    // A present nested message is written even when empty, as its tag followed by a zero length,
    // so presence survives the round trip.
    if (nodeRole_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(NodeRole);
    }
    if (NodeAddress != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(NodeAddress);
    }
    if (NetworkAddress != 0UL) {
      output.WriteRawTag(32);
      output.WriteUInt64(NetworkAddress);
    }
    if (NetworkChannel != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(NetworkChannel);
    }
    if (appConfig_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(AppConfig);
    }
    if (ChannelMap != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(ChannelMap);
    }
    if (keys_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(Keys);
    }
    if (currentAcRange_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(CurrentAcRange);
    }
    if (SinkState != 0) {
      output.WriteRawTag(80);
      // The enum goes on the wire as its underlying int, encoded as a varint.
      output.WriteEnum((int) SinkState);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Every field number here is below 16, so one tag byte per field is enough. ComputeMessageSize
    // adds the length prefix to the nested message's own CalculateSize, so sizes must agree all
    // the way down the tree or length prefixes break.
    int size = 0;
    if (SinkId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SinkId);
    }
    if (nodeRole_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(NodeRole);
    }
    if (NodeAddress != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NodeAddress);
    }
    if (NetworkAddress != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(NetworkAddress);
    }
    if (NetworkChannel != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NetworkChannel);
    }
    if (appConfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AppConfig);
    }
    if (ChannelMap != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChannelMap);
    }
    if (keys_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Keys);
    }
    if (currentAcRange_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrentAcRange);
    }
    if (SinkState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SinkState);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(SinkNewConfig other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    if (other.SinkId.Length != 0) {
      SinkId = other.SinkId;
    }
    if (other.nodeRole_ != null) {
      // The target is created only when missing and then merged into, so values already in it
      // survive unless the source overrides them.
      if (nodeRole_ == null) {
        NodeRole = new global::RenroRio.NodeRole();
      }
      NodeRole.MergeFrom(other.NodeRole);
    }
    // Zero or empty source scalars are skipped, so merging cannot clear a value that is already
    // set.
    if (other.NodeAddress != 0) {
      NodeAddress = other.NodeAddress;
    }
    if (other.NetworkAddress != 0UL) {
      NetworkAddress = other.NetworkAddress;
    }
    if (other.NetworkChannel != 0) {
      NetworkChannel = other.NetworkChannel;
    }
    if (other.appConfig_ != null) {
      if (appConfig_ == null) {
        AppConfig = new global::RenroRio.AppConfigData();
      }
      AppConfig.MergeFrom(other.AppConfig);
    }
    if (other.ChannelMap != 0) {
      ChannelMap = other.ChannelMap;
    }
    if (other.keys_ != null) {
      if (keys_ == null) {
        Keys = new global::RenroRio.NetworkKeys();
      }
      Keys.MergeFrom(other.Keys);
    }
    if (other.currentAcRange_ != null) {
      if (currentAcRange_ == null) {
        CurrentAcRange = new global::RenroRio.AccessCycleRange();
      }
      CurrentAcRange.MergeFrom(other.CurrentAcRange);
    }
    if (other.SinkState != 0) {
      SinkState = other.SinkState;
    }
    // Unknown fields from both sides are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input; any tag not matched below, including a known number with
    // an unexpected wire type, is kept as an unknown field.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          SinkId = input.ReadString();
          break;
        }
        case 18: {
          // A repeated tag 18 merges into the existing NodeRole instead of replacing it, matching
          // the object-merge rule above.
          if (nodeRole_ == null) {
            NodeRole = new global::RenroRio.NodeRole();
          }
          input.ReadMessage(NodeRole);
          break;
        }
        case 24: {
          NodeAddress = input.ReadUInt32();
          break;
        }
        case 32: {
          NetworkAddress = input.ReadUInt64();
          break;
        }
        case 40: {
          NetworkChannel = input.ReadUInt32();
          break;
        }
        case 50: {
          if (appConfig_ == null) {
            AppConfig = new global::RenroRio.AppConfigData();
          }
          input.ReadMessage(AppConfig);
          break;
        }
        case 56: {
          // For scalars a repeated tag simply overwrites, so the last occurrence wins.
          ChannelMap = input.ReadUInt32();
          break;
        }
        case 66: {
          if (keys_ == null) {
            Keys = new global::RenroRio.NetworkKeys();
          }
          input.ReadMessage(Keys);
          break;
        }
        case 74: {
          if (currentAcRange_ == null) {
            CurrentAcRange = new global::RenroRio.AccessCycleRange();
          }
          input.ReadMessage(CurrentAcRange);
          break;
        }
        case 80: {
          // The int is cast without checking it against the named values, so a number with no
          // named member is kept and written back unchanged.
          sinkState_ = (global::RenroRio.OnOffState) input.ReadEnum();
          break;
        }
      }
    }
  }

}
#endregion

}
#endregion
