/*
 * Checks what Logger.Write prints to the console for each overload. Most cases parse the output as
 * one XML element and read its Severity attribute and its Title and Message elements. One case
 * reads the plain-text line, and one reads the colour left behind. Console.Out and the colour are
 * process-wide, so the assembly turns off parallel test runs.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NormeFen.Tests
{
    public class LoggerTests
    {
        static readonly XNamespace Log = "urn:normefen:log";

        // Runs a write with the console redirected, and returns what reached it.
        static string Captured(Action write)
        {
            // Console.Out is restored in finally, so a write that throws leaves no later test
            // writing into this buffer.
            var output = new StringWriter();
            var original = Console.Out;
            Console.SetOut(output);
            try { write(); }
            finally { Console.SetOut(original); }
            return output.ToString();
        }

        static XElement Xml(Action write)
        {
            // Parse needs exactly one root element, so output from two listeners or any plain text
            // fails the test here.
            return XDocument.Parse(Captured(write)).Root;
        }

        [Fact]
        public void WriteLogEntry_ComesOutAsXmlWithSeverityTitleAndMessage()
        {
            var xml = Xml(() => Logger.Write(new LogEntry("Disk almost full", Category.Exception,
                Priority.High, 1001, TraceEventType.Error, "Storage", null)));

            Assert.Equal("Error", (string)xml.Attribute(Log + "Severity"));
            Assert.Equal("Storage", (string)xml.Element(Log + "Title"));
            Assert.Equal("Disk almost full", (string)xml.Element(Log + "Message"));
        }

        [Fact]
        public void WriteString_ComesOutAtVerbose()
        {
            // No severity is given, so this checks the level the overload picks.
            var xml = Xml(() => Logger.Write("Service started"));

            Assert.Equal("Verbose", (string)xml.Attribute(Log + "Severity"));
            Assert.Equal("Service started", (string)xml.Element(Log + "Message"));
        }

        [Fact]
        public void WriteStringWithSystemSeverity_ComesOutAtThatSeverity()
        {
            var xml = Xml(() => Logger.Write("Cache warmed", System.Diagnostics.TraceEventType.Information));

            Assert.Equal("Information", (string)xml.Attribute(Log + "Severity"));
            Assert.Equal("Cache warmed", (string)xml.Element(Log + "Message"));
        }

        [Fact]
        public void WriteStringWithNormeFenSeverity_ComesOutAtTheSystemSeverityOfThatName()
        {
            // The NormeFen type is used here because System.Diagnostics is not imported; the XML
            // must show the system level with the same name.
            var xml = Xml(() => Logger.Write("Retrying connection", TraceEventType.Warning));

            Assert.Equal("Warning", (string)xml.Attribute(Log + "Severity"));
            Assert.Equal("Retrying connection", (string)xml.Element(Log + "Message"));
        }

        [Fact]
        public void XmlFormatter_RootIsInTheConfiguredPrefixAndNamespace()
        {
            var xml = Xml(() => Logger.Write("Service started"));

            Assert.Equal(Log + "logEntry", xml.Name);
            Assert.Equal("log", xml.GetPrefixOfNamespace(Log));
        }

        [Theory]
        [InlineData(System.Diagnostics.TraceEventType.Error, ConsoleColor.Red)]
        [InlineData(System.Diagnostics.TraceEventType.Critical, ConsoleColor.Red)]
        [InlineData(System.Diagnostics.TraceEventType.Information, ConsoleColor.Yellow)]
        [InlineData(System.Diagnostics.TraceEventType.Start, ConsoleColor.Green)]
        [InlineData(System.Diagnostics.TraceEventType.Stop, ConsoleColor.Green)]
        [InlineData(System.Diagnostics.TraceEventType.Verbose, ConsoleColor.White)]
        public void ConsoleTraceListener_ColourFollowsSeverity(System.Diagnostics.TraceEventType severity, ConsoleColor colour)
        {
            // DarkGray matches no expected colour, so the assertion passes only if the write
            // changed it; Captured restores the writer but not the colour.
            Console.ForegroundColor = ConsoleColor.DarkGray;

            Captured(() => Logger.Write("Coloured", severity));

            Assert.Equal(colour, Console.ForegroundColor);
        }

        [Fact]
        public void ConsoleTraceListenerWithoutFormatter_PrintsTheEntryAsOneLineOfText()
        {
            var text = Captured(() => Logger.Write(new LogEntry("Entering Main", Category.Trace,
                Priority.Low, 1, TraceEventType.Start, "Program", null)));

            // EndsWith skips the timestamp that opens the line; the rest follows the stub
            // LogEntry.ToString layout of severity, title, colon and message.
            Assert.EndsWith(" Start Program: Entering Main" + Environment.NewLine, text);
            // RemoveEmptyEntries drops the empty piece after the final newline, so a single
            // remaining piece means one line.
            Assert.Single(text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void EntryWithoutCategories_IsWrittenToTheDefaultCategory()
        {
            // An entry built from a message alone carries no category, so this expects the default
            // category's listener to print it as XML.
            var xml = Xml(() => Logger.Write(new LogEntry("No category")));

            Assert.Equal("No category", (string)xml.Element(Log + "Message"));
        }

        [Fact]
        public void WriteLogEntry_WithAnObjectMessage_WritesItsText()
        {
            var xml = Xml(() => Logger.Write(new LogEntry(new InvalidOperationException("Queue stalled"))));

            // An exception that was never thrown has no stack trace, so its ToString is just the
            // type name, a colon and the message.
            Assert.Equal("System.InvalidOperationException: Queue stalled", (string)xml.Element(Log + "Message"));
        }
    }
}
