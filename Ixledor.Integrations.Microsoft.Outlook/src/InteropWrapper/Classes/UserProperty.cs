using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    /// Represents a user-defined property added to an item.
    /// </summary>
    public class UserProperty : BaseObject, IUserProperty
    {
        /// <summary>
        /// Only created inside this assembly. Wraps the raw user property together with the
        /// application it belongs to.
        /// </summary>
        internal UserProperty(object comObject, IApplication application) : base(comObject, application) { }

        #region Properties Public

        /// <summary>
        /// Returns a String indicating the name of an object.
        /// </summary>
        public string Name => ComObject.Name;

        /// <summary>
        /// Returns a Boolean value that determines if the item has a user property defined.
        /// </summary>
        public bool IsUserProperty => ComObject.IsUserProperty;
        /// <summary>
        /// Gets the data type of a user property.
        /// </summary>
        public OlUserPropertyType Type => (OlUserPropertyType)ComObject.Type;

        /// <summary>
        /// Gets or sets the value of a user property.
        /// </summary>
        public object Value
        {
            // Returns the raw COM value without conversion, so callers cast it themselves.
            get => ComObject.Value;
            // The value goes to the COM object as given, with no conversion and no check against
            // Type.
            set => ComObject.Value = value;
        }

        #endregion Properties Public

        #region Methods

        /// <summary>
        /// Deletes a user property.
        /// </summary>
        public void Delete() => ComObject.Delete();
        #endregion Methods
    }
}
