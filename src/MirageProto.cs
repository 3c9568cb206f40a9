/*
 * Defines two protocol buffer messages on Google.Protobuf. AppRecommend carries an id, a name and
 * a list of AppCard entries, and AppCard is a flat record of thirteen strings, one int and one
 * double. Each message reads itself from a CodedInputStream by switching on wire tags. It writes
 * itself back in field-number order and measures its encoded size with CalculateSize, which has to
 * agree byte for byte with WriteTo. Fields at their proto3 default (empty string or zero) are
 * skipped when writing, hashing and merging, and tags the reader does not handle are kept in an
 * UnknownFieldSet and written out again. AppRecommend hands each card's encoding to AppCard
 * through a shared field codec.
 */
#pragma warning disable 1591, 0612, 0618, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

#region Messages

/// <summary>
/// 推荐应用 预加载卡包
/// </summary>
public sealed class AppRecommend : pb::IMessage<AppRecommend>
{
  /// <summary>
  /// The parser's factory makes a fresh, empty AppRecommend for every parse and then merges the
  /// input into it, so any field missing from the input keeps its default.
  /// </summary>
  private static readonly pb::MessageParser<AppRecommend> _parser = new pb::MessageParser<AppRecommend>(() => new AppRecommend());
  /// <summary>
  /// Holds wire fields whose tags this type does not handle. It stays null until the first such
  /// field arrives, so every use either checks for null or goes through UnknownFieldSet helpers
  /// that accept null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// DebuggerNonUserCode lets debuggers step over these members instead of stopping in them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppRecommend() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppRecommend(AppRecommend other) : this() {
    // Strings are immutable, so sharing the reference is enough here. The card list gets its own
    // RepeatedField via Clone, so adding to or removing from the copy's list leaves the source
    // list as it was.
    id_ = other.id_;
    name_ = other.name_;
    appCards_ = other.appCards_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AppRecommend> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The lookup is by position: it takes entry 6 of the message list in
    // MirageProtoBufReflection.Descriptor. Reflection and the JSON output of ToString read field
    // names from this descriptor.
    get { return global::MirageProtoBufReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppRecommend Clone() {
    // Clone goes through the copy constructor, so a field added to the class but left out there
    // would be silently dropped from clones.
    return new AppRecommend(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  /// <summary>
  /// The proto3 default for a string is "", never null. The setter passes values through
  /// CheckNotNull, which throws ArgumentNullException on null, so the Length tests in WriteTo,
  /// CalculateSize and MergeFrom need no null check.
  /// </summary>
  private string id_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Id {
    get { return id_; }
    set {
      id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "appCards" field.</summary>
  public const int AppCardsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 shifted left three bits, OR wire type 2 (length-delimited). WriteTo,
  /// CalculateSize and MergeFrom all use this one codec, so they agree on the tag and on how each
  /// card is framed.
  /// </summary>
  private static readonly pb::FieldCodec<global::AppCard> _repeated_appCards_codec
      = pb::FieldCodec.ForMessage(26, global::AppCard.Parser);
  /// <summary>
  /// The field is readonly and only has a getter, so callers change the list in place and cannot
  /// replace it.
  /// </summary>
  private readonly pbc::RepeatedField<global::AppCard> appCards_ = new pbc::RepeatedField<global::AppCard>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::AppCard> AppCards {
    get { return appCards_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The cast uses "as", so any argument that is not an AppRecommend becomes null, and the typed
    // overload then returns false.
    return Equals(other as AppRecommend);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AppRecommend other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if (Name != other.Name) return false;
    // RepeatedField equality compares the cards element by element in order, so the same cards in
    // a different order make the messages unequal.
    if(!appCards_.Equals(other.appCards_)) return false;
    // Unknown fields take part in equality, so two messages with identical known fields still
    // differ if only one of them carried unrecognised data.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Hashes are combined with XOR. Default-valued fields are skipped, matching WriteTo, so they
    // add nothing to the hash.
    int hash = 1;
    if (Id.Length != 0) hash ^= Id.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    hash ^= appCards_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON for logs and debugging; this has nothing to do with the binary
    // form written by WriteTo.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty Id is not written at all, and a reader then sees the default "". Tag 10 is field 1
    // with wire type 2, followed by a varint length and the UTF-8 bytes.
    if (Id.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Id);
    }
    if (Name.Length != 0) {
      // Tag 18 is field 2, length-delimited.
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    // Each card is written as tag 26, its length and then AppCard's own encoding. An empty list
    // writes nothing.
    appCards_.WriteTo(output, _repeated_appCards_codec);
    if (_unknownFields != null) {
      // Unknown fields are written after the known ones, so data this type could not read survives
      // a read-write round trip.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Id.Length != 0) {
      // The 1 is the one-byte tag, and ComputeStringSize counts the length prefix plus the UTF-8
      // bytes. For example, Id "abc" gives 1 + (1 + 3) = 5 bytes, the same as WriteTo emits.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    // For each card this adds one tag byte, the varint length and that card's own CalculateSize.
    size += appCards_.CalculateSize(_repeated_appCards_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AppRecommend other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-empty strings overwrite, so a merge can never clear Id or Name back to "".
    if (other.Id.Length != 0) {
      Id = other.Id;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    // Cards are appended, not replaced. Merging a message with two cards into one that already has
    // two leaves four.
    appCards_.Add(other.appCards_);
    // The helper returns the merged set, which may be a new object or null, so the result has to
    // be assigned back.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current length limit when
    // this message is nested inside another, and that ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below is kept rather than rejected. That includes a known field
          // number sent with a different wire type, such as field 1 as a varint (tag 8).
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If the same tag appears more than once, each read overwrites the last, so the final
          // occurrence wins.
          Id = input.ReadString();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 26: {
          // Each tag-26 occurrence adds one card, parsed from its own length-delimited bytes, to
          // the end of the list.
          appCards_.AddEntriesFrom(input, _repeated_appCards_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// 要展示的单独应用卡包
/// </summary>
public sealed class AppCard : pb::IMessage<AppCard>
{
  /// <summary>
  /// The parser works as in AppRecommend: every parse starts from an empty AppCard with all fields
  /// at their defaults.
  /// </summary>
  private static readonly pb::MessageParser<AppCard> _parser = new pb::MessageParser<AppCard>(() => new AppCard());
  /// <summary>
  /// Stays null until an unrecognised tag is read. Equals, GetHashCode, WriteTo and CalculateSize
  /// all allow for that null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppCard() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppCard(AppCard other) : this() {
    // Every field is a string, an int or a double, so plain assignment gives the copy its own
    // values.
    foregroundUrl2D_ = other.foregroundUrl2D_;
    backgroundUrl2D_ = other.backgroundUrl2D_;
    backgroundUrlAr_ = other.backgroundUrlAr_;
    personUrlAr_ = other.personUrlAr_;
    logoUrlAr_ = other.logoUrlAr_;
    appId_ = other.appId_;
    appName_ = other.appName_;
    developer_ = other.developer_;
    icon2D_ = other.icon2D_;
    iconAr_ = other.iconAr_;
    packageName_ = other.packageName_;
    packageSzie_ = other.packageSzie_;
    appPrice_ = other.appPrice_;
    downloadUrl_ = other.downloadUrl_;
    briefDesc_ = other.briefDesc_;
    // UnknownFieldSet.Clone gives the copy its own set of unrecognised fields.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AppCard> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The lookup takes entry 7 of the same message list used by AppRecommend.
    get { return global::MirageProtoBufReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppCard Clone() {
    return new AppCard(this);
  }

  /// <summary>Field number for the "foregroundUrl2D" field.</summary>
  public const int ForegroundUrl2DFieldNumber = 1;
  /// <summary>
  /// Like every string field here, it defaults to "" and rejects null in its setter, so reads never
  /// return null.
  /// </summary>
  private string foregroundUrl2D_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ForegroundUrl2D {
    get { return foregroundUrl2D_; }
    set {
      foregroundUrl2D_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "backgroundUrl2D" field.</summary>
  public const int BackgroundUrl2DFieldNumber = 2;
  private string backgroundUrl2D_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string BackgroundUrl2D {
    get { return backgroundUrl2D_; }
    set {
      backgroundUrl2D_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "backgroundUrlAr" field.</summary>
  public const int BackgroundUrlArFieldNumber = 3;
  private string backgroundUrlAr_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string BackgroundUrlAr {
    get { return backgroundUrlAr_; }
    set {
      backgroundUrlAr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "personUrlAr" field.</summary>
  public const int PersonUrlArFieldNumber = 4;
  private string personUrlAr_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PersonUrlAr {
    get { return personUrlAr_; }
    set {
      personUrlAr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "logoUrlAr" field.</summary>
  public const int LogoUrlArFieldNumber = 5;
  private string logoUrlAr_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LogoUrlAr {
    get { return logoUrlAr_; }
    set {
      logoUrlAr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "appId" field.</summary>
  public const int AppIdFieldNumber = 6;
  private string appId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string AppId {
    get { return appId_; }
    set {
      appId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "appName" field.</summary>
  public const int AppNameFieldNumber = 7;
  private string appName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string AppName {
    get { return appName_; }
    set {
      appName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "developer" field.</summary>
  public const int DeveloperFieldNumber = 8;
  private string developer_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Developer {
    get { return developer_; }
    set {
      developer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "icon2D" field.</summary>
  public const int Icon2DFieldNumber = 9;
  private string icon2D_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Icon2D {
    get { return icon2D_; }
    set {
      icon2D_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "iconAr" field.</summary>
  public const int IconArFieldNumber = 10;
  private string iconAr_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string IconAr {
    get { return iconAr_; }
    set {
      iconAr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "packageName" field.</summary>
  public const int PackageNameFieldNumber = 11;
  private string packageName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PackageName {
    get { return packageName_; }
    set {
      packageName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "packageSzie" field.</summary>
  public const int PackageSzieFieldNumber = 12;
  /// <summary>
  /// An int32 field without range checks. Its default of 0 is treated as "not set" and is never
  /// written.
  /// </summary>
  private int packageSzie_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PackageSzie {
    get { return packageSzie_; }
    set {
      packageSzie_ = value;
    }
  }

  /// <summary>Field number for the "appPrice" field.</summary>
  public const int AppPriceFieldNumber = 13;
  /// <summary>
  /// A double field whose default of 0 is not written.
  /// </summary>
  private double appPrice_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AppPrice {
    get { return appPrice_; }
    set {
      appPrice_ = value;
    }
  }

  /// <summary>Field number for the "downloadUrl" field.</summary>
  public const int DownloadUrlFieldNumber = 14;
  private string downloadUrl_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string DownloadUrl {
    get { return downloadUrl_; }
    set {
      downloadUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "briefDesc" field.</summary>
  public const int BriefDescFieldNumber = 15;
  private string briefDesc_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string BriefDesc {
    get { return briefDesc_; }
    set {
      briefDesc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AppCard);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AppCard other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String fields are compared with ordinal ==, so values that differ only in case are unequal.
    if (ForegroundUrl2D != other.ForegroundUrl2D) return false;
    if (BackgroundUrl2D != other.BackgroundUrl2D) return false;
    if (BackgroundUrlAr != other.BackgroundUrlAr) return false;
    if (PersonUrlAr != other.PersonUrlAr) return false;
    if (LogoUrlAr != other.LogoUrlAr) return false;
    if (AppId != other.AppId) return false;
    if (AppName != other.AppName) return false;
    if (Developer != other.Developer) return false;
    if (Icon2D != other.Icon2D) return false;
    if (IconAr != other.IconAr) return false;
    if (PackageName != other.PackageName) return false;
    if (PackageSzie != other.PackageSzie) return false;
    // The bitwise comparer compares the raw bits of the two doubles. Two NaNs with the same bits
    // count as equal, and 0.0 and -0.0 count as different, unlike the == operator.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AppPrice, other.AppPrice)) return false;
    if (DownloadUrl != other.DownloadUrl) return false;
    if (BriefDesc != other.BriefDesc) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (ForegroundUrl2D.Length != 0) hash ^= ForegroundUrl2D.GetHashCode();
    if (BackgroundUrl2D.Length != 0) hash ^= BackgroundUrl2D.GetHashCode();
    if (BackgroundUrlAr.Length != 0) hash ^= BackgroundUrlAr.GetHashCode();
    if (PersonUrlAr.Length != 0) hash ^= PersonUrlAr.GetHashCode();
    if (LogoUrlAr.Length != 0) hash ^= LogoUrlAr.GetHashCode();
    if (AppId.Length != 0) hash ^= AppId.GetHashCode();
    if (AppName.Length != 0) hash ^= AppName.GetHashCode();
    if (Developer.Length != 0) hash ^= Developer.GetHashCode();
    if (Icon2D.Length != 0) hash ^= Icon2D.GetHashCode();
    if (IconAr.Length != 0) hash ^= IconAr.GetHashCode();
    if (PackageName.Length != 0) hash ^= PackageName.GetHashCode();
    // Hashes follow the same skip-if-default rule as WriteTo.
    if (PackageSzie != 0) hash ^= PackageSzie.GetHashCode();
    // AppPrice is hashed with the same bitwise comparer used in Equals, so two values Equals
    // accepts always hash alike.
    if (AppPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AppPrice);
    if (DownloadUrl.Length != 0) hash ^= DownloadUrl.GetHashCode();
    if (BriefDesc.Length != 0) hash ^= BriefDesc.GetHashCode();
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
    if (ForegroundUrl2D.Length != 0) {
      // Tags 10 to 90 are fields 1 to 11 with wire type 2, computed as field × 8 + 2. LogoUrlAr,
      // field 5, gets 42.
      output.WriteRawTag(10);
      output.WriteString(ForegroundUrl2D);
    }
    if (BackgroundUrl2D.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(BackgroundUrl2D);
    }
    if (BackgroundUrlAr.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(BackgroundUrlAr);
    }
    if (PersonUrlAr.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(PersonUrlAr);
    }
    if (LogoUrlAr.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(LogoUrlAr);
    }
    if (AppId.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(AppId);
    }
    if (AppName.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(AppName);
    }
    if (Developer.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(Developer);
    }
    if (Icon2D.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(Icon2D);
    }
    if (IconAr.Length != 0) {
      output.WriteRawTag(82);
      output.WriteString(IconAr);
    }
    if (PackageName.Length != 0) {
      output.WriteRawTag(90);
      output.WriteString(PackageName);
    }
    if (PackageSzie != 0) {
      // Tag 96 is field 12 with wire type 0, a varint.
      output.WriteRawTag(96);
      output.WriteInt32(PackageSzie);
    }
    if (AppPrice != 0D) {
      // Tag 105 is field 13 with wire type 1, a fixed eight-byte value. -0.0 compares equal to 0D,
      // so it is skipped here and reads back as 0.
      output.WriteRawTag(105);
      output.WriteDouble(AppPrice);
    }
    if (DownloadUrl.Length != 0) {
      // Tag 114 is field 14 and tag 122 is field 15, both length-delimited.
      output.WriteRawTag(114);
      output.WriteString(DownloadUrl);
    }
    if (BriefDesc.Length != 0) {
      output.WriteRawTag(122);
      output.WriteString(BriefDesc);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ForegroundUrl2D.Length != 0) {
      // Each string costs one tag byte plus a length-prefixed UTF-8 body, as in AppRecommend.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ForegroundUrl2D);
    }
    if (BackgroundUrl2D.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BackgroundUrl2D);
    }
    if (BackgroundUrlAr.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BackgroundUrlAr);
    }
    if (PersonUrlAr.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PersonUrlAr);
    }
    if (LogoUrlAr.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LogoUrlAr);
    }
    if (AppId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AppId);
    }
    if (AppName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AppName);
    }
    if (Developer.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Developer);
    }
    if (Icon2D.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon2D);
    }
    if (IconAr.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(IconAr);
    }
    if (PackageName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PackageName);
    }
    if (PackageSzie != 0) {
      // The varint size depends on the value: 300 takes 2 bytes, so the field costs 3 in total.
      // Negative int32 values are sign-extended and always take 10 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PackageSzie);
    }
    if (AppPrice != 0D) {
      // A double is always written as 1 tag byte plus 8 fixed bytes.
      size += 1 + 8;
    }
    if (DownloadUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DownloadUrl);
    }
    if (BriefDesc.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BriefDesc);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AppCard other) {
    // Merging from null leaves this card unchanged.
    if (other == null) {
      return;
    }
    // Only non-empty strings in the source overwrite the values here.
    if (other.ForegroundUrl2D.Length != 0) {
      ForegroundUrl2D = other.ForegroundUrl2D;
    }
    if (other.BackgroundUrl2D.Length != 0) {
      BackgroundUrl2D = other.BackgroundUrl2D;
    }
    if (other.BackgroundUrlAr.Length != 0) {
      BackgroundUrlAr = other.BackgroundUrlAr;
    }
    if (other.PersonUrlAr.Length != 0) {
      PersonUrlAr = other.PersonUrlAr;
    }
    if (other.LogoUrlAr.Length != 0) {
      LogoUrlAr = other.LogoUrlAr;
    }
    if (other.AppId.Length != 0) {
      AppId = other.AppId;
    }
    if (other.AppName.Length != 0) {
      AppName = other.AppName;
    }
    if (other.Developer.Length != 0) {
      Developer = other.Developer;
    }
    if (other.Icon2D.Length != 0) {
      Icon2D = other.Icon2D;
    }
    if (other.IconAr.Length != 0) {
      IconAr = other.IconAr;
    }
    if (other.PackageName.Length != 0) {
      PackageName = other.PackageName;
    }
    // A source value of 0 cannot overwrite a value here, so a merge never resets PackageSzie or
    // AppPrice to zero.
    if (other.PackageSzie != 0) {
      PackageSzie = other.PackageSzie;
    }
    if (other.AppPrice != 0D) {
      AppPrice = other.AppPrice;
    }
    if (other.DownloadUrl.Length != 0) {
      DownloadUrl = other.DownloadUrl;
    }
    if (other.BriefDesc.Length != 0) {
      BriefDesc = other.BriefDesc;
    }
    // Unknown fields from both messages are combined, and the result replaces the reference.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop ends when ReadTag returns 0, at the end of the input or of the enclosing length
    // limit.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are kept in order, so WriteTo can emit them again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A repeated tag overwrites the earlier value, so the last occurrence of each field
          // wins.
          ForegroundUrl2D = input.ReadString();
          break;
        }
        case 18: {
          BackgroundUrl2D = input.ReadString();
          break;
        }
        case 26: {
          BackgroundUrlAr = input.ReadString();
          break;
        }
        case 34: {
          PersonUrlAr = input.ReadString();
          break;
        }
        case 42: {
          LogoUrlAr = input.ReadString();
          break;
        }
        case 50: {
          AppId = input.ReadString();
          break;
        }
        case 58: {
          AppName = input.ReadString();
          break;
        }
        case 66: {
          Developer = input.ReadString();
          break;
        }
        case 74: {
          Icon2D = input.ReadString();
          break;
        }
        case 82: {
          IconAr = input.ReadString();
          break;
        }
        case 90: {
          PackageName = input.ReadString();
          break;
        }
        case 96: {
          // Reads the varint and keeps its low 32 bits as an int.
          PackageSzie = input.ReadInt32();
          break;
        }
        case 105: {
          // Reads eight little-endian bytes as an IEEE 754 double.
          AppPrice = input.ReadDouble();
          break;
        }
        case 114: {
          DownloadUrl = input.ReadString();
          break;
        }
        case 122: {
          BriefDesc = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
