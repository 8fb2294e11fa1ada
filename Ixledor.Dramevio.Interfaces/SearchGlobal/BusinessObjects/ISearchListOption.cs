using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchListOption
    {
        SearchValueType ValueType { get; set; }

        List<int> Items { get; }

        string DisplayText { get; set; }
            string IdStringList { get; }
        /// <summary>
        /// Searchs the type of the value.
        /// </summary>
        /// <value>The type of the search value.</value>
        SearchValueType SearchValueType { get; }
}
}
