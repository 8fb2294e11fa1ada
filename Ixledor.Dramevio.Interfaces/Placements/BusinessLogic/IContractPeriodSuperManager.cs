namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface IContractPeriodSuperManager
    {
            IContractPeriodManager ContractPeriodManager { get; }
        void SelectForPlacement(int placementId);
}
}
