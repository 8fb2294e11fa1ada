/*
 * Converts company attributes between a select row, the business object and the save DTO. Only
 * reading a select row fills the type name and system type; the save DTO path in both directions
 * carries the editable fields, with AwrType as a numeric code.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Companies;

namespace Ixledor.Dramevio.Adaptors
{
	public class CompanyAttributeAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<ICompanyAttribute, ICompanyAttributeSelectDto, ICompanyAttributeDto>
	{
		/// <summary>
		/// Besides the stored fields, this path sets TypeName and maps the row's SystemType code
		/// onto the Type enum. The cast is unchecked, so an undefined code passes through
		/// unchanged.
		/// </summary>
		public override ICompanyAttribute CreateBusinessObject(ICompanyAttributeSelectDto item)
		{
			return new CompanyAttribute
			{
				CompanyId = item.CompanyId,
				Name = item.Name,
				Description = item.Description,
				TypeListItemId = item.TypeListItemId,
				StartText = item.StartText,
				StartDate = item.StartDate,
				EndDate = item.EndDate,
				AwrType = (CompanyAttributeAwrType)item.AwrType,
				TypeName = item.TypeName,
				Type = (CompanyAttributeType)item.SystemType
			};
		}

		/// <summary>
		/// TypeName and Type are not set here, because the save DTO does not carry them.
		/// </summary>
		public override ICompanyAttribute CreateBusinessObjectFromDto(ICompanyAttributeDto item)
		{
			return new CompanyAttribute
			{
				CompanyId = item.CompanyId,
				Name = item.Name,
				Description = item.Description,
				TypeListItemId = item.TypeListItemId,
				StartText = item.StartText,
				StartDate = item.StartDate,
				EndDate = item.EndDate,
				AwrType = (CompanyAttributeAwrType)item.AwrType,
			};
		}

		/// <summary>
		/// AwrType is narrowed to its byte code. Type and TypeName are left out, matching what
		/// CreateBusinessObjectFromDto reads back.
		/// </summary>
		public override ICompanyAttributeDto CreateDataTransferObject(ICompanyAttribute item)
		{
			return new CompanyAttributeDto
			{
				CompanyId = item.CompanyId,
				Name = item.Name,
				Description = item.Description,
				TypeListItemId = item.TypeListItemId,
				StartText = item.StartText,
				StartDate = item.StartDate,
				EndDate = item.EndDate,
				AwrType = (byte)item.AwrType,
			};
		}
	}
}
