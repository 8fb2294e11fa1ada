using Ixledor.Common.Interfaces.BusinessObjects.Email;
using System.IO;

namespace Ixledor.Common.BusinessObjects.Email
{
    public class EmailAttachment : IEmailAttachment
    {
        #region Properties
        /// <summary>
        /// Attachment Property (Either DocumenPath or ContentStream needs to be specified)
        /// </summary>
        public string DocumentPath { get; set; }

        /// <summary>
        /// Used when DocumentPath is not set.
        /// </summary>
        public Stream ContentStream { get; set; }
        #endregion
    }
}
