/*
 * Declares the text, label, button caption, length limits and spell-check flag for a single-line
 * text dialog, plus a free Tag object.
 */
namespace Ixledor.Common.Wpf.Interfaces.Arguments
{
    public interface ITextDialogArgs
    {
        string Text { get; set; }

        string LabelName { get; set; }

        string ButtonText { get; set; }

        int MinimumLength { get; set; }

        int? MaximumLength { get; set; }

        bool RequiresSpellChecking { get; set; }

        object Tag { get; set; }
    }
}
