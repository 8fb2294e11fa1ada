/*
 * Converts retained-person records between three shapes: the select DTO read for display, the
 * PersonRetained business object, and the DTO used to save. The select path also fills the
 * person's title and names, the company name and the job title. The save-DTO path and the outgoing
 * DTO carry only PersonId, CompanyId, JobId, ReleaseDate, Notes and Status. Status is a plain
 * number in the DTOs and a PersonRetainedStatus on the business object.
 */
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
	public class PersonRetainedAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<global::Ixledor.Dramevio.Interfaces.People.BusinessObjects.IPersonRetained, global::Ixledor.Dramevio.Interfaces.People.DataTransferObjects.IPersonRetainedSelectDto, global::Ixledor.Dramevio.Interfaces.People.DataTransferObjects.IPersonRetainedDto>
	{
		public override IPersonRetained CreateBusinessObject(IPersonRetainedSelectDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.PersonRetained
			{
				PersonId = item.PersonId,
				CompanyId = item.CompanyId,
				JobId = item.JobId,
				ReleaseDate = item.ReleaseDate,
				Notes = item.Notes,
				Status = (global::Ixledor.Dramevio.Lib.Common.PersonRetainedStatus)item.Status,
				PersonTitle = item.PersonTitle,
				PersonFirstName = item.PersonFirstName,
				PersonMiddleName = item.PersonMiddleName,
				PersonLastName = item.PersonLastName,
				CompanyName = item.CompanyName,
				JobTitle = item.JobTitle
			};
		}

		/// <summary>
		/// An object built here leaves the person names, company name and job title at their
		/// defaults, because the save DTO has no such fields. Code that displays them needs an
		/// object from CreateBusinessObject.
		/// </summary>
		public override IPersonRetained CreateBusinessObjectFromDto(IPersonRetainedDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.PersonRetained
			{
				PersonId = item.PersonId,
				CompanyId = item.CompanyId,
				JobId = item.JobId,
				ReleaseDate = item.ReleaseDate,
				Notes = item.Notes,
				Status = (global::Ixledor.Dramevio.Lib.Common.PersonRetainedStatus)item.Status
			};
		}

		public override IPersonRetainedDto CreateDataTransferObject(IPersonRetained item)
		{
			return new global::Ixledor.Dramevio.DataTransferObjects.PersonRetainedDto
			{
				// Status is narrowed with a byte cast, so only enum values from 0 to 255 come back
				// unchanged. The reverse casts accept any number without checking that it names a
				// defined member.
				PersonId = item.PersonId,
				CompanyId = item.CompanyId,
				JobId = item.JobId,
				ReleaseDate = item.ReleaseDate,
				Notes = item.Notes,
				Status = (byte)item.Status
			};
		}
	}
}
