using System;
using System.Collections.Generic;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// Extensions for types.
    /// </summary>
    public static class TypeExtension
    {
        /// <summary>
        /// The base types of the type, from the root (object) down to its direct base; the type
        /// itself is not included.
        /// </summary>
        public static IEnumerable<Type> GetParentTypes(this Type type)
        {
            var parentTypes = new List<Type>();
            for (var baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
            {
                parentTypes.Insert(0, baseType);
            }

            return parentTypes;
        }
    }
}
