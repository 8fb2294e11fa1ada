namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacementRecordCard
    {
            /// <summary>
        /// Nullable here, unlike on the job result, because a placement may have no company.
        /// </summary>
        int? CompanyId { get; set; }
}
}
