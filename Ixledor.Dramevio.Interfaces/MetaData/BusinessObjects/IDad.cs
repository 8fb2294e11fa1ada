namespace Ixledor.Dramevio.Interfaces.MetaData.BusinessObjects
{
    /// <summary>
    /// A metadata item that is posted to the Ixledor API as JSON.
    /// </summary>
    public interface IDad
    {
    }
}
