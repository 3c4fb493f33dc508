/*
 * Enumerations for values the service sends as text. A value is read by member name, and each
 * type's first member is its zero value.
 */
namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Read by name, so the names must match the service's texts.
    /// </summary>
    enum InstanceStatus
    {
        /// <summary>
        /// Unknown is 0, the value a status that was never set holds.
        /// </summary>
        Unknown,
        RoleStateUnknown,
        CreatingVM,
        StartingVM,
        CreatingRole,
        StartingRole,
        ReadyRole,
        BusyRole,
        StoppingRole,
        StoppingVM,
        DeletingVM,
        StoppedVM,
        RestartingRole,
        CyclingRole,
        FailedStartingRole,
        FailedStartingVM,
        UnresponsiveRole,
        StoppedDeallocated,
    }

    enum OSVirtualHardDiskCacheType
    {
        None,
        ReadOnly,
        ReadWrite,
    }

    enum UpgradeType
    {
        Auto,
        Manual,
        Simultaneous,
    }

    enum UpgradeDomainState
    {
        Before,
        During,
    }
}
