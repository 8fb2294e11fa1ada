/*
 * Categories the XAML mapper assigns to comments and the xmlns keyword.
 */
namespace Ixledor.Common.Components.Syntaxer.Enums
{
    public enum XamlTypes
    {
        Comment,
        Namespace
    }
}
