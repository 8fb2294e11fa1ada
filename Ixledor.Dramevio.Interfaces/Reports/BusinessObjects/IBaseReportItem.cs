namespace Ixledor.Dramevio.Interfaces.Reports.BusinessObjects
{
    public interface IBaseReportItem
    {
    }
}
