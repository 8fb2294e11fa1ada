/*
 * Converts KPI target records between select rows, DTOs and business objects. Most fields are
 * copied unchanged; KpiTargetType is the one converted field, turned from its stored byte into the
 * enum on both read paths and back on the write path.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// KpiTargetType is held as a byte in storage and cast without validation in both directions.
    /// </summary>
    public class KpiTargetAdaptor : CommonWorkspaceAdaptor<IKpiTarget, IKpiTargetSelectDto, IKpiTargetDto>
    {
        public override IKpiTarget CreateBusinessObject(IKpiTargetSelectDto item)
        {
            // A stored byte of 4 becomes (KpiTargetType)4 whether or not the enum names that
            // value, so code checking the type must allow unnamed values.
            return new KpiTarget
            {
                UserId = item.UserId,
                KpiTargetType = (KpiTargetType)item.KpiTargetType,
                TargetValue = item.TargetValue,
                NumberOfWeeks = item.NumberOfWeeks,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }

        public override IKpiTarget CreateBusinessObjectFromDto(IKpiTargetDto item)
        {
            return new KpiTarget
            {
                UserId = item.UserId,
                KpiTargetType = (KpiTargetType)item.KpiTargetType,
                TargetValue = item.TargetValue,
                NumberOfWeeks = item.NumberOfWeeks,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }

        public override IKpiTargetDto CreateDataTransferObject(IKpiTarget item)
        {
            // The (byte) cast keeps only the low eight bits of the enum value in the default
            // unchecked context, so only values 0 to 255 round-trip intact; dates and
            // NumberOfWeeks are not checked against each other.
            return new KpiTargetDto
            {
                UserId = item.UserId,
                KpiTargetType = (byte)item.KpiTargetType,
                TargetValue = item.TargetValue,
                NumberOfWeeks = item.NumberOfWeeks,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }
    }
}
