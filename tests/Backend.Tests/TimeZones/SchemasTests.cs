using System.Xml.Linq;
using System.Xml.Schema;
using TimeZones;
using Xunit;

namespace Backend.Tests.TimeZones
{
    public class SchemasTests
    {
        [Fact]
        public void EmbeddedSchemaAcceptsAListOfTimeZonesOnly()
        {
            var schemas = new XmlSchemaSet();
            schemas.Add(Schemas.TimeZonesSchema);

            XDocument.Parse("<TimeZones><TimeZone>Europe/Madrid</TimeZone></TimeZones>").Validate(schemas, null);
            Assert.Throws<XmlSchemaValidationException>(() =>
                XDocument.Parse("<Zones><TimeZone>Europe/Madrid</TimeZone></Zones>").Validate(schemas, null));
        }
    }
}
