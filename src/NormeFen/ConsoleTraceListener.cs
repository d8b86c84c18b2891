/*
 * Writes log output to the console and colors each line by the severity of the latest Enterprise
 * Library entry it has formatted. TraceData formats an incoming entry with the configured
 * Formatter when one is set, or uses the data's ToString otherwise, and passes the text to
 * WriteLine. The entry is kept in a field that TraceData and WriteLine share, so the color depends
 * on the last entry that took the formatted path. The console color is set before each line and is
 * never reset afterwards.
 */
using System;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace NormeFen
{
    [ConfigurationElementType(typeof(CustomTraceListenerData))]
    public class ConsoleTraceListener : CustomTraceListener
    {
        /// <summary>
        /// Set only in TraceData and stays null until a formatted entry arrives, so until then
        /// WriteLine prints without changing the color.
        /// </summary>
        Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry logEntry;

        public ConsoleTraceListener()
        {

        }
        public override void TraceData(TraceEventCache eventCache, string source,
            System.Diagnostics.TraceEventType eventType, int id, object data)
        {
            // Both checks must pass; an entry that arrives while no formatter is configured falls
            // through to ToString and does not update the stored entry.
            if (data is Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry && this.Formatter != null)
            {
                logEntry = data as Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry;
                WriteLine(Formatter.Format(logEntry));
            }
            else
            {
                WriteLine(data.ToString());
            }
        }

        public override void Write(string message)
        {
            Console.Write(message);
        }

        public override void WriteLine(string message)
        {
            // Severities not matched below, such as Warning, leave the console color as it was
            // after the previous line.
            if (logEntry != null)
            {
                switch (logEntry.Severity)
                {
                    case System.Diagnostics.TraceEventType.Error:
                    case System.Diagnostics.TraceEventType.Critical:
                        Console.ForegroundColor = ConsoleColor.Red;
                        break;
                    case System.Diagnostics.TraceEventType.Information:
                        Console.ForegroundColor = ConsoleColor.Yellow;
                        break;
                    case System.Diagnostics.TraceEventType.Start:
                    case System.Diagnostics.TraceEventType.Stop:
                        Console.ForegroundColor = ConsoleColor.Green;
                        break;
                    case System.Diagnostics.TraceEventType.Verbose:
                        Console.ForegroundColor = ConsoleColor.White;
                        break;
                }
            }
            Console.WriteLine(message);
        }
    }
}
