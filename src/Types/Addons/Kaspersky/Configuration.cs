/*
 * Holds three string settings (a user name, a password and an uninstall password) and converts
 * them to and from the protobuf binary format. Parser creates an empty instance and
 * MergeFrom(CodedInputStream) fills it, while CalculateSize and WriteTo serialise it. Every string
 * defaults to "" and is never null, and "" counts as unset, so it is skipped when writing, hashing
 * and merging.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  /// <summary>
  /// Configuration sub types
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Configuration : pb::IMessage<Configuration> {
    public static pb::MessageParser<Configuration> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<Configuration> _parser = new pb::MessageParser<Configuration>(() => { return new Configuration(); });

      public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message in the shared descriptor's MessageTypes list, and it must
      // stay in step with that list's order.
      get { return global::ELLEDEX.Monitor.Types.Addons.Kaspersky.PolicyReflection.Descriptor.MessageTypes[2]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    public Configuration() {}
    /// <summary>
    /// Copying the private fields directly is enough because strings are immutable, so changes to
    /// the copy never reach the source.
    /// </summary>
    public Configuration(Configuration other) : this() {
      username_ = other.username_;
      password_ = other.password_;
      uninstallPassword_ = other.uninstallPassword_;
    }
    
    public Configuration Clone() {
      return new Configuration(this);
    }

    public const int UsernameFieldNumber = 1;
    private string username_ = "";
    public string Username {
      get { return username_; }
      set {
        // Null is rejected with an ArgumentNullException, which keeps the non-null invariant that
        // the Length checks in this class depend on.
        username_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    public const int PasswordFieldNumber = 2;
    private string password_ = "";
    public string Password {
      get { return password_; }
      set {
        password_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    public const int UninstallPasswordFieldNumber = 3;
    private string uninstallPassword_ = "";
    public string UninstallPassword {
      get { return uninstallPassword_; }
      set {
        uninstallPassword_ = pb::Preconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Configuration);
    }

    public bool Equals(Configuration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Username != other.Username) return false;
      if (Password != other.Password) return false;
      if (UninstallPassword != other.UninstallPassword) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Starts from 1 and XORs in the hash of each non-empty field, so a default instance hashes
      // to 1.
      if (Username.Length != 0) hash ^= Username.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (UninstallPassword.Length != 0) hash ^= UninstallPassword.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Username.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), (1 << 3) | 2; tags 18 and 26
        // below are fields 2 and 3 built the same way.
        output.WriteRawTag(10);
        output.WriteString(Username);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Password);
      }
      if (UninstallPassword.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(UninstallPassword);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Username.Length != 0) {
        // Each present field costs one tag byte plus a length prefix and the UTF-8 bytes, so
        // Username "admin" gives 1 + (1 + 5) = 7. These conditions must match WriteTo exactly.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Username);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (UninstallPassword.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UninstallPassword);
      }
      return size;
    }

    public void MergeFrom(Configuration other) {
      if (other == null) {
        return;
      }
      // Only non-empty values overwrite, so a merge can never clear a field back to "".
      if (other.Username.Length != 0) {
        Username = other.Username;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
      }
      if (other.UninstallPassword.Length != 0) {
        UninstallPassword = other.UninstallPassword;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Unknown tags are skipped
      // so data with extra fields still parses, and a field seen twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Username = input.ReadString();
            break;
          }
          case 18: {
            Password = input.ReadString();
            break;
          }
          case 26: {
            UninstallPassword = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
