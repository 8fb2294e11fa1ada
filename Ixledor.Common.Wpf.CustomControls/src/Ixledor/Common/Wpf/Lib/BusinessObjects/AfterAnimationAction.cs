/*
 * Parameterless callback type with no return value.
 */
namespace Ixledor.Common.Wpf.Lib.BusinessObjects
{
    public delegate void AfterAnimationAction();
}
