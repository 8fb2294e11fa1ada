/*
 * Converts communication method definitions between the select row, the business object and the
 * DTO. RecordType and SystemType travel as bytes and are cast to their enums on read. Created and
 * modified user names come only from the select row and are lost when an object is rebuilt from a
 * DTO.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class CommunicationMethodAdaptor : CommonWorkspaceAdaptor<ICommunicationMethod, ICommunicationMethodSelectDto, ICommunicationMethodDto>
    {
		#region CreateBusinessObject

        /// <summary>
        /// The byte-to-enum casts do no range check, so a code with no matching member is kept as
        /// an unnamed value rather than rejected.
        /// </summary>
        public override ICommunicationMethod CreateBusinessObject(ICommunicationMethodSelectDto item)
		{
            return new CommunicationMethod
            {
				Name = item.Name,
				Description = item.Description,
				RecordType = (Lib.Communications.CommunicationMethodRecordType)item.RecordType,
				SystemType = (Lib.Communications.CommunicationMethodSystemType)item.SystemType,
				CompareText = item.CompareText,
				CanReceiveSms = item.CanReceiveSms,
				CreatedUserFirstName = item.CreatedUserFirstName,
				CreatedUserLastName = item.CreatedUserLastName,
				ModifiedUserFirstName = item.ModifiedUserFirstName,
				ModifiedUserLastName = item.ModifiedUserLastName
            };
		}

		#endregion

		#region CreateBusinessObjectFromDto

        public override ICommunicationMethod CreateBusinessObjectFromDto(ICommunicationMethodDto item)
        {
            return new CommunicationMethod
            {
				Name = item.Name,
				Description = item.Description,
				RecordType = (Lib.Communications.CommunicationMethodRecordType)item.RecordType,
				SystemType = (Lib.Communications.CommunicationMethodSystemType)item.SystemType,
				CompareText = item.CompareText,
				CanReceiveSms = item.CanReceiveSms
            };
        }

		#endregion

		#region CreateDataTransferObject

		/// <summary>
		/// Casts both enums to byte, the inverse of the reads, so a method that is written and read
		/// back keeps the same codes.
		/// </summary>
		public override ICommunicationMethodDto CreateDataTransferObject(ICommunicationMethod item)
		{
			return new DataTransferObjects.CommunicationMethodDto
			{
				Name = item.Name,
				Description = item.Description,
				RecordType = (byte)item.RecordType,
				SystemType = (byte)item.SystemType,
				CompareText = item.CompareText,
				CanReceiveSms = item.CanReceiveSms
			};
		}

		#endregion
	}
}
