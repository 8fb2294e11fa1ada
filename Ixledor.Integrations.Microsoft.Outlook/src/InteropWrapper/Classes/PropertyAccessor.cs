/*
 * Wraps an Outlook property accessor COM object, passing property reads and writes by schema name
 * straight through to it.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class PropertyAccessor : BaseObject, IPropertyAccessor
    {
        internal PropertyAccessor(object comObject, IApplication application) : base(comObject, application)
        {
        }

        /// <summary>
        /// The COM result comes back as a plain object, with no conversion or checking done here.
        /// </summary>
        public object GetProperty(string schemaName)
        {
            return ComObject.GetProperty(schemaName);
        }

        public void SetProperty(string schemaName, object value)
        {
            ComObject.SetProperty(schemaName, value);
        }
    }
}
