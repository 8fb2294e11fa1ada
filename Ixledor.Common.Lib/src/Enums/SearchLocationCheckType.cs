/*
 * Location check choice numbered implicitly, Either 0 to CurrentLocation 3.
 */
using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  [Serializable]
  public enum SearchLocationCheckType
  {
    Either,
    Address,
    Preference,
    CurrentLocation
  }
}
