/*
 * Serializes any object to an XML string with XmlSerializer for its static type T.
 */
namespace OnlineSOUtils.Utils
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    public static class Serializer
    {
        public static string ObjectToXMLGeneric<T>(T item)
        {
            string xmlstring = null;
            XmlWriterSettings settings = new XmlWriterSettings();

            settings.ConformanceLevel = ConformanceLevel.Document;
            settings.Indent = true;
            settings.CloseOutput = true;
            settings.Encoding = Encoding.UTF8;
            settings.OmitXmlDeclaration = false;
            settings.NamespaceHandling = NamespaceHandling.OmitDuplicates;

            using (StringWriter stringWriter = new StringWriter())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                serializer.Serialize(stringWriter, item);

                try
                {
                     // A StringWriter reports UTF-16, so the XML declaration names utf-16; Replace
                     // rewrites that label, and any other "utf-16" text in the output, to utf-8,
                     // while the result stays a .NET string.
                     xmlstring = stringWriter.ToString().Replace("utf-16", "utf-8");
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            return xmlstring;
        }
    }
}
