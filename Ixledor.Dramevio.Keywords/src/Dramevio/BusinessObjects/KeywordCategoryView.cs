/*
 * A category paired with a data groups string: the constructor runs the Clone extension on the
 * given category, then sets DataGroups, which HasDataGroups tests for null.
 */
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class KeywordCategoryView : KeywordCategory, IKeywordCategoryView
    {
        public KeywordCategoryView(IKeywordCategory category, string dataGroups)
        {
           this.Clone(category, true);
            this.DataGroups = dataGroups;
        }
        public bool HasDataGroups
        {
            get { return DataGroups != null; }
        }
        public string DataGroups { get; set; }
    }
}
