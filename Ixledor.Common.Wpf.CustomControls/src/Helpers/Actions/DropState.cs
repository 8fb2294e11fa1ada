/*
 * Values start at 1, so a default (0) value matches neither member.
 */
namespace Ixledor.Common.Wpf.CustomControls.Helpers.Actions
{
    public enum DropState
    {
        CanDrop = 1, CannotDrop = 2
    }
}
