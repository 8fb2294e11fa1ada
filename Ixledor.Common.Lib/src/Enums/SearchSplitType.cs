/*
 * Split choices; ByUserList is another name for User, 0.
 */
using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  [Serializable]
  public enum SearchSplitType
  {
    User,
    Agency,
    Company,
    ByUserList = User
  }
}
