/*
 * Holds a protobuf message with a run mode, optional credentials, flags and order numbers for two
 * built-in sources, a list of extra UpdateSource entries, region and country settings, and flags
 * plus a folder string. Mode and Credentials are nested messages that stay null until they are
 * set, parsed or merged; the list is created with the object and is never replaced. Output takes
 * two steps: CalculateSize sizes it, then WriteTo emits the fields in field-number order and skips
 * defaults. Parsing and MergeFrom(ScheduledUpdate) overwrite scalars only with non-default values,
 * merge nested messages into the ones already present and append list entries.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code

namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ScheduledUpdate : pb::IMessage<ScheduledUpdate> {
    private static readonly pb::MessageParser<ScheduledUpdate> _parser = new pb::MessageParser<ScheduledUpdate>(() => new ScheduledUpdate());
    public static pb::MessageParser<ScheduledUpdate> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 25 in the PolicyReflection message list, following UpdateSource at 24 and
      // RunCredentials at 23; it must stay in step with the schema's declaration order.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[25]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ScheduledUpdate() {
    }

    public ScheduledUpdate(ScheduledUpdate other) : this() {
      // Nested messages are cloned rather than shared, so editing the copy's Mode or Credentials
      // leaves the source untouched; a null stays null.
      Mode = other.mode_ != null ? other.Mode.Clone() : null;
      Credentials = other.credentials_ != null ? other.Credentials.Clone() : null;
      sourceKLabUpdateServers_ = other.sourceKLabUpdateServers_;
      sourceKLabUpdateServersOrder_ = other.sourceKLabUpdateServersOrder_;
      sourceKSecurityCenter_ = other.sourceKSecurityCenter_;
      sourceKSecurityCenterOrder_ = other.sourceKSecurityCenterOrder_;
      // The readonly list can be reassigned only inside a constructor, which is why the copy is
      // made here and not through the getter-only property.
      aditionalSources_ = other.aditionalSources_.Clone();
      detectRegion_ = other.detectRegion_;
      country_ = other.country_;
      downloadUpdatesOfAppModules_ = other.downloadUpdatesOfAppModules_;
      installOnlyApprovedUpdates_ = other.installOnlyApprovedUpdates_;
      copyUpdatesToFolder_ = other.copyUpdatesToFolder_;
      folder_ = other.folder_;
    }

    public ScheduledUpdate Clone() {
      return new ScheduledUpdate(this);
    }

    /// <summary>Field number for the "mode" field.</summary>
    public const int ModeFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: nothing is written for it, and Equals treats two nulls as
    /// equal.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode mode_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode Mode {
      get { return mode_; }
      set {
        mode_ = value;
      }
    }

    /// <summary>Field number for the "credentials" field.</summary>
    public const int CredentialsFieldNumber = 2;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunCredentials credentials_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunCredentials Credentials {
      get { return credentials_; }
      set {
        // Stores the reference as given, without cloning, so later changes to the passed object
        // show through this message.
        credentials_ = value;
      }
    }

    /// <summary>Field number for the "source_k_lab_update_servers" field.</summary>
    public const int SourceKLabUpdateServersFieldNumber = 3;
    private bool sourceKLabUpdateServers_;
    public bool SourceKLabUpdateServers {
      get { return sourceKLabUpdateServers_; }
      set {
        sourceKLabUpdateServers_ = value;
      }
    }

    /// <summary>Field number for the "source_k_lab_update_servers_order" field.</summary>
    public const int SourceKLabUpdateServersOrderFieldNumber = 4;
    /// <summary>
    /// Sent as a plain int32, so under protobuf encoding a negative value takes a 10-byte varint,
    /// and 0 is not written at all.
    /// </summary>
    private int sourceKLabUpdateServersOrder_;
    public int SourceKLabUpdateServersOrder {
      get { return sourceKLabUpdateServersOrder_; }
      set {
        sourceKLabUpdateServersOrder_ = value;
      }
    }

    /// <summary>Field number for the "source_k_security_center" field.</summary>
    public const int SourceKSecurityCenterFieldNumber = 5;
    private bool sourceKSecurityCenter_;
    public bool SourceKSecurityCenter {
      get { return sourceKSecurityCenter_; }
      set {
        sourceKSecurityCenter_ = value;
      }
    }

    /// <summary>Field number for the "source_k_security_center_order" field.</summary>
    public const int SourceKSecurityCenterOrderFieldNumber = 6;
    private int sourceKSecurityCenterOrder_;
    public int SourceKSecurityCenterOrder {
      get { return sourceKSecurityCenterOrder_; }
      set {
        sourceKSecurityCenterOrder_ = value;
      }
    }

    /// <summary>Field number for the "aditional_sources" field.</summary>
    public const int AditionalSourcesFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 with wire type 2: (7 &lt;&lt; 3) | 2. The codec writes each UpdateSource
    /// as its own length-delimited entry under this tag and reads entries back through
    /// UpdateSource.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.UpdateSource> _repeated_aditionalSources_codec
        = pb::FieldCodec.ForMessage(58, global::ELLEDEX.Monitor.Types.Addons.Kaspersky.UpdateSource.Parser);
    /// <summary>
    /// The list is reachable only through a getter, so callers change its contents with Add, Remove
    /// or Clear and can never swap in another list.
    /// </summary>
    private readonly pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.UpdateSource> aditionalSources_ = new pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.UpdateSource>();
    public pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.UpdateSource> AditionalSources {
      get { return aditionalSources_; }
    }

    /// <summary>Field number for the "detect_region" field.</summary>
    public const int DetectRegionFieldNumber = 8;
    private bool detectRegion_;
    public bool DetectRegion {
      get { return detectRegion_; }
      set {
        detectRegion_ = value;
      }
    }

    /// <summary>Field number for the "country" field.</summary>
    public const int CountryFieldNumber = 9;
    private string country_ = "";
    public string Country {
      get { return country_; }
      set {
        // A null value throws; an empty string means unset and is neither written nor merged.
        country_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "download_updates_of_app_modules" field.</summary>
    public const int DownloadUpdatesOfAppModulesFieldNumber = 10;
    private bool downloadUpdatesOfAppModules_;
    public bool DownloadUpdatesOfAppModules {
      get { return downloadUpdatesOfAppModules_; }
      set {
        downloadUpdatesOfAppModules_ = value;
      }
    }

    /// <summary>Field number for the "install_only_approved_updates" field.</summary>
    public const int InstallOnlyApprovedUpdatesFieldNumber = 11;
    private bool installOnlyApprovedUpdates_;
    public bool InstallOnlyApprovedUpdates {
      get { return installOnlyApprovedUpdates_; }
      set {
        installOnlyApprovedUpdates_ = value;
      }
    }

    /// <summary>Field number for the "copy_updates_to_folder" field.</summary>
    public const int CopyUpdatesToFolderFieldNumber = 12;
    private bool copyUpdatesToFolder_;
    public bool CopyUpdatesToFolder {
      get { return copyUpdatesToFolder_; }
      set {
        copyUpdatesToFolder_ = value;
      }
    }

    /// <summary>Field number for the "folder" field.</summary>
    public const int FolderFieldNumber = 13;
    private string folder_ = "";
    public string Folder {
      get { return folder_; }
      set {
        folder_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ScheduledUpdate);
    }

    public bool Equals(ScheduledUpdate other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals deals with a null on either side before it calls the nested type's Equals,
      // so a missing Mode and a present one are unequal even when the present one holds only
      // defaults.
      if (!object.Equals(Mode, other.Mode)) return false;
      if (!object.Equals(Credentials, other.Credentials)) return false;
      if (SourceKLabUpdateServers != other.SourceKLabUpdateServers) return false;
      if (SourceKLabUpdateServersOrder != other.SourceKLabUpdateServersOrder) return false;
      if (SourceKSecurityCenter != other.SourceKSecurityCenter) return false;
      if (SourceKSecurityCenterOrder != other.SourceKSecurityCenterOrder) return false;
      // RepeatedField.Equals compares entry by entry in order, so the same sources in a different
      // order make the messages unequal.
      if(!aditionalSources_.Equals(other.aditionalSources_)) return false;
      if (DetectRegion != other.DetectRegion) return false;
      if (Country != other.Country) return false;
      if (DownloadUpdatesOfAppModules != other.DownloadUpdatesOfAppModules) return false;
      if (InstallOnlyApprovedUpdates != other.InstallOnlyApprovedUpdates) return false;
      if (CopyUpdatesToFolder != other.CopyUpdatesToFolder) return false;
      if (Folder != other.Folder) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // A nested message that is set counts toward the hash even when it is empty, which matches
      // Equals telling null apart from an empty instance.
      if (mode_ != null) hash ^= Mode.GetHashCode();
      if (credentials_ != null) hash ^= Credentials.GetHashCode();
      if (SourceKLabUpdateServers != false) hash ^= SourceKLabUpdateServers.GetHashCode();
      if (SourceKLabUpdateServersOrder != 0) hash ^= SourceKLabUpdateServersOrder.GetHashCode();
      if (SourceKSecurityCenter != false) hash ^= SourceKSecurityCenter.GetHashCode();
      if (SourceKSecurityCenterOrder != 0) hash ^= SourceKSecurityCenterOrder.GetHashCode();
      // The list is hashed even when it is empty, since it is never null.
      hash ^= aditionalSources_.GetHashCode();
      if (DetectRegion != false) hash ^= DetectRegion.GetHashCode();
      if (Country.Length != 0) hash ^= Country.GetHashCode();
      if (DownloadUpdatesOfAppModules != false) hash ^= DownloadUpdatesOfAppModules.GetHashCode();
      if (InstallOnlyApprovedUpdates != false) hash ^= InstallOnlyApprovedUpdates.GetHashCode();
      if (CopyUpdatesToFolder != false) hash ^= CopyUpdatesToFolder.GetHashCode();
      if (Folder.Length != 0) hash ^= Folder.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (mode_ != null) {
        // Tag 10 is field 1 with wire type 2; WriteMessage writes the nested length before its
        // bytes, which ComputeMessageSize counts in the same way.
        output.WriteRawTag(10);
        output.WriteMessage(Mode);
      }
      if (credentials_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Credentials);
      }
      if (SourceKLabUpdateServers != false) {
        // Tag 24 is field 3 with wire type 0, and every later scalar tag follows the same (field
        // << 3) | type rule, e.g. 106 = (13 << 3) | 2 for Folder.
        output.WriteRawTag(24);
        output.WriteBool(SourceKLabUpdateServers);
      }
      if (SourceKLabUpdateServersOrder != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(SourceKLabUpdateServersOrder);
      }
      if (SourceKSecurityCenter != false) {
        output.WriteRawTag(40);
        output.WriteBool(SourceKSecurityCenter);
      }
      if (SourceKSecurityCenterOrder != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(SourceKSecurityCenterOrder);
      }
      // Writes one tag-58 entry per list item in list order, and an empty list writes nothing; it
      // sits between fields 6 and 8 to keep the field-number order.
      aditionalSources_.WriteTo(output, _repeated_aditionalSources_codec);
      if (DetectRegion != false) {
        output.WriteRawTag(64);
        output.WriteBool(DetectRegion);
      }
      if (Country.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Country);
      }
      if (DownloadUpdatesOfAppModules != false) {
        output.WriteRawTag(80);
        output.WriteBool(DownloadUpdatesOfAppModules);
      }
      if (InstallOnlyApprovedUpdates != false) {
        output.WriteRawTag(88);
        output.WriteBool(InstallOnlyApprovedUpdates);
      }
      if (CopyUpdatesToFolder != false) {
        output.WriteRawTag(96);
        output.WriteBool(CopyUpdatesToFolder);
      }
      if (Folder.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(Folder);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (mode_ != null) {
        // One tag byte plus the length prefix and body that ComputeMessageSize counts; e.g.
        // Credentials holding only RunAs true has a 2-byte body and a 1-byte prefix, so 1 + 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mode);
      }
      if (credentials_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Credentials);
      }
      if (SourceKLabUpdateServers != false) {
        size += 1 + 1;
      }
      if (SourceKLabUpdateServersOrder != 0) {
        // e.g. an order of 300 needs a two-byte varint, which gives 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SourceKLabUpdateServersOrder);
      }
      if (SourceKSecurityCenter != false) {
        size += 1 + 1;
      }
      if (SourceKSecurityCenterOrder != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SourceKSecurityCenterOrder);
      }
      // Counts one tag byte per entry plus the length-prefixed size of each entry.
      size += aditionalSources_.CalculateSize(_repeated_aditionalSources_codec);
      if (DetectRegion != false) {
        size += 1 + 1;
      }
      if (Country.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Country);
      }
      if (DownloadUpdatesOfAppModules != false) {
        size += 1 + 1;
      }
      if (InstallOnlyApprovedUpdates != false) {
        size += 1 + 1;
      }
      if (CopyUpdatesToFolder != false) {
        size += 1 + 1;
      }
      if (Folder.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Folder);
      }
      return size;
    }

    public void MergeFrom(ScheduledUpdate other) {
      if (other == null) {
        return;
      }
      // A nested message is merged field by field into the existing one, which is created first if
      // absent, rather than being replaced.
      if (other.mode_ != null) {
        if (mode_ == null) {
          mode_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode();
        }
        Mode.MergeFrom(other.Mode);
      }
      if (other.credentials_ != null) {
        if (credentials_ == null) {
          credentials_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunCredentials();
        }
        Credentials.MergeFrom(other.Credentials);
      }
      if (other.SourceKLabUpdateServers != false) {
        SourceKLabUpdateServers = other.SourceKLabUpdateServers;
      }
      if (other.SourceKLabUpdateServersOrder != 0) {
        SourceKLabUpdateServersOrder = other.SourceKLabUpdateServersOrder;
      }
      if (other.SourceKSecurityCenter != false) {
        SourceKSecurityCenter = other.SourceKSecurityCenter;
      }
      if (other.SourceKSecurityCenterOrder != 0) {
        SourceKSecurityCenterOrder = other.SourceKSecurityCenterOrder;
      }
      // Entries are appended, never replaced, so merging the same message twice doubles the list.
      aditionalSources_.Add(other.aditionalSources_);
      if (other.DetectRegion != false) {
        DetectRegion = other.DetectRegion;
      }
      // Empty strings are skipped, so a merge cannot clear Country or Folder.
      if (other.Country.Length != 0) {
        Country = other.Country;
      }
      if (other.DownloadUpdatesOfAppModules != false) {
        DownloadUpdatesOfAppModules = other.DownloadUpdatesOfAppModules;
      }
      if (other.InstallOnlyApprovedUpdates != false) {
        InstallOnlyApprovedUpdates = other.InstallOnlyApprovedUpdates;
      }
      if (other.CopyUpdatesToFolder != false) {
        CopyUpdatesToFolder = other.CopyUpdatesToFolder;
      }
      if (other.Folder.Length != 0) {
        Folder = other.Folder;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this class does not declare are skipped, so the input may carry fields beyond
            // the ones read here.
            input.SkipLastField();
            break;
          // A repeated tag 10 merges into the Mode already read instead of replacing it, as
          // protobuf does for embedded messages.
          case 10: {
            if (mode_ == null) {
              mode_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode();
            }
            input.ReadMessage(mode_);
            break;
          }
          case 18: {
            if (credentials_ == null) {
              credentials_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunCredentials();
            }
            input.ReadMessage(credentials_);
            break;
          }
          case 24: {
            SourceKLabUpdateServers = input.ReadBool();
            break;
          }
          case 32: {
            SourceKLabUpdateServersOrder = input.ReadInt32();
            break;
          }
          case 40: {
            SourceKSecurityCenter = input.ReadBool();
            break;
          }
          case 48: {
            SourceKSecurityCenterOrder = input.ReadInt32();
            break;
          }
          // Each tag-58 occurrence adds UpdateSource entries, so entries spread across the input
          // are all collected in the order they appear.
          case 58: {
            aditionalSources_.AddEntriesFrom(input, _repeated_aditionalSources_codec);
            break;
          }
          case 64: {
            DetectRegion = input.ReadBool();
            break;
          }
          case 74: {
            Country = input.ReadString();
            break;
          }
          case 80: {
            DownloadUpdatesOfAppModules = input.ReadBool();
            break;
          }
          case 88: {
            InstallOnlyApprovedUpdates = input.ReadBool();
            break;
          }
          case 96: {
            CopyUpdatesToFolder = input.ReadBool();
            break;
          }
          case 106: {
            Folder = input.ReadString();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
