namespace Ixledor.Common.Deployment.BusinessObjects
{
    /// <summary>
    /// One file an application depends on, with its hash and version.
    /// </summary>
    public class ApplicationItemFileDependency
    {
        /// <summary>
        /// File name of the file dependency.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Computed checksum value.
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// Version of the component/product e.g. v61.
        /// </summary>
        public string Version { get; set; }
    }
}
