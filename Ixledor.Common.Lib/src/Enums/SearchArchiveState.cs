/*
 * Lists the archive filters for a search, with many second names mapped onto the five base values.
 */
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
    FutureAndArchived,
    /// <summary>
    /// These five names all equal Any (0), so converting 0 back to a name may give any one of them.
    /// </summary>
    NormalAndArchive = Any,
    Both = Any,
    IncludeArchived = Any,
    All = Any,
    ActivesAndArchives = Any,
    Normal = NotArchived,
    OnlyNotArchived = NotArchived,
    ArchiveOnly = Archived,
    None = NotAssigned,
    NotUsed = NotAssigned
  }
}
