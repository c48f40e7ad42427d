/*
 * Holds one sink's configuration record as a protocol buffers message with seventeen fields (one
 * string, one enum, six nested messages and the rest scalars) and converts it to and from the
 * protobuf wire format. Reading goes through Parser or MergeFrom(CodedInputStream), which
 * dispatches on each wire tag and stores unrecognised tags in _unknownFields. Writing goes through
 * CalculateSize and WriteTo, which skip every field still at its default and then write the
 * unknown fields back out. The copy constructor, Equals and GetHashCode all cover the same
 * seventeen fields plus _unknownFields, so a field added to one of them must be added to all.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RenroRio {

  #region Messages

  /// <summary>
  /// Sealed, so no subclass can change its equality or wire layout. The typed IMessage interface
  /// lets the library's parser, formatter and merge helpers work on it.
  /// </summary>
  public sealed class SinkReadConfig : pb::IMessage<SinkReadConfig> {
    /// <summary>
    /// Single shared parser whose factory makes an empty instance; the parser then fills that
    /// instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<SinkReadConfig> _parser = new pb::MessageParser<SinkReadConfig>(() => new SinkReadConfig());
    /// <summary>
    /// Collects fields read from the wire whose tags this class has no case for. It stays null
    /// until the first such field arrives. It is then written out, sized, copied, merged and
    /// compared, so that data survives a read and write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Entry point for parsing, for example Parser.ParseFrom(bytes), which returns a new filled
    /// instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SinkReadConfig> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor at index 14 of the message types in WirepasMessagesReflection's
      // file descriptor, so reflection and JSON formatting for this class depend on that position
      // being this message.
      get { return global::RenroRio.WirepasMessagesReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member that forwards to the static Descriptor, so both routes return
      // the same object.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SinkReadConfig() {
    }

    /// <summary>
    /// Deep copy. Scalars and the enum are copied by value and the immutable string is shared,
    /// while each nested message is cloned so edits to the copy never reach other. A null nested
    /// message stays null rather than becoming an empty one, so Equals and WriteTo still treat it
    /// as absent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SinkReadConfig(SinkReadConfig other) : this() {
      sinkId_ = other.sinkId_;
      nodeRole_ = other.nodeRole_ != null ? other.nodeRole_.Clone() : null;
      nodeAddress_ = other.nodeAddress_;
      networkAddress_ = other.networkAddress_;
      networkChannel_ = other.networkChannel_;
      appConfig_ = other.appConfig_ != null ? other.appConfig_.Clone() : null;
      channelMap_ = other.channelMap_;
      areKeysSet_ = other.areKeysSet_;
      currentAcRange_ = other.currentAcRange_ != null ? other.currentAcRange_.Clone() : null;
      acLimits_ = other.acLimits_ != null ? other.acLimits_.Clone() : null;
      maxMtu_ = other.maxMtu_;
      channelLimits_ = other.channelLimits_ != null ? other.channelLimits_.Clone() : null;
      hwMagic_ = other.hwMagic_;
      stackProfile_ = other.stackProfile_;
      appConfigMaxSize_ = other.appConfigMaxSize_;
      firmwareVersion_ = other.firmwareVersion_ != null ? other.firmwareVersion_.Clone() : null;
      sinkState_ = other.sinkState_;
      // The unknown fields are copied too, so tags this class cannot read still appear in the
      // clone's WriteTo output.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SinkReadConfig Clone() {
      // Delegates to the copy constructor, so the result is a deep copy.
      return new SinkReadConfig(this);
    }

    /// <summary>Field number for the "sinkId" field.</summary>
    public const int SinkIdFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, so the Length checks in GetHashCode, WriteTo and CalculateSize
    /// never see null. An empty value counts as unset and is not serialised.
    /// </summary>
    private string sinkId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SinkId {
      get { return sinkId_; }
      set {
        // CheckNotNull throws on null, which keeps sinkId_ non-null; assign the empty string to
        // clear the field.
        sinkId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "nodeRole" field.</summary>
    public const int NodeRoleFieldNumber = 2;
    /// <summary>
    /// Null means the field is absent. The setter accepts null, so assigning null clears the field
    /// and stops WriteTo emitting field 2.
    /// </summary>
    private global::RenroRio.NodeRole nodeRole_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::RenroRio.NodeRole NodeRole {
      get { return nodeRole_; }
      set {
        nodeRole_ = value;
      }
    }

    /// <summary>Field number for the "nodeAddress" field.</summary>
    public const int NodeAddressFieldNumber = 3;
    /// <summary>
    /// Zero means unset for every scalar: a zero value is left out of the wire output, so a reader
    /// cannot tell an explicit 0 from a missing field.
    /// </summary>
    private uint nodeAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NodeAddress {
      get { return nodeAddress_; }
      set {
        nodeAddress_ = value;
      }
    }

    /// <summary>Field number for the "networkAddress" field.</summary>
    public const int NetworkAddressFieldNumber = 4;
    /// <summary>
    /// Written as a 64-bit varint with WriteUInt64, so small values take fewer bytes; like the
    /// other scalars it is omitted when zero.
    /// </summary>
    private ulong networkAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong NetworkAddress {
      get { return networkAddress_; }
      set {
        networkAddress_ = value;
      }
    }

    /// <summary>Field number for the "networkChannel" field.</summary>
    public const int NetworkChannelFieldNumber = 5;
    private uint networkChannel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NetworkChannel {
      get { return networkChannel_; }
      set {
        networkChannel_ = value;
      }
    }

    /// <summary>Field number for the "appConfig" field.</summary>
    public const int AppConfigFieldNumber = 6;
    private global::RenroRio.AppConfigData appConfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::RenroRio.AppConfigData AppConfig {
      get { return appConfig_; }
      set {
        appConfig_ = value;
      }
    }

    /// <summary>Field number for the "channelMap" field.</summary>
    public const int ChannelMapFieldNumber = 7;
    private uint channelMap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChannelMap {
      get { return channelMap_; }
      set {
        channelMap_ = value;
      }
    }

    /// <summary>Field number for the "areKeysSet" field.</summary>
    public const int AreKeysSetFieldNumber = 8;
    /// <summary>
    /// False is the default and is never written; true costs exactly two bytes, one tag and one
    /// value.
    /// </summary>
    private bool areKeysSet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AreKeysSet {
      get { return areKeysSet_; }
      set {
        areKeysSet_ = value;
      }
    }

    /// <summary>Field number for the "currentAcRange" field.</summary>
    public const int CurrentAcRangeFieldNumber = 9;
    /// <summary>
    /// CurrentAcRange and AcLimits share the AccessCycleRange type. Parsing and merging create a
    /// separate instance for each, so a change to one does not change the other.
    /// </summary>
    private global::RenroRio.AccessCycleRange currentAcRange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::RenroRio.AccessCycleRange CurrentAcRange {
      get { return currentAcRange_; }
      set {
        currentAcRange_ = value;
      }
    }

    /// <summary>Field number for the "acLimits" field.</summary>
    public const int AcLimitsFieldNumber = 10;
    private global::RenroRio.AccessCycleRange acLimits_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::RenroRio.AccessCycleRange AcLimits {
      get { return acLimits_; }
      set {
        acLimits_ = value;
      }
    }

    /// <summary>Field number for the "maxMtu" field.</summary>
    public const int MaxMtuFieldNumber = 11;
    private uint maxMtu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxMtu {
      get { return maxMtu_; }
      set {
        maxMtu_ = value;
      }
    }

    /// <summary>Field number for the "channelLimits" field.</summary>
    public const int ChannelLimitsFieldNumber = 12;
    private global::RenroRio.ChannelRange channelLimits_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::RenroRio.ChannelRange ChannelLimits {
      get { return channelLimits_; }
      set {
        channelLimits_ = value;
      }
    }

    /// <summary>Field number for the "hwMagic" field.</summary>
    public const int HwMagicFieldNumber = 13;
    private uint hwMagic_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint HwMagic {
      get { return hwMagic_; }
      set {
        hwMagic_ = value;
      }
    }

    /// <summary>Field number for the "stackProfile" field.</summary>
    public const int StackProfileFieldNumber = 14;
    private uint stackProfile_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StackProfile {
      get { return stackProfile_; }
      set {
        stackProfile_ = value;
      }
    }

    /// <summary>Field number for the "appConfigMaxSize" field.</summary>
    public const int AppConfigMaxSizeFieldNumber = 15;
    private uint appConfigMaxSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AppConfigMaxSize {
      get { return appConfigMaxSize_; }
      set {
        appConfigMaxSize_ = value;
      }
    }

    /// <summary>Field number for the "firmwareVersion" field.</summary>
    public const int FirmwareVersionFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first field whose tag needs two bytes, so WriteTo and CalculateSize handle
    /// fields 16 and 17 differently from fields 1 to 15.
    /// </summary>
    private global::RenroRio.FirmwareVersion firmwareVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::RenroRio.FirmwareVersion FirmwareVersion {
      get { return firmwareVersion_; }
      set {
        firmwareVersion_ = value;
      }
    }

    /// <summary>Field number for the "sinkState" field.</summary>
    public const int SinkStateFieldNumber = 17;
    /// <summary>
    /// An enum field whose default value counts as unset; WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom all skip it at the default.
    /// </summary>
    private global::RenroRio.OnOffState sinkState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::RenroRio.OnOffState SinkState {
      get { return sinkState_; }
      set {
        sinkState_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not a SinkReadConfig, and the typed
      // overload then reports null as unequal.
      return Equals(other as SinkReadConfig);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SinkReadConfig other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field and returns at the first difference. Strings use value equality
      // and nested messages use object.Equals, so two nulls match but a null and an empty message
      // do not.
      if (SinkId != other.SinkId) return false;
      if (!object.Equals(NodeRole, other.NodeRole)) return false;
      if (NodeAddress != other.NodeAddress) return false;
      if (NetworkAddress != other.NetworkAddress) return false;
      if (NetworkChannel != other.NetworkChannel) return false;
      if (!object.Equals(AppConfig, other.AppConfig)) return false;
      if (ChannelMap != other.ChannelMap) return false;
      if (AreKeysSet != other.AreKeysSet) return false;
      if (!object.Equals(CurrentAcRange, other.CurrentAcRange)) return false;
      if (!object.Equals(AcLimits, other.AcLimits)) return false;
      if (MaxMtu != other.MaxMtu) return false;
      if (!object.Equals(ChannelLimits, other.ChannelLimits)) return false;
      if (HwMagic != other.HwMagic) return false;
      if (StackProfile != other.StackProfile) return false;
      if (AppConfigMaxSize != other.AppConfigMaxSize) return false;
      if (!object.Equals(FirmwareVersion, other.FirmwareVersion)) return false;
      if (SinkState != other.SinkState) return false;
      // Unknown fields count as well, so two messages with the same known fields but different
      // unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default, so a default
      // field leaves the hash unchanged. Equal messages give equal hashes because Equals compares
      // the same fields.
      int hash = 1;
      if (SinkId.Length != 0) hash ^= SinkId.GetHashCode();
      if (nodeRole_ != null) hash ^= NodeRole.GetHashCode();
      if (NodeAddress != 0) hash ^= NodeAddress.GetHashCode();
      if (NetworkAddress != 0UL) hash ^= NetworkAddress.GetHashCode();
      if (NetworkChannel != 0) hash ^= NetworkChannel.GetHashCode();
      if (appConfig_ != null) hash ^= AppConfig.GetHashCode();
      if (ChannelMap != 0) hash ^= ChannelMap.GetHashCode();
      if (AreKeysSet != false) hash ^= AreKeysSet.GetHashCode();
      if (currentAcRange_ != null) hash ^= CurrentAcRange.GetHashCode();
      if (acLimits_ != null) hash ^= AcLimits.GetHashCode();
      if (MaxMtu != 0) hash ^= MaxMtu.GetHashCode();
      if (channelLimits_ != null) hash ^= ChannelLimits.GetHashCode();
      if (HwMagic != 0) hash ^= HwMagic.GetHashCode();
      if (StackProfile != 0) hash ^= StackProfile.GetHashCode();
      if (AppConfigMaxSize != 0) hash ^= AppConfigMaxSize.GetHashCode();
      if (firmwareVersion_ != null) hash ^= FirmwareVersion.GetHashCode();
      if (SinkState != default(global::RenroRio.OnOffState)) hash ^= SinkState.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text from the library's diagnostic formatter, for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order, each as a raw tag followed by its value.
      // The tag is the field number times 8 plus the wire type: SinkId is field 1,
      // length-delimited type 2, so 1*8+2 = 10; NodeAddress is field 3, varint type 0, so 3*8+0 =
      // 24.
      if (SinkId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(SinkId);
      }
      if (nodeRole_ != null) {
        output.WriteRawTag(18);
        // WriteMessage writes the nested message's length first and then its bytes.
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
      if (AreKeysSet != false) {
        output.WriteRawTag(64);
        output.WriteBool(AreKeysSet);
      }
      if (currentAcRange_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(CurrentAcRange);
      }
      if (acLimits_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(AcLimits);
      }
      if (MaxMtu != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(MaxMtu);
      }
      if (channelLimits_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(ChannelLimits);
      }
      if (HwMagic != 0) {
        output.WriteRawTag(104);
        output.WriteUInt32(HwMagic);
      }
      if (StackProfile != 0) {
        output.WriteRawTag(112);
        output.WriteUInt32(StackProfile);
      }
      if (AppConfigMaxSize != 0) {
        output.WriteRawTag(120);
        output.WriteUInt32(AppConfigMaxSize);
      }
      if (firmwareVersion_ != null) {
        // Field 16, length-delimited, gives 16*8+2 = 130. As a varint that needs two bytes: the
        // low seven bits 2 plus the continuation bit give 130, and 130 >> 7 gives 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(FirmwareVersion);
      }
      if (SinkState != default(global::RenroRio.OnOffState)) {
        // Field 17, varint, gives 17*8 = 136, which is also two bytes (136 then 1). The enum is
        // written as its int value.
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) SinkState);
      }
      if (_unknownFields != null) {
        // Unknown fields are written last, after every known field, and keep their order among
        // themselves.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly. Each present field adds its tag length (1 byte for fields 1
      // to 15, 2 for fields 16 and 17) plus its encoded value. A mismatch would corrupt the length
      // prefix written when this message is nested in another.
      int size = 0;
      if (SinkId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SinkId);
      }
      if (nodeRole_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body,
        // matching what WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NodeRole);
      }
      if (NodeAddress != 0) {
        // Varint size depends on the value: for example, NodeAddress 300 takes two bytes, so the
        // field costs 1 + 2 = 3.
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
      if (AreKeysSet != false) {
        // A bool is one varint byte, so a true AreKeysSet costs 1 tag byte plus 1 value byte.
        size += 1 + 1;
      }
      if (currentAcRange_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrentAcRange);
      }
      if (acLimits_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AcLimits);
      }
      if (MaxMtu != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxMtu);
      }
      if (channelLimits_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChannelLimits);
      }
      if (HwMagic != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(HwMagic);
      }
      if (StackProfile != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StackProfile);
      }
      if (AppConfigMaxSize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AppConfigMaxSize);
      }
      if (firmwareVersion_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(FirmwareVersion);
      }
      if (SinkState != default(global::RenroRio.OnOffState)) {
        // ComputeEnumSize sizes the enum's int value as a varint; with the two-byte tag, a
        // SinkState of 1 costs 2 + 1 = 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SinkState);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SinkReadConfig other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Scalars and the string are taken from other only when non-default, so a merge can never
      // reset a value to zero, false or empty. For example, with NodeAddress 5 here and 0 in
      // other, this message keeps 5.
      if (other.SinkId.Length != 0) {
        SinkId = other.SinkId;
      }
      // Nested messages merge recursively instead of being replaced. An empty instance is created
      // first if this side has none, then other's set fields are merged into it. Fields set only
      // here survive, and other's instance is never stored here, so later edits to other do not
      // leak in.
      if (other.nodeRole_ != null) {
        if (nodeRole_ == null) {
          NodeRole = new global::RenroRio.NodeRole();
        }
        NodeRole.MergeFrom(other.NodeRole);
      }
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
      if (other.AreKeysSet != false) {
        AreKeysSet = other.AreKeysSet;
      }
      if (other.currentAcRange_ != null) {
        if (currentAcRange_ == null) {
          CurrentAcRange = new global::RenroRio.AccessCycleRange();
        }
        CurrentAcRange.MergeFrom(other.CurrentAcRange);
      }
      if (other.acLimits_ != null) {
        if (acLimits_ == null) {
          AcLimits = new global::RenroRio.AccessCycleRange();
        }
        AcLimits.MergeFrom(other.AcLimits);
      }
      if (other.MaxMtu != 0) {
        MaxMtu = other.MaxMtu;
      }
      if (other.channelLimits_ != null) {
        if (channelLimits_ == null) {
          ChannelLimits = new global::RenroRio.ChannelRange();
        }
        ChannelLimits.MergeFrom(other.ChannelLimits);
      }
      if (other.HwMagic != 0) {
        HwMagic = other.HwMagic;
      }
      if (other.StackProfile != 0) {
        StackProfile = other.StackProfile;
      }
      if (other.AppConfigMaxSize != 0) {
        AppConfigMaxSize = other.AppConfigMaxSize;
      }
      if (other.firmwareVersion_ != null) {
        if (firmwareVersion_ == null) {
          FirmwareVersion = new global::RenroRio.FirmwareVersion();
        }
        FirmwareVersion.MergeFrom(other.FirmwareVersion);
      }
      if (other.SinkState != default(global::RenroRio.OnOffState)) {
        SinkState = other.SinkState;
      }
      // Adds other's unknown fields to this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. If a tag repeats, a scalar
      // takes the later value, while a nested message is merged into the existing instance.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags with no case are kept in _unknownFields rather than dropped. This includes a
            // known field number arriving with a different wire type, such as 26 for field 3.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            SinkId = input.ReadString();
            break;
          }
          case 18: {
            // Reuses an existing NodeRole, so parsing into a populated message merges into it
            // instead of replacing it.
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
            ChannelMap = input.ReadUInt32();
            break;
          }
          case 64: {
            AreKeysSet = input.ReadBool();
            break;
          }
          case 74: {
            if (currentAcRange_ == null) {
              CurrentAcRange = new global::RenroRio.AccessCycleRange();
            }
            input.ReadMessage(CurrentAcRange);
            break;
          }
          case 82: {
            if (acLimits_ == null) {
              AcLimits = new global::RenroRio.AccessCycleRange();
            }
            input.ReadMessage(AcLimits);
            break;
          }
          case 88: {
            MaxMtu = input.ReadUInt32();
            break;
          }
          case 98: {
            if (channelLimits_ == null) {
              ChannelLimits = new global::RenroRio.ChannelRange();
            }
            input.ReadMessage(ChannelLimits);
            break;
          }
          case 104: {
            HwMagic = input.ReadUInt32();
            break;
          }
          case 112: {
            StackProfile = input.ReadUInt32();
            break;
          }
          case 120: {
            AppConfigMaxSize = input.ReadUInt32();
            break;
          }
          // ReadTag returns the whole decoded varint, so field 16's two-byte tag arrives as the
          // single value 130 and can be matched directly.
          case 130: {
            if (firmwareVersion_ == null) {
              FirmwareVersion = new global::RenroRio.FirmwareVersion();
            }
            input.ReadMessage(FirmwareVersion);
            break;
          }
          case 136: {
            // The cast does not check the number against the enum's named values, so an unlisted
            // number is stored as-is and WriteTo writes it back unchanged.
            SinkState = (global::RenroRio.OnOffState) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
