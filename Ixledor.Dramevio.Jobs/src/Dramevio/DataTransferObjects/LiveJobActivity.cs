namespace Ixledor.Dramevio.DataTransferObjects
{
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// LiveJobActivity class
  /// </summary>
  public class LiveJobActivity : ILiveJobActivity
  {
    /// <summary>
    /// Gets or sets the application count
    /// </summary>
    public int ApplicationCount { get; set; }

    /// <summary>
    /// Gets or sets the application live count
    /// </summary>
    public int ApplicationLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the longlist count
    /// </summary>
    public int LonglistCount { get; set; }

    /// <summary>
    /// Gets or sets the longlist live count
    /// </summary>
    public int LonglistLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the shortlist count
    /// </summary>
    public int ShortlistCount { get; set; }

    /// <summary>
    /// Gets or sets the shortlist live count
    /// </summary>
    public int ShortlistLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the submitted total count
    /// </summary>
    public int SubmittedTotalCount { get; set; }

    /// <summary>
    /// Gets or sets the submitted live count
    /// </summary>
    public int SubmittedLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the submitted draft count
    /// </summary>
    public int SubmittedDraftCount { get; set; }

    /// <summary>
    /// Gets or sets the interview total count
    /// </summary>
    public int InterviewTotalCount { get; set; }

    /// <summary>
    /// Gets or sets the interview live count
    /// </summary>
    public int InterviewLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the interview draft count
    /// </summary>
    public int InterviewDraftCount { get; set; }

    /// <summary>
    /// Gets or sets the job offer total count
    /// </summary>
    public int JobOfferTotalCount { get; set; }

    /// <summary>
    /// Gets or sets the job offer live count
    /// </summary>
    public int JobOfferLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the placement total count
    /// </summary>
    public int PlacementTotalCount { get; set; }

    /// <summary>
    /// Gets or sets the placement live count
    /// </summary>
    public int PlacementLiveCount { get; set; }
  }
}
