/*
 * Describes a link from a linked record to a target record, each identified by a table id and a
 * record id, together with notes and a primary flag. The DataMember names fix the serialized names
 * of these fields. The person, contact and company properties carry no DataMember, so
 * data-contract serialization leaves them out. GetXElementRow flattens the persisted fields,
 * including the audit fields inherited from CommonBusinessObject, into one "Row" element of
 * attributes built through XmlParameterHelper.
 */
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
  [DataContract]
  public class RecordLink : CommonBusinessObject, IRecordLink
  {
    [DataMember(Name = "RecordType")]
    public RecordLinkRecordType RecordType { get; set; }

    [DataMember(Name = "LinkedTableId")]
    public DramevioTableId LinkedTableId { get; set; }

    [DataMember(Name = "LinkedRecordId")]
    public int LinkedRecordId { get; set; }

    [DataMember(Name = "TargetTableId")]
    public DramevioTableId TargetTableId { get; set; }

    [DataMember(Name = "TargetRecordId")]
    public int TargetRecordId { get; set; }

    [DataMember(Name = "Notes")]
    public string Notes { get; set; }

    [DataMember(Name = "IsPrimary")]
    public bool IsPrimary { get; set; }

    /// <summary>
    /// None of these display fields is a DataMember, and none is written by GetXElementRow.
    /// </summary>
    public string LinkedPersonTitle { get; set; }
    public string LinkedPersonFirstName { get; set; }
    public string LinkedPersonMiddleName { get; set; }
    public string LinkedPersonLastName { get; set; }
    public string EmailAddress { get; set; }
    public string TelephoneNumber { get; set; }
    public string CompanyName { get; set; }
    public string JobTitle { get; set; }

    /// <summary>
    /// Only the first and last names are used; LinkedPersonTitle and LinkedPersonMiddleName play no
    /// part in the full name.
    /// </summary>
    public string LinkedPersonFullName
    {
      get
      {
        return PersonNameHelper.FullName(LinkedPersonFirstName, LinkedPersonLastName);
      }
    }

    /// <summary>
    /// Returns a single element named "Row" that carries one attribute per persisted field. Each
    /// attribute is named exactly after its property, and XmlParameterHelper.GetXAttribute handles
    /// how each value is turned into an attribute.
    /// </summary>
    public XElement GetXElementRow()
    {
      #region Create XML Attributes

      var xId = XmlParameterHelper.GetXAttribute("Id", Id);
      var xRecordStatus = XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus);
      var xCreatedUserId = XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId);
      var xCreatedDateTime = XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime);
      var xModifiedUserId = XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId);
      var xModifiedDateTime = XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime);
      var xRecordType = XmlParameterHelper.GetXAttribute("RecordType", RecordType);
      var xLinkedTableId = XmlParameterHelper.GetXAttribute("LinkedTableId", LinkedTableId);
      var xLinkedRecordId = XmlParameterHelper.GetXAttribute("LinkedRecordId", LinkedRecordId);
      var xTargetTableId = XmlParameterHelper.GetXAttribute("TargetTableId", TargetTableId);
      var xTargetRecordId = XmlParameterHelper.GetXAttribute("TargetRecordId", TargetRecordId);
      var xNotes = XmlParameterHelper.GetXAttribute("Notes", Notes);
      var xIsPrimary = XmlParameterHelper.GetXAttribute("IsPrimary", IsPrimary);

      #endregion Create XML Attributes

      // Attributes appear in the order they are passed here. XElement throws if two attributes
      // share a name, so each name must stay unique when fields are added.
      var xRecordLinkRow =
        new XElement
        (
          "Row",
          xId,
          xRecordStatus,
          xCreatedUserId,
          xCreatedDateTime,
          xModifiedUserId,
          xModifiedDateTime,
          xRecordType,
          xLinkedTableId,
          xLinkedRecordId,
          xTargetTableId,
          xTargetRecordId,
          xNotes,
          xIsPrimary
        );

      return xRecordLinkRow;
    }
  }
}
