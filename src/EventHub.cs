/*
 * Keeps four process-wide static handler slots, one per delegate type, each with an add method, a
 * remove method and a method that calls the handlers. Add and remove rebuild the immutable
 * multicast delegate and publish it with a compare-and-swap retry loop, so concurrent subscribers
 * never lose each other's changes and no lock is taken. Confirm and Query return a handler's bool,
 * while RaiseState and RaiseAction only notify. Every member is static, so all instances and
 * callers share the same slots.
 */
using System;
using System.Threading;

using ELLEDEX.Monitor.Types.RebootPrompt;

/// <summary>
/// Class used for integration communication and notification mechanism
/// </summary>
internal sealed class EventHub
{
    #region Private Members
    /// <summary>
    /// Multicast slot written only through AddConfirmHandler and RemoveConfirmHandler and read by
    /// Confirm; null means no subscriber.
    /// </summary>
    private static ConfirmHandler _ResolveConflictHandler;
    private static QueryHandler _ReportRemoteDesktopEventHandler;
    private static StateHandler _onPromptVisibilityChanged;
    private static ActionHandler _onRebootPromptSelectedActionMessage;
    #endregion

    #region Constructors
    /// <summary>
    /// Default Constructor
    /// </summary>
    public EventHub()
    {
    }
    #endregion

    #region Public Members
    public static void AddConfirmHandler(ConfirmHandler handler)
    {
        ConfirmHandler comparand;
        ConfirmHandler current = _ResolveConflictHandler;
        do
        {
            // Snapshot of the value the new delegate is built from; Delegate.Combine with a null
            // snapshot simply yields handler.
            comparand = current;
            ConfirmHandler updated = (ConfirmHandler)Delegate.Combine(comparand, handler);
            // Publishes updated only if the field still holds the snapshot; otherwise
            // CompareExchange returns the newer value and the loop rebuilds from it, so two
            // threads adding A and B at once both end up in the list.
            current = Interlocked.CompareExchange(ref _ResolveConflictHandler, updated, comparand);
        }
        while (current != comparand);
    }

    public static void RemoveConfirmHandler(ConfirmHandler handler)
    {
        ConfirmHandler comparand;
        ConfirmHandler current = _ResolveConflictHandler;
        do
        {
            comparand = current;
            // Delegate.Remove drops the last occurrence of handler, leaves the list unchanged when
            // handler is absent, and yields null when the list becomes empty; a handler added
            // twice needs two removals.
            ConfirmHandler updated = (ConfirmHandler)Delegate.Remove(comparand, handler);
            current = Interlocked.CompareExchange(ref _ResolveConflictHandler, updated, comparand);
        }
        while (current != comparand);
    }

    public static bool Confirm(string fileName, int fileId)
    {
        // Returns false when no handler is attached. With several handlers, only the last one's
        // result counts. The field is read once, as in RaiseState.
        return _ResolveConflictHandler?.Invoke(fileName, fileId) ?? false;
    }

    public static void AddQueryHandler(QueryHandler handler)
    {
        QueryHandler comparand;
        QueryHandler current = _ReportRemoteDesktopEventHandler;
        do
        {
            comparand = current;
            QueryHandler updated = (QueryHandler)Delegate.Combine(comparand, handler);
            current = Interlocked.CompareExchange(ref _ReportRemoteDesktopEventHandler, updated, comparand);
        }
        while (current != comparand);

    }

    public static void RemoveQueryHandler(QueryHandler handler)
    {
        QueryHandler comparand;
        QueryHandler current = _ReportRemoteDesktopEventHandler;
        do
        {
            comparand = current;
            QueryHandler updated = (QueryHandler)Delegate.Remove(comparand, handler);
            current = Interlocked.CompareExchange(ref _ReportRemoteDesktopEventHandler, updated, comparand);
        }
        while (current != comparand);
    }

    public static bool Query(string message)
    {
        // Same outcome rules as Confirm: false with no subscriber, otherwise the result of the
        // last handler in the list.
        return _ReportRemoteDesktopEventHandler?.Invoke(message) ?? false;
    }

    public static void AddStateHandler(StateHandler handler) {
        StateHandler comparand;
        StateHandler current = _onPromptVisibilityChanged;
        do {
            comparand = current;
            StateHandler updated = (StateHandler)Delegate.Combine(comparand, handler);
            current = Interlocked.CompareExchange(ref _onPromptVisibilityChanged, updated, comparand);
        }
        while (current != comparand);
    }
    public static void RemoveStateHandler(StateHandler handler) {
        StateHandler comparand;
        StateHandler current = _onPromptVisibilityChanged;
        do {
            comparand = current;
            StateHandler updated = (StateHandler)Delegate.Remove(comparand, handler);
            current = Interlocked.CompareExchange(ref _onPromptVisibilityChanged, updated, comparand);
        }
        while (current != comparand);
    }

    public static void RaiseState(bool isVisible) {
        // Handlers run synchronously on the calling thread in subscription order; an exception
        // from one stops the rest and reaches the caller.
        _onPromptVisibilityChanged?.Invoke(isVisible);
    }

    public static void AddActionHandler( ActionHandler handler) {
        ActionHandler comparand;
        ActionHandler current = _onRebootPromptSelectedActionMessage;
        do {
            comparand = current;
            ActionHandler updated = (ActionHandler)Delegate.Combine(comparand, handler);
            current = Interlocked.CompareExchange(ref _onRebootPromptSelectedActionMessage, updated, comparand);
        }
        while (current != comparand);
    }
    public static void RemoveActionHandler( ActionHandler handler) {
        ActionHandler comparand;
        ActionHandler current = _onRebootPromptSelectedActionMessage;
        do {
            comparand = current;
            ActionHandler updated = (ActionHandler)Delegate.Remove(comparand, handler);
            current = Interlocked.CompareExchange(ref _onRebootPromptSelectedActionMessage, updated, comparand);
        }
        while (current != comparand);
    }

    /// <summary>
    /// The reboot prompt form calls this with the user's choice, or with a Cancelled action when
    /// its countdown runs out.
    /// </summary>
    public static void RaiseAction( RebootPromptSelectedAction action ) {
        _onRebootPromptSelectedActionMessage?.Invoke(action);
    }
    #endregion

    #region Delegates

    public delegate bool ConfirmHandler(string path, int fileId);
    public delegate bool QueryHandler(string message);
    public delegate void StateHandler(bool areVisible);
    public delegate void ActionHandler(RebootPromptSelectedAction promptResult);
    #endregion
}
