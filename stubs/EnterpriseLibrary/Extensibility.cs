// Stands in for Enterprise Library 5 Logging, which no registry serves: only what NormeFen calls.
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    public abstract class LogFormatter
    {
        public abstract string Format(LogEntry log);
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    public abstract class CustomTraceListener : TraceListener
    {
        public Formatters.LogFormatter Formatter { get; set; }
    }
}
