/*
 * Converts communication entries between the select row, the business object and the write DTO.
 * Reads bring in link, method and user display fields. Writes send only the communication's own
 * fields, with text trimmed, plus an optional single link built by CommunicationLinkAdaptor, so a
 * new communication and one link can travel in the same DTO.
 */
using System;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Common.Adaptors;

namespace Ixledor.Dramevio.Adaptors
{
    public class CommunicationAdaptor : CommonWorkspaceAdaptor<ICommunication, ICommunicationSelectDto, ICommunicationDto>
    {
		#region CreateBusinessObject

        public override ICommunication CreateBusinessObject(ICommunicationSelectDto item)
		{
            return new Communication
            {
				CommunicationLinkId = item.CommunicationLinkId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				CommunicationMethodId = item.CommunicationMethodId,
				Content = item.Content,
				SearchContent = item.SearchContent,
				DisplayOrder = item.DisplayOrder,
				IsDefaultBaseType = item.IsDefaultBaseType,
				Name = item.Name,
				Extension = item.Extension,
				IsDefaultSms = item.IsDefaultSms,
				MethodName = item.MethodName,
				MethodDescription = item.MethodDescription,
				RecordType = (Lib.Communications.CommunicationMethodRecordType)item.RecordType,
				SystemType = (Lib.Communications.CommunicationMethodSystemType)item.SystemType,
				CreatedUserFirstName = item.CreatedUserFirstName,
				CreatedUserLastName = item.CreatedUserLastName,
				Description = item.Description,
				ModifiedUserFirstName = item.ModifiedUserFirstName,
				ModifiedUserLastName = item.ModifiedUserLastName,
				CanReceiveSms = item.CanReceiveSms,
				DiallingCode = item.DiallingCode,
            };
		}

		#endregion

		#region CreateBusinessObjectFromDto

        /// <summary>
        /// Copies only six fields, so link, table, record, display order, method and user name data
        /// from the select row are absent from objects built this way.
        /// </summary>
        public override ICommunication CreateBusinessObjectFromDto(ICommunicationDto item)
        {
            return new Communication
            {
				CommunicationMethodId = item.CommunicationMethodId,
				Content = item.Content,
				SearchContent = item.SearchContent,
				Name = item.Name,
				Description = item.Description,
				DiallingCode = item.DiallingCode,
            };
        }

		#endregion

		#region CreateDataTransferObject

		public override ICommunicationDto CreateDataTransferObject(ICommunication item)
		{
			// Content and both search texts are trimmed before sending, so " abc " becomes "abc".
			// The null-conditional calls leave null values null rather than throwing.
			// ExtraSearchContent is sent, but neither create method reads it back.
			ICommunicationDto communicationDto = new DataTransferObjects.CommunicationDto
			{
				CommunicationMethodId = item.CommunicationMethodId,
				Content = item.Content?.Trim(),
				SearchContent = item.SearchContent?.Trim(),
				ExtraSearchContent = item.ExtraSearchContent?.Trim(),
				Name = item.Name,
				Description = item.Description,
				DiallingCode = item.DiallingCode,
			};
			
			// The link is converted only when present. Otherwise InsertSingleLink keeps whatever
			// default the DTO gives it.
			if(item.InsertSingleLink != null)
			{
				communicationDto.InsertSingleLink = new CommunicationLinkAdaptor().CreateDataTransferObject(item.InsertSingleLink);
			}
			return communicationDto;
		}

		#endregion
	}
}
