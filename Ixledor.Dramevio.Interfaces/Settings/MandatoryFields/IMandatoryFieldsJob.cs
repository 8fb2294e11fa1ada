using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Settings.MandatoryFields
{
    public interface IMandatoryFieldsJob : IBasePropertyChangedObject, IJobPlacementSharedMandatoryFields
    {
    }
}
