/*
 * Mediator message that collects active application items: receivers append through Add, and the
 * sender then checks HasItems or reads Items.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Mediator
{
  public class FindActiveItemsMessage : BaseMediatorMessage
  {
    private readonly List<ActiveApplicationItem> _items = new List<ActiveApplicationItem>();

    public bool HasItems => _items.Count > 0;

    public IEnumerable<ActiveApplicationItem> Items
    {
      // Items returns the backing list itself, so items added later through Add show up in it.
      get { return _items; }
    }

    /// <summary>
    /// Nothing is filtered here, so duplicates and nulls are kept as given.
    /// </summary>
    public void Add(ActiveApplicationItem applicationItem)
    {
      _items.Add(applicationItem);
    }
  }
}
