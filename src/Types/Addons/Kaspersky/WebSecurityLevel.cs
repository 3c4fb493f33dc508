/*
 * Defines three Google.Protobuf message classes, WebSecurityLevel, IM and NetworkAttackBlocker,
 * which hold flags, HeuristicScan enum values, an int and lists of strings, and convert them to
 * and from the protobuf binary wire format. Each class works the same way. The static Parser
 * creates an empty instance, and MergeFrom(CodedInputStream) fills it tag by tag. WriteTo emits
 * the non-default fields in field-number order, and CalculateSize predicts exactly how many bytes
 * WriteTo will produce. Descriptors come from PolicyReflection by index, Clone and the copy
 * constructor give independent copies, and MergeFrom(other) overlays only the non-default fields
 * of another instance.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  #region Messages

  /// <summary>
  /// Message with six bool fields, two HeuristicScan enum fields and one repeated string field in
  /// field 9. A bool that is false or an enum that is 0 counts as unset, so WriteTo, CalculateSize
  /// and MergeFrom(other) all skip it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class WebSecurityLevel : pb::IMessage<WebSecurityLevel> {
    /// <summary>
    /// Shared by every caller; its factory returns a fresh empty instance, which parsing then fills
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<WebSecurityLevel> _parser = new pb::MessageParser<WebSecurityLevel>(() => new WebSecurityLevel());
    /// <summary>
    /// Created empty, so the list exists from construction; the copy constructor replaces it with a
    /// cloned list.
    /// </summary>
    private readonly pbc::RepeatedField<string> trustedUrls_ = new pbc::RepeatedField<string>();

    /// <summary>
    /// Field number for the "checkLinksInMaliciousDB" field.
    /// </summary>
    public const int CheckLinksInMaliciousDBFieldNumber = 1;
    private bool checkLinksInMaliciousDB_;

    /// <summary>
    /// Field number for the "useHeuristicAnalysisForViruses" field.
    /// </summary>
    public const int UseHeuristicAnalysisForVirusesFieldNumber = 2;
    private bool useHeuristicAnalysisForViruses_;

    /// <summary>
    /// Field number for the "virusDetection" field.
    /// </summary>
    public const int VirusDetectionFieldNumber = 3;
    /// <summary>
    /// Starts at enum value 0, the value treated as unset, so it is written only once it holds a
    /// nonzero value.
    /// </summary>
    private Policy.Types.HeuristicScan virusDetection_ = 0;

    /// <summary>
    /// Field number for the "checkLinksInPhishingDB" field.
    /// </summary>
    public const int CheckLinksInPhishingDBFieldNumber = 4;
    private bool checkLinksInPhishingDB_;

    /// <summary>
    /// Field number for the "useHeuristicAnalysisForPhishing" field.
    /// </summary>
    public const int UseHeuristicAnalysisForPhishingFieldNumber = 5;
    private bool useHeuristicAnalysisForPhishing_;

    /// <summary>
    /// Field number for the "phishingDetection" field.
    /// </summary>
    public const int PhishingDetectionFieldNumber = 6;
    private Policy.Types.HeuristicScan phishingDetection_ = 0;

    /// <summary>
    /// Field number for the "limitWebTrafficCachingTime" field.
    /// </summary>
    public const int LimitWebTrafficCachingTimeFieldNumber = 7;
    private bool limitWebTrafficCachingTime_;

    /// <summary>
    /// Field number for the "dontScanTrustedUrls" field.
    /// </summary>
    public const int DontScanTrustedUrlsFieldNumber = 8;
    private bool dontScanTrustedUrls_;

    /// <summary>
    /// Field number for the "trustedUrls" field.
    /// </summary>
    public const int TrustedUrlsFieldNumber = 9;
    /// <summary>
    /// Tag 74 is (9 &lt;&lt; 3) | 2, which is field 9 with the length-delimited wire type. Each URL
    /// is written as its own tag, length and UTF-8 bytes, and MergeFrom matches the same tag when
    /// reading.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_trustedUrls_codec
        = pb::FieldCodec.ForString(74);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<WebSecurityLevel> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index ties this class to the entry at that position in PolicyReflection's message list
      // and has to stay in step with that list.
      get { return PolicyReflection.Descriptor.MessageTypes[17]; }
    }

    /// <summary>
    /// Lets code that only holds an IMessage reach the same static descriptor without knowing the
    /// concrete type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WebSecurityLevel() {
    }

    /// <summary>
    /// Copies each scalar by value and clones the list, so changing the copy's TrustedUrls leaves
    /// the source untouched. The empty list from the field initializer is discarded here. A null
    /// argument throws NullReferenceException at the first field read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WebSecurityLevel(WebSecurityLevel other) : this() {
      checkLinksInMaliciousDB_ = other.checkLinksInMaliciousDB_;
      useHeuristicAnalysisForViruses_ = other.useHeuristicAnalysisForViruses_;
      virusDetection_ = other.virusDetection_;
      checkLinksInPhishingDB_ = other.checkLinksInPhishingDB_;
      useHeuristicAnalysisForPhishing_ = other.useHeuristicAnalysisForPhishing_;
      phishingDetection_ = other.phishingDetection_;
      limitWebTrafficCachingTime_ = other.limitWebTrafficCachingTime_;
      dontScanTrustedUrls_ = other.dontScanTrustedUrls_;
      trustedUrls_ = other.trustedUrls_.Clone();
    }

    /// <summary>
    /// Scalars and enums are values and the string elements are immutable, so the cloned list is
    /// the only state that has to be duplicated.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WebSecurityLevel Clone() {
      return new WebSecurityLevel(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CheckLinksInMaliciousDB {
      get { return checkLinksInMaliciousDB_; }
      set {
        checkLinksInMaliciousDB_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseHeuristicAnalysisForViruses {
      get { return useHeuristicAnalysisForViruses_; }
      set {
        useHeuristicAnalysisForViruses_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Policy.Types.HeuristicScan VirusDetection {
      get { return virusDetection_; }
      set {
        virusDetection_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CheckLinksInPhishingDB {
      get { return checkLinksInPhishingDB_; }
      set {
        checkLinksInPhishingDB_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseHeuristicAnalysisForPhishing {
      get { return useHeuristicAnalysisForPhishing_; }
      set {
        useHeuristicAnalysisForPhishing_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Policy.Types.HeuristicScan PhishingDetection {
      get { return phishingDetection_; }
      set {
        phishingDetection_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool LimitWebTrafficCachingTime {
      get { return limitWebTrafficCachingTime_; }
      set {
        limitWebTrafficCachingTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool DontScanTrustedUrls {
      get { return dontScanTrustedUrls_; }
      set {
        dontScanTrustedUrls_ = value;
      }
    }

    /// <summary>
    /// No setter: callers change the list in place with Add, Clear or the indexer, which keeps the
    /// instance that Equals, WriteTo and MergeFrom work on.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> TrustedUrls {
      get { return trustedUrls_; }
    }

    /// <summary>
    /// The as cast turns any object that is not a WebSecurityLevel, including null, into null, and
    /// the typed overload answers null with false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as WebSecurityLevel);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(WebSecurityLevel other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing an instance with itself returns early; otherwise fields are compared in
      // field-number order and the first difference returns false.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CheckLinksInMaliciousDB != other.CheckLinksInMaliciousDB) return false;
      if (UseHeuristicAnalysisForViruses != other.UseHeuristicAnalysisForViruses) return false;
      if (VirusDetection != other.VirusDetection) return false;
      if (CheckLinksInPhishingDB != other.CheckLinksInPhishingDB) return false;
      if (UseHeuristicAnalysisForPhishing != other.UseHeuristicAnalysisForPhishing) return false;
      if (PhishingDetection != other.PhishingDetection) return false;
      if (LimitWebTrafficCachingTime != other.LimitWebTrafficCachingTime) return false;
      if (DontScanTrustedUrls != other.DontScanTrustedUrls) return false;
      // RepeatedField equality compares the count and each element in order, so the same URLs in a
      // different order make the messages unequal.
      if(!trustedUrls_.Equals(other.trustedUrls_)) return false;
      return true;
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each non-default field, so a field at its default
    /// leaves the hash as it was. Equal messages get equal hashes because the same fields feed both
    /// this and Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (CheckLinksInMaliciousDB != false) hash ^= CheckLinksInMaliciousDB.GetHashCode();
      if (UseHeuristicAnalysisForViruses != false) hash ^= UseHeuristicAnalysisForViruses.GetHashCode();
      if (VirusDetection != 0) hash ^= VirusDetection.GetHashCode();
      if (CheckLinksInPhishingDB != false) hash ^= CheckLinksInPhishingDB.GetHashCode();
      if (UseHeuristicAnalysisForPhishing != false) hash ^= UseHeuristicAnalysisForPhishing.GetHashCode();
      if (PhishingDetection != 0) hash ^= PhishingDetection.GetHashCode();
      if (LimitWebTrafficCachingTime != false) hash ^= LimitWebTrafficCachingTime.GetHashCode();
      if (DontScanTrustedUrls != false) hash ^= DontScanTrustedUrls.GetHashCode();
      // The list's hash is mixed in unconditionally, empty or not, since it is computed over the
      // elements themselves.
      hash ^= trustedUrls_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JsonFormatter.ToDiagnosticString renders the message as JSON text for logs and debugging;
      // it is separate from the binary form written by WriteTo.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each bool or enum field is preceded by its tag, (number &lt;&lt; 3) with wire type 0, for
    /// example 8 for field 1 and 48 for field 6. Fields at false or 0 are skipped, so an
    /// all-default message with an empty list writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CheckLinksInMaliciousDB != false) {
        output.WriteRawTag(8);
        output.WriteBool(CheckLinksInMaliciousDB);
      }
      if (UseHeuristicAnalysisForViruses != false) {
        output.WriteRawTag(16);
        output.WriteBool(UseHeuristicAnalysisForViruses);
      }
      if (VirusDetection != 0) {
        output.WriteRawTag(24);
        // The enum goes out as its int value in varint form, and a number outside the declared
        // members is still written as that number.
        output.WriteEnum((int) VirusDetection);
      }
      if (CheckLinksInPhishingDB != false) {
        output.WriteRawTag(32);
        output.WriteBool(CheckLinksInPhishingDB);
      }
      if (UseHeuristicAnalysisForPhishing != false) {
        output.WriteRawTag(40);
        output.WriteBool(UseHeuristicAnalysisForPhishing);
      }
      if (PhishingDetection != 0) {
        output.WriteRawTag(48);
        output.WriteEnum((int) PhishingDetection);
      }
      if (LimitWebTrafficCachingTime != false) {
        output.WriteRawTag(56);
        output.WriteBool(LimitWebTrafficCachingTime);
      }
      if (DontScanTrustedUrls != false) {
        output.WriteRawTag(64);
        output.WriteBool(DontScanTrustedUrls);
      }
      // Writes one tag-74 entry per URL in list order; an empty list writes nothing.
      trustedUrls_.WriteTo(output, _repeated_trustedUrls_codec);
    }

    /// <summary>
    /// Must add up to exactly the bytes WriteTo emits for the same state. Each set bool costs 2
    /// bytes, one tag byte plus one value byte. An enum costs one tag byte plus its varint size, so
    /// a value of 1 gives 1 + 1 = 2 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CheckLinksInMaliciousDB != false) {
        size += 1 + 1;
      }
      if (UseHeuristicAnalysisForViruses != false) {
        size += 1 + 1;
      }
      if (VirusDetection != 0) {
        // ComputeEnumSize grows with the value: 1 to 127 take one byte and 128 takes two. A
        // negative value takes ten, because it is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VirusDetection);
      }
      if (CheckLinksInPhishingDB != false) {
        size += 1 + 1;
      }
      if (UseHeuristicAnalysisForPhishing != false) {
        size += 1 + 1;
      }
      if (PhishingDetection != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PhishingDetection);
      }
      if (LimitWebTrafficCachingTime != false) {
        size += 1 + 1;
      }
      if (DontScanTrustedUrls != false) {
        size += 1 + 1;
      }
      // For each URL this adds one tag byte, the varint length and the UTF-8 byte count, so a
      // 20-byte URL adds 1 + 1 + 20 = 22.
      size += trustedUrls_.CalculateSize(_repeated_trustedUrls_codec);
      return size;
    }

    /// <summary>
    /// Copies only fields that are true or nonzero in other, so a merge cannot turn a set field
    /// back to false or 0; to reset a field, assign it directly. A null other leaves this instance
    /// unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(WebSecurityLevel other) {
      if (other == null) {
        return;
      }
      if (other.CheckLinksInMaliciousDB != false) {
        CheckLinksInMaliciousDB = other.CheckLinksInMaliciousDB;
      }
      if (other.UseHeuristicAnalysisForViruses != false) {
        UseHeuristicAnalysisForViruses = other.UseHeuristicAnalysisForViruses;
      }
      if (other.VirusDetection != 0) {
        VirusDetection = other.VirusDetection;
      }
      if (other.CheckLinksInPhishingDB != false) {
        CheckLinksInPhishingDB = other.CheckLinksInPhishingDB;
      }
      if (other.UseHeuristicAnalysisForPhishing != false) {
        UseHeuristicAnalysisForPhishing = other.UseHeuristicAnalysisForPhishing;
      }
      if (other.PhishingDetection != 0) {
        PhishingDetection = other.PhishingDetection;
      }
      if (other.LimitWebTrafficCachingTime != false) {
        LimitWebTrafficCachingTime = other.LimitWebTrafficCachingTime;
      }
      if (other.DontScanTrustedUrls != false) {
        DontScanTrustedUrls = other.DontScanTrustedUrls;
      }
      // The list is appended to, not replaced: if both messages carry the same URL, it ends up in
      // the list twice.
      trustedUrls_.Add(other.trustedUrls_);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input, and matches on the whole tag, so
    /// both the field number and the wire type must match. A scalar field that appears again
    /// overwrites the value read earlier.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags, and known field numbers arriving with another wire type, are skipped and
          // their data dropped.
          default:
            input.SkipLastField();
            break;
          case 8: {
            CheckLinksInMaliciousDB = input.ReadBool();
            break;
          }
          case 16: {
            UseHeuristicAnalysisForViruses = input.ReadBool();
            break;
          }
          case 24: {
            // Assigns the field directly through an unchecked cast, so an enum number not declared
            // in HeuristicScan is stored as it came rather than rejected.
            virusDetection_ = (Policy.Types.HeuristicScan) input.ReadEnum();
            break;
          }
          case 32: {
            CheckLinksInPhishingDB = input.ReadBool();
            break;
          }
          case 40: {
            UseHeuristicAnalysisForPhishing = input.ReadBool();
            break;
          }
          case 48: {
            phishingDetection_ = (Policy.Types.HeuristicScan) input.ReadEnum();
            break;
          }
          case 56: {
            LimitWebTrafficCachingTime = input.ReadBool();
            break;
          }
          case 64: {
            DontScanTrustedUrls = input.ReadBool();
            break;
          }
          case 74: {
            // Each tag-74 entry appends one string, so URLs already in the list before parsing
            // stay there.
            trustedUrls_.AddEntriesFrom(input, _repeated_trustedUrls_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with five bool fields and a HeuristicScan enum in field 6, with no lists, so copying
  /// and merging only move values. Like the other classes, it treats false and 0 as unset.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class IM : pb::IMessage<IM> {
    private static readonly pb::MessageParser<IM> _parser = new pb::MessageParser<IM>(() => new IM());

    /// <summary>
    /// Field number for the "enable" field.
    /// </summary>
    public const int EnableFieldNumber = 1;
    private bool enable_;

    /// <summary>
    /// Field number for the "onlyIncoming" field.
    /// </summary>
    public const int OnlyIncomingFieldNumber = 2;
    private bool onlyIncoming_;

    /// <summary>
    /// Field number for the "checkLinksInMaliciousDB" field.
    /// </summary>
    public const int CheckLinksInMaliciousDBFieldNumber = 3;
    private bool checkLinksInMaliciousDB_;

    /// <summary>
    /// Field number for the "checkLinksInPhishingDB" field.
    /// </summary>
    public const int CheckLinksInPhishingDBFieldNumber = 4;
    private bool checkLinksInPhishingDB_;

    /// <summary>
    /// Field number for the "useHeuristicAnalysisInMessage" field.
    /// </summary>
    public const int UseHeuristicAnalysisInMessageFieldNumber = 5;
    private bool useHeuristicAnalysisInMessage_;

    /// <summary>
    /// Field number for the "virusInMessage" field.
    /// </summary>
    public const int VirusInMessageFieldNumber = 6;
    /// <summary>
    /// Zero is the unset value; WriteTo and CalculateSize include this field only when it is
    /// nonzero.
    /// </summary>
    private Policy.Types.HeuristicScan virusInMessage_ = 0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<IM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index ties this class to position 18 of PolicyReflection's message list and has to
      // match it.
      get { return PolicyReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IM() {
    }

    /// <summary>
    /// Copies all six fields by value; with no list or nested message fields, the copy shares no
    /// state with other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IM(IM other) : this() {
      enable_ = other.enable_;
      onlyIncoming_ = other.onlyIncoming_;
      checkLinksInMaliciousDB_ = other.checkLinksInMaliciousDB_;
      checkLinksInPhishingDB_ = other.checkLinksInPhishingDB_;
      useHeuristicAnalysisInMessage_ = other.useHeuristicAnalysisInMessage_;
      virusInMessage_ = other.virusInMessage_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IM Clone() {
      return new IM(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Enable {
      get { return enable_; }
      set {
        enable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool OnlyIncoming {
      get { return onlyIncoming_; }
      set {
        onlyIncoming_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CheckLinksInMaliciousDB {
      get { return checkLinksInMaliciousDB_; }
      set {
        checkLinksInMaliciousDB_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CheckLinksInPhishingDB {
      get { return checkLinksInPhishingDB_; }
      set {
        checkLinksInPhishingDB_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseHeuristicAnalysisInMessage {
      get { return useHeuristicAnalysisInMessage_; }
      set {
        useHeuristicAnalysisInMessage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Policy.Types.HeuristicScan VirusInMessage {
      get { return virusInMessage_; }
      set {
        virusInMessage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as IM);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(IM other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order, and the first mismatch ends the comparison with
      // false.
      if (Enable != other.Enable) return false;
      if (OnlyIncoming != other.OnlyIncoming) return false;
      if (CheckLinksInMaliciousDB != other.CheckLinksInMaliciousDB) return false;
      if (CheckLinksInPhishingDB != other.CheckLinksInPhishingDB) return false;
      if (UseHeuristicAnalysisInMessage != other.UseHeuristicAnalysisInMessage) return false;
      if (VirusInMessage != other.VirusInMessage) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same scheme as WebSecurityLevel: start at 1 and XOR in only the fields that are set.
      int hash = 1;
      if (Enable != false) hash ^= Enable.GetHashCode();
      if (OnlyIncoming != false) hash ^= OnlyIncoming.GetHashCode();
      if (CheckLinksInMaliciousDB != false) hash ^= CheckLinksInMaliciousDB.GetHashCode();
      if (CheckLinksInPhishingDB != false) hash ^= CheckLinksInPhishingDB.GetHashCode();
      if (UseHeuristicAnalysisInMessage != false) hash ^= UseHeuristicAnalysisInMessage.GetHashCode();
      if (VirusInMessage != 0) hash ^= VirusInMessage.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags run from 8 to 48 in steps of 8 because each is (number &lt;&lt; 3) with wire type 0. An
    /// instance with only Enable set writes the two bytes 8 and 1. The numbers differ from
    /// WebSecurityLevel's fields of the same names: CheckLinksInMaliciousDB here is field 3, tag
    /// 24.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Enable != false) {
        output.WriteRawTag(8);
        output.WriteBool(Enable);
      }
      if (OnlyIncoming != false) {
        output.WriteRawTag(16);
        output.WriteBool(OnlyIncoming);
      }
      if (CheckLinksInMaliciousDB != false) {
        output.WriteRawTag(24);
        output.WriteBool(CheckLinksInMaliciousDB);
      }
      if (CheckLinksInPhishingDB != false) {
        output.WriteRawTag(32);
        output.WriteBool(CheckLinksInPhishingDB);
      }
      if (UseHeuristicAnalysisInMessage != false) {
        output.WriteRawTag(40);
        output.WriteBool(UseHeuristicAnalysisInMessage);
      }
      if (VirusInMessage != 0) {
        output.WriteRawTag(48);
        output.WriteEnum((int) VirusInMessage);
      }
    }

    /// <summary>
    /// Every set bool adds 2 bytes and the enum 1 plus its varint size. With all five bools true
    /// and VirusInMessage at 1, the total is 5 × 2 + 2 = 12 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Enable != false) {
        size += 1 + 1;
      }
      if (OnlyIncoming != false) {
        size += 1 + 1;
      }
      if (CheckLinksInMaliciousDB != false) {
        size += 1 + 1;
      }
      if (CheckLinksInPhishingDB != false) {
        size += 1 + 1;
      }
      if (UseHeuristicAnalysisInMessage != false) {
        size += 1 + 1;
      }
      if (VirusInMessage != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VirusInMessage);
      }
      return size;
    }

    /// <summary>
    /// A field left false or 0 in other does not clear the value here, so merging can only switch
    /// fields on or change the enum to another nonzero value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(IM other) {
      if (other == null) {
        return;
      }
      if (other.Enable != false) {
        Enable = other.Enable;
      }
      if (other.OnlyIncoming != false) {
        OnlyIncoming = other.OnlyIncoming;
      }
      if (other.CheckLinksInMaliciousDB != false) {
        CheckLinksInMaliciousDB = other.CheckLinksInMaliciousDB;
      }
      if (other.CheckLinksInPhishingDB != false) {
        CheckLinksInPhishingDB = other.CheckLinksInPhishingDB;
      }
      if (other.UseHeuristicAnalysisInMessage != false) {
        UseHeuristicAnalysisInMessage = other.UseHeuristicAnalysisInMessage;
      }
      if (other.VirusInMessage != 0) {
        VirusInMessage = other.VirusInMessage;
      }
    }

    /// <summary>
    /// Any tag other than the six handled values is skipped, and reading stops when ReadTag returns
    /// 0.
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
            Enable = input.ReadBool();
            break;
          }
          case 16: {
            OnlyIncoming = input.ReadBool();
            break;
          }
          case 24: {
            CheckLinksInMaliciousDB = input.ReadBool();
            break;
          }
          case 32: {
            CheckLinksInPhishingDB = input.ReadBool();
            break;
          }
          case 40: {
            UseHeuristicAnalysisInMessage = input.ReadBool();
            break;
          }
          case 48: {
            // The unchecked cast keeps any enum number from the input, even one HeuristicScan does
            // not declare.
            virusInMessage_ = (Policy.Types.HeuristicScan) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with two bools, an int field and a repeated string field numbered 3, which sits
  /// between the int and the last bool in wire order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class NetworkAttackBlocker : pb::IMessage<NetworkAttackBlocker> {
    private static readonly pb::MessageParser<NetworkAttackBlocker> _parser = new pb::MessageParser<NetworkAttackBlocker>(() => new NetworkAttackBlocker());
    private readonly pbc::RepeatedField<string> excludedAddresses_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2: field 3 as length-delimited, with one entry per address
    /// string.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_excludedAddresses_codec
        = pb::FieldCodec.ForString(26);

    /// <summary>
    /// Field number for the "enable" field.
    /// </summary>
    public const int EnableFieldNumber = 1;
    private bool enable_;

    /// <summary>
    /// Field number for the "addToBlockedForMin" field.
    /// </summary>
    public const int AddToBlockedForMinFieldNumber = 2;
    /// <summary>
    /// Signed 32-bit value written as a plain varint without zigzag encoding, so a negative value
    /// costs ten bytes on the wire.
    /// </summary>
    private int addToBlockedForMin_;

    /// <summary>
    /// Field number for the "excludedAddresses" field.
    /// </summary>
    public const int ExcludedAddressesFieldNumber = 3;

    /// <summary>
    /// Field number for the "addToBlocked" field.
    /// </summary>
    public const int AddToBlockedFieldNumber = 4;
    private bool addToBlocked_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NetworkAttackBlocker> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index ties this class to position 19 of PolicyReflection's message list and has to
      // match it.
      get { return PolicyReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NetworkAttackBlocker() {
    }

    /// <summary>
    /// Clones the address list so the copy and the source can change their lists independently; the
    /// other fields are plain values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NetworkAttackBlocker(NetworkAttackBlocker other) : this() {
      enable_ = other.enable_;
      addToBlockedForMin_ = other.addToBlockedForMin_;
      excludedAddresses_ = other.excludedAddresses_.Clone();
      addToBlocked_ = other.addToBlocked_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NetworkAttackBlocker Clone() {
      return new NetworkAttackBlocker(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Enable {
      get { return enable_; }
      set {
        enable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AddToBlockedForMin {
      get { return addToBlockedForMin_; }
      set {
        addToBlockedForMin_ = value;
      }
    }

    /// <summary>
    /// No setter, so callers edit the list in place and the instance stays the one this class
    /// serializes and compares.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> ExcludedAddresses {
      get { return excludedAddresses_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AddToBlocked {
      get { return addToBlocked_; }
      set {
        addToBlocked_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as NetworkAttackBlocker);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NetworkAttackBlocker other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Enable != other.Enable) return false;
      if (AddToBlockedForMin != other.AddToBlockedForMin) return false;
      // Order matters here: the same addresses in a different order make the messages unequal.
      if(!excludedAddresses_.Equals(other.excludedAddresses_)) return false;
      if (AddToBlocked != other.AddToBlocked) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Enable != false) hash ^= Enable.GetHashCode();
      if (AddToBlockedForMin != 0) hash ^= AddToBlockedForMin.GetHashCode();
      // The list's hash is included unconditionally, while the scalar fields count only when set.
      hash ^= excludedAddresses_.GetHashCode();
      if (AddToBlocked != false) hash ^= AddToBlocked.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Keeps ascending field-number order by writing the address list (field 3) between
    /// AddToBlockedForMin (field 2) and AddToBlocked (field 4).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Enable != false) {
        output.WriteRawTag(8);
        output.WriteBool(Enable);
      }
      if (AddToBlockedForMin != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(AddToBlockedForMin);
      }
      excludedAddresses_.WriteTo(output, _repeated_excludedAddresses_codec);
      if (AddToBlocked != false) {
        output.WriteRawTag(32);
        output.WriteBool(AddToBlocked);
      }
    }

    /// <summary>
    /// Example: Enable true, AddToBlockedForMin 60 and one 9-byte address give 2 + (1 + 1) + (1 + 1
    /// + 9) = 15 bytes. A value of 200 needs a two-byte varint and adds one more byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Enable != false) {
        size += 1 + 1;
      }
      if (AddToBlockedForMin != 0) {
        // ComputeInt32Size returns 10 for any negative value, so a negative AddToBlockedForMin
        // adds 11 bytes with its tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AddToBlockedForMin);
      }
      size += excludedAddresses_.CalculateSize(_repeated_excludedAddresses_codec);
      if (AddToBlocked != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Scalars are copied only when true or nonzero in other, so a zero AddToBlockedForMin in other
    /// keeps the current value, while the addresses are always appended.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NetworkAttackBlocker other) {
      if (other == null) {
        return;
      }
      if (other.Enable != false) {
        Enable = other.Enable;
      }
      if (other.AddToBlockedForMin != 0) {
        AddToBlockedForMin = other.AddToBlockedForMin;
      }
      // Appends rather than replaces: merging the same message twice doubles every address in the
      // list.
      excludedAddresses_.Add(other.excludedAddresses_);
      if (other.AddToBlocked != false) {
        AddToBlocked = other.AddToBlocked;
      }
    }

    /// <summary>
    /// Tag 16 carries the int as a varint, tag 26 carries one address each time it appears, and
    /// anything else is skipped until ReadTag returns 0.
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
            Enable = input.ReadBool();
            break;
          }
          case 16: {
            AddToBlockedForMin = input.ReadInt32();
            break;
          }
          case 26: {
            // Appends to the existing list, so parsing into an instance that already holds
            // addresses keeps them ahead of the new ones.
            excludedAddresses_.AddEntriesFrom(input, _repeated_excludedAddresses_codec);
            break;
          }
          case 32: {
            AddToBlocked = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion


  #endregion Designer generated code
}
