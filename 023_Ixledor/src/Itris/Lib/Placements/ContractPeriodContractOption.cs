namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// Zero is Undefined; 1 means no contracts and 2 to 5 choose who receives one.
    /// </summary>
    public enum ContractPeriodContractOption
    {
        Undefined = 0,
        NoContractsRequired = 1,
        ContactOnly = 2,
        WorkerOnly = 3,
        CombinedWorkerAndContact = 4,
        IndividualWorkerAndContact = 5,
    }
}
