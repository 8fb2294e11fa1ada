/*
 * Reads and writes an XML file of translation resources tagged with a server name and database
 * name, with each key and value stored as Base64. SaveXmlLanguage turns each translated text into
 * a Resource by assigning the Decoded properties, whose setters do the encoding, and then writes
 * the file. ReadXmlLanguage returns null when the file is missing. Both methods log any exception
 * and return null or false instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Types;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    [Serializable]
    public class LanguageResources : XmlSerializable<LanguageResources>
    {
        [XmlAttribute("ServerName")]
        public string ServerName { get; set; }

        [XmlAttribute("DatabaseName")]
        public string DatabaseName { get; set; }
        [XmlElement("Resources")]
        public List<Resource> Resources { get; set; }

        public static LanguageResources ReadXmlLanguage(string filePath)
        {
            try
            {
                // A missing file and an unreadable file both give null, so callers cannot tell the
                // two apart.
                return File.Exists(filePath) ? ReadXml(filePath) : null;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return null;
            }
        }

        public class Resource
        {
            [XmlAttribute("Key")]
            public String Key { get; set; }

            [XmlAttribute("Value")]
            public String Value { get; set; }

            [XmlAttribute("LanguageId")]
            public int LanguageId { get; set; }

            [XmlIgnore]
            public String DecodedKey
            {
                get { return Key.FromBase64String(); }
                set { Key = value.ToBase64String(); }
            }

            [XmlIgnore]
            public String DecodedValue
            {
                // Value holds Base64 of UTF-16 little-endian bytes, so "Hi" becomes bytes 48 00 69
                // 00 and is stored as "SABpAA=="; a null Value makes Convert.FromBase64String
                // throw ArgumentNullException.
                get { return Encoding.Unicode.GetString(Convert.FromBase64String(Value)); }
                set { Value = Convert.ToBase64String(Encoding.Unicode.GetBytes(value)); }
            }
        }

        public static bool SaveXmlLanguage(IEnumerable<ILanguageTranslatedText> items, string databaseName, string serverName, string filePath)
        {
            try
            {
                // Each item's LanguageKey and Text are encoded through the Decoded setters;
                // LanguageId is never set, so it is written as 0.
                var resources = items.Select(i => new Resource { DecodedKey = i.LanguageKey, DecodedValue = i.Text }).ToList();
                var xml = new LanguageResources() { ServerName = serverName, DatabaseName = databaseName, Resources = resources };
                // Returns whatever WriteXml reports, while any exception thrown during mapping or
                // writing is logged and becomes false.
                return xml.WriteXml(filePath);
            }
            catch (System.Exception ex)
            {
                Log.Exception(ex);
                return false;
            }
        }
    }
}
