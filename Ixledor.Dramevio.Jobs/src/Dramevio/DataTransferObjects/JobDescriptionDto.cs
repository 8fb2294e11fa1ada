/*
 * Carries one description of a job: a title, plain and HTML text, an optional language and
 * sign-off user, and two web-posting flags.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobDescriptionDto: CommonDataTransferObject, IJobDescriptionDto
    {
        #region IJobDescriptionDTO Members

        public Int32 JobId { get; set; }
        public string Title { get; set; }
        public string TextPlain { get; set; }
        public string TextHtml { get; set; }
        /// <summary>
        /// Nullable, so null means no language or sign-off user is recorded, which is distinct from
        /// an id of zero.
        /// </summary>
        public Int32? LanguageId { get; set; }
        public Int32? SignedOffByUserId { get; set; }
        /// <summary>
        /// These two flags are separate bools, and nothing here keeps them consistent with each
        /// other.
        /// </summary>
        public bool IsPostToWeb { get; set; }
        public bool IsOkToPostToWeb { get; set; }

        #endregion
    }
}
