/*
 * Defines four protocol buffer message classes (PackageVersion, GetHomeBannersRes, Banner and
 * GetAppRecommendsRes) that convert between C# objects and the protobuf binary wire format through
 * Google.Protobuf. Each class keeps its values in private backing fields and fills them from a
 * CodedInputStream by switching on wire tags. WriteTo emits the fields in field-number order, and
 * CalculateSize predicts how many bytes WriteTo will produce. Scalar fields still at their default
 * (zero, empty string, false) are skipped when writing, sizing, merging and hashing, so a new
 * instance serializes to zero bytes. Tags no case recognises are kept in _unknownFields and
 * written back after the known fields, and the two response classes decode their list elements
 * through each element type's static Parser.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Message with five scalar fields numbered 1 to 5; its Descriptor reads entry 2 of
/// MirageProtoBufReflection's message type list, so this class and that list must agree on
/// position.
/// </summary>
public sealed class PackageVersion : pb::IMessage<PackageVersion>
{
  /// <summary>
  /// The parser builds each result by creating an empty PackageVersion through this factory and
  /// then merging the input into it, so parsing always starts from all-default fields.
  /// </summary>
  private static readonly pb::MessageParser<PackageVersion> _parser = new pb::MessageParser<PackageVersion>(() => new PackageVersion());
  /// <summary>
  /// Holds every field read from input whose tag matches no case in MergeFrom; the null checks in
  /// WriteTo, CalculateSize and GetHashCode let it stay null until the first unrecognised tag
  /// arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PackageVersion() {
  }

  /// <summary>
  /// Copies field by field: strings are immutable, so sharing their references is harmless, while
  /// the unknown-field set is cloned so later merges into the copy leave the original untouched.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PackageVersion(PackageVersion other) : this() {
    versionCode_ = other.versionCode_;
    versionName_ = other.versionName_;
    packageUrl_ = other.packageUrl_;
    updateInfo_ = other.updateInfo_;
    isCoerce_ = other.isCoerce_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<PackageVersion> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::MirageProtoBufReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PackageVersion Clone() {
    return new PackageVersion(this);
  }

  /// <summary>Field number for the "version_code" field.</summary>
  public const int VersionCodeFieldNumber = 1;
  /// <summary>
  /// Zero is the proto3 default, so a zero version code is neither written nor copied by MergeFrom.
  /// </summary>
  private int versionCode_;

  /// <summary>Field number for the "version_name" field.</summary>
  public const int VersionNameFieldNumber = 2;
  /// <summary>
  /// Starts as an empty string rather than null, and the setter rejects null, so every Length check
  /// below can run without a null test.
  /// </summary>
  private string versionName_ = "";

  /// <summary>Field number for the "package_url" field.</summary>
  public const int PackageUrlFieldNumber = 3;
  private string packageUrl_ = "";

  /// <summary>Field number for the "update_info" field.</summary>
  public const int UpdateInfoFieldNumber = 4;
  private string updateInfo_ = "";

  /// <summary>Field number for the "is_coerce" field.</summary>
  public const int IsCoerceFieldNumber = 5;
  private bool isCoerce_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int VersionCode {
    get { return versionCode_; }
    set {
      versionCode_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string VersionName {
    get { return versionName_; }
    set {
      // CheckNotNull throws for a null value, which keeps the never-null invariant that WriteTo,
      // CalculateSize, GetHashCode and MergeFrom depend on.
      versionName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string PackageUrl {
    get { return packageUrl_; }
    set {
      packageUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string UpdateInfo {
    get { return updateInfo_; }
    set {
      updateInfo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsCoerce {
    get { return isCoerce_; }
    set {
      isCoerce_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as cast yields null for any other type, which the typed overload then reports as
    // unequal.
    return Equals(other as PackageVersion);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(PackageVersion other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared even when they hold defaults, and string != is an ordinal comparison, so
    // "A" and "a" differ.
    if (VersionCode != other.VersionCode) return false;
    if (VersionName != other.VersionName) return false;
    if (PackageUrl != other.PackageUrl) return false;
    if (UpdateInfo != other.UpdateInfo) return false;
    if (IsCoerce != other.IsCoerce) return false;
    // Unknown fields take part too: two messages with identical known fields but different
    // unrecognised data compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Default-valued fields are left out of the XOR, so an all-default message with no unknown
    // fields hashes to the starting value 1.
    if (VersionCode != 0) hash ^= VersionCode.GetHashCode();
    if (VersionName.Length != 0) hash ^= VersionName.GetHashCode();
    if (PackageUrl.Length != 0) hash ^= PackageUrl.GetHashCode();
    if (UpdateInfo.Length != 0) hash ^= UpdateInfo.GetHashCode();
    if (IsCoerce != false) hash ^= IsCoerce.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces the JSON form of the message for logging and debugging output.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is (field 1 << 3) | wire type 0, a varint; the whole field is skipped when the value
    // is zero, which is how proto3 encodes a default.
    if (VersionCode != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(VersionCode);
    }
    if (VersionName.Length != 0) {
      // Tag 18 is (2 << 3) | 2, a length-delimited field, so WriteString emits a length prefix
      // before the UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(VersionName);
    }
    if (PackageUrl.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(PackageUrl);
    }
    if (UpdateInfo.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(UpdateInfo);
    }
    if (IsCoerce != false) {
      // Tag 40 is (5 << 3) | 0; only true is ever written, because false is the default.
      output.WriteRawTag(40);
      output.WriteBool(IsCoerce);
    }
    if (_unknownFields != null) {
      // Unrecognised fields go after all known fields, so a parse-then-write round trip keeps
      // them, though not necessarily in their original position.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (VersionCode != 0) {
      // Every tag here fits in one byte because the field numbers are at most 15; for example, 300
      // needs a 2-byte varint, giving 1 + 2 = 3, while any negative value takes a 10-byte varint.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VersionCode);
    }
    if (VersionName.Length != 0) {
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "abc" costs 1 tag byte
      // + 1 length byte + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(VersionName);
    }
    if (PackageUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PackageUrl);
    }
    if (UpdateInfo.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UpdateInfo);
    }
    if (IsCoerce != false) {
      // A bool is a varint that always takes one byte, so the field costs exactly 1 tag byte plus
      // 1 value byte.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(PackageVersion other) {
    // A null source makes the merge a no-op rather than throwing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge can never clear a field: with this.VersionCode
    // = 7 and other.VersionCode = 0, the result stays 7.
    if (other.VersionCode != 0) {
      VersionCode = other.VersionCode;
    }
    if (other.VersionName.Length != 0) {
      VersionName = other.VersionName;
    }
    if (other.PackageUrl.Length != 0) {
      PackageUrl = other.PackageUrl;
    }
    if (other.UpdateInfo.Length != 0) {
      UpdateInfo = other.UpdateInfo;
    }
    if (other.IsCoerce != false) {
      IsCoerce = other.IsCoerce;
    }
    // Unknown fields from both sides are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 once the input or the current length limit is exhausted, which ends the
    // loop; a scalar tag that appears twice is simply reassigned, so the last occurrence wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // MergeFieldFrom consumes the whole field value so the stream stays aligned; a known
          // field number arriving with an unexpected wire type, such as tag 9, also ends up here.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          VersionCode = input.ReadInt32();
          break;
        }
        case 18: {
          VersionName = input.ReadString();
          break;
        }
        case 26: {
          PackageUrl = input.ReadString();
          break;
        }
        case 34: {
          UpdateInfo = input.ReadString();
          break;
        }
        case 40: {
          IsCoerce = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response carrying a code, a message string and a list of Banner elements; its Descriptor reads
/// entry 3 of the reflection list.
/// </summary>
public sealed class GetHomeBannersRes : pb::IMessage<GetHomeBannersRes>
{
  private static readonly pb::MessageParser<GetHomeBannersRes> _parser = new pb::MessageParser<GetHomeBannersRes>(() => new GetHomeBannersRes());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetHomeBannersRes() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetHomeBannersRes(GetHomeBannersRes other) : this() {
    code_ = other.code_;
    msg_ = other.msg_;
    // The list is cloned, so adding to or removing from the copy's Banners does not change the
    // original's list.
    banners_ = other.banners_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<GetHomeBannersRes> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::MirageProtoBufReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetHomeBannersRes Clone() {
    return new GetHomeBannersRes(this);
  }

  /// <summary>Field number for the "code" field.</summary>
  public const int CodeFieldNumber = 1;
  private int code_;

  /// <summary>Field number for the "msg" field.</summary>
  public const int MsgFieldNumber = 2;
  private string msg_ = "";

  /// <summary>Field number for the "banners" field.</summary>
  public const int BannersFieldNumber = 3;
  /// <summary>
  /// Tag 26 is (3 &lt;&lt; 3) | 2; the same codec is shared by WriteTo, CalculateSize and
  /// AddEntriesFrom, so all three agree on how each Banner is framed and decoded through
  /// Banner.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Banner> _repeated_banners_codec
      = pb::FieldCodec.ForMessage(26, global::Banner.Parser);
  /// <summary>
  /// Readonly and created up front, so it is never null; Banners exposes it without a setter, and
  /// callers change its contents in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Banner> banners_ = new pbc::RepeatedField<global::Banner>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Code {
    get { return code_; }
    set {
      code_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Msg {
    get { return msg_; }
    set {
      msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Banner> Banners {
    get { return banners_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as GetHomeBannersRes);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(GetHomeBannersRes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Code != other.Code) return false;
    if (Msg != other.Msg) return false;
    // RepeatedField equality compares element by element in order, so the same banners in a
    // different order are unequal.
    if(!banners_.Equals(other.banners_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Code != 0) hash ^= Code.GetHashCode();
    if (Msg.Length != 0) hash ^= Msg.GetHashCode();
    // The list's hash is mixed in whether or not it is empty, unlike the scalar fields.
    hash ^= banners_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Code != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Code);
    }
    if (Msg.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Msg);
    }
    // Each Banner is written as tag 26, a length prefix and its own encoded bytes; an empty list
    // writes nothing.
    banners_.WriteTo(output, _repeated_banners_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Code != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
    }
    if (Msg.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
    }
    // Adds, for each element, one tag byte plus its length prefix plus the Banner's own
    // CalculateSize.
    size += banners_.CalculateSize(_repeated_banners_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(GetHomeBannersRes other) {
    if (other == null) {
      return;
    }
    if (other.Code != 0) {
      Code = other.Code;
    }
    if (other.Msg.Length != 0) {
      Msg = other.Msg;
    }
    // Banners are appended rather than replaced: merging a response holding 3 banners into one
    // holding 2 leaves 5.
    banners_.Add(other.banners_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // Repeated occurrences of tag 8 overwrite one another, so the last code read is kept.
          Code = input.ReadInt32();
          break;
        }
        case 18: {
          Msg = input.ReadString();
          break;
        }
        case 26: {
          // Each occurrence of tag 26 appends one Banner parsed from its length-delimited bytes,
          // so the list keeps wire order.
          banners_.AddEntriesFrom(input, _repeated_banners_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// List element with four string fields and one int field; its Descriptor reads entry 4 of the
/// reflection list, and GetHomeBannersRes decodes it through Parser.
/// </summary>
public sealed class Banner : pb::IMessage<Banner>
{
  private static readonly pb::MessageParser<Banner> _parser = new pb::MessageParser<Banner>(() => new Banner());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Banner() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Banner(Banner other) : this() {
    // Copies plain values only; Banner has no nested messages or lists to clone.
    foregroundUrl_ = other.foregroundUrl_;
    backgroundUrl_ = other.backgroundUrl_;
    cornerUrl_ = other.cornerUrl_;
    srcType_ = other.srcType_;
    refCode_ = other.refCode_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<Banner> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::MirageProtoBufReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Banner Clone() {
    return new Banner(this);
  }

  /// <summary>Field number for the "foreground_url" field.</summary>
  public const int ForegroundUrlFieldNumber = 1;
  private string foregroundUrl_ = "";

  /// <summary>Field number for the "background_url" field.</summary>
  public const int BackgroundUrlFieldNumber = 2;
  private string backgroundUrl_ = "";

  /// <summary>Field number for the "corner_url" field.</summary>
  public const int CornerUrlFieldNumber = 3;
  private string cornerUrl_ = "";

  /// <summary>Field number for the "src_type" field.</summary>
  public const int SrcTypeFieldNumber = 4;
  private int srcType_;

  /// <summary>Field number for the "ref_code" field.</summary>
  public const int RefCodeFieldNumber = 5;
  /// <summary>
  /// Like the other strings here, it starts empty and rejects null through its setter.
  /// </summary>
  private string refCode_ = "";

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ForegroundUrl {
    get { return foregroundUrl_; }
    set {
      foregroundUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string BackgroundUrl {
    get { return backgroundUrl_; }
    set {
      backgroundUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string CornerUrl {
    get { return cornerUrl_; }
    set {
      cornerUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int SrcType {
    get { return srcType_; }
    set {
      srcType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string RefCode {
    get { return refCode_; }
    set {
      // Throws on null, so clearing the field means assigning an empty string.
      refCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as Banner);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(Banner other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ForegroundUrl != other.ForegroundUrl) return false;
    if (BackgroundUrl != other.BackgroundUrl) return false;
    if (CornerUrl != other.CornerUrl) return false;
    if (SrcType != other.SrcType) return false;
    if (RefCode != other.RefCode) return false;
    // As with the other messages, differing unknown fields make otherwise equal banners unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (ForegroundUrl.Length != 0) hash ^= ForegroundUrl.GetHashCode();
    if (BackgroundUrl.Length != 0) hash ^= BackgroundUrl.GetHashCode();
    if (CornerUrl.Length != 0) hash ^= CornerUrl.GetHashCode();
    if (SrcType != 0) hash ^= SrcType.GetHashCode();
    if (RefCode.Length != 0) hash ^= RefCode.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ForegroundUrl.Length != 0) {
      // Tag 10 is (1 << 3) | 2, a length-delimited string for field 1.
      output.WriteRawTag(10);
      output.WriteString(ForegroundUrl);
    }
    if (BackgroundUrl.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(BackgroundUrl);
    }
    if (CornerUrl.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(CornerUrl);
    }
    if (SrcType != 0) {
      // Tag 32 is (4 << 3) | 0, so SrcType travels as a plain varint and is skipped when zero.
      output.WriteRawTag(32);
      output.WriteInt32(SrcType);
    }
    if (RefCode.Length != 0) {
      // Tag 42 is (5 << 3) | 2 for the RefCode string.
      output.WriteRawTag(42);
      output.WriteString(RefCode);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ForegroundUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ForegroundUrl);
    }
    if (BackgroundUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BackgroundUrl);
    }
    if (CornerUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CornerUrl);
    }
    if (SrcType != 0) {
      // A negative SrcType would need a 10-byte varint, so the field would cost 11 bytes here.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SrcType);
    }
    if (RefCode.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RefCode);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(Banner other) {
    if (other == null) {
      return;
    }
    if (other.ForegroundUrl.Length != 0) {
      ForegroundUrl = other.ForegroundUrl;
    }
    if (other.BackgroundUrl.Length != 0) {
      BackgroundUrl = other.BackgroundUrl;
    }
    if (other.CornerUrl.Length != 0) {
      CornerUrl = other.CornerUrl;
    }
    // A zero SrcType in the source cannot reset a non-zero value in this instance.
    if (other.SrcType != 0) {
      SrcType = other.SrcType;
    }
    if (other.RefCode.Length != 0) {
      RefCode = other.RefCode;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // The case labels must match the tags WriteTo uses, or a round trip would drop the field
        // into _unknownFields.
        case 10: {
          ForegroundUrl = input.ReadString();
          break;
        }
        case 18: {
          BackgroundUrl = input.ReadString();
          break;
        }
        case 26: {
          CornerUrl = input.ReadString();
          break;
        }
        case 32: {
          SrcType = input.ReadInt32();
          break;
        }
        case 42: {
          RefCode = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response with the same shape as GetHomeBannersRes but holding AppRecommend elements; its
/// Descriptor reads entry 5 of the reflection list.
/// </summary>
public sealed class GetAppRecommendsRes : pb::IMessage<GetAppRecommendsRes>
{
  private static readonly pb::MessageParser<GetAppRecommendsRes> _parser = new pb::MessageParser<GetAppRecommendsRes>(() => new GetAppRecommendsRes());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetAppRecommendsRes() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetAppRecommendsRes(GetAppRecommendsRes other) : this() {
    code_ = other.code_;
    msg_ = other.msg_;
    // Cloning the list keeps the copy's Recommends separate from the original's.
    recommends_ = other.recommends_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<GetAppRecommendsRes> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::MirageProtoBufReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetAppRecommendsRes Clone() {
    return new GetAppRecommendsRes(this);
  }

  /// <summary>Field number for the "code" field.</summary>
  public const int CodeFieldNumber = 1;
  private int code_;

  /// <summary>Field number for the "msg" field.</summary>
  public const int MsgFieldNumber = 2;
  private string msg_ = "";

  /// <summary>Field number for the "recommends" field.</summary>
  public const int RecommendsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is (3 &lt;&lt; 3) | 2; AppRecommend.Parser decodes each length-delimited element, and
  /// WriteTo, CalculateSize and AddEntriesFrom all share this one codec.
  /// </summary>
  private static readonly pb::FieldCodec<global::AppRecommend> _repeated_recommends_codec
      = pb::FieldCodec.ForMessage(26, global::AppRecommend.Parser);
  /// <summary>
  /// Never null and has no setter; callers fill Recommends by adding to this list.
  /// </summary>
  private readonly pbc::RepeatedField<global::AppRecommend> recommends_ = new pbc::RepeatedField<global::AppRecommend>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Code {
    get { return code_; }
    set {
      code_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Msg {
    get { return msg_; }
    set {
      msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::AppRecommend> Recommends {
    get { return recommends_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as GetAppRecommendsRes);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(GetAppRecommendsRes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Code != other.Code) return false;
    if (Msg != other.Msg) return false;
    // Recommendations are compared in order, element by element.
    if(!recommends_.Equals(other.recommends_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Code != 0) hash ^= Code.GetHashCode();
    if (Msg.Length != 0) hash ^= Msg.GetHashCode();
    hash ^= recommends_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Code != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Code);
    }
    if (Msg.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Msg);
    }
    // Writes nothing for an empty list; otherwise it writes one tag-26 record per element.
    recommends_.WriteTo(output, _repeated_recommends_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Code != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
    }
    if (Msg.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
    }
    // Adds each element's tag byte, length prefix and encoded size.
    size += recommends_.CalculateSize(_repeated_recommends_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(GetAppRecommendsRes other) {
    if (other == null) {
      return;
    }
    if (other.Code != 0) {
      Code = other.Code;
    }
    if (other.Msg.Length != 0) {
      Msg = other.Msg;
    }
    // Appends the source's recommendations after the current ones; nothing is replaced or
    // de-duplicated.
    recommends_.Add(other.recommends_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Code = input.ReadInt32();
          break;
        }
        case 18: {
          Msg = input.ReadString();
          break;
        }
        case 26: {
          // One AppRecommend is appended per tag-26 occurrence, in the order the elements appear
          // in the input.
          recommends_.AddEntriesFrom(input, _repeated_recommends_codec);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
