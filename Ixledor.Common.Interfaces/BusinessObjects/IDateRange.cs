namespace Ixledor.Common.Interfaces.BusinessObjects
{
    /// <summary>
    /// A range of dates from a start to an end.
    /// </summary>
    public interface IDateRange
    {
    }
}
