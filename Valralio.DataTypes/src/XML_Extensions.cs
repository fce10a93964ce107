/*
 * XmlSerializer based reading of objects kept as XML text, e.g. a CAN receive template file.
 */
using System.IO;
using System.Xml.Serialization;

namespace Valralio.XMLHelpers
{
    public static class XML_Extensions
    {
        public static T FromXml<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
