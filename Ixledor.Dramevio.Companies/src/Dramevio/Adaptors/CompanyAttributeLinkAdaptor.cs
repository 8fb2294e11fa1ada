/*
 * Converts the link between a company attribute and a record in some table. All three directions
 * copy the same three values; only the form of TableId changes between the enum and its integer
 * code.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
	/// <summary>
	/// Maps a link between a company attribute and a record in any table. The table is identified
	/// by an DramevioTableId stored as an int.
	/// </summary>
	public class CompanyAttributeLinkAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<ICompanyAttributeLink, ICompanyAttributeLinkSelectDto, ICompanyAttributeLinkDto>
	{
		/// <summary>
		/// A select row maps exactly as a save DTO does. The TableId cast does not check that the
		/// code names a defined table.
		/// </summary>
		public override ICompanyAttributeLink CreateBusinessObject(ICompanyAttributeLinkSelectDto item)
		{
			return new CompanyAttributeLink()
			{
				CompanyAttributeId = item.CompanyAttributeId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId
			};
		}

		/// <summary>
		/// Identical to CreateBusinessObject, so both inbound shapes produce the same link for the
		/// same values.
		/// </summary>
		public override ICompanyAttributeLink CreateBusinessObjectFromDto(ICompanyAttributeLinkDto item)
		{
			return new CompanyAttributeLink()
			{
				CompanyAttributeId = item.CompanyAttributeId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId
			};
		}

		/// <summary>
		/// TableId is written back as its integer code, so a round trip through this adaptor keeps
		/// the same table code.
		/// </summary>
		public override ICompanyAttributeLinkDto CreateDataTransferObject(ICompanyAttributeLink item)
		{
			return new CompanyAttributeLinkDto()
			{
				CompanyAttributeId = item.CompanyAttributeId,
				TableId = (int)item.TableId,
				RecordId = item.RecordId
			};
		}
	}
}
