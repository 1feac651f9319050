/*
 * Converts objects to and from strings with three .NET serializers. DataContractSerializer handles
 * XML for a single object, or for a list under a caller-chosen root name and namespace.
 * XmlSerializer handles plain XML, and DataContractJsonSerializer handles JSON. Each call builds
 * its own serializer and in-memory writer or reader, so the methods share no state and can be
 * called in any order. Data-contract XML is read through an XmlTextReader with XmlResolver
 * cleared, so external resources named in the input are not fetched.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace daltebex.Helpers.Data
{
    public static class Serialization
    {
        public static string SerializeDataContractObjectToString<T>(T theObject)
            where T : new()
        {
            var xmlString = string.Empty;

            var sb = new StringBuilder();
            var xmlWrite = XmlWriter.Create(sb);

            var serializer = new DataContractSerializer(typeof(T));
            serializer.WriteObject(xmlWrite, theObject);
            // The writer buffers its output, so it is flushed before the StringBuilder is read;
            // without the flush the returned string could be cut short.
            xmlWrite.Flush();

            xmlString = sb.ToString();
            xmlWrite.Close();

            return xmlString;
        }

        /// <summary>
        /// The document root must match T's data contract name and namespace, or ReadObject throws.
        /// </summary>
        public static T DeserializeStringToDataContractObject<T>(string xml)
            where T : new()
        {
            var serializer = new DataContractSerializer(typeof(T));
            XmlReader xmlReader = new XmlTextReader(new StringReader(xml)) { XmlResolver = null };

            var data = (T)serializer.ReadObject(xmlReader);

            return data;
        }

        /// <summary>
        /// T is the list type and K its element type; K appears only in the constraint, so callers
        /// must name both type arguments explicitly.
        /// </summary>
        public static string SerializeListOfDataContractObjectToString<T, K>(T theObject, string root, string ns)
            where T : IList<K>, new()
        {
            var xmlString = string.Empty;

            var sb = new StringBuilder();
            var xmlWrite = XmlWriter.Create(sb);

            // root and ns replace the default root element name and namespace; reading the string
            // back needs the same pair, or the root does not match and ReadObject throws.
            var serializer = new DataContractSerializer(typeof(T), root, ns);
            serializer.WriteObject(xmlWrite, theObject);
            xmlWrite.Flush();

            xmlString = sb.ToString();
            xmlWrite.Close();

            return xmlString;
        }

        public static T DeserializeStringToListOfDataContractObject<T, K>(string xml, string root, string ns)
            where T : IList<K>, new()
        {
            var serializer = new DataContractSerializer(typeof(T), root, ns);
            XmlReader xmlReader = new XmlTextReader(new StringReader(xml)) { XmlResolver = null };

            var data = (T)serializer.ReadObject(xmlReader);

            return data;
        }


        /// <summary>
        /// ns lets callers control the namespace declarations on the output; null keeps
        /// XmlSerializer's default declarations.
        /// </summary>
        public static string XmlSerialize<T>(T toSerialize, XmlSerializerNamespaces ns = null)
            where T : class
        {
            var xs = new XmlSerializer(typeof(T));
            var ms = new MemoryStream();
            xs.Serialize(ms, toSerialize, ns);

            // The whole stream is decoded as UTF-8, which is the encoding XmlSerializer uses by
            // default when it writes to a stream.
            var result = Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);

            ms.Close();

            return result;
        }

        public static T XmlDeserialize<T>(string toDeserialize, string rootElement = "")
            where T : class
        {
            // rootElement names the root element; an empty one uses the type's own root name.
            var xs = string.IsNullOrEmpty(rootElement)
                ? new XmlSerializer(typeof(T))
                : new XmlSerializer(typeof(T), new XmlRootAttribute(rootElement));

            // The document root must match the type's root name or the given rootElement, or
            // Deserialize throws InvalidOperationException.
            return (T)xs.Deserialize(XmlReader.Create(new StringReader(toDeserialize)));
        }

        public static string JsonSerialize<T>(T toSerialize)
        {
            var result = string.Empty;

            try
            {
                DataContractJsonSerializer ser;
                // An interface has no data contract of its own, so the value's runtime type is
                // used instead; with a null value GetType throws, and that exception ends up in
                // the catch below.
                if (typeof(T).IsInterface)
                {
                    ser = new DataContractJsonSerializer(toSerialize.GetType());
                }
                else
                {
                    ser = new DataContractJsonSerializer(typeof(T));
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    ser.WriteObject(ms, toSerialize);
                    result = Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
                }
            }
            catch
            {
            }

            // Any failure while serializing leaves result empty, so callers get an empty string
            // instead of an exception.
            return result;
        }

        /// <summary>
        /// Unlike JsonSerialize, errors propagate here; the input is encoded as UTF-8 before
        /// reading, and T must be a type the JSON serializer can construct.
        /// </summary>
        public static T JsonDeserialize<T>(string serialized)
        {
            var result = default(T);

            var ser = new DataContractJsonSerializer(typeof(T));

            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(serialized)))
            {
                result = (T)ser.ReadObject(ms);
            }

            return result;
        }
    }
}
