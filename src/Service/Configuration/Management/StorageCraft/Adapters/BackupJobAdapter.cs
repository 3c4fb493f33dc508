/*
 * Converts a ShadowStor IBackupJob into the service's own BackupJob type. Each directly read
 * property sits in its own try block, so a COMException on one field leaves only that field at its
 * default while the rest still fill in. Numeric values are read with ToString and Int32.TryParse,
 * then handed to per-field adapters that map the integer to an enum, and text that does not parse
 * becomes the Unknown member. Status, retention policy and image options go through three helpers
 * that catch every exception, not only COMException, and fall back to Unknown, a zero-chain policy
 * or an empty string.
 */
using System;
using System.Runtime.InteropServices;
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;
using ShadowStor;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    /// <summary>
    /// Holds no state; every call to Convert builds its own sub-adapters, so one instance can be
    /// reused for many jobs.
    /// </summary>
    internal class BackupJobAdapter : IAdapter<IBackupJob, BackupJob>
    {
        /// <summary>
        /// Returns null only for a null source; otherwise it always returns a job, which may have
        /// every field unset if every read fails.
        /// </summary>
        public BackupJob Convert(IBackupJob source)
        {
            if (source == null)
            {
                return null;
            }

            // These adapters are created once per conversion and shared by the compression,
            // schedule and encryption steps below.
            var compressionTypeAdapter = new BackupCompressionTypeAdapter();
            var scheduleTypeAdapter = new BackupScheduleTypeAdapter();
            var encryptionTypeAdapter = new BackupEncryptionTypeAdapter();

            var job = new BackupJob();

            try
            {
                // A null property or a COMException skips the assignment, so Id stays at the
                // BackupJob default rather than being set to an empty string.
                if (source.id != null)
                {
                    job.Id = source.id.ToString();
                }
            }
            catch (COMException)
            {
            }

            try
            {
                if (source.Name != null)
                {
                    job.Name = source.Name.ToString();
                }
            }
            catch (COMException)
            {
            }

            try
            {
                if (source.Comment != null)
                {
                    job.Comment = source.Comment.ToString();
                }
            }
            catch (COMException)
            {
            }

            try
            {
                if (source.IoThrottle != null)
                {
                    int value;
                    // The value is parsed from its string form, so "50" gives an IOThrottle of 50,
                    // while non-numeric text leaves IOThrottle unchanged.
                    if (Int32.TryParse(source.IoThrottle.ToString(), out value))
                    {
                        job.IOThrottle = value;
                    }
                }
            }
            catch (COMException)
            {
            }

            try
            {
                if (source.Destination != null)
                {
                    job.Destination = source.Destination.ToString();
                }
            }
            catch (COMException)
            {
            }

            try
            {
                if (source.NextRunTime != null)
                {
                    job.NextRunTime = source.NextRunTime.ToString();
                }
            }
            catch (COMException)
            {
            }

            // These helpers trap their own exceptions and never throw, which is why they are
            // called outside any try block.
            job.Status = ParseStatus(source);
            job.RetentionPolicy = ParseRetentionPolicy(source);
            job.Options = ParseOptions(source);

            try
            {
                if (source.Compression != null)
                {
                    int value;
                   // A null property or a COMException leaves Compression at its default, while
                   // text that fails to parse, such as "abc", sets it to Unknown. The schedule and
                   // encryption steps below follow the same pattern.
                   job.Compression = Int32.TryParse(source.Compression.ToString(), out value) ? 
                                      compressionTypeAdapter.Convert(value) : 
                                      BackupCompressionType.Unknown;
                }
            }
            catch (COMException)
            {
            }

            try
            {
                if (source.ScheduleType != null)
                {
                    int value;
                    job.Schedule = Int32.TryParse(source.ScheduleType.ToString(), out value) ? 
                                   scheduleTypeAdapter.Convert(value) : 
                                   BackupScheduleType.Unknown;
                }
            }
            catch (COMException)
            {
            }

            try
            {
                if (source.Encryption != null)
                {
                    int value;
                    job.Encryption = Int32.TryParse(source.Encryption.ToString(), out value) ? 
                                     encryptionTypeAdapter.Convert(value) : 
                                     BackupEncryptionType.Unknown;
                }
            }
            catch (COMException)
            {
            }

            return job;
        }

        private static BackupJobStatus ParseStatus(IBackupJob source)
        {
            if (source == null)
            {
                return BackupJobStatus.Unknown;
            }

            var statusAdapter = new BackupJobStatusAdapter();

            try
            {
                object status;
                // The status arrives as an untyped out object. A null result, text that fails to
                // parse, or any exception from the call all give Unknown.
                source.GetJobStatus(out status);

                if (status == null)
                {
                    return BackupJobStatus.Unknown;
                }

                int result;
                if (!Int32.TryParse(status.ToString(), out result))
                {
                    return BackupJobStatus.Unknown;
                }

                return statusAdapter.Convert(result);
            }
            catch
            {
                return BackupJobStatus.Unknown;
            }
        }

        private static BackupRetentionPolicy ParseRetentionPolicy(IBackupJob source)
        {
            // This Unknown policy with zero chains is returned when the source is null or
            // GetRetentionPolicy throws.
            var retentionPolicy = new BackupRetentionPolicy
            {
                Type = BackupRetentionPolicyType.Unknown,
                Chains = 0
            };

            if (source == null)
            {
                return retentionPolicy;
            }

            var retentionPolicyTypeAdapter = new BackupRetentionPolicyTypeAdapter();

            try
            {
                object type;
                object chains;
                source.GetRetentionPolicy(out type, out chains);

                // Type and chains are parsed in separate try blocks, so one bad value does not
                // discard the other. For example, a null type with chains "3" gives an Unknown
                // policy with Chains 3.
                try
                {
                    int result;
                    if (type != null && Int32.TryParse(type.ToString(), out result))
                    {
                        retentionPolicy.Type = retentionPolicyTypeAdapter.Convert(result);
                    }
                }
                catch
                {
                }

                try
                {
                    int result;
                    if (chains != null && Int32.TryParse(chains.ToString(), out result))
                    {
                        retentionPolicy.Chains = result;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }

            return retentionPolicy;
        }

        private static string ParseOptions(IBackupJob source)
        {
            // The empty string is the result for a null source, null Options, or any failure in
            // either adapter.
            var options = "";

            if (source == null)
            {
                return options;
            }

            var imageOptionsAdapter = new BackupImageOptionsAdapter();
            var optionsStringAdapter = new BackupImageOptionsStringAdapter();

            try
            {
                if (source.Options != null)
                {
                    int result;
                    // This is a two-stage conversion: the integer becomes a BackupImageOptions
                    // value, which is then turned into the returned string. Text that fails to
                    // parse still passes through the string adapter as Unknown.
                    var value = Int32.TryParse(source.Options.ToString(), out result)
                                        ? imageOptionsAdapter.Convert(result)
                                        : BackupImageOptions.Unknown;

                    options = optionsStringAdapter.Convert(value);
                }
            }
            catch
            {
            }

            return options;
        }
    }
}
