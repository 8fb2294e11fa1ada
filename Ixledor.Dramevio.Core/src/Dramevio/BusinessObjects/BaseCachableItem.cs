using System;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// CreationTime is the only serialized member; derived types add their own.
    /// </summary>
    [DataContract]
    public class BaseCachableItem : IBaseCachableItem
    {
        #region Constructor

        protected BaseCachableItem()
        {
        }

        #endregion

        /// <summary>
        /// Gets or sets the date / time the item was created or updated in cache
        /// </summary>
        /// <value>
        /// The creation time.
        /// </value>
        [DataMember]
        public DateTime CreationTime { get; set; }
    }
}
