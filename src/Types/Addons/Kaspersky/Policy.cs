/*
 * Groups five optional sub-settings (protection, scheduled tasks, advanced settings, a
 * configuration with user name and passwords, and notifications) and converts the whole tree to
 * and from the protobuf binary format. Each field is a message reference, and null means absent,
 * so WriteTo, CalculateSize, Equals and GetHashCode test for null rather than for default values.
 * A non-null but empty submessage is still written. Parsing and merging create missing submessages
 * on demand and merge into existing ones, so data flows down into the nested types through their
 * own MergeFrom methods.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  /// <summary>
  ///policy structure
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Policy : pb::IMessage<Policy> {
    public static pb::MessageParser<Policy> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<Policy> _parser = new pb::MessageParser<Policy>(() => { return new Policy(); });

      public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects this message in the shared descriptor's MessageTypes list, while
      // Notifications, Configuration and MonitoredPort use 1, 2 and 3. The indices must stay in
      // step with that list's order.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    public Policy() {}
    /// <summary>
    /// Each non-null submessage is replaced by its own Clone(), so changing a nested setting in the
    /// copy does not reach the original; null fields stay null.
    /// </summary>
    public Policy(Policy other) : this() {
      Protection = other.protection_ != null ? other.Protection.Clone() : null;
      Tasks = other.tasks_ != null ? other.Tasks.Clone() : null;
      Advanced = other.advanced_ != null ? other.Advanced.Clone() : null;
      ConfigSettings = other.configSettings_ != null ? other.ConfigSettings.Clone() : null;
      NotificationSettings = other.notificationSettings_ != null ? other.NotificationSettings.Clone() : null;
    }
    
    public Policy Clone() {
      return new Policy(this);
    }

    public const int ProtectionFieldNumber = 1;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Protection protection_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Protection Protection {
      get { return protection_; }
      set {
        // Setting null removes the field; no null check is made here, unlike the string setters in
        // Configuration.
        protection_ = value;
      }
    }

    public const int TasksFieldNumber = 2;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledTasks tasks_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledTasks Tasks {
      get { return tasks_; }
      set {
        tasks_ = value;
      }
    }

    public const int AdvancedFieldNumber = 3;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.AdvancedSettings advanced_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.AdvancedSettings Advanced {
      get { return advanced_; }
      set {
        advanced_ = value;
      }
    }

    public const int ConfigSettingsFieldNumber = 4;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Configuration configSettings_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Configuration ConfigSettings {
      get { return configSettings_; }
      set {
        configSettings_ = value;
      }
    }

    public const int NotificationSettingsFieldNumber = 5;
    private global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Notifications notificationSettings_;
    public global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Notifications NotificationSettings {
      get { return notificationSettings_; }
      set {
        notificationSettings_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Policy);
    }

    public bool Equals(Policy other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and calls the submessage's Equals otherwise, so a
      // null field and an empty submessage compare as different.
      if (!object.Equals(Protection, other.Protection)) return false;
      if (!object.Equals(Tasks, other.Tasks)) return false;
      if (!object.Equals(Advanced, other.Advanced)) return false;
      if (!object.Equals(ConfigSettings, other.ConfigSettings)) return false;
      if (!object.Equals(NotificationSettings, other.NotificationSettings)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Null fields contribute nothing, and each present submessage XORs in its own hash.
      if (protection_ != null) hash ^= Protection.GetHashCode();
      if (tasks_ != null) hash ^= Tasks.GetHashCode();
      if (advanced_ != null) hash ^= Advanced.GetHashCode();
      if (configSettings_ != null) hash ^= ConfigSettings.GetHashCode();
      if (notificationSettings_ != null) hash ^= NotificationSettings.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (protection_ != null) {
        // Tags 10 through 42 are fields 1 to 5 with wire type 2 (length-delimited); for example,
        // (4 << 3) | 2 = 34. WriteMessage puts a length prefix before the submessage bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Protection);
      }
      if (tasks_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Tasks);
      }
      if (advanced_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Advanced);
      }
      if (configSettings_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ConfigSettings);
      }
      if (notificationSettings_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(NotificationSettings);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (protection_ != null) {
        // ComputeMessageSize counts the length prefix plus the submessage's own CalculateSize. An
        // empty Configuration costs 1 + (1 + 0) = 2 bytes here, while a null one costs nothing.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Protection);
      }
      if (tasks_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tasks);
      }
      if (advanced_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Advanced);
      }
      if (configSettings_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConfigSettings);
      }
      if (notificationSettings_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NotificationSettings);
      }
      return size;
    }

    public void MergeFrom(Policy other) {
      if (other == null) {
        return;
      }
      if (other.protection_ != null) {
        // A missing target submessage is created first so the merge copies field by field through
        // that submessage's MergeFrom. The submessage instances held by other are never stored in
        // this policy.
        if (protection_ == null) {
          protection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Protection();
        }
        Protection.MergeFrom(other.Protection);
      }
      if (other.tasks_ != null) {
        if (tasks_ == null) {
          tasks_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledTasks();
        }
        Tasks.MergeFrom(other.Tasks);
      }
      if (other.advanced_ != null) {
        if (advanced_ == null) {
          advanced_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.AdvancedSettings();
        }
        Advanced.MergeFrom(other.Advanced);
      }
      if (other.configSettings_ != null) {
        if (configSettings_ == null) {
          configSettings_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Configuration();
        }
        ConfigSettings.MergeFrom(other.ConfigSettings);
      }
      if (other.notificationSettings_ != null) {
        if (notificationSettings_ == null) {
          notificationSettings_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Notifications();
        }
        NotificationSettings.MergeFrom(other.NotificationSettings);
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Reading ends when ReadTag returns 0, and unknown tags are skipped.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // ReadMessage merges into the existing submessage, so if the same field appears twice,
            // its contents combine rather than the later one replacing the earlier.
            if (protection_ == null) {
              protection_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Protection();
            }
            input.ReadMessage(protection_);
            break;
          }
          case 18: {
            if (tasks_ == null) {
              tasks_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.ScheduledTasks();
            }
            input.ReadMessage(tasks_);
            break;
          }
          case 26: {
            if (advanced_ == null) {
              advanced_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.AdvancedSettings();
            }
            input.ReadMessage(advanced_);
            break;
          }
          case 34: {
            if (configSettings_ == null) {
              configSettings_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Configuration();
            }
            input.ReadMessage(configSettings_);
            break;
          }
          case 42: {
            if (notificationSettings_ == null) {
              notificationSettings_ = new global::ELLEDEX.Monitor.Types.Addons.Kaspersky.Notifications();
            }
            input.ReadMessage(notificationSettings_);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the policy message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Heuristic scan level settings
      /// </summary>
      public enum HeuristicScan {
        /// <summary>
        /// Zero is the value an unset field of this enum type reads as.
        /// </summary>
        NONE = 0,
        LIGHT = 1,
        MEDIUM = 2,
        DEEP = 3,
      }

      public enum SecurityLevel {
        /// <summary>
        /// As with HeuristicScan, the zero member is what an unset field reads as. Numbers, not
        /// names, go on the wire, so existing members must not be renumbered.
        /// </summary>
        SL_UNKNOWN = 0,
        LOW = 1,
        RECOMMENDED = 2,
        HIGH = 3,
        CUSTOM = 4,
      }
    }
    #endregion

  }
  
}
