/*
 * Wraps a COM collection of user-defined properties: items returned by Add or Find come back as
 * UserDefinedProperty objects sharing this collection's application, and Refresh and Remove pass
 * through to the COM object.
 */
using System.Collections.Generic;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
#pragma warning disable 1591

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class UserDefinedProperties : BaseObjectEnumerable<IUserDefinedProperty>, IUserDefinedProperties
    {
        public UserDefinedProperties(object comObject, IApplication application) : base(comObject, application)
        {
        }

        public IUserDefinedProperty Add(string name, OlUserPropertyType type)
        {
            object comObject = ComObject.Add(name, type);
            // When the COM call yields null, the caller gets null instead of a wrapper around
            // nothing.
            if (comObject == null)
                return null;
            return new UserDefinedProperty(comObject, Application);
        }

        public IUserDefinedProperty Find(string name)
        {
            object comObject = ComObject.Find(name);
            if (comObject == null)
                return null;
            return new UserDefinedProperty(comObject, Application);
        }

        public override void Refresh()
        {
            ComObject.Refresh();
            base.Refresh();
        }

        public void Remove(int index)
        {
            // Callers pass a zero-based index, which is shifted by one for the COM collection, so
            // index 0 removes its first item.
            ComObject.Remove(index + 1);
        }
    }
}
