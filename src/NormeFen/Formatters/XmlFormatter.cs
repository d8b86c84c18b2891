using System.Collections.Specialized;
using System.IO;
using System.Xml;

using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace NormeFen.Formatters
{
    [ConfigurationElementType(typeof(CustomFormatterData))]
    public class XmlFormatter : LogFormatter
    {
        NameValueCollection Attributes;

        /// <summary>
        /// Holds the formatter's configuration attributes. The keys "prefix" and "namespace" are
        /// read on every Format call, and a missing key gives null.
        /// </summary>
        public XmlFormatter(NameValueCollection attributes)
        {
            Attributes = attributes;
        }
        /// <summary>
        /// Custom log formatter. Stores all log entry properties
        /// in an XML format.
        /// </summary>
        /// <param name="log">Log to format.</param>
        /// <returns>Formated logs string representation.</returns>
        public override string Format(Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry log)
        {
            // Prefix and root namespace passed via formatter attributes in config
            var prefix = Attributes["prefix"];
            var xmlns = Attributes["namespace"];

            string txt;
            using (StringWriter sw = new StringWriter())
            {
                // Format LogEntry into an xml document.
                XmlTextWriter textWriter = new XmlTextWriter(sw);
                textWriter.Formatting = Formatting.Indented;
                textWriter.Indentation = 2;
                // Passing false writes standalone="no" in the XML declaration.
                textWriter.WriteStartDocument(false);
                textWriter.WriteStartElement(prefix, "logEntry", xmlns);
                // The attributes and child elements use the root's namespace, so they share its
                // prefix.
                textWriter.WriteAttributeString("Severity", xmlns, log.Severity.ToString());
                // Converted to local time and formatted with the current culture, so the same
                // entry gives different text on different machines.
                textWriter.WriteAttributeString("Timestamp", xmlns, log.TimeStamp.ToLocalTime().ToString());
                textWriter.WriteElementString("Title", xmlns, log.Title);
                textWriter.WriteElementString("Message", xmlns, log.Message);
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                // The text is taken before the StringWriter is disposed at the end of the using
                // block.
                txt = sw.ToString();
            }
            // Return the xml representation of the log entry.
            return txt;
        }
    }
}
