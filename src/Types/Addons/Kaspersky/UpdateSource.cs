/*
 * Holds a protobuf message that pairs a path string with an integer order, and ScheduledUpdate
 * keeps it in its list of additional sources. An empty path or an order of 0 is neither written,
 * hashed nor merged, and a field absent from the input parses to that same default.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code

namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UpdateSource : pb::IMessage<UpdateSource> {
    private static readonly pb::MessageParser<UpdateSource> _parser = new pb::MessageParser<UpdateSource>(() => new UpdateSource());
    public static pb::MessageParser<UpdateSource> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 24 in the PolicyReflection message list, which has to match the order the schema
      // declares its messages.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[24]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UpdateSource() {
    }

    public UpdateSource(UpdateSource other) : this() {
      path_ = other.path_;
      order_ = other.order_;
    }

    public UpdateSource Clone() {
      return new UpdateSource(this);
    }

    /// <summary>Field number for the "path" field.</summary>
    public const int PathFieldNumber = 1;
    private string path_ = "";
    public string Path {
      get { return path_; }
      set {
        // A null value throws; an empty string stands for no path.
        path_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "order" field.</summary>
    public const int OrderFieldNumber = 2;
    private int order_;
    public int Order {
      get { return order_; }
      set {
        order_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as UpdateSource);
    }

    public bool Equals(UpdateSource other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Uses plain string ==, which is ordinal, so paths that differ only in letter case are
      // unequal.
      if (Path != other.Path) return false;
      if (Order != other.Order) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Path.Length != 0) hash ^= Path.GetHashCode();
      if (Order != 0) hash ^= Order.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Path.Length != 0) {
        // Tag 10 is field 1 with wire type 2; the tag 16 below is field 2 with wire type 0.
        output.WriteRawTag(10);
        output.WriteString(Path);
      }
      if (Order != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Order);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Path.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Path);
      }
      if (Order != 0) {
        // Order is an int32: e.g. 5 takes one varint byte for a size of 2, while any negative
        // value takes 10 bytes for a size of 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Order);
      }
      return size;
    }

    public void MergeFrom(UpdateSource other) {
      if (other == null) {
        return;
      }
      if (other.Path.Length != 0) {
        Path = other.Path;
      }
      // An Order of 0 in other leaves this Order unchanged, so a merge can never reset it to 0.
      if (other.Order != 0) {
        Order = other.Order;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // A second tag 10 in the input overwrites the first path, so the last value read wins.
          case 10: {
            Path = input.ReadString();
            break;
          }
          case 16: {
            Order = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
