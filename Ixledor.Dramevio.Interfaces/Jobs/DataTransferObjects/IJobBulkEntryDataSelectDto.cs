namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobBulkEntryDataSelectDto
    {
            /// <summary>
        /// Raw serialized strings; readers must parse them in the format the data layer wrote.
        /// </summary>
        string JobData { get; set; }
        string ContactData { get; set; }
        string BookingRateData { get; set; }
        string WorkShiftData { get; set; }
}
}
