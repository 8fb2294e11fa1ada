using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class IndustryRecordLink : CommonBusinessObject, IIndustryRecordLink,  IBusinessObjectXElementRow
	{
		/// <summary>
		/// Industry list item id
		/// </summary>
		public int IndustryListItemId { get; set; }

		/// <summary>
		/// Table id for the source table
		/// </summary>
		public DramevioTableId TableId { get; set; }

		/// <summary>
		/// Record id for the source table
		/// </summary>
		public int RecordId { get; set; }

		/// <summary>
		/// Specifies if the link is a log or a permanent link while log exists, then delete, then add again
		/// </summary>
		public IndustryRecordLinkType LinkType { get; set; }

		/// <summary>
		/// Industry value
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets business object as X-Element
		/// </summary>
		/// <returns></returns>
		public System.Xml.Linq.XElement GetXElementRow()
		{
			// The element and attribute names are the shape the consumer of this row reads, so
			// renaming them breaks that contract.
			return new System.Xml.Linq.XElement("Row",
				XmlParameterHelper.GetXAttribute("Id", Id),
				XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus),
				XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
				XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
				XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
				XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
				XmlParameterHelper.GetXAttribute("IndustryListItemId", IndustryListItemId),
				XmlParameterHelper.GetXAttribute("TableId", TableId),
				XmlParameterHelper.GetXAttribute("RecordId", RecordId),
				XmlParameterHelper.GetXAttribute("LinkType", LinkType));
		}
	}
}
