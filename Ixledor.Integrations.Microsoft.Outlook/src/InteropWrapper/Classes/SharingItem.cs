namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
    using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

    /// <summary>
    /// SharingItem encapsulates an Outlook SharingItem object.
    /// </summary>
    public class SharingItem : BaseExtendedEntryItem, ISharingItem
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SharingItem"/> class.
        /// </summary>
        /// <param name="comObject">The underlying COM object.</param>
        /// <param name="application">The owning application.</param>
        internal SharingItem(object comObject, IApplication application) : base(comObject, application)
        {
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets convert the object to the a vlaue of type OlBodyFormat.
        /// </summary>
        /// <value>
        /// Convert to the type OlBodyFormat.
        /// </value>
        public OlBodyFormat BodyFormat { get => (OlBodyFormat)ComObject.BodyFormat; set => ComObject.BodyFormat = (int)value; }

        /// <summary>
        /// Gets or sets a value that represents the text of the sharing item in HTML format.
        /// </summary>
        /// <value>
        /// HTML body.
        /// </value>
        public string HtmlBody { get => ComObject.HTMLBody; set => ComObject.HTMLBody = value; }

        /// <summary>
        /// Gets or sets gets and sets the type Priority.
        /// </summary>
        /// <value>
        /// Importance as Priority type.
        /// </value>
        public Priority Importance { get => (Priority)ComObject.Importance; set => ComObject.Importance = value; }

        /// <summary>
        /// Gets or sets returns the Internet code page for this item.
        /// </summary>
        /// <value>
        /// The Internet code page of the item.
        /// </value>
        public long InternetCodepage { get => ComObject.InternetCodepage; set => ComObject.InternetCodepage = value; }

        /// <summary>
        /// Gets or sets whether read receipt is requested.
        /// </summary>
        /// <value>
        ///   <c>true</c> if read receipt is requested; otherwise, <c>false</c>.
        /// </value>
        public bool ReadReceiptRequested { get => ComObject.ReadReceiptRequested; set => ComObject.ReadReceiptRequested = value; }

        /// <summary>
        /// Gets the recipients' names with appropriate separators.
        /// </summary>
        /// <value>
        /// The names of the recipients as a String.
        /// </value>
        public string RecipientNamesBcc { get => ComObject.BCC; }

        /// <summary>
        /// Gets the recipients' names with appropriate separators.
        /// </summary>
        /// <value>
        /// The names of the recipients as a String.
        /// </value>
        public string RecipientNamesCc { get => ComObject.CC; }

        /// <summary>
        /// Gets the recipients' names with appropriate separators.
        /// </summary>
        /// <value>
        /// The names of the recipients as a String.
        /// </value>
        public string RecipientNamesTo { get => ComObject.TO; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Clears the conversation-index.
        /// </summary>
        public void ClearConversationIndex() => ComObject.ClearConversationIndex();

        /// <summary>
        /// Clears any flag state on the item.
        /// </summary>
        public void ClearTaskFlag() => ComObject.ClearTaskFlag();

        /// <summary>
        /// Forwards the sharing item.
        /// </summary>
        /// <returns>ISharingItem.</returns>
        public ISharingItem Forward()
        {
            // Storing the result in an object variable means the wrapper constructor below is
            // chosen at compile time rather than through the dynamic binder.
            object _com = ComObject.Forward();
            // A null result from the COM call is passed back as null rather than wrapped, so
            // callers must check before use. The new wrapper reuses this item's Application, so
            // the forward shares the same owner.
            return _com == null ? null : new SharingItem(_com, Application);
        }

        /// <summary>
        /// Replies the sharing item.
        /// </summary>
        /// <returns>ISharingItem.</returns>
        public ISharingItem Reply()
        {
            // The result is held as object for the same reason as in Forward, so the constructor
            // call is not dynamically bound.
            object _com = ComObject.Reply();
            // A null reply gives null, and a non-null reply is wrapped as a SharingItem with the
            // same Application as this item.
            return _com == null ? null : new SharingItem(_com, Application);
        }

        /// <summary>
        /// Replies the sharing item to all.
        /// </summary>
        /// <returns>ISharingItem.</returns>
        public ISharingItem ReplyAll()
        {
            // The result is held as object for the same reason as in Forward.
            object _com = ComObject.ReplyAll();
            // As with Reply, null is passed through unwrapped, and any other result becomes a
            // SharingItem owned by this item's Application.
            return _com == null ? null : new SharingItem(_com, Application);
        } 
        #endregion Methods
    }
}
