/*
 * Categories the C# mapper assigns to comments and access-modifier keywords.
 */
namespace Ixledor.Common.Components.Syntaxer.Enums
{
    public enum CSharpTypes
    {
        BlockComment,
        LineComment,
        Public,
        Private,
        Protected

    }
}
