using System.IO;
using System.Xml.Serialization;

namespace IxdaTor.Util
{
    public static class XMLSerialization
    {
        public static T Deserialize<T>(string xml)
        {
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        /// <summary>
        /// Serializes with the runtime type of the value.
        /// </summary>
        public static string Serialize(object value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// False, with the default value, when the text is not a serialized T.
        /// </summary>
        public static bool TryDeserialize<T>(string xml, out T value)
        {
            try
            {
                value = Deserialize<T>(xml);
                return true;
            }
            catch
            {
                value = default(T);
                return false;
            }
        }
    }
}
