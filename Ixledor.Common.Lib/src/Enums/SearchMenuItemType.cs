/*
 * Search menu items, numbered implicitly from None at 0 with no explicit values. Every member's
 * number follows from its position, so inserting or removing one shifts all later numbers. The
 * regions only group lines and change no value. Most record blocks repeat one pattern of eleven:
 * AllRecords, SelectedRecords, SelectedRecord, FlaggedRecord, Flag1 to Flag5, FlagNew and
 * FlagNone.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum SearchMenuItemType
  {
    None,

    #region MenuHasNoText
    /// <summary>
    /// Record-type items take 1 to 11, Applicant through RecordPosting.
    /// </summary>
    Applicant,
    Contact,
    Company,
    Job,
    LineManager,
    Placement,
    LongList,
    ShortList,
    Market,
    CvSubmission,
    RecordPosting,

    /// <summary>
    /// Bulk action items take 12 to 18, AssignAccessGroup through BulkRemoveKeyword.
    /// </summary>
    AssignAccessGroup,
    RemoveAccessGroup,
    BulkAssignStatus,
    BulkAssignComment,
    BulkAssignAssignees,
    BulkAssignKeyword,
    BulkRemoveKeyword,
    #endregion

    #region Action On All
    /// <summary>
    /// The unprefixed block takes 19 to 29: AllRecords is 19 and FlagNone is 29.
    /// </summary>
    AllRecords,
    SelectedRecords,
    SelectedRecord,
    FlaggedRecord,

    /// <summary>
    /// Flag1 to Flag5 are 23 to 27, followed by FlagNew at 28 and FlagNone at 29.
    /// </summary>
    Flag1,
    Flag2,
    Flag3,
    Flag4,
    Flag5,
    FlagNew,
    FlagNone,
    #endregion

    #region Applicant All
    /// <summary>
    /// Each record-type block of eleven starts eleven above the previous one: ApplicantAllRecords
    /// is 30, ContactAllRecords 41 and CompanyAllRecords 52.
    /// </summary>
    ApplicantAllRecords,
    ApplicantSelectedRecords,
    ApplicantSelectedRecord,
    ApplicantFlaggedRecord,

    ApplicantFlag1,
    ApplicantFlag2,
    ApplicantFlag3,
    ApplicantFlag4,
    ApplicantFlag5,
    ApplicantFlagNew,
    ApplicantFlagNone,
    #endregion

    #region Contact
    ContactAllRecords,
    ContactSelectedRecords,
    ContactSelectedRecord,
    ContactFlaggedRecord,

    ContactFlag1,
    ContactFlag2,
    ContactFlag3,
    ContactFlag4,
    ContactFlag5,
    ContactFlagNew,
    ContactFlagNone,
    #endregion

    #region Company
    CompanyAllRecords,
    CompanySelectedRecords,
    CompanySelectedRecord,
    CompanyFlaggedRecord, 

    CompanyFlag1,
    CompanyFlag2,
    CompanyFlag3,
    CompanyFlag4,
    CompanyFlag5,
    CompanyFlagNew,
    CompanyFlagNone,
    #endregion

    #region Job
    /// <summary>
    /// JobAllRecords is 63, LineManagerAllRecords 74 and PlacementAllRecords 85.
    /// </summary>
    JobAllRecords,
    JobSelectedRecords,
    JobSelectedRecord,
    JobFlaggedRecord,

    JobFlag1,
    JobFlag2,
    JobFlag3,
    JobFlag4,
    JobFlag5,
    JobFlagNew,
    JobFlagNone,
    #endregion

    #region LineManager
    LineManagerAllRecords,
    LineManagerSelectedRecords,
    LineManagerSelectedRecord,
    LineManagerFlaggedRecord,

    LineManagerFlag1,
    LineManagerFlag2,
    LineManagerFlag3,
    LineManagerFlag4,
    LineManagerFlag5,
    LineManagerFlagNew,
    LineManagerFlagNone,
    #endregion

    #region Placement
    PlacementAllRecords,
    PlacementSelectedRecords,
    PlacementSelectedRecord,
    PlacementFlaggedRecord,

    PlacementFlag1,
    PlacementFlag2,
    PlacementFlag3,
    PlacementFlag4,
    PlacementFlag5,
    PlacementFlagNew,
    PlacementFlagNone,
    #endregion

    #region LongList
    /// <summary>
    /// LongList has no SelectedRecord member, so its block holds ten, 96 to 105, and ShortList
    /// starts at 106.
    /// </summary>
    LongListAllRecords,
    LongListSelectedRecords,
    LongListFlaggedRecord,

    LongListFlag1,
    LongListFlag2,
    LongListFlag3,
    LongListFlag4,
    LongListFlag5,
    LongListFlagNew,
    LongListFlagNone,
    #endregion

    #region ShortList
    ShortListAllRecords,
    ShortListSelectedRecords,
    ShortListSelectedRecord,
    ShortListFlaggedRecord,

    ShortListFlag1,
    ShortListFlag2,
    ShortListFlag3,
    ShortListFlag4,
    ShortListFlag5,
    ShortListFlagNew,
    ShortListFlagNone,
    #endregion

    #region Market
    /// <summary>
    /// MarketAllRecords is 117 and CvSubmissionAllRecords is 128; CvSubmissionFlagNone ends the
    /// record blocks at 138.
    /// </summary>
    MarketAllRecords,
    MarketSelectedRecords,
    MarketSelectedRecord,
    MarketFlaggedRecord,

    MarketFlag1,
    MarketFlag2,
    MarketFlag3,
    MarketFlag4,
    MarketFlag5,
    MarketFlagNew,
    MarketFlagNone,
    #endregion

    #region CvSubmission
    CvSubmissionAllRecords,
    CvSubmissionSelectedRecords,
    CvSubmissionSelectedRecord,
    CvSubmissionFlaggedRecord,

    CvSubmissionFlag1,
    CvSubmissionFlag2,
    CvSubmissionFlag3,
    CvSubmissionFlag4,
    CvSubmissionFlag5,
    CvSubmissionFlagNew,
    CvSubmissionFlagNone,
    #endregion

    #region Save Constants
    /// <summary>
    /// Save items take 139 to 142.
    /// </summary>
    SaveSearch,
    SaveTemplate,
    Save,
    SaveNew,
    #endregion

    #region Applicant All Sms
    /// <summary>
    /// Each SMS block holds three members; the four blocks take 143 to 154.
    /// </summary>
    ApplicantAllSms,
    ApplicantSelectedSms,
    ApplicantFlaggedSms,
    #endregion

    #region Contact Sms
    MainContactAllSms,
    MainContactSelectedSms,
    MainContactFlaggedSms,
    #endregion

    #region LineManager Sms
    LineManagerContactAllSms,
    LineManagerContactSelectedSms,
    LineManagerContactFlaggedSms,
    #endregion

    #region Company Sms
    CompanyAllSms,
    CompanySelectedSms,
    CompanyFlaggedSms,
    #endregion

    #region AddToGroup
    // Constant
    AddToGroupSplit,
    /// <summary>
    /// AddToGroupSplit is 155, and its block of eleven follows at 156 to 166.
    /// </summary>
    AddToGroupSplitAllRecords,
    AddToGroupSplitSelectedRecords,
    AddToGroupSplitSelectedRecord,
    AddToGroupSplitFlaggedRecord,
    AddToGroupSplitFlag1,
    AddToGroupSplitFlag2,
    AddToGroupSplitFlag3,
    AddToGroupSplitFlag4,
    AddToGroupSplitFlag5,
    AddToGroupSplitFlagNew,
    AddToGroupSplitFlagNone,
    #endregion

    #region AssignAccessGroup
    // Constant
    AssignAccessGroupAllRecords,
    /// <summary>
    /// AssignAccessGroupAllRecords is 167; this block and the next two repeat the eleven-member
    /// pattern and end at 199.
    /// </summary>
    AssignAccessGroupSelectedRecords,
    AssignAccessGroupSelectedRecord,
    AssignAccessGroupFlaggedRecord,
    AssignAccessGroupFlag1,
    AssignAccessGroupFlag2,
    AssignAccessGroupFlag3,
    AssignAccessGroupFlag4,
    AssignAccessGroupFlag5,
    AssignAccessGroupFlagNew,
    AssignAccessGroupFlagNone,
    #endregion

    #region RemoveAccessGroup
    // Constant
    RemoveAccessGroupAllRecords,
    /// <summary>
    /// RemoveAccessGroupAllRecords is 178.
    /// </summary>
    RemoveAccessGroupSelectedRecords,
    RemoveAccessGroupSelectedRecord,
    RemoveAccessGroupFlaggedRecord,
    RemoveAccessGroupFlag1,
    RemoveAccessGroupFlag2,
    RemoveAccessGroupFlag3,
    RemoveAccessGroupFlag4,
    RemoveAccessGroupFlag5,
    RemoveAccessGroupFlagNew,
    RemoveAccessGroupFlagNone,
    #endregion

    #region RecordPosting
    // Constant
    RecordPostingAllRecords,
    /// <summary>
    /// RecordPostingAllRecords is 189.
    /// </summary>
    RecordPostingSelectedRecords,
    RecordPostingSelectedRecord,
    RecordPostingFlaggedRecord,
    RecordPostingFlag1,
    RecordPostingFlag2,
    RecordPostingFlag3,
    RecordPostingFlag4,
    RecordPostingFlag5,
    RecordPostingFlagNew,
    RecordPostingFlagNone,
    #endregion

    #region BulkAssignStatus
    // Constant
    AssignStatusAllRecords,
    /// <summary>
    /// From here each bulk block lacks SelectedRecord and holds ten members: AssignStatusAllRecords
    /// is 200, and each later block starts ten higher.
    /// </summary>
    AssignStatusSelectedRecords,
    AssignStatusFlaggedRecord,
    AssignStatusFlag1,
    AssignStatusFlag2,
    AssignStatusFlag3,
    AssignStatusFlag4,
    AssignStatusFlag5,
    AssignStatusFlagNew,
    AssignStatusFlagNone,
    #endregion

    #region BulkAssignComment
    // Constant
    AssignCommentAllRecords,
    /// <summary>
    /// AssignCommentAllRecords is 210.
    /// </summary>
    AssignCommentSelectedRecords,
    AssignCommentFlaggedRecord,
    AssignCommentFlag1,
    AssignCommentFlag2,
    AssignCommentFlag3,
    AssignCommentFlag4,
    AssignCommentFlag5,
    AssignCommentFlagNew,
    AssignCommentFlagNone,
    #endregion

    #region BulkAssignAssignees
    // Constant
    AssignAssigneeAllRecords,
    /// <summary>
    /// AssignAssigneeAllRecords is 220.
    /// </summary>
    AssignAssigneeSelectedRecords,
    AssignAssigneeFlaggedRecord,
    AssignAssigneeFlag1,
    AssignAssigneeFlag2,
    AssignAssigneeFlag3,
    AssignAssigneeFlag4,
    AssignAssigneeFlag5,
    AssignAssigneeFlagNew,
    AssignAssigneeFlagNone,
    #endregion

    #region BulkAssignKeyword
    // Constant
    AssignKeywordAllRecords,
    /// <summary>
    /// AssignKeywordAllRecords is 230.
    /// </summary>
    AssignKeywordSelectedRecords,
    AssignKeywordFlaggedRecord,
    AssignKeywordFlag1,
    AssignKeywordFlag2,
    AssignKeywordFlag3,
    AssignKeywordFlag4,
    AssignKeywordFlag5,
    AssignKeywordFlagNew,
    AssignKeywordFlagNone,
    #endregion

    #region BulkRemoveKeyword
    // Constant
    RemoveKeywordAllRecords,
    /// <summary>
    /// RemoveKeywordAllRecords is 240, and RemoveKeywordFlagNone, the last member, is 249.
    /// </summary>
    RemoveKeywordSelectedRecords,
    RemoveKeywordFlaggedRecord,
    RemoveKeywordFlag1,
    RemoveKeywordFlag2,
    RemoveKeywordFlag3,
    RemoveKeywordFlag4,
    RemoveKeywordFlag5,
    RemoveKeywordFlagNew,
    RemoveKeywordFlagNone,
    #endregion
  }
}
