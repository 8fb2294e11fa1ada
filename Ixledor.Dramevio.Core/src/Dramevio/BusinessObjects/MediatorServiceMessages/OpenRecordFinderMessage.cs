using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    /// <summary>
    /// Collects business objects of one interface type to hand to a record finder. Items is null
    /// until the first AddItem call, and HasItems treats a null list the same as an empty one.
    /// </summary>
    public class OpenRecordFinderMessage<TInterface> : BaseMediatorMessage
        where TInterface : class, ICommonBusinessObject
    {
        public List<TInterface> Items { get; private set; }
  
        public bool HasItems
        {
            get { return (Items != null && Items.Count > 0); }
        }

        /// <summary>
        /// Creates the list on first use, then appends. No null or duplicate check is made.
        /// </summary>
        public void AddItem(TInterface item)
        {
            if (Items == null)
            {
                Items = new List<TInterface>();
            }
            Items.Add(item);
        }
    }
}
