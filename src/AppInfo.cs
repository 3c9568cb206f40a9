/*
 * Defines two Protocol Buffers message types for the Google.Protobuf runtime: AppInfo, an
 * application record of string, integer and double fields plus a list of AppBanner entries and an
 * optional nested PackageVersion, and AppBanner, a url and size pair. Each type can serialize
 * itself with WriteTo, and CalculateSize must predict exactly the bytes WriteTo emits. Each type
 * can be filled from a stream with MergeFrom(CodedInputStream) or from another instance with
 * MergeFrom(other), and can be copied with Clone. Fields still at their default value are skipped
 * on write, hash and merge. Unrecognized wire fields are kept in _unknownFields so that a
 * read-then-write round trip does not drop them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages

/// <summary>
/// Message holding one application's record. Field numbers 1 to 21 fix the wire layout, so changing
/// a number or a type breaks compatibility with data already encoded.
/// </summary>
public sealed class AppInfo : pb::IMessage<AppInfo> {
  /// <summary>
  /// Shared parser whose factory builds a fresh empty AppInfo for each parse, so parsed instances
  /// never share state.
  /// </summary>
  private static readonly pb::MessageParser<AppInfo> _parser = new pb::MessageParser<AppInfo>(() => new AppInfo());
  /// <summary>
  /// Stays null until a field with an unrecognized tag is read or merged in. WriteTo writes it back
  /// out after all known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppInfo() {}

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppInfo(AppInfo other) : this() {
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
    versionCode_ = other.versionCode_;
    versionName_ = other.versionName_;
    appDesc_ = other.appDesc_;
    videoImgUrl_ = other.videoImgUrl_;
    videoUrl_ = other.videoUrl_;
    banners_ = other.banners_.Clone();
    // A null Pkg stays null in the copy, which keeps the distinction between "absent" and "present
    // but empty".
    Pkg = other.pkg_ != null ? other.Pkg.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// The wire tag is (field number &lt;&lt; 3) | wire type, so field 1 with wire type 2
  /// (length-delimited) gives tag 10, as used in WriteTo and MergeFrom.
  /// </summary>
  public const int ForegroundUrl2DFieldNumber = 1;
  private string foregroundUrl2D_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ForegroundUrl2D {
    get { return foregroundUrl2D_; }
    set {
      // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null, so every string
      // field is always non-null. Absence is represented by "", and that is why the other methods
      // can call .Length without a null check.
      foregroundUrl2D_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int BackgroundUrl2DFieldNumber = 2;
  private string backgroundUrl2D_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string BackgroundUrl2D {
    get { return backgroundUrl2D_; }
    set {
      backgroundUrl2D_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int BackgroundUrlArFieldNumber = 3;
  private string backgroundUrlAr_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string BackgroundUrlAr {
    get { return backgroundUrlAr_; }
    set {
      backgroundUrlAr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int PersonUrlArFieldNumber = 4;
  private string personUrlAr_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PersonUrlAr {
    get { return personUrlAr_; }
    set {
      personUrlAr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int LogoUrlArFieldNumber = 5;
  private string logoUrlAr_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LogoUrlAr {
    get { return logoUrlAr_; }
    set {
      logoUrlAr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int AppIdFieldNumber = 6;
  private string appId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string AppId {
    get { return appId_; }
    set {
      appId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int AppNameFieldNumber = 7;
  private string appName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string AppName {
    get { return appName_; }
    set {
      appName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int DeveloperFieldNumber = 8;
  private string developer_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Developer {
    get { return developer_; }
    set {
      developer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int Icon2DFieldNumber = 9;
  private string icon2D_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Icon2D {
    get { return icon2D_; }
    set {
      icon2D_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int IconArFieldNumber = 10;
  private string iconAr_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string IconAr {
    get { return iconAr_; }
    set {
      iconAr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int PackageNameFieldNumber = 11;
  private string packageName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PackageName {
    get { return packageName_; }
    set {
      packageName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// Encoded as varint wire type 0, so the tag is (12 &lt;&lt; 3) | 0 = 96. A negative value is
  /// written as a ten-byte varint.
  /// </summary>
  public const int PackageSzieFieldNumber = 12;
  private int packageSzie_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PackageSzie {
    get { return packageSzie_; }
    set {
      packageSzie_ = value;
    }
  }

  /// <summary>
  /// Encoded as fixed64 wire type 1, so the tag is (13 &lt;&lt; 3) | 1 = 105, and the value always
  /// takes eight bytes after the tag.
  /// </summary>
  public const int AppPriceFieldNumber = 13;
  private double appPrice_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AppPrice {
    get { return appPrice_; }
    set {
      appPrice_ = value;
    }
  }

  public const int DownloadUrlFieldNumber = 14;
  private string downloadUrl_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string DownloadUrl {
    get { return downloadUrl_; }
    set {
      downloadUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int VersionCodeFieldNumber = 15;
  private string versionCode_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string VersionCode {
    get { return versionCode_; }
    set {
      versionCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// Field 16 is the first whose tag needs two varint bytes: (16 &lt;&lt; 3) | 2 = 130 is written
  /// as the bytes 130, 1, so from here on the size adds 2 for the tag.
  /// </summary>
  public const int VersionNameFieldNumber = 16;
  private string versionName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string VersionName {
    get { return versionName_; }
    set {
      versionName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int AppDescFieldNumber = 17;
  private string appDesc_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string AppDesc {
    get { return appDesc_; }
    set {
      appDesc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int VideoImgUrlFieldNumber = 18;
  private string videoImgUrl_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string VideoImgUrl {
    get { return videoImgUrl_; }
    set {
      videoImgUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int VideoUrlFieldNumber = 19;
  private string videoUrl_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string VideoUrl {
    get { return videoUrl_; }
    set {
      videoUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int BannersFieldNumber = 20;
  /// <summary>
  /// Codec for the repeated banners. 162 is (20 &lt;&lt; 3) | 2, the length-delimited tag that
  /// precedes each element, and AppBanner.Parser decodes each one.
  /// </summary>
  private static readonly pb::FieldCodec<global::AppBanner> _repeated_banners_codec
      = pb::FieldCodec.ForMessage(162, global::AppBanner.Parser);
  /// <summary>
  /// Readonly and exposed without a setter, so callers add to or clear this one list instead of
  /// replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::AppBanner> banners_ = new pbc::RepeatedField<global::AppBanner>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::AppBanner> Banners {
    get { return banners_; }
  }

  public const int PkgFieldNumber = 21;
  /// <summary>
  /// Null means the field is absent. Unlike the strings, there is no "" style default here, so
  /// every use checks for null first.
  /// </summary>
  private global::PackageVersion pkg_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::PackageVersion Pkg {
    get { return pkg_; }
    set {
      // No null check here, unlike the string setters: assigning null clears the nested message.
      pkg_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AppInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AppInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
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
    // Compares the raw bits of the doubles, so two NaNs with the same bits are equal, while 0.0
    // and -0.0 are not.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AppPrice, other.AppPrice)) return false;
    if (DownloadUrl != other.DownloadUrl) return false;
    if (VersionCode != other.VersionCode) return false;
    if (VersionName != other.VersionName) return false;
    if (AppDesc != other.AppDesc) return false;
    if (VideoImgUrl != other.VideoImgUrl) return false;
    if (VideoUrl != other.VideoUrl) return false;
    // The banner lists must hold equal elements in the same order.
    if(!banners_.Equals(other.banners_)) return false;
    if (!object.Equals(Pkg, other.Pkg)) return false;
    // The static object.Equals treats two null unknown-field sets as equal, so messages that never
    // saw unknown fields match.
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
    if (PackageSzie != 0) hash ^= PackageSzie.GetHashCode();
    if (AppPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AppPrice);
    if (DownloadUrl.Length != 0) hash ^= DownloadUrl.GetHashCode();
    if (VersionCode.Length != 0) hash ^= VersionCode.GetHashCode();
    if (VersionName.Length != 0) hash ^= VersionName.GetHashCode();
    if (AppDesc.Length != 0) hash ^= AppDesc.GetHashCode();
    if (VideoImgUrl.Length != 0) hash ^= VideoImgUrl.GetHashCode();
    if (VideoUrl.Length != 0) hash ^= VideoUrl.GetHashCode();
    // The list is hashed even when empty, so an empty list still affects the result consistently
    // for every instance.
    hash ^= banners_.GetHashCode();
    if (pkg_ != null) hash ^= Pkg.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as diagnostic JSON for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ForegroundUrl2D.Length != 0) {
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
      output.WriteRawTag(96);
      output.WriteInt32(PackageSzie);
    }
    // -0.0 compares equal to 0D, so it is not written and reads back as 0.0.
    if (AppPrice != 0D) {
      output.WriteRawTag(105);
      output.WriteDouble(AppPrice);
    }
    if (DownloadUrl.Length != 0) {
      output.WriteRawTag(114);
      output.WriteString(DownloadUrl);
    }
    if (VersionCode.Length != 0) {
      output.WriteRawTag(122);
      output.WriteString(VersionCode);
    }
    if (VersionName.Length != 0) {
      // Two-byte tag for field 16: 130 is 0x82, the low seven bits with the continuation bit set,
      // followed by 1.
      output.WriteRawTag(130, 1);
      output.WriteString(VersionName);
    }
    if (AppDesc.Length != 0) {
      output.WriteRawTag(138, 1);
      output.WriteString(AppDesc);
    }
    if (VideoImgUrl.Length != 0) {
      output.WriteRawTag(146, 1);
      output.WriteString(VideoImgUrl);
    }
    if (VideoUrl.Length != 0) {
      output.WriteRawTag(154, 1);
      output.WriteString(VideoUrl);
    }
    // Writes each banner as tag 162 followed by its length and bytes. An empty list writes
    // nothing.
    banners_.WriteTo(output, _repeated_banners_codec);
    if (pkg_ != null) {
      // Unlike the scalars, Pkg is written whenever it is non-null, even if it is empty, as tag
      // 170, 1 followed by a zero length.
      output.WriteRawTag(170, 1);
      output.WriteMessage(Pkg);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ForegroundUrl2D.Length != 0) {
      // One tag byte plus the length prefix plus the UTF-8 bytes. For example, "abc" gives 1 + 1 +
      // 3 = 5.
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
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PackageSzie);
    }
    if (AppPrice != 0D) {
      // One tag byte plus a fixed eight-byte double.
      size += 1 + 8;
    }
    if (DownloadUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DownloadUrl);
    }
    if (VersionCode.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(VersionCode);
    }
    if (VersionName.Length != 0) {
      // Fields 16 and up have two-byte tags, so 2 is added instead of 1.
      size += 2 + pb::CodedOutputStream.ComputeStringSize(VersionName);
    }
    if (AppDesc.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(AppDesc);
    }
    if (VideoImgUrl.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(VideoImgUrl);
    }
    if (VideoUrl.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(VideoUrl);
    }
    size += banners_.CalculateSize(_repeated_banners_codec);
    if (pkg_ != null) {
      // Two tag bytes plus the nested message's length prefix and body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Pkg);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AppInfo other) {
    // Merging null is a no-op.
    if (other == null) {
      return;
    }
    // Only non-empty values overwrite, so a merge can never reset a field back to "" or 0.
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
    if (other.PackageSzie != 0) {
      PackageSzie = other.PackageSzie;
    }
    if (other.AppPrice != 0D) {
      AppPrice = other.AppPrice;
    }
    if (other.DownloadUrl.Length != 0) {
      DownloadUrl = other.DownloadUrl;
    }
    if (other.VersionCode.Length != 0) {
      VersionCode = other.VersionCode;
    }
    if (other.VersionName.Length != 0) {
      VersionName = other.VersionName;
    }
    if (other.AppDesc.Length != 0) {
      AppDesc = other.AppDesc;
    }
    if (other.VideoImgUrl.Length != 0) {
      VideoImgUrl = other.VideoImgUrl;
    }
    if (other.VideoUrl.Length != 0) {
      VideoUrl = other.VideoUrl;
    }
    // Appends the other list's banners after the existing ones. Duplicates are kept.
    banners_.Add(other.banners_);
    // The nested message is merged field by field rather than replaced. An empty PackageVersion is
    // created first when this side has none.
    if (other.pkg_ != null) {
      if (pkg_ == null) {
        pkg_ = new global::PackageVersion();
      }
      Pkg.MergeFrom(other.Pkg);
    }
    // Combines both sets of unknown fields, so neither side's unrecognized data is lost.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below, including a known field number with an unexpected wire type,
          // is kept as an unknown field instead of being rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A scalar that appears more than once ends with the last value read.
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
          PackageSzie = input.ReadInt32();
          break;
        }
        case 105: {
          AppPrice = input.ReadDouble();
          break;
        }
        case 114: {
          DownloadUrl = input.ReadString();
          break;
        }
        case 122: {
          VersionCode = input.ReadString();
          break;
        }
        // The case labels are the decoded tag values, so field 16 matches 130 here even though it
        // took two bytes on the wire.
        case 130: {
          VersionName = input.ReadString();
          break;
        }
        case 138: {
          AppDesc = input.ReadString();
          break;
        }
        case 146: {
          VideoImgUrl = input.ReadString();
          break;
        }
        case 154: {
          VideoUrl = input.ReadString();
          break;
        }
        case 162: {
          // Each occurrence of tag 162 appends one decoded banner, in stream order.
          banners_.AddEntriesFrom(input, _repeated_banners_codec);
          break;
        }
        case 170: {
          // Repeated occurrences of field 21 merge into the same PackageVersion instead of
          // replacing it.
          if (pkg_ == null) {
            pkg_ = new global::PackageVersion();
          }
          input.ReadMessage(pkg_);
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AppInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Reflection metadata: the message type at index 12 of the generated file descriptor. The
    // index must match this message's position in that file.
    get { return global::MirageProtoBufReflection.Descriptor.MessageTypes[12]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppInfo Clone() {
    return new AppInfo(this);
  }

}

/// <summary>
/// Message holding one banner entry: a url string (field 1) and an int32 size (field 2). AppInfo
/// holds a list of these.
/// </summary>
public sealed class AppBanner : pb::IMessage<AppBanner> {
  private static readonly pb::MessageParser<AppBanner> _parser = new pb::MessageParser<AppBanner>(() => new AppBanner());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppBanner() {}

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppBanner(AppBanner other) : this() {
    url_ = other.url_;
    size_ = other.size_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public const int UrlFieldNumber = 1;
  /// <summary>
  /// Never null: the setter rejects null, and "" stands for absent.
  /// </summary>
  private string url_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Url {
    get { return url_; }
    set {
      url_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int SizeFieldNumber = 2;
  /// <summary>
  /// Encoded as a varint with tag (2 &lt;&lt; 3) | 0 = 16. A negative value takes ten bytes.
  /// </summary>
  private int size_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Size {
    get { return size_; }
    set {
      size_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AppBanner);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AppBanner other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Url != other.Url) return false;
    if (Size != other.Size) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Url.Length != 0) hash ^= Url.GetHashCode();
    if (Size != 0) hash ^= Size.GetHashCode();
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
    if (Url.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Url);
    }
    if (Size != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Size);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Url.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Url);
    }
    if (Size != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Size);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AppBanner other) {
    if (other == null) {
      return;
    }
    if (other.Url.Length != 0) {
      Url = other.Url;
    }
    if (other.Size != 0) {
      Size = other.Size;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          Url = input.ReadString();
          break;
        }
        case 16: {
          Size = input.ReadInt32();
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AppBanner> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Reflection metadata: the message type at index 13 of the same generated file descriptor.
    get { return global::MirageProtoBufReflection.Descriptor.MessageTypes[13]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AppBanner Clone() {
    return new AppBanner(this);
  }

}

#endregion
