/*
 * Holds one record from one of several tables, selected by the TableId inherited from
 * TableRecordId, along with its name, company and job fields, and derives display text from them.
 * FriendlyName picks a format by TableId and rebuilds it on every read, using the localized "at"
 * and "Unknown" strings from LangManager. Initials is worked out once and then cached in
 * _initials.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
  public class RecordHubItem : TableRecordId, IRecordHubItem
  {
    /// <summary>
    /// Cache behind Initials. A null or empty value means it is worked out again on the next read,
    /// so setting Initials to an empty string does not stick.
    /// </summary>
    private string _initials;

    public int Id { get; set; }
    public string JobTitle { get; set; }
    public string CompanyName { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }

    [DataAdaptor(DtoType = typeof (DataTransferObjects.RecordImageDtoConvertible))]
    public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

    public int? StatusColour { get; set; }

    public PlacementCalculatedStatus? PlacementCurrentStatus { get; set; }

    public int? AccessUserGroupId { get; set; }

    public int RecordOrder { get; set; }

    public WorkType? WorkType { get; set; }

    /// <summary>
    /// For a Job with JobTitle T and CompanyName C, the result is T, the localized "at" word and C,
    /// joined by single spaces. A Placement puts the same text in parentheses after the person's
    /// full name. Any table not listed gets the localized "Unknown" text.
    /// </summary>
    public string FriendlyName
    {
      get
      {
        switch (TableId)
        {
          case DramevioTableId.Applicant:
            return PersonNameHelper.FullName(FirstName, LastName);
          case DramevioTableId.Company:
            return CompanyName;
          case DramevioTableId.Contact:
            return PersonNameHelper.FullName(FirstName, LastName);
          case DramevioTableId.Job:
            return JobTitle + " " + LangManager.FindLanguage("Language.SingleLine.at") + " " + CompanyName;
          case DramevioTableId.Placement:
            return PersonNameHelper.FullName(FirstName, LastName) + " (" + JobTitle + " " + LangManager.FindLanguage("Language.SingleLine.at") + " " + CompanyName + ")";
          default:
            return LangManager.FindLanguage("Language.SingleLine.Unknown");
        }
      }
    }

    public string Initials
    {
      get
      {
        // Company and Job rows take initials from CompanyName alone, with an empty second part.
        // Every other table uses the first and last names. Because the result is cached, later
        // changes to the name fields are not reflected unless Initials is first set to null or
        // empty.
        if (string.IsNullOrEmpty(_initials))
        {
          if (TableId == DramevioTableId.Company || TableId == DramevioTableId.Job)
          {
            _initials = PersonNameHelper.Initials(CompanyName, string.Empty);
          }
          else
          {
            _initials = PersonNameHelper.Initials(FirstName, LastName);
          }
        }

        return _initials;
      }
      set
      {
        _initials = value;
      }
    }
  }
}
