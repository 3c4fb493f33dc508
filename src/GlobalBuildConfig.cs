/*
 * Holds build-wide constants: update version numbers, publisher and product identity, web and
 * service host names, integration switches and external service identifiers. Most host names and
 * mail addresses are built by concatenating onto DomainBaseName, so changing that one constant
 * moves them together. Every member except PSAServersWhitelist is const, so its value is inlined
 * wherever it is used, and a change takes effect only where that code is recompiled.
 */
namespace ELLEDEX.Monitor
{
    #region Global variables meant to only be used by core code and not end user's code

    /// <summary>
    /// Agent variables and constants to give the developer some control about how the agent behaves.
    /// </summary>
    class GlobalBuildConfig
    {
        /// <summary>
        /// This is a long while ProductClientsUpdateVersion is an int, so only this one can hold a
        /// value above Int32.MaxValue. Being separate, the two can be raised independently.
        /// </summary>
        public const long ProductAgentUpdateVersion = 2024041701;

        public const int ProductClientsUpdateVersion = 2024041701;


        #region    Publisher information definitions

        public const string PublisherShortName = "MILAVIA Design";

        public const string PublisherName = "MILAVIA Design Ltd.";

        public const string PublisherCopyright = "Copyright © 2010-2024 MILAVIA Design Ltd.";

        /// <summary>
        /// Uses the &amp;copy; entity instead of the literal © character, so the string can go into
        /// HTML as it stands.
        /// </summary>
        public const string PublisherHTMLSafeCopyright = "&copy; 2010-2024 MILAVIA Design Ltd.";

        #endregion

        #region    Product identification

        /// <summary>
        /// The download, template, guide, onboarding and package links further down spell the host
        /// out literally instead of using this constant, so they do not follow a change here.
        /// </summary>
        public const string DomainBaseName = "vendorsite.example";

        public const string SubDomainName = "jalnelin";

        /// <summary>
        /// Product title string, should contain only the product's name (including version only if required).
        /// </summary>
        public const string ProductName = "Jalnelin";

        /// <summary>
        /// Expected format is "#.#.#".
        /// </summary>
        public const string ProductVersion = "9.6.0";

        /// <summary>
        /// GlobalAssembly repeats both this release number and the ProductVersion string as its own
        /// literals, so a new release means editing both files.
        /// </summary>
        public const string ProductReleaseVersion = "417";

        /// <summary>
        /// Aliases ProductName unchanged, so any character in the name that is invalid in a path
        /// passes straight through.
        /// </summary>
        public const string PathSafeProductName = ProductName;

        /// <summary>
        /// The name given to the Operating System Windows service.
        /// </summary>
        public const string WindowsServiceName = "PC Monitor";

        public const string IISWebSiteName = SubDomainName;

        #endregion

        #region    Product customization (default variables)

        public const string ProductCodePrefix = "PWY";

        #endregion

        #region    Publisher's domain websites

        public const string Website = "www." + DomainBaseName;

        public const string WebsiteSupport = Website + "/support";

        public const string WebsiteEULA = Website + "/eula";

        public const string WebsitePrivacy = Website + "/privacy";

        public const string WebsiteKnowledgeBase = "intercom.help/jalnelin";

        public const string WebsiteBlog = Website + "/blog";

        public const string WebsiteAdminUserManual = Website + "/adminmanual";

        public const string WebsiteEnterprise = Website + "/enterprise";

        public const string WebsiteEnterpriseEvaluation = Website + "/enterprise/evaluation";

        #endregion

        #region    Publisher's assets

        public const string PublicLogo = "https://jalnelin.s3-accelerate.amazonaws.com/website/logo.png";

        public const string PublicLogoWhite = "https://jalnelin.s3-accelerate.amazonaws.com/website/logotlw.png";

        #endregion

        #region    Publisher's service domain names

        /// <summary>
        /// Licensing service.
        /// </summary>
        public const string ServiceLicensing1 = "slv." + DomainBaseName;

        /// <summary>
        /// Licensing service.
        /// </summary>
        public const string ServiceLicensing2 = "slv2." + DomainBaseName;

        public const string ServiceDispatcher = "dispatcher." + DomainBaseName;

        public const string ServiceProvisioning = "provisioning." + DomainBaseName;

        #endregion

        #region    WebSite Communication IDs

        /// <summary>
        /// Declared static readonly because C# cannot make an array const. readonly fixes only the
        /// reference, so the element can still be reassigned at runtime.
        /// </summary>
        public static readonly string[] PSAServersWhitelist = new string[] { "psa." + DomainBaseName };

        #endregion

        #region    Company Contact Information

        public const string PhoneSupport = "+1 555 010 0199";

        /// <summary>
        /// Every mail address in this region takes its domain from DomainBaseName.
        /// </summary>
        public const string EmailSupport = "support@" + DomainBaseName;

        public const string EmailInfo = "info@" + DomainBaseName;

        public const string EmailSales = "sales@" + DomainBaseName;

        public const string EmailOPS = "ops@" + DomainBaseName;

        public const string EmailAdmin = "admin@" + DomainBaseName;

        public const string EmailFeedback = "feedback@" + DomainBaseName;

        public const string EmailNews = "news@" + DomainBaseName;

        public const string EmailPayments = "payments@" + DomainBaseName;

        #endregion

        #region    Online Billing

        public const bool SupportsOnlineBilling = true;

        #endregion

        #region    Built-in 3rd party antivirus integration

        /// <summary>
        /// As const bools, the switches in this and the next region are folded in at compile time.
        /// A branch guarded by a false switch is dropped, and the compiler reports it as
        /// unreachable.
        /// </summary>
        public const bool SupportsKaspersky = true;

        public const bool SupportsWebroot = true;

        public const bool SupportsBitdefender = true;

        #endregion

        #region    Social

        public const bool SupportsSlack = true;
        public const bool SupportsConnectWise = true;
        
        public const bool SupportsCloudBackup = true;

        public const string MobileIosLink = "https://apps.apple.com/app/id/405566169";
        public const string MobileAndroidLink = "https://play.google.com/store/apps/details?id=com.mobilepcmonitor";
        public const string SocialFacebook = "https://www.facebook.com/jalnelin";
        public const string SocialYoutube = "https://www.youtube.com/c/JalnelinApp";
        public const string SocialDiscord = "https://discord.com/channels/851751725512916992/851751725512916995";
        public const string SocialLinkedin = "https://ie.linkedin.com/company/milavia-design-ltd-";
        public const string SocialTwitter = "https://twitter.com/jalnelinapp";

        #endregion

        #region    Files' repositories

        /// <summary>
        /// This is used as the DB storage repo for computer screenshots and other data.
        /// </summary>
        public const string ObjectStorageUrl = "https://jalnelin.s3.us-east-1.amazonaws.com";

        public const string ProductLogo = "https://jalnelin-789d9f1d1457.intercom-mail.com/i/o/90983896/ab48f1de60818df2ed5c63e4/File1544719131255";

        public const string LinkLibHardwareMonitorRepo = "https://github.com/jalnelin/LibreHardwareMonitor";

        #endregion

        #region    Specific services' and SDK parameters

        public const string SNSAppleARN = "arn:aws:sns:us-east-1:000000000000:app/APNS/Jalnelin";

        public const string FeatureRequestsURL = "jalnelin.featureupvote.com";

        public const string IntercomAppId = "YOUR_INTERCOM_APP_ID";
        public const string IntercomiOSAPIKey = "YOUR_INTERCOM_IOS_API_KEY";
        public const string IntercomAndroidAPIKey = "YOUR_INTERCOM_ANDROID_API_KEY";

        public const string GoogleApplicationIdPackageName = "com.mobilepcmonitor";

        public const string AutotaskIntegrationCode = "YOUR_AUTOTASK_INTEGRATION_CODE";

        public const string ConnectWiseClientID = "YOUR_CONNECTWISE_CLIENT_ID";

        /// <summary>
        /// Ends with '/', so a caller appends just a file name; MacAgentPkgLink below spells out
        /// one such file in full.
        /// </summary>
        public const string MSIDownloadBaseURL = "https://www.vendorsite.example/download/";

        public const string ExternalTemplateBaseUrl = "https://www.vendorsite.example/web-app";

        public const string PatchManagementGuideUrl = "https://www.vendorsite.example/patch-management";

        public const string AntivirusGuideUrl = "https://www.vendorsite.example/antivirus-guide";

        public const string PsaOnboardingUrl = "https://www.vendorsite.example/jalnelin-psa-onboarding";

        public const string AddonDashboardDevUrl = "https://www.dev.vendorsite.example/website/web-app/add-ons";

        public const string TestEmailSubject = "Jalnelin Test";

        #endregion

        #region    Misc

        public const string WebApplicationEndpointUrl = DomainBaseName + "/WebApp.svc";

        public const string WebApplicationSlvEndpointUrl = "https://" + ServiceLicensing1 + "/WebApp.svc";

        public const string MacAgentPkgLink = "https://www.vendorsite.example/download/Jalnelin.pkg";

        #endregion
    }
    #endregion
}
