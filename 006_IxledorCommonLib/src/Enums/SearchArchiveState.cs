using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Any at 0 applies no archive filter.
  /// </summary>
  [Serializable]
  public enum SearchArchiveState
  {
    Any,
    Archived,
    NotArchived,
    NotAssigned,
    Both,
    NormalAndArchive,
    None,
    IncludeArchived,
    Normal,
    FutureAndArchived,
    All,
    ArchiveOnly,
    NotUsed,
    OnlyNotArchived,
    ActivesAndArchives
  }
}
