namespace ELLEDEX.Monitor.Service.Configuration.Services
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Linq;
  using System.Text;
  using System.Threading;

  using ELLEDEX.Monitor.Service.Configuration.Mappers;
  using ELLEDEX.Monitor.Service.Configuration.Utilities;
  using ELLEDEX.Monitor.Types;

  using WUApiLib;

  /// <summary>
  /// This class manages the reading and writing of the list of available updates.
  /// Volatile fields are being used which implies a moderate level of thread safety (implicit lock is used).
  /// </summary>
  internal class AvailableUpdatesManager
  {
    private const string LogSource = "Available Updates Manager";

    private volatile Dictionary<string, IUpdate> updatesByUpdateId = new Dictionary<string, IUpdate>();

    /// <summary>
    /// Replaced as a whole, never changed in place, so a reader holding the old reference always
    /// sees a complete list.
    /// </summary>
    private volatile ReadOnlyCollection<WUUpdate> availableUpdates;

    private volatile ReadOnlyCollection<WUUpdate> hiddenUpdates;

    /// <summary>
    /// Stored as raw ticks so it can be written with Interlocked.Exchange; zero means no search has
    /// completed yet.
    /// </summary>
    private long lastCheckedDateTimeTicks;

    public DateTime? LastChecked
    {
      get
      {
        // Zero is the "never checked" marker, so a check stamped exactly at DateTime.MinValue
        // would also read as null.
        if (this.lastCheckedDateTimeTicks != 0)
        {
          return new DateTime(this.lastCheckedDateTimeTicks);
        }

        return null;
      }
    }

    /// <summary>
    /// Searches for the updates.
    /// </summary>
    /// <param name="online">If true then the updates are searched online.</param>
    /// <param name="includeHidden">If true then hidden updates will be returned too.</param>
    /// <param name="includeRecommended">If true then information about recommended updates' applicability is requested.</param>
    /// <param name="includeDrivers">If true then driver's updates will be returned too.</param>
    /// <param name="updatesChanged">Is set to true if the new list of available updates does not equal to the previous one.</param>
    public void SearchForUpdates(bool online, bool includeHidden, bool includeRecommended, bool includeDrivers, out bool updatesChanged)
    {
      // Taken before the search starts, so LastChecked shows when the check began rather than when
      // it finished.
      DateTime now = DateTime.UtcNow;

      updatesChanged = false;

      var session = (UpdateSession)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("4CB43D7F-7EEE-4906-8698-60DA1C38F2FE")));
      // Passed as an LCID to the agent, which picks the locale used for titles and descriptions.
      session.UserLocale = 127;
      var searcher = session.CreateUpdateSearcher();
      searcher.Online = online;

      var query = new StringBuilder();
      query.Append("IsInstalled=0");
      if (!includeDrivers)
      {
        query.Append(" and Type='Software'");
      }

      if (online)
      {
        // Added only for online searches; offline searches leave this criterion out of the query.
        query.Append(" and DeploymentAction=*");
      }

      if (!includeHidden)
      {
        query.Append(" and IsHidden=0");
      }

      var searchResult = searcher.Search(query.ToString());
      // A null result or null collection leaves every list and LastChecked untouched and reports
      // no change.
      var updates = searchResult?.Updates?.OfType<IUpdate>().ToList();
      if (updates != null)
      {
        // Built on a copy and swapped in at the end, so readers never see a dictionary while it is
        // being filled. Entries from earlier searches stay in the copy; only RemoveUpdates deletes
        // them.
        var updatesByUpdateIdNew = new Dictionary<string, IUpdate>(this.updatesByUpdateId);

        foreach (var update in updates)
        {
          // A repeated UpdateID overwrites the older entry, so the last one found wins.
          updatesByUpdateIdNew[update.Identity.UpdateID] = update;
        }

        this.updatesByUpdateId = updatesByUpdateIdNew;

        var wuUpdates = new List<WUUpdate>();
        foreach (var update in updates)
        {
          // A null result marks an update whose fields could not be read; it is dropped from the
          // lists but stays in the dictionary.
          WUUpdate wuUpdate = UpdateMappers.ExtractWUUpdateFromIUpdate(update, includeRecommended);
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
        var availableUpdatesNew = wuUpdates.Where(u => !u.IsHidden).ToList();
        // Set difference in both directions, so order and duplicates do not count as a change. For
        // example, {A,B} against {B,A} shows no change, while {A} against {A,B} does.
        if (this.availableUpdates == null
            || availableUpdatesNew.Except(this.availableUpdates, comparer).Any()
            || this.availableUpdates.Except(availableUpdatesNew, comparer).Any())
        {
          updatesChanged = true;
          this.availableUpdates = availableUpdatesNew.AsReadOnly();
        }

        var hiddenUpdatesNew = wuUpdates.Where(u => u.IsHidden).ToList();
        if (this.hiddenUpdates == null
            || hiddenUpdatesNew.Except(this.hiddenUpdates, comparer).Any()
            || this.hiddenUpdates.Except(hiddenUpdatesNew, comparer).Any())
        {
          updatesChanged = true;
          this.hiddenUpdates = hiddenUpdatesNew.AsReadOnly();
        }

        // Set only after a search that returned a collection, even when no list changed.
        Interlocked.Exchange(ref this.lastCheckedDateTimeTicks, now.Ticks);
      }
    }

    public List<IUpdate> GetAvailableUpdatesComObjects()
    {
      // Includes every update still held from earlier searches, not just those in the latest
      // result.
      return this.updatesByUpdateId.Select(pair => pair.Value).ToList();
    }

    /// <summary>
    /// Returns the list of available updates.
    /// </summary>
    /// <param name="includeHidden">Include hidden updates.</param>
    /// <returns>The list of available updates.</returns>
    public List<WUUpdate> GetAvailableUpdates(bool includeHidden)
    {
      IEnumerable<WUUpdate> result = this.availableUpdates ?? Enumerable.Empty<WUUpdate>();
      if (includeHidden)
      {
        // Hidden entries follow the visible ones; each call returns a new list the caller may
        // change.
        result = result.Concat(this.hiddenUpdates ?? Enumerable.Empty<WUUpdate>());
      }

      return result.ToList();
    }

    /// <summary>
    /// Removes the specified updates from the list of available updates.
    /// </summary>
    /// <param name="updates">The updates to remove.</param>
    public void RemoveUpdates(List<IUpdate> updates)
    {
      var updatesByUpdateIdNew = new Dictionary<string, IUpdate>(this.updatesByUpdateId);
      var availableUpdatesNew = this.availableUpdates?.ToList() ?? new List<WUUpdate>();
      var hiddenUpdatesNew = this.hiddenUpdates?.ToList() ?? new List<WUUpdate>();
      foreach (var entry in updates)
      {
        if (entry == null)
        {
          continue;
        }

        // Entries are keyed by UpdateID alone, so removing one also drops any other revision
        // stored under that ID.
        if (updatesByUpdateIdNew.ContainsKey(entry.Identity.UpdateID))
        {
          updatesByUpdateIdNew.Remove(entry.Identity.UpdateID);
        }

        // The lists match on both ID and revision, unlike the dictionary, so an entry with another
        // revision stays listed.
        availableUpdatesNew.RemoveAll(update => update.Id == entry.Identity.UpdateID && update.RevisionNumber == entry.Identity.RevisionNumber);
        hiddenUpdatesNew.RemoveAll(update => update.Id == entry.Identity.UpdateID && update.RevisionNumber == entry.Identity.RevisionNumber);
      }

      this.updatesByUpdateId = updatesByUpdateIdNew;
      // Each field is replaced on its own, so a reader between these assignments can see the new
      // available list with the old hidden one.
      this.availableUpdates = availableUpdatesNew.AsReadOnly();
      this.hiddenUpdates = hiddenUpdatesNew.AsReadOnly();
    }

    /// <summary>
    /// Finds updates by the given IDs.
    /// </summary>
    /// <param name="updateIDs">The list of IDs of the updates to search for.</param>
    /// <returns>The list of the found updates or an empty list.</returns>
    public List<IUpdate> FindUpdatesByIds(ICollection<string> updateIDs)
    {
      var result = new List<IUpdate>();
      if (updateIDs == null || updateIDs.Count == 0)
      {
        return result;
      }

      foreach (var updateId in updateIDs)
      {
        if (this.updatesByUpdateId.ContainsKey(updateId))
        {
          result.Add(this.updatesByUpdateId[updateId]);
        }
      }

      return result;
    }

    /// <summary>
    /// Searches for the available update with the given ID.
    /// </summary>
    /// <param name="id">The id of the update to search for.</param>
    /// <returns>The update or null.</returns>
    public IUpdate FindUpdate(string id)
    {
      IUpdate update;
      // Throws on a null id, because Dictionary rejects null keys.
      if (this.updatesByUpdateId.TryGetValue(id, out update))
      {
        return update;
      }

      return null;
    }

    /// <summary>
    /// Hides the specified update.
    /// </summary>
    /// <param name="updateId">The ID of the update to hide.</param>
    /// <returns>True if the update has been hidden. False if the update ID has not been found or the hiding call failed.</returns>
    public bool HideUpdate(string updateId)
    {
      IUpdate update = this.FindUpdate(updateId);
      if (update == null)
      {
        return false;
      }

      // Mark as hidden.
      update.IsHidden = true;

      var availableUpdatesNew = this.availableUpdates?.ToList() ?? new List<WUUpdate>();
      var hiddenUpdatesNew = this.hiddenUpdates?.ToList() ?? new List<WUUpdate>();

      // If in availableUpdates - remove and save to hiddenUpdates.
      var availableUpdateMatch = availableUpdatesNew.Find(u => u.Id == updateId);
      if (availableUpdateMatch != null)
      {
        availableUpdatesNew.Remove(availableUpdateMatch);
        hiddenUpdatesNew.Add(availableUpdateMatch);
      }

      this.availableUpdates = availableUpdatesNew.AsReadOnly();
      this.hiddenUpdates = hiddenUpdatesNew.AsReadOnly();

      return true;
    }
  }
}
