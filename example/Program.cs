/*
 * Writes sample entries through each Logger.Write overload, then resets the console colour that
 * logging changed.
 */
using System;
using NormeFen;

class Program
{
    static void Main()
    {
        Logger.Write(new LogEntry("Disk almost full", Category.General, Priority.High, 1001,
            TraceEventType.Error, "Storage", null));
        Logger.Write("Service started");
        Logger.Write("Cache warmed", System.Diagnostics.TraceEventType.Information);
        // TraceEventType here is NormeFen's, as System.Diagnostics is not imported.
        Logger.Write("Retrying connection", TraceEventType.Warning);
        Logger.Write(new LogEntry("Entering Main", Category.Trace, Priority.Low, 1,
            TraceEventType.Start, "Program", null));
        Console.ResetColor();
    }
}
