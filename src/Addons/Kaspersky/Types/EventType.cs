/*
 * Maps raw event ids to a small set of named event types. Each instance holds one or more ids,
 * lowercased when it is constructed. Parse lowercases its input and returns the first type in the
 * private all array that contains it. It returns null when the input is blank or matches nothing,
 * so lookups are case-insensitive.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Types
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class EventType
    {
        private readonly List<string> ids;

        /// <summary>
        /// Ids are stored lowercased so Parse can match them whatever the input case. A null id
        /// array gives a type that matches nothing.
        /// </summary>
        private EventType(string name, params string[] eventIds)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("name", "Invalid event name.");
            }

            ids = eventIds != null ? new List<string>(eventIds.Select(x => x.ToLowerInvariant())) : new List<string>();
            Name = name;
        }

        public static readonly EventType VirusFound = new EventType("Virus Found", "GNRL_EV_VIRUS_FOUND");

        public static readonly EventType InfectedObjectFound = new EventType("Infected Object Found", "GNRL_EV_INFECTED_OBJECT_FOUND");

        public static readonly EventType SuspiciousObjectFound = new EventType("Suspicious Object Found", "GNRL_EV_SUSPICIOUS_OBJECT_FOUND");

        /// <summary>
        /// A type may carry several ids; Parse returns ObjectDeleted for any of these three.
        /// </summary>
        public static readonly EventType ObjectDeleted = new EventType("Object Deleted", "GNRL_EV_OBJECT_DELETED", "00000004", "00000133");
        
        public static readonly EventType ObjectQuarantined = new EventType("Object Quarantined", "GNRL_EV_OBJECT_QUARANTINED");
        
        public static readonly EventType ObjectRemovedFromQuarantine = new EventType("Object Removed From Quarantine", "000000d9");
        
        public static readonly EventType ObjectRestoredFromQuarantine = new EventType("Object Restored From Quarantine", "0000014d");
        
        public static readonly EventType UserMadeChanges = new EventType("User Made Changes", "000000da", "000000d6");
        
        /// <summary>
        /// Declared after every instance because static initializers run in textual order. Parse
        /// scans this array in order and stops at the first match.
        /// </summary>
        private static readonly EventType[] all = { VirusFound, InfectedObjectFound, SuspiciousObjectFound, ObjectDeleted, ObjectQuarantined, ObjectRemovedFromQuarantine, ObjectRestoredFromQuarantine, UserMadeChanges };

        internal string Name { get; }

        private bool ContainsId(string id)
        {
            return !string.IsNullOrWhiteSpace(id) && ids.Contains(id);
        }

        internal static EventType Parse(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                return null;
            }

            // The stored ids are lowercase, so the input is lowercased too; "GNRL_EV_VIRUS_FOUND"
            // and "gnrl_ev_virus_found" both give VirusFound.
            id = id.ToLowerInvariant();

            foreach (var type in all)
            {
                if (type == null)
                {
                    continue;
                }

                try
                {
                    if (type.ContainsId(id))
                    {
                        return type;
                    }
                }
                catch
                {
                }
            }

            return null;
        }
    }
}
