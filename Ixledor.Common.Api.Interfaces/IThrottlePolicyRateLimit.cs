namespace Ixledor.Common.Api.Interfaces
{
    public interface IThrottlePolicyRateLimit
    {
    }
}
