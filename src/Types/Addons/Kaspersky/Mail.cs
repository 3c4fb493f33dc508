/*
 * Defines three protocol-buffer message classes that hold mail and web protection settings. Mail
 * and Web each carry an on/off flag, a preset SecurityLevel, an optional nested custom-level
 * message (MailSecurityLevel or WebSecurityLevel) and action fields. Each class writes itself with
 * WriteTo, sizes itself with CalculateSize and reads bytes back through
 * MergeFrom(CodedInputStream), usually reached via its static Parser. Every scalar follows proto3
 * default elision: a false, zero or zero-valued enum is never written, hashed or copied by
 * MergeFrom, so an all-default message serializes to zero bytes. Descriptors come from a shared
 * reflection table by fixed index, so class and table order must stay in step.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  #region Messages
  /// <summary>
  /// Mail-protection settings. CustomLevel is null until it is set or read from the stream, and
  /// null means field 3 is absent on the wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Mail : pb::IMessage<Mail>, pb::IDeepCloneable<Mail> {
    /// <summary>
    /// One parser is shared by every caller, and its factory gives each parse a fresh empty Mail
    /// that MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<Mail> _parser = new pb::MessageParser<Mail>(() => new Mail());

    /// <summary>
    /// Parser.ParseFrom builds a Mail from bytes by running MergeFrom(CodedInputStream) on a new
    /// instance.
    /// </summary>
    public static pb::MessageParser<Mail> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 14 must match this message's position in the policy schema's message list, or
      // reflection and JSON formatting would describe the wrong type.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[14]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Mail() {
    }

    /// <summary>
    /// Copies scalars by value and deep-copies CustomLevel through Clone, so editing the copy's
    /// nested level leaves the original untouched. A null CustomLevel stays null.
    /// </summary>
    public Mail(Mail other) : this() {
      enable_ = other.enable_;
      level_ = other.level_;
      CustomLevel = other.customLevel_ != null ? other.CustomLevel.Clone() : null;
      selectActionAutomatically_ = other.selectActionAutomatically_;
      disinfect_ = other.disinfect_;
      deleteIfDisinfectFails_ = other.deleteIfDisinfectFails_;
    }

    public Mail Clone() {
      return new Mail(this);
    }

    /// <summary>
    /// Field numbers tie to the wire tags used below, where tag = number * 8 + wire type. Field 1
    /// as a varint is tag 8, and field 3 as a length-delimited message is 3 * 8 + 2 = 26.
    /// </summary>
    public const int EnableFieldNumber = 1;
    private bool enable_;
    public bool Enable {
      get { return enable_; }
      set {
        enable_ = value;
      }
    }

    public const int LevelFieldNumber = 2;
    /// <summary>
    /// Starts at enum value 0, which is also the value treated as unset and skipped by WriteTo,
    /// CalculateSize and MergeFrom.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.SecurityLevel level_ = 0;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.SecurityLevel Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    public const int CustomLevelFieldNumber = 3;
    /// <summary>
    /// Optional nested message. Setting it to null removes field 3 from output, from the hash and
    /// from the equality check.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MailSecurityLevel customLevel_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MailSecurityLevel CustomLevel {
      get { return customLevel_; }
      set {
        customLevel_ = value;
      }
    }

    public const int SelectActionAutomaticallyFieldNumber = 4;
    private bool selectActionAutomatically_;
    public bool SelectActionAutomatically {
      get { return selectActionAutomatically_; }
      set {
        selectActionAutomatically_ = value;
      }
    }

    public const int DisinfectFieldNumber = 5;
    private bool disinfect_;
    public bool Disinfect {
      get { return disinfect_; }
      set {
        disinfect_ = value;
      }
    }

    public const int DeleteIfDisinfectFailsFieldNumber = 6;
    private bool deleteIfDisinfectFails_;
    public bool DeleteIfDisinfectFails {
      get { return deleteIfDisinfectFails_; }
      set {
        deleteIfDisinfectFails_ = value;
      }
    }

    /// <summary>
    /// Any object that is not a Mail, including null, becomes null through the as cast and so
    /// compares unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as Mail);
    }

    public bool Equals(Mail other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Enable != other.Enable) return false;
      if (Level != other.Level) return false;
      // object.Equals handles null on either side, so two Mails with no custom level are equal
      // here. Otherwise the nested message's Equals compares it field by field.
      if (!object.Equals(CustomLevel, other.CustomLevel)) return false;
      if (SelectActionAutomatically != other.SelectActionAutomatically) return false;
      if (Disinfect != other.Disinfect) return false;
      if (DeleteIfDisinfectFails != other.DeleteIfDisinfectFails) return false;
      return true;
    }

    /// <summary>
    /// Starts from 1 and XORs in only the non-default fields, mirroring the fields WriteTo emits,
    /// so messages that Equals calls equal also hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Enable != false) hash ^= Enable.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (customLevel_ != null) hash ^= CustomLevel.GetHashCode();
      if (SelectActionAutomatically != false) hash ^= SelectActionAutomatically.GetHashCode();
      if (Disinfect != false) hash ^= Disinfect.GetHashCode();
      if (DeleteIfDisinfectFails != false) hash ^= DeleteIfDisinfectFails.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes only non-default fields, in ascending field-number order. A Mail with Enable true and
    /// nothing else becomes the two bytes 8, 1.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Enable != false) {
        output.WriteRawTag(8);
        output.WriteBool(Enable);
      }
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Level);
      }
      if (customLevel_ != null) {
        // WriteMessage writes the nested message's byte length before its bytes. An empty but
        // non-null CustomLevel therefore still emits tag 26 followed by length 0, which keeps
        // "present but empty" distinct from null.
        output.WriteRawTag(26);
        output.WriteMessage(CustomLevel);
      }
      if (SelectActionAutomatically != false) {
        output.WriteRawTag(32);
        output.WriteBool(SelectActionAutomatically);
      }
      if (Disinfect != false) {
        output.WriteRawTag(40);
        output.WriteBool(Disinfect);
      }
      if (DeleteIfDisinfectFails != false) {
        output.WriteRawTag(48);
        output.WriteBool(DeleteIfDisinfectFails);
      }
    }

    /// <summary>
    /// Must agree byte for byte with WriteTo. Each bool costs one tag byte plus one value byte, and
    /// enums and nested messages add their varint or length-prefixed size. Example: Enable true and
    /// Disinfect true give 2 + 2 = 4 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Enable != false) {
        size += 1 + 1;
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Level);
      }
      if (customLevel_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested message's own CalculateSize
        // result.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomLevel);
      }
      if (SelectActionAutomatically != false) {
        size += 1 + 1;
      }
      if (Disinfect != false) {
        size += 1 + 1;
      }
      if (DeleteIfDisinfectFails != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields that are set in other, so a false or zero there never clears a value
    /// here. To reset a field, assign it directly.
    /// </summary>
    public void MergeFrom(Mail other) {
      if (other == null) {
        return;
      }
      if (other.Enable != false) {
        Enable = other.Enable;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      // Nested messages merge field by field instead of being replaced. An empty MailSecurityLevel
      // is created when needed, then the fields set in other's are laid over it.
      if (other.customLevel_ != null) {
        if (customLevel_ == null) {
          customLevel_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MailSecurityLevel();
        }
        CustomLevel.MergeFrom(other.CustomLevel);
      }
      if (other.SelectActionAutomatically != false) {
        SelectActionAutomatically = other.SelectActionAutomatically;
      }
      if (other.Disinfect != false) {
        Disinfect = other.Disinfect;
      }
      if (other.DeleteIfDisinfectFails != false) {
        DeleteIfDisinfectFails = other.DeleteIfDisinfectFails;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input or the current length limit. A
    /// later occurrence of a scalar overwrites an earlier one.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so they are lost if this message is written
            // out again. This includes a known field number arriving with an unexpected wire type,
            // since its tag matches no case.
            input.SkipLastField();
            break;
          case 8: {
            Enable = input.ReadBool();
            break;
          }
          case 16: {
            // The raw number is cast without a range check, so a value outside SecurityLevel's
            // named members is stored as it is.
            level_ = (global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.SecurityLevel) input.ReadEnum();
            break;
          }
          case 26: {
            // Reuses an existing CustomLevel, so repeated occurrences of field 3 merge into one
            // nested message instead of the last one winning.
            if (customLevel_ == null) {
              customLevel_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MailSecurityLevel();
            }
            input.ReadMessage(customLevel_);
            break;
          }
          case 32: {
            SelectActionAutomatically = input.ReadBool();
            break;
          }
          case 40: {
            Disinfect = input.ReadBool();
            break;
          }
          case 48: {
            DeleteIfDisinfectFails = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Detailed mail scanning options carried by Mail.CustomLevel: eleven fields, one of them the
  /// repeated FileMask list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MailSecurityLevel : pb::IMessage<MailSecurityLevel>, pb::IDeepCloneable<MailSecurityLevel> {
    private static readonly pb::MessageParser<MailSecurityLevel> _parser = new pb::MessageParser<MailSecurityLevel>(() => new MailSecurityLevel());

    public static pb::MessageParser<MailSecurityLevel> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 must match this type's slot in the same schema message list that Mail indexes at
      // 14.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[15]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MailSecurityLevel() {
    }

    /// <summary>
    /// fileMask_ gets its own list through Clone, so adding masks to the copy does not change the
    /// original. The string entries themselves are shared, which is harmless because strings are
    /// immutable.
    /// </summary>
    public MailSecurityLevel(MailSecurityLevel other) : this() {
      incomingMessagesOnly_ = other.incomingMessagesOnly_;
      pop3SmtpNntpImapTrafic_ = other.pop3SmtpNntpImapTrafic_;
      additionalMSOffice_ = other.additionalMSOffice_;
      additionalTheBat_ = other.additionalTheBat_;
      scanAttachedArchives_ = other.scanAttachedArchives_;
      maximumScanArchiveSizeMB_ = other.maximumScanArchiveSizeMB_;
      maximumScanArchiveTimeS_ = other.maximumScanArchiveTimeS_;
      filtering_ = other.filtering_;
      fileMask_ = other.fileMask_.Clone();
      useHeuristicAnalysis_ = other.useHeuristicAnalysis_;
      heuristicAnalysis_ = other.heuristicAnalysis_;
    }

    public MailSecurityLevel Clone() {
      return new MailSecurityLevel(this);
    }

    public const int IncomingMessagesOnlyFieldNumber = 1;
    private bool incomingMessagesOnly_;
    public bool IncomingMessagesOnly {
      get { return incomingMessagesOnly_; }
      set {
        incomingMessagesOnly_ = value;
      }
    }

    public const int Pop3SmtpNntpImapTraficFieldNumber = 2;
    private bool pop3SmtpNntpImapTrafic_;
    public bool Pop3SmtpNntpImapTrafic {
      get { return pop3SmtpNntpImapTrafic_; }
      set {
        pop3SmtpNntpImapTrafic_ = value;
      }
    }

    public const int AdditionalMSOfficeFieldNumber = 3;
    private bool additionalMSOffice_;
    public bool AdditionalMSOffice {
      get { return additionalMSOffice_; }
      set {
        additionalMSOffice_ = value;
      }
    }

    public const int AdditionalTheBatFieldNumber = 4;
    private bool additionalTheBat_;
    public bool AdditionalTheBat {
      get { return additionalTheBat_; }
      set {
        additionalTheBat_ = value;
      }
    }

    public const int ScanAttachedArchivesFieldNumber = 5;
    private bool scanAttachedArchives_;
    public bool ScanAttachedArchives {
      get { return scanAttachedArchives_; }
      set {
        scanAttachedArchives_ = value;
      }
    }

    /// <summary>
    /// Stored as a signed varint. Zero counts as unset, and a negative value takes ten bytes on the
    /// wire because it is sign-extended.
    /// </summary>
    public const int MaximumScanArchiveSizeMBFieldNumber = 6;
    private int maximumScanArchiveSizeMB_;
    public int MaximumScanArchiveSizeMB {
      get { return maximumScanArchiveSizeMB_; }
      set {
        maximumScanArchiveSizeMB_ = value;
      }
    }

    /// <summary>
    /// Encoded like the size limit: zero is never written, so a stored 0 and a value that was never
    /// set look the same after a round trip.
    /// </summary>
    public const int MaximumScanArchiveTimeSFieldNumber = 7;
    private int maximumScanArchiveTimeS_;
    public int MaximumScanArchiveTimeS {
      get { return maximumScanArchiveTimeS_; }
      set {
        maximumScanArchiveTimeS_ = value;
      }
    }

    public const int FilteringFieldNumber = 8;
    /// <summary>
    /// DISABLE (0) is the starting value and is never written.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MailSecurityLevel.Types.AttachementFilter filtering_ = 0;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MailSecurityLevel.Types.AttachementFilter Filtering {
      get { return filtering_; }
      set {
        filtering_ = value;
      }
    }

    public const int FileMaskFieldNumber = 9;
    /// <summary>
    /// Codec for field 9 with tag 74 (9 * 8 + 2, length-delimited). Each string is written as its
    /// own tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_fileMask_codec
        = pb::FieldCodec.ForString(74);
    /// <summary>
    /// Read-only reference, so callers change the list's contents but cannot replace the list, and
    /// it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<string> fileMask_ = new pbc::RepeatedField<string>();
    public pbc::RepeatedField<string> FileMask {
      get { return fileMask_; }
    }

    public const int UseHeuristicAnalysisFieldNumber = 10;
    private bool useHeuristicAnalysis_;
    public bool UseHeuristicAnalysis {
      get { return useHeuristicAnalysis_; }
      set {
        useHeuristicAnalysis_ = value;
      }
    }

    public const int HeuristicAnalysisFieldNumber = 11;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.HeuristicScan heuristicAnalysis_ = 0;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.HeuristicScan HeuristicAnalysis {
      get { return heuristicAnalysis_; }
      set {
        heuristicAnalysis_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as MailSecurityLevel);
    }

    public bool Equals(MailSecurityLevel other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IncomingMessagesOnly != other.IncomingMessagesOnly) return false;
      if (Pop3SmtpNntpImapTrafic != other.Pop3SmtpNntpImapTrafic) return false;
      if (AdditionalMSOffice != other.AdditionalMSOffice) return false;
      if (AdditionalTheBat != other.AdditionalTheBat) return false;
      if (ScanAttachedArchives != other.ScanAttachedArchives) return false;
      if (MaximumScanArchiveSizeMB != other.MaximumScanArchiveSizeMB) return false;
      if (MaximumScanArchiveTimeS != other.MaximumScanArchiveTimeS) return false;
      if (Filtering != other.Filtering) return false;
      // RepeatedField equality compares count and then elements in order, so the same masks in a
      // different order make two messages unequal.
      if(!fileMask_.Equals(other.fileMask_)) return false;
      if (UseHeuristicAnalysis != other.UseHeuristicAnalysis) return false;
      if (HeuristicAnalysis != other.HeuristicAnalysis) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (IncomingMessagesOnly != false) hash ^= IncomingMessagesOnly.GetHashCode();
      if (Pop3SmtpNntpImapTrafic != false) hash ^= Pop3SmtpNntpImapTrafic.GetHashCode();
      if (AdditionalMSOffice != false) hash ^= AdditionalMSOffice.GetHashCode();
      if (AdditionalTheBat != false) hash ^= AdditionalTheBat.GetHashCode();
      if (ScanAttachedArchives != false) hash ^= ScanAttachedArchives.GetHashCode();
      if (MaximumScanArchiveSizeMB != 0) hash ^= MaximumScanArchiveSizeMB.GetHashCode();
      if (MaximumScanArchiveTimeS != 0) hash ^= MaximumScanArchiveTimeS.GetHashCode();
      if (Filtering != 0) hash ^= Filtering.GetHashCode();
      // The list's hash is mixed in even when the list is empty, unlike the scalar fields.
      hash ^= fileMask_.GetHashCode();
      if (UseHeuristicAnalysis != false) hash ^= UseHeuristicAnalysis.GetHashCode();
      if (HeuristicAnalysis != 0) hash ^= HeuristicAnalysis.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Follows field-number order. FileMask writes nothing when empty and otherwise one tag-74
    /// entry per string, placed between fields 8 and 10.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IncomingMessagesOnly != false) {
        output.WriteRawTag(8);
        output.WriteBool(IncomingMessagesOnly);
      }
      if (Pop3SmtpNntpImapTrafic != false) {
        output.WriteRawTag(16);
        output.WriteBool(Pop3SmtpNntpImapTrafic);
      }
      if (AdditionalMSOffice != false) {
        output.WriteRawTag(24);
        output.WriteBool(AdditionalMSOffice);
      }
      if (AdditionalTheBat != false) {
        output.WriteRawTag(32);
        output.WriteBool(AdditionalTheBat);
      }
      if (ScanAttachedArchives != false) {
        output.WriteRawTag(40);
        output.WriteBool(ScanAttachedArchives);
      }
      if (MaximumScanArchiveSizeMB != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(MaximumScanArchiveSizeMB);
      }
      if (MaximumScanArchiveTimeS != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(MaximumScanArchiveTimeS);
      }
      if (Filtering != 0) {
        output.WriteRawTag(64);
        output.WriteEnum((int) Filtering);
      }
      fileMask_.WriteTo(output, _repeated_fileMask_codec);
      if (UseHeuristicAnalysis != false) {
        output.WriteRawTag(80);
        output.WriteBool(UseHeuristicAnalysis);
      }
      if (HeuristicAnalysis != 0) {
        output.WriteRawTag(88);
        output.WriteEnum((int) HeuristicAnalysis);
      }
    }

    /// <summary>
    /// Example: MaximumScanArchiveSizeMB = 300 costs 1 tag byte plus 2 varint bytes, because 300 is
    /// above 127, for 3 bytes. Each FileMask entry shorter than 128 bytes adds 1 tag byte, 1 length
    /// byte and its UTF-8 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IncomingMessagesOnly != false) {
        size += 1 + 1;
      }
      if (Pop3SmtpNntpImapTrafic != false) {
        size += 1 + 1;
      }
      if (AdditionalMSOffice != false) {
        size += 1 + 1;
      }
      if (AdditionalTheBat != false) {
        size += 1 + 1;
      }
      if (ScanAttachedArchives != false) {
        size += 1 + 1;
      }
      if (MaximumScanArchiveSizeMB != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaximumScanArchiveSizeMB);
      }
      if (MaximumScanArchiveTimeS != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaximumScanArchiveTimeS);
      }
      if (Filtering != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Filtering);
      }
      size += fileMask_.CalculateSize(_repeated_fileMask_codec);
      if (UseHeuristicAnalysis != false) {
        size += 1 + 1;
      }
      if (HeuristicAnalysis != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HeuristicAnalysis);
      }
      return size;
    }

    /// <summary>
    /// Uses the same overlay rule as Mail.MergeFrom for scalars and enums: set values in other win,
    /// and defaults leave this message as it was.
    /// </summary>
    public void MergeFrom(MailSecurityLevel other) {
      if (other == null) {
        return;
      }
      if (other.IncomingMessagesOnly != false) {
        IncomingMessagesOnly = other.IncomingMessagesOnly;
      }
      if (other.Pop3SmtpNntpImapTrafic != false) {
        Pop3SmtpNntpImapTrafic = other.Pop3SmtpNntpImapTrafic;
      }
      if (other.AdditionalMSOffice != false) {
        AdditionalMSOffice = other.AdditionalMSOffice;
      }
      if (other.AdditionalTheBat != false) {
        AdditionalTheBat = other.AdditionalTheBat;
      }
      if (other.ScanAttachedArchives != false) {
        ScanAttachedArchives = other.ScanAttachedArchives;
      }
      if (other.MaximumScanArchiveSizeMB != 0) {
        MaximumScanArchiveSizeMB = other.MaximumScanArchiveSizeMB;
      }
      if (other.MaximumScanArchiveTimeS != 0) {
        MaximumScanArchiveTimeS = other.MaximumScanArchiveTimeS;
      }
      if (other.Filtering != 0) {
        Filtering = other.Filtering;
      }
      // Masks from other are appended after the existing ones and duplicates are kept, so merging
      // the same message twice doubles the list.
      fileMask_.Add(other.fileMask_);
      if (other.UseHeuristicAnalysis != false) {
        UseHeuristicAnalysis = other.UseHeuristicAnalysis;
      }
      if (other.HeuristicAnalysis != 0) {
        HeuristicAnalysis = other.HeuristicAnalysis;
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
            IncomingMessagesOnly = input.ReadBool();
            break;
          }
          case 16: {
            Pop3SmtpNntpImapTrafic = input.ReadBool();
            break;
          }
          case 24: {
            AdditionalMSOffice = input.ReadBool();
            break;
          }
          case 32: {
            AdditionalTheBat = input.ReadBool();
            break;
          }
          case 40: {
            ScanAttachedArchives = input.ReadBool();
            break;
          }
          case 48: {
            MaximumScanArchiveSizeMB = input.ReadInt32();
            break;
          }
          case 56: {
            MaximumScanArchiveTimeS = input.ReadInt32();
            break;
          }
          case 64: {
            // Cast without a range check, so a number outside DISABLE, RENAME and DELETE is kept
            // as an undeclared enum value.
            filtering_ = (global::ELLEDEX.Monitor.Types.Addons.Kaspersky.MailSecurityLevel.Types.AttachementFilter) input.ReadEnum();
            break;
          }
          case 74: {
            // Appends the string for this tag and may consume further consecutive tag-74 entries
            // in the same call. Entries separated by other fields are still appended in arrival
            // order.
            fileMask_.AddEntriesFrom(input, _repeated_fileMask_codec);
            break;
          }
          case 80: {
            UseHeuristicAnalysis = input.ReadBool();
            break;
          }
          case 88: {
            // Cast without a range check, as for filtering_ above.
            heuristicAnalysis_ = (global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.HeuristicScan) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Member values fix the wire numbers: renumbering them changes what already serialized
      /// settings decode to.
      /// </summary>
      public enum AttachementFilter {
        DISABLE = 0,
        RENAME = 1,
        DELETE = 2,
      }

    }
    #endregion

  }

  /// <summary>
  /// Web-protection settings with the same Enable, Level and CustomLevel layout as Mail, but a
  /// single ThreatAction enum in place of Mail's three action flags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Web : pb::IMessage<Web>, pb::IDeepCloneable<Web> {
    private static readonly pb::MessageParser<Web> _parser = new pb::MessageParser<Web>(() => new Web());

    public static pb::MessageParser<Web> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 must match this type's slot in the shared schema message list.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[16]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Web() {
    }

    public Web(Web other) : this() {
      enable_ = other.enable_;
      level_ = other.level_;
      // Deep-copies the nested WebSecurityLevel when present and leaves a null custom level null.
      CustomLevel = other.customLevel_ != null ? other.CustomLevel.Clone() : null;
      threatAction_ = other.threatAction_;
    }

    public Web Clone() {
      return new Web(this);
    }

    public const int EnableFieldNumber = 1;
    private bool enable_;
    public bool Enable {
      get { return enable_; }
      set {
        enable_ = value;
      }
    }

    public const int LevelFieldNumber = 2;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.SecurityLevel level_ = 0;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.SecurityLevel Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    public const int CustomLevelFieldNumber = 3;
    /// <summary>
    /// Optional nested message. Null omits tag 26 entirely, while an empty instance still writes
    /// tag 26 with length 0.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.WebSecurityLevel customLevel_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.WebSecurityLevel CustomLevel {
      get { return customLevel_; }
      set {
        customLevel_ = value;
      }
    }

    public const int ThreatActionFieldNumber = 4;
    /// <summary>
    /// AUTO (0) is the default and is skipped on write and merge, so MergeFrom can never switch a
    /// Web back to AUTO.
    /// </summary>
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Web.Types.Action threatAction_ = 0;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Web.Types.Action ThreatAction {
      get { return threatAction_; }
      set {
        threatAction_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Web);
    }

    public bool Equals(Web other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Enable != other.Enable) return false;
      if (Level != other.Level) return false;
      // Null-safe comparison: two Webs without a custom level match here, and otherwise the nested
      // message's Equals decides.
      if (!object.Equals(CustomLevel, other.CustomLevel)) return false;
      if (ThreatAction != other.ThreatAction) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Enable != false) hash ^= Enable.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (customLevel_ != null) hash ^= CustomLevel.GetHashCode();
      if (ThreatAction != 0) hash ^= ThreatAction.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Example: Enable true, no custom level and ThreatAction BLOCK write the bytes 8, 1, 32, 1.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Enable != false) {
        output.WriteRawTag(8);
        output.WriteBool(Enable);
      }
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Level);
      }
      if (customLevel_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(CustomLevel);
      }
      if (ThreatAction != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) ThreatAction);
      }
    }

    /// <summary>
    /// For the same example, Enable costs 2 bytes and ThreatAction 1 + 1, for a total of 4 that
    /// matches what WriteTo emits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Enable != false) {
        size += 1 + 1;
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Level);
      }
      if (customLevel_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomLevel);
      }
      if (ThreatAction != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ThreatAction);
      }
      return size;
    }

    /// <summary>
    /// Set fields in other overwrite this message's fields, and default ones leave them as they
    /// were. A non-null nested level is merged into, not replaced.
    /// </summary>
    public void MergeFrom(Web other) {
      if (other == null) {
        return;
      }
      if (other.Enable != false) {
        Enable = other.Enable;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.customLevel_ != null) {
        if (customLevel_ == null) {
          customLevel_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.WebSecurityLevel();
        }
        CustomLevel.MergeFrom(other.CustomLevel);
      }
      if (other.ThreatAction != 0) {
        ThreatAction = other.ThreatAction;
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
            Enable = input.ReadBool();
            break;
          }
          case 16: {
            level_ = (global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Policy.Types.SecurityLevel) input.ReadEnum();
            break;
          }
          // Repeated field-3 entries merge into one WebSecurityLevel instead of replacing it.
          case 26: {
            if (customLevel_ == null) {
              customLevel_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.WebSecurityLevel();
            }
            input.ReadMessage(customLevel_);
            break;
          }
          case 32: {
            // Numbers other than 0 to 2 are kept as undeclared Action values, since the cast does
            // not check the range.
            threatAction_ = (global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Web.Types.Action) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Member values are the wire numbers, so reordering or renumbering them changes how existing
      /// serialized policies decode.
      /// </summary>
      public enum Action {
        AUTO = 0,
        BLOCK = 1,
        ALLOW = 2,
      }

    }
    #endregion

  }

  #endregion

}
