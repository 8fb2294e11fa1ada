namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IApplicantSearchAdditionalParameters
    {
            bool HasNoSource { get; set; }
}
}
