/*
 * Holds one posting target: a name, a URL, a payload format, one switch per main table, and a
 * switch for posting several records at once. IsAvailableForTableId maps a table id to its switch,
 * so callers can ask by table instead of reading each flag. Because the constructor turns every
 * switch on, a table is shut off only by clearing its flag afterwards.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Enums;
using Ixledor.Dramevio.Interfaces.RecordPosting.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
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

    /// <summary>
    /// Nothing in this type checks Url or ties it to Format, so any pairing a caller sets is kept
    /// as it is.
    /// </summary>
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

    /// <summary>
    /// Image data goes through RecordImageDtoConvertible, the same adaptor the other record types
    /// here use.
    /// </summary>
    [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
    public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

    /// <summary>
    /// Tables other than the five main ones are never available for posting.
    /// </summary>
    public bool IsAvailableForTableId(DramevioTableId tableId)
    {
      // Each of the five main tables reads its own flag; e.g. with IsAvailableForJob cleared, Job
      // gives false while Applicant still gives true.
      switch (tableId)
      {
        case DramevioTableId.Applicant:
          return IsAvailableForApplicant;
        case DramevioTableId.Company:
          return IsAvailableForCompany;
        case DramevioTableId.Contact:
          return IsAvailableForContact;
        case DramevioTableId.Job:
          return IsAvailableForJob;
        case DramevioTableId.Placement:
          return IsAvailableForPlacement;
        default:
          return false;
      }
    }
  }
}
