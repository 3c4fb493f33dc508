/*
 * Turns a native event, passed as two unmanaged pointers to a common header and a type-specific
 * body, into a managed ReportEventRequest. The public ToReportEventRequest copies the header with
 * Marshal.PtrToStructure and builds the base request from it. It then switches on the header type
 * to pick the body layout and the ToEventData overload that maps that body into AuditLog.
 * Unix-epoch times become DateTime values through ToDateTimeFromUnixEpoch, and second counts
 * become TimeSpan values. An unknown type throws UnknownEventException. The pointers are only read
 * here and are not freed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using ELLEDEX.Monitor.Types.RD;
using ELLEDEX.Monitor.Types.RD.Event;

using ELLEDEX.Monitor.Types.Extensions;

using Data = ELLEDEX.Monitor.Types.RD.Event.Data;
using Marshalled = ELLEDEX.Monitor.Types.RD.Event.Marshalled;

public sealed class ReportEventMarshaller
{
    /// <summary>
    /// Default constructor
    /// </summary>
    public ReportEventMarshaller() {
    }

    /// <summary>
    /// Converts COM structure to event logging request
    /// </summary>
    /// <param name="generic">Base event data</param>
    /// <param name="actual">Derrived event data</param>
    /// <returns></returns>
    public ReportEventRequest ToReportEventRequest(IntPtr generic, IntPtr actual) {
        // generic must point to memory laid out as Marshalled.Event; its Type decides how actual
        // is read.
        var evt = (Marshalled.Event) Marshal.PtrToStructure(generic, typeof(Marshalled.Event));
        var result = this.ToReportEventRequest(evt);
        
        switch ( evt.Type ) {
            case ReportEventType.StartSession: {
                // Short-form start data carries only the two times, yet the log type is rewritten
                // to StartSessionDetails so both start forms reach consumers under one type.
                var ses = (Marshalled.StartSession_V1)Marshal.PtrToStructure( actual, typeof( Marshalled.StartSession_V1 ) );
                result.AuditLog = this.ToEventData(ses);
                result.LogType = ReportEventType.StartSessionDetails;
                break;
            }
            case ReportEventType.StartSessionDetails: {
                var detail = ( Marshalled.StartSession )Marshal.PtrToStructure( actual, typeof( Marshalled.StartSession ) );
                result.AuditLog = this.ToEventData(detail);
                break;
            }

            // Unlike the start case, the short end form keeps its EndSession log type.
            case ReportEventType.EndSession: {
                var ses = (Marshalled.EndSession_V1)Marshal.PtrToStructure( actual, typeof( Marshalled.EndSession_V1 ) );
                result.AuditLog = this.ToEventData(ses);
                break;
            }
            case ReportEventType.EndSessionDetails: {
                var detail = ( Marshalled.EndSession )Marshal.PtrToStructure(actual, typeof(Marshalled.EndSession));
                result.AuditLog = this.ToEventData(detail);
                break;
            }

            case ReportEventType.FileTransfer: {
                var files = (Marshalled.FilesTransfer)Marshal.PtrToStructure(actual, typeof(Marshalled.FilesTransfer));
                result.AuditLog = this.ToEventData(files);
                break;
            }

            case ReportEventType.StartRecording: {
                var ses = ( Marshalled.StartRecording )Marshal.PtrToStructure( actual, typeof( Marshalled.StartRecording ) );
                result.AuditLog = this.ToEventData( ses );
                break;
            }

            case ReportEventType.EndRecording: {
                var ses = ( Marshalled.EndRecording )Marshal.PtrToStructure( actual, typeof( Marshalled.EndRecording ) );
                result.AuditLog = this.ToEventData( ses );
                break;
            }

            default:
                // The message includes the unrecognised type value, and no partial request is
                // returned.
                throw new UnknownEventException(string.Format(Localization.FailedToProcessTypeException, evt.Type));
        }

        return result;
    }

    /// <summary>
    /// Converts COM structure to logging base event
    /// </summary>
    /// <param name="evt">COM event</param>
    /// <returns>Logging request stucture</returns>
    private ReportEventRequest ToReportEventRequest(Marshalled.Event evt)
    {
        // EventOccured is the time of conversion in UTC, not a time taken from the native event.
        var result = new ReportEventRequest
        {
            SessionIdentifier = evt.Identifier,
            EventOccured = DateTime.UtcNow,
            ClientInformation = evt.ClientInformation,
            LogType = evt.Type,
            EventTypeId = evt.EventType,
            ErrorMessage = evt.ErrMsg,
        };

        return result;
    }

    private Data.StartSession ToEventData( Marshalled.StartSession ses ) {
        var start = new Data.StartSession {
            RequestTime = ses.RequestTime.ToDateTimeFromUnixEpoch(),
            EstablishedTime = ses.EstablishedTime.ToDateTimeFromUnixEpoch(),
            AuthInfo = new AuthenticationInfo {
                AuthMethod = ses.AuthenticationInformation.AuthMethod,
            },
        };

        // Name fields are copied only when non-empty, so an empty native string leaves the
        // AuthenticationInfo default in place.
        if (!string.IsNullOrEmpty(ses.AuthenticationInformation.PasswordTitle))
        {
            start.AuthInfo.PasswordTitle = ses.AuthenticationInformation.PasswordTitle;
        }
        if (!string.IsNullOrEmpty(ses.AuthenticationInformation.UserName))
        {
            start.AuthInfo.UserName = ses.AuthenticationInformation.UserName;
        }

        return start;
    }
    /// <summary>
    /// The short form has no authentication data, so AuthInfo stays unset.
    /// </summary>
    private Data.StartSession ToEventData( Marshalled.StartSession_V1 ses ) {
        return new Data.StartSession
        {
            RequestTime = ses.RequestTime.ToDateTimeFromUnixEpoch(),
            EstablishedTime = ses.EstablishedTime.ToDateTimeFromUnixEpoch(),
        };
    }

    /// <summary>
    /// Duration is a count of seconds; both termination flags are copied as given.
    /// </summary>
    private Data.EndSession ToEventData(Marshalled.EndSession ses) {
        return new Data.EndSession
        {
            Duration = TimeSpan.FromSeconds(ses.Duration),
            TerminatedByDisconnectClick = ses.TerminatedByDisconnectClick,
            NoActiveRcConnections = ses.NoActiveRcConnections
        };
    }



    /// <summary>
    /// Only the duration exists in this form; the two termination flags keep their defaults.
    /// </summary>
    private Data.EndSession ToEventData(Marshalled.EndSession_V1 ses)
    {
        return new Data.EndSession
        {
            Duration = TimeSpan.FromSeconds(ses.Duration)
        };
    }

    /// <summary>
    /// Converts COM structure to StartRecording request (full logging)
    /// </summary>
    /// <param name="detail"></param>
    /// <returns></returns>
    private Data.StartRecording ToEventData(Marshalled.StartRecording detail)
    {
        return new Data.StartRecording()
        {
            FileName = detail.FileName,
            AllUsers = detail.AllUsers,
            RecordStartedByUser = detail.RecordStartedByUser,
            StartTime = detail.StartTime.ToDateTimeFromUnixEpoch()
        };
    }
    /// <summary>
    /// Converts COM structure to EndRecording request (full logging)
    /// </summary>
    /// <param name="detail"></param>
    /// <returns></returns>
    private Data.EndRecording ToEventData(Marshalled.EndRecording detail)
    {
        // The hash, its length and its offset are copied as given; RecordDuration is a count of
        // seconds.
        return new Data.EndRecording()
        {
            FileName = detail.FileName,
            AllUsers = detail.AllUsers,
            Hash = detail.Hash,
            HashLength = detail.HashLength,
            HashOffset = detail.HashOffset,
            RecordDuration = TimeSpan.FromSeconds(detail.RecordDuration),
            StartTime = detail.StartTime.ToDateTimeFromUnixEpoch(),
            EndTime = detail.EndTime.ToDateTimeFromUnixEpoch(),
            EndReason = detail.EndReason,
        };
    }
    /// <summary>
    /// Converts COM structure to FilesTransfer request (full logging)
    /// </summary>
    /// <param name="detail"></param>
    /// <returns></returns>
    private Data.FilesTransfer ToEventData(Marshalled.FilesTransfer detail)
    {
        // Files points to FileCount FileInfo structures laid out back to back, so element i starts
        // i times this size after it; with a size of 40 bytes, the third element (i = 2) would be
        // read at offset 80.
        int iMarsheledFileSize = Marshal.SizeOf(typeof(Marshalled.FileInfo));

        var files = new List<Data.FileInfo>();

        // A FileCount of zero yields an empty list without reading from Files.
        for (ulong i = 0; i < detail.FileCount; i++)
        {
            int marshaledFileOffset = iMarsheledFileSize * (int)i;
            IntPtr pFileInfo = new IntPtr(detail.Files.ToInt64() + (int)marshaledFileOffset);
            Marshalled.FileInfo oCurrentFile = (Marshalled.FileInfo)Marshal.PtrToStructure(pFileInfo, typeof(Marshalled.FileInfo));

            // Every file takes the direction of the whole transfer, converted through int, so the
            // two enums must share numeric values.
            files.Add(new Data.FileInfo
            {
                Direction = (Data.FileInfo.TransferDirection)((int)detail.Direction),
                Start = oCurrentFile.Start.ToDateTimeFromUnixEpoch(),
                End = oCurrentFile.End.ToDateTimeFromUnixEpoch(),
                Done = oCurrentFile.Done,
                ErrorMessage = oCurrentFile.ErrMsg,
                Name = oCurrentFile.Name,
                Size = oCurrentFile.Size
            });
        }

        return new Data.FilesTransfer()
        {
            Duration = TimeSpan.FromSeconds(detail.Duration),
            Files = files
        };
    }
}
