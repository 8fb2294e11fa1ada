using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.DataProxies
{
    /// <summary>
    /// Maps the field ordinals of a result onto the properties of the class that receives its rows.
    /// </summary>
    public class ClassPropertyFieldMapping
    {
        /// <summary>
        /// Field ordinal to the property that receives the field's value.
        /// </summary>
        public IDictionary<int, PropertyInfo> Map { get; } = new Dictionary<int, PropertyInfo>();

        /// <summary>
        /// Maps each field of the reader onto the writable property of the same name, ignoring
        /// case; alternativeFieldMapping gives a property name for a field name that differs. A
        /// field with no property is traced unless ignoreOtherFields is set. Returns the number of
        /// fields mapped.
        /// </summary>
        public int BuildFieldMapping(PropertyInfo[] properties, IDataReader dataReader, string className, bool ignoreOtherFields, IDictionary<string, string> alternativeFieldMapping)
        {
            Map.Clear();
            for (var ordinal = 0; ordinal < dataReader.FieldCount; ordinal++)
            {
                var fieldName = dataReader.GetName(ordinal);
                if (alternativeFieldMapping != null && alternativeFieldMapping.TryGetValue(fieldName, out var propertyName))
                    fieldName = propertyName;

                var property = properties.FirstOrDefault(p => p.CanWrite && string.Equals(p.Name, fieldName, StringComparison.OrdinalIgnoreCase));
                if (property != null)
                    Map[ordinal] = property;
                else if (!ignoreOtherFields)
                    Log.Trace($"The field '{fieldName}' has no property in {className}");
            }
            return Map.Count;
        }

        /// <summary>
        /// Maps the fields by position onto the writable properties in their declared order, for
        /// results whose field names match no property.
        /// </summary>
        public int BuildFieldMapping(PropertyInfo[] properties, IDictionary<string, string> alternativeFieldMapping)
        {
            Map.Clear();
            foreach (var property in properties.Where(p => p.CanWrite))
                Map[Map.Count] = property;
            return Map.Count;
        }
    }
}
