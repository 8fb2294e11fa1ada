/*
 * Adds a lazily created PropertyAccessor wrapper to a COM-backed object and disposes that wrapper
 * along with the object.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public abstract class BaseObjectPropertyAccessor : BaseObject, IBaseObjectPropertyAccessor
    {
        private IPropertyAccessor _propertyAccessor;

        protected BaseObjectPropertyAccessor(object comObject, IApplication application) : base(comObject, application)
        {
        }

        ~BaseObjectPropertyAccessor()
        {
            Dispose();
        }

        /// <summary>
        /// The wrapper is created on first access and reused after that, until Dispose clears it.
        /// </summary>
        public IPropertyAccessor PropertyAccessor =>
            _propertyAccessor ?? (_propertyAccessor = new PropertyAccessor(ComObject.PropertyAccessor, Application));


        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // The accessor is disposed before the base object so that it is released while the
            // owner is still intact.
            _propertyAccessor?.Dispose();
            _propertyAccessor = null;
            base.Dispose();
        }
    }
}
