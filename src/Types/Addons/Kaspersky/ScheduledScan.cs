#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  #region Messages
  ///<summary>
  /// Scan
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ScheduledScan : pb::IMessage<ScheduledScan> {
    private static readonly pb::MessageParser<ScheduledScan> _parser = new pb::MessageParser<ScheduledScan>(() => new ScheduledScan());

    public static pb::MessageParser<ScheduledScan> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[26]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ScheduledScan() {
    }

    public ScheduledScan(ScheduledScan other) : this() {
      Mode = other.mode_ != null ? other.Mode.Clone() : null;
      Credentials = other.credentials_ != null ? other.Credentials.Clone() : null;
      BaseSecurity = other.baseSecurity_ != null ? other.BaseSecurity.Clone() : null;
      skipFilesThatTakeLongToScan_ = other.skipFilesThatTakeLongToScan_;
      timeoutSeconds_ = other.timeoutSeconds_;
      parseEmailFormats_ = other.parseEmailFormats_;
      scanPasswordProtectedArchives_ = other.scanPasswordProtectedArchives_;
      ActionOnThreat = other.actionOnThreat_ != null ? other.ActionOnThreat.Clone() : null;
    }

    public ScheduledScan Clone() {
      return new ScheduledScan(this);
    }

    /// <summary>Field number for the "mode" field.</summary>
    public const int ModeFieldNumber = 1;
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
        credentials_ = value;
      }
    }

    /// <summary>Field number for the "base_security" field.</summary>
    public const int BaseSecurityFieldNumber = 3;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel baseSecurity_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel BaseSecurity {
      get { return baseSecurity_; }
      set {
        baseSecurity_ = value;
      }
    }

    /// <summary>Field number for the "skip_files_that_take_long_to_scan" field.</summary>
    public const int SkipFilesThatTakeLongToScanFieldNumber = 4;
    private bool skipFilesThatTakeLongToScan_;
    public bool SkipFilesThatTakeLongToScan {
      get { return skipFilesThatTakeLongToScan_; }
      set {
        skipFilesThatTakeLongToScan_ = value;
      }
    }

    /// <summary>Field number for the "timeout_seconds" field.</summary>
    public const int TimeoutSecondsFieldNumber = 5;
    private int timeoutSeconds_;
    public int TimeoutSeconds {
      get { return timeoutSeconds_; }
      set {
        timeoutSeconds_ = value;
      }
    }

    /// <summary>Field number for the "parse_email_formats" field.</summary>
    public const int ParseEmailFormatsFieldNumber = 6;
    private bool parseEmailFormats_;
    public bool ParseEmailFormats {
      get { return parseEmailFormats_; }
      set {
        parseEmailFormats_ = value;
      }
    }

    /// <summary>Field number for the "scan_password_protected_archives" field.</summary>
    public const int ScanPasswordProtectedArchivesFieldNumber = 7;
    private bool scanPasswordProtectedArchives_;
    public bool ScanPasswordProtectedArchives {
      get { return scanPasswordProtectedArchives_; }
      set {
        scanPasswordProtectedArchives_ = value;
      }
    }

    /// <summary>Field number for the "action_on_threat" field.</summary>
    public const int ActionOnThreatFieldNumber = 8;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileActionOnThreat actionOnThreat_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileActionOnThreat ActionOnThreat {
      get { return actionOnThreat_; }
      set {
        actionOnThreat_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ScheduledScan);
    }

    public bool Equals(ScheduledScan other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Mode, other.Mode)) return false;
      if (!object.Equals(Credentials, other.Credentials)) return false;
      if (!object.Equals(BaseSecurity, other.BaseSecurity)) return false;
      if (SkipFilesThatTakeLongToScan != other.SkipFilesThatTakeLongToScan) return false;
      if (TimeoutSeconds != other.TimeoutSeconds) return false;
      if (ParseEmailFormats != other.ParseEmailFormats) return false;
      if (ScanPasswordProtectedArchives != other.ScanPasswordProtectedArchives) return false;
      if (!object.Equals(ActionOnThreat, other.ActionOnThreat)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (mode_ != null) hash ^= Mode.GetHashCode();
      if (credentials_ != null) hash ^= Credentials.GetHashCode();
      if (baseSecurity_ != null) hash ^= BaseSecurity.GetHashCode();
      if (SkipFilesThatTakeLongToScan != false) hash ^= SkipFilesThatTakeLongToScan.GetHashCode();
      if (TimeoutSeconds != 0) hash ^= TimeoutSeconds.GetHashCode();
      if (ParseEmailFormats != false) hash ^= ParseEmailFormats.GetHashCode();
      if (ScanPasswordProtectedArchives != false) hash ^= ScanPasswordProtectedArchives.GetHashCode();
      if (actionOnThreat_ != null) hash ^= ActionOnThreat.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (mode_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Mode);
      }
      if (credentials_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Credentials);
      }
      if (baseSecurity_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(BaseSecurity);
      }
      if (SkipFilesThatTakeLongToScan != false) {
        output.WriteRawTag(32);
        output.WriteBool(SkipFilesThatTakeLongToScan);
      }
      if (TimeoutSeconds != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(TimeoutSeconds);
      }
      if (ParseEmailFormats != false) {
        output.WriteRawTag(48);
        output.WriteBool(ParseEmailFormats);
      }
      if (ScanPasswordProtectedArchives != false) {
        output.WriteRawTag(56);
        output.WriteBool(ScanPasswordProtectedArchives);
      }
      if (actionOnThreat_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(ActionOnThreat);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (mode_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mode);
      }
      if (credentials_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Credentials);
      }
      if (baseSecurity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseSecurity);
      }
      if (SkipFilesThatTakeLongToScan != false) {
        size += 1 + 1;
      }
      if (TimeoutSeconds != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeoutSeconds);
      }
      if (ParseEmailFormats != false) {
        size += 1 + 1;
      }
      if (ScanPasswordProtectedArchives != false) {
        size += 1 + 1;
      }
      if (actionOnThreat_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActionOnThreat);
      }
      return size;
    }

    public void MergeFrom(ScheduledScan other) {
      if (other == null) {
        return;
      }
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
      if (other.baseSecurity_ != null) {
        if (baseSecurity_ == null) {
          baseSecurity_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel();
        }
        BaseSecurity.MergeFrom(other.BaseSecurity);
      }
      if (other.SkipFilesThatTakeLongToScan != false) {
        SkipFilesThatTakeLongToScan = other.SkipFilesThatTakeLongToScan;
      }
      if (other.TimeoutSeconds != 0) {
        TimeoutSeconds = other.TimeoutSeconds;
      }
      if (other.ParseEmailFormats != false) {
        ParseEmailFormats = other.ParseEmailFormats;
      }
      if (other.ScanPasswordProtectedArchives != false) {
        ScanPasswordProtectedArchives = other.ScanPasswordProtectedArchives;
      }
      if (other.actionOnThreat_ != null) {
        if (actionOnThreat_ == null) {
          actionOnThreat_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.FileActionOnThreat();
        }
        ActionOnThreat.MergeFrom(other.ActionOnThreat);
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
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
          case 26: {
            if (baseSecurity_ == null) {
              baseSecurity_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.BaseSecurityLevel();
            }
            input.ReadMessage(baseSecurity_);
            break;
          }
          case 32: {
            SkipFilesThatTakeLongToScan = input.ReadBool();
            break;
          }
          case 40: {
            TimeoutSeconds = input.ReadInt32();
            break;
          }
          case 48: {
            ParseEmailFormats = input.ReadBool();
            break;
          }
          case 56: {
            ScanPasswordProtectedArchives = input.ReadBool();
            break;
          }
          case 66: {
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
  /// Vulnerability
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VulnerabilityScope : pb::IMessage<VulnerabilityScope> {
    private static readonly pb::MessageParser<VulnerabilityScope> _parser = new pb::MessageParser<VulnerabilityScope>(() => new VulnerabilityScope());

    public static pb::MessageParser<VulnerabilityScope> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[27]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public VulnerabilityScope() {
    }

    public VulnerabilityScope(VulnerabilityScope other) : this() {
      enabled_ = other.enabled_;
      path_ = other.path_;
    }

    public VulnerabilityScope Clone() {
      return new VulnerabilityScope(this);
    }

    /// <summary>Field number for the "enabled" field.</summary>
    public const int EnabledFieldNumber = 1;
    private bool enabled_;
    public bool Enabled {
      get { return enabled_; }
      set {
        enabled_ = value;
      }
    }

    /// <summary>Field number for the "path" field.</summary>
    public const int PathFieldNumber = 2;
    private string path_ = "";
    public string Path {
      get { return path_; }
      set {
        path_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as VulnerabilityScope);
    }

    public bool Equals(VulnerabilityScope other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Enabled != other.Enabled) return false;
      if (Path != other.Path) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Enabled != false) hash ^= Enabled.GetHashCode();
      if (Path.Length != 0) hash ^= Path.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Enabled != false) {
        output.WriteRawTag(8);
        output.WriteBool(Enabled);
      }
      if (Path.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Path);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Enabled != false) {
        size += 1 + 1;
      }
      if (Path.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Path);
      }
      return size;
    }

    public void MergeFrom(VulnerabilityScope other) {
      if (other == null) {
        return;
      }
      if (other.Enabled != false) {
        Enabled = other.Enabled;
      }
      if (other.Path.Length != 0) {
        Path = other.Path;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Enabled = input.ReadBool();
            break;
          }
          case 18: {
            Path = input.ReadString();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VulnerabilityScheduledScan : pb::IMessage<VulnerabilityScheduledScan> {
    private static readonly pb::MessageParser<VulnerabilityScheduledScan> _parser = new pb::MessageParser<VulnerabilityScheduledScan>(() => new VulnerabilityScheduledScan());
    private static readonly pb::FieldCodec<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.VulnerabilityScope> _repeated_scopes_codec
        = pb::FieldCodec.ForMessage(26, global::ELLEDEX.Monitor.Types.Addons.Kaspersky.VulnerabilityScope.Parser);
    private readonly pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.VulnerabilityScope> scopes_ = new pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.VulnerabilityScope>();

    public static pb::MessageParser<VulnerabilityScheduledScan> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[28]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public VulnerabilityScheduledScan() {
    }

    public VulnerabilityScheduledScan(VulnerabilityScheduledScan other) : this() {
      scanMicrosoft_ = other.scanMicrosoft_;
      scanOtherVendors_ = other.scanOtherVendors_;
      scopes_ = other.scopes_.Clone();
      Mode = other.mode_ != null ? other.Mode.Clone() : null;
      Credentials = other.credentials_ != null ? other.Credentials.Clone() : null;
    }

    public VulnerabilityScheduledScan Clone() {
      return new VulnerabilityScheduledScan(this);
    }

    /// <summary>Field number for the "scan_microsoft" field.</summary>
    public const int ScanMicrosoftFieldNumber = 1;
    private bool scanMicrosoft_;
    public bool ScanMicrosoft {
      get { return scanMicrosoft_; }
      set {
        scanMicrosoft_ = value;
      }
    }

    /// <summary>Field number for the "scan_other_vendors" field.</summary>
    public const int ScanOtherVendorsFieldNumber = 2;
    private bool scanOtherVendors_;
    public bool ScanOtherVendors {
      get { return scanOtherVendors_; }
      set {
        scanOtherVendors_ = value;
      }
    }

    /// <summary>Field number for the "scopes" field.</summary>
    public const int ScopesFieldNumber = 3;
    public pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.VulnerabilityScope> Scopes {
      get { return scopes_; }
    }

    /// <summary>Field number for the "mode" field.</summary>
    public const int ModeFieldNumber = 4;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode mode_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode Mode {
      get { return mode_; }
      set {
        mode_ = value;
      }
    }

    /// <summary>Field number for the "credentials" field.</summary>
    public const int CredentialsFieldNumber = 5;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunCredentials credentials_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunCredentials Credentials {
      get { return credentials_; }
      set {
        credentials_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as VulnerabilityScheduledScan);
    }

    public bool Equals(VulnerabilityScheduledScan other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ScanMicrosoft != other.ScanMicrosoft) return false;
      if (ScanOtherVendors != other.ScanOtherVendors) return false;
      if(!scopes_.Equals(other.scopes_)) return false;
      if (!object.Equals(Mode, other.Mode)) return false;
      if (!object.Equals(Credentials, other.Credentials)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ScanMicrosoft != false) hash ^= ScanMicrosoft.GetHashCode();
      if (ScanOtherVendors != false) hash ^= ScanOtherVendors.GetHashCode();
      hash ^= scopes_.GetHashCode();
      if (mode_ != null) hash ^= Mode.GetHashCode();
      if (credentials_ != null) hash ^= Credentials.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ScanMicrosoft != false) {
        output.WriteRawTag(8);
        output.WriteBool(ScanMicrosoft);
      }
      if (ScanOtherVendors != false) {
        output.WriteRawTag(16);
        output.WriteBool(ScanOtherVendors);
      }
      scopes_.WriteTo(output, _repeated_scopes_codec);
      if (mode_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Mode);
      }
      if (credentials_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Credentials);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ScanMicrosoft != false) {
        size += 1 + 1;
      }
      if (ScanOtherVendors != false) {
        size += 1 + 1;
      }
      size += scopes_.CalculateSize(_repeated_scopes_codec);
      if (mode_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mode);
      }
      if (credentials_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Credentials);
      }
      return size;
    }

    public void MergeFrom(VulnerabilityScheduledScan other) {
      if (other == null) {
        return;
      }
      if (other.ScanMicrosoft != false) {
        ScanMicrosoft = other.ScanMicrosoft;
      }
      if (other.ScanOtherVendors != false) {
        ScanOtherVendors = other.ScanOtherVendors;
      }
      scopes_.Add(other.scopes_);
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
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ScanMicrosoft = input.ReadBool();
            break;
          }
          case 16: {
            ScanOtherVendors = input.ReadBool();
            break;
          }
          case 26: {
            scopes_.AddEntriesFrom(input, _repeated_scopes_codec);
            break;
          }
          case 34: {
            if (mode_ == null) {
              mode_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode();
            }
            input.ReadMessage(mode_);
            break;
          }
          case 42: {
            if (credentials_ == null) {
              credentials_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunCredentials();
            }
            input.ReadMessage(credentials_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Integrity check
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IntegrityScheduledCheck : pb::IMessage<IntegrityScheduledCheck> {
    private static readonly pb::MessageParser<IntegrityScheduledCheck> _parser = new pb::MessageParser<IntegrityScheduledCheck>(() => new IntegrityScheduledCheck());

    public static pb::MessageParser<IntegrityScheduledCheck> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[29]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public IntegrityScheduledCheck() {
    }

    public IntegrityScheduledCheck(IntegrityScheduledCheck other) : this() {
      Mode = other.mode_ != null ? other.Mode.Clone() : null;
    }

    public IntegrityScheduledCheck Clone() {
      return new IntegrityScheduledCheck(this);
    }

    /// <summary>Field number for the "mode" field.</summary>
    public const int ModeFieldNumber = 1;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode mode_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode Mode {
      get { return mode_; }
      set {
        mode_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as IntegrityScheduledCheck);
    }

    public bool Equals(IntegrityScheduledCheck other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Mode, other.Mode)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (mode_ != null) hash ^= Mode.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (mode_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Mode);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (mode_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mode);
      }
      return size;
    }

    public void MergeFrom(IntegrityScheduledCheck other) {
      if (other == null) {
        return;
      }
      if (other.mode_ != null) {
        if (mode_ == null) {
          mode_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode();
        }
        Mode.MergeFrom(other.Mode);
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (mode_ == null) {
              mode_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode();
            }
            input.ReadMessage(mode_);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DisplayInterfaceSettings : pb::IMessage<DisplayInterfaceSettings> {
    private static readonly pb::MessageParser<DisplayInterfaceSettings> _parser = new pb::MessageParser<DisplayInterfaceSettings>(() => new DisplayInterfaceSettings());

    public static pb::MessageParser<DisplayInterfaceSettings> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[30]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public DisplayInterfaceSettings() {
    }

    public DisplayInterfaceSettings(DisplayInterfaceSettings other) : this() {
      hideFromAddRemovePrograms_ = other.hideFromAddRemovePrograms_;
      hideTrayIcon_ = other.hideTrayIcon_;
    }

    public DisplayInterfaceSettings Clone() {
      return new DisplayInterfaceSettings(this);
    }

    /// <summary>Field number for the "hide_from_add_remove_programs" field.</summary>
    public const int HideFromAddRemoveProgramsFieldNumber = 1;
    private bool hideFromAddRemovePrograms_;
    public bool HideFromAddRemovePrograms {
      get { return hideFromAddRemovePrograms_; }
      set {
        hideFromAddRemovePrograms_ = value;
      }
    }

    /// <summary>Field number for the "hide_tray_icon" field.</summary>
    public const int HideTrayIconFieldNumber = 2;
    private bool hideTrayIcon_;
    public bool HideTrayIcon {
      get { return hideTrayIcon_; }
      set {
        hideTrayIcon_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as DisplayInterfaceSettings);
    }

    public bool Equals(DisplayInterfaceSettings other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HideFromAddRemovePrograms != other.HideFromAddRemovePrograms) return false;
      if (HideTrayIcon != other.HideTrayIcon) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (HideFromAddRemovePrograms != false) hash ^= HideFromAddRemovePrograms.GetHashCode();
      if (HideTrayIcon != false) hash ^= HideTrayIcon.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (HideFromAddRemovePrograms != false) {
        output.WriteRawTag(8);
        output.WriteBool(HideFromAddRemovePrograms);
      }
      if (HideTrayIcon != false) {
        output.WriteRawTag(16);
        output.WriteBool(HideTrayIcon);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (HideFromAddRemovePrograms != false) {
        size += 1 + 1;
      }
      if (HideTrayIcon != false) {
        size += 1 + 1;
      }
      return size;
    }

    public void MergeFrom(DisplayInterfaceSettings other) {
      if (other == null) {
        return;
      }
      if (other.HideFromAddRemovePrograms != false) {
        HideFromAddRemovePrograms = other.HideFromAddRemovePrograms;
      }
      if (other.HideTrayIcon != false) {
        HideTrayIcon = other.HideTrayIcon;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            HideFromAddRemovePrograms = input.ReadBool();
            break;
          }
          case 16: {
            HideTrayIcon = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
