/*
 * Holds a protobuf message with a flag and two strings, a user name and a password, and
 * ScheduledUpdate uses it as its Credentials field. An instance is filled by parsing with Parser
 * or MergeFrom on a stream, by copying, or through the setters. CalculateSize gives the byte count
 * that WriteTo then emits. Fields left at their defaults (false, empty string) are skipped on the
 * wire and skipped by MergeFrom, so a default value never overwrites one already set.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code

namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RunCredentials : pb::IMessage<RunCredentials> {
    private static readonly pb::MessageParser<RunCredentials> _parser = new pb::MessageParser<RunCredentials>(() => new RunCredentials());
    public static pb::MessageParser<RunCredentials> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Finds the descriptor by its position in the message list of PolicyReflection, so index 23
      // has to stay in step with the order the schema declares its messages.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[23]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public RunCredentials() {
    }

    /// <summary>
    /// Copies all three fields; strings are immutable, so sharing the references still leaves the
    /// copy independent of the original.
    /// </summary>
    public RunCredentials(RunCredentials other) : this() {
      runAs_ = other.runAs_;
      username_ = other.username_;
      password_ = other.password_;
    }

    public RunCredentials Clone() {
      return new RunCredentials(this);
    }

    /// <summary>Field number for the "run_as" field.</summary>
    public const int RunAsFieldNumber = 1;
    private bool runAs_;
    public bool RunAs {
      get { return runAs_; }
      set {
        runAs_ = value;
      }
    }

    /// <summary>Field number for the "username" field.</summary>
    public const int UsernameFieldNumber = 2;
    private string username_ = "";
    public string Username {
      get { return username_; }
      set {
        // A null value throws through CheckNotNull; an absent name is an empty string, which is
        // also what parsing leaves when the field is missing.
        username_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "password" field.</summary>
    public const int PasswordFieldNumber = 3;
    private string password_ = "";
    public string Password {
      get { return password_; }
      set {
        password_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as RunCredentials);
    }

    public bool Equals(RunCredentials other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RunAs != other.RunAs) return false;
      if (Username != other.Username) return false;
      if (Password != other.Password) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (RunAs != false) hash ^= RunAs.GetHashCode();
      // Default values add nothing to the hash, so a message with nothing set hashes to 1, and
      // messages that Equals finds equal hash the same.
      if (Username.Length != 0) hash ^= Username.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RunAs != false) {
        // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0; the tags 18 and 26 below are
        // fields 2 and 3 with wire type 2 (length-delimited).
        output.WriteRawTag(8);
        output.WriteBool(RunAs);
      }
      if (Username.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Username);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Password);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RunAs != false) {
        // One tag byte plus one varint byte, since true encodes as 1.
        size += 1 + 1;
      }
      if (Username.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix; e.g. "abc" gives 1 +
        // 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Username);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      return size;
    }

    public void MergeFrom(RunCredentials other) {
      if (other == null) {
        return;
      }
      // Only non-default values are taken, so merging a message whose RunAs is false never clears
      // a true RunAs here.
      if (other.RunAs != false) {
        RunAs = other.RunAs;
      }
      if (other.Username.Length != 0) {
        Username = other.Username;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-limited message,
      // which ends the loop; a field that appears twice keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this class does not declare are skipped instead of failing the parse.
            input.SkipLastField();
            break;
          case 8: {
            RunAs = input.ReadBool();
            break;
          }
          case 18: {
            Username = input.ReadString();
            break;
          }
          case 26: {
            Password = input.ReadString();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
