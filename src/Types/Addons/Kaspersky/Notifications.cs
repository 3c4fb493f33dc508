/*
 * Holds three boolean flags and one integer threshold and converts them to and from the protobuf
 * binary format. Parser creates an empty instance and MergeFrom(CodedInputStream) fills it, while
 * CalculateSize and WriteTo serialise it using the same presence test. false and 0 count as unset,
 * so a default instance writes zero bytes. After a round trip, an explicit false or 0 cannot be
 * told apart from an absent field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  /// <summary>
  /// Notification sub types
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Notifications : pb::IMessage<Notifications> {
    public static pb::MessageParser<Notifications> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<Notifications> _parser = new pb::MessageParser<Notifications>(() => { return new Notifications(); });

      public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects this message in the shared descriptor's MessageTypes list, and it must
      // stay in step with that list's order.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    public Notifications() {}
    /// <summary>
    /// All four fields are value types, so this field-by-field copy is fully independent of the
    /// source.
    /// </summary>
    public Notifications(Notifications other) : this() {
      protectionDisabled_ = other.protectionDisabled_;
      notUpdated_ = other.notUpdated_;
      updateThreshold_ = other.updateThreshold_;
      activeThreatDetected_ = other.activeThreatDetected_;
    }
    
    public Notifications Clone() {
      return new Notifications(this);
    }

    public const int ProtectionDisabledFieldNumber = 1;
    private bool protectionDisabled_;
    public bool ProtectionDisabled {
      get { return protectionDisabled_; }
      set {
        protectionDisabled_ = value;
      }
    }

    public const int NotUpdatedFieldNumber = 2;
    private bool notUpdated_;
    public bool NotUpdated {
      get { return notUpdated_; }
      set {
        notUpdated_ = value;
      }
    }

    public const int UpdateThresholdFieldNumber = 3;
    private int updateThreshold_;
    /// <summary>
    /// No range is enforced, so negatives are stored as given and cost 10 bytes on the wire.
    /// </summary>
    public int UpdateThreshold {
      get { return updateThreshold_; }
      set {
        updateThreshold_ = value;
      }
    }

    public const int ActiveThreatDetectedFieldNumber = 4;
    private bool activeThreatDetected_;
    public bool ActiveThreatDetected {
      get { return activeThreatDetected_; }
      set {
        activeThreatDetected_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Notifications);
    }

    public bool Equals(Notifications other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ProtectionDisabled != other.ProtectionDisabled) return false;
      if (NotUpdated != other.NotUpdated) return false;
      if (UpdateThreshold != other.UpdateThreshold) return false;
      if (ActiveThreatDetected != other.ActiveThreatDetected) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Only true flags and a non-zero threshold are XORed into the starting value 1, so a default
      // instance hashes to 1.
      if (ProtectionDisabled != false) hash ^= ProtectionDisabled.GetHashCode();
      if (NotUpdated != false) hash ^= NotUpdated.GetHashCode();
      if (UpdateThreshold != 0) hash ^= UpdateThreshold.GetHashCode();
      if (ActiveThreatDetected != false) hash ^= ActiveThreatDetected.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ProtectionDisabled != false) {
        // Tags 8, 16, 24 and 32 are fields 1 to 4 with wire type 0 (varint), each being the field
        // number shifted left by 3.
        output.WriteRawTag(8);
        output.WriteBool(ProtectionDisabled);
      }
      if (NotUpdated != false) {
        output.WriteRawTag(16);
        output.WriteBool(NotUpdated);
      }
      if (UpdateThreshold != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(UpdateThreshold);
      }
      if (ActiveThreatDetected != false) {
        output.WriteRawTag(32);
        output.WriteBool(ActiveThreatDetected);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ProtectionDisabled != false) {
        // A true bool always encodes as the single varint byte 1, so each set flag costs a fixed 1
        // + 1 = 2 bytes and needs no size call.
        size += 1 + 1;
      }
      if (NotUpdated != false) {
        size += 1 + 1;
      }
      if (UpdateThreshold != 0) {
        // A threshold of 5 fits in one varint byte, costing 1 + 1 = 2, while a threshold of 300
        // needs two bytes, costing 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UpdateThreshold);
      }
      if (ActiveThreatDetected != false) {
        size += 1 + 1;
      }
      return size;
    }

    public void MergeFrom(Notifications other) {
      if (other == null) {
        return;
      }
      // Merging can only turn flags on or set a non-zero threshold; a false or 0 in other never
      // overwrites a value here.
      if (other.ProtectionDisabled != false) {
        ProtectionDisabled = other.ProtectionDisabled;
      }
      if (other.NotUpdated != false) {
        NotUpdated = other.NotUpdated;
      }
      if (other.UpdateThreshold != 0) {
        UpdateThreshold = other.UpdateThreshold;
      }
      if (other.ActiveThreatDetected != false) {
        ActiveThreatDetected = other.ActiveThreatDetected;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input. Unknown tags are skipped, and a
      // repeated field keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ProtectionDisabled = input.ReadBool();
            break;
          }
          case 16: {
            NotUpdated = input.ReadBool();
            break;
          }
          case 24: {
            UpdateThreshold = input.ReadInt32();
            break;
          }
          case 32: {
            ActiveThreatDetected = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}
