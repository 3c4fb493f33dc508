/*
 * Holds a protection policy as two Protocol Buffers message classes. Protection carries booleans,
 * four repeated lists of sub-messages and six optional nested sub-messages. Objects carries eight
 * booleans that choose which object categories count for detection. Each class round-trips through
 * the Google.Protobuf wire format: WriteTo emits the fields in ascending field-number order,
 * CalculateSize must predict exactly the bytes WriteTo produces, and MergeFrom(CodedInputStream)
 * reads tags until it gets 0 and dispatches on each one. Default values (false, null or an empty
 * list) are never written, so an all-default message serializes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  /// <summary>
  /// Top-level policy message. Scalar fields are plain booleans, the nested settings are nullable
  /// message references where null means absent, and the lists are always non-null RepeatedField
  /// instances.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Protection : pb::IMessage<Protection> {
    /// <summary>
    /// The parser's factory creates an empty Protection, which the parser then fills by merging
    /// from the input. One static parser instance is shared by all callers.
    /// </summary>
    private static readonly pb::MessageParser<Protection> _parser = new pb::MessageParser<Protection>(() => new Protection());
    public static pb::MessageParser<Protection> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up this message's descriptor by position 4 in the file descriptor's message list.
    /// Reordering the messages in the schema shifts that position, and this index must change with
    /// it.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[4]; }
    }

    /// <summary>
    /// The explicit interface member returns the same static descriptor, so reflection through
    /// IMessage sees the same schema as Protection.Descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Tag 34 is field 4 shifted left three bits, OR'd with wire type 2 (length-delimited):
    /// 4&lt;&lt;3|2 = 34. The same codec is used to write, size and read this list, which keeps
    /// those three steps consistent.
    /// </summary>
    private static readonly pb::FieldCodec<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Exclusion> _repeated_scanExclusions_codec
        = pb::FieldCodec.ForMessage(34, global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Exclusion.Parser);
    /// <summary>
    /// The list is readonly and exposed only through a getter, so callers change its contents in
    /// place rather than replacing it. Only the copy constructor assigns it.
    /// </summary>
    private readonly pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Exclusion> scanExclusions_ = new pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Exclusion>();

    /// <summary>
    /// Codec tag 42 = 5&lt;&lt;3|2, for the length-delimited field 5.
    /// </summary>
    private static readonly pb::FieldCodec<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.TrustedApplication> _repeated_trustedApplications_codec
        = pb::FieldCodec.ForMessage(42, global::ELLEDEX.Monitor.Types.Addons.Kaspersky.TrustedApplication.Parser);
    private readonly pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.TrustedApplication> trustedApplications_ = new pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.TrustedApplication>();

    /// <summary>
    /// Codec tag 58 = 7&lt;&lt;3|2, for field 7.
    /// </summary>
    private static readonly pb::FieldCodec<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MonitoredPort> _repeated_monitoredPorts_codec
        = pb::FieldCodec.ForMessage(58, global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MonitoredPort.Parser);
    private readonly pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MonitoredPort> monitoredPorts_ = new pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MonitoredPort>();

    /// <summary>
    /// Codec tag 74 = 9&lt;&lt;3|2, for field 9.
    /// </summary>
    private static readonly pb::FieldCodec<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Application> _repeated_applicationsToMonitorAllPortsFor_codec
        = pb::FieldCodec.ForMessage(74, global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Application.Parser);
    private readonly pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Application> applicationsToMonitorAllPortsFor_ = new pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Application>();

    /// <summary>
    /// Leaves every field at its protobuf default: booleans false, nested messages null, lists
    /// empty from their initializers.
    /// </summary>
    public Protection() {
    }

    /// <summary>
    /// Makes a deep copy. Booleans are copied by value, each non-null nested message is cloned, and
    /// null stays null. Each list is replaced by a clone, and RepeatedField.Clone deep-clones
    /// message elements. Calling this() first runs the field initializers; the empty lists they
    /// create are then overwritten here, which the compiler allows because this is a constructor.
    /// </summary>
    public Protection(Protection other) : this() {
      startOnComputerStartup_ = other.startOnComputerStartup_;
      enableADT_ = other.enableADT_;
      // The null test reads the backing field while the clone goes through the property. Both
      // refer to the same object.
      ObjectsForDetection = other.objectsForDetection_ != null ? other.ObjectsForDetection.Clone() : null;
      scanExclusions_ = other.scanExclusions_.Clone();
      trustedApplications_ = other.trustedApplications_.Clone();
      monitorAllPorts_ = other.monitorAllPorts_;
      monitoredPorts_ = other.monitoredPorts_.Clone();
      monitorAllPortsForSpecifiedApplications_ = other.monitorAllPortsForSpecifiedApplications_;
      applicationsToMonitorAllPortsFor_ = other.applicationsToMonitorAllPortsFor_.Clone();
      FileProtection = other.fileProtection_ != null ? other.FileProtection.Clone() : null;
      MailProtection = other.mailProtection_ != null ? other.MailProtection.Clone() : null;
      WebProtection = other.webProtection_ != null ? other.WebProtection.Clone() : null;
      ImProtection = other.imProtection_ != null ? other.ImProtection.Clone() : null;
      NetworkAttackProtection = other.networkAttackProtection_ != null ? other.NetworkAttackProtection.Clone() : null;
      SystemWatcherProtection = other.systemWatcherProtection_ != null ? other.SystemWatcherProtection.Clone() : null;
      rebootOnInstall_ = other.rebootOnInstall_;
    }

    /// <summary>
    /// The result shares no mutable state with this instance: editing the clone's lists or nested
    /// messages leaves the original unchanged.
    /// </summary>
    public Protection Clone() {
      return new Protection(this);
    }

    /// <summary>Field number for the "start_on_computer_startup" field.</summary>
    public const int StartOnComputerStartupFieldNumber = 1;
    /// <summary>
    /// When false, the field is treated as unset and is omitted from the wire output and from the
    /// hash.
    /// </summary>
    private bool startOnComputerStartup_;
    public bool StartOnComputerStartup {
      get { return startOnComputerStartup_; }
      set {
        startOnComputerStartup_ = value;
      }
    }

    /// <summary>Field number for the "enable_ADT" field.</summary>
    public const int EnableADTFieldNumber = 2;
    private bool enableADT_;
    public bool EnableADT {
      get { return enableADT_; }
      set {
        enableADT_ = value;
      }
    }

    /// <summary>Field number for the "objects_for_detection" field.</summary>
    public const int ObjectsForDetectionFieldNumber = 3;
    /// <summary>
    /// Null means the field is absent and nothing is written. An empty, non-null Objects is still
    /// written as its tag and a zero length (bytes 26, 0), so null and empty are different states.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Objects objectsForDetection_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Objects ObjectsForDetection {
      get { return objectsForDetection_; }
      set {
        objectsForDetection_ = value;
      }
    }

    /// <summary>Field number for the "scan_exclusions" field.</summary>
    public const int ScanExclusionsFieldNumber = 4;
    /// <summary>
    /// There is no setter. To replace the contents, call Clear and then Add on the returned list.
    /// </summary>
    public pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Exclusion> ScanExclusions {
      get { return scanExclusions_; }
    }

    /// <summary>Field number for the "trusted_applications" field.</summary>
    public const int TrustedApplicationsFieldNumber = 5;
    public pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.TrustedApplication> TrustedApplications {
      get { return trustedApplications_; }
    }

    /// <summary>Field number for the "monitor_all_ports" field.</summary>
    public const int MonitorAllPortsFieldNumber = 6;
    private bool monitorAllPorts_;
    public bool MonitorAllPorts {
      get { return monitorAllPorts_; }
      set {
        monitorAllPorts_ = value;
      }
    }

    /// <summary>Field number for the "monitored_ports" field.</summary>
    public const int MonitoredPortsFieldNumber = 7;
    public pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MonitoredPort> MonitoredPorts {
      get { return monitoredPorts_; }
    }

    /// <summary>Field number for the "monitor_all_ports_for_specified_applications" field.</summary>
    public const int MonitorAllPortsForSpecifiedApplicationsFieldNumber = 8;
    private bool monitorAllPortsForSpecifiedApplications_;
    public bool MonitorAllPortsForSpecifiedApplications {
      get { return monitorAllPortsForSpecifiedApplications_; }
      set {
        monitorAllPortsForSpecifiedApplications_ = value;
      }
    }

    /// <summary>Field number for the "applications_to_monitor_all_ports_for" field.</summary>
    public const int ApplicationsToMonitorAllPortsForFieldNumber = 9;
    public pbc::RepeatedField<global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Application> ApplicationsToMonitorAllPortsFor {
      get { return applicationsToMonitorAllPortsFor_; }
    }

    /// <summary>Field number for the "file_protection" field.</summary>
    public const int FileProtectionFieldNumber = 10;
    /// <summary>
    /// Refers to the File message type in this namespace, not System.IO.File. Null means absent.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.File fileProtection_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.File FileProtection {
      get { return fileProtection_; }
      set {
        fileProtection_ = value;
      }
    }

    /// <summary>Field number for the "mail_protection" field.</summary>
    public const int MailProtectionFieldNumber = 11;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Mail mailProtection_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Mail MailProtection {
      get { return mailProtection_; }
      set {
        mailProtection_ = value;
      }
    }

    /// <summary>Field number for the "web_protection" field.</summary>
    public const int WebProtectionFieldNumber = 12;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Web webProtection_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Web WebProtection {
      get { return webProtection_; }
      set {
        webProtection_ = value;
      }
    }

    /// <summary>Field number for the "im_protection" field.</summary>
    public const int ImProtectionFieldNumber = 13;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.IM imProtection_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.IM ImProtection {
      get { return imProtection_; }
      set {
        imProtection_ = value;
      }
    }

    /// <summary>Field number for the "network_attack_protection" field.</summary>
    public const int NetworkAttackProtectionFieldNumber = 14;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.NetworkAttackBlocker networkAttackProtection_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.NetworkAttackBlocker NetworkAttackProtection {
      get { return networkAttackProtection_; }
      set {
        networkAttackProtection_ = value;
      }
    }

    /// <summary>Field number for the "system_watcher_protection" field.</summary>
    public const int SystemWatcherProtectionFieldNumber = 15;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher systemWatcherProtection_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher SystemWatcherProtection {
      get { return systemWatcherProtection_; }
      set {
        systemWatcherProtection_ = value;
      }
    }

    /// <summary>Field number for the "reboot_on_install" field.</summary>
    public const int RebootOnInstallFieldNumber = 16;
    /// <summary>
    /// Field 16 is the only field in this message whose tag needs two bytes on the wire.
    /// </summary>
    private bool rebootOnInstall_;
    public bool RebootOnInstall {
      get { return rebootOnInstall_; }
      set {
        rebootOnInstall_ = value;
      }
    }

    /// <summary>
    /// A non-Protection argument casts to null, which the typed overload reports as not equal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as Protection);
    }

    /// <summary>
    /// Compares values field by field and returns at the first difference. Nested messages use
    /// object.Equals, so null equals null but null does not equal an empty message. Lists are
    /// compared element by element, in order.
    /// </summary>
    public bool Equals(Protection other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartOnComputerStartup != other.StartOnComputerStartup) return false;
      if (EnableADT != other.EnableADT) return false;
      if (!object.Equals(ObjectsForDetection, other.ObjectsForDetection)) return false;
      if(!scanExclusions_.Equals(other.scanExclusions_)) return false;
      if(!trustedApplications_.Equals(other.trustedApplications_)) return false;
      if (MonitorAllPorts != other.MonitorAllPorts) return false;
      if(!monitoredPorts_.Equals(other.monitoredPorts_)) return false;
      if (MonitorAllPortsForSpecifiedApplications != other.MonitorAllPortsForSpecifiedApplications) return false;
      if(!applicationsToMonitorAllPortsFor_.Equals(other.applicationsToMonitorAllPortsFor_)) return false;
      if (!object.Equals(FileProtection, other.FileProtection)) return false;
      if (!object.Equals(MailProtection, other.MailProtection)) return false;
      if (!object.Equals(WebProtection, other.WebProtection)) return false;
      if (!object.Equals(ImProtection, other.ImProtection)) return false;
      if (!object.Equals(NetworkAttackProtection, other.NetworkAttackProtection)) return false;
      if (!object.Equals(SystemWatcherProtection, other.SystemWatcherProtection)) return false;
      if (RebootOnInstall != other.RebootOnInstall) return false;
      return true;
    }

    /// <summary>
    /// Starts from 1 and XORs in only the fields that differ from their defaults, so equal messages
    /// always hash alike. true.GetHashCode() is 1, so with one boolean set the hash is 1^1 = 0, and
    /// with two booleans set it is 0^1 = 1. Equals settles any case where two hashes match.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (StartOnComputerStartup != false) hash ^= StartOnComputerStartup.GetHashCode();
      if (EnableADT != false) hash ^= EnableADT.GetHashCode();
      if (objectsForDetection_ != null) hash ^= ObjectsForDetection.GetHashCode();
      hash ^= scanExclusions_.GetHashCode();
      hash ^= trustedApplications_.GetHashCode();
      if (MonitorAllPorts != false) hash ^= MonitorAllPorts.GetHashCode();
      hash ^= monitoredPorts_.GetHashCode();
      if (MonitorAllPortsForSpecifiedApplications != false) hash ^= MonitorAllPortsForSpecifiedApplications.GetHashCode();
      hash ^= applicationsToMonitorAllPortsFor_.GetHashCode();
      if (fileProtection_ != null) hash ^= FileProtection.GetHashCode();
      if (mailProtection_ != null) hash ^= MailProtection.GetHashCode();
      if (webProtection_ != null) hash ^= WebProtection.GetHashCode();
      if (imProtection_ != null) hash ^= ImProtection.GetHashCode();
      if (networkAttackProtection_ != null) hash ^= NetworkAttackProtection.GetHashCode();
      if (systemWatcherProtection_ != null) hash ^= SystemWatcherProtection.GetHashCode();
      if (RebootOnInstall != false) hash ^= RebootOnInstall.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Gives a JSON rendering meant for logs and debugging, produced by JsonFormatter.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the present fields in ascending field-number order, each preceded by its tag
    /// (field&lt;&lt;3 | wire type). Defaults are skipped. CalculateSize must count exactly these
    /// bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (StartOnComputerStartup != false) {
        // Tag 8 = 1<<3|0: field 1 with wire type 0 (varint). A bool is written as a single varint
        // byte.
        output.WriteRawTag(8);
        output.WriteBool(StartOnComputerStartup);
      }
      if (EnableADT != false) {
        output.WriteRawTag(16);
        output.WriteBool(EnableADT);
      }
      if (objectsForDetection_ != null) {
        // Tag 26 = 3<<3|2. WriteMessage writes the nested message's length and then its body.
        output.WriteRawTag(26);
        output.WriteMessage(ObjectsForDetection);
      }
      // Each element is written with its own tag and length, using the codec's tag. An empty list
      // writes nothing.
      scanExclusions_.WriteTo(output, _repeated_scanExclusions_codec);
      trustedApplications_.WriteTo(output, _repeated_trustedApplications_codec);
      if (MonitorAllPorts != false) {
        output.WriteRawTag(48);
        output.WriteBool(MonitorAllPorts);
      }
      monitoredPorts_.WriteTo(output, _repeated_monitoredPorts_codec);
      if (MonitorAllPortsForSpecifiedApplications != false) {
        output.WriteRawTag(64);
        output.WriteBool(MonitorAllPortsForSpecifiedApplications);
      }
      applicationsToMonitorAllPortsFor_.WriteTo(output, _repeated_applicationsToMonitorAllPortsFor_codec);
      if (fileProtection_ != null) {
        // Tag 82 = 10<<3|2. The following nested fields continue the pattern: 90 is field 11, 98
        // is 12, 106 is 13, 114 is 14 and 122 is 15.
        output.WriteRawTag(82);
        output.WriteMessage(FileProtection);
      }
      if (mailProtection_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(MailProtection);
      }
      if (webProtection_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(WebProtection);
      }
      if (imProtection_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(ImProtection);
      }
      if (networkAttackProtection_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(NetworkAttackProtection);
      }
      if (systemWatcherProtection_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(SystemWatcherProtection);
      }
      if (RebootOnInstall != false) {
        // Tag 128 = 16<<3|0 exceeds 127, so as a varint it takes two bytes: 0x80 with the
        // continuation bit, then 0x01.
        output.WriteRawTag(128, 1);
        output.WriteBool(RebootOnInstall);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field for field. For example, a message with only StartOnComputerStartup and
    /// RebootOnInstall set is (1+1) + (2+1) = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (StartOnComputerStartup != false) {
        // One byte for tag 8 and one byte for the bool value.
        size += 1 + 1;
      }
      if (EnableADT != false) {
        size += 1 + 1;
      }
      if (objectsForDetection_ != null) {
        // One byte for the tag. ComputeMessageSize counts both the length prefix and the nested
        // body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectsForDetection);
      }
      // The codec counts a tag, a length and a body for each element. An empty list adds 0.
      size += scanExclusions_.CalculateSize(_repeated_scanExclusions_codec);
      size += trustedApplications_.CalculateSize(_repeated_trustedApplications_codec);
      if (MonitorAllPorts != false) {
        size += 1 + 1;
      }
      size += monitoredPorts_.CalculateSize(_repeated_monitoredPorts_codec);
      if (MonitorAllPortsForSpecifiedApplications != false) {
        size += 1 + 1;
      }
      size += applicationsToMonitorAllPortsFor_.CalculateSize(_repeated_applicationsToMonitorAllPortsFor_codec);
      if (fileProtection_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FileProtection);
      }
      if (mailProtection_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MailProtection);
      }
      if (webProtection_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WebProtection);
      }
      if (imProtection_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImProtection);
      }
      if (networkAttackProtection_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NetworkAttackProtection);
      }
      if (systemWatcherProtection_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SystemWatcherProtection);
      }
      if (RebootOnInstall != false) {
        // Two bytes for the two-byte tag of field 16, plus one byte for the bool.
        size += 2 + 1;
      }
      return size;
    }

    /// <summary>
    /// Overlays other onto this instance. Only true booleans are copied, so a merge can set a flag
    /// but never clear one. Nested messages are merged recursively, and lists are appended. A null
    /// argument leaves this instance unchanged.
    /// </summary>
    public void MergeFrom(Protection other) {
      if (other == null) {
        return;
      }
      if (other.StartOnComputerStartup != false) {
        StartOnComputerStartup = other.StartOnComputerStartup;
      }
      if (other.EnableADT != false) {
        EnableADT = other.EnableADT;
      }
      if (other.objectsForDetection_ != null) {
        // Creates an empty target before merging, so this instance never holds a reference to
        // other's nested message.
        if (objectsForDetection_ == null) {
          objectsForDetection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Objects();
        }
        ObjectsForDetection.MergeFrom(other.ObjectsForDetection);
      }
      // Appends rather than replacing, and duplicates are kept. Two exclusions here plus one in
      // other leaves three.
      scanExclusions_.Add(other.scanExclusions_);
      trustedApplications_.Add(other.trustedApplications_);
      if (other.MonitorAllPorts != false) {
        MonitorAllPorts = other.MonitorAllPorts;
      }
      monitoredPorts_.Add(other.monitoredPorts_);
      if (other.MonitorAllPortsForSpecifiedApplications != false) {
        MonitorAllPortsForSpecifiedApplications = other.MonitorAllPortsForSpecifiedApplications;
      }
      applicationsToMonitorAllPortsFor_.Add(other.applicationsToMonitorAllPortsFor_);
      if (other.fileProtection_ != null) {
        if (fileProtection_ == null) {
          fileProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.File();
        }
        FileProtection.MergeFrom(other.FileProtection);
      }
      if (other.mailProtection_ != null) {
        if (mailProtection_ == null) {
          mailProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Mail();
        }
        MailProtection.MergeFrom(other.MailProtection);
      }
      if (other.webProtection_ != null) {
        if (webProtection_ == null) {
          webProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Web();
        }
        WebProtection.MergeFrom(other.WebProtection);
      }
      if (other.imProtection_ != null) {
        if (imProtection_ == null) {
          imProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.IM();
        }
        ImProtection.MergeFrom(other.ImProtection);
      }
      if (other.networkAttackProtection_ != null) {
        if (networkAttackProtection_ == null) {
          networkAttackProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.NetworkAttackBlocker();
        }
        NetworkAttackProtection.MergeFrom(other.NetworkAttackProtection);
      }
      if (other.systemWatcherProtection_ != null) {
        if (systemWatcherProtection_ == null) {
          systemWatcherProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher();
        }
        SystemWatcherProtection.MergeFrom(other.SystemWatcherProtection);
      }
      if (other.RebootOnInstall != false) {
        RebootOnInstall = other.RebootOnInstall;
      }
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at the end of the input. Scalars take the last
    /// value seen, message fields merge into any existing instance, and repeated fields append. The
    /// case values are the full tags, not field numbers.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Skips fields this schema does not know and discards them, so serializing the message
            // again drops them.
            input.SkipLastField();
            break;
          case 8: {
            StartOnComputerStartup = input.ReadBool();
            break;
          }
          case 16: {
            EnableADT = input.ReadBool();
            break;
          }
          case 26: {
            // If field 3 appears more than once in the input, the later occurrences merge into the
            // same instance instead of replacing it.
            if (objectsForDetection_ == null) {
              objectsForDetection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Objects();
            }
            input.ReadMessage(objectsForDetection_);
            break;
          }
          case 34: {
            // Reads the element for this tag occurrence and appends it. Elements of field 4 may be
            // spread across the input.
            scanExclusions_.AddEntriesFrom(input, _repeated_scanExclusions_codec);
            break;
          }
          case 42: {
            trustedApplications_.AddEntriesFrom(input, _repeated_trustedApplications_codec);
            break;
          }
          case 48: {
            MonitorAllPorts = input.ReadBool();
            break;
          }
          case 58: {
            monitoredPorts_.AddEntriesFrom(input, _repeated_monitoredPorts_codec);
            break;
          }
          case 64: {
            MonitorAllPortsForSpecifiedApplications = input.ReadBool();
            break;
          }
          case 74: {
            applicationsToMonitorAllPortsFor_.AddEntriesFrom(input, _repeated_applicationsToMonitorAllPortsFor_codec);
            break;
          }
          case 82: {
            // As with field 3, repeated occurrences of field 10 merge into the same File instance.
            // The cases that follow handle fields 11 to 15 the same way.
            if (fileProtection_ == null) {
              fileProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.File();
            }
            input.ReadMessage(fileProtection_);
            break;
          }
          case 90: {
            if (mailProtection_ == null) {
              mailProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Mail();
            }
            input.ReadMessage(mailProtection_);
            break;
          }
          case 98: {
            if (webProtection_ == null) {
              webProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Web();
            }
            input.ReadMessage(webProtection_);
            break;
          }
          case 106: {
            if (imProtection_ == null) {
              imProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.IM();
            }
            input.ReadMessage(imProtection_);
            break;
          }
          case 114: {
            if (networkAttackProtection_ == null) {
              networkAttackProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.NetworkAttackBlocker();
            }
            input.ReadMessage(networkAttackProtection_);
            break;
          }
          case 122: {
            if (systemWatcherProtection_ == null) {
              systemWatcherProtection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher();
            }
            input.ReadMessage(systemWatcherProtection_);
            break;
          }
          case 128: {
            // 128 is the decoded tag value of field 16, which arrives on the wire as two bytes.
            RebootOnInstall = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Which objects should be scan
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Objects : pb::IMessage<Objects> {
    /// <summary>
    /// The factory creates an empty Objects, which the parser then fills by merging.
    /// </summary>
    private static readonly pb::MessageParser<Objects> _parser = new pb::MessageParser<Objects>(() => new Objects());
    public static pb::MessageParser<Objects> Parser { get { return _parser; } }

    /// <summary>
    /// This message sits at position 5 in the same file descriptor's message list, right after
    /// Protection at 4.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Objects() {
    }

    /// <summary>
    /// Every field is a bool, so copying the values already makes a fully independent instance.
    /// </summary>
    public Objects(Objects other) : this() {
      virusesAndWorms_ = other.virusesAndWorms_;
      trojans_ = other.trojans_;
      malicious_ = other.malicious_;
      adware_ = other.adware_;
      autoDialers_ = other.autoDialers_;
      other_ = other.other_;
      packed_ = other.packed_;
      multiPacked_ = other.multiPacked_;
    }

    public Objects Clone() {
      return new Objects(this);
    }

    /// <summary>Field number for the "viruses_and_worms" field.</summary>
    public const int VirusesAndWormsFieldNumber = 1;
    /// <summary>
    /// Fields 1 through 8 are all bools, and each counts as unset while false.
    /// </summary>
    private bool virusesAndWorms_;
    public bool VirusesAndWorms {
      get { return virusesAndWorms_; }
      set {
        virusesAndWorms_ = value;
      }
    }

    /// <summary>Field number for the "trojans" field.</summary>
    public const int TrojansFieldNumber = 2;
    private bool trojans_;
    public bool Trojans {
      get { return trojans_; }
      set {
        trojans_ = value;
      }
    }

    /// <summary>Field number for the "malicious" field.</summary>
    public const int MaliciousFieldNumber = 3;
    private bool malicious_;
    public bool Malicious {
      get { return malicious_; }
      set {
        malicious_ = value;
      }
    }

    /// <summary>Field number for the "adware" field.</summary>
    public const int AdwareFieldNumber = 4;
    private bool adware_;
    public bool Adware {
      get { return adware_; }
      set {
        adware_ = value;
      }
    }

    /// <summary>Field number for the "auto_dialers" field.</summary>
    public const int AutoDialersFieldNumber = 5;
    private bool autoDialers_;
    public bool AutoDialers {
      get { return autoDialers_; }
      set {
        autoDialers_ = value;
      }
    }

    /// <summary>Field number for the "other" field.</summary>
    public const int OtherFieldNumber = 6;
    private bool other_;
    public bool Other {
      get { return other_; }
      set {
        other_ = value;
      }
    }

    /// <summary>Field number for the "packed" field.</summary>
    public const int PackedFieldNumber = 7;
    private bool packed_;
    public bool Packed {
      get { return packed_; }
      set {
        packed_ = value;
      }
    }

    /// <summary>Field number for the "multi_packed" field.</summary>
    public const int MultiPackedFieldNumber = 8;
    private bool multiPacked_;
    public bool MultiPacked {
      get { return multiPacked_; }
      set {
        multiPacked_ = value;
      }
    }

    /// <summary>
    /// A non-Objects argument casts to null and compares unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as Objects);
    }

    /// <summary>
    /// Two instances are equal only when all eight flags match.
    /// </summary>
    public bool Equals(Objects other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (VirusesAndWorms != other.VirusesAndWorms) return false;
      if (Trojans != other.Trojans) return false;
      if (Malicious != other.Malicious) return false;
      if (Adware != other.Adware) return false;
      if (AutoDialers != other.AutoDialers) return false;
      if (Other != other.Other) return false;
      if (Packed != other.Packed) return false;
      if (MultiPacked != other.MultiPacked) return false;
      return true;
    }

    /// <summary>
    /// Only true flags change the hash. Each one XORs in 1, so the hash flips between 1 and 0 with
    /// the count of true flags: three true flags give 1^1^1^1 = 0.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (VirusesAndWorms != false) hash ^= VirusesAndWorms.GetHashCode();
      if (Trojans != false) hash ^= Trojans.GetHashCode();
      if (Malicious != false) hash ^= Malicious.GetHashCode();
      if (Adware != false) hash ^= Adware.GetHashCode();
      if (AutoDialers != false) hash ^= AutoDialers.GetHashCode();
      if (Other != false) hash ^= Other.GetHashCode();
      if (Packed != false) hash ^= Packed.GetHashCode();
      if (MultiPacked != false) hash ^= MultiPacked.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each tag is n&lt;&lt;3 with varint type 0 for field n: 8, 16, 24 and so on up to 64. All of
    /// them fit in one byte.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (VirusesAndWorms != false) {
        output.WriteRawTag(8);
        output.WriteBool(VirusesAndWorms);
      }
      if (Trojans != false) {
        output.WriteRawTag(16);
        output.WriteBool(Trojans);
      }
      if (Malicious != false) {
        output.WriteRawTag(24);
        output.WriteBool(Malicious);
      }
      if (Adware != false) {
        output.WriteRawTag(32);
        output.WriteBool(Adware);
      }
      if (AutoDialers != false) {
        output.WriteRawTag(40);
        output.WriteBool(AutoDialers);
      }
      if (Other != false) {
        output.WriteRawTag(48);
        output.WriteBool(Other);
      }
      if (Packed != false) {
        output.WriteRawTag(56);
        output.WriteBool(Packed);
      }
      if (MultiPacked != false) {
        output.WriteRawTag(64);
        output.WriteBool(MultiPacked);
      }
    }

    /// <summary>
    /// Each true flag adds two bytes, one for the tag and one for the value. That gives 0 bytes
    /// when all flags are false and 16 bytes when all eight are true.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (VirusesAndWorms != false) {
        size += 1 + 1;
      }
      if (Trojans != false) {
        size += 1 + 1;
      }
      if (Malicious != false) {
        size += 1 + 1;
      }
      if (Adware != false) {
        size += 1 + 1;
      }
      if (AutoDialers != false) {
        size += 1 + 1;
      }
      if (Other != false) {
        size += 1 + 1;
      }
      if (Packed != false) {
        size += 1 + 1;
      }
      if (MultiPacked != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Copies only true flags from other, so merging can set a category but cannot turn one off.
    /// </summary>
    public void MergeFrom(Objects other) {
      if (other == null) {
        return;
      }
      if (other.VirusesAndWorms != false) {
        VirusesAndWorms = other.VirusesAndWorms;
      }
      if (other.Trojans != false) {
        Trojans = other.Trojans;
      }
      if (other.Malicious != false) {
        Malicious = other.Malicious;
      }
      if (other.Adware != false) {
        Adware = other.Adware;
      }
      if (other.AutoDialers != false) {
        AutoDialers = other.AutoDialers;
      }
      if (other.Other != false) {
        Other = other.Other;
      }
      if (other.Packed != false) {
        Packed = other.Packed;
      }
      if (other.MultiPacked != false) {
        MultiPacked = other.MultiPacked;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0. If a field is repeated in the input, the last value
    /// wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so they are lost if the message is written
            // again.
            input.SkipLastField();
            break;
          case 8: {
            VirusesAndWorms = input.ReadBool();
            break;
          }
          case 16: {
            Trojans = input.ReadBool();
            break;
          }
          case 24: {
            Malicious = input.ReadBool();
            break;
          }
          case 32: {
            Adware = input.ReadBool();
            break;
          }
          case 40: {
            AutoDialers = input.ReadBool();
            break;
          }
          case 48: {
            Other = input.ReadBool();
            break;
          }
          case 56: {
            Packed = input.ReadBool();
            break;
          }
          case 64: {
            MultiPacked = input.ReadBool();
            break;
          }
        }
      }
    }
  }

}
#endregion Messages
#endregion Designer generated code
