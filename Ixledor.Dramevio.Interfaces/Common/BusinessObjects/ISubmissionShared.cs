namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ISubmissionShared
    {
            int CompanyId { get; set; }
}
}
