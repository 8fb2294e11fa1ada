/*
 * Employment match choice numbered implicitly, Either 0 to Both 3.
 */
using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  [Serializable]
  public enum SearchEmploymentOption
  {
    Either,
    JustInformation,
    JustPreference,
    Both
  }
}
