/*
 * Immutable pairing of an application area with the item active in it and an optional details
 * string; the constructor sets every value once.
 */
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Mediator
{
  public class ActiveApplicationItem
  {
    public ActiveApplicationItem(ActiveDramevioApplicationArea activeArea, object activeItem, string details = "")
    {
      ActiveArea = activeArea;
      Details = details;
      ActiveItem = activeItem;
    }

    public object ActiveItem { get; }

    public ActiveDramevioApplicationArea ActiveArea { get; }

    public string Details { get; }
  }
}
