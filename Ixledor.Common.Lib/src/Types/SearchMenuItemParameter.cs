/*
 * Carries a search menu command with an optional table id and an untyped argument.
 */
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Lib.Types
{
    public class SearchMenuItemParameter
    {
        public SearchMenuItemType Command { get; set; }

        public int? TableId { get; set; }

        public object Parameter { get; set; }
    }
}
