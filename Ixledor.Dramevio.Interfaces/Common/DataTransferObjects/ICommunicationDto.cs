using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunicationDto : ICommonDataTransferObject
    {
            int CommunicationMethodId { get; set; }
        string Content { get; set; }
        /// <summary>
        /// SearchContent and ExtraSearchContent are carried beside Content so lookups need not
        /// depend on the displayed form.
        /// </summary>
        string SearchContent { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string DiallingCode { get; set; }
        /// <summary>
        /// Optional link to insert together with the communication; it stays null when no link is
        /// wanted.
        /// </summary>
        ICommunicationLinkDto InsertSingleLink { get; set; }
        string ExtraSearchContent { get; set; }
}
}
