/*
 * Defines two protobuf message classes that are serialized by hand-written wire logic:
 * SendPacketReq, which carries a request header, destination address, endpoints, QoS, payload
 * bytes, delay, CSMA-CA flag, hop limit and an optional JalnotorCommon request, and
 * SendPacketResp, which carries only a response header. Each class pairs WriteTo with
 * CalculateSize, which must agree byte for byte, and pairs MergeFrom(CodedInputStream) with
 * WriteTo through the same tag numbers. Fields holding a default value (zero, false, empty bytes
 * or null message) are never written, so a parsed message cannot tell "unset" from "default". Tags
 * the code does not recognize are kept in _unknownFields, so they survive a read-then-write round
 * trip.
 */
using JalnotorCommon;
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;

namespace RenroRio
{
  /// <summary>Sends a single packet from sink to any given node (destination EP and address)</summary>
  public sealed class SendPacketReq : Google.Protobuf.IMessage<SendPacketReq>, Google.Protobuf.IMessage, IEquatable<SendPacketReq>, IDeepCloneable<SendPacketReq>
  {
    /// <summary>
    /// Holds fields read from the wire whose tags match no case in MergeFrom; it stays null until
    /// the first such field arrives, and every consumer checks for null.
    /// </summary>
    private Google.Protobuf.UnknownFieldSet _unknownFields;
    /// <summary>
    /// Each field number is combined with a wire type to form the tag used below: tag = (number
    /// &lt;&lt; 3) | wiretype, so field 1 as a length-delimited message gives (1 &lt;&lt; 3) | 2 =
    /// 10.
    /// </summary>
    public const int HeaderFieldNumber = 1;
    private RenroRio.RequestHeader header_;
    public const int DestinationAddressFieldNumber = 2;
    private uint destinationAddress_;
    public const int SourceEndpointFieldNumber = 3;
    private uint sourceEndpoint_;
    public const int DestinationEndpointFieldNumber = 4;
    private uint destinationEndpoint_;
    public const int QosFieldNumber = 5;
    private uint qos_;
    public const int PayloadFieldNumber = 6;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so Payload.Length can be read without a null
    /// check in WriteTo, CalculateSize, GetHashCode and MergeFrom.
    /// </summary>
    private Google.Protobuf.ByteString payload_ = Google.Protobuf.ByteString.Empty;
    public const int InitialDelayMsFieldNumber = 7;
    private uint initialDelayMs_;
    public const int IsUnackCsmaCaFieldNumber = 8;
    private bool isUnackCsmaCa_;
    public const int HopLimitFieldNumber = 9;
    private uint hopLimit_;
    public const int RequestFieldNumber = 10;
    private JalnotorCommon.JalnotorInputBaseRequest request_;

    /// <summary>
    /// A single parser instance shared by all callers; its factory creates a fresh empty message
    /// for each parse.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<SendPacketReq> _parser = new Google.Protobuf.MessageParser<SendPacketReq>(() => new SendPacketReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<SendPacketReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // The descriptor is fetched by its position in the generated file descriptor's message list,
      // so index 2 must stay in step with the order of messages in that file.
      get { return global::RenroRio.WirepasMessagesReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendPacketReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendPacketReq(SendPacketReq other) : this() {
      // Nested messages are cloned so the copy and the original can be mutated independently;
      // scalars are copied by value.
      header_ = other.header_ != null ? other.header_.Clone() : null;
      destinationAddress_ = other.destinationAddress_;
      sourceEndpoint_ = other.sourceEndpoint_;
      destinationEndpoint_ = other.destinationEndpoint_;
      qos_ = other.qos_;
      // ByteString is immutable, so sharing the same instance between copies is enough for an
      // independent clone.
      payload_ = other.payload_;
      initialDelayMs_ = other.initialDelayMs_;
      isUnackCsmaCa_ = other.isUnackCsmaCa_;
      hopLimit_ = other.hopLimit_;
      request_ = other.request_ != null ? other.request_.Clone() : null;
      // UnknownFieldSet.Clone returns null for a null input, which keeps the copy's "no unknown
      // fields" state intact.
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendPacketReq Clone() {
      return new SendPacketReq(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RenroRio.RequestHeader Header {
      get { return header_; }
      set {
        // Null is accepted here and means the header is absent; WriteTo then skips field 1.
        header_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DestinationAddress {
      get { return destinationAddress_; }
      set {
        destinationAddress_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SourceEndpoint {
      get { return sourceEndpoint_; }
      set {
        sourceEndpoint_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DestinationEndpoint {
      get { return destinationEndpoint_; }
      set {
        destinationEndpoint_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Qos {
      get { return qos_; }
      set {
        qos_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Google.Protobuf.ByteString Payload {
      get { return payload_; }
      set {
        // Unlike the message-typed properties, a null payload is rejected with an exception; use
        // ByteString.Empty to clear it.
        payload_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InitialDelayMs {
      get { return initialDelayMs_; }
      set {
        initialDelayMs_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsUnackCsmaCa {
      get { return isUnackCsmaCa_; }
      set {
        isUnackCsmaCa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint HopLimit {
      get { return hopLimit_; }
      set {
        hopLimit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JalnotorCommon.JalnotorInputBaseRequest Request {
      get { return request_; }
      set {
        request_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The "as" cast yields null for other types, which the typed overload treats as unequal.
      return Equals(other as SendPacketReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SendPacketReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles the case where one or both headers are null before falling back to
      // the header's own Equals.
      if (!object.Equals(Header, other.Header)) return false;
      if (DestinationAddress != other.DestinationAddress) return false;
      if (SourceEndpoint != other.SourceEndpoint) return false;
      if (DestinationEndpoint != other.DestinationEndpoint) return false;
      if (Qos != other.Qos) return false;
      // ByteString overloads == to compare contents, so two distinct instances holding the same
      // bytes count as equal.
      if (Payload != other.Payload) return false;
      if (InitialDelayMs != other.InitialDelayMs) return false;
      if (IsUnackCsmaCa != other.IsUnackCsmaCa) return false;
      if (HopLimit != other.HopLimit) return false;
      if (!object.Equals(Request, other.Request)) return false;
      // Unknown fields take part in equality, so two messages with identical known fields but
      // different unrecognized data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Only non-default fields are XORed in, which matches WriteTo's skipping of defaults; for
      // example a message with only DestinationAddress = 5 hashes to 1 ^ 5.GetHashCode().
      int hash = 1;
      if (header_ != null) hash ^= Header.GetHashCode();
      if (DestinationAddress != 0) hash ^= DestinationAddress.GetHashCode();
      if (SourceEndpoint != 0) hash ^= SourceEndpoint.GetHashCode();
      if (DestinationEndpoint != 0) hash ^= DestinationEndpoint.GetHashCode();
      if (Qos != 0) hash ^= Qos.GetHashCode();
      if (Payload.Length != 0) hash ^= Payload.GetHashCode();
      if (InitialDelayMs != 0) hash ^= InitialDelayMs.GetHashCode();
      if (IsUnackCsmaCa != false) hash ^= IsUnackCsmaCa.GetHashCode();
      if (HopLimit != 0) hash ^= HopLimit.GetHashCode();
      if (request_ != null) hash ^= Request.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (header_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited); WriteMessage then writes the
        // nested message's length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Header);
      }
      if (DestinationAddress != 0) {
        // Tag 16 is field 2 with wire type 0 (varint); each scalar uint field below uses (number
        // << 3) | 0, giving 24, 32, 40, 56 and 72.
        output.WriteRawTag(16);
        output.WriteUInt32(DestinationAddress);
      }
      if (SourceEndpoint != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(SourceEndpoint);
      }
      if (DestinationEndpoint != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(DestinationEndpoint);
      }
      if (Qos != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Qos);
      }
      if (Payload.Length != 0) {
        // Tag 50 is field 6 with wire type 2: (6 << 3) | 2 = 50.
        output.WriteRawTag(50);
        output.WriteBytes(Payload);
      }
      if (InitialDelayMs != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(InitialDelayMs);
      }
      if (IsUnackCsmaCa != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsUnackCsmaCa);
      }
      if (HopLimit != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(HopLimit);
      }
      if (request_ != null) {
        // Tag 82 is field 10 with wire type 2: (10 << 3) | 2 = 82.
        output.WriteRawTag(82);
        output.WriteMessage(Request);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known ones, so they are re-emitted even though
        // this class cannot interpret them.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every tag used here is below 128 and fits in a single varint byte, which is where each
      // leading 1 comes from.
      int size = 0;
      if (header_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested message's own size.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Header);
      }
      if (DestinationAddress != 0) {
        // A uint varint takes 1 to 5 bytes; for example DestinationAddress = 300 takes 2 bytes, so
        // this field adds 1 + 2 = 3.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(DestinationAddress);
      }
      if (SourceEndpoint != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(SourceEndpoint);
      }
      if (DestinationEndpoint != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(DestinationEndpoint);
      }
      if (Qos != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Qos);
      }
      if (Payload.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeBytesSize(Payload);
      }
      if (InitialDelayMs != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(InitialDelayMs);
      }
      if (IsUnackCsmaCa != false) {
        // One byte for tag 64 plus one byte for the encoded true value.
        size += 1 + 1;
      }
      if (HopLimit != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(HopLimit);
      }
      if (request_ != null) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Request);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SendPacketReq other) {
      // A null source is treated as an empty message, leaving this one unchanged.
      if (other == null) {
        return;
      }
      if (other.header_ != null) {
        // A missing header is created first so the incoming header is merged into it field by
        // field rather than replacing an existing header wholesale.
        if (header_ == null) {
          Header = new RenroRio.RequestHeader();
        }
        Header.MergeFrom(other.Header);
      }
      // Scalars are copied only when non-zero, so merging cannot reset a field back to 0; to clear
      // one, set the property directly.
      if (other.DestinationAddress != 0) {
        DestinationAddress = other.DestinationAddress;
      }
      if (other.SourceEndpoint != 0) {
        SourceEndpoint = other.SourceEndpoint;
      }
      if (other.DestinationEndpoint != 0) {
        DestinationEndpoint = other.DestinationEndpoint;
      }
      if (other.Qos != 0) {
        Qos = other.Qos;
      }
      // An empty source payload leaves this payload as it is; a non-empty one replaces it entirely
      // rather than being appended.
      if (other.Payload.Length != 0) {
        Payload = other.Payload;
      }
      if (other.InitialDelayMs != 0) {
        InitialDelayMs = other.InitialDelayMs;
      }
      if (other.IsUnackCsmaCa != false) {
        IsUnackCsmaCa = other.IsUnackCsmaCa;
      }
      if (other.HopLimit != 0) {
        HopLimit = other.HopLimit;
      }
      if (other.request_ != null) {
        if (request_ == null) {
          Request = new JalnotorCommon.JalnotorInputBaseRequest();
        }
        Request.MergeFrom(other.Request);
      }
      // Unknown fields from both messages are combined; the result stays null only if both sides
      // were null.
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; each iteration consumes
      // exactly one field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unrecognized tag, or a known field number sent with a different wire type (so its
            // tag differs), ends up here and is stored rather than dropped.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If field 1 appears more than once in the input, later occurrences are merged into
            // the header already built instead of replacing it.
            if (header_ == null) {
              Header = new RenroRio.RequestHeader();
            }
            input.ReadMessage(Header);
            break;
          }
          case 16: {
            // A repeated scalar tag overwrites the earlier value, so the last occurrence in the
            // input wins.
            DestinationAddress = input.ReadUInt32();
            break;
          }
          case 24: {
            SourceEndpoint = input.ReadUInt32();
            break;
          }
          case 32: {
            DestinationEndpoint = input.ReadUInt32();
            break;
          }
          case 40: {
            Qos = input.ReadUInt32();
            break;
          }
          case 50: {
            // ReadBytes gives a new ByteString, and the setter's null check always passes here.
            Payload = input.ReadBytes();
            break;
          }
          case 56: {
            InitialDelayMs = input.ReadUInt32();
            break;
          }
          case 64: {
            IsUnackCsmaCa = input.ReadBool();
            break;
          }
          case 72: {
            HopLimit = input.ReadUInt32();
            break;
          }
          case 82: {
            // As with the header, repeated occurrences of field 10 merge into one
            // JalnotorInputBaseRequest.
            if (request_ == null) {
              Request = new JalnotorCommon.JalnotorInputBaseRequest();
            }
            input.ReadMessage(Request);
            break;
          }
        }
      }
    }

  }

  /// <summary>Response of SendPacketReq</summary>
  public sealed class SendPacketResp : Google.Protobuf.IMessage<SendPacketResp>, Google.Protobuf.IMessage, IEquatable<SendPacketResp>, IDeepCloneable<SendPacketResp>
  {
    /// <summary>
    /// Carries unrecognized fields through the round trip, exactly as in SendPacketReq.
    /// </summary>
    private Google.Protobuf.UnknownFieldSet _unknownFields;
    public const int HeaderFieldNumber = 1;
    /// <summary>
    /// The only known field; a null value means no header was received or set.
    /// </summary>
    private RenroRio.ResponseHeader header_;

    private static readonly Google.Protobuf.MessageParser<SendPacketResp> _parser = new Google.Protobuf.MessageParser<SendPacketResp>(() => new SendPacketResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<SendPacketResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 3 is this message's position in the same generated descriptor list that
      // SendPacketReq looks up at index 2.
      get { return global::RenroRio.WirepasMessagesReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendPacketResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendPacketResp(SendPacketResp other) : this() {
      // The header is deep-cloned so that mutating the copy's header does not affect the original.
      header_ = other.header_ != null ? other.header_.Clone() : null;
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendPacketResp Clone() {
      return new SendPacketResp(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RenroRio.ResponseHeader Header {
      get { return header_; }
      set {
        header_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SendPacketResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SendPacketResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Header, other.Header)) return false;
      // Unknown fields count toward equality here as well.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (header_ != null) hash ^= Header.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (header_ != null) {
        // Tag 10 is field 1, length-delimited, matching case 10 in the parser below.
        output.WriteRawTag(10);
        output.WriteMessage(Header);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (header_ != null) {
        // One byte for tag 10, plus the header's length prefix and body from ComputeMessageSize.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Header);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SendPacketResp other) {
      if (other == null) {
        return;
      }
      // The incoming header is merged into an existing or newly created one, so fields the source
      // leaves at default keep their current values.
      if (other.header_ != null) {
        if (header_ == null) {
          Header = new RenroRio.ResponseHeader();
        }
        Header.MergeFrom(other.Header);
      }
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag other than 10 is kept in _unknownFields, so a newer sender's extra fields
            // survive re-serialization.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // The header is created on first sight and reused if tag 10 repeats, so repeated
            // headers merge into one.
            if (header_ == null) {
              Header = new RenroRio.ResponseHeader();
            }
            input.ReadMessage(Header);
            break;
          }
        }
      }
    }
  }
}
