namespace Ixledor.Common.Managers
{
    /// <summary>
    /// A plain text message raised by the business logic.
    /// </summary>
    public delegate void SimpleMessage(string message);
}
