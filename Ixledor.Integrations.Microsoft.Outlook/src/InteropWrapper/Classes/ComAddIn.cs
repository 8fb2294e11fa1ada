namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
  using System;
  using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

  /// <summary>
  /// Represents the COM Add-in that is described by an add-in entry in the Windows registry.
  /// </summary>
  public class ComAddIn : BaseObjectEntryItem, IComAddIn
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ComAddIn"/> class.
    /// </summary>
    /// <param name="comObject">The underlying <see cref="Microsoft.Office.Interop.Outlook.ComAddIn"/> instance.</param>
    /// <param name="application">The underlying <see cref="IApplication"/> instance.</param>
    internal ComAddIn(object comObject, IApplication application) : base(comObject, application)
    {
    }

    #endregion

    #region Public properties

    /// <summary>
    /// Gets or sets a Boolean that determines whether a COM add-in is loaded.
    /// </summary>
    /// <returns>
    /// Boolean.
    /// </returns>
    /// <guid>
    /// 00020656-0000-0000-C000-000000000046
    /// </guid>
    public bool Connect { get => ComObject.Connect; set => ComObject.Connect = value; }

    /// <summary>
    /// Gets or sets a String corresponding to the description of a COM add-in.
    /// </summary>
    /// <returns>
    /// String.
    /// </returns>
    /// <guid>
    /// 00020656-0000-0000-C000-000000000046
    /// </guid>
    public string Description { get => ComObject.Description; set => ComObject.Description = value; }

    /// <summary>
    /// Gets or sets the globally unique identifier for a single COM add-in.
    /// </summary>
    /// <returns>
    /// String.
    /// </returns>
    /// <guid>
    /// 00020656-0000-0000-C000-000000000046
    /// </guid>
    public string Guid { get => ComObject.Guid; set => ComObject.Guid = value; }

    /// <summary>
    /// Gets or sets the Microsoft Visual Basic for Applications-based automation object for the current com add-in.
    /// </summary>
    /// <returns>Object.</returns>
    /// <guid>
    /// 00020656-0000-0000-C000-000000000046
    /// </guid>
    public object Object { get => ComObject.Object; set => ComObject.Object = value; }

    /// <summary>
    /// Gets or sets the ProgID for a COM add-in.
    /// </summary>
    /// <returns>String.</returns>
    /// <guid>
    /// 00020656-0000-0000-C000-000000000046
    /// </guid>
    public string ProgId { get => ComObject.ProgId; set => ComObject.ProgId = value; }

    #endregion
  }
}
