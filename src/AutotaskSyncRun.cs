using System;
using ELLEDEX.Monitor.Autotask;

/// <summary>
/// The Autotask connection test as the settings form runs it on a pool thread: a failure is kept in
/// Error instead of being thrown.
/// </summary>
internal sealed class AutotaskSyncRun
{
    public AutotaskManager Manager;
    public Exception Error;

    internal void Run()
    {
        try
        {
            this.Manager.TestConnection();
        }
        catch (Exception ex)
        {
            this.Error = ex;
        }
    }
}
