using System;
using System.ComponentModel;
using System.Linq;

namespace Ixledor.Common.Lib.Extensions
{
    public static class ObjectExtension
    {
        /// <summary>
        /// Clones the specified target.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="copyReferences">if set to <c>true</c> [copy references].</param>
        /// <exception cref="System.NullReferenceException">source object cannot be null</exception>
        /// <exception cref="System.InvalidCastException"></exception>
        public static void Clone(this object target, object source, bool copyReferences = false)
        {
            // A null target throws on GetType below, rather than with this message.
            if (source == null)
                throw new NullReferenceException("source object cannot be null");

            var targetType = target.GetType();
            var copyProperty = false;
            var copyCount = 0;
            // Source properties are matched to target properties by name only.
            foreach (PropertyDescriptor propDescriptor in TypeDescriptor.GetProperties(source))
            {
                if (copyReferences)
                {
                    copyProperty = true;
                }
                else if (propDescriptor.PropertyType.IsValueType || propDescriptor.PropertyType == typeof(string) ||
                         propDescriptor.PropertyType == typeof(byte[]))
                {
                    copyProperty = true;
                }

                if (copyProperty)
                {
                    var targetPropInfo = targetType.GetProperties().FirstOrDefault(n => n.Name == propDescriptor.Name);
                    if (targetPropInfo != null && targetPropInfo.CanWrite)
                    {
                        targetPropInfo.SetValue(target, propDescriptor.GetValue(source), null);
                        copyCount++;
                    }
                }
                // The flag is reset each pass so one copied property does not carry over to the
                // next.
                copyProperty = false;
            }

            // No writable matching property means the objects share nothing, which is reported as
            // a cast error.
            if (copyCount <= 0)
            {
                throw new InvalidCastException($"The source object {source} contained no properties that matched the target object {target} in the ObjectExtensions.Clone() method!");
            }
        }

        /// <summary>
        /// Clones the source value types into the target object
        /// 
        /// Copies only fields that the above types
        ///     All value type properties
        ///     String and byte[] properies
        /// 
        /// (Requires TypeDescriptor support)
        /// 
        /// Does not support copying fields, just properties.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target">Target object. Properties are set on this object.</param>
        /// <param name="source">The source.</param>
        /// <param name="copyReferences">if set to <c>true</c> [copy references].</param>
        public static void CloneCopy<T>(this T target, T source, bool copyReferences = false)
        {
            var copyProperty = false;
            foreach (PropertyDescriptor propDescriptor in TypeDescriptor.GetProperties(source))
            {
                // Read only properties are never copied, even with copyReferences.
                if (!propDescriptor.IsReadOnly)
                {
                    if (copyReferences)
                    {
                        copyProperty = true;
                    }
                    else if (propDescriptor.PropertyType.IsValueType ||
                             propDescriptor.PropertyType == typeof(string))
                    {
                        copyProperty = true;
                    }
                }

                if (copyProperty)
                {
                    propDescriptor.SetValue(target, propDescriptor.GetValue(source));
                }
                copyProperty = false;
            }
        }

        /// <summary>
        /// Clone this instance and create a new object from it.
        /// </summary>
        /// <typeparam name="T">The type of the object to clone</typeparam>
        /// <param name="source">The source object to be cloned</param>
        /// <param name="clearIfNull">if set to <c>true</c> [clear if null].</param>
        /// <param name="copyReferences">if set to <c>true</c> [copy references].</param>
        /// <returns>T</returns>
        public static T Clone<T>(this T source, bool clearIfNull = true, bool copyReferences = false)
        {
            //Use this if we do not want to clear the source if it is null
            if (!clearIfNull && source == null) return default(T);

            //Reflectivley create a new instance of interface type T and copy the values from the source into it
            var target = (T)Activator.CreateInstance(source.GetType());
            // Values are copied shallowly; with copyReferences the clone shares referenced objects
            // with the source.
            target.CloneCopy(source, copyReferences);
            return target;
        }

        /// <summary>
        /// Clear an object that exposes properties
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        public static void Clear<T>(this T source)
        {
            foreach (PropertyDescriptor info in TypeDescriptor.GetProperties(source))
            {
                // Only properties whose descriptor supports a reset, such as one with a
                // DefaultValue attribute, are cleared.
                if (info.CanResetValue(source))
                {
                    info.ResetValue(source);
                }
            }
        }
    }
}
