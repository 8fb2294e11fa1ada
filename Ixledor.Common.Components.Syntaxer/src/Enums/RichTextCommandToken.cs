/*
 * Commands that AddCommandToken writes as \tab and \line.
 */
namespace Ixledor.Common.Components.Syntaxer.Enums
{
    public enum RichTextCommandToken
    {
        Tab,
        NewLine
    }
}
