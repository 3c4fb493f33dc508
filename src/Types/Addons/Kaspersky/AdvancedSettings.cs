/*
 * Holds one block of advanced policy settings as a protocol-buffers message. It has thirty-one
 * scalar fields (booleans, 32-bit integers and two strings) and one nested
 * DisplayInterfaceSettings message, each under a fixed field number. The copy constructor, Equals,
 * GetHashCode, WriteTo, CalculateSize and both MergeFrom overloads all walk the same field list in
 * ascending number order, so a field that is added or renumbered must be changed in every one of
 * them. A default value (false, 0, empty string or null) counts as "not set": it is skipped when
 * writing, sizing, hashing and merging. The static Parser decodes by building an empty instance
 * and filling it through MergeFrom(CodedInputStream), and encoding depends on CalculateSize and
 * WriteTo agreeing byte for byte.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ELLEDEX.Monitor.Types.Addons.Kaspersky {

  #region Messages
  /// <summary>
  /// Sealed message type whose members the debugger treats as non-user code and steps over.
  /// Instances are mutable and take no locks, so concurrent writers to one instance are not
  /// coordinated in any way.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class AdvancedSettings : pb::IMessage<AdvancedSettings> {
	/// <summary>
	/// Shared parser whose factory returns a fresh, empty AdvancedSettings for every parse, so a
	/// parsed message starts from defaults and shares no state with earlier results.
	/// </summary>
	private static readonly pb::MessageParser<AdvancedSettings> _parser = new pb::MessageParser<AdvancedSettings>(() => new AdvancedSettings());

	/// <summary>
	/// Decoding entry point, for example AdvancedSettings.Parser.ParseFrom(bytes), which ends in
	/// MergeFrom(CodedInputStream) on the new instance.
	/// </summary>
	public static pb::MessageParser<AdvancedSettings> Parser { get { return _parser; } }

	/// <summary>
	/// Schema metadata used by reflection and JSON formatting. It is found by position 31 in the
	/// message list that PolicyReflection exposes, so that index has to stay in step with the order
	/// of messages in the schema it describes.
	/// </summary>
	public static pbr::MessageDescriptor Descriptor {
	  get { return PolicyReflection.Descriptor.MessageTypes[31]; }
	}

	/// <summary>
	/// Explicit IMessage member, so code that holds the interface gets the same static descriptor
	/// as the typed property.
	/// </summary>
	pbr::MessageDescriptor pb::IMessage.Descriptor {
	  get { return Descriptor; }
	}

	/// <summary>
	/// Leaves every field at its default: flags false, counts 0, Username and Password empty, and
	/// DisplayInterfaceSettings null.
	/// </summary>
	public AdvancedSettings() {
	}

	/// <summary>
	/// Copy constructor used by Clone. Bools and ints are values, and strings cannot be changed in
	/// place, so these fields are assigned directly. The nested message is cloned, so edits to the
	/// copy's DisplayInterfaceSettings do not reach the source.
	/// </summary>
	public AdvancedSettings(AdvancedSettings other) : this() {
	  enableSelfDefence_ = other.enableSelfDefence_;
	  disableExternalManagementOfTheSystemService_ = other.disableExternalManagementOfTheSystemService_;
	  dontStartScheduledTasksWhileOnBattery_ = other.dontStartScheduledTasksWhileOnBattery_;
	  concedeResourcesToOtherApplications_ = other.concedeResourcesToOtherApplications_;
	  enableDumpWriting_ = other.enableDumpWriting_;
	  sendDumpAndTracesToKaspersky_ = other.sendDumpAndTracesToKaspersky_;
	  limitStoredReports_ = other.limitStoredReports_;
	  storedReportsLimitInDays_ = other.storedReportsLimitInDays_;
	  limitMaxFileSize_ = other.limitMaxFileSize_;
	  maxFileSizeInMB_ = other.maxFileSizeInMB_;
	  rescanQuarantineAfterUpdate_ = other.rescanQuarantineAfterUpdate_;
	  limitStoredObjects_ = other.limitStoredObjects_;
	  storedObjectsLimitInDays_ = other.storedObjectsLimitInDays_;
	  maxStorageSizeInMB_ = other.maxStorageSizeInMB_;
	  sendDBOutOfDateNotification_ = other.sendDBOutOfDateNotification_;
	  outOfDateNotificationTresholdDays_ = other.outOfDateNotificationTresholdDays_;
	  sendDBExtremlyOutOfDateNotification_ = other.sendDBExtremlyOutOfDateNotification_;
	  extremlyOutOfDateNotificationTresholdDays_ = other.extremlyOutOfDateNotificationTresholdDays_;
	  enablePasswordProtection_ = other.enablePasswordProtection_;
	  username_ = other.username_;
	  password_ = other.password_;
	  passwordProtectEverything_ = other.passwordProtectEverything_;
	  passwordProtectConfigureApplicationSettings_ = other.passwordProtectConfigureApplicationSettings_;
	  passwordProtectExit_ = other.passwordProtectExit_;
	  passwordProtectDisableComponentsAndStopScanTasks_ = other.passwordProtectDisableComponentsAndStopScanTasks_;
	  passwordProtectRemoveKey_ = other.passwordProtectRemoveKey_;
passwordProtectRemoveModifyRestoreTheApplication_ = other.passwordProtectRemoveModifyRestoreTheApplication_;
	  passwordProtectViewReports_ = other.passwordProtectViewReports_;
	  acceptKSNStatementAndTerms_ = other.acceptKSNStatementAndTerms_;
	  useKSNToScanAndCategorizeFiles_ = other.useKSNToScanAndCategorizeFiles_;
	  useKSNToCheckUrls_ = other.useKSNToCheckUrls_;
	  // The null test reads the field rather than the property. A null nested message therefore
	  // stays null in the copy instead of becoming an empty instance, which keeps the copy equal
	  // to its source.
	  DisplayInterfaceSettings = other.displayInterfaceSettings_ != null ? other.DisplayInterfaceSettings.Clone() : null;
	}

	/// <summary>
	/// Returns an independent copy. x.Clone().Equals(x) holds because the copy constructor carries
	/// over every field that Equals compares.
	/// </summary>
	public AdvancedSettings Clone() {
	  return new AdvancedSettings(this);
	}

	/// <summary>Field number for the "enableSelfDefence" field.</summary>
	public const int EnableSelfDefenceFieldNumber = 1;
	/// <summary>
	/// Backing field for field number 1. Its default, false, is never written to the wire, so a
	/// reader cannot tell an explicit false from a value that was never set; every boolean field
	/// below follows the same rule.
	/// </summary>
	private bool enableSelfDefence_;
	/// <summary>
	/// 1.1 Self-Defence
	/// </summary>
	public bool EnableSelfDefence {
	  get { return enableSelfDefence_; }
	  set {
		enableSelfDefence_ = value;
	  }
	}

	/// <summary>Field number for the "disableExternalManagementOfTheSystemService" field.</summary>
	public const int DisableExternalManagementOfTheSystemServiceFieldNumber = 2;
	private bool disableExternalManagementOfTheSystemService_;
	/// <summary>
	/// 1.2 Security
	/// </summary>
	public bool DisableExternalManagementOfTheSystemService {
	  get { return disableExternalManagementOfTheSystemService_; }
	  set {
		disableExternalManagementOfTheSystemService_ = value;
	  }
	}

	/// <summary>Field number for the "dontStartScheduledTasksWhileOnBattery" field.</summary>
	public const int DontStartScheduledTasksWhileOnBatteryFieldNumber = 3;
	private bool dontStartScheduledTasksWhileOnBattery_;
	/// <summary>
	/// 1.3 Power
	/// </summary>
	public bool DontStartScheduledTasksWhileOnBattery {
	  get { return dontStartScheduledTasksWhileOnBattery_; }
	  set {
		dontStartScheduledTasksWhileOnBattery_ = value;
	  }
	}

	/// <summary>Field number for the "concedeResourcesToOtherApplications" field.</summary>
	public const int ConcedeResourcesToOtherApplicationsFieldNumber = 4;
	private bool concedeResourcesToOtherApplications_;
	/// <summary>
	/// 1.4 Performance
	/// </summary>
	public bool ConcedeResourcesToOtherApplications {
	  get { return concedeResourcesToOtherApplications_; }
	  set {
		concedeResourcesToOtherApplications_ = value;
	  }
	}

	/// <summary>Field number for the "enableDumpWriting" field.</summary>
	public const int EnableDumpWritingFieldNumber = 5;
	private bool enableDumpWriting_;
	/// <summary>
	/// 2.1 Diagnostics
	/// </summary>
	public bool EnableDumpWriting {
	  get { return enableDumpWriting_; }
	  set {
		enableDumpWriting_ = value;
	  }
	}

	/// <summary>Field number for the "sendDumpAndTracesToKaspersky" field.</summary>
	public const int SendDumpAndTracesToKasperskyFieldNumber = 6;
	private bool sendDumpAndTracesToKaspersky_;
	public bool SendDumpAndTracesToKaspersky {
	  get { return sendDumpAndTracesToKaspersky_; }
	  set {
		sendDumpAndTracesToKaspersky_ = value;
	  }
	}

	/// <summary>Field number for the "limitStoredReports" field.</summary>
	public const int LimitStoredReportsFieldNumber = 7;
	/// <summary>
	/// Flag for field 7. It is stored independently of StoredReportsLimitInDays, so a day count
	/// survives while this flag is false.
	/// </summary>
	private bool limitStoredReports_;
	/// <summary>
	/// 2.2 Reports
	/// </summary>
	public bool LimitStoredReports {
	  get { return limitStoredReports_; }
	  set {
		limitStoredReports_ = value;
	  }
	}

	/// <summary>Field number for the "storedReportsLimitInDays" field.</summary>
	public const int StoredReportsLimitInDaysFieldNumber = 8;
	/// <summary>
	/// Day count held as a plain int with no range check, and nothing in this class ties it to
	/// LimitStoredReports. Zero is the default and is omitted on write. A negative value is
	/// accepted and encoded as a ten-byte sign-extended varint.
	/// </summary>
	private int storedReportsLimitInDays_;
	public int StoredReportsLimitInDays {
	  get { return storedReportsLimitInDays_; }
	  set {
		storedReportsLimitInDays_ = value;
	  }
	}

	/// <summary>Field number for the "limitMaxFileSize" field.</summary>
	public const int LimitMaxFileSizeFieldNumber = 9;
	/// <summary>
	/// Flag for field 9. Like the other limit flags, it is compared, hashed and serialized without
	/// reference to its paired count.
	/// </summary>
	private bool limitMaxFileSize_;
	public bool LimitMaxFileSize {
	  get { return limitMaxFileSize_; }
	  set {
		limitMaxFileSize_ = value;
	  }
	}

	/// <summary>Field number for the "maxFileSizeInMB" field.</summary>
	public const int MaxFileSizeInMBFieldNumber = 10;
	/// <summary>
	/// Integer for field 10. No conversion or bound is applied, and 0 means unset and is left out
	/// of the output.
	/// </summary>
	private int maxFileSizeInMB_;
	public int MaxFileSizeInMB {
	  get { return maxFileSizeInMB_; }
	  set {
		maxFileSizeInMB_ = value;
	  }
	}

	/// <summary>Field number for the "rescanQuarantineAfterUpdate" field.</summary>
	public const int RescanQuarantineAfterUpdateFieldNumber = 11;
	private bool rescanQuarantineAfterUpdate_;
	/// <summary>
	/// 2.3 Quarantine
	/// </summary>
	public bool RescanQuarantineAfterUpdate {
	  get { return rescanQuarantineAfterUpdate_; }
	  set {
		rescanQuarantineAfterUpdate_ = value;
	  }
	}

	/// <summary>Field number for the "limitStoredObjects" field.</summary>
	public const int LimitStoredObjectsFieldNumber = 12;
	/// <summary>
	/// Flag for field 12. It is kept apart from StoredObjectsLimitInDays and MaxStorageSizeInMB,
	/// which stay stored whatever this flag holds.
	/// </summary>
	private bool limitStoredObjects_;
	public bool LimitStoredObjects {
	  get { return limitStoredObjects_; }
	  set {
		limitStoredObjects_ = value;
	  }
	}

	/// <summary>Field number for the "storedObjectsLimitInDays" field.</summary>
	public const int StoredObjectsLimitInDaysFieldNumber = 13;
	/// <summary>
	/// Field 13, the last integer whose tag fits in one byte together with field 14; the same
	/// zero-is-unset rule applies.
	/// </summary>
	private int storedObjectsLimitInDays_;
	public int StoredObjectsLimitInDays {
	  get { return storedObjectsLimitInDays_; }
	  set {
		storedObjectsLimitInDays_ = value;
	  }
	}

	/// <summary>Field number for the "maxStorageSizeInMB" field.</summary>
	public const int MaxStorageSizeInMBFieldNumber = 14;
	private int maxStorageSizeInMB_;
	public int MaxStorageSizeInMB {
	  get { return maxStorageSizeInMB_; }
	  set {
		maxStorageSizeInMB_ = value;
	  }
	}

	/// <summary>Field number for the "sendDBOutOfDateNotification" field.</summary>
	public const int SendDBOutOfDateNotificationFieldNumber = 15;
	/// <summary>
	/// Flag and day threshold pairs start here. As with the report and quarantine limits, a
	/// threshold is kept even when its flag is false.
	/// </summary>
	private bool sendDBOutOfDateNotification_;
	/// <summary>
	/// 2.4 Update
	/// </summary>
	public bool SendDBOutOfDateNotification {
	  get { return sendDBOutOfDateNotification_; }
	  set {
		sendDBOutOfDateNotification_ = value;
	  }
	}

	/// <summary>Field number for the "outOfDateNotificationTresholdDays" field.</summary>
	public const int OutOfDateNotificationTresholdDaysFieldNumber = 16;
	/// <summary>
	/// Field 16 is the first number that needs a two-byte tag. That is why WriteTo uses
	/// WriteRawTag(128, 1) here and CalculateSize adds 2 instead of 1.
	/// </summary>
	private int outOfDateNotificationTresholdDays_;
	public int OutOfDateNotificationTresholdDays {
	  get { return outOfDateNotificationTresholdDays_; }
	  set {
		outOfDateNotificationTresholdDays_ = value;
	  }
	}

	/// <summary>Field number for the "sendDBExtremlyOutOfDateNotification" field.</summary>
	public const int SendDBExtremlyOutOfDateNotificationFieldNumber = 17;
	private bool sendDBExtremlyOutOfDateNotification_;
	public bool SendDBExtremlyOutOfDateNotification {
	  get { return sendDBExtremlyOutOfDateNotification_; }
	  set {
		sendDBExtremlyOutOfDateNotification_ = value;
	  }
	}

	/// <summary>Field number for the "extremlyOutOfDateNotificationTresholdDays" field.</summary>
	public const int ExtremlyOutOfDateNotificationTresholdDaysFieldNumber = 18;
	/// <summary>
	/// Integer for field 18; zero is omitted, and negative values take the ten-byte varint form
	/// like the other counts.
	/// </summary>
	private int extremlyOutOfDateNotificationTresholdDays_;
	public int ExtremlyOutOfDateNotificationTresholdDays {
	  get { return extremlyOutOfDateNotificationTresholdDays_; }
	  set {
		extremlyOutOfDateNotificationTresholdDays_ = value;
	  }
	}

	/// <summary>Field number for the "enablePasswordProtection" field.</summary>
	public const int EnablePasswordProtectionFieldNumber = 19;
	/// <summary>
	/// Flag for field 19. Username, Password and the seven PasswordProtect flags after it are
	/// stored independently, and this class does not clear them when the flag is false.
	/// </summary>
	private bool enablePasswordProtection_;
	/// <summary>
	/// 2.5 Password protection
	/// </summary>
	public bool EnablePasswordProtection {
	  get { return enablePasswordProtection_; }
	  set {
		enablePasswordProtection_ = value;
	  }
	}

	/// <summary>Field number for the "username" field.</summary>
	public const int UsernameFieldNumber = 20;
	/// <summary>
	/// Starts as the empty string, and the setter passes every value through CheckNotNull. The
	/// Length checks in GetHashCode, WriteTo, CalculateSize and MergeFrom therefore never meet
	/// null. Assigning null throws ArgumentNullException.
	/// </summary>
	private string username_ = "";
	public string Username {
	  get { return username_; }
	  set {
		username_ = pb::Preconditions.CheckNotNull(value, "value");
	  }
	}

	/// <summary>Field number for the "password" field.</summary>
	public const int PasswordFieldNumber = 21;
	/// <summary>
	/// Same non-null rule as Username. The value is stored exactly as assigned and written as a
	/// length-delimited UTF-8 string.
	/// </summary>
	private string password_ = "";
	public string Password {
	  get { return password_; }
	  set {
		password_ = pb::Preconditions.CheckNotNull(value, "value");
	  }
	}

	/// <summary>Field number for the "passwordProtectEverything" field.</summary>
	public const int PasswordProtectEverythingFieldNumber = 22;
	/// <summary>
	/// The PasswordProtect flags from field 22 to 28 are separate booleans. Setting
	/// PasswordProtectEverything does not change the others in this class.
	/// </summary>
	private bool passwordProtectEverything_;
	public bool PasswordProtectEverything {
	  get { return passwordProtectEverything_; }
	  set {
		passwordProtectEverything_ = value;
	  }
	}

	/// <summary>Field number for the "passwordProtectConfigureApplicationSettings" field.</summary>
	public const int PasswordProtectConfigureApplicationSettingsFieldNumber = 23;
	private bool passwordProtectConfigureApplicationSettings_;
	public bool PasswordProtectConfigureApplicationSettings {
	  get { return passwordProtectConfigureApplicationSettings_; }
	  set {
		passwordProtectConfigureApplicationSettings_ = value;
	  }
	}

	/// <summary>Field number for the "passwordProtectExit" field.</summary>
	public const int PasswordProtectExitFieldNumber = 24;
	private bool passwordProtectExit_;
	public bool PasswordProtectExit {
	  get { return passwordProtectExit_; }
	  set {
		passwordProtectExit_ = value;
	  }
	}

	/// <summary>Field number for the "passwordProtectDisableComponentsAndStopScanTasks" field.</summary>
	public const int PasswordProtectDisableComponentsAndStopScanTasksFieldNumber = 25;
	private bool passwordProtectDisableComponentsAndStopScanTasks_;
	public bool PasswordProtectDisableComponentsAndStopScanTasks {
	  get { return passwordProtectDisableComponentsAndStopScanTasks_; }
	  set {
		passwordProtectDisableComponentsAndStopScanTasks_ = value;
	  }
	}

	/// <summary>Field number for the "passwordProtectRemoveKey" field.</summary>
	public const int PasswordProtectRemoveKeyFieldNumber = 26;
	private bool passwordProtectRemoveKey_;
	public bool PasswordProtectRemoveKey {
	  get { return passwordProtectRemoveKey_; }
	  set {
		passwordProtectRemoveKey_ = value;
	  }
	}

	/// <summary>Field number for the "passwordProtectRemoveModifyRestoreTheApplication" field.</summary>
	public const int PasswordProtectRemoveModifyRestoreTheApplicationFieldNumber = 27;
	private bool passwordProtectRemoveModifyRestoreTheApplication_;
	public bool PasswordProtectRemoveModifyRestoreTheApplication {
	  get { return passwordProtectRemoveModifyRestoreTheApplication_; }
	  set {
		passwordProtectRemoveModifyRestoreTheApplication_ = value;
	  }
	}

	/// <summary>Field number for the "passwordProtectViewReports" field.</summary>
	public const int PasswordProtectViewReportsFieldNumber = 28;
	private bool passwordProtectViewReports_;
	public bool PasswordProtectViewReports {
	  get { return passwordProtectViewReports_; }
	  set {
		passwordProtectViewReports_ = value;
	  }
	}

	/// <summary>Field number for the "acceptKSNStatementAndTerms" field.</summary>
	public const int AcceptKSNStatementAndTermsFieldNumber = 29;
	/// <summary>
	/// Flag for field 29. The two use flags after it are stored independently, so nothing here
	/// makes them depend on AcceptKSNStatementAndTerms.
	/// </summary>
	private bool acceptKSNStatementAndTerms_;
	/// <summary>
	/// 2.5 KSN
	/// </summary>
	public bool AcceptKSNStatementAndTerms {
	  get { return acceptKSNStatementAndTerms_; }
	  set {
		acceptKSNStatementAndTerms_ = value;
	  }
	}

	/// <summary>Field number for the "useKSNToScanAndCategorizeFiles" field.</summary>
	public const int UseKSNToScanAndCategorizeFilesFieldNumber = 30;
	private bool useKSNToScanAndCategorizeFiles_;
	public bool UseKSNToScanAndCategorizeFiles {
	  get { return useKSNToScanAndCategorizeFiles_; }
	  set {
		useKSNToScanAndCategorizeFiles_ = value;
	  }
	}

	/// <summary>Field number for the "useKSNToCheckUrls" field.</summary>
	public const int UseKSNToCheckUrlsFieldNumber = 31;
	private bool useKSNToCheckUrls_;
	public bool UseKSNToCheckUrls {
	  get { return useKSNToCheckUrls_; }
	  set {
		useKSNToCheckUrls_ = value;
	  }
	}

	/// <summary>Field number for the "displayInterfaceSettings" field.</summary>
	public const int DisplayInterfaceSettingsFieldNumber = 32;
	/// <summary>
	/// The only reference-typed field, where null means absent; each method tests it for null
	/// before use. The setter accepts null to clear it. It stores the given instance itself, so the
	/// caller and this message share that object afterwards.
	/// </summary>
	private DisplayInterfaceSettings displayInterfaceSettings_;
	public DisplayInterfaceSettings DisplayInterfaceSettings {
	  get { return displayInterfaceSettings_; }
	  set {
		displayInterfaceSettings_ = value;
	  }
	}

	/// <summary>
	/// Routes through the typed overload. The as cast turns a non-AdvancedSettings argument into
	/// null, which then compares unequal.
	/// </summary>
	public override bool Equals(object other) {
	  return Equals(other as AdvancedSettings);
	}

	/// <summary>
	/// Returns false for null and true for the same reference before reading any field. It then
	/// compares fields in field-number order, and the first difference returns false.
	/// </summary>
	public bool Equals(AdvancedSettings other) {
	  if (ReferenceEquals(other, null)) {
		return false;
	  }
	  if (ReferenceEquals(other, this)) {
		return true;
	  }

	  if (EnableSelfDefence != other.EnableSelfDefence) return false;
	  if (DisableExternalManagementOfTheSystemService != other.DisableExternalManagementOfTheSystemService) return false;
	  if (DontStartScheduledTasksWhileOnBattery != other.DontStartScheduledTasksWhileOnBattery) return false;
	  if (ConcedeResourcesToOtherApplications != other.ConcedeResourcesToOtherApplications) return false;
	  if (EnableDumpWriting != other.EnableDumpWriting) return false;
	  if (SendDumpAndTracesToKaspersky != other.SendDumpAndTracesToKaspersky) return false;
	  if (LimitStoredReports != other.LimitStoredReports) return false;
	  if (StoredReportsLimitInDays != other.StoredReportsLimitInDays) return false;
	  if (LimitMaxFileSize != other.LimitMaxFileSize) return false;
	  if (MaxFileSizeInMB != other.MaxFileSizeInMB) return false;
	  if (RescanQuarantineAfterUpdate != other.RescanQuarantineAfterUpdate) return false;
	  if (LimitStoredObjects != other.LimitStoredObjects) return false;
	  if (StoredObjectsLimitInDays != other.StoredObjectsLimitInDays) return false;
	  if (MaxStorageSizeInMB != other.MaxStorageSizeInMB) return false;
	  if (SendDBOutOfDateNotification != other.SendDBOutOfDateNotification) return false;
	  if (OutOfDateNotificationTresholdDays != other.OutOfDateNotificationTresholdDays) return false;
	  if (SendDBExtremlyOutOfDateNotification != other.SendDBExtremlyOutOfDateNotification) return false;
	  if (ExtremlyOutOfDateNotificationTresholdDays != other.ExtremlyOutOfDateNotificationTresholdDays) return false;
	  if (EnablePasswordProtection != other.EnablePasswordProtection) return false;
	  // C# string != compares contents ordinally, so two distinct string objects holding the same
	  // text count as equal.
	  if (Username != other.Username) return false;
	  if (Password != other.Password) return false;
	  if (PasswordProtectEverything != other.PasswordProtectEverything) return false;
	  if (PasswordProtectConfigureApplicationSettings != other.PasswordProtectConfigureApplicationSettings) return false;
	  if (PasswordProtectExit != other.PasswordProtectExit) return false;
	  if (PasswordProtectDisableComponentsAndStopScanTasks != other.PasswordProtectDisableComponentsAndStopScanTasks) return false;
	  if (PasswordProtectRemoveKey != other.PasswordProtectRemoveKey) return false;
	  if (PasswordProtectRemoveModifyRestoreTheApplication != other.PasswordProtectRemoveModifyRestoreTheApplication) return false;
	  if (PasswordProtectViewReports != other.PasswordProtectViewReports) return false;
	  if (AcceptKSNStatementAndTerms != other.AcceptKSNStatementAndTerms) return false;
	  if (UseKSNToScanAndCategorizeFiles != other.UseKSNToScanAndCategorizeFiles) return false;
	  if (UseKSNToCheckUrls != other.UseKSNToCheckUrls) return false;
	  // object.Equals treats two nulls as equal and null against non-null as unequal. Otherwise it
	  // defers to DisplayInterfaceSettings.Equals for a deep comparison.
	  if (!object.Equals(DisplayInterfaceSettings, other.DisplayInterfaceSettings)) return false;
	  return true;
	}

	/// <summary>
	/// Starts at 1 and XORs in the hash of each field that differs from its default, so equal
	/// messages hash alike. Because XOR cancels pairs, values can collide. For example, with only
	/// EnableSelfDefence and LimitStoredReports true, each flag adds true.GetHashCode() = 1, giving
	/// 1 ^ 1 ^ 1 = 1, the same as an all-default message. Equals settles such cases.
	/// </summary>
	public override int GetHashCode() {
	  int hash = 1;
	  if (EnableSelfDefence != false) hash ^= EnableSelfDefence.GetHashCode();
	  if (DisableExternalManagementOfTheSystemService != false) hash ^= DisableExternalManagementOfTheSystemService.GetHashCode();
	  if (DontStartScheduledTasksWhileOnBattery != false) hash ^= DontStartScheduledTasksWhileOnBattery.GetHashCode();
	  if (ConcedeResourcesToOtherApplications != false) hash ^= ConcedeResourcesToOtherApplications.GetHashCode();
	  if (EnableDumpWriting != false) hash ^= EnableDumpWriting.GetHashCode();
	  if (SendDumpAndTracesToKaspersky != false) hash ^= SendDumpAndTracesToKaspersky.GetHashCode();
	  if (LimitStoredReports != false) hash ^= LimitStoredReports.GetHashCode();
	  if (StoredReportsLimitInDays != 0) hash ^= StoredReportsLimitInDays.GetHashCode();
	  if (LimitMaxFileSize != false) hash ^= LimitMaxFileSize.GetHashCode();
	  if (MaxFileSizeInMB != 0) hash ^= MaxFileSizeInMB.GetHashCode();
	  if (RescanQuarantineAfterUpdate != false) hash ^= RescanQuarantineAfterUpdate.GetHashCode();
	  if (LimitStoredObjects != false) hash ^= LimitStoredObjects.GetHashCode();
	  if (StoredObjectsLimitInDays != 0) hash ^= StoredObjectsLimitInDays.GetHashCode();
	  if (MaxStorageSizeInMB != 0) hash ^= MaxStorageSizeInMB.GetHashCode();
	  if (SendDBOutOfDateNotification != false) hash ^= SendDBOutOfDateNotification.GetHashCode();
	  if (OutOfDateNotificationTresholdDays != 0) hash ^= OutOfDateNotificationTresholdDays.GetHashCode();
	  if (SendDBExtremlyOutOfDateNotification != false) hash ^= SendDBExtremlyOutOfDateNotification.GetHashCode();
	  if (ExtremlyOutOfDateNotificationTresholdDays != 0) hash ^= ExtremlyOutOfDateNotificationTresholdDays.GetHashCode();
	  if (EnablePasswordProtection != false) hash ^= EnablePasswordProtection.GetHashCode();
	  // Length is tested instead of null because the setters keep both strings non-null.
	  if (Username.Length != 0) hash ^= Username.GetHashCode();
	  if (Password.Length != 0) hash ^= Password.GetHashCode();
	  if (PasswordProtectEverything != false) hash ^= PasswordProtectEverything.GetHashCode();
	  if (PasswordProtectConfigureApplicationSettings != false) hash ^= PasswordProtectConfigureApplicationSettings.GetHashCode();
	  if (PasswordProtectExit != false) hash ^= PasswordProtectExit.GetHashCode();
	  if (PasswordProtectDisableComponentsAndStopScanTasks != false) hash ^= PasswordProtectDisableComponentsAndStopScanTasks.GetHashCode();
	  if (PasswordProtectRemoveKey != false) hash ^= PasswordProtectRemoveKey.GetHashCode();
	  if (PasswordProtectRemoveModifyRestoreTheApplication != false) hash ^= PasswordProtectRemoveModifyRestoreTheApplication.GetHashCode();
	  if (PasswordProtectViewReports != false) hash ^= PasswordProtectViewReports.GetHashCode();
	  if (AcceptKSNStatementAndTerms != false) hash ^= AcceptKSNStatementAndTerms.GetHashCode();
	  if (UseKSNToScanAndCategorizeFiles != false) hash ^= UseKSNToScanAndCategorizeFiles.GetHashCode();
	  if (UseKSNToCheckUrls != false) hash ^= UseKSNToCheckUrls.GetHashCode();
	  // A null nested message adds nothing, matching Equals, which treats two nulls as equal.
	  if (displayInterfaceSettings_ != null) hash ^= DisplayInterfaceSettings.GetHashCode();
	  return hash;
	}

	/// <summary>
	/// Renders the message as JSON text through JsonFormatter.ToDiagnosticString, listing the
	/// fields that hold non-default values. This is not the binary wire form.
	/// </summary>
	public override string ToString() {
	  return pb::JsonFormatter.ToDiagnosticString(this);
	}

	/// <summary>
	/// Writes each set field as a tag followed by its value, in ascending field-number order. A tag
	/// is the field number shifted left by three with the wire type in the low bits. For example,
	/// field 8 as a varint gives 8 &lt;&lt; 3 | 0 = 64. The output must match CalculateSize
	/// exactly, because length prefixes of enclosing messages are taken from it.
	/// </summary>
	public void WriteTo(pb::CodedOutputStream output) {
	  if (EnableSelfDefence != false) {
		output.WriteRawTag(8);
		output.WriteBool(EnableSelfDefence);
	  }
	  if (DisableExternalManagementOfTheSystemService != false) {
		output.WriteRawTag(16);
		output.WriteBool(DisableExternalManagementOfTheSystemService);
	  }
	  if (DontStartScheduledTasksWhileOnBattery != false) {
		output.WriteRawTag(24);
		output.WriteBool(DontStartScheduledTasksWhileOnBattery);
	  }
	  if (ConcedeResourcesToOtherApplications != false) {
		output.WriteRawTag(32);
		output.WriteBool(ConcedeResourcesToOtherApplications);
	  }
	  if (EnableDumpWriting != false) {
		output.WriteRawTag(40);
		output.WriteBool(EnableDumpWriting);
	  }
	  if (SendDumpAndTracesToKaspersky != false) {
		output.WriteRawTag(48);
		output.WriteBool(SendDumpAndTracesToKaspersky);
	  }
	  if (LimitStoredReports != false) {
		output.WriteRawTag(56);
		output.WriteBool(LimitStoredReports);
	  }
	  if (StoredReportsLimitInDays != 0) {
		output.WriteRawTag(64);
		output.WriteInt32(StoredReportsLimitInDays);
	  }
	  if (LimitMaxFileSize != false) {
		output.WriteRawTag(72);
		output.WriteBool(LimitMaxFileSize);
	  }
	  if (MaxFileSizeInMB != 0) {
		output.WriteRawTag(80);
		output.WriteInt32(MaxFileSizeInMB);
	  }
	  if (RescanQuarantineAfterUpdate != false) {
		output.WriteRawTag(88);
		output.WriteBool(RescanQuarantineAfterUpdate);
	  }
	  if (LimitStoredObjects != false) {
		output.WriteRawTag(96);
		output.WriteBool(LimitStoredObjects);
	  }
	  if (StoredObjectsLimitInDays != 0) {
		output.WriteRawTag(104);
		output.WriteInt32(StoredObjectsLimitInDays);
	  }
	  if (MaxStorageSizeInMB != 0) {
		output.WriteRawTag(112);
		output.WriteInt32(MaxStorageSizeInMB);
	  }
	  if (SendDBOutOfDateNotification != false) {
		output.WriteRawTag(120);
		output.WriteBool(SendDBOutOfDateNotification);
	  }
	  if (OutOfDateNotificationTresholdDays != 0) {
		// Tag 128 does not fit in seven bits, so its varint takes two bytes: 0x80, then 0x01.
		output.WriteRawTag(128, 1);
		output.WriteInt32(OutOfDateNotificationTresholdDays);
	  }
	  if (SendDBExtremlyOutOfDateNotification != false) {
		output.WriteRawTag(136, 1);
		output.WriteBool(SendDBExtremlyOutOfDateNotification);
	  }
	  if (ExtremlyOutOfDateNotificationTresholdDays != 0) {
		output.WriteRawTag(144, 1);
		output.WriteInt32(ExtremlyOutOfDateNotificationTresholdDays);
	  }
	  if (EnablePasswordProtection != false) {
		output.WriteRawTag(152, 1);
		output.WriteBool(EnablePasswordProtection);
	  }
	  if (Username.Length != 0) {
		// Strings use wire type 2 (length-delimited): 20 << 3 | 2 = 162, written as bytes 162 and
		// 1, then the UTF-8 byte count and the bytes themselves.
		output.WriteRawTag(162, 1);
		output.WriteString(Username);
	  }
	  if (Password.Length != 0) {
		output.WriteRawTag(170, 1);
		output.WriteString(Password);
	  }
	  if (PasswordProtectEverything != false) {
		output.WriteRawTag(176, 1);
		output.WriteBool(PasswordProtectEverything);
	  }
	  if (PasswordProtectConfigureApplicationSettings != false) {
		output.WriteRawTag(184, 1);
		output.WriteBool(PasswordProtectConfigureApplicationSettings);
	  }
	  if (PasswordProtectExit != false) {
		output.WriteRawTag(192, 1);
		output.WriteBool(PasswordProtectExit);
	  }
	  if (PasswordProtectDisableComponentsAndStopScanTasks != false) {
		output.WriteRawTag(200, 1);
		output.WriteBool(PasswordProtectDisableComponentsAndStopScanTasks);
	  }
	  if (PasswordProtectRemoveKey != false) {
		output.WriteRawTag(208, 1);
		output.WriteBool(PasswordProtectRemoveKey);
	  }
	  if (PasswordProtectRemoveModifyRestoreTheApplication != false) {
		output.WriteRawTag(216, 1);
		output.WriteBool(PasswordProtectRemoveModifyRestoreTheApplication);
	  }
	  if (PasswordProtectViewReports != false) {
		output.WriteRawTag(224, 1);
		output.WriteBool(PasswordProtectViewReports);
	  }
	  if (AcceptKSNStatementAndTerms != false) {
		output.WriteRawTag(232, 1);
		output.WriteBool(AcceptKSNStatementAndTerms);
	  }
	  if (UseKSNToScanAndCategorizeFiles != false) {
		output.WriteRawTag(240, 1);
		output.WriteBool(UseKSNToScanAndCategorizeFiles);
	  }
	  if (UseKSNToCheckUrls != false) {
		output.WriteRawTag(248, 1);
		output.WriteBool(UseKSNToCheckUrls);
	  }
	  if (displayInterfaceSettings_ != null) {
		// Field 32 with wire type 2 gives 32 << 3 | 2 = 258, encoded as 130, 2. WriteMessage then
		// writes the nested message's size before its body.
		output.WriteRawTag(130, 2);
		output.WriteMessage(DisplayInterfaceSettings);
	  }
	}

	/// <summary>
	/// Adds tag bytes plus value bytes for each field that WriteTo would emit, using the same
	/// default tests. Fields 1 to 15 take a one-byte tag and fields from 16 up take two, and a bool
	/// value is always one byte.
	/// </summary>
	public int CalculateSize() {
	  int size = 0;
	  if (EnableSelfDefence != false) {
		size += 1 + 1;
	  }
	  if (DisableExternalManagementOfTheSystemService != false) {
		size += 1 + 1;
	  }
	  if (DontStartScheduledTasksWhileOnBattery != false) {
		size += 1 + 1;
	  }
	  if (ConcedeResourcesToOtherApplications != false) {
		size += 1 + 1;
	  }
	  if (EnableDumpWriting != false) {
		size += 1 + 1;
	  }
	  if (SendDumpAndTracesToKaspersky != false) {
		size += 1 + 1;
	  }
	  if (LimitStoredReports != false) {
		size += 1 + 1;
	  }
	  if (StoredReportsLimitInDays != 0) {
		// Example: a value of 30 adds 1 + 1 = 2 bytes, 300 needs a two-byte varint and adds 3, and
		// any negative value adds 1 + 10 = 11.
		size += 1 + pb::CodedOutputStream.ComputeInt32Size(StoredReportsLimitInDays);
	  }
	  if (LimitMaxFileSize != false) {
		size += 1 + 1;
	  }
	  if (MaxFileSizeInMB != 0) {
		size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxFileSizeInMB);
	  }
	  if (RescanQuarantineAfterUpdate != false) {
		size += 1 + 1;
	  }
	  if (LimitStoredObjects != false) {
		size += 1 + 1;
	  }
	  if (StoredObjectsLimitInDays != 0) {
		size += 1 + pb::CodedOutputStream.ComputeInt32Size(StoredObjectsLimitInDays);
	  }
	  if (MaxStorageSizeInMB != 0) {
		size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxStorageSizeInMB);
	  }
	  if (SendDBOutOfDateNotification != false) {
		size += 1 + 1;
	  }
	  if (OutOfDateNotificationTresholdDays != 0) {
		// Two-byte tags apply from here on, matching the two-byte WriteRawTag calls in WriteTo.
		size += 2 + pb::CodedOutputStream.ComputeInt32Size(OutOfDateNotificationTresholdDays);
	  }
	  if (SendDBExtremlyOutOfDateNotification != false) {
		size += 2 + 1;
	  }
	  if (ExtremlyOutOfDateNotificationTresholdDays != 0) {
		size += 2 + pb::CodedOutputStream.ComputeInt32Size(ExtremlyOutOfDateNotificationTresholdDays);
	  }
	  if (EnablePasswordProtection != false) {
		size += 2 + 1;
	  }
	  if (Username.Length != 0) {
		// ComputeStringSize counts the length prefix plus the UTF-8 bytes. A five-letter ASCII
		// name therefore adds 2 + 1 + 5 = 8.
		size += 2 + pb::CodedOutputStream.ComputeStringSize(Username);
	  }
	  if (Password.Length != 0) {
		size += 2 + pb::CodedOutputStream.ComputeStringSize(Password);
	  }
	  if (PasswordProtectEverything != false) {
		size += 2 + 1;
	  }
	  if (PasswordProtectConfigureApplicationSettings != false) {
		size += 2 + 1;
	  }
	  if (PasswordProtectExit != false) {
		size += 2 + 1;
	  }
	  if (PasswordProtectDisableComponentsAndStopScanTasks != false) {
		size += 2 + 1;
	  }
	  if (PasswordProtectRemoveKey != false) {
		size += 2 + 1;
	  }
	  if (PasswordProtectRemoveModifyRestoreTheApplication != false) {
		size += 2 + 1;
	  }
	  if (PasswordProtectViewReports != false) {
		size += 2 + 1;
	  }
	  if (AcceptKSNStatementAndTerms != false) {
		size += 2 + 1;
	  }
	  if (UseKSNToScanAndCategorizeFiles != false) {
		size += 2 + 1;
	  }
	  if (UseKSNToCheckUrls != false) {
		size += 2 + 1;
	  }
	  if (displayInterfaceSettings_ != null) {
		// ComputeMessageSize covers both the nested message's length prefix and its body, matching
		// what WriteMessage emits.
		size += 2 + pb::CodedOutputStream.ComputeMessageSize(DisplayInterfaceSettings);
	  }
	  return size;
	}

	/// <summary>
	/// Overlays another message field by field, copying only values that differ from the default.
	/// Merging can set a flag to true or a count to non-zero, but it can never reset a field to
	/// false, 0 or empty. A null argument leaves this message unchanged.
	/// </summary>
	public void MergeFrom(AdvancedSettings other) {
	  if (other == null) {
		return;
	  }
	  if (other.EnableSelfDefence != false) {
		EnableSelfDefence = other.EnableSelfDefence;
	  }
	  if (other.DisableExternalManagementOfTheSystemService != false) {
		DisableExternalManagementOfTheSystemService = other.DisableExternalManagementOfTheSystemService;
	  }
	  if (other.DontStartScheduledTasksWhileOnBattery != false) {
		DontStartScheduledTasksWhileOnBattery = other.DontStartScheduledTasksWhileOnBattery;
	  }
	  if (other.ConcedeResourcesToOtherApplications != false) {
		ConcedeResourcesToOtherApplications = other.ConcedeResourcesToOtherApplications;
	  }
	  if (other.EnableDumpWriting != false) {
		EnableDumpWriting = other.EnableDumpWriting;
	  }
	  if (other.SendDumpAndTracesToKaspersky != false) {
		SendDumpAndTracesToKaspersky = other.SendDumpAndTracesToKaspersky;
	  }
	  if (other.LimitStoredReports != false) {
		LimitStoredReports = other.LimitStoredReports;
	  }
	  // A zero in other leaves the current count in place, even when the current value is
	  // non-zero.
	  if (other.StoredReportsLimitInDays != 0) {
		StoredReportsLimitInDays = other.StoredReportsLimitInDays;
	  }
	  if (other.LimitMaxFileSize != false) {
		LimitMaxFileSize = other.LimitMaxFileSize;
	  }
	  if (other.MaxFileSizeInMB != 0) {
		MaxFileSizeInMB = other.MaxFileSizeInMB;
	  }
	  if (other.RescanQuarantineAfterUpdate != false) {
		RescanQuarantineAfterUpdate = other.RescanQuarantineAfterUpdate;
	  }
	  if (other.LimitStoredObjects != false) {
		LimitStoredObjects = other.LimitStoredObjects;
	  }
	  if (other.StoredObjectsLimitInDays != 0) {
		StoredObjectsLimitInDays = other.StoredObjectsLimitInDays;
	  }
	  if (other.MaxStorageSizeInMB != 0) {
		MaxStorageSizeInMB = other.MaxStorageSizeInMB;
	  }
	  if (other.SendDBOutOfDateNotification != false) {
		SendDBOutOfDateNotification = other.SendDBOutOfDateNotification;
	  }
	  if (other.OutOfDateNotificationTresholdDays != 0) {
		OutOfDateNotificationTresholdDays = other.OutOfDateNotificationTresholdDays;
	  }
	  if (other.SendDBExtremlyOutOfDateNotification != false) {
		SendDBExtremlyOutOfDateNotification = other.SendDBExtremlyOutOfDateNotification;
	  }
	  if (other.ExtremlyOutOfDateNotificationTresholdDays != 0) {
		ExtremlyOutOfDateNotificationTresholdDays = other.ExtremlyOutOfDateNotificationTresholdDays;
	  }
	  if (other.EnablePasswordProtection != false) {
		EnablePasswordProtection = other.EnablePasswordProtection;
	  }
	  // An empty Username in other keeps the current one, the same rule as for the flags.
	  // Assigning through the property keeps the non-null check in force.
	  if (other.Username.Length != 0) {
		Username = other.Username;
	  }
	  if (other.Password.Length != 0) {
		Password = other.Password;
	  }
	  if (other.PasswordProtectEverything != false) {
		PasswordProtectEverything = other.PasswordProtectEverything;
	  }
	  if (other.PasswordProtectConfigureApplicationSettings != false) {
		PasswordProtectConfigureApplicationSettings = other.PasswordProtectConfigureApplicationSettings;
	  }
	  if (other.PasswordProtectExit != false) {
		PasswordProtectExit = other.PasswordProtectExit;
	  }
	  if (other.PasswordProtectDisableComponentsAndStopScanTasks != false) {
		PasswordProtectDisableComponentsAndStopScanTasks = other.PasswordProtectDisableComponentsAndStopScanTasks;
	  }
	  if (other.PasswordProtectRemoveKey != false) {
		PasswordProtectRemoveKey = other.PasswordProtectRemoveKey;
	  }
	  if (other.PasswordProtectRemoveModifyRestoreTheApplication != false) {
		PasswordProtectRemoveModifyRestoreTheApplication = other.PasswordProtectRemoveModifyRestoreTheApplication;
	  }
	  if (other.PasswordProtectViewReports != false) {
		PasswordProtectViewReports = other.PasswordProtectViewReports;
	  }
	  if (other.AcceptKSNStatementAndTerms != false) {
		AcceptKSNStatementAndTerms = other.AcceptKSNStatementAndTerms;
	  }
	  if (other.UseKSNToScanAndCategorizeFiles != false) {
		UseKSNToScanAndCategorizeFiles = other.UseKSNToScanAndCategorizeFiles;
	  }
	  if (other.UseKSNToCheckUrls != false) {
		UseKSNToCheckUrls = other.UseKSNToCheckUrls;
	  }
	  // The nested message is merged recursively instead of having its reference copied. An empty
	  // instance is created first if none exists, so other's instance is never taken over by
	  // reference.
	  if (other.displayInterfaceSettings_ != null) {
		if (displayInterfaceSettings_ == null) {
		  displayInterfaceSettings_ = new DisplayInterfaceSettings();
		}
		DisplayInterfaceSettings.MergeFrom(other.DisplayInterfaceSettings);
	  }
	}

	/// <summary>
	/// Reads tags until ReadTag returns 0, which marks the end of the input or of the current
	/// length limit. It dispatches on the whole tag value, so a known field number arriving with
	/// another wire type falls to the default case. A scalar read later overwrites an earlier one,
	/// so the last occurrence wins.
	/// </summary>
	public void MergeFrom(pb::CodedInputStream input) {
	  uint tag;
	  while ((tag = input.ReadTag()) != 0) {
		switch(tag) {
		  // Unknown tags are skipped and their data dropped. This class has no store for unknown
		  // fields, so such data is gone if the message is written again.
		  default:
			input.SkipLastField();
			break;
		  case 8: {
			EnableSelfDefence = input.ReadBool();
			break;
		  }
		  case 16: {
			DisableExternalManagementOfTheSystemService = input.ReadBool();
			break;
		  }
		  case 24: {
			DontStartScheduledTasksWhileOnBattery = input.ReadBool();
			break;
		  }
		  case 32: {
			ConcedeResourcesToOtherApplications = input.ReadBool();
			break;
		  }
		  case 40: {
			EnableDumpWriting = input.ReadBool();
			break;
		  }
		  case 48: {
			SendDumpAndTracesToKaspersky = input.ReadBool();
			break;
		  }
		  case 56: {
			LimitStoredReports = input.ReadBool();
			break;
		  }
		  case 64: {
			StoredReportsLimitInDays = input.ReadInt32();
			break;
		  }
		  case 72: {
			LimitMaxFileSize = input.ReadBool();
			break;
		  }
		  case 80: {
			MaxFileSizeInMB = input.ReadInt32();
			break;
		  }
		  case 88: {
			RescanQuarantineAfterUpdate = input.ReadBool();
			break;
		  }
		  case 96: {
			LimitStoredObjects = input.ReadBool();
			break;
		  }
		  case 104: {
			StoredObjectsLimitInDays = input.ReadInt32();
			break;
		  }
		  case 112: {
			MaxStorageSizeInMB = input.ReadInt32();
			break;
		  }
		  case 120: {
			SendDBOutOfDateNotification = input.ReadBool();
			break;
		  }
		  // The tag arrives as two bytes, but ReadTag returns it decoded, so the case compares the
		  // number 128 rather than the raw bytes.
		  case 128: {
			OutOfDateNotificationTresholdDays = input.ReadInt32();
			break;
		  }
		  case 136: {
			SendDBExtremlyOutOfDateNotification = input.ReadBool();
			break;
		  }
		  case 144: {
			ExtremlyOutOfDateNotificationTresholdDays = input.ReadInt32();
			break;
		  }
		  case 152: {
			EnablePasswordProtection = input.ReadBool();
			break;
		  }
		  // ReadString yields a non-null string (empty for zero length), so the CheckNotNull
		  // setter does not throw on this path.
		  case 162: {
			Username = input.ReadString();
			break;
		  }
		  case 170: {
			Password = input.ReadString();
			break;
		  }
		  case 176: {
			PasswordProtectEverything = input.ReadBool();
			break;
		  }
		  case 184: {
			PasswordProtectConfigureApplicationSettings = input.ReadBool();
			break;
		  }
		  case 192: {
			PasswordProtectExit = input.ReadBool();
			break;
		  }
		  case 200: {
			PasswordProtectDisableComponentsAndStopScanTasks = input.ReadBool();
			break;
		  }
		  case 208: {
			PasswordProtectRemoveKey = input.ReadBool();
			break;
		  }
		  case 216: {
			PasswordProtectRemoveModifyRestoreTheApplication = input.ReadBool();
			break;
		  }
		  case 224: {
			PasswordProtectViewReports = input.ReadBool();
			break;
		  }
		  case 232: {
			AcceptKSNStatementAndTerms = input.ReadBool();
			break;
		  }
		  case 240: {
			UseKSNToScanAndCategorizeFiles = input.ReadBool();
			break;
		  }
		  case 248: {
			UseKSNToCheckUrls = input.ReadBool();
			break;
		  }
		  // Repeated occurrences of field 32 merge into the same instance instead of replacing it,
		  // which is the protobuf rule for embedded messages. This matches
		  // MergeFrom(AdvancedSettings).
		  case 258: {
			if (displayInterfaceSettings_ == null) {
			  displayInterfaceSettings_ = new DisplayInterfaceSettings();
			}
			input.ReadMessage(displayInterfaceSettings_);
			break;
		  }
		}
	  }
	}

  }
  #endregion
}

#endregion Designer generated code
