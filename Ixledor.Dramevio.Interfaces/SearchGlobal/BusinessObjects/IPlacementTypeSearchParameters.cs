namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IPlacementTypeSearchParameters
    {
            /// <summary>
        /// Search permanent
        /// </summary>
        bool HasPermanent { get; set; }
        /// <summary>
        /// Search temporary
        /// </summary>
        bool HasTemporary { get; set; }
        /// <summary>
        /// Search contract
        /// </summary>
        bool HasContract { get; set; }
}
}
