/*
 * Pairs a text description with an integer port number and converts the pair to and from the
 * protobuf binary format, through the same Parser, MergeFrom, CalculateSize and WriteTo path as
 * the other messages here. A description of "" and a port of 0 count as unset, so they are not
 * written, hashed or merged.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  /// <summary>
  /// Entry for application-level firewall monitored ports 
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MonitoredPort : pb::IMessage<MonitoredPort> {
    public static pb::MessageParser<MonitoredPort> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<MonitoredPort> _parser = new pb::MessageParser<MonitoredPort>(() => { return new MonitoredPort(); });

      public static pbr::MessageDescriptor Descriptor {
      // Index 3 selects this message in the shared descriptor's MessageTypes list, and it must
      // stay in step with that list's order.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    public MonitoredPort() {}
    public MonitoredPort(MonitoredPort other) : this() {
      description_ = other.description_;
      port_ = other.port_;
    }
    
    public MonitoredPort Clone() {
      return new MonitoredPort(this);
    }

    public const int DescriptionFieldNumber = 1;
    private string description_ = "";
    public string Description {
      get { return description_; }
      set {
        description_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    public const int PortFieldNumber = 2;
    private int port_;
    /// <summary>
    /// Any int is accepted, including negatives and values above 65535, because no range is
    /// enforced here.
    /// </summary>
    public int Port {
      get { return port_; }
      set {
        port_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as MonitoredPort);
    }

    public bool Equals(MonitoredPort other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Description != other.Description) return false;
      if (Port != other.Port) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Description.Length != 0) hash ^= Description.GetHashCode();
      // A port of 0 is left out of the hash, just as it is left out when writing, so a default
      // instance hashes to 1.
      if (Port != 0) hash ^= Port.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Description.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Description);
      }
      if (Port != 0) {
        // Tag 16 is field 2 with wire type 0 (varint), (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt32(Port);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (Port != 0) {
        // Int32 values are varints. Port 443 takes 2 bytes, so the field costs 1 + 2 = 3, while a
        // negative port always takes 10 bytes plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      return size;
    }

    public void MergeFrom(MonitoredPort other) {
      if (other == null) {
        return;
      }
      if (other.Description.Length != 0) {
        Description = other.Description;
      }
      // A Port of 0 in other leaves this port unchanged, since 0 reads as unset.
      if (other.Port != 0) {
        Port = other.Port;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading stops when ReadTag returns 0. Unrecognised tags are skipped, and a repeated field
      // keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Description = input.ReadString();
            break;
          }
          case 16: {
            Port = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
