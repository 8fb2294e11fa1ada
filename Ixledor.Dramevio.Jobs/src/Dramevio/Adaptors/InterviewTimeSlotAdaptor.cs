/*
 * Maps interview time slot data between the read-side select DTO, the business object and the
 * plain DTO. Business objects built from the select DTO carry extra location, contact and count
 * values. The other two mappings copy only seven core fields: job, location name and address id,
 * contact id, start and end times, and number of candidates.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// The generic arguments fix the three types this adaptor converts between: the business object
    /// interface, the select DTO and the plain DTO.
    /// </summary>
    public class InterviewTimeSlotAdaptor : CommonWorkspaceAdaptor<IInterviewTimeSlot, IInterviewTimeSlotSelectDto, IInterviewTimeSlotDto>
    {
        /// <summary>
        /// Create a new instance of business object
        /// for the passed in dto item populated with its values.
        /// </summary>
        public override IInterviewTimeSlot CreateBusinessObject(IInterviewTimeSlotSelectDto item)
        {
            // Besides the seven core fields, this copies the location address, post code, contact
            // title and name parts, allocated count and additional interviewer count, which the
            // select DTO supplies here.
            return new InterviewTimeSlot
                {
                    JobId = item.JobId,
                    LocationName = item.LocationName,
                    LocationAddressId = item.LocationAddressId,
                    InterviewCompanyContactId = item.InterviewCompanyContactId,
                    DateTimeFrom = item.DateTimeFrom,
                    DateTimeTo = item.DateTimeTo,
                    NumberOfCandidates = item.NumberOfCandidates,
                    LocationAddress = item.LocationAddress,
                    LocationPostCode = item.LocationPostCode,
                    InterviewCompanyContactTitle = item.InterviewCompanyContactTitle,
                    InterviewCompanyContactFirstName = item.InterviewCompanyContactFirstName,
                    InterviewCompanyContactMiddleName = item.InterviewCompanyContactMiddleName,
                    InterviewCompanyContactLastName = item.InterviewCompanyContactLastName,
                    AllocatedCount = item.AllocatedCount,
                    AdditionalInterviewerCount = item.AdditionalInterviewerCount
                };
        }

        /// <summary>
        /// Implement method to create an instance of IBusinessObject populated with item values supplied.
        /// </summary>
        public override IInterviewTimeSlot CreateBusinessObjectFromDto(IInterviewTimeSlotDto item)
        {
            // Only the seven core fields are set, so the address, post code, contact name parts
            // and both counts keep their default values.
            return new InterviewTimeSlot
                {
                    JobId = item.JobId,
                    LocationName = item.LocationName,
                    LocationAddressId = item.LocationAddressId,
                    InterviewCompanyContactId = item.InterviewCompanyContactId,
                    DateTimeFrom = item.DateTimeFrom,
                    DateTimeTo = item.DateTimeTo,
                    NumberOfCandidates = item.NumberOfCandidates
                };
        }


        /// <summary>
        /// Implement method to create an instance of IBusinessObject populated with item values supplied.
        /// </summary>
        public override IInterviewTimeSlotDto CreateDataTransferObject(IInterviewTimeSlot item)
        {
            // The same seven core fields are copied, so a business object built from a select DTO
            // loses its address, contact name parts and counts when converted here.
            return new InterviewTimeSlotDto
                {
                    JobId = item.JobId,
                    LocationName = item.LocationName,
                    LocationAddressId = item.LocationAddressId,
                    InterviewCompanyContactId = item.InterviewCompanyContactId,
                    DateTimeFrom = item.DateTimeFrom,
                    DateTimeTo = item.DateTimeTo,
                    NumberOfCandidates = item.NumberOfCandidates
                };
        }
    }
}
