// Stands in for Enterprise Library 5 Logging, which no registry serves: only what NormeFen calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using CommonServiceLocator;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    public class CustomTraceListenerData { }

    public class CustomFormatterData { }

    /// <summary>Handler of the loggingConfiguration section: hands on its XML.</summary>
    public class LoggingSettings : IConfigurationSectionHandler
    {
        /// <summary>
        /// Returns the raw XML node here, whereas Enterprise Library's LoggingSettings is a typed
        /// configuration section.
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public class ConfigurationElementTypeAttribute : Attribute
    {
        /// <summary>
        /// The type argument is dropped here; Enterprise Library keeps it as ConfigurationType.
        /// </summary>
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
        }
    }

    /// <summary>Builds the LogWriter from the application's loggingConfiguration section.</summary>
    public class EnterpriseLibraryContainer : ServiceLocatorImplBase
    {
        public static IServiceLocator Current { get; } = new EnterpriseLibraryContainer();

        /// <summary>
        /// Ignores serviceType and key and builds a new LogWriter from the section on every call,
        /// whereas Enterprise Library's container resolves the requested type.
        /// </summary>
        protected override object DoGetInstance(Type serviceType, string key)
        {
            var section = (XmlNode)ConfigurationManager.GetSection("loggingConfiguration");
            var formatters = new Dictionary<string, LogFormatter>();
            foreach (XmlElement add in section.SelectNodes("formatters/add"))
            {
                var attributes = new NameValueCollection();
                foreach (XmlAttribute attribute in add.Attributes)
                    attributes.Add(attribute.Name, attribute.Value);
                formatters[add.GetAttribute("name")] =
                    (LogFormatter)Activator.CreateInstance(Type.GetType(add.GetAttribute("type"), true), attributes);
            }
            var listeners = new Dictionary<string, TraceListener>();
            foreach (XmlElement add in section.SelectNodes("listeners/add"))
            {
                var listener = (CustomTraceListener)Activator.CreateInstance(Type.GetType(add.GetAttribute("type"), true));
                if (add.HasAttribute("formatter"))
                    listener.Formatter = formatters[add.GetAttribute("formatter")];
                listeners[add.GetAttribute("name")] = listener;
            }
            var categorySources = section.SelectNodes("categorySources/add").Cast<XmlElement>().ToDictionary(
                source => source.GetAttribute("name"),
                source => source.SelectNodes("listeners/add").Cast<XmlElement>()
                    .Select(add => listeners[add.GetAttribute("name")]).ToList());
            return new LogWriter(((XmlElement)section).GetAttribute("defaultCategory"), categorySources);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return new[] { DoGetInstance(serviceType, null) };
        }
    }
}
