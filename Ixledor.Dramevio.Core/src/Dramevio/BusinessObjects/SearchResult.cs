/*
 * Tracks paging over Count result rows of one search, using 1-based FirstRowNumber and
 * LastRowNumber, and starts on the first page with a page size of 30. The four page-moving methods
 * return false without raising anything when already at the relevant edge. Otherwise they move the
 * window, clamp LastRowNumber to Count, and raise PageChanged with this object as both sender and
 * argument. PageCount and CurrentPageNumber are derived by stepping through PageSize.
 */
using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
  public class SearchResult : ISearchResult
  {
    public SearchResult(int searchId, int count)
    {
      this.PageSize = 30;
      this.SearchId = searchId;
      this.Count = count;
      this.FirstRowNumber = 1;
      // With Count 12 the window is rows 1 to 12. With Count 0 it is 1 to 0, so NextPage and
      // LastPage return false straight away.
      this.LastRowNumber = this.PageSize > this.Count ? this.Count : this.PageSize;
    }

    public int SearchId { get; private set; }

    public int Count { get; private set; }

    /// <summary>
    /// Changing PageSize does not move the current window; the new size only takes effect on the
    /// next page move.
    /// </summary>
    public int PageSize { get; set; }

    public int FirstRowNumber { get; set; }

    public int LastRowNumber { get; set; }

    public event EventHandler<ISearchResult> PageChanged;

    protected virtual void OnPageChanged(ISearchResult e)
    {
      // Copying the delegate to a local first means a handler removed after the null check cannot
      // cause a null call.
      EventHandler<ISearchResult> eventHandler = this.PageChanged;
      if (eventHandler == null)
        return;
      eventHandler(this, e);
    }

    public bool FirstPage()
    {
      if (this.FirstRowNumber == 1)
        return false;
      this.FirstRowNumber = 1;
      this.LastRowNumber = this.Count < this.PageSize ? this.Count : this.PageSize;
      this.OnPageChanged(this);
      return true;
    }

    /// <summary>
    /// FirstPage and each NextPage step raise PageChanged on their own, and the event is then
    /// raised once more at the end. For 100 rows the window steps 1–30, 31–60, 61–90, and finally
    /// 91–100 after the clamp.
    /// </summary>
    public bool LastPage()
    {
      if (this.LastRowNumber == this.Count)
        return false;
      this.FirstPage();
      while (this.NextPage())
        ;
      this.OnPageChanged(this);
      return true;
    }

    public bool NextPage()
    {
      if (this.LastRowNumber == this.Count)
        return false;
      this.FirstRowNumber += this.PageSize;
      // Assigned before the clamp below; for 100 rows the move from 1 to 30 gives 31 to 60.
      this.LastRowNumber = this.FirstRowNumber + this.PageSize - 1;
      if (this.LastRowNumber > this.Count)
        this.LastRowNumber = this.Count;
      this.OnPageChanged(this);
      return true;
    }

    public bool PreviousPage()
    {
      if (this.FirstRowNumber == 1)
        return false;
      // For 100 rows, moving back from 31 gives 1 to 30 before any clamp.
      this.FirstRowNumber -= this.PageSize;
      this.LastRowNumber = this.FirstRowNumber + this.PageSize - 1;
      if (this.LastRowNumber > this.Count)
        this.LastRowNumber = this.Count;
      this.OnPageChanged(this);
      return true;
    }

    /// <summary>
    /// Starts at one page for any non-empty result and adds one for each further multiple of
    /// PageSize below Count. For 100 rows with page size 30, the steps at 30, 60 and 90 give 4
    /// pages. For 30 rows the result is 1, and for 0 rows it is 0.
    /// </summary>
    public int PageCount
    {
      get
      {
        int num = this.Count == 0 ? 0 : 1;
        for (int index = this.PageSize; index < this.Count; index += this.PageSize)
          ++num;
        return num;
      }
    }

    /// <summary>
    /// Counts page boundaries below FirstRowNumber. For FirstRowNumber 61 the boundary steps 30 and
    /// 60 give page 3. The result is never below 1, even when there are no rows.
    /// </summary>
    public int CurrentPageNumber
    {
      get
      {
        int num = 1;
        int index = this.PageSize;
        while (index < this.FirstRowNumber)
        {
          index += this.PageSize;
          ++num;
        }
        return num;
      }
    }
  }
}
