using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IFullTextBuzzWord : ICommonBusinessObject
    {
            /// <summary>
        /// These serialized names form the data contract, so renaming a property must not change
        /// them.
        /// </summary>
        string BuzzWord { get; set; }
        string SearchText { get; set; }
        DateTime? SearchDataLastUpdateDateTime { get; set; }
}
}
