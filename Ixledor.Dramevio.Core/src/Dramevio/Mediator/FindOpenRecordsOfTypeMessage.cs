/*
 * Mediator message that gathers open business objects of one type for a table: receivers call
 * AddItem, which drops any object whose Id is already present, and the sender then reads Items or
 * checks HasItems.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Mediator
{
  public class FindOpenRecordsOfTypeMessage<TInterface> : BaseMediatorMessage where TInterface : class, ICommonBusinessObject
  {
    readonly List<TInterface> _items;

    public FindOpenRecordsOfTypeMessage(DramevioTableId tableId)
    {
      TableId = tableId;
      _items = new List<TInterface>();
    }

    public DramevioTableId TableId { get; private set; }

    /// <summary>
    /// The backing list is exposed directly, so anything added through it skips the Id check in
    /// AddItem.
    /// </summary>
    public List<TInterface> Items => _items;

    public bool HasItems => _items.Count > 0;

    /// <summary>
    /// Adds an openRecord to the list
    /// </summary>
    public void AddItem(TInterface item)
    {
      if (!IsInList(item))
      {
        _items.Add(item);
      }
    }

    public bool IsInList(TInterface item)
    {
      // Linear scan that compares Id only; for example, two separate instances that both have Id 7
      // count as one record, so the second is not added.
      foreach (var openItem in _items)
      {
        if (item.Id == openItem.Id)
        {
          return true;
        }
      }

      return false;
    }
  }
}
