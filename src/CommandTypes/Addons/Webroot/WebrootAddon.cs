/*
 * Reply types for the second antivirus add-on: a status made of independent flags, and a list of
 * threats, each with a name, a path and an optional detection time. Both extend OperationResult,
 * so they also carry the error fields.
 */
using System;
using System.Collections.Generic;
using ELLEDEX.Monitor.CommandTypes.Operations;

namespace ELLEDEX.Monitor.CommandTypes.Addons.Webroot
{
    public class Status : OperationResult
    {
        public bool Installed;
        public bool Scanning;
        public bool LicenseExpired;
        public bool Infected;
        public bool Managed;
        public bool CurrentlyCleaning;
    }

    public class Threat
    {
        public string Name;
        public string Path;
        public DateTime? DetectionTime;
    }

    public class Threats : OperationResult
    {
        public List<Threat> Files;
    }
}
