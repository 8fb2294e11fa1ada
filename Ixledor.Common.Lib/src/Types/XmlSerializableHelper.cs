/*
 * Serializes and deserializes TClass instances with XmlSerializer to and from strings, files,
 * embedded resources and streams. Each read and write method clears LastException on entry and,
 * instead of throwing, stores the caught exception there and returns null or false. GetXml and
 * WriteXml both build on WriteXmlIntoStream, while the readers deserialize with a serializer made
 * for typeof(TClass).
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Types
{
    public static class XmlSerializableHelper<TClass> where TClass : class
    {
        private const string XmlDeclaration1 = "<?xml version=\"1.0\"?>";
        private const string XmlDeclaration2 = " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";
        private const string XmlDeclaration3 = " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"";

        /// <summary>
        /// A single static slot per TClass, shared by every caller and thread using that type; the
        /// next call clears it.
        /// </summary>
        public static Exception LastException { get; private set; }

        /// <summary>
        /// Serializes into memory through WriteXmlIntoStream, reads the bytes back as UTF-8 text,
        /// then optionally strips formatting, declaration and namespaces.
        /// </summary>
        public static string GetXml(TClass cls, bool includeXmlDeclaration = true, bool includeXmlNamespace = false)
        {
            string xml;

            using (var stream = new MemoryStream())
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                WriteXmlIntoStream(cls, stream);

                stream.Position = 0;
                xml = reader.ReadToEnd();

                if (!includeXmlDeclaration)
                {
                    // Collapses only CRLF line breaks between tags with no indent or two spaces of
                    // indent, so deeper levels keep theirs; for example "<A>\r\n  <B>" becomes
                    // "<A><B>". The declaration is removed only where the text matches
                    // XmlDeclaration1 exactly.
                    xml = xml.Replace(">\r\n<", "><");
                    xml = xml.Replace(">\r\n  <", "><");
                    xml = xml.Replace(XmlDeclaration1, "");
                } 

                if (!includeXmlNamespace)
                {
                    // Removes the xsi and xsd namespace declarations XmlSerializer writes on the
                    // root element by default.
                    xml = xml.Replace(XmlDeclaration2, "");
                    xml = xml.Replace(XmlDeclaration3, "");
                }
            }

            return xml;
        }

        public static TClass SetXml(string xml)
        {
            try
            {
                LastException = null;

                var serializer = new XmlSerializer(typeof(TClass));

                using (var stream = new MemoryStream())
                using (var writer = new StreamWriter(stream, Encoding.UTF8))
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    // Flushing before rewinding pushes the writer's buffered characters into the
                    // stream; without it the reader would see little or nothing.
                    writer.Write(xml);
                    writer.Flush();

                    stream.Position = 0;

                    return (TClass)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                LastException = ex;
                return default(TClass);
            }
        }

        public static bool WriteXml(TClass cls, string fileName)
        {
            try
            {
                LastException = null;

                // StreamWriter creates or overwrites the file; serialization writes straight to
                // its BaseStream, and disposing the writer closes the file.
                using (var writer = new StreamWriter(fileName))
                {
                    if (!WriteXmlIntoStream(cls, writer.BaseStream))
                        return false;
                }
            }
            catch (Exception ex)
            {
                LastException = ex;
                return false;
            }
            return true;
        }

        public static bool WriteXmlIntoStream(TClass cls, Stream stream)
        {
            try
            {
                LastException = null;

                // Uses the runtime type, so a derived instance writes its own members, whereas the
                // readers deserialize as typeof(TClass); a null cls fails here and returns false.
                var serializer = new XmlSerializer(cls.GetType());
                serializer.Serialize(stream, cls);
                // Rewinding lets GetXml read the result back; it requires a seekable stream,
                // otherwise the method returns false.
                stream.Position = 0;
            }
            catch (Exception ex)
            {
                LastException = ex;
                return false;
            }
            return true;
        }

        public static TClass ReadXml(string fileName)
        {
            try
            {
                LastException = null;

                var serializer = new XmlSerializer(typeof(TClass));

                using (var reader = new StreamReader(fileName))
                {
                    return (TClass)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                LastException = ex;
                return default(TClass);
            }
        }

        public static TClass ReadXmlString(string xml)
        {
            try
            {
                LastException = null;

                var serializer = new XmlSerializer(typeof(TClass));

                // Reads the string directly, without the UTF-8 byte round trip SetXml performs.
                using (TextReader reader = new StringReader(xml))
                {
                    return (TClass)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                LastException = ex;
                return default(TClass);
            }
        }

        public static TClass ReadXmlFromResource(string resourceFileName, Assembly assembly)
        {
            try
            {
                LastException = null;

                using (var stream = assembly.GetManifestResourceStream(resourceFileName))
                {
                    // A missing resource, or a name that is not the full manifest name, yields
                    // null while LastException stays null.
                    if (stream == null) return default(TClass);

                    var serializer = new XmlSerializer(typeof(TClass));
                    return (TClass)serializer.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                LastException = ex;
                return default(TClass);
            }
        }

        public static TClass ReadXmlFromStream(Stream stream)
        {
            try
            {
                LastException = null;

                if (stream == null) return default(TClass);

                var serializer = new XmlSerializer(typeof(TClass));
                return (TClass)serializer.Deserialize(stream);
            }
            catch (Exception ex)
            {
                LastException = ex;
                return default(TClass);
            }
            finally
            {
                // The stream is closed on every path, success included, so callers cannot reuse it
                // afterwards.
                if (stream != null)
                    stream.Close();
            }
        }

        public static bool ShouldSerialize<TField>(TField target, TField defaultValue = default(TField))
        {
            // object.Equals treats two nulls as equal, so a null target against a null default is
            // not serialized.
            return !Equals(target, defaultValue);
        }
    }
}
