/*
 * Converts a person's job alert options (the SMS and email flags and the alert interval) between
 * the select DTO, the business object and the DTO. Both inbound methods copy the same four fields.
 * The interval is cast to IntervalType on the way in and to byte on the way out.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class JobAlertOptionsAdaptor : CommonWorkspaceAdaptor<IJobAlertOptions, IJobAlertOptionsSelectDto, IJobAlertOptionsDto>
    {
        public override IJobAlertOptions CreateBusinessObject(IJobAlertOptionsSelectDto item)
        {
            return new JobAlertOptions
            {
                PersonId = item.PersonId,
                IsSentBySms = item.IsSentBySms,
                IsSentByEmail = item.IsSentByEmail,
                JobAlertInterval = (Ixledor.Common.Lib.Enums.IntervalType)item.JobAlertInterval
            };
        }

        public override IJobAlertOptions CreateBusinessObjectFromDto(IJobAlertOptionsDto item)
        {
            return new JobAlertOptions
            {
                PersonId = item.PersonId,
                IsSentBySms = item.IsSentBySms,
                IsSentByEmail = item.IsSentByEmail,
                JobAlertInterval = (Ixledor.Common.Lib.Enums.IntervalType)item.JobAlertInterval
            };
        }

        /// <summary>
        /// The interval becomes its numeric value as a byte, so an interval with enum value 3 is
        /// written as 3. Passing the result back through CreateBusinessObjectFromDto restores all
        /// four fields.
        /// </summary>
        public override IJobAlertOptionsDto CreateDataTransferObject(IJobAlertOptions item)
        {
            return new JobAlertOptionsDto
            {
                PersonId = item.PersonId,
                IsSentBySms = item.IsSentBySms,
                IsSentByEmail = item.IsSentByEmail,
                JobAlertInterval = (byte)item.JobAlertInterval
            };
        }

    }
}
