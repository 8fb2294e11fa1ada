using System;
using Microsoft.VisualBasic;

namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Classes
{
    /// <summary>
    /// Base class for wrapped COM objects
    /// </summary>
    public abstract class BaseObject
    {
        internal readonly dynamic ComObject;

        internal readonly string ComObjectTypeName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="comObject">com object to wrap</param>
        protected BaseObject(object comObject)
        {
            // Null is rejected here so every derived wrapper can rely on ComObject being set.
            if (comObject == null)
            {
                throw new ArgumentNullException("comObject");
            }
            ComObject = comObject;
            // Information.TypeName reports the runtime COM class name, which GetType would only
            // give as __ComObject.
            ComObjectTypeName = Information.TypeName(comObject);
        }

        /// <summary>
        /// Is Disposed
        /// </summary>
        public bool IsDisposed { get; protected set; }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            var o = obj as BaseObject;
            // Equality follows the wrapped COM reference, so two wrappers around the same document
            // compare equal.
            return o != null && ComObject.Equals(o.ComObject);

        }

        /// <summary>
        /// Serves as the default hash function. 
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashing the same COM reference keeps this consistent with Equals.
            return ComObject.GetHashCode();
        }
    }
}
