/*
 * Answers which document types are allowed in which context, and turns table ids into store folder
 * names and full paths. The type rules are plain switches over DocumentType. IsApplicableToTableId
 * first admits a few types for every table, then checks a per-table list.
 * GetDramevioDocumentFullPath relies on GetDramevioTableFolder, so any table id that method
 * rejects also makes the full path throw. GetDocumentFromDocumentLink copies a record link onto a
 * document resolved from the IoC container, and no member keeps state, so calls can come in any
 * order.
 */
using System;
using System.Globalization;
using System.IO;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// Rules for which document types apply where, plus folder and path helpers for the DRAMEVIO
    /// document store.
    /// </summary>
    public static class DocumentHelper
    {
        /// <summary>
        /// Returns true for a fixed set of twelve types and false for every other value, including
        /// numbers outside the enum.
        /// </summary>
        public static bool IsApplicableToUserDefinedCategory(DocumentType documentType)
        {
            switch (documentType)
            {
                case DocumentType.CoverLetter:
                case DocumentType.Resume:
                case DocumentType.WebCV:
                case DocumentType.Letter:
                case DocumentType.GenericAppDoc:
                case DocumentType.Form:
                case DocumentType.ContractDoc:
                case DocumentType.AttendanceForm:
                case DocumentType.ExperianReport:
                case DocumentType.SingleSignOn:
                case DocumentType.RightToWorkShareCodeCheck:
                case DocumentType.ProofOfIdentity:
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Works in two stages: a type shared by all tables wins at once, otherwise the answer
        /// depends on the table's own list. Example: Contract with Letter gives true from the first
        /// switch, while Contract with Resume gives false because the Contract list holds only
        /// ContractDoc.
        /// </summary>
        public static bool IsApplicableToTableId(DramevioTableId tableId, DocumentType documentType)
        {
            // Letter, RightToWorkShareCodeCheck and AttendanceForm are accepted for any table id,
            // so they need not appear in the per-table lists below.
            switch (documentType)
            {
                case DocumentType.Letter:
                case DocumentType.RightToWorkShareCodeCheck:
                case DocumentType.AttendanceForm:
                    return true;
            }

            switch (tableId)
            {
                // Apart from StaffSelfService, Applicant is the only table that accepts
                // PortfolioWorkerDocument, and besides the default branch the only one taking
                // TempsCV and TempsTimesheet.
                case DramevioTableId.Applicant:
                    return (documentType == DocumentType.Resume ||
                            documentType == DocumentType.WebCV ||
                            documentType == DocumentType.GenericAppDoc ||
                            documentType == DocumentType.SingleSignOn ||
                            documentType == DocumentType.Form ||
                            documentType == DocumentType.IdentifyCheck ||
                            documentType == DocumentType.ContractDoc ||
                            documentType == DocumentType.RenewalRequest ||
                            documentType == DocumentType.ExperianReport ||
                            documentType == DocumentType.TempsCV ||
                            documentType == DocumentType.TempsTimesheet ||
                            documentType == DocumentType.PortfolioWorkerDocument);

                case DramevioTableId.Company:
                    return (documentType == DocumentType.GenericAppDoc ||
                            documentType == DocumentType.SingleSignOn ||
                            documentType == DocumentType.Form);

                case DramevioTableId.Client:
                    return (documentType == DocumentType.PlacementFeedback ||
                            documentType == DocumentType.GenericAppDoc ||
                            documentType == DocumentType.SingleSignOn ||
                            documentType == DocumentType.Form);

                case DramevioTableId.Requirement:
                    return (documentType == DocumentType.ResumeComp ||
                            documentType == DocumentType.CoverLetter ||
                            documentType == DocumentType.PlacementCV ||
                            documentType == DocumentType.GenericAppDoc ||
                            documentType == DocumentType.SingleSignOn ||
                            documentType == DocumentType.Form ||
                            documentType == DocumentType.IdentifyCheck ||
                            documentType == DocumentType.ContractDoc ||
                            documentType == DocumentType.RenewalRequest);

                case DramevioTableId.Job:
                    return (documentType == DocumentType.GenericAppDoc ||
                            documentType == DocumentType.SingleSignOn ||
                            documentType == DocumentType.Form ||
                            documentType == DocumentType.IdentifyCheck ||
                            documentType == DocumentType.ContractDoc ||
                            documentType == DocumentType.RenewalRequest ||
                            documentType == DocumentType.ExperianReport);

                // Beyond the three shared types, Contract accepts only ContractDoc.
                case DramevioTableId.Contract:
                    return (documentType == DocumentType.ContractDoc);

                case DramevioTableId.StaffSelfService:
                    return (documentType == DocumentType.PortfolioWorkerDocument);

                // Any table id without its own case, such as CvsSent, falls here and gets the
                // widest list, including CV, People, StafferCV and Reference, which no listed
                // table accepts.
                default:
                    return (documentType == DocumentType.CV ||
                            documentType == DocumentType.Resume ||
                            documentType == DocumentType.WebCV ||
                            documentType == DocumentType.Letter ||
                            documentType == DocumentType.PlacementFeedback ||
                            documentType == DocumentType.ResumeComp ||
                            documentType == DocumentType.CoverLetter ||
                            documentType == DocumentType.PlacementCV ||
                            documentType == DocumentType.GenericAppDoc ||
                            documentType == DocumentType.SingleSignOn ||
                            documentType == DocumentType.Form ||
                            documentType == DocumentType.People ||
                            documentType == DocumentType.IdentifyCheck ||
                            documentType == DocumentType.StafferCV ||
                            documentType == DocumentType.RightToWorkShareCodeCheck ||
                            documentType == DocumentType.AttendanceForm ||
                            documentType == DocumentType.ContractDoc ||
                            documentType == DocumentType.RenewalRequest ||
                            documentType == DocumentType.Reference ||
                            documentType == DocumentType.ExperianReport ||
                            documentType == DocumentType.TempsCV ||
                            documentType == DocumentType.TempsTimesheet);
            }
        }

        /// <summary>
        /// Returns true for only ten listed types, a narrower set than IsDocumentTypeFilterable.
        /// </summary>
        public static bool IsDocumentTypeAssignable(DocumentType documentType)
        {
            // Any value whose underlying number is 100 or more is rejected here before the switch,
            // even if it were named in the list below.
            if ((int)documentType >= 100)
            {
                return false;
            }

            switch (documentType)
            {
                case DocumentType.CoverLetter:
                case DocumentType.Resume:
                case DocumentType.WebCV:
                case DocumentType.Letter:
                case DocumentType.Form:
                case DocumentType.GenericAppDoc:
                case DocumentType.SingleSignOn:
                case DocumentType.RightToWorkShareCodeCheck:
                case DocumentType.AttendanceForm:
                case DocumentType.ContractDoc:
                     return true;
            }
            return false;

        }

        /// <summary>
        /// Has the same shape as IsDocumentTypeAssignable but a wider list of sixteen types, adding
        /// ResumeComp, StafferCV, PlacementFeedback, RTW, ExperianReport and ProofOfIdentity.
        /// </summary>
        public static bool IsDocumentTypeFilterable(DocumentType documentType)
        {
            // The same 100-or-more cut-off as in IsDocumentTypeAssignable applies first.
            if ((int)documentType >= 100)
            {
                return false;
            }

            switch (documentType)
            {
                case DocumentType.CoverLetter:
                case DocumentType.Resume:
                case DocumentType.ResumeComp:
                case DocumentType.WebCV:
                case DocumentType.Form:
                case DocumentType.Letter:
                case DocumentType.GenericAppDoc:
                case DocumentType.ContractDoc:
                case DocumentType.SingleSignOn:
                case DocumentType.RightToWorkShareCodeCheck:
                case DocumentType.StafferCV:
                case DocumentType.PlacementFeedback:
                case DocumentType.RTW:
                case DocumentType.AttendanceForm:
                case DocumentType.ExperianReport:
                case DocumentType.ProofOfIdentity:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The DRAMEVIO document folder for the specified dramevio table
        /// </summary>
        public static string GetDramevioTableFolder(DramevioTableId dramevioTableId, WorkType workType = WorkType.None)
        {
            // workType is read only for Job; every other table id maps to one fixed folder name
            // whatever its value.
            switch (dramevioTableId)
            {
                case DramevioTableId.Applicant:
                    return "APPLICANT";
                case DramevioTableId.Company:
                    return "COMPANY";
                case DramevioTableId.Client:
                    return "CLIENT";
                case DramevioTableId.Requirement:
                    return "REQUIREMENT";
                case DramevioTableId.CvsSent:
                    return "CVS_SENT";
                case DramevioTableId.Job:
                    // Job splits into one folder per work type. Example: (Job, Temps) returns
                    // "TEMPS", while (Job) with the default WorkType.None reaches the default
                    // branch and throws.
                    switch (workType)
                    {
                        case WorkType.Contract:
                            return "CONTRACT";
                        case WorkType.Placement:
                            return "PLACEMENT";
                        case WorkType.Temps:
                            return "TEMPS";
                        default:
                            throw new InvalidDataException("GetDramevioTableId workType ");
                    }

                // Table ids without a case here, such as Contract or StaffSelfService, throw
                // instead of returning a folder.
                default:
                    throw new InvalidDataException("dramevioTableId value passed to GetDramevioTableFolder is not defined");
            }
        }

        /// <summary>
        ///  The DRAMEVIO Document Full Path
        /// </summary>
        public static string GetDramevioDocumentFullPath(string dramevioDocumentPath, DramevioTableId dramevioTableId, string documentPath)
        {
            // Both path parts must have a value; a null or empty one throws InvalidDataException
            // before any combining.
            if (string.IsNullOrEmpty(dramevioDocumentPath))
            {
                throw new InvalidDataException("dramevioDocumentPath value passed to GetDramevioDocumentFullPath must have a value");
            }

            if (string.IsNullOrEmpty(documentPath))
            {
                throw new InvalidDataException("dramevioDocumentPath value passed to GetDramevioDocumentFullPath must have a value");
            }

            // The table folder sits between the root and the document path, e.g. ("D:\Docs",
            // Applicant, "A\cv.doc") gives "D:\Docs\APPLICANT\A\cv.doc". No work type is passed,
            // so a Job table id throws from GetDramevioTableFolder. If documentPath is itself
            // rooted, Path.Combine returns it and drops the first two parts.
            return Path.Combine(dramevioDocumentPath, DocumentHelper.GetDramevioTableFolder(dramevioTableId), documentPath);
        }

        /// <summary>
        /// Builds the folder destinationRootFolder\table folder\subFolder and asks
        /// FileIoHelper.GetNextFileName for a name there based on sourceFileName, then joins the
        /// result to the root folder. The table id goes through GetDramevioTableFolder without a
        /// work type, so Job throws.
        /// </summary>
        private static string GetNewFilePath(string sourceFileName, DramevioTableId tableId, char subFolder, string destinationRootFolder)
        {
            // The single character becomes the last folder level, e.g. Applicant with 'A' gives
            // "APPLICANT\A".
            var subFolderPath = Path.Combine(GetDramevioTableFolder(tableId), subFolder.ToString(CultureInfo.InvariantCulture));
            var fileName = FileIoHelper.GetNextFileName(Path.Combine(destinationRootFolder, subFolderPath), sourceFileName);
            return Path.Combine(destinationRootFolder, fileName);
        }

        /// <summary>
        /// Reports whether newFilePath exists and, if it does, strips destinationRootFolder from it
        /// to give a path relative to the root. Example: "D:\Docs\APPLICANT\A\cv.doc" with root
        /// "D:\Docs" gives "\APPLICANT\A\cv.doc", keeping the leading separator.
        /// </summary>
        private static bool GetRelativePath(string newFilePath, string destinationRootFolder, out string relativeFilePath)
        {
            if (File.Exists(newFilePath))
            {
                // String.Replace matches ordinally and case-sensitively and removes every
                // occurrence of the root text, not only a leading one.
                relativeFilePath = newFilePath.Replace(destinationRootFolder, string.Empty);
                return true;
            }
            // A missing file yields false, with the out value set to null.
            relativeFilePath = null;
            return false;
        }

        /// <summary>
        /// A document counts as administrative only when its RecordType is People or All; a null
        /// document throws NullReferenceException on the property access.
        /// </summary>
        public static bool IsAdministrativeDocument(IDocument document)
        {
            return (document.RecordType == DocumentType.People || document.RecordType == DocumentType.All);
        }

        /// <summary>
        /// Only CV, Resume and WebCV on the Applicant table qualify; every other table returns
        /// false before the type is checked.
        /// </summary>
        public static bool IsSearchableCv(DramevioTableId dramevioTableId, DocumentType documentType)
        {
            if (dramevioTableId != DramevioTableId.Applicant)
            {
                return false;
            }
            return documentType == DocumentType.CV || documentType == DocumentType.Resume || documentType == DocumentType.WebCV;
        }

        /// <summary>
        /// Copies the link's fields onto an IDocument resolved from the IoC container. The
        /// document's Id comes from the link's DocumentId, while the link's own Id goes into
        /// DocumentRecordLinkId.
        /// </summary>
        public static IDocument GetDocumentFromDocumentLink(IDocumentRecordLink documentLink)
        {
            var document = IoC.Resolve<IDocument>();

            document.Id = documentLink.DocumentId;
            document.TableId = documentLink.TableId;
            document.RecordId = documentLink.RecordId;
            // Only a null Name falls back to FileName.
            document.Name = documentLink.Name ?? documentLink.FileName;
            document.FileName = documentLink.FileName;
            document.DocumentFileId = documentLink.DocumentFileId;
            // A null FileSize on the link becomes 0.
            document.FileSize = documentLink.FileSize ?? 0;
            document.DocumentRecordLinkId = documentLink.Id;
            return document;
        }
    }
}
