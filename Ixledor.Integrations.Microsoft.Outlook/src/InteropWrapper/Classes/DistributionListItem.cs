namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
  using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

  /// <summary>
  /// Represents a distribution list. Defines a set of recipients grouped together under a single name.
  /// </summary>
  public class DistributionListItem : BaseBasicEntryItem, IDistributionListItem
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="DistributionListItem"/> class.
    /// </summary>
    /// <param name="comObject">The underlying <see cref="Microsoft.Office.Interop.Outlook.DistListItem"/> instance.</param>
    /// <param name="application">The underlying <see cref="IApplication"/> instance.</param>
    internal DistributionListItem(object comObject, IApplication application) : base(comObject, application)
    {
    }

    #endregion
  }
}
