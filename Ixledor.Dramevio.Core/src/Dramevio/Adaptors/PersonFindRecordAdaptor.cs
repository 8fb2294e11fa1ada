/*
 * Builds a PersonFindRecord business object from one person search row (the select DTO). It copies
 * the person, company and contact columns across unchanged and folds the flat image columns into a
 * nested RecordImagePermissionGroup. Only CreateBusinessObject is supplied, so this adaptor reads
 * these records but never builds a DTO from them.
 */
namespace Ixledor.Dramevio.Adaptors
{
	public class PersonFindRecordAdaptor : Ixledor.Common.Adaptors.BaseAdaptor<Ixledor.Dramevio.Interfaces.BusinessObjects.IPersonFindRecord, Ixledor.Dramevio.Interfaces.DataTransferObjects.IPersonFindRecordSelectDto>
	{
		public override Ixledor.Dramevio.Interfaces.BusinessObjects.IPersonFindRecord CreateBusinessObject(Ixledor.Dramevio.Interfaces.DataTransferObjects.IPersonFindRecordSelectDto item)
		{
			Ixledor.Dramevio.BusinessObjects.PersonFindRecord personFindRecord = new Ixledor.Dramevio.BusinessObjects.PersonFindRecord();
			personFindRecord.PersonId = item.PersonId;
			personFindRecord.CompanyContactId = item.CompanyContactId;
			personFindRecord.CompanyId = item.CompanyId;
			personFindRecord.CompanyName = item.CompanyName;
			personFindRecord.JobTitle = item.JobTitle;
			personFindRecord.Title = item.Title;
			personFindRecord.FirstName = item.FirstName;
			personFindRecord.MiddleName = item.MiddleName;
			personFindRecord.LastName = item.LastName;
			personFindRecord.Address = item.Address;
			personFindRecord.PostCode = item.PostCode;
			personFindRecord.Telephone = item.Telephone;
			personFindRecord.EmailAddress = item.EmailAddress;
			personFindRecord.WebAddress = item.WebAddress;
			personFindRecord.StatusColour = item.StatusColour;
			// A new group and image are created on every call, even when every image column is
			// null. Callers therefore always get a non-null RecordImagePermissionGroup and must
			// check the image fields to tell whether a picture exists.
			Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup recordImagePermissionGroup = new Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup();
			Ixledor.Dramevio.Lib.Common.RecordImage recordImage = new Ixledor.Dramevio.Lib.Common.RecordImage();
			recordImage.ImageDateTime = item.ImageDateTime;
			recordImage.ImageDocumentFileId = item.ImageDocumentFileId;
			recordImage.ImageDocumentId = item.ImageDocumentId;
			recordImage.ImageRecordId = item.ImageRecordId;
			// The nullable cast keeps a null table id as null. A non-null number is cast to
			// DramevioTableId without any check, so a value with no matching enum member passes
			// through as that raw number.
			recordImage.ImageTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId?)item.ImageTableId;
			recordImagePermissionGroup.RecordImage = recordImage;
			recordImagePermissionGroup.ImagePermissionGroupId = item.ImagePermissionGroupId;
			personFindRecord.RecordImagePermissionGroup = recordImagePermissionGroup;
			return personFindRecord;
		}
	}
}
