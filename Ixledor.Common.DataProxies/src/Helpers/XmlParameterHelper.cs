using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Common.DataProxies.Helpers
{
  /// <summary>
  /// Daten auf SQL XML DataType umsetzen
  /// </summary>
  public static class XmlParameterHelper
  {
    #region " Constants "

    #region "Nodes"

    /// <summary>
    /// Records (Root)
    /// </summary>
    public const string NodeRecords = "Records";

    /// <summary>
    /// Element Row
    /// </summary>
    public const string NodeRow = "Row";

    #endregion

    #endregion

    #region " method(s) "

    /// <summary>
    /// Konvertier wenn vorhanden die Daten in den SQL XML DataType
    /// </summary>
    /// <param name="items"></param>
    /// <returns></returns>
    public static string ToXmlSqlParameter<TInterface>(this IEnumerable<TInterface> items) where TInterface : class, IBusinessObjectXElementRow
    {
      // Null or empty input yields null rather than an empty Records document, so the caller can
      // pass a null parameter value.
      var firstItem = items?.FirstOrDefault();
      if (firstItem is null)
      {
        return null;
      }

      // Only IList sources get this count check; other sequences were already tested by
      // FirstOrDefault, which found an item.
      var itemslist = items as System.Collections.IList;
      if (itemslist != null && itemslist.Count == 0)
      {
        // Wenn Liste vorhanden und keine Elemente

        return null;
      }

      var xElementRootNode = new XElement(NodeRecords);

      var xDoc = new XDocument(xElementRootNode);

      // Liste von Element Row in XML umwandeln
      foreach (var item in items)
      {
        // Each item supplies its own Row element, and the elements are appended in enumeration
        // order, so a lazy sequence is enumerated a second time here.
        xElementRootNode.Add(item.GetXElementRow());
      }

      // SaveOptions.None keeps indentation. Example: two items give a Records root holding two Row
      // children, one per line.
      return xDoc.ToString(SaveOptions.None);
    }

    /// <summary>
    /// Konvertier wenn vorhanden die Daten in den SQL XML DataType
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public static string ToXmlSqlSingleParameter<TInterface>(this TInterface item) where TInterface : class, IBusinessObjectXElementRow
    {
      // Same contract as the list overload: a null item yields null, and otherwise there is
      // exactly one Row under Records.
      if (item is null)
      {
        return null;
      }

      var xElementRootNode = new XElement(NodeRecords);

      var xDoc = new XDocument(xElementRootNode);

      // Element Row in XML umwandeln
      xElementRootNode.Add(item.GetXElementRow());

      return xDoc.ToString(SaveOptions.None);
    }

    /// <summary>
    /// creates an xml attribute
    /// </summary>
    /// <param name="name">the name of the attribute</param>
    /// <param name="value">the value of the attribute</param>
    /// <returns></returns>
    public static XAttribute GetXAttributeAsDate(XName name, DateTime? value)
    {
      // The format is fixed and culture-neutral at second precision, so milliseconds are dropped.
      // Example: 2:05:09.750 PM becomes "… 14:05:09". A null date yields no attribute.
      return GetXAttribute(name, value?.ToString("yyyy-MM-dd HH:mm:ss"));
    }

    /// <summary>
    /// creates an xml attribute
    /// </summary>
    /// <param name="name">the name of the attribute</param>
    /// <param name="value">the value of the attribute</param>
    /// <returns>when the value is null, then return null</returns>
    public static XAttribute GetXAttribute(XName name, object value)
    {
      // A null result lets callers add the attribute unconditionally, because XElement.Add ignores
      // null content.
      if (value == null)
      {
        return null;
      }
      else if (value is bool)
      {
        // Booleans are written as 1 or 0, not as "true" or "false".
        value = (bool)value ? 1 : 0;
      }
      else if (value is Enum)
      {
        // Enums are written by their numeric value, not their name.
        value = Convert.ToInt32(value);
      }
      else if (value is byte[] bytes)
      {
        value = Convert.ToBase64String(bytes);
      }
      else if (value is TimeSpan ts)
      {
        // Only hours and minutes are kept, and days and seconds are dropped. Example: 1.02:30:45
        // becomes "02:30". A negative span gives a leading minus on each part.
        value = $"{ts.Hours:00}:{ts.Minutes:00}";
      }
      else if (value is Array)
      {
        throw new NotSupportedException("Array of " + value.GetType().Name + " is not supported");
      }

      return new XAttribute(name, value);
    }

    #endregion
  }
}
