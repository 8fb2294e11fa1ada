/*
 * Pairs one page of results with Total. Total is set separately, so it can exceed the number of
 * items in Result.
 */
using System.Collections.Generic;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    public class PageSelectModel<TModelInterface> : IPageSelectModel<TModelInterface>
    {
        public int Total { get; set; }

        public IEnumerable<TModelInterface> Result { get; set; }
    }
}
