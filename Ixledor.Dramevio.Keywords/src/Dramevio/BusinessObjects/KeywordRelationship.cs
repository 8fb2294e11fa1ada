/*
 * Links a parent keyword to a child keyword by id, carrying both keyword names and the category's
 * id, name and description. It is marked Serializable rather than DataContract and has only plain
 * properties with no derived values.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using System;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
    [Serializable]
    public class KeywordRelationship:CommonBusinessObject,IKeywordRelationship
    {
        [DataMember(Name = "ParentKeywordId")]
        public int ParentKeywordId { get; set; }
        [DataMember(Name = "ChildKeywordId")]
        public int ChildKeywordId { get; set; }
        [DataMember(Name = "ChildKeywordName")]
        public string ChildKeywordName { get; set; }
        [DataMember(Name = "ParentKeywordName")]
        public string ParentKeywordName { get; set; }
        /// <summary>
        /// Non-nullable here, unlike the nullable category ids on Keyword and KeywordRecordLink.
        /// </summary>
        [DataMember(Name = "KeywordCategoryId")]
        public int KeywordCategoryId { get; set; }
        [DataMember(Name = "KeywordCategoryName")]
        public string KeywordCategoryName { get; set; }
        [DataMember(Name = "KeywordCategoryDescription")]
        public string KeywordCategoryDescription { get; set; }
    }
}
