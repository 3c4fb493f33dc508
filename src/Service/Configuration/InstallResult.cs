/*
 * Holds the outcome of one update install: an update id, a status and a numeric result code, which
 * is 0 when only the id and status are given.
 */
using System;

namespace ELLEDEX.Monitor.Service.Configuration
{
    public class InstallResult
    {
        public String UpdateId;
        public InstallResultStatus Status;
        public uint Result;

        public InstallResult() { }

        public InstallResult(String updateId, InstallResultStatus status) : this(updateId, status, 0) { }
        public InstallResult(String updateId, InstallResultStatus status, uint result)
        {
            UpdateId = updateId;
            Status = status;
            Result = result;
        }
    }

    public enum InstallResultStatus
    {
        /// <summary>
        /// FAILED is 0, so a status field left at its default value reads as failed.
        /// </summary>
        FAILED = 0,
        DOWNLOAD_FAILED = 1,
        INSTALL_FAILED = 2,
        INSTALLED = 3
    };
}
