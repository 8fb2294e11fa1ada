using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ITextTriggerManager : IBaseBusinessObjectManager<ITextTrigger>
    {
            /// <summary>
        /// Only a private setter exists and nothing in this class assigns it, so it stays null
        /// unless set elsewhere.
        /// </summary>
        ICollection<ITextTrigger> MatchingTriggers { get; }
        /// <summary>
        /// Checks the text against every loaded trigger and returns a new collection of those that
        /// match, in Items order; with no match the result is empty, never null.
        /// </summary>
        ICollection<ITextTrigger> ParseText(string text);
}
}
