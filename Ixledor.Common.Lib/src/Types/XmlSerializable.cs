/*
 * Gives a self-typed class XML save and load methods by forwarding each call to
 * XmlSerializableHelper closed over the same TClass, so failures show up as null or false with the
 * cause in LastException. ReadXml stores the file it read in FileName, which WriteXml falls back
 * to when given no name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Types
{
    [Serializable]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public abstract class XmlSerializable<TClass> where TClass : XmlSerializable<TClass>, new()
    {
        /// <summary>
        /// Static per TClass, so it reflects the most recent helper call for any instance of that
        /// class.
        /// </summary>
        public static Exception LastException { get { return XmlSerializableHelper<TClass>.LastException; } }

        /// <summary>
        /// Excluded from XML output and input; it exists only in memory.
        /// </summary>
        [XmlIgnore]
        public string FileName { get; set; }

        public string GetXml(bool includeXmlDeclaration = true, bool includeXmlNamespace = false)
        {
            return XmlSerializableHelper<TClass>.GetXml((TClass)this, includeXmlDeclaration, includeXmlNamespace);
        }

        public static TClass SetXml(string xml)
        {
            return XmlSerializableHelper<TClass>.SetXml(xml);
        }

        public bool WriteXml(string fileName = null)
        {
            // If both the argument and FileName are null, opening the file fails and the method
            // returns false.
            return XmlSerializableHelper<TClass>.WriteXml((TClass)this, fileName ?? FileName);
        }

        public bool WriteXmlIntoStream(Stream stream)
        {
            return XmlSerializableHelper<TClass>.WriteXmlIntoStream((TClass)this, stream);
        }

        public static TClass ReadXml(string fileName)
        {
            var obj = XmlSerializableHelper<TClass>.ReadXml(fileName);
            if (obj != null)
                obj.FileName = fileName;
            return obj;
        }

        public static TClass ReadXmlFromResource(string resourceFileName, Assembly assembly)
        {
            return XmlSerializableHelper<TClass>.ReadXmlFromResource(resourceFileName, assembly);
        }

        public static TClass ReadXmlFromStream(Stream stream)
        {
            return XmlSerializableHelper<TClass>.ReadXmlFromStream(stream);
        }

        /// <summary>
        /// For example ShouldSerialize(0) is false and ShouldSerialize(5) is true.
        /// </summary>
        public static bool ShouldSerialize<TField>(TField target, TField defaultValue = default(TField))
        {
            return XmlSerializableHelper<TClass>.ShouldSerialize(target, defaultValue);
        }
    }
}
