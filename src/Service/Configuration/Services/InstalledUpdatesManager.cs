/*
 * Queries Windows Update through its COM API for installed, non-hidden updates, maps each to a
 * WUUpdate and keeps them as a read-only snapshot. SearchForHistory rebuilds and compares the
 * list; GetInstalledUpdates returns a copy of the latest snapshot, or an empty list before any
 * search.
 */
namespace ELLEDEX.Monitor.Service.Configuration.Services
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using ELLEDEX.Monitor.Service.Configuration.Mappers;
  using ELLEDEX.Monitor.Service.Configuration.Utilities;
  using ELLEDEX.Monitor.Types;

  using WUApiLib;

  /// <summary>
  /// This class manages the list of the installed updates.
  /// </summary>
  internal class InstalledUpdatesManager
  {
    private const string LogSource = "Installed Updates Manager";

    /// <summary>
    /// Null until the first successful search, then replaced whole, never edited in place, so
    /// readers see either the old or the new list.
    /// </summary>
    private volatile System.Collections.ObjectModel.ReadOnlyCollection<WUUpdate> installedUpdates;

    public List<WUUpdate> GetInstalledUpdates()
    {
      return this.installedUpdates?.ToList() ?? new List<WUUpdate>();
    }

    public void SearchForHistory(bool includeRecommended, out bool isHistoryChanged)
    {
      isHistoryChanged = false;

      var session = (UpdateSession)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("4CB43D7F-7EEE-4906-8698-60DA1C38F2FE")));
      session.UserLocale = 127;
      var searcher = session.CreateUpdateSearcher();

      var searchResult = searcher.Search("IsInstalled=1 and IsHidden=0");
      var updates = searchResult?.Updates?.OfType<IUpdate>().ToList();
      // A null result keeps the previous snapshot and reports no change.
      if (updates == null)
      {
        return;
      }

      var wuUpdates = new List<WUUpdate>();
      foreach (var update in updates)
      {
        WUUpdate wuUpdate = UpdateMappers.ExtractWUUpdateFromIUpdate(update, includeRecommended);
        // Unreadable updates are logged and dropped, so the list may be shorter than the search
        // result.
        if (wuUpdate == null)
        {
          TraceLog.Trace(
            LogSource,
            "Skipping the update \"" + update.Title + "\" because of the exception during the access to its fields.",
            false);
          continue;
        }

        wuUpdates.Add(wuUpdate);
      }

      var comparer = new WUUpdateEqualityComparer();
      // Set difference both ways: old {A,B} and new {B,A} is unchanged, new {A} is changed.
      isHistoryChanged = this.installedUpdates == null
                         || this.installedUpdates.Except(wuUpdates, comparer).Any()
                         || wuUpdates.Except(this.installedUpdates, comparer).Any();

      if (!isHistoryChanged)
      {
        return;
      }

      this.installedUpdates = wuUpdates.AsReadOnly();
    }
  }
}
