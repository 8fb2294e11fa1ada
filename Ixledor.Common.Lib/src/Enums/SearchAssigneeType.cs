/*
 * Assignee roles numbered implicitly; Owner is 0 and None is last, at 3.
 */
using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  [Serializable]
  public enum SearchAssigneeType
  {
    Owner,
    Fao,
    Watcher,
    None
  }
}
