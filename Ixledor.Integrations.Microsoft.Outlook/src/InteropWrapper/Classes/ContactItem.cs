namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
  using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

  /// <summary>
  /// Represents a contact. Contains a description of a person and related information.
  /// </summary>
  public class ContactItem : BaseBasicEntryItem, IContactItem
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ContactItem"/> class.
    /// </summary>
    /// <param name="comObject">The underlying <see cref="Microsoft.Office.Interop.Outlook.ContactItem"/> instance.</param>
    /// <param name="application">The underlying <see cref="IApplication"/> instance.</param>
    internal ContactItem(object comObject, IApplication application) : base(comObject, application)
    {
    }

    #endregion
  }
}
