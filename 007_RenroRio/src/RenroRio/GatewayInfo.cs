/*
 * Carries gateway details as a protobuf message with four scalar fields: an unsigned 64-bit epoch
 * time, model and version strings, and an unsigned 32-bit API version. Bytes come in through
 * Parser or MergeFrom(CodedInputStream), which dispatch on each wire tag and keep unrecognized
 * tags in _unknownFields. Bytes go out through WriteTo, and CalculateSize must predict that output
 * exactly. A field at its default (zero or empty string) is never written and never overrides a
 * target during merge, so a default value and an absent field look the same.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RenroRio {

#region Messages
public sealed class GatewayInfo : pb::IMessage<GatewayInfo>
{
  /// <summary>
  /// Shared parser whose factory gives each parse a fresh empty instance, which
  /// MergeFrom(CodedInputStream) then fills.
  /// </summary>
  private static readonly pb::MessageParser<GatewayInfo> _parser = new pb::MessageParser<GatewayInfo>(() => new GatewayInfo());
  /// <summary>
  /// Stays null until an unhandled tag arrives; it is written after the known fields, so
  /// unrecognized data survives a parse-and-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<GatewayInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 16 must be this message's place in the reflection descriptor's message list, or
    // reflection and JSON formatting would describe the wrong type.
    get { return WirepasMessagesReflection.Descriptor.MessageTypes[16]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GatewayInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GatewayInfo(GatewayInfo other) : this() {
    // Strings are immutable, so copying references yields an independent copy; only the
    // unknown-field set needs cloning.
    currentTimeSEpoch_ = other.currentTimeSEpoch_;
    gwModel_ = other.gwModel_;
    gwVersion_ = other.gwVersion_;
    implementedApiVersion_ = other.implementedApiVersion_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GatewayInfo Clone() {
    return new GatewayInfo(this);
  }

  /// <summary>Field number for the "current_time_s_epoch" field.</summary>
  public const int CurrentTimeSEpochFieldNumber = 1;
  private ulong currentTimeSEpoch_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ulong CurrentTimeSEpoch {
    get { return currentTimeSEpoch_; }
    set {
      currentTimeSEpoch_ = value;
    }
  }

  /// <summary>Field number for the "gw_model" field.</summary>
  public const int GwModelFieldNumber = 2;
  private string gwModel_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string GwModel {
    get { return gwModel_; }
    set {
      // Null throws ArgumentNullException; the empty string is the field's unset state.
      gwModel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "gw_version" field.</summary>
  public const int GwVersionFieldNumber = 3;
  private string gwVersion_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string GwVersion {
    get { return gwVersion_; }
    set {
      gwVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "implemented_api_version" field.</summary>
  public const int ImplementedApiVersionFieldNumber = 4;
  private uint implementedApiVersion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ImplementedApiVersion {
    get { return implementedApiVersion_; }
    set {
      implementedApiVersion_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as GatewayInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(GatewayInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CurrentTimeSEpoch != other.CurrentTimeSEpoch) return false;
    if (GwModel != other.GwModel) return false;
    if (GwVersion != other.GwVersion) return false;
    if (ImplementedApiVersion != other.ImplementedApiVersion) return false;
    // Unknown fields count too, so equal known values with different unrecognized data still
    // compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, so a message with all defaults and no
    // unknown fields hashes to 1.
    int hash = 1;
    if (CurrentTimeSEpoch != 0UL) hash ^= CurrentTimeSEpoch.GetHashCode();
    if (GwModel.Length != 0) hash ^= GwModel.GetHashCode();
    if (GwVersion.Length != 0) hash ^= GwVersion.GetHashCode();
    if (ImplementedApiVersion != 0) hash ^= ImplementedApiVersion.GetHashCode();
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
    // Fields are written in field-number order, each as a one-byte tag, (number << 3) | wire type.
    // Tag 8 is field 1 as a varint, 18 and 26 are length-delimited fields 2 and 3, and 32 is field
    // 4 as a varint.
    if (CurrentTimeSEpoch != 0UL) {
      output.WriteRawTag(8);
      output.WriteUInt64(CurrentTimeSEpoch);
    }
    if (GwModel.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(GwModel);
    }
    if (GwVersion.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(GwVersion);
    }
    if (ImplementedApiVersion != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(ImplementedApiVersion);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must mirror WriteTo step for step. For example, GwModel "abc" costs 1 tag + 1 length + 3
    // bytes = 5, and CurrentTimeSEpoch 300 costs 1 + 2 varint bytes = 3.
    int size = 0;
    if (CurrentTimeSEpoch != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(CurrentTimeSEpoch);
    }
    if (GwModel.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GwModel);
    }
    if (GwVersion.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GwVersion);
    }
    if (ImplementedApiVersion != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ImplementedApiVersion);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(GatewayInfo other) {
    if (other == null) {
      return;
    }
    // Only non-default source values are copied, so a merge can never reset a field to zero or
    // empty.
    if (other.CurrentTimeSEpoch != 0UL) {
      CurrentTimeSEpoch = other.CurrentTimeSEpoch;
    }
    if (other.GwModel.Length != 0) {
      GwModel = other.GwModel;
    }
    if (other.GwVersion.Length != 0) {
      GwVersion = other.GwVersion;
    }
    if (other.ImplementedApiVersion != 0) {
      ImplementedApiVersion = other.ImplementedApiVersion;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop; if a tag repeats, the later value
    // wins.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unlisted tags land here, including a known field number sent with another wire type
          // (field 1 as tag 10, say), and are stored rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          CurrentTimeSEpoch = input.ReadUInt64();
          break;
        }
        case 18: {
          GwModel = input.ReadString();
          break;
        }
        case 26: {
          GwVersion = input.ReadString();
          break;
        }
        case 32: {
          ImplementedApiVersion = input.ReadUInt32();
          break;
        }
      }
    }
  }

}
#endregion

}
