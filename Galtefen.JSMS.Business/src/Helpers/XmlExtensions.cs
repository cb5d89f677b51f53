/*
 * Serializes any value to UTF-8 XML in a new in-memory stream that is rewound and returned to the
 * caller, who owns and disposes it; a null value gives null.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.Helpers
{
    public static class XmlExtensions
    {
        public static Stream SerializeAsXml<T>(this T value)
        {
            if (value == null)
                return null;
            MemoryStream memoryStream = new MemoryStream();
            XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = Encoding.UTF8 };
            // The final true leaves memoryStream open when the writer is disposed, and
            // UTF8Encoding(false) writes no byte-order mark.
            using (StreamWriter stringWriter = new System.IO.StreamWriter(memoryStream, new UTF8Encoding(false), 1024, true))
            using (XmlWriter writer = System.Xml.XmlWriter.Create(stringWriter, settings))
            {
                xmlserializer.Serialize(writer, value);
            }
            memoryStream.Position = 0;
            return memoryStream;
        }
    }
}
