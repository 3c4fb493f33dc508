/*
 * Defines three protobuf message classes for policy settings: one with six boolean switches and a
 * detection action, one that groups six optional scheduled-task sub-messages, and one that
 * describes a run schedule. Each class follows the same data path. The static Parser makes an
 * empty instance and fills it through MergeFrom(CodedInputStream), which reads tags until 0.
 * WriteTo emits only fields that differ from their defaults, and CalculateSize predicts the exact
 * byte count of that output. The copy constructor, MergeFrom of another instance, Equals,
 * GetHashCode, WriteTo, CalculateSize and the reader switch all walk the same field list, so a new
 * field has to be added to every one of them.
 */
using Google.Protobuf;
using System;
using System.Diagnostics;
using pb = global::Google.Protobuf;

namespace ELLEDEX.Monitor.Types.Addons.Kaspersky
{
    #region Messages

    /// <summary>
    /// Holds six boolean switches and one MalwareDetectionAction with proto3 default rules: false
    /// and AUTO are never written, so after a round trip they cannot be told apart from an absent
    /// field. DebuggerNonUserCode makes debuggers step over its members.
    /// </summary>
    [DebuggerNonUserCode()]
    public sealed class SystemWatcher : IMessage<SystemWatcher>
    {
        /// <summary>
        /// Shared parser; parsing through it builds a fresh instance from the _parser factory and
        /// fills it via MergeFrom(CodedInputStream).
        /// </summary>
        public static MessageParser<SystemWatcher> Parser { get { return _parser; } }
        /// <summary>
        /// Resolved by position 20 in the PolicyReflection descriptor's MessageTypes list, so it
        /// depends on the message order there; ToString's JSON output relies on this descriptor for
        /// field names.
        /// </summary>
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor { get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[20]; } }
        /// <summary>
        /// Explicit IMessage implementation that forwards to the static property, so generic
        /// library code sees the same descriptor.
        /// </summary>
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor { get { return Descriptor; } }
        public SystemWatcher() {}
        /// <summary>
        /// Copies all seven fields by value; they are bools or an enum, so the copy shares no state
        /// with other.
        /// </summary>
        public SystemWatcher(SystemWatcher other) : this() {
            Enable = other.Enable;
            EnableExploitPrevention = other.EnableExploitPrevention;
            LogAppActivityForBSSDB = other.LogAppActivityForBSSDB;
            DontMonitorSignedApps = other.DontMonitorSignedApps;
            RollbackMalwareActions = other.RollbackMalwareActions;
            UseBSSAction = other.UseBSSAction;
            BSSAction = other.BSSAction;
        }
        public SystemWatcher Clone() {
            return new SystemWatcher(this);
        }
        /// <summary>
        /// Field numbers fix the wire tags as number &lt;&lt; 3 | wire type; with varint wire type
        /// 0, field 1 gives tag 8 and field 7 gives 56, which are the values used in WriteTo and in
        /// the reader switch.
        /// </summary>
        public const int EnableFieldNumber = 1;
        private bool enable_;
        public bool Enable {
            get { return enable_; }
            set {
                enable_ = value;
            }
        }

        public const int EnableExploitPreventionFieldNumber = 2;
        private bool enableExploitPrevention_;
        public bool EnableExploitPrevention {
            get { return enableExploitPrevention_; }
            set {
                enableExploitPrevention_ = value;
            }
        }

        public const int LogAppActivityForBSSDBFieldNumber = 3;
        private bool logAppActivityForBSSDB_;
        public bool LogAppActivityForBSSDB {
            get { return logAppActivityForBSSDB_; }
            set {
                logAppActivityForBSSDB_ = value;
            }
        }

        public const int DontMonitorSignedAppsFieldNumber = 4;
        private bool dontMonitorSignedApps_;
        public bool DontMonitorSignedApps {
            get { return dontMonitorSignedApps_; }
            set {
                dontMonitorSignedApps_ = value;
            }
        }

        public const int RollbackMalwareActionsFieldNumber = 5;
        private bool rollbackMalwareActions_;
        public bool RollbackMalwareActions {
            get { return rollbackMalwareActions_; }
            set {
                rollbackMalwareActions_ = value;
            }
        }

        public const int UseBSSActionFieldNumber = 6;
        private bool useBSSAction_;
        public bool UseBSSAction {
            get { return useBSSAction_; }
            set {
                useBSSAction_ = value;
            }
        }

        public const int BSSActionFieldNumber = 7;
        /// <summary>
        /// Starts at AUTO, the enum's zero member, which every method below treats as unset.
        /// </summary>
        private ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher.Types.MalwareDetectionAction bSSAction_ = ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher.Types.MalwareDetectionAction.AUTO;
        public ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher.Types.MalwareDetectionAction BSSAction {
            get { return bSSAction_; }
            set {
                bSSAction_ = value;
            }
        }

        public override bool Equals(object other) {
            // The as cast yields null for any other type, so the typed overload then returns
            // false.
            return Equals(other as SystemWatcher);
        }
        public bool Equals(SystemWatcher other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            // Same instance short-cuts to true before any field is compared.
            if (ReferenceEquals(other, this)){
                return true;
            }
            // This two-argument Equals resolves to the static object.Equals, which boxes both
            // values and compares them by value; the checks stop at the first differing field.
            if (!Equals(Enable, other.Enable)) {
                return false;
            }
            if (!Equals(EnableExploitPrevention, other.EnableExploitPrevention)) {
                return false;
            }
            if (!Equals(LogAppActivityForBSSDB, other.LogAppActivityForBSSDB)) {
                return false;
            }
            if (!Equals(DontMonitorSignedApps, other.DontMonitorSignedApps)) {
                return false;
            }
            if (!Equals(RollbackMalwareActions, other.RollbackMalwareActions)) {
                return false;
            }
            if (!Equals(UseBSSAction, other.UseBSSAction)) {
                return false;
            }
            if (!Equals(BSSAction, other.BSSAction)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Starts from 1 and XORs in the hash of each field not at its default, so untouched fields
        /// add nothing and instances that Equals accepts always hash alike; with only Enable set,
        /// the result is 1 ^ true.GetHashCode() = 1 ^ 1 = 0.
        /// </summary>
        public override int GetHashCode() {
            int hash = 1;
            if (Enable != false) hash ^= Enable.GetHashCode();
            if (EnableExploitPrevention != false) hash ^= EnableExploitPrevention.GetHashCode();
            if (LogAppActivityForBSSDB != false) hash ^= LogAppActivityForBSSDB.GetHashCode();
            if (DontMonitorSignedApps != false) hash ^= DontMonitorSignedApps.GetHashCode();
            if (RollbackMalwareActions != false) hash ^= RollbackMalwareActions.GetHashCode();
            if (UseBSSAction != false) hash ^= UseBSSAction.GetHashCode();
            if (BSSAction != ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher.Types.MalwareDetectionAction.AUTO) hash ^= BSSAction.GetHashCode();
            return hash;
        }
        public override string ToString() {
            // Produces the library's JSON rendering, built from Descriptor, meant for logs and
            // debugging output.
            return JsonFormatter.ToDiagnosticString(this);
        }
        /// <summary>
        /// Writes fields in ascending field-number order as a one-byte tag followed by a varint
        /// value, skipping defaults; Enable and RollbackMalwareActions true with BSSAction
        /// TERMINATE produce the bytes 8 1 40 1 56 2.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (Enable != false) {
                output.WriteRawTag(8);
                output.WriteBool(Enable);
            }
            if (EnableExploitPrevention != false) {
                output.WriteRawTag(16);
                output.WriteBool(EnableExploitPrevention);
            }
            if (LogAppActivityForBSSDB != false) {
                output.WriteRawTag(24);
                output.WriteBool(LogAppActivityForBSSDB);
            }
            if (DontMonitorSignedApps != false) {
                output.WriteRawTag(32);
                output.WriteBool(DontMonitorSignedApps);
            }
            if (RollbackMalwareActions != false) {
                output.WriteRawTag(40);
                output.WriteBool(RollbackMalwareActions);
            }
            if (UseBSSAction != false) {
                output.WriteRawTag(48);
                output.WriteBool(UseBSSAction);
            }
            // AUTO is 0 and is skipped; a reader that finds no tag 56 keeps the AUTO initializer,
            // so the value still survives the round trip.
            if (BSSAction != ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher.Types.MalwareDetectionAction.AUTO) {
                output.WriteRawTag(56);
                output.WriteEnum((int) BSSAction);
            }
        }
        /// <summary>
        /// Has to agree byte for byte with WriteTo, because when this message is nested, the length
        /// prefix written ahead of it comes from this count. Each set bool costs 2 bytes (tag plus
        /// the one-byte value 1), so the WriteTo example above totals 2 + 2 + 2 = 6.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (Enable != false) {
                size += 1 + 1;
            }
            if (EnableExploitPrevention != false) {
                size += 1 + 1;
            }
            if (LogAppActivityForBSSDB != false) {
                size += 1 + 1;
            }
            if (DontMonitorSignedApps != false) {
                size += 1 + 1;
            }
            if (RollbackMalwareActions != false) {
                size += 1 + 1;
            }
            if (UseBSSAction != false) {
                size += 1 + 1;
            }
            if (BSSAction != ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher.Types.MalwareDetectionAction.AUTO) {
                // ComputeEnumSize returns the varint length of the number: 1 byte for QUARANTINE
                // through SKIP (1 to 3), and 10 bytes if a negative integer has been cast in.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BSSAction);
            }
            return size;
        }
        /// <summary>
        /// Overlays other onto this instance, copying only fields that are set in other; a merge
        /// can turn a switch on or pick a non-AUTO action, but it can never reset a field to false
        /// or AUTO. A null other leaves everything unchanged.
        /// </summary>
        public void MergeFrom(SystemWatcher other) {
            if (other == null) {
                return;
            }
            if (other.Enable != false) {
                Enable = other.Enable;
            }
            if (other.EnableExploitPrevention != false) {
                EnableExploitPrevention = other.EnableExploitPrevention;
            }
            if (other.LogAppActivityForBSSDB != false) {
                LogAppActivityForBSSDB = other.LogAppActivityForBSSDB;
            }
            if (other.DontMonitorSignedApps != false) {
                DontMonitorSignedApps = other.DontMonitorSignedApps;
            }
            if (other.RollbackMalwareActions != false) {
                RollbackMalwareActions = other.RollbackMalwareActions;
            }
            if (other.UseBSSAction != false) {
                UseBSSAction = other.UseBSSAction;
            }
            if (other.BSSAction != ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher.Types.MalwareDetectionAction.AUTO) {
                BSSAction = other.BSSAction;
            }
        }
        /// <summary>
        /// Reads until ReadTag returns 0 at the end of input; a field that appears twice is
        /// overwritten, so the last occurrence wins.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                    // Unlisted tags are dropped, including a known field number sent with another
                    // wire type, since the tag also encodes that type (field 1 as length-delimited
                    // would be 10, not 8).
                    input.SkipLastField();
                    break;
                    case 8: {
                        Enable = input.ReadBool();
                        break;
                    }
                    case 16: {
                        EnableExploitPrevention = input.ReadBool();
                        break;
                    }
                    case 24: {
                        LogAppActivityForBSSDB = input.ReadBool();
                        break;
                    }
                    case 32: {
                        DontMonitorSignedApps = input.ReadBool();
                        break;
                    }
                    case 40: {
                        RollbackMalwareActions = input.ReadBool();
                        break;
                    }
                    case 48: {
                        UseBSSAction = input.ReadBool();
                        break;
                    }
                    case 56: {
                        // Assigns the backing field directly; the cast keeps any integer read, so
                        // a number outside 0 to 3 is stored as an unnamed MalwareDetectionAction
                        // and written back unchanged.
                        bSSAction_ = (ELLEDEX.Monitor.Types.Addons.Kaspersky.SystemWatcher.Types.MalwareDetectionAction) input.ReadEnum();
                        break;
                    }
                }
            }
        }

        #region Nested types
        [DebuggerNonUserCode()]
        public static class Types {
            /// <summary>
            /// AUTO is 0 and so also stands for "not set"; the other members travel as their
            /// numbers 1 to 3, one varint byte each.
            /// </summary>
            public enum MalwareDetectionAction {
                AUTO = 0,
                QUARANTINE = 1,
                TERMINATE = 2,
                SKIP = 3,
            }
        }
        #endregion
        /// <summary>
        /// The factory creates a new instance for each parse, so parsed messages never share state.
        /// </summary>
        private static readonly MessageParser<SystemWatcher> _parser = new MessageParser<SystemWatcher>(() => new SystemWatcher());
    }

    /// <summary>
    /// Groups six optional sub-messages, each null until it is assigned or read. Unlike the scalar
    /// fields of the other two classes, a present but empty sub-message is still written, so
    /// presence survives a round trip. Three of the fields share the ScheduledScan type and are
    /// told apart only by field number.
    /// </summary>
    [DebuggerNonUserCode()]
    public sealed class ScheduledTasks : IMessage<ScheduledTasks>
    {
        public static MessageParser<ScheduledTasks> Parser { get { return _parser; } }
        /// <summary>
        /// Bound by position 21 in the same MessageTypes list, so it depends on the message order
        /// there just as the class above does.
        /// </summary>
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor { get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[21]; } }
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor { get { return Descriptor; } }
        public ScheduledTasks() {}
        /// <summary>
        /// Deep copy: each non-null sub-message is cloned, so later edits to the copy never reach
        /// other, and a null stays null. The null tests read the backing fields directly.
        /// </summary>
        public ScheduledTasks(ScheduledTasks other) : this() {
            Update = other.update_ != null ? other.Update.Clone() : null;
            FullScan = other.fullScan_ != null ? other.FullScan.Clone() : null;
            CriticalAreaScan = other.criticalAreaScan_ != null ? other.CriticalAreaScan.Clone() : null;
            CustomScan = other.customScan_ != null ? other.CustomScan.Clone() : null;
            VulnerabilityScan = other.vulnerabilityScan_ != null ? other.VulnerabilityScan.Clone() : null;
            IntegrityCheck = other.integrityCheck_ != null ? other.IntegrityCheck.Clone() : null;
        }
        public ScheduledTasks Clone() {
            return new ScheduledTasks(this);
        }
        /// <summary>
        /// Sub-message tags use wire type 2 (length-delimited): field 1 gives 1 &lt;&lt; 3 | 2 =
        /// 10, and so on up to field 6 giving 50.
        /// </summary>
        public const int UpdateFieldNumber = 1;
        /// <summary>
        /// Null means absent; assigning null through the setter clears the field, and WriteTo then
        /// omits it.
        /// </summary>
        private ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledUpdate update_;
        public ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledUpdate Update {
            get { return update_; }
            set {
                update_ = value;
            }
        }

        public const int FullScanFieldNumber = 2;
        private ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan fullScan_;
        public ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan FullScan {
            get { return fullScan_; }
            set {
                fullScan_ = value;
            }
        }

        public const int CriticalAreaScanFieldNumber = 3;
        private ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan criticalAreaScan_;
        public ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan CriticalAreaScan {
            get { return criticalAreaScan_; }
            set {
                criticalAreaScan_ = value;
            }
        }

        public const int CustomScanFieldNumber = 4;
        private ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan customScan_;
        public ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan CustomScan {
            get { return customScan_; }
            set {
                customScan_ = value;
            }
        }

        public const int VulnerabilityScanFieldNumber = 5;
        private ELLEDEX.Monitor.Types.Addons.Kaspersky.VulnerabilityScheduledScan vulnerabilityScan_;
        public ELLEDEX.Monitor.Types.Addons.Kaspersky.VulnerabilityScheduledScan VulnerabilityScan {
            get { return vulnerabilityScan_; }
            set {
                vulnerabilityScan_ = value;
            }
        }

        public const int IntegrityCheckFieldNumber = 6;
        private ELLEDEX.Monitor.Types.Addons.Kaspersky.IntegrityScheduledCheck integrityCheck_;
        public ELLEDEX.Monitor.Types.Addons.Kaspersky.IntegrityScheduledCheck IntegrityCheck {
            get { return integrityCheck_; }
            set {
                integrityCheck_ = value;
            }
        }

        public override bool Equals(object other) {
            return Equals(other as ScheduledTasks);
        }
        /// <summary>
        /// Compares the six sub-messages by content through object.Equals, which treats two nulls
        /// as equal and a null against a non-null as different, and otherwise defers to the
        /// sub-message's own Equals.
        /// </summary>
        public bool Equals(ScheduledTasks other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)){
                return true;
            }
            if (!object.Equals(Update, other.Update)) {
                return false;
            }
            if (!object.Equals(FullScan, other.FullScan)) {
                return false;
            }
            if (!object.Equals(CriticalAreaScan, other.CriticalAreaScan)) {
                return false;
            }
            if (!object.Equals(CustomScan, other.CustomScan)) {
                return false;
            }
            if (!object.Equals(VulnerabilityScan, other.VulnerabilityScan)) {
                return false;
            }
            if (!object.Equals(IntegrityCheck, other.IntegrityCheck)) {
                return false;
            }
            return true;
        }
        public override int GetHashCode() {
            int hash = 1;
            // Only present sub-messages are hashed, by content, so instances that Equals accepts
            // produce the same hash.
            if (update_ != null) hash ^= Update.GetHashCode();
            if (fullScan_ != null) hash ^= FullScan.GetHashCode();
            if (criticalAreaScan_ != null) hash ^= CriticalAreaScan.GetHashCode();
            if (customScan_ != null) hash ^= CustomScan.GetHashCode();
            if (vulnerabilityScan_ != null) hash ^= VulnerabilityScan.GetHashCode();
            if (integrityCheck_ != null) hash ^= IntegrityCheck.GetHashCode();
            return hash;
        }
        public override string ToString() {
            return JsonFormatter.ToDiagnosticString(this);
        }
        /// <summary>
        /// Each present sub-message is written as a tag, a varint length and then its bytes;
        /// WriteMessage takes that length from the sub-message's CalculateSize, which therefore has
        /// to match its own WriteTo.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (update_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Update);
            }
            if (fullScan_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(FullScan);
            }
            if (criticalAreaScan_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(CriticalAreaScan);
            }
            if (customScan_ != null) {
                output.WriteRawTag(34);
                output.WriteMessage(CustomScan);
            }
            if (vulnerabilityScan_ != null) {
                output.WriteRawTag(42);
                output.WriteMessage(VulnerabilityScan);
            }
            if (integrityCheck_ != null) {
                output.WriteRawTag(50);
                output.WriteMessage(IntegrityCheck);
            }
        }
        /// <summary>
        /// Counts one tag byte plus ComputeMessageSize, which covers the length prefix and the
        /// content. A FullScan whose own size is 0 costs 1 + 1 = 2 bytes; one of size 200 costs 1 +
        /// 2 + 200 = 203, because 200 needs a two-byte varint.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (update_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Update);
            }
            if (fullScan_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(FullScan);
            }
            if (criticalAreaScan_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(CriticalAreaScan);
            }
            if (customScan_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomScan);
            }
            if (vulnerabilityScan_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(VulnerabilityScan);
            }
            if (integrityCheck_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(IntegrityCheck);
            }
            return size;
        }
        /// <summary>
        /// Merges recursively instead of replacing. A missing target sub-message is first created
        /// empty, and then the source's sub-message is merged into it, so values already set here
        /// survive unless the source sets them too. The source objects are never stored, so later
        /// changes to other do not leak in.
        /// </summary>
        public void MergeFrom(ScheduledTasks other) {
            if (other == null) {
                return;
            }
            if (other.update_ != null) {
                // Created empty so the following MergeFrom has a target; assigning other.Update
                // directly would make both instances share one object.
                if (update_ == null) {
                    update_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledUpdate();
                }
                Update.MergeFrom(other.Update);
            }
            if (other.fullScan_ != null) {
                if (fullScan_ == null) {
                    fullScan_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan();
                }
                FullScan.MergeFrom(other.FullScan);
            }
            if (other.criticalAreaScan_ != null) {
                if (criticalAreaScan_ == null) {
                    criticalAreaScan_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan();
                }
                CriticalAreaScan.MergeFrom(other.CriticalAreaScan);
            }
            if (other.customScan_ != null) {
                if (customScan_ == null) {
                    customScan_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan();
                }
                CustomScan.MergeFrom(other.CustomScan);
            }
            if (other.vulnerabilityScan_ != null) {
                if (vulnerabilityScan_ == null) {
                    vulnerabilityScan_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.VulnerabilityScheduledScan();
                }
                VulnerabilityScan.MergeFrom(other.VulnerabilityScan);
            }
            if (other.integrityCheck_ != null) {
                if (integrityCheck_ == null) {
                    integrityCheck_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.IntegrityScheduledCheck();
                }
                IntegrityCheck.MergeFrom(other.IntegrityCheck);
            }
        }
        /// <summary>
        /// A sub-message tag that appears more than once is read into the same instance, which
        /// merges the occurrences the way MergeFrom(other) does instead of replacing the earlier
        /// one.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                    input.SkipLastField();
                    break;
                    case 10: {
                        // Created lazily on the first occurrence. ReadMessage then reads the
                        // length prefix and limits the nested parse to that many bytes before
                        // control returns to this loop.
                        if (update_ == null) {
                            update_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledUpdate();
                        }
                        input.ReadMessage(update_);
                        break;
                    }
                    case 18: {
                        if (fullScan_ == null) {
                            fullScan_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan();
                        }
                        input.ReadMessage(fullScan_);
                        break;
                    }
                    case 26: {
                        if (criticalAreaScan_ == null) {
                            criticalAreaScan_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan();
                        }
                        input.ReadMessage(criticalAreaScan_);
                        break;
                    }
                    case 34: {
                        if (customScan_ == null) {
                            customScan_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledScan();
                        }
                        input.ReadMessage(customScan_);
                        break;
                    }
                    case 42: {
                        if (vulnerabilityScan_ == null) {
                            vulnerabilityScan_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.VulnerabilityScheduledScan();
                        }
                        input.ReadMessage(vulnerabilityScan_);
                        break;
                    }
                    case 50: {
                        if (integrityCheck_ == null) {
                            integrityCheck_ = new ELLEDEX.Monitor.Types.Addons.Kaspersky.IntegrityScheduledCheck();
                        }
                        input.ReadMessage(integrityCheck_);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Factory for fresh instances; every sub-message starts as null.
        /// </summary>
        private static readonly MessageParser<ScheduledTasks> _parser = new MessageParser<ScheduledTasks>(() => new ScheduledTasks());
    }

    /// <summary>
    /// Describes when a task runs: a Scheduled switch, a ScheduledFrequency, an interval, a start
    /// time, a day, a date, a delay and two further switches. The zero members MINUTES and SUNDAY
    /// act as defaults, so they are never written.
    /// </summary>
    [DebuggerNonUserCode()]
    public sealed class RunMode : IMessage<RunMode>
    {
        public static MessageParser<RunMode> Parser { get { return _parser; } }
        /// <summary>
        /// Bound by position 22 in the same MessageTypes list, so reordering that list breaks the
        /// match.
        /// </summary>
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor { get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[22]; } }
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor { get { return Descriptor; } }
        public RunMode() {}
        /// <summary>
        /// All nine fields are value types, so a field-by-field copy is already independent of
        /// other.
        /// </summary>
        public RunMode(RunMode other) : this() {
            Scheduled = other.Scheduled;
            Frequency = other.Frequency;
            Interval = other.Interval;
            StartTime = other.StartTime;
            DaysOfWeek = other.DaysOfWeek;
            Date = other.Date;
            DelayMinutesAfterAppStart = other.DelayMinutesAfterAppStart;
            RunSkippedTasks = other.RunSkippedTasks;
            SuspendWhenScreensaverOffAndComputerUnlocked = other.SuspendWhenScreensaverOffAndComputerUnlocked;
        }
        public RunMode Clone() {
            return new RunMode(this);
        }
        public const int ScheduledFieldNumber = 1;
        private bool scheduled_;
        public bool Scheduled {
            get { return scheduled_; }
            set {
                scheduled_ = value;
            }
        }

        public const int FrequencyFieldNumber = 2;
        /// <summary>
        /// Defaults to MINUTES, the enum's 0 member; a stored MINUTES therefore looks the same as
        /// unset and is omitted by WriteTo.
        /// </summary>
        private ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.ScheduledFrequency frequency_ = ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.ScheduledFrequency.MINUTES;
        public ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.ScheduledFrequency Frequency {
            get { return frequency_; }
            set {
                frequency_ = value;
            }
        }

        public const int IntervalFieldNumber = 3;
        /// <summary>
        /// Plain int32 varint; 0 is the unset value and is not written. Any meaning of the number
        /// beyond that is left to the code that reads it.
        /// </summary>
        private int interval_;
        public int Interval {
            get { return interval_; }
            set {
                interval_ = value;
            }
        }

        public const int StartTimeFieldNumber = 4;
        private int startTime_;
        public int StartTime {
            get { return startTime_; }
            set {
                startTime_ = value;
            }
        }

        public const int DaysOfWeekFieldNumber = 5;
        /// <summary>
        /// Defaults to SUNDAY because it is the 0 member, so choosing SUNDAY cannot be told apart
        /// from leaving the field unset.
        /// </summary>
        private ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.DayOfWeek daysOfWeek_ = ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.DayOfWeek.SUNDAY;
        public ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.DayOfWeek DaysOfWeek {
            get { return daysOfWeek_; }
            set {
                daysOfWeek_ = value;
            }
        }

        public const int DateFieldNumber = 6;
        /// <summary>
        /// Written as an int64 varint; 0L is treated as unset by every method here.
        /// </summary>
        private long date_;
        public long Date {
            get { return date_; }
            set {
                date_ = value;
            }
        }

        public const int DelayMinutesAfterAppStartFieldNumber = 7;
        private int delayMinutesAfterAppStart_;
        public int DelayMinutesAfterAppStart {
            get { return delayMinutesAfterAppStart_; }
            set {
                delayMinutesAfterAppStart_ = value;
            }
        }

        public const int RunSkippedTasksFieldNumber = 8;
        private bool runSkippedTasks_;
        public bool RunSkippedTasks {
            get { return runSkippedTasks_; }
            set {
                runSkippedTasks_ = value;
            }
        }

        public const int SuspendWhenScreensaverOffAndComputerUnlockedFieldNumber = 9;
        private bool suspendWhenScreensaverOffAndComputerUnlocked_;
        public bool SuspendWhenScreensaverOffAndComputerUnlocked {
            get { return suspendWhenScreensaverOffAndComputerUnlocked_; }
            set {
                suspendWhenScreensaverOffAndComputerUnlocked_ = value;
            }
        }

        public override bool Equals(object other) {
            return Equals(other as RunMode);
        }
        public bool Equals(RunMode other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)){
                return true;
            }
            // Compares all nine fields in declaration order and returns false at the first
            // difference.
            if (!Equals(Scheduled, other.Scheduled)) {
                return false;
            }
            if (!Equals(Frequency, other.Frequency)) {
                return false;
            }
            if (!Equals(Interval, other.Interval)) {
                return false;
            }
            if (!Equals(StartTime, other.StartTime)) {
                return false;
            }
            if (!Equals(DaysOfWeek, other.DaysOfWeek)) {
                return false;
            }
            if (!Equals(Date, other.Date)) {
                return false;
            }
            if (!Equals(DelayMinutesAfterAppStart, other.DelayMinutesAfterAppStart)) {
                return false;
            }
            if (!Equals(RunSkippedTasks, other.RunSkippedTasks)) {
                return false;
            }
            if (!Equals(SuspendWhenScreensaverOffAndComputerUnlocked, other.SuspendWhenScreensaverOffAndComputerUnlocked)) {
                return false;
            }
            return true;
        }
        public override int GetHashCode() {
            // Same scheme as the other classes: start at 1 and XOR in each field that differs from
            // its default, so MINUTES, SUNDAY, 0 and false add nothing.
            int hash = 1;
            if (Scheduled != false) hash ^= Scheduled.GetHashCode();
            if (Frequency != ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.ScheduledFrequency.MINUTES) hash ^= Frequency.GetHashCode();
            if (Interval != 0) hash ^= Interval.GetHashCode();
            if (StartTime != 0) hash ^= StartTime.GetHashCode();
            if (DaysOfWeek != ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.DayOfWeek.SUNDAY) hash ^= DaysOfWeek.GetHashCode();
            if (Date != 0L) hash ^= Date.GetHashCode();
            if (DelayMinutesAfterAppStart != 0) hash ^= DelayMinutesAfterAppStart.GetHashCode();
            if (RunSkippedTasks != false) hash ^= RunSkippedTasks.GetHashCode();
            if (SuspendWhenScreensaverOffAndComputerUnlocked != false) hash ^= SuspendWhenScreensaverOffAndComputerUnlocked.GetHashCode();
            return hash;
        }
        public override string ToString() {
            return JsonFormatter.ToDiagnosticString(this);
        }
        /// <summary>
        /// Writes the nine fields in field-number order with varint tags 8 through 72 (field 9
        /// &lt;&lt; 3 = 72). For example, Scheduled true, Frequency HOURS and Interval 2 produce 8
        /// 1 16 1 24 2.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (Scheduled != false) {
                output.WriteRawTag(8);
                output.WriteBool(Scheduled);
            }
            if (Frequency != ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.ScheduledFrequency.MINUTES) {
                output.WriteRawTag(16);
                output.WriteEnum((int) Frequency);
            }
            // A negative Interval or StartTime is sign-extended to a 10-byte varint, and
            // ComputeInt32Size counts it the same way.
            if (Interval != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Interval);
            }
            if (StartTime != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(StartTime);
            }
            if (DaysOfWeek != ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.DayOfWeek.SUNDAY) {
                output.WriteRawTag(40);
                output.WriteEnum((int) DaysOfWeek);
            }
            if (Date != 0L) {
                output.WriteRawTag(48);
                output.WriteInt64(Date);
            }
            if (DelayMinutesAfterAppStart != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(DelayMinutesAfterAppStart);
            }
            if (RunSkippedTasks != false) {
                output.WriteRawTag(64);
                output.WriteBool(RunSkippedTasks);
            }
            if (SuspendWhenScreensaverOffAndComputerUnlocked != false) {
                output.WriteRawTag(72);
                output.WriteBool(SuspendWhenScreensaverOffAndComputerUnlocked);
            }
        }
        /// <summary>
        /// Mirrors WriteTo. For example, Scheduled true (2 bytes), Frequency DAYS (1 + 1), Interval
        /// 300 (1 + 2, since 300 exceeds 127) and Date 1000000 (1 + 3, since it lies between 2^14
        /// and 2^21) add up to 11 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (Scheduled != false) {
                size += 1 + 1;
            }
            if (Frequency != ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.ScheduledFrequency.MINUTES) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Frequency);
            }
            if (Interval != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Interval);
            }
            if (StartTime != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartTime);
            }
            if (DaysOfWeek != ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.DayOfWeek.SUNDAY) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DaysOfWeek);
            }
            if (Date != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Date);
            }
            if (DelayMinutesAfterAppStart != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(DelayMinutesAfterAppStart);
            }
            if (RunSkippedTasks != false) {
                size += 1 + 1;
            }
            if (SuspendWhenScreensaverOffAndComputerUnlocked != false) {
                size += 1 + 1;
            }
            return size;
        }
        /// <summary>
        /// Only non-default values in other are copied, so a merge cannot set Frequency back to
        /// MINUTES, DaysOfWeek back to SUNDAY or any number back to 0; assign the property directly
        /// for that. A null other is ignored.
        /// </summary>
        public void MergeFrom(RunMode other) {
            if (other == null) {
                return;
            }
            if (other.Scheduled != false) {
                Scheduled = other.Scheduled;
            }
            if (other.Frequency != ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.ScheduledFrequency.MINUTES) {
                Frequency = other.Frequency;
            }
            if (other.Interval != 0) {
                Interval = other.Interval;
            }
            if (other.StartTime != 0) {
                StartTime = other.StartTime;
            }
            if (other.DaysOfWeek != ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.DayOfWeek.SUNDAY) {
                DaysOfWeek = other.DaysOfWeek;
            }
            if (other.Date != 0L) {
                Date = other.Date;
            }
            if (other.DelayMinutesAfterAppStart != 0) {
                DelayMinutesAfterAppStart = other.DelayMinutesAfterAppStart;
            }
            if (other.RunSkippedTasks != false) {
                RunSkippedTasks = other.RunSkippedTasks;
            }
            if (other.SuspendWhenScreensaverOffAndComputerUnlocked != false) {
                SuspendWhenScreensaverOffAndComputerUnlocked = other.SuspendWhenScreensaverOffAndComputerUnlocked;
            }
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Loops until ReadTag returns 0; unknown tags are skipped, and a repeated scalar tag
            // overwrites the earlier value.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                    input.SkipLastField();
                    break;
                    case 8: {
                        Scheduled = input.ReadBool();
                        break;
                    }
                    case 16: {
                        // The cast keeps any integer, so a frequency number beyond 7 is stored as
                        // an unnamed value and written back unchanged.
                        frequency_ = (ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.ScheduledFrequency) input.ReadEnum();
                        break;
                    }
                    case 24: {
                        Interval = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        StartTime = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        // Read raw into the backing field; an integer with no named member, such
                        // as 3, is kept and written back as 3.
                        daysOfWeek_ = (ELLEDEX.Monitor.Types.Addons.Kaspersky.RunMode.Types.DayOfWeek) input.ReadEnum();
                        break;
                    }
                    case 48: {
                        Date = input.ReadInt64();
                        break;
                    }
                    case 56: {
                        DelayMinutesAfterAppStart = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        RunSkippedTasks = input.ReadBool();
                        break;
                    }
                    case 72: {
                        SuspendWhenScreensaverOffAndComputerUnlocked = input.ReadBool();
                        break;
                    }
                }
            }
        }

        #region Nested types
        [DebuggerNonUserCode()]
        public static class Types {
            /// <summary>
            /// MONDAY to SATURDAY are the powers of two 1 to 32, each a distinct single bit, while
            /// SUNDAY is 0, equals the unset default and so never appears on the wire.
            /// </summary>
            public enum DayOfWeek {
                SUNDAY = 0,
                MONDAY = 1,
                TUESDAY = 2,
                WEDNESDAY = 4,
                THURSDAY = 8,
                FRIDAY = 16,
                SATURDAY = 32,
            }
            /// <summary>
            /// Values 0 to 7, each a one-byte varint on the wire; MINUTES is 0 and so doubles as
            /// the unset default.
            /// </summary>
            public enum ScheduledFrequency {
                MINUTES = 0,
                HOURS = 1,
                DAYS = 2,
                EVERY_WEEK = 3,
                EVERY_MONTH = 4,
                SPECIFIC_TIME = 5,
                AFTER_APP_START = 6,
                AFTER_EVERY_UPDATE = 7,
            }
        }
        #endregion
        /// <summary>
        /// Factory for fresh instances that start with MINUTES, SUNDAY, zeros and false.
        /// </summary>
        private static readonly MessageParser<RunMode> _parser = new MessageParser<RunMode>(() => new RunMode());
    }
    #endregion
}
