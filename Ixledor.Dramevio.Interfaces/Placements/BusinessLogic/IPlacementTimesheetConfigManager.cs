using Ixledor.Dramevio.Interfaces.BusinessObjects;
namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface IPlacementTimesheetConfigManager
    {
        /// <summary>
        /// Creates the placement's timesheet configuration from the accounting entity's settings.
        /// </summary>
        void CreateNewFromConfig(int placementId, IAccountingEntity accountingEntity);
    }
}
