using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Itris.DataTransferObjects;
using Ixledor.Itris.Enums;
using Ixledor.Itris.Interfaces.RecordPosting.BusinessObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
  public class RecordPostingConfiguration : CommonBusinessObject, IRecordPostingConfiguration
  {
    /// <summary>
    /// New configurations default to the JsonApi format, multi-record posting and every table.
    /// </summary>
    public RecordPostingConfiguration()
    {
      Format = RecordPostingFormat.JsonApi;

      IsAvailableForApplicant = true;

      IsAvailableForCompany = true;

      IsAvailableForContact = true;

      IsAvailableForJob = true;

      IsAvailableForPlacement = true;

      EnableMultiRecordPosting = true;
    }

    public string Name { get; set; }

    public string Url { get; set; }

    public RecordPostingFormat Format { get; set; }

    public bool IsAvailableForApplicant { get; set; }

    public bool IsAvailableForCompany { get; set; }

    public bool IsAvailableForContact { get; set; }

    public bool IsAvailableForJob { get; set; }

    public bool IsAvailableForPlacement { get; set; }

    public bool EnableMultiRecordPosting { get; set; }

    /// <summary>
    /// Worked out from Name on each read, with no last name.
    /// </summary>
    public string Initials
    {
      get
      {
        return PersonNameHelper.Initials(Name, null);
      }
    }

    [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
    public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

    /// <summary>
    /// Tables other than the five main ones are never available for posting.
    /// </summary>
    public bool IsAvailableForTableId(ItrisTableId tableId)
    {
      switch (tableId)
      {
        case ItrisTableId.Applicant:
          return IsAvailableForApplicant;
        case ItrisTableId.Company:
          return IsAvailableForCompany;
        case ItrisTableId.Contact:
          return IsAvailableForContact;
        case ItrisTableId.Job:
          return IsAvailableForJob;
        case ItrisTableId.Placement:
          return IsAvailableForPlacement;
        default:
          return false;
      }
    }
  }
}
