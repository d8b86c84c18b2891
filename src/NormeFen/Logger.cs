/*
 * Sends log entries to an Enterprise Library LogWriter that is fetched once from the container.
 * Each Write overload builds a new Enterprise Library entry from its input and sets its message
 * and severity. The LogEntry overload also copies categories, priority, event ID and title. The
 * overload that takes only a string logs at Verbose, and every overload hands its entry to the
 * shared writer.
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using CommonServiceLocator;

namespace NormeFen
{
    public static class Logger
    {
        /// <summary>
        /// Resolved when the class is first used, so the Enterprise Library container must already
        /// be configured; a failure here surfaces as a type-initialization error on every Write.
        /// </summary>
        public static LogWriter writer = EnterpriseLibraryContainer.Current.GetInstance<LogWriter>();

        /// <param name="logEntry"></param>
        public static void Write(LogEntry logEntry)
        { 
            Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry evt = new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry();
            // A null message becomes a null string instead of throwing.
            evt.Message = logEntry.Message?.ToString();
            // Entries built with the one-argument LogEntry constructor have null Categories, so
            // the copy is skipped for them.
            if (logEntry.Categories != null)
            {
                foreach (string category in logEntry.Categories)
                {
                    evt.Categories.Add(category);
                }
            }
            evt.Priority = logEntry.Priority;
            evt.EventId = logEntry.EventId;
            evt.Title = logEntry.title;
            // NormeFen.TraceEventType uses the same numeric values as
            // System.Diagnostics.TraceEventType, so the cast keeps the meaning; for example,
            // Warning = 4 maps to Warning.
            evt.Severity = (System.Diagnostics.TraceEventType)logEntry.Severity;

            lock (new object())
            {
                writer.Write(evt);
            }
        }

        /// <param name="logEntry"></param>
        public static void Write(string logEntry)
        {
            Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry evt = new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry();
            evt.Message = logEntry;
            evt.Severity = System.Diagnostics.TraceEventType.Verbose;


            lock (new object())
            {
                writer.Write(evt);
            }
        }

        /// <param name="logEntry"></param>
        /// <param name="severity"></param>
        public static void Write(string logEntry, System.Diagnostics.TraceEventType severity)
        {
            Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry evt = new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry();
            evt.Message = logEntry;
            evt.Severity = severity;


            lock (new object())
            {
                writer.Write(evt);
            }
        }

        /// <param name="logEntry"></param>
        /// <param name="severity"></param>
        public static void Write(string logEntry, TraceEventType severity)
        {
            Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry evt = new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry();
            evt.Message = logEntry;
            evt.Severity = (System.Diagnostics.TraceEventType)severity;


            lock (new object())
            {
                writer.Write(evt);
            }
        }
    }
}
