/*
 * Reads a whole object from an XML file and writes one back through XmlSerializer, so a file read
 * as a KolekcjaKolumn can be changed in memory and saved in full.
 */
using System.IO;
using System.Xml.Serialization;

namespace DaneKolDoZestBlok
{
    public static class Serializer
    {
        public static T DeserializeXMLFileToObject<T>(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // Read from the raw stream so the encoding named in the XML declaration is honoured.
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)serializer.Deserialize(stream);
            }
        }

        public static void SerializeObjectToXMLFile<T>(T obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // StreamWriter(path) overwrites any existing file and writes UTF-8.
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, obj);
            }
        }
    }
}
