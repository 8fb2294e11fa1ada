/*
 * Holds the link between one address and one record, identified by TableId and RecordId, with an
 * optional date range and primary and invoicing flags. It also carries address detail used for
 * display. Only the members marked as data members take part in data-contract serialization.
 * FullAddress, AddressLine and the BestName properties build display text from Address, PostCode
 * and Location. GetXElementRow writes the link and audit fields as attributes of one XML row.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Xml.Linq;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class AddressLink : CommonBusinessObject, IAddressLink
    {
        /// <summary>
        /// Not marked as a data member, so it is left out of data-contract serialization, as are
        /// the address detail properties below.
        /// </summary>
        public RecordStatus AddressRecordStatus { get; set; }

        [DataMember(Name = "AddressId")]
        public int AddressId { get; set; }

        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }

        [DataMember(Name = "RecordId")]
        public int RecordId { get; set; }

        [DataMember(Name = "StartDate")]
        public DateTime? StartDate { get; set; }

        [DataMember(Name = "EndDate")]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "IsPrimary")]
        public bool IsPrimary { get; set; }

        [DataMember(Name = "IsInvoicing")]
        public bool IsInvoicing { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }

        public string OutCode { get; set; }

        public int? GeoLocationId { get; set; }

        public string PlaceName { get; set; }

        public string CommunityName { get; set; }

        public string CountyName { get; set; }

        public int? CountryId { get; set; }

        public string CountryName { get; set; }

        public string GeoPostCode { get; set; }

        public AddressType AddressType { get; set; }

        public string Location { get; set; }

        public int? LocationId { get; set; }

        /// <summary>
        /// Joins Address and PostCode on separate lines: "1 High St" and "AB1 2CD" give "1 High
        /// St", a new line, then "AB1 2CD". A null or empty PostCode returns Address unchanged,
        /// which may itself be null.
        /// </summary>
        public string FullAddress
        {
            get
            {
                var address = Address;
                if (!PostCode.IsNullOrEmpty())
                {
                    // With no address text the separator is empty, so a lone post code is returned
                    // without a leading blank line.
                    var separator = address.IsNullOrEmpty() ? "" : Environment.NewLine;
                    address = address + separator + PostCode;
                }

                return address;
            }
        }

        public string AddressLine => AddressBlockHelper.ToCommaSeparatedLine(Address, PostCode);

        /// <summary>
        /// Passing null for the post code makes the helper build the line from the address parts
        /// only.
        /// </summary>
        public string AddressLineNoPostCode => AddressBlockHelper.ToCommaSeparatedLine(Address, null);

        public decimal? Latitude { get; set; }

        public decimal? Longitude { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The ?? operator tests only for null, so an empty Location still wins over the address
        /// line.
        /// </summary>
        public string BestName => Location ?? AddressLine;

        public string BestNameNoPostCode => Location ?? AddressLineNoPostCode;

        public string Notes { get; set; }

        #region IBusinessObjectXElementRow Members

        /// <summary>
        /// Builds a single "Row" element whose attributes are the audit fields and the link fields,
        /// in array order. None of the address detail properties are included.
        /// </summary>
        public XElement GetXElementRow()
        {
            return new XElement("Row", new XAttribute[]
            {
                XmlParameterHelper.GetXAttribute("Id", Id),
                XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus),
                XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
                XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
                XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
                XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
                XmlParameterHelper.GetXAttribute("TableId", TableId),
                XmlParameterHelper.GetXAttribute("RecordId", RecordId),
                XmlParameterHelper.GetXAttribute("AddressId", AddressId),
                XmlParameterHelper.GetXAttribute("StartDate", StartDate),
                XmlParameterHelper.GetXAttribute("EndDate", EndDate),
                XmlParameterHelper.GetXAttribute("IsInvoicing", IsInvoicing),
                XmlParameterHelper.GetXAttribute("IsPrimary", IsPrimary)
            });
        }

        #endregion
    }
}
