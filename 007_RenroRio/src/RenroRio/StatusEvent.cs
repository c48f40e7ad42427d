/*
 * Carries a status event as a protobuf message with a nested EventHeader, an unsigned version and
 * an on/off state enum. Bytes enter through Parser or MergeFrom(CodedInputStream) and leave
 * through WriteTo, whose length CalculateSize must predict exactly. Unrecognized tags are kept in
 * _unknownFields and written back last. A zero version or state is never written, while the header
 * counts as present whenever it is non-null.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RenroRio {

#region Messages
public sealed class StatusEvent : pb::IMessage<StatusEvent>
{
  /// <summary>
  /// Shared parser; each parse fills a fresh instance made by this factory.
  /// </summary>
  private static readonly pb::MessageParser<StatusEvent> _parser = new pb::MessageParser<StatusEvent>(() => new StatusEvent());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<StatusEvent> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 17 must be this message's place in the reflection descriptor's message list.
    get { return WirepasMessagesReflection.Descriptor.MessageTypes[17]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public StatusEvent() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public StatusEvent(StatusEvent other) : this() {
    // The header is deep-cloned so the copy and the source never share it; a null header stays
    // null.
    Header = other.header_ != null ? other.Header.Clone() : null;
    version_ = other.version_;
    state_ = other.state_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public StatusEvent Clone() {
    return new StatusEvent(this);
  }

  /// <summary>Field number for the "header" field.</summary>
  public const int HeaderFieldNumber = 1;
  private global::RenroRio.EventHeader header_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RenroRio.EventHeader Header {
    get { return header_; }
    set {
      header_ = value;
    }
  }

  /// <summary>Field number for the "version" field.</summary>
  public const int VersionFieldNumber = 2;
  private uint version_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Version {
    get { return version_; }
    set {
      version_ = value;
    }
  }

  /// <summary>Field number for the "state" field.</summary>
  public const int StateFieldNumber = 3;
  private global::RenroRio.OnOffState state_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RenroRio.OnOffState State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as StatusEvent);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(StatusEvent other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // A null header and an empty header compare unequal, since object.Equals sees one side as
    // null.
    if (!object.Equals(Header, other.Header)) return false;
    if (Version != other.Version) return false;
    if (State != other.State) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only the header when present and non-zero scalars, plus any unknown
    // fields.
    int hash = 1;
    if (header_ != null) hash ^= Header.GetHashCode();
    if (Version != 0) hash ^= Version.GetHashCode();
    if (State != 0) hash ^= State.GetHashCode();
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
    // Tag 10 is field 1, length-delimited; tag 16 is field 2 as a varint; tag 24 is field 3, the
    // enum, as a varint.
    if (header_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Header);
    }
    if (Version != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(Version);
    }
    if (State != 0) {
      output.WriteRawTag(24);
      output.WriteEnum((int) State);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (header_ != null) {
      // Includes the header's length prefix and its own CalculateSize, so both must stay
      // consistent with their WriteTo.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
    }
    if (Version != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Version);
    }
    if (State != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(StatusEvent other) {
    if (other == null) {
      return;
    }
    // A missing target header is created first, and the source header is then merged into it
    // rather than replacing it.
    if (other.header_ != null) {
      if (header_ == null) {
        Header = new global::RenroRio.EventHeader();
      }
      Header.MergeFrom(other.Header);
    }
    if (other.Version != 0) {
      Version = other.Version;
    }
    // A zero version or state in the source leaves this message's value untouched.
    if (other.State != 0) {
      State = other.State;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reading stops when ReadTag returns 0 at end of input; unmatched tags fall to the default
    // branch and are preserved.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A repeated tag 10 merges into the same header instead of replacing it.
          if (header_ == null) {
            Header = new global::RenroRio.EventHeader();
          }
          input.ReadMessage(Header);
          break;
        }
        case 16: {
          Version = input.ReadUInt32();
          break;
        }
        case 24: {
          // The cast accepts any int, so an undefined state number is stored as is and re-emitted
          // by WriteTo.
          state_ = (global::RenroRio.OnOffState) input.ReadEnum();
          break;
        }
      }
    }
  }

}
#endregion

}
