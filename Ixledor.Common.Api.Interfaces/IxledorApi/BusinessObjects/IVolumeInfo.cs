namespace Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects
{
    public interface IVolumeInfo
    {
    }
}
