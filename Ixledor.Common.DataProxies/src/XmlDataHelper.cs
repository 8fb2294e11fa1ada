/*
 * Turns XML fragments of repeated elements into lists of objects or values. Each entry point
 * strips two character references and wraps the fragment in a root element so that sibling
 * elements parse together. It returns null for null, empty or element-less input. Object mapping
 * creates one instance per element and copies each XML attribute into the writable property of the
 * same name, converting the text with ConvertXmlChangeType. Properties marked DataAdaptorAttribute
 * are filled by mapping the same element again into a nested type. An interface's item type comes
 * from the IoC container or from RegisterObjectType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Common.DataProxies
{
    public static class XmlDataHelper
    {
        /// <summary>
        /// Fallback from interface to concrete type, consulted only when the IoC container has no
        /// registration.
        /// </summary>
        private static readonly Dictionary<Type, Type> ObjectRepository = new Dictionary<Type, Type>();
        private static readonly string[] InvalidXmlSequences = { "&#x3;", "&#x0C;" };


        public static List<TValue> GetValueList<TValue>(string xmlData)
        {
            if (string.IsNullOrEmpty(xmlData))
            {
                return null;
            }

            xmlData = RemoveInvalidElements(ref xmlData);
            var doc = XDocument.Parse("<root>" + xmlData + "</root>");

            if (doc.Root == null)
            {
                throw new XmlException("XML root node not be found");
            }

            if (!doc.Root.HasElements)
            {
                return null;
            }

            var @type = typeof(TValue);
            var result = new List<TValue>();

            foreach (var element in doc.Root.Elements())
            {
                // Only each element's first attribute is read, so every element needs one, e.g.
                // two elements whose first attributes are 1 and 2, read as int, give [1, 2].
                var value = (TValue)ConvertXmlChangeType(element.FirstAttribute.Value, @type);
                result.Add(value);
            }
            return result;
        }
        public static List<T> MapXmlData<T>(this string xmlData)
        {
            if (string.IsNullOrEmpty(xmlData))
            {
                return null;
            }

            xmlData = RemoveInvalidElements(ref xmlData);
            var doc = XDocument.Parse("<root>" + xmlData + "</root>");

            if (doc.Root == null)
            {
                throw new XmlException("XML root node not be found");
            }

            if (!doc.Root.HasElements)
            {
                return null;
            }
            // The instance from CreateType only supplies its runtime type and is discarded. Each
            // element gets a fresh instance from Activator, so that type needs a public
            // parameterless constructor.
            return MapXmlData<T>(CreateType<T>().GetType(), doc.Root.Elements());
        }
        public static List<TInterface> MapXmlData<TInterface, TClass>(string xmlData) where TInterface : class where TClass : TInterface, new()
        {
            if (string.IsNullOrEmpty(xmlData))
            {
                return null;
            }

            xmlData = RemoveInvalidElements(ref xmlData);
            var doc = XDocument.Parse("<root>" + xmlData + "</root>");

            if (doc.Root == null)
            {
                throw new XmlException("XML root node not be found");
            }

            if (!doc.Root.HasElements)
            {
                return null;
            }
            // TClass is the item type directly, so no IoC or registry lookup happens.
            return MapXmlData<TInterface>(typeof(TClass), doc.Root.Elements());
        }
        public static T MapXmlFirstData<T>(this string xmlData)
        {
            xmlData = RemoveInvalidElements(ref xmlData);

            // Null or element-less input yields default(T); otherwise only the first mapped item
            // is returned.
            var result = xmlData != null ? MapXmlData<T>(xmlData) : null;
            return result != null ? result.FirstOrDefault() : default(T);
        }
        public static TInterface MapXmlFirstData<TInterface, TClass>(string xmlData) where TInterface : class where TClass : TInterface, new()
        {
            var result = xmlData != null ? MapXmlData<TInterface, TClass>(xmlData) : null;
            return result != null ? result.FirstOrDefault() : default(TInterface);
        }
        /// <summary>
        /// The first registration for an interface wins, and later calls with the same key are
        /// ignored.
        /// </summary>
        public static void RegisterObjectType(Type interfaceType, Type objectType)
        {
            if (ObjectRepository.ContainsKey(interfaceType))
            {
                return;
            }
            ObjectRepository.Add(interfaceType, objectType);
        }

        /// <summary>
        /// Checks run in order, with string, bool, byte array, TimeSpan and enum before the generic
        /// paths. Strings are HTML-decoded. Bool is true only for exactly "1", so "true" gives
        /// false. Unparsable TimeSpan text gives null. Enums need an integer, e.g. "2" gives the
        /// member with value 2, while a member name throws FormatException.
        /// </summary>
        private static object ConvertXmlChangeType(string xmlValue, Type conversionType)
        {
            if (conversionType == typeof(string))
            {
                return xmlValue.HtmlDecode();
            }
            if (conversionType == typeof(bool))
            {
                return xmlValue == "1";
            }
            if (conversionType == typeof(byte[]))
            {
                return xmlValue.FromBase64StringToBytes();
            }
            if (conversionType == typeof(TimeSpan))
            {
                TimeSpan value;
                if (TimeSpan.TryParse(xmlValue, out value))
                {
                    return value;
                }
                return null;
            }
            if (conversionType.IsEnum)
            {
                return Enum.ToObject(conversionType, int.Parse(xmlValue));
            }
            if (conversionType.IsGenericType)
            {
                // Nullable types are unwrapped and converted as their underlying type.
                var subTypeV1 = Nullable.GetUnderlyingType(conversionType);
                if (subTypeV1 != null)
                {
                    if (xmlValue == null)
                    {
                        return null;
                    }
                    return ConvertXmlChangeType(xmlValue, subTypeV1);
                }
            }
            if (conversionType.IsValueType)
            {
                // Uses the invariant culture, so "1.5" reads as 1.5 under any thread culture; any
                // unhandled reference type throws NotSupportedException below.
                return Convert.ChangeType(xmlValue, conversionType, System.Globalization.CultureInfo.InvariantCulture);
            }
            throw new NotSupportedException($"{conversionType}");
        }
        private static T CreateType<T>()
        {
            Type targetType = typeof(T);
            // default(T) is null only for reference and nullable types. Those are resolved from
            // IoC, then from the registry, or else an exception is thrown, while value types are
            // created directly.
            T targetTypeInstance = default(T);

            if (targetTypeInstance == null)
            {
                if (!IoC.IsRegistered<T>())
                {
                    if (ObjectRepository.ContainsKey(targetType))
                    {
                        targetTypeInstance = (T)Activator.CreateInstance(ObjectRepository[targetType]);
                    }

                    if (targetTypeInstance == null)
                    {
                        throw new Exception($"The object interface {targetType} which is not registered in the IoC.");
                    }
                }
                else
                {
                    targetTypeInstance = IoC.Resolve<T>();
                }
            }
            else
            {
                targetTypeInstance = (T)Activator.CreateInstance(targetType);
            }
            return targetTypeInstance;
        }
        private static List<T> MapXmlData<T>(Type defaultItemType, IEnumerable<XElement> elements, string prefix = "")
        {
            var dataAdaptorAttributeType = typeof(DataAdaptorAttribute);

            // Only writable properties are keyed, by exact name, so XML attributes without a
            // matching settable property are skipped.
            var propertyDescriptors = TypeDescriptor.GetProperties(defaultItemType).Cast<PropertyDescriptor>().Where(i => !i.IsReadOnly).ToDictionary(k => k.Name, v => v);
            // The GetType comparison matches exactly DataAdaptorAttribute, not subclasses of it.
            var dataAdaptorAttributes = (from i in propertyDescriptors.Values
                                         select new { PropertyDescriptor = i, AdaptorAttribute = (DataAdaptorAttribute)i.Attributes.Cast<Attribute>().FirstOrDefault(a => a.GetType() == dataAdaptorAttributeType) }
                into i where i.AdaptorAttribute != null select i).ToList();

            var result = new List<T>();
            foreach (var element in elements)
            {
                var item = (T)Activator.CreateInstance(defaultItemType);
                foreach (var attribute in element.Attributes())
                {
                    // The prefix goes in front of the XML attribute name, e.g. with prefix Addr an
                    // attribute City fills a nested-type property named AddrCity.
                    var key = prefix + attribute.Name.LocalName;
                    if (propertyDescriptors.ContainsKey(key))
                    {
                        var propertyDescriptor = propertyDescriptors[key];
                        var value = ConvertXmlChangeType(attribute.Value, propertyDescriptor.PropertyType);
                        propertyDescriptor.SetValue(item, value);
                    }
                }

                foreach (var attribute in dataAdaptorAttributes)
                {
                    // Convert.ChangeType returns the nested object unchanged when its type equals
                    // the property type.
                    var value = Convert.ChangeType(MapXmlData<object>(attribute.AdaptorAttribute.DtoType, new[] { element }, attribute.AdaptorAttribute.Prefix ?? "").First(), attribute.PropertyDescriptor.PropertyType);
                    attribute.PropertyDescriptor.SetValue(item, value);
                }

                result.Add(item);
            }
            return result;
        }
        private static string RemoveInvalidElements(ref string xmlData)
        {
            if (!string.IsNullOrEmpty(xmlData))
            {
                foreach (string str in InvalidXmlSequences)
                {
                    // Both are character references to control characters that XML 1.0 disallows
                    // and XDocument.Parse would reject. Matching ignores case, so &#x0c; is
                    // removed too.
                    if (xmlData.IndexOf(str, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        xmlData = Regex.Replace(xmlData, Regex.Escape(str), "", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                    }
                }
            }
            return xmlData;
        }
    }
}
