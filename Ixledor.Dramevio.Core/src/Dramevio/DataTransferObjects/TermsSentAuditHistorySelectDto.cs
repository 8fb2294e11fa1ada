namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public partial class TermsSentAuditHistorySelectDto : TermsSentAuditHistoryDto, ITermsSentAuditHistorySelectDto
    {
    }
}
