/*
 * Wraps an Outlook inspector COM object, passing caption, Word editor access, activation and
 * closing through as late-bound calls on the object held by the base class.
 */
using Microsoft.Win32;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class Inspector : BaseObject, IInspector
    {
        #region Contructor.
        internal Inspector(dynamic comObject, IApplication application)
            : base((object)comObject, application)
        {
        }
        #endregion

        #region Public Methods.
        public string Caption
        {
            get
            {
                return ComObject.Caption;
            }
        }
        public dynamic WordEditor
        {
            get
            {
                // Returned untyped, so callers' member access is bound only at runtime.
                return ComObject.WordEditor;
            }
        }
        public void Activate()
        {
            ComObject.Activate();
        }
        public void Close()
        {
            ComObject.Close();
        }
        #endregion
    }
}
