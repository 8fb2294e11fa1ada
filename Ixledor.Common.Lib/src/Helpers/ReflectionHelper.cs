/*
 * Reads and writes public properties by name through reflection. The getters accept dotted paths
 * such as "Address.City". GetLastPropertyValue walks every segment except the last to reach the
 * owning object, and GetLastPropertyName supplies the final segment, which is looked up on that
 * owner. The setters and UpdateIntegerProperty assign on the object they are given.
 * GetIntegerValue and UpdateIntegerProperty are extension methods, so they appear on every object.
 */
namespace Ixledor.Common.Lib.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public static class ReflectionHelper
    {
        public static string GetStringValue(object obj, string propertyName)
        {
            object innerObject = GetLastPropertyValue(obj, propertyName);

            PropertyInfo prop = GetProperty(innerObject, GetLastPropertyName(propertyName));
            // If the final segment names no public property, the result is null. Otherwise the
            // cast to string requires the property value to be a string or null.
            return prop != null ? (string)prop.GetValue(innerObject, null) : null;
        }

        public static void SetStringValue(object obj, string propertyName, string value)
        {
            PropertyInfo prop = GetProperty(obj, propertyName);
            prop.SetValue(obj, value, null);
        }

        public static DateTime? GetDateTimeValue(object obj, string propertyName)
        {
            object innerObject = GetLastPropertyValue(obj, propertyName);

            PropertyInfo prop = GetProperty(innerObject, GetLastPropertyName(propertyName));
            return prop != null ? (DateTime?)prop.GetValue(innerObject, null) : null;
        }

        public static void SetDateTimeValue(object obj, string propertyName, DateTime? value)
        {
            PropertyInfo prop = GetProperty(obj, propertyName);
            prop.SetValue(obj, value, null);
        }

        public static bool GetBooleanValue(object obj, string propertyName)
        {
            object innerObject = GetLastPropertyValue(obj, propertyName);

            PropertyInfo prop = GetProperty(innerObject, GetLastPropertyName(propertyName));
            // A missing property reads as false.
            return prop != null && (bool)prop.GetValue(innerObject, null);
        }

        public static void SetBooleanValue(object obj, string propertyName, bool value)
        {
            PropertyInfo prop = GetProperty(obj, propertyName);
            prop.SetValue(obj, value, null);
        }

        public static int? GetIntegerValue(this object obj, string propertyName)
        {
            object innerObject = GetLastPropertyValue(obj, propertyName);

            PropertyInfo prop = GetProperty(innerObject, GetLastPropertyName(propertyName));
            return prop != null ? (int?)prop.GetValue(innerObject, null) : null;
        }

        public static void SetIntegerValue(object obj, string propertyName, int? value)
        {
            PropertyInfo prop = GetProperty(obj, propertyName);
            prop.SetValue(obj, value, null);
        }

        public static object GetValue(object obj, string propertyName)
        {
            object innerObject = GetLastPropertyValue(obj, propertyName);

            PropertyInfo prop = GetProperty(innerObject, GetLastPropertyName(propertyName));
            return prop != null ? prop.GetValue(innerObject, null) : null;
        }

        /// <summary>
        /// Looks the name up directly on the object's type, so dotted paths are not walked here. It
        /// returns false when no public property has that name.
        /// </summary>
        public static bool UpdateIntegerProperty(this object obj, string propertyName, int value)
        {
            PropertyInfo propertyInfo = obj.GetType().GetProperty(propertyName);

            if (propertyInfo == null)
            {
                return false;
            }

            propertyInfo.SetValue(obj, value, null);
            if (propertyInfo.PropertyType != typeof(int))
            {
                throw new InvalidCastException("ReflectionHelper.UpdateIntegerProperty() was given a property of the wrong type");
            }

            return true;
        }

        /// <summary>
        /// Returns the names of the properties that Type.GetProperties reports, which are the
        /// public instance and static ones.
        /// </summary>
        public static string[] GetPropertyNames(object obj)
        {
            var props = obj.GetType().GetProperties();
            var propNames = new List<string>();
            foreach (var prop in props)
            {
                propNames.Add(prop.Name);
            }

            return propNames.ToArray();
        }

        /// <summary>
        /// A plain name is looked up on obj itself. A dotted name is first walked to its owning
        /// object, and the last segment is looked up there.
        /// </summary>
        private static PropertyInfo GetProperty(object obj, string propertyName)
        {
            obj = GetLastPropertyValue(obj, propertyName);
            return obj.GetType().GetProperty(GetLastPropertyName(propertyName));
        }

        /// <summary>
        /// "A.B.C" gives "C"; a name without a dot is returned unchanged.
        /// </summary>
        private static string GetLastPropertyName(string propertyName)
        {
            if (!propertyName.Contains("."))
            {
                return propertyName;
            }

            string[] propertyNames = propertyName.Split('.');
            return propertyNames[propertyNames.Length - 1];
        }

        private static object GetLastPropertyValue(object obj, string propertyName)
        {
            string[] propertyNames = propertyName.Split('.');
            if (propertyNames.Length == 1)
            {
                return obj;
            }

            // The type is read from each object in turn, so every segment is looked up on the
            // type of the object that owns it.
            Type type = obj.GetType();
            // For "A.B.C" on root, n = 0 gives root.A and n = 1 gives root.A.B, and n = 2 returns
            // that owner without reading C.
            for (int n = 0; n < propertyNames.Length; n++)
            {
                if (n == propertyNames.Length - 1)
                {
                    return obj;
                }

                type = obj.GetType();
                obj = type.GetProperty(propertyNames[n]).GetValue(obj, null);
            }

            return obj;
        }
    }
}
