/*
 * Describes where a record came from: the source table and record, a media channel, and the media
 * or person names, with every field nullable. SourceName picks which name to show based on
 * SourceTableId, and PrimarySourceName returns the same value. SubSourceName gives the channel
 * name only for the two sourcing tables. Clear resets most fields to null.
 */
using System;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
  public class RecordSourceItem : IRecordSourceItem
  {
    public int? Id { get; set; }
    public DramevioTableId? SourceTableId { get; set; }
    public int? MediaChannelListItemId { get; set; }
    public DateTime? LinkedOnDate { get; set; }
    public int? SourceRecordId { get; set; }
    public string MediaName { get; set; }
    public string SourcePersonFirstName { get; set; }
    public string SourcePersonLastName { get; set; }
    public string MediaChannelName { get; set; }

    public string SourceName
    {
      get
      {
        // For SourcingMedia, MediaName is used whenever it is not null, even if it is empty. Every
        // other case, including a null SourceTableId, falls back to the person's full name.
        if (SourceTableId == DramevioTableId.SourcingMedia)
        {
          return MediaName ?? PersonNameHelper.FullName(SourcePersonFirstName, SourcePersonLastName);
        }
        else if (SourceTableId == DramevioTableId.SourcingPerson)
        {
          return PersonNameHelper.FullName(SourcePersonFirstName, SourcePersonLastName);
        }
        else
        {
          return PersonNameHelper.FullName(SourcePersonFirstName, SourcePersonLastName);
        }
      }
    }

    public string PrimarySourceName
    {
      get { return SourceName; }
    }

    public string SubSourceName
    {
      get
      {
        // A null or any other SourceTableId returns null rather than the channel name.
        if (SourceTableId == DramevioTableId.SourcingPerson || SourceTableId == DramevioTableId.SourcingMedia)
        {
          return MediaChannelName;
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// MediaChannelListItemId and LinkedOnDate are not touched here and keep their current values.
    /// </summary>
    public void Clear()
    {
      Id = null;
      SourceTableId = null;
      SourceRecordId = null;
      MediaName = null;
      MediaChannelName = null;
      SourcePersonFirstName = null;
      SourcePersonLastName = null;
    }
  }
}
