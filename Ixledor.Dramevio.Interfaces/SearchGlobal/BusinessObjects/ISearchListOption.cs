using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchListOption
    {
        SearchValueType ValueType { get; set; }

        List<int> Items { get; }

        string DisplayText { get; set; }
    }
}
