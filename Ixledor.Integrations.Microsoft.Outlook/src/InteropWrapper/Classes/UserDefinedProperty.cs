/*
 * Exposes a user-defined property's COM object through read-only properties that read it on every
 * access, and Delete forwards to it.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class UserDefinedProperty : BaseObject, Interfaces.IUserDefinedProperty
    {
        public UserDefinedProperty(object comObject, Interfaces.IApplication application) : base(comObject, application) { }

        public string Formula => ComObject.Formula;
        public string Name => ComObject.Name;
        /// <summary>
        /// The plain cast does not validate, so a value with no matching enum member passes through
        /// unchanged.
        /// </summary>
        public Enums.OlUserPropertyType Type => (Enums.OlUserPropertyType)ComObject.Type;
        public int DisplayFormat => ComObject.DisplayFormat;

        public void Delete()
        {
            ComObject.Delete();
        }
    }
}
