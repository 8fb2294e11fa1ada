namespace Ixledor.Dramevio.Adaptors
{
    #region Using Directives
    using System.Data.Common;
    using System.Linq;

    using Ixledor.Common.Adaptors;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Jobs;

    #endregion

    /// <summary>
    /// The Person Submission Agreement Adaptor.
    /// </summary>
    public class PersonSubmissionAgreementAdaptor : CommonWorkspaceAdaptor<IPersonSubmissionAgreement, IPersonSubmissionAgreementSelectDto, IPersonSubmissionAgreementDto>
    {
        /// <summary>
        /// Create a Person Submission Agreement Business object.
        /// </summary>
        /// <param name="item">
        /// IPersonSubmissionAgreementSelectDto data transfer object
        /// </param>
        /// <returns>
        /// A Person Submission Agreement Business object.
        /// </returns>
        public override IPersonSubmissionAgreement CreateBusinessObject(IPersonSubmissionAgreementSelectDto item)
        {
            // Unlike the submission read path, AgreementSource and AgreementStatus are cast
            // without a nullable type here. The select row must therefore always supply both
            // codes, and an undefined code passes through unchecked. Job, person and document
            // fields exist only for display and are never written back.
            return new PersonSubmissionAgreement
                       {
                           AgreementSource = (PersonSubmissionAgreementSource)item.AgreementSource,
                           PersonSubmissionId = item.PersonSubmissionId,
                           Comment = item.Comment,
                           AgreementStatus = (PersonSubmissionAgreementStatus)item.AgreementStatus,
                           IsCurrent = item.IsCurrent,
                           JobId = item.JobId,
                           PersonId = item.PersonId,
                           JobTitle = item.JobTitle,
                           PersonTitle = item.PersonTitle,
                           PersonFirstName = item.PersonFirstName,
                           PersonMiddleName = item.PersonMiddleName,
                           PersonLastName = item.PersonLastName,
                           DocumentCount = item.DocumentCount,
                           DocumentName = item.DocumentName,
                           DocumentFileName = item.DocumentFileName,
                           DocumentFileId = item.DocumentFileId
                       };
        }

        /// <summary>
        /// Create a Person Submission Agreement Business object from a Person Submission Agreement Data Transfer object.
        /// </summary>
        /// <param name="item">
        /// IPersonSubmissionAgreementDto Data Transfer object.
        /// </param>
        /// <returns>
        /// A Person Submission Agreement Business object.
        /// </returns>
        public override IPersonSubmissionAgreement CreateBusinessObjectFromDto(IPersonSubmissionAgreementDto item)
        {
            // Carries only the five stored fields. PersonSubmissionId is what ties the agreement
            // to its submission, and the names, counts and document details stay at their
            // defaults. This list must match CreateDataTransferObject so that saving keeps every
            // editable value.
            return new PersonSubmissionAgreement
                       {
                           AgreementSource = (PersonSubmissionAgreementSource)item.AgreementSource,
                           PersonSubmissionId = item.PersonSubmissionId,
                           Comment = item.Comment,
                           AgreementStatus = (PersonSubmissionAgreementStatus)item.AgreementStatus,
                           IsCurrent = item.IsCurrent
                       };
        }

        /// <summary>
        /// Create a Person Submission Agreement Data Transfer object from a Person Submission Agreement Business object.
        /// </summary>
        /// <param name="item">
        /// IPersonSubmissionAgreement Business object.
        /// </param>
        /// <returns>
        /// A Person Submission Agreement Data Transfer object.
        /// </returns>
        public override IPersonSubmissionAgreementDto CreateDataTransferObject(IPersonSubmissionAgreement item)
        {
            // Both enums are narrowed to byte for storage, so every value of
            // PersonSubmissionAgreementSource and PersonSubmissionAgreementStatus must lie between
            // 0 and 255. IsCurrent is copied as given, and nothing here clears the flag on other
            // agreements for the same submission.
            return new PersonSubmissionAgreementDto
                       {
                           AgreementSource = (byte)item.AgreementSource,
                           PersonSubmissionId = item.PersonSubmissionId,
                           Comment = item.Comment,
                           AgreementStatus = (byte)item.AgreementStatus,
                           IsCurrent = item.IsCurrent
                       };
        }
    }
}
