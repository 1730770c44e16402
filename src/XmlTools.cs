/*
 * Writes an object of type T to an XML file and reads one back with XmlSerializer; both methods
 * rethrow any exception from the file or the serializer to the caller.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Zallavo
{
    class XmlTools
    {
        /// <summary>
        /// XML序列化
        /// </summary>
        /// <typeparam name="T">序列化对象类型</typeparam>
        /// <param name="obj">要序列化对象实例</param>
        /// <param name="filePath">保存文件路径</param>
        public static void SerializeToXml<T>(string filePath, T obj)
        {
            try
            {
                // StreamWriter creates or overwrites the file at filePath, and the using block
                // closes it even when serialization throws.
                using (StreamWriter sw = new StreamWriter(filePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(sw, obj);
                }
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        public static T DeserializeFromXml<T>(string filePath)
        {
            try
            {
                // A missing file is reported as an ArgumentNullException that carries the path in
                // its message, before any reader is opened.
                if (!File.Exists(filePath))//判断文件是否存在
                    throw new ArgumentNullException(filePath+" not Exists");

                using (StreamReader sr = new StreamReader(filePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    // DTDs are ignored and no resolver is set, so external entities and referenced
                    // documents are not fetched while reading.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                    using (XmlReader reader = XmlReader.Create(sr, settings))
                    {
                        // The cast assumes the root element matches T; a mismatched document makes
                        // Deserialize throw InvalidOperationException.
                        T importLine = (T)serializer.Deserialize(reader);
                        return importLine;
                    }
                }
            }
            catch (Exception error)
            {
                throw error;
            }
        }
    }
}
