namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IContactTypeSearchParameters
    {
            bool IsKeyContact { get; set; }
        bool IsStandardContact { get; set; }
        bool IsLowLevelContact { get; set; }
        bool IsHiringManager { get; set; }
        bool IsInvoiceContact { get; set; }
}
}
