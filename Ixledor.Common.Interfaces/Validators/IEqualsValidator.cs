namespace Ixledor.Common.Interfaces.Validators
{
    public interface IEqualsValidator
    {
    }
}
