/*
 * Abstract base holding an identifier fixed at construction and a loaded flag that callers can
 * change.
 */
using System;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public abstract class BaseCommonFilterParameters : IBaseCommonFilterParameters
    {
        protected BaseCommonFilterParameters(Guid id)
        {
            Id = id;
        }
        public Guid Id { get; }
        /// <summary>
        /// Starts false and changes only when a caller sets it.
        /// </summary>
        public bool IsLoaded { get; set; }
    }
}
