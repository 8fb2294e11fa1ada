/*
 * Describes one fee line within a set of business terms: a value, its scale and fee type, and
 * whether it applies to permanent and/or temporary placements. A fee with a ScaleValueLimit is a
 * bounded band; a fee without one counts as the end item. The object can turn itself into an XML
 * "Row" element with one attribute per written field.
 */
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PlacementFee : CommonBusinessObject, IPlacementFee, IBusinessObjectXElementRow
    {
        public int BusinessTermsId { get; set; }
        public string Name { get; set; }
        public FinancialScale FinancialScale { get; set; }
        public decimal Value { get; set; }
        public bool IsPermanent { get; set; }
        public bool IsTemporary { get; set; }
        public PlacementFeeType FeeType { get; set; }
        public decimal? ScaleValueLimit { get; set; }
        /// <summary>
        /// True when no ScaleValueLimit is set, meaning this line has no upper bound; e.g. a line
        /// with limit 50000 is not an end item, while a line with a null limit is.
        /// </summary>
        public bool IsEndItem => !ScaleValueLimit.HasValue;
        public int CurrencyId { get; set; }

        /// <summary>
        /// Attributes are added in a fixed order, the base record's Id, status and created/modified
        /// audit fields first, then the fee fields, each named after its property. How a null value
        /// such as an unset ScaleValueLimit is written is left to XmlParameterHelper.GetXAttribute.
        /// </summary>
        public XElement GetXElementRow()
        {
            return new XElement("Row",
                                XmlParameterHelper.GetXAttribute("Id", this.Id),
                                XmlParameterHelper.GetXAttribute("RecordStatus", this.RecordStatus),
                                XmlParameterHelper.GetXAttribute("CreatedUserId", this.CreatedUserId),
                                XmlParameterHelper.GetXAttribute("CreatedDateTime", this.CreatedDateTime),
                                XmlParameterHelper.GetXAttribute("ModifiedUserId", this.ModifiedUserId),
                                XmlParameterHelper.GetXAttribute("ModifiedDateTime", this.ModifiedDateTime),
                                
                                XmlParameterHelper.GetXAttribute("BusinessTermsId", this.BusinessTermsId),
                                XmlParameterHelper.GetXAttribute("FinancialScale", this.FinancialScale),
                                XmlParameterHelper.GetXAttribute("Value", this.Value),
                                XmlParameterHelper.GetXAttribute("IsPermanent", this.IsPermanent),
                                XmlParameterHelper.GetXAttribute("IsTemporary", this.IsTemporary),
                                XmlParameterHelper.GetXAttribute("FeeType", this.FeeType),
                                XmlParameterHelper.GetXAttribute("ScaleValueLimit", this.ScaleValueLimit),
                                XmlParameterHelper.GetXAttribute("Name", this.Name));
        }
    }
}
