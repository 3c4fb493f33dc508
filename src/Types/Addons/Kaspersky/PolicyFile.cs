/*
 * Defines three protobuf message types for file-protection policy settings. File holds an enable
 * flag and two optional sub-messages, a FileSecurityLevel and a FileActionOnThreat.
 * FileSecurityLevel wraps an optional BaseSecurityLevel together with size, scan-mode and
 * pause/resume settings, and BaseSecurityLevel holds scan flags, enums and a repeated list of
 * Scope messages. Each class follows the same pattern: a static parser, a descriptor lookup, a
 * copy constructor that clones sub-messages, value-based Equals and GetHashCode, and paired
 * CalculateSize/WriteTo and MergeFrom methods in the proto3 wire format. Fields at their default
 * value (false, 0, null or the enum's zero member) are never hashed, written or merged, and nested
 * messages are handled by calling into the child type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbd = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  /// <summary>
  /// File contains the file protection policy settings.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class File : pb::IMessage<File> {
    /// <summary>
    /// Shared parser whose factory yields an empty File; parsing creates that instance and then
    /// fills it through MergeFrom(CodedInputStream), so every field a message leaves out keeps its
    /// default.
    /// </summary>
    private static readonly pb::MessageParser<File> _parser = new pb::MessageParser<File>(() => new File());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<File> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbd::MessageDescriptor Descriptor {
      // Index 11 selects this message from the file descriptor held by PolicyReflection; the index
      // must match the order of message types in that descriptor, and the three classes here use
      // 11, 12 and 13 in turn.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbd::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// An empty message: Enable is false and both sub-messages are null, which is exactly the state
    /// that WriteTo emits as zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public File() {
    }

    /// <summary>
    /// Copies through the CustomLevel and ActionOnThreat setters with clones, so the new instance
    /// never shares sub-message objects with the source and later edits to one leave the other
    /// unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public File(File other) : this() {
      enable_ = other.enable_;
      CustomLevel = other.customLevel_ != null ? other.CustomLevel.Clone() : null;
      ActionOnThreat = other.actionOnThreat_ != null ? other.ActionOnThreat.Clone() : null;
    }

    /// <summary>
    /// Returns a deep copy built by the copy constructor; used by the parent types here when they
    /// copy a File-style sub-message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public File Clone() {
      return new File(this);
    }

    /// <summary>Field number for the "enable" field.</summary>
    public const int EnableFieldNumber = 1;
    /// <summary>
    /// Plain bool: false is both the default and the value that is left off the wire, so a parsed
    /// message can't tell "unset" from "false".
    /// </summary>
    private bool enable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Enable {
      get { return enable_; }
      set {
        enable_ = value;
      }
    }

    /// <summary>Field number for the "custom_level" field.</summary>
    public const int CustomLevelFieldNumber = 2;
    /// <summary>
    /// Null means the sub-message is absent; WriteTo, CalculateSize, GetHashCode and both MergeFrom
    /// overloads test the backing field for null before calling into it.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel customLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel CustomLevel {
      get { return customLevel_; }
      set {
        customLevel_ = value;
      }
    }

    /// <summary>Field number for the "action_on_threat" field.</summary>
    public const int ActionOnThreatFieldNumber = 3;
    /// <summary>
    /// Same null-means-absent rule as customLevel_; the FileActionOnThreat type is only reached
    /// here through its Clone, GetHashCode, MergeFrom and message-size calls.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileActionOnThreat actionOnThreat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileActionOnThreat ActionOnThreat {
      get { return actionOnThreat_; }
      set {
        actionOnThreat_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null or non-File argument turns into null after the cast and so compares unequal in the
      // typed overload.
      return Equals(other as File);
    }

    /// <summary>
    /// Field-by-field value comparison; sub-messages go through object.Equals, so two null
    /// sub-messages are equal while a null and an empty instance are not.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(File other) {
      // Null never equals an instance, which keeps Equals(null) false instead of throwing.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference short-cuts every field check.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Enable != other.Enable) return false;
      if (!object.Equals(CustomLevel, other.CustomLevel)) return false;
      if (!object.Equals(ActionOnThreat, other.ActionOnThreat)) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in only the non-default fields, so two messages that Equals treats
    /// alike get the same hash; for example Enable = true alone gives 1 ^ true.GetHashCode() = 1 ^
    /// 1 = 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Enable != false) hash ^= Enable.GetHashCode();
      if (customLevel_ != null) hash ^= CustomLevel.GetHashCode();
      if (actionOnThreat_ != null) hash ^= ActionOnThreat.GetHashCode();
      return hash;
    }

    /// <summary>
    /// JSON rendering from JsonFormatter meant for logs and debugging, not for exchange.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits fields in field-number order and skips defaults, so an all-default File writes
    /// nothing; the byte count must match CalculateSize, which callers use to size the output
    /// first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Enable != false) {
        // Tag 8 is field 1 with wire type 0 (varint): 1 * 8 + 0; Enable = true becomes the two
        // bytes 0x08 0x01.
        output.WriteRawTag(8);
        output.WriteBool(Enable);
      }
      if (customLevel_ != null) {
        // Tag 18 is field 2 with wire type 2 (length-delimited): 2 * 8 + 2; WriteMessage writes
        // the child's length and then its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(CustomLevel);
      }
      if (actionOnThreat_ != null) {
        // Tag 26 is field 3, length-delimited: 3 * 8 + 2.
        output.WriteRawTag(26);
        output.WriteMessage(ActionOnThreat);
      }
    }

    /// <summary>
    /// Adds one tag byte per present field plus its payload; every tag used here is below 128 and
    /// so fits one varint byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Enable != false) {
        // One tag byte plus one byte for the bool, matching the 0x08 0x01 that WriteTo emits.
        size += 1 + 1;
      }
      if (customLevel_ != null) {
        // ComputeMessageSize covers the length prefix and the child's own size, so a child of 5
        // bytes counts 1 + 1 + 5 = 7 here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomLevel);
      }
      if (actionOnThreat_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActionOnThreat);
      }
      return size;
    }

    /// <summary>
    /// Overlays other onto this instance: scalars are copied only when non-default, and
    /// sub-messages are merged field by field instead of replaced, so values already set and absent
    /// in other survive.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(File other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Because false is skipped, a merge can never switch Enable from true back to false.
      if (other.Enable != false) {
        Enable = other.Enable;
      }
      if (other.customLevel_ != null) {
        // Creates an empty target before merging so the result owns its own instance and never
        // aliases other's sub-message.
        if (customLevel_ == null) {
          customLevel_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel();
        }
        CustomLevel.MergeFrom(other.CustomLevel);
      }
      if (other.actionOnThreat_ != null) {
        if (actionOnThreat_ == null) {
          actionOnThreat_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileActionOnThreat();
        }
        ActionOnThreat.MergeFrom(other.ActionOnThreat);
      }
    }

    /// <summary>
    /// Reads tag/value pairs until ReadTag returns 0 at the end of the input or of the current
    /// length limit; a field seen twice keeps the last scalar, and a repeated sub-message is merged
    /// into the earlier one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including known field numbers sent with an unexpected wire type, are
            // skipped and dropped, so they are not kept for re-serialization.
            input.SkipLastField();
            break;
          case 8: {
            Enable = input.ReadBool();
            break;
          }
          case 18: {
            // Reuses an existing CustomLevel so that a second occurrence of field 2 merges into
            // the first instead of replacing it.
            if (customLevel_ == null) {
              customLevel_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel();
            }
            // ReadMessage reads the length prefix and confines the child's MergeFrom to that many
            // bytes.
            input.ReadMessage(customLevel_);
            break;
          }
          case 26: {
            // Same merge-on-repeat rule as field 2, for the action-on-threat sub-message.
            if (actionOnThreat_ == null) {
              actionOnThreat_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileActionOnThreat();
            }
            input.ReadMessage(actionOnThreat_);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// BaseSecurityLevel holds the base security settings of a file protection profile.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class BaseSecurityLevel : pb::IMessage<BaseSecurityLevel> {
    /// <summary>
    /// Shared parser yielding an empty BaseSecurityLevel that is then filled from the input.
    /// </summary>
    private static readonly pb::MessageParser<BaseSecurityLevel> _parser = new pb::MessageParser<BaseSecurityLevel>(() => new BaseSecurityLevel());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BaseSecurityLevel> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbd::MessageDescriptor Descriptor {
      // Index 12 in the descriptor's message list, the entry after File.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbd::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseSecurityLevel() {
    }

    /// <summary>
    /// Copies every scalar directly and clones the scope list so the copy owns a separate
    /// RepeatedField; enum fields are copied as raw values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseSecurityLevel(BaseSecurityLevel other) : this() {
      level_ = other.level_;
      fileType_ = other.fileType_;
      protectScopes_ = other.protectScopes_.Clone();
      signatureAnalysis_ = other.signatureAnalysis_;
      useHeuristicAnalysis_ = other.useHeuristicAnalysis_;
      heuristicAnalysis_ = other.heuristicAnalysis_;
      onlyScanNewAndChangedFiles_ = other.onlyScanNewAndChangedFiles_;
      scanArchives_ = other.scanArchives_;
      scanInstallationPackages_ = other.scanInstallationPackages_;
      scanEmbeddedOLEObjects_ = other.scanEmbeddedOLEObjects_;
      dontUnpackLargeCompoundFiles_ = other.dontUnpackLargeCompoundFiles_;
      maximumFileSizeMB_ = other.maximumFileSizeMB_;
      iSwift_ = other.iSwift_;
      iChecker_ = other.iChecker_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseSecurityLevel Clone() {
      return new BaseSecurityLevel(this);
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 1;
    /// <summary>
    /// Enum typed from Policy.Types; value 0 is the default and is left off the wire, and any
    /// non-zero value, including numbers with no named member, is written as is.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.SecurityLevel level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.SecurityLevel Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "file_type" field.</summary>
    public const int FileTypeFieldNumber = 2;
    /// <summary>
    /// UNKNOWN (0) is the default; ALL, FORMAT and EXTENSION are the non-default values that
    /// WriteTo emits.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel.Types.FileType fileType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel.Types.FileType FileType {
      get { return fileType_; }
      set {
        fileType_ = value;
      }
    }

    /// <summary>Field number for the "protect_scopes" field.</summary>
    public const int ProtectScopesFieldNumber = 3;
    /// <summary>
    /// Codec for field 3 built with tag 26 (3 * 8 + 2), so each Scope is written as its own
    /// length-delimited entry and parsed with Scope.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Scope> _repeated_protectScopes_codec
        = pb::FieldCodec.ForMessage(26, global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Scope.Parser);
    /// <summary>
    /// Readonly and never null; callers change the contents through the ProtectScopes getter, which
    /// has no setter.
    /// </summary>
    private readonly pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Scope> protectScopes_ = new pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Scope>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Scope> ProtectScopes {
      get { return protectScopes_; }
    }

    /// <summary>Field number for the "signature_analysis" field.</summary>
    public const int SignatureAnalysisFieldNumber = 4;
    private bool signatureAnalysis_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SignatureAnalysis {
      get { return signatureAnalysis_; }
      set {
        signatureAnalysis_ = value;
      }
    }

    /// <summary>Field number for the "use_heuristic_analysis" field.</summary>
    public const int UseHeuristicAnalysisFieldNumber = 5;
    private bool useHeuristicAnalysis_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseHeuristicAnalysis {
      get { return useHeuristicAnalysis_; }
      set {
        useHeuristicAnalysis_ = value;
      }
    }

    /// <summary>Field number for the "heuristic_analysis" field.</summary>
    public const int HeuristicAnalysisFieldNumber = 6;
    /// <summary>
    /// Enum from Policy.Types; 0 is the omitted default, as for Level.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.HeuristicScan heuristicAnalysis_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.HeuristicScan HeuristicAnalysis {
      get { return heuristicAnalysis_; }
      set {
        heuristicAnalysis_ = value;
      }
    }

    /// <summary>Field number for the "only_scan_new_and_changed_files" field.</summary>
    public const int OnlyScanNewAndChangedFilesFieldNumber = 7;
    private bool onlyScanNewAndChangedFiles_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool OnlyScanNewAndChangedFiles {
      get { return onlyScanNewAndChangedFiles_; }
      set {
        onlyScanNewAndChangedFiles_ = value;
      }
    }

    /// <summary>Field number for the "scan_archives" field.</summary>
    public const int ScanArchivesFieldNumber = 8;
    private bool scanArchives_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ScanArchives {
      get { return scanArchives_; }
      set {
        scanArchives_ = value;
      }
    }

    /// <summary>Field number for the "scan_installation_packages" field.</summary>
    public const int ScanInstallationPackagesFieldNumber = 9;
    private bool scanInstallationPackages_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ScanInstallationPackages {
      get { return scanInstallationPackages_; }
      set {
        scanInstallationPackages_ = value;
      }
    }

    /// <summary>Field number for the "scan_embedded_OLE_objects" field.</summary>
    public const int ScanEmbeddedOLEObjectsFieldNumber = 10;
    private bool scanEmbeddedOLEObjects_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ScanEmbeddedOLEObjects {
      get { return scanEmbeddedOLEObjects_; }
      set {
        scanEmbeddedOLEObjects_ = value;
      }
    }

    /// <summary>Field number for the "dont_unpack_large_compound_files" field.</summary>
    public const int DontUnpackLargeCompoundFilesFieldNumber = 11;
    private bool dontUnpackLargeCompoundFiles_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool DontUnpackLargeCompoundFiles {
      get { return dontUnpackLargeCompoundFiles_; }
      set {
        dontUnpackLargeCompoundFiles_ = value;
      }
    }

    /// <summary>Field number for the "maximum_file_size_MB" field.</summary>
    public const int MaximumFileSizeMBFieldNumber = 12;
    /// <summary>
    /// Int32 written as a varint only when non-zero; 300 takes two varint bytes, so the field costs
    /// 1 + 2 = 3 bytes, and a negative value takes ten bytes under the Int32 encoding.
    /// </summary>
    private int maximumFileSizeMB_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaximumFileSizeMB {
      get { return maximumFileSizeMB_; }
      set {
        maximumFileSizeMB_ = value;
      }
    }

    /// <summary>Field number for the "i_swift" field.</summary>
    public const int ISwiftFieldNumber = 13;
    private bool iSwift_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ISwift {
      get { return iSwift_; }
      set {
        iSwift_ = value;
      }
    }

    /// <summary>Field number for the "i_checker" field.</summary>
    public const int ICheckerFieldNumber = 14;
    private bool iChecker_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IChecker {
      get { return iChecker_; }
      set {
        iChecker_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BaseSecurityLevel);
    }

    /// <summary>
    /// Compares every field, with the scope lists compared element by element through
    /// RepeatedField.Equals, so the same scopes in a different order are unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BaseSecurityLevel other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Level != other.Level) return false;
      if (FileType != other.FileType) return false;
      // Order-sensitive list comparison; an empty list equals an empty list.
      if(!protectScopes_.Equals(other.protectScopes_)) return false;
      if (SignatureAnalysis != other.SignatureAnalysis) return false;
      if (UseHeuristicAnalysis != other.UseHeuristicAnalysis) return false;
      if (HeuristicAnalysis != other.HeuristicAnalysis) return false;
      if (OnlyScanNewAndChangedFiles != other.OnlyScanNewAndChangedFiles) return false;
      if (ScanArchives != other.ScanArchives) return false;
      if (ScanInstallationPackages != other.ScanInstallationPackages) return false;
      if (ScanEmbeddedOLEObjects != other.ScanEmbeddedOLEObjects) return false;
      if (DontUnpackLargeCompoundFiles != other.DontUnpackLargeCompoundFiles) return false;
      if (MaximumFileSizeMB != other.MaximumFileSizeMB) return false;
      if (ISwift != other.ISwift) return false;
      if (IChecker != other.IChecker) return false;
      return true;
    }

    /// <summary>
    /// XOR of non-default fields seeded with 1; the scope list hash is folded in every time because
    /// an empty list is handled by the list itself.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Level != 0) hash ^= Level.GetHashCode();
      // Compared against the named zero member rather than 0, with the same effect: UNKNOWN never
      // affects the hash.
      if (FileType != global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel.Types.FileType.UNKNOWN) hash ^= FileType.GetHashCode();
      hash ^= protectScopes_.GetHashCode();
      if (SignatureAnalysis != false) hash ^= SignatureAnalysis.GetHashCode();
      if (UseHeuristicAnalysis != false) hash ^= UseHeuristicAnalysis.GetHashCode();
      if (HeuristicAnalysis != 0) hash ^= HeuristicAnalysis.GetHashCode();
      if (OnlyScanNewAndChangedFiles != false) hash ^= OnlyScanNewAndChangedFiles.GetHashCode();
      if (ScanArchives != false) hash ^= ScanArchives.GetHashCode();
      if (ScanInstallationPackages != false) hash ^= ScanInstallationPackages.GetHashCode();
      if (ScanEmbeddedOLEObjects != false) hash ^= ScanEmbeddedOLEObjects.GetHashCode();
      if (DontUnpackLargeCompoundFiles != false) hash ^= DontUnpackLargeCompoundFiles.GetHashCode();
      if (MaximumFileSizeMB != 0) hash ^= MaximumFileSizeMB.GetHashCode();
      if (ISwift != false) hash ^= ISwift.GetHashCode();
      if (IChecker != false) hash ^= IChecker.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields 1 to 14 in number order; the repeated scopes sit at their field-3 position
    /// even though they are written by the list instead of an if block.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Level != 0) {
        // Tag 8 is field 1 as a varint; enums are written as their int value.
        output.WriteRawTag(8);
        output.WriteEnum((int) Level);
      }
      if (FileType != global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel.Types.FileType.UNKNOWN) {
        output.WriteRawTag(16);
        output.WriteEnum((int) FileType);
      }
      // Writes one tag-plus-message entry per Scope and nothing for an empty list.
      protectScopes_.WriteTo(output, _repeated_protectScopes_codec);
      if (SignatureAnalysis != false) {
        output.WriteRawTag(32);
        output.WriteBool(SignatureAnalysis);
      }
      if (UseHeuristicAnalysis != false) {
        output.WriteRawTag(40);
        output.WriteBool(UseHeuristicAnalysis);
      }
      if (HeuristicAnalysis != 0) {
        output.WriteRawTag(48);
        output.WriteEnum((int) HeuristicAnalysis);
      }
      if (OnlyScanNewAndChangedFiles != false) {
        output.WriteRawTag(56);
        output.WriteBool(OnlyScanNewAndChangedFiles);
      }
      if (ScanArchives != false) {
        output.WriteRawTag(64);
        output.WriteBool(ScanArchives);
      }
      if (ScanInstallationPackages != false) {
        output.WriteRawTag(72);
        output.WriteBool(ScanInstallationPackages);
      }
      if (ScanEmbeddedOLEObjects != false) {
        output.WriteRawTag(80);
        output.WriteBool(ScanEmbeddedOLEObjects);
      }
      if (DontUnpackLargeCompoundFiles != false) {
        output.WriteRawTag(88);
        output.WriteBool(DontUnpackLargeCompoundFiles);
      }
      if (MaximumFileSizeMB != 0) {
        // Tag 96 is field 12 as a varint: 12 * 8 + 0.
        output.WriteRawTag(96);
        output.WriteInt32(MaximumFileSizeMB);
      }
      if (ISwift != false) {
        output.WriteRawTag(104);
        output.WriteBool(ISwift);
      }
      if (IChecker != false) {
        output.WriteRawTag(112);
        output.WriteBool(IChecker);
      }
    }

    /// <summary>
    /// Must stay in step with WriteTo field by field; each present bool adds 2 bytes, so a message
    /// with only SignatureAnalysis and ScanArchives set has size 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Level);
      }
      if (FileType != global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel.Types.FileType.UNKNOWN) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FileType);
      }
      // The list computes its own size, including one tag byte and a length prefix per element.
      size += protectScopes_.CalculateSize(_repeated_protectScopes_codec);
      if (SignatureAnalysis != false) {
        size += 1 + 1;
      }
      if (UseHeuristicAnalysis != false) {
        size += 1 + 1;
      }
      if (HeuristicAnalysis != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HeuristicAnalysis);
      }
      if (OnlyScanNewAndChangedFiles != false) {
        size += 1 + 1;
      }
      if (ScanArchives != false) {
        size += 1 + 1;
      }
      if (ScanInstallationPackages != false) {
        size += 1 + 1;
      }
      if (ScanEmbeddedOLEObjects != false) {
        size += 1 + 1;
      }
      if (DontUnpackLargeCompoundFiles != false) {
        size += 1 + 1;
      }
      if (MaximumFileSizeMB != 0) {
        // ComputeInt32Size returns the varint length, from 1 byte for small values up to 10 for
        // negative ones.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaximumFileSizeMB);
      }
      if (ISwift != false) {
        size += 1 + 1;
      }
      if (IChecker != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Non-default scalars from other overwrite this instance's values, while scopes are appended,
    /// never replaced; merging the same source twice therefore doubles the list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BaseSecurityLevel other) {
      if (other == null) {
        return;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.FileType != global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel.Types.FileType.UNKNOWN) {
        FileType = other.FileType;
      }
      // Appends other's Scope elements after the existing ones; the elements themselves are not
      // cloned here.
      protectScopes_.Add(other.protectScopes_);
      if (other.SignatureAnalysis != false) {
        SignatureAnalysis = other.SignatureAnalysis;
      }
      if (other.UseHeuristicAnalysis != false) {
        UseHeuristicAnalysis = other.UseHeuristicAnalysis;
      }
      if (other.HeuristicAnalysis != 0) {
        HeuristicAnalysis = other.HeuristicAnalysis;
      }
      if (other.OnlyScanNewAndChangedFiles != false) {
        OnlyScanNewAndChangedFiles = other.OnlyScanNewAndChangedFiles;
      }
      if (other.ScanArchives != false) {
        ScanArchives = other.ScanArchives;
      }
      if (other.ScanInstallationPackages != false) {
        ScanInstallationPackages = other.ScanInstallationPackages;
      }
      if (other.ScanEmbeddedOLEObjects != false) {
        ScanEmbeddedOLEObjects = other.ScanEmbeddedOLEObjects;
      }
      if (other.DontUnpackLargeCompoundFiles != false) {
        DontUnpackLargeCompoundFiles = other.DontUnpackLargeCompoundFiles;
      }
      if (other.MaximumFileSizeMB != 0) {
        MaximumFileSizeMB = other.MaximumFileSizeMB;
      }
      if (other.ISwift != false) {
        ISwift = other.ISwift;
      }
      if (other.IChecker != false) {
        IChecker = other.IChecker;
      }
    }

    /// <summary>
    /// Parses tags until 0; fields 1, 2 and 6 are stored through their backing fields, the rest
    /// through property setters, with the same result since the setters only assign.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The int from the wire is cast without a range check, so a number with no named
            // member is kept as that raw value.
            level_ = (global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.SecurityLevel) input.ReadEnum();
            break;
          }
          case 16: {
            fileType_ = (global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel.Types.FileType) input.ReadEnum();
            break;
          }
          case 26: {
            // Appends the Scope that follows tag 26 (3 * 8 + 2) to the list; repeated occurrences
            // accumulate in wire order.
            protectScopes_.AddEntriesFrom(input, _repeated_protectScopes_codec);
            break;
          }
          case 32: {
            SignatureAnalysis = input.ReadBool();
            break;
          }
          case 40: {
            UseHeuristicAnalysis = input.ReadBool();
            break;
          }
          case 48: {
            heuristicAnalysis_ = (global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.HeuristicScan) input.ReadEnum();
            break;
          }
          case 56: {
            OnlyScanNewAndChangedFiles = input.ReadBool();
            break;
          }
          case 64: {
            ScanArchives = input.ReadBool();
            break;
          }
          case 72: {
            ScanInstallationPackages = input.ReadBool();
            break;
          }
          case 80: {
            ScanEmbeddedOLEObjects = input.ReadBool();
            break;
          }
          case 88: {
            DontUnpackLargeCompoundFiles = input.ReadBool();
            break;
          }
          case 96: {
            // Later occurrences of tag 96 overwrite earlier ones, as with every scalar here.
            MaximumFileSizeMB = input.ReadInt32();
            break;
          }
          case 104: {
            ISwift = input.ReadBool();
            break;
          }
          case 112: {
            IChecker = input.ReadBool();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the BaseSecurityLevel message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Specifies the criteria for selecting files to scan.
      /// </summary>
      public enum FileType {
        /// <summary>
        /// Zero member: it is the default and therefore never written, hashed or merged.
        /// </summary>
        UNKNOWN = 0,
        /// <summary>
        /// All files will be scanned.
        /// </summary>
        ALL = 1,
        /// <summary>
        /// Selects files for scanning by their real formats.
        /// </summary>
        FORMAT = 2,
        /// <summary>
        /// Selects files for scanning by their extensions.
        /// </summary>
        EXTENSION = 3,
      }

    }
    #endregion

  }

  /// <summary>
  /// FileSecurityLevel describes the security parameters of real-time file protection.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class FileSecurityLevel : pb::IMessage<FileSecurityLevel> {
    /// <summary>
    /// Shared parser yielding an empty FileSecurityLevel.
    /// </summary>
    private static readonly pb::MessageParser<FileSecurityLevel> _parser = new pb::MessageParser<FileSecurityLevel>(() => new FileSecurityLevel());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FileSecurityLevel> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbd::MessageDescriptor Descriptor {
      // Index 13 in the descriptor's message list, the entry after BaseSecurityLevel.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbd::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FileSecurityLevel() {
    }

    /// <summary>
    /// Clones BaseSecurity when present and the list of names in PauseAtApplicationStart; the ints
    /// and the scan mode are copied as values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FileSecurityLevel(FileSecurityLevel other) : this() {
      // Null stays null, so a copy of a message without base settings also lacks them.
      BaseSecurity = other.baseSecurity_ != null ? other.BaseSecurity.Clone() : null;
      extractCompoundFilesInTheBackground_ = other.extractCompoundFilesInTheBackground_;
      minimumFileSizeMB_ = other.minimumFileSizeMB_;
      scanMode_ = other.scanMode_;
      pauseTaskAt_ = other.pauseTaskAt_;
      resumeTaskAt_ = other.resumeTaskAt_;
      // A separate list so later additions to the copy leave the source unchanged.
      pauseAtApplicationStart_ = other.pauseAtApplicationStart_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FileSecurityLevel Clone() {
      return new FileSecurityLevel(this);
    }

    /// <summary>Field number for the "base_security" field.</summary>
    public const int BaseSecurityFieldNumber = 1;
    /// <summary>
    /// Null means no base settings; WriteTo, GetHashCode and both MergeFrom overloads check the
    /// field before use.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel baseSecurity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel BaseSecurity {
      get { return baseSecurity_; }
      set {
        baseSecurity_ = value;
      }
    }

    /// <summary>Field number for the "extract_compound_files_in_the_background" field.</summary>
    public const int ExtractCompoundFilesInTheBackgroundFieldNumber = 2;
    private bool extractCompoundFilesInTheBackground_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ExtractCompoundFilesInTheBackground {
      get { return extractCompoundFilesInTheBackground_; }
      set {
        extractCompoundFilesInTheBackground_ = value;
      }
    }

    /// <summary>Field number for the "minimum_file_size_MB" field.</summary>
    public const int MinimumFileSizeMBFieldNumber = 3;
    /// <summary>
    /// Int32 left off the wire when 0; it is not compared here against
    /// BaseSecurityLevel.MaximumFileSizeMB.
    /// </summary>
    private int minimumFileSizeMB_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinimumFileSizeMB {
      get { return minimumFileSizeMB_; }
      set {
        minimumFileSizeMB_ = value;
      }
    }

    /// <summary>Field number for the "scan_mode" field.</summary>
    public const int ScanModeFieldNumber = 4;
    /// <summary>
    /// Initialised to SMART, which is the zero member, so a fresh instance matches the wire default
    /// and writes nothing for this field.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel.Types.ScanMode scanMode_ = global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel.Types.ScanMode.SMART;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel.Types.ScanMode ScanMode {
      get { return scanMode_; }
      set {
        scanMode_ = value;
      }
    }

    /// <summary>Field number for the "pause_task_at" field.</summary>
    public const int PauseTaskAtFieldNumber = 5;
    /// <summary>
    /// Int32 with 0 as the omitted default; the code gives it no unit or range check.
    /// </summary>
    private int pauseTaskAt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PauseTaskAt {
      get { return pauseTaskAt_; }
      set {
        pauseTaskAt_ = value;
      }
    }

    /// <summary>Field number for the "resume_task_at" field.</summary>
    public const int ResumeTaskAtFieldNumber = 6;
    /// <summary>
    /// Same handling as PauseTaskAt, including the unchecked range.
    /// </summary>
    private int resumeTaskAt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResumeTaskAt {
      get { return resumeTaskAt_; }
      set {
        resumeTaskAt_ = value;
      }
    }

    /// <summary>Field number for the "pause_at_application_start" field.</summary>
    public const int PauseAtApplicationStartFieldNumber = 7;
    /// <summary>
    /// String codec with tag 58 (7 * 8 + 2), each entry length-delimited UTF-8 text.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_pauseAtApplicationStart_codec
        = pb::FieldCodec.ForString(58);
    /// <summary>
    /// Readonly list of strings, empty by default and never null.
    /// </summary>
    private readonly pbc::RepeatedField<string> pauseAtApplicationStart_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> PauseAtApplicationStart {
      get { return pauseAtApplicationStart_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as FileSecurityLevel);
    }

    /// <summary>
    /// Compares BaseSecurity through object.Equals so null equals null, then the scalars, then the
    /// string list in order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FileSecurityLevel other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // A missing BaseSecurity is unequal to an empty one even though both serialize to the same
      // absence or presence difference of a length-0 entry.
      if (!object.Equals(BaseSecurity, other.BaseSecurity)) return false;
      if (ExtractCompoundFilesInTheBackground != other.ExtractCompoundFilesInTheBackground) return false;
      if (MinimumFileSizeMB != other.MinimumFileSizeMB) return false;
      if (ScanMode != other.ScanMode) return false;
      if (PauseTaskAt != other.PauseTaskAt) return false;
      if (ResumeTaskAt != other.ResumeTaskAt) return false;
      if(!pauseAtApplicationStart_.Equals(other.pauseAtApplicationStart_)) return false;
      return true;
    }

    /// <summary>
    /// XOR of non-default fields seeded with 1, matching the default checks used by WriteTo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (baseSecurity_ != null) hash ^= BaseSecurity.GetHashCode();
      if (ExtractCompoundFilesInTheBackground != false) hash ^= ExtractCompoundFilesInTheBackground.GetHashCode();
      if (MinimumFileSizeMB != 0) hash ^= MinimumFileSizeMB.GetHashCode();
      // SMART is skipped as the default, so changing the enum's zero member would change which
      // values are hashed.
      if (ScanMode != global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel.Types.ScanMode.SMART) hash ^= ScanMode.GetHashCode();
      if (PauseTaskAt != 0) hash ^= PauseTaskAt.GetHashCode();
      if (ResumeTaskAt != 0) hash ^= ResumeTaskAt.GetHashCode();
      // The list hash is always included; an empty list contributes its own fixed value.
      hash ^= pauseAtApplicationStart_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields 1 to 7 in number order with defaults skipped; an instance holding only an
    /// empty BaseSecurity still writes tag 10 followed by a zero length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (baseSecurity_ != null) {
        // Tag 10 is field 1, length-delimited: 1 * 8 + 2.
        output.WriteRawTag(10);
        output.WriteMessage(BaseSecurity);
      }
      if (ExtractCompoundFilesInTheBackground != false) {
        output.WriteRawTag(16);
        output.WriteBool(ExtractCompoundFilesInTheBackground);
      }
      if (MinimumFileSizeMB != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MinimumFileSizeMB);
      }
      // Written only when the mode is not SMART.
      if (ScanMode != global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel.Types.ScanMode.SMART) {
        output.WriteRawTag(32);
        output.WriteEnum((int) ScanMode);
      }
      if (PauseTaskAt != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(PauseTaskAt);
      }
      if (ResumeTaskAt != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ResumeTaskAt);
      }
      // One tag-58 entry per string, in list order.
      pauseAtApplicationStart_.WriteTo(output, _repeated_pauseAtApplicationStart_codec);
    }

    /// <summary>
    /// Same field order and default checks as WriteTo; for example MinimumFileSizeMB = 5 and
    /// ScanMode = ACCESS give (1 + 1) + (1 + 1) = 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (baseSecurity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseSecurity);
      }
      if (ExtractCompoundFilesInTheBackground != false) {
        size += 1 + 1;
      }
      if (MinimumFileSizeMB != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinimumFileSizeMB);
      }
      if (ScanMode != global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel.Types.ScanMode.SMART) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ScanMode);
      }
      if (PauseTaskAt != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PauseTaskAt);
      }
      if (ResumeTaskAt != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResumeTaskAt);
      }
      // Counts tag, length prefix and UTF-8 bytes for each string.
      size += pauseAtApplicationStart_.CalculateSize(_repeated_pauseAtApplicationStart_codec);
      return size;
    }

    /// <summary>
    /// Merges base settings recursively, copies non-default scalars and appends the string list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FileSecurityLevel other) {
      if (other == null) {
        return;
      }
      // Base settings from other are merged into a local instance, created if needed, so the
      // result never shares other's BaseSecurity.
      if (other.baseSecurity_ != null) {
        if (baseSecurity_ == null) {
          baseSecurity_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel();
        }
        BaseSecurity.MergeFrom(other.BaseSecurity);
      }
      if (other.ExtractCompoundFilesInTheBackground != false) {
        ExtractCompoundFilesInTheBackground = other.ExtractCompoundFilesInTheBackground;
      }
      if (other.MinimumFileSizeMB != 0) {
        MinimumFileSizeMB = other.MinimumFileSizeMB;
      }
      // A SMART value in other can't reset a non-SMART mode here, because SMART is the skipped
      // default.
      if (other.ScanMode != global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel.Types.ScanMode.SMART) {
        ScanMode = other.ScanMode;
      }
      if (other.PauseTaskAt != 0) {
        PauseTaskAt = other.PauseTaskAt;
      }
      if (other.ResumeTaskAt != 0) {
        ResumeTaskAt = other.ResumeTaskAt;
      }
      // Appends, so names already present stay and duplicates are kept.
      pauseAtApplicationStart_.Add(other.pauseAtApplicationStart_);
    }

    /// <summary>
    /// Reads until tag 0; sub-message and list fields accumulate, while scalars keep the last value
    /// seen.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (baseSecurity_ == null) {
              baseSecurity_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel();
            }
            input.ReadMessage(baseSecurity_);
            break;
          }
          case 16: {
            ExtractCompoundFilesInTheBackground = input.ReadBool();
            break;
          }
          case 24: {
            MinimumFileSizeMB = input.ReadInt32();
            break;
          }
          // Cast from the wire int without a range check, so unnamed modes are kept as raw
          // numbers.
          case 32: {
            scanMode_ = (global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileSecurityLevel.Types.ScanMode) input.ReadEnum();
            break;
          }
          case 40: {
            PauseTaskAt = input.ReadInt32();
            break;
          }
          case 48: {
            ResumeTaskAt = input.ReadInt32();
            break;
          }
          case 58: {
            // Appends the string that follows tag 58 to the list.
            pauseAtApplicationStart_.AddEntriesFrom(input, _repeated_pauseAtApplicationStart_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the FileSecurityLevel message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Scan mode for real time file scan.
      /// </summary>
      public enum ScanMode {
        /// <summary>
        /// Zero member and default: the code treats SMART as "not set" when writing, hashing and
        /// merging.
        /// </summary>
        SMART = 0,
        ACCESS_MODIFICATION = 1,
        ACCESS = 2,
        EXECUTION = 3,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
