/*
 * Command view model tied to one business object, given once to the constructor and exposed
 * read-only as Content, with the command value type left to TValue.
 */
using Ixledor.Common.Interfaces.BusinessObjects;

// ReSharper disable once CheckNamespace
namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public abstract class BaseObjectCommandViewModel<TInterface, TValue> : BaseCommandViewModel<TValue> where TInterface : class, ICommonBusinessObject where TValue : struct
    {
        protected BaseObjectCommandViewModel(TInterface item)
        {
            Content = item;
        }

        /// <summary>
        /// Gets the item.
        /// </summary>
        public TInterface Content { get; }
    }
}
