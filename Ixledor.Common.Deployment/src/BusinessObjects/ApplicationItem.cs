using Ixledor.Common.Deployment;

namespace Ixledor.Common.Deployment.BusinessObjects
{
    /// <summary>
    /// A deployable application file (dll/exe) with its dependency list file.
    /// </summary>
    public class ApplicationItem : BaseItem
    {
        /// <summary>
        /// Name that be displayed in the release configuration's UI.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// File that contains runtime dependencies of the file.
        /// Can be deps.json or approved_deps.csv file.
        /// </summary>
        public string DependenciesFileName { get; set; }
    }
}
