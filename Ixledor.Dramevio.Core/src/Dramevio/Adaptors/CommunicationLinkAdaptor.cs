/*
 * Converts links that attach a communication to a record identified by TableId and RecordId. The
 * select row carries flattened image columns and person or company names, which
 * CreateBusinessObject nests into a RecordImagePermissionGroup holding a RecordImage. The DTO
 * methods copy only the seven link fields, so image and name data never reach the write path.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class CommunicationLinkAdaptor : CommonWorkspaceAdaptor<ICommunicationLink, ICommunicationLinkSelectDto, ICommunicationLinkDto>
    {
		#region ICustomAdaptor

        #region CreateBusinessObject

        /// <summary>
        /// ImageTableId is cast to the enum only when it has a value, so a link without an image
        /// keeps a null table. The image group is created on each call, even when every image
        /// column is empty.
        /// </summary>
        public override ICommunicationLink CreateBusinessObject(ICommunicationLinkSelectDto item)
		{
            return new CommunicationLink
            {
				CommunicationId = item.CommunicationId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				IsDefaultBaseType = item.IsDefaultBaseType,
				DisplayOrder = item.DisplayOrder,
				Extension = item.Extension,
				IsDefaultSms = item.IsDefaultSms,
				RecordImagePermissionGroup = new RecordImagePermissionGroup
				{
					RecordImage = new RecordImage
					{
						ImageDateTime = item.ImageDateTime,
						ImageDocumentFileId = item.ImageDocumentFileId,
						ImageDocumentId = item.ImageDocumentId,
						ImageRecordId = item.ImageRecordId,
						ImageTableId = item.ImageTableId.HasValue ? (DramevioTableId?)item.ImageTableId : null,
					},
					ImagePermissionGroupId = item.ImagePermissionGroupId,
				},
				Content = item.Content,
				PersonFirstName = item.PersonFirstName,
				PersonLastName = item.PersonLastName,
				CompanyName = item.CompanyName,
            };
		}

        /// <summary>
        /// Mirrors CreateDataTransferObject field for field, so a link sent out as a DTO and read
        /// back keeps its keys, order, extension and default flags.
        /// </summary>
        public override ICommunicationLink CreateBusinessObjectFromDto(ICommunicationLinkDto item)
        {
            return new CommunicationLink
            {
				CommunicationId = item.CommunicationId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				IsDefaultBaseType = item.IsDefaultBaseType,
				DisplayOrder = item.DisplayOrder,
				Extension = item.Extension,
				IsDefaultSms = item.IsDefaultSms
            };
        }

		#endregion

		#region CreateDataTransferObject

		/// <summary>
		/// CommunicationAdaptor calls this when a new communication carries InsertSingleLink.
		/// TableId is stored as its int value.
		/// </summary>
		public override ICommunicationLinkDto CreateDataTransferObject(ICommunicationLink item)
		{
			return new DataTransferObjects.CommunicationLinkDto
			{
				CommunicationId = item.CommunicationId,
				TableId = (int)item.TableId,
				RecordId = item.RecordId,
				IsDefaultBaseType = item.IsDefaultBaseType,
				DisplayOrder = item.DisplayOrder,
				Extension = item.Extension,
				IsDefaultSms = item.IsDefaultSms
			};
		}

		#endregion

		#endregion
	}
}
