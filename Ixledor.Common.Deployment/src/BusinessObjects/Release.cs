/*
 * Groups a release's version, branch and creation time with its application, dacpac and installer
 * items. The collections are settable and never created here, so they start as null.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums.Deployment;

namespace Ixledor.Common.Deployment.BusinessObjects
{
    /// <summary>
    /// Release object consisting of various deployment artifacts.
    /// </summary>
    public class Release
    {
        public string Version { get; set; }
        public RepositoryBranch Branch { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public ICollection<ApplicationItem> Applications { get; set; }
        public ICollection<DacpacItem> Dacpacs { get; set; }
        public ICollection<InstallerItem> Installers { get; set; }
    }
}
