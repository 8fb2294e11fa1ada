/*
 * Extends JobDescriptionDto with sign-off user names and document summary fields for reading. It
 * also implements IDocumentLinkDetails, so the same object can be passed wherever document link
 * details are expected.
 */
using System;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobDescriptionSelectDto: JobDescriptionDto, IJobDescriptionSelectDto, IDocumentLinkDetails
    {
        #region IJobDescriptionSelectDTO Members

        public string SignedOffByUserFirstName { get; set; }
        public string SignedOffByUserLastName { get; set; }
        /// <summary>
        /// Non-nullable, so it reads 0 rather than null when unset, while DocumentFileId stays
        /// null.
        /// </summary>
        public int DocumentCount { get; set; }
        public string DocumentName { get; set; }
        public string DocumentFileName { get; set; }
        public Int32? DocumentFileId { get; set; }

        #endregion
    }
}
