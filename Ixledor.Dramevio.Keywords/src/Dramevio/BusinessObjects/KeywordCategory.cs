/*
 * Describes one category in a tree: the serialized parent id and flags, plus an in-memory
 * ParentCategory link and parent details that are not data members. BreadCrumb and
 * BreadCrumbWithoutCurrent climb the ParentCategory links to build a path, so those links must be
 * filled in before the path shows more than one level.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class KeywordCategory:CommonBusinessObject,IKeywordCategory
    {
        [DataMember(Name = "ParentKeywordCategoryId")]
        public int? ParentKeywordCategoryId { get; set; }
        [DataMember(Name = "Name")]
        public string Name { get; set; }
        [DataMember(Name = "Description")]
        public string Description { get; set; }
        [DataMember(Name = "CanDisplayOnWeb")]
        public bool CanDisplayOnWeb { get; set; }
        [DataMember(Name = "CanSearchAllKeywords")]
        public bool CanSearchAllKeywords { get; set; }
        [DataMember(Name = "CanCombine")]
        public bool CanCombine { get; set; }
        [DataMember(Name = "IsPrimaryCombination")]
        public bool IsPrimaryCombination { get; set; }
        public IKeywordCategory ParentCategory { get; set; }
        public string ParentKeywordCategoryName { get; set; }
        public string ParentKeywordCategoryDescription { get; set; }
        public int? ChildCount { get; set; }
        public int? KeywordCount { get; set; }
        /// <summary>
        /// Prepends each ancestor's name with " &gt; " while climbing, so a leaf under Mid under
        /// Root gives "Root &gt; Mid &gt; Leaf". The loop stops only at a null parent, so the chain
        /// must not loop back on itself.
        /// </summary>
        public string BreadCrumb
        {
            get
            {
                var leafName = Name;
                if (this.ParentCategory == null)
                    return leafName;

                var category = this.ParentCategory;
                while (category != null)
                {
                    leafName = category.Name + " > " + leafName;
                    category = category.ParentCategory;
                }
                return leafName;
            }
        }
        /// <summary>
        /// The same path with this category's own name left off: "Root &gt; Mid" for that leaf, and
        /// null for a category with no parent.
        /// </summary>
        public string BreadCrumbWithoutCurrent
        {
            get
            {
                if (this.ParentCategory == null)
                    return null;

                var category = this.ParentCategory;
                var leafName = category.Name;

                while (category.ParentCategory != null)
                {
                    leafName = category.ParentCategory.Name + " > " + leafName;
                    category = category.ParentCategory;
                }
                return leafName;
            }
        }

        /// <summary>
        /// Maps a missing parent id to int.MaxValue, so root categories still yield a plain int.
        /// </summary>
        public int TreeParentKeywordCategoryId
        {
            get { return ParentKeywordCategoryId ?? int.MaxValue; }
        }
        public string RootCategoryName { get; set; }

        public bool ShouldSerializeParentKeywordCategoryId()
        {
            return ParentKeywordCategoryId.HasValue;
        }
    }
}
