/*
 * Represents one keyword assigned to a record, identified by table and record id, optionally
 * combined with a second keyword. It also holds a start date, a strength and copied names of the
 * keywords and their categories. Expiry is derived rather than stored: StartDate and LifetimeDays
 * give ExpiryDate, which CanExpire and HasExpired read. GetXElementRow flattens the identifying
 * and audit fields into one XML Row element.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class KeywordRecordLink : CommonBusinessObject, IKeywordRecordLink
    {
        [DataMember(Name = "KeywordName")]
        public string KeywordName { get; set; }
        [DataMember(Name = "LifetimeDays")]
        public int? LifetimeDays { get; set; }
        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }
        [DataMember(Name = "RecordId")]
        public int RecordId { get; set; }
        [DataMember(Name = "KeywordCategoryId")]
        public int? KeywordCategoryId { get; set; }
        [DataMember(Name = "KeywordId")]
        public int KeywordId { get; set; }
        [DataMember(Name = "CombinedKeywordCategoryId")]
        public int? CombinedKeywordCategoryId { get; set; }
        [DataMember(Name = "CombinedKeywordId")]
        public int? CombinedKeywordId { get; set; }
        [DataMember(Name = "StartDate")]
        public DateTime? StartDate { get; set; }
        [DataMember(Name = "Strength")]
        public decimal Strength { get; set; }
        [DataMember(Name = "CombinedKeywordName")]
        public string CombinedKeywordName { get; set; }
        [DataMember(Name = "CombinedKeywordDescription")]
        public string CombinedKeywordDescription { get; set; }
        [DataMember(Name = "CombinedKeywordCategoryName")]
        public string CombinedKeywordCategoryName { get; set; }
        [DataMember(Name = "CombinedKeywordCategoryDescription")]
        public string CombinedKeywordCategoryDescription { get; set; }
        [DataMember(Name = "KeywordCategoryName")]
        public string KeywordCategoryName { get; set; }
        [DataMember(Name = "KeywordCategoryDescription")]
        public string KeywordCategoryDescription { get; set; }
        [DataMember(Name = "CanDisplayOnWeb")]
        public bool CanDisplayOnWeb { get; set; }
        [DataMember(Name = "CanSearchAllKeywords")]
        public bool CanSearchAllKeywords { get; set; }
        [DataMember(Name = "CanCombine")]
        public bool CanCombine { get; set; }
        [DataMember(Name = "IsPrimaryCombination")]
        public bool IsPrimaryCombination { get; set; }

        /// <summary>
        /// Uses a lifted comparison, so a null CombinedKeywordId compares false, as do zero and
        /// negative ids.
        /// </summary>
        public bool IsCombined
        {
            get { return CombinedKeywordId > 0; }
        }

        /// <summary>
        /// Compares against today's midnight, so the link is still live on its expiry day and
        /// counts as expired from the next day on. With no expiry date it never expires.
        /// </summary>
        public bool HasExpired
        {
            get
            {
                if (ExpiryDate.HasValue)
                    return ExpiryDate.Value < DateTime.Today;
                return false;
            }
        }
        public bool CanExpire
        {
            get
            {
                return ExpiryDate.HasValue;

            }
        }
        /// <summary>
        /// The lifetime counts the start day itself: with the start as day 1, a lifetime of 1
        /// expires on the start day and a lifetime of 30 on day 30. A lifetime of 0 gives the day
        /// before the start. Any time of day on StartDate is kept. The result is null unless both
        /// StartDate and LifetimeDays are set, which is also what CanExpire reports.
        /// </summary>
        public DateTime? ExpiryDate
        {
            get
            {
                if (StartDate!=null && LifetimeDays != null)
                    return (StartDate.Value.AddDays(LifetimeDays.Value - 1));
                return null;
            }
        }
        /// <summary>
        /// Neither this nor RootCategoryName is a data member, so both stay outside the serialized
        /// contract.
        /// </summary>
        public string BreadCrumb { get; set; }

        public string RootCategoryName { get; set; }
        /// <summary>
        /// Builds a single Row element through XmlParameterHelper.GetXAttribute, covering the base
        /// audit fields and the link's ids, start date and strength. Names, descriptions, lifetime
        /// and category ids are left out.
        /// </summary>
        public XElement GetXElementRow()
        {
            return new XElement("Row",
                                       XmlParameterHelper.GetXAttribute("Id", Id),
                                       XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus),
                                       XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
                                       XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
                                       XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
                                       XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
                                       XmlParameterHelper.GetXAttribute("TableId", TableId),
                                       XmlParameterHelper.GetXAttribute("RecordId", RecordId),
                                       XmlParameterHelper.GetXAttribute("KeywordId", KeywordId),
                                       XmlParameterHelper.GetXAttribute("CombinedKeywordId", CombinedKeywordId),
                                       XmlParameterHelper.GetXAttribute("StartDate", StartDate),
                                       XmlParameterHelper.GetXAttribute("Strength", Strength)
                                       );
        }
    }
}
