/*
 * Holds the values a caller fills in before passing the entry to Logger.Write, which copies them
 * onto an Enterprise Library entry. Each constructor initializes a different set of members, so
 * some members can be left null depending on which one is used.
 */
using System.Collections.Generic;

namespace NormeFen
{
    public class LogEntry
    {
        public object Message { get; set; }
        /// <summary>
        /// The default of zero matches Priority.Lowest.
        /// </summary>
        public int Priority { get; set; }  //default: 0
        public int EventId { get; set; }
        public ICollection<string> Categories { get; set; }
        public TraceEventType Severity { get; set; }
        public string title { get; set; }
        public IDictionary<string, object> properties { get; set; }

        public Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry logEntry;

        public LogEntry()
        {
            logEntry = new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry();
            Categories = new List<string>();
        }

        public LogEntry(object message, string category, int priority,
            int eventId, TraceEventType severity,
            string title, IDictionary<string, object> properties)
        {
            this.Message = message;
            this.Priority = priority;
            this.Categories = new List<string>();
            // The list starts with exactly the one category given.
            this.Categories.Add(category);
            this.EventId = eventId;
            this.Severity = severity;
            this.title = title;
            this.properties = properties;
        }

        /// <summary>
        /// Categories stays null here, and Severity is set to Verbose.
        /// </summary>
        public LogEntry(object message)
        {
            this.Message = message;
            this.Severity = TraceEventType.Verbose;
        }
    }
}
