namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    /// <summary>
    /// The kind of new record a new-record request asks for.
    /// </summary>
    public enum NewRecordSubType
    {
        None,
        Standard
    }
}
