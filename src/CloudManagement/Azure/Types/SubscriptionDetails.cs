using System;

namespace ELLEDEX.Monitor.CloudManagement.Azure.Types
{
    /// <summary>
    /// Contains details about a subscription.
    /// </summary>
    public class SubscriptionDetails
    {
        /// <summary>
        /// Instances start empty and are filled through internal setters, so an unset counter reads
        /// 0. Limits and usage pair up: MaxCoreCount 20 with CurrentCoreCount 14 leaves 6 cores.
        /// </summary>
        internal SubscriptionDetails(){}

        // Properties ////////////////////////////////////////////////////////////////////////////////////////////////////
        
        /// <summary>
        /// The unique subscription identifier.
        /// </summary>
        public string Id { get; internal set; }

        /// <summary>
        /// The subscription name.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// The subscription status.
        /// </summary>
        public SubscriptionStatus Status { get; internal set; }

        /// <summary>
        /// The email address of the account administrator.
        /// </summary>
        public string AccountAdminEmail { get; internal set; }

        /// <summary>
        /// The email address of the service administrator.
        /// </summary>
        public string ServiceAdminEmail { get; internal set; }

        /// <summary>
        /// The maximum number of cores which the subscription can support.
        /// </summary>
        public int MaxCoreCount { get; internal set; }

        /// <summary>
        /// The maximum number of storage acounts which the subscription can support.
        /// </summary>
        public int MaxStorageAccounts { get; internal set; }

        /// <summary>
        /// The maximum number of hosted services which the subscription can support.
        /// </summary>
        public int MaxHostedServices { get; internal set; }

        /// <summary>
        /// The number of cores currently consumed by the subscription.
        /// </summary>
        public int CurrentCoreCount { get; internal set; }

        /// <summary>
        /// The number of hosted services currently consumed by the subscription.
        /// </summary>
        public int CurrentHostedServices { get; internal set; }

        /// <summary>
        /// The number of storage accounts currently consumed by the subscription.
        /// </summary>
        public int CurrentStorageAccounts { get; internal set; }

        // Overrides /////////////////////////////////////////////////////////////////////////////////////////////////////

        public override string ToString()
        {
            // Logs every field, the admin e-mail addresses included. Placeholders run 0 to 11 with
            // 0 as the type name, so a new field needs the next index and a matching argument.
            return String.Format("[{0}]: Id={1}, Name={2}, Status={3}, AccountAdminEmail={4}, ServiceAdminEmail={5}, MaxCoreCount={6}, MaxStorageAccounts={7}, MaxHostedServices={8}, CurrentCoreCount={9}, " +
                "CurrentHostedServices={10}, CurrentStorageAccounts={11};", "SubscriptionDetails", this.Id, this.Name, this.Status, this.AccountAdminEmail, this.ServiceAdminEmail, this.MaxCoreCount,
                this.MaxStorageAccounts, this.MaxHostedServices, this.CurrentCoreCount, this.CurrentHostedServices, this.CurrentStorageAccounts);
        }
    }
}
