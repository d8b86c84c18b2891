using System;

namespace NormeFen
{
    /// <summary>
    /// Values match System.Diagnostics.TraceEventType one for one, so a numeric cast between the
    /// two keeps the meaning. Keep them in step when adding members.
    /// </summary>
    public enum TraceEventType
    {
        Critical = 1, //The event represents a critical error
        Error = 2, //The event represents an error 
        Warning = 4, //The event represents a warning
        Information = 8, //The event is informational
        Verbose = 16, //The event is verbose
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Start = 256, //A start event occurred
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Stop = 512, //A stop event occurred
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Suspend = 1024, //A suspend event occurred
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Resume = 2048, //A resume event occurred
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Transfer = 4096, //A transfer event occurred
    }

    /// <summary>
    /// Plain int constants that can be assigned directly to LogEntry.Priority, whose default of 0
    /// equals Lowest.
    /// </summary>
    public struct Priority
    {
        public const int Lowest     =  0;
        public const int Low        =  1;
        public const int Normal     =  2;
        public const int High       =  3;
        public const int Highest    =  4;
    }

    /// <summary>
    /// Category names are plain strings, and LogEntry takes one of them as its category.
    /// </summary>
    public struct Category
    {
        public const string General = "General";
        public const string Trace = "Trace";
        public const string Exception = "Exception";
    }
}
