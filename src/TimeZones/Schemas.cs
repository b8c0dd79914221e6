using System.Xml.Schema;
using System.Reflection;

namespace TimeZones
{
    public static class Schemas
    {
        /// <summary>
        /// Gets a schema for this library public interface (XML) encapsulated within the current executable or library as an embedded resource.
        /// </summary>
        /// <value>The "TimeZonesSchema" XSD schema.</value>
        public static XmlSchema TimeZonesSchema
        {
            get
            {
                // Each access opens the resource and parses it again. The name must match the
                // embedded resource exactly; a missing resource yields a null stream. The null
                // handler makes schema errors throw.
                using (var schemaFileStream = typeof(Schemas).Assembly.GetManifestResourceStream("TimeZones.cymenex-timezones.xsd"))
                    return XmlSchema.Read(schemaFileStream, null);
            }
        }
    }
}
