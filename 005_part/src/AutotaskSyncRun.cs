using System;
using ELLEDEX.Monitor.Autotask;

/// <summary>
/// The Autotask connection test as the settings form runs it on a pool thread: a failure is kept in
/// cky instead of being thrown.
/// </summary>
internal sealed class AutotaskSyncRun
{
    public AutotaskManager ckx;
    public Exception cky;

    internal void ckz()
    {
        try
        {
            this.ckx.TestConnection();
        }
        catch (Exception ex)
        {
            this.cky = ex;
        }
    }
}
