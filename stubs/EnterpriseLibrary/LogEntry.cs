// Stands in for Enterprise Library 5 Logging, which no registry serves: only what NormeFen calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public string Message { get; set; }
        public string Title { get; set; }
        public ICollection<string> Categories { get; set; } = new List<string>();
        public int Priority { get; set; }
        public int EventId { get; set; }
        public TraceEventType Severity { get; set; }
        public DateTime TimeStamp { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// One line here; Enterprise Library's ToString uses its multi-line default text template.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0:u} {1} {2}: {3}", TimeStamp, Severity, Title, Message);
        }
    }
}
