using System;
using Ixledor.Common.Lib.Enums.Deployment;

namespace Ixledor.Common.Deployment.BusinessObjects
{
    /// <summary>
    /// Common fields of every deployable item; subclasses tell the kind of artifact apart.
    /// </summary>
    public abstract class BaseItem
    {
        /// <summary>
        /// File name of the item including extension.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Identifies the item independent of its file name.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Computed hash value of the file.
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// Type of file e.g. Dacpac, Installer, App (dll/exe).
        /// </summary>
        public DeploymentFileType DeploymentFileType { get; set; }
    }
}
