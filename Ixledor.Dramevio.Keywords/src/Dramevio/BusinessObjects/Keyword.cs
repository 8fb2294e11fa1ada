/*
 * Holds one keyword with its flags, optional counts and lifetime, category id and string-valued
 * data groups, table associations and relationships, plus an in-memory alias list and category
 * object. Read-only properties test which of those are set, join the alias names and take the
 * breadcrumb from the category. AddAlias and ClearAliasList create the alias list on demand, so
 * callers need not set it up first.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Under the data contract only DataMember properties are serialized, so RowNumber,
    /// RecordCount, Aliases, Category and the computed properties live in memory only.
    /// </summary>
    [DataContract]
    public class Keyword:CommonBusinessObject,IKeyword
    {
        [DataMember(Name = "Name")]
        public string Name { get; set; }
        [DataMember(Name = "Description")]
        public string Description { get; set; }
        [DataMember(Name = "LifetimeDays")]
        public int? LifetimeDays { get; set; }
        [DataMember(Name = "IsParentCombinable")]
        public bool IsParentCombinable { get; set; }
        [DataMember(Name = "IsChildCombinable")]
        public bool IsChildCombinable { get; set; }
        [DataMember(Name = "HasStrength")]
        public bool HasStrength { get; set; }
        [DataMember(Name = "StrengthRequired")]
        public bool StrengthRequired { get; set; }
        [DataMember(Name = "CanDisplayOnWeb")]
        public bool CanDisplayOnWeb { get; set; }
        [DataMember(Name = "CanSearchAllKeywords")]
        public bool CanSearchAllKeywords { get; set; }
        [DataMember(Name = "CanCombine")]
        public bool CanCombine { get; set; }
        [DataMember(Name = "IsPrimaryCombination")]
        public bool IsPrimaryCombination { get; set; }
        [DataMember(Name = "AliasCount")]
        public int? AliasCount { get; set; }
        [DataMember(Name = "ChildCount")]
        public int? ChildCount { get; set; }
        [DataMember(Name = "AssignedCount")]
        public int? AssignedCount { get; set; }
        [DataMember(Name = "CategoryName")]
        public string CategoryName { get; set; }

        /// <summary>
        /// True for any non-null string, even an empty one; HasRecordTableAssociations and
        /// HasRelationships use the same test.
        /// </summary>
        public bool HasDataGroups
        {
            get { return DataGroups != null; }
        }
        [DataMember(Name = "DataGroups")]
        public string DataGroups { get; set; }


        public bool HasRecordTableAssociations
        {
            get { return RecordTableAssociations != null; }
        }
        [DataMember(Name = "RecordTableAssociations")]
        public string RecordTableAssociations { get; set; }

        public bool HasAliases { get { return Aliases != null; } }

        public bool HasRelationships { get { return Relationships != null; } }
        [DataMember(Name = "Relationships")]
        public string Relationships { get; set; }
        [DataMember(Name = "KeywordCategoryId")]
        public int? KeywordCategoryId { get; set; }
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }

        public List<IKeywordAlias> Aliases { get; set; }
        public IKeywordCategory Category { get; set; }
        /// <summary>
        /// Null when there is no list. Null or empty names are skipped, and the separator is added
        /// only after something has been collected, so aliases "A", "", "B" give "A, B", and a list
        /// with no names gives an empty string.
        /// </summary>
        public string AliasText
        {
            get
            {
                if (Aliases == null)
                    return null;
                string temp = string.Empty;
                foreach (var alias in Aliases)
                {
                    if (!string.IsNullOrEmpty(alias.Name))
                    {
                        var delimiter = !string.IsNullOrEmpty(temp) ? ", " : "";
                        temp = temp + delimiter + alias.Name;
                    }
                }
                return temp;
            }
        }

        public string BreadCrumb
        {
            get
            {
                return Category?.BreadCrumb;
            }
        }

        /// <summary>
        /// Creates the list on first use. Duplicates are not checked, and the new alias gets only a
        /// name, with KeywordId left at zero.
        /// </summary>
        public void AddAlias(string alias)
        {
            if (Aliases == null)
                Aliases = new List<IKeywordAlias>();
            Aliases.Add(new KeywordAlias
            {
                Name = alias
            });
        }

        /// <summary>
        /// Leaves an empty list rather than null, so afterwards HasAliases is true and AliasText
        /// returns an empty string.
        /// </summary>
        public void ClearAliasList()
        {
            if (Aliases == null)
                Aliases = new List<IKeywordAlias>();
            Aliases.Clear();
        }
        /// <summary>
        /// Follows the ShouldSerialize naming pattern that some serializers check for each member.
        /// This method and the three below return false when the value is null, so the member is
        /// left out rather than written as null.
        /// </summary>
        public bool ShouldSerializeLifetimeDays()
        {
            return LifetimeDays.HasValue;
        }

        public bool ShouldSerializeAliasCount()
        {
            return AliasCount.HasValue;
        }

        public bool ShouldSerializeChildCount()
        {
            return ChildCount.HasValue;
        }

        public bool ShouldSerializeAssignedCount()
        {
            return AssignedCount.HasValue;
        }
    }
}
