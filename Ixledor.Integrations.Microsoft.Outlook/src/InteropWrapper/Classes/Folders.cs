using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    ///     Represent a collection of <see cref="IFolders" />.
    /// </summary>
    public class Folders : BaseObjectEnumerable<IFolder>, IFolders
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="Folders" /> class.
        /// </summary>
        /// <param name="comObject">The com object.</param>
        /// <param name="application">The application.</param>
        internal Folders(object comObject, IApplication application)
            : base(comObject, application)
        {
        }

        #endregion
    }
}
