/*
 * Callbacks an implementer receives for antivirus events: threat detections and quarantine actions
 * pass a Threat, while settings changes pass only a time.
 */
using System;
using ELLEDEX.Monitor.Addons.Kaspersky.Types;

namespace ELLEDEX.Monitor.Addons.Kaspersky
{
    internal interface IKasperskyNotificationSink
    {
        void VirusFound(Threat threat);
        void InfectedObjectFound(Threat threat);
        void SuspiciousObjectFound(Threat threat);
        void ObjectDeleted(Threat threat);
        void ObjectQuarantined(Threat threat);
        void ObjectRemovedFromQuarantine(Threat threat);
        void ObjectRestoredFromQuarantine(Threat threat);

        /// <summary>
        /// These two callbacks carry no Threat, only the moment the change was raised.
        /// </summary>
        void UserMadeChanges(DateTime raiseTime);
        void ApplicationPropertiesChanged(DateTime raiseTime);
    }
}
