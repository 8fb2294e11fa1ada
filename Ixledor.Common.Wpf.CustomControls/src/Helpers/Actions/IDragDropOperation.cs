/*
 * One drop from a source onto a target, returning a bool result.
 */
namespace Ixledor.Common.Wpf.CustomControls.Helpers.Actions
{
    public interface IDragDropOperation
    {
        bool Drop(object source, object target);
    }
}
