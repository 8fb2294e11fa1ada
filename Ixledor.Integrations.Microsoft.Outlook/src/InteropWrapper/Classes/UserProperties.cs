/*
 * Wraps a COM user property collection as an enumerable of IUserProperty, adding lookup by name,
 * creation and removal. Each COM object returned is wrapped in a UserProperty sharing this
 * collection's application, and a null COM result comes back as null.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class UserProperties : BaseObjectEnumerable<IUserProperty>, IUserProperties
    {
        internal UserProperties(Object comObject, IApplication application) : base(comObject, application) { }

        public IUserProperty this[String propertyName]
        {
            get
            {
                dynamic result = ComObject[propertyName];

                if (result != null)
                    return new UserProperty(result, this.Application);

                return null;
            }
        }

        public IUserProperty Add(String name, OlUserPropertyType type, bool? addToFolderFields = null, int? displayFormat = null)
        {
            Object addToFolderFieldsValue = Type.Missing;
            Object displayFormatValue = Type.Missing;

            if (addToFolderFields.HasValue)
                addToFolderFieldsValue = addToFolderFields.Value;
            if (displayFormat.HasValue)
                displayFormatValue = displayFormat.Value;

            // Omitted optional arguments stay Type.Missing so the COM method uses its own
            // defaults; for example, Add("X", type) sends Missing for both trailing parameters.
            dynamic userPropertyObj = ComObject.Add(name, type, addToFolderFieldsValue, displayFormatValue);

            if (userPropertyObj != null)
                return new UserProperty(userPropertyObj, this.Application);

            return null;
        }

        public void Remove(Int32 index)
        {
            // The index goes straight to COM with no range check here.
            ComObject.Remove(index);
        }
    }
}
