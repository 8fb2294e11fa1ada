using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.Mediator
{
  /// <summary>
  /// Immutable description of one active item. Details defaults to an empty string, not null.
  /// </summary>
  public class ActiveApplicationItem
  {
    public ActiveApplicationItem(ActiveItrisApplicationArea activeArea, object activeItem, string details = "")
    {
      ActiveArea = activeArea;
      Details = details;
      ActiveItem = activeItem;
    }

    public object ActiveItem { get; }

    public ActiveItrisApplicationArea ActiveArea { get; }

    public string Details { get; }
  }
}
