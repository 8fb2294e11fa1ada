using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.People.BusinessObjects
{
    public interface IPersonWorkPreferences : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        int PersonId { get; set; }
        string JobTitle { get; set; }
        int? JobFunctionListItemId { get; set; }
        bool PartTime { get; set; }
        bool FullTime { get; set; }
        bool PermanentWorkRequired { get; set; }
        bool ContractWorkRequired { get; set; }
        bool TemporaryWorkRequired { get; set; }
        decimal? PermanentSalaryRequired { get; set; }
        decimal? ContractRateRequired { get; set; }
        bool PublicSector { get; set; }
        bool PrivateSector { get; set; }
        bool NotForProfitSector { get; set; }
        bool HasWorkArrangementSet { get; }
    }
}
