// Stands in for Enterprise Library 5 Logging, which no registry serves: only what NormeFen calls.
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogWriter
    {
        readonly string defaultCategory;
        readonly IDictionary<string, List<TraceListener>> categorySources;

        public LogWriter(string defaultCategory, IDictionary<string, List<TraceListener>> categorySources)
        {
            this.defaultCategory = defaultCategory;
            this.categorySources = categorySources;
        }

        /// <summary>
        /// Hands the entry once to each listener of its categories, or of the default category when it has none.
        /// </summary>
        public void Write(LogEntry entry)
        {
            var categories = entry.Categories.Count == 0
                ? new[] { defaultCategory } : entry.Categories;
            var written = new HashSet<TraceListener>();
            foreach (string category in categories)
            {
                // Unknown categories are dropped here. Enterprise Library sends them to its
                // unprocessed-category source.
                if (!categorySources.TryGetValue(category, out var listeners))
                    continue;
                foreach (TraceListener listener in listeners)
                {
                    if (written.Add(listener))
                        listener.TraceData(new TraceEventCache(), category, entry.Severity, entry.EventId, entry);
                }
            }
        }
    }
}
