/*
 * Exposes, read-only, the name of the property that a focus move refers to.
 */
namespace Ixledor.Common.Wpf.Interfaces.Arguments
{
    public interface IMoveFocusEventArgs
    {
        string FocusedProperty { get; }
    }
}
