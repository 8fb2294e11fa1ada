/*
 * Its single value is the only category plain-text items carry.
 */
namespace Ixledor.Common.Components.Syntaxer.Enums
{
    public enum PlainTextTypes
    {
        None
    }
}
