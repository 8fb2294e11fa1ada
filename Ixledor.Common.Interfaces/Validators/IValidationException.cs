namespace Ixledor.Common.Interfaces.Validators
{
    public interface IValidationException
    {
        string PropertyName { get; set; }

        object Tag { get; set; }

        string CustomMessage { get; set; }
    }
}
