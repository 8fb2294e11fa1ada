/*
 * Builds the starting record links for a document and saves the current workspace document with
 * its extracted text. GetInitialLinks copies an existing document's stored links. For a new
 * document it instead derives related company, contact, person and job links from the record the
 * document is created from. SaveDocument extracts plain text for text-bearing document types and
 * stores it as either search text or reading text. It then inserts the workspace item with the
 * given links through the document manager.
 */
namespace Ixledor.Dramevio.Helpers;

using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;

public static class DocumentInputHelper
{
    /// <summary>
    /// The starting record itself is not added to the list; only records related to it are. Table
    /// ids other than CompanyContact, Job and Placement give an empty list for a new document.
    /// </summary>
    public static List<TableRecordId> GetInitialLinks(int recordId, DramevioTableId tableId, IDocumentSuperManager superManager,  IDocument document)
    {
        var recordTableIdList = new List<TableRecordId>();

        if (!document.IsNew)
        {
            // For an existing document, recordId and tableId are ignored, and links are loaded by
            // document id alone.
            var recordTableIdArray = superManager.DocumentRecordLinkManager.Select(null, null, document.Id);
            foreach (var recordLink in recordTableIdArray)
            {
                // Keeps only links to person, company, company contact, job and placement tables,
                // and preserves each link's stored name and primary flag.
                if (recordLink.TableId is DramevioTableId.Person or DramevioTableId.Company or DramevioTableId.CompanyContact or DramevioTableId.Job or DramevioTableId.Placement)
                {
                    recordTableIdList.Add(new TableRecordId(recordLink.TableId, recordLink.RecordId)
                    {
                        Name = recordLink.Name,
                        IsPrimary = recordLink.IsPrimary
                    });
                }
            }
        }
        else
        {
            switch (tableId)
            {
                case DramevioTableId.CompanyContact:
                    // Takes the first company returned by SelectBasic when it is given the
                    // contact's record id. If none is found, no link is added.
                    var company = IoC.Resolve<ICompanyManager>().SelectBasic(null, recordId).FirstOrDefault();
                    if (company != null)
                    {
                        recordTableIdList.Add(new TableRecordId
                        {
                            TableId = DramevioTableId.Company,
                            RecordId = company.Id,
                            IsPrimary = false,
                            Name = company.Name
                        });
                    }
                    break;
                case DramevioTableId.Job:
                    // When the job is found, its company link is always added, and a contact link
                    // is added only when CompanyContactId has a value.
                    var job = IoC.Resolve<IJobManager>().SelectFirst(recordId, null, IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId, false);

                    if (job != null)
                    {
                        recordTableIdList.Add(new TableRecordId
                        {
                            TableId = DramevioTableId.Company,
                            RecordId = job.CompanyId,
                            IsPrimary = false,
                            Name = job.CompanyName
                        });

                        if (job.CompanyContactId.HasValue)
                        {
                            recordTableIdList.Add(new TableRecordId
                            {
                                TableId = DramevioTableId.CompanyContact,
                                RecordId = job.CompanyContactId.Value,
                                IsPrimary = false,
                                Name = job.ContactName
                            });
                        }
                    }
                    break;
                case DramevioTableId.Placement:
                    // Example: a placement with CompanyId 7, PersonId 12, a null JobId and
                    // CompanyContactId 3 gives the list Company 7, Person 12, CompanyContact 3,
                    // all non-primary.
                    var placement = IoC.Resolve<IPlacementManager>().SelectFirst(recordId, IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId, false);

                    if (placement != null)
                    {
                        if (placement.CompanyId != null)
                        {
                            recordTableIdList.Add(new TableRecordId
                            {
                                TableId = DramevioTableId.Company,
                                RecordId = placement.CompanyId.Value,
                                IsPrimary = false,
                                Name = placement.CompanyName
                            });
                        }

                        // The person link is added for every placement that is found, because
                        // PersonId is used without a null check.
                        recordTableIdList.Add(new TableRecordId
                        {
                            TableId = DramevioTableId.Person,
                            RecordId = placement.PersonId,
                            IsPrimary = false,
                            Name = placement.PersonFullName
                        });

                        if (placement.JobId != null)
                        {
                            recordTableIdList.Add(new TableRecordId
                            {
                                TableId = DramevioTableId.Job,
                                RecordId = placement.JobId.Value,
                                IsPrimary = false,
                                Name = placement.JobTitle
                            });
                        }

                        if (placement.CompanyContactId != null)
                        {
                            recordTableIdList.Add(new TableRecordId
                            {
                                TableId = DramevioTableId.CompanyContact,
                                RecordId = placement.CompanyContactId.Value,
                                IsPrimary = false,
                                Name = placement.ContactFullName
                            });
                        }
                    }

                    break;
            }
        }

        return recordTableIdList;
    }

    /// <summary>
    /// The item saved is the document manager's SingleWorkspace item, not the document parameter.
    /// The document supplies only the file path, file name, content and primary table and record.
    /// </summary>
    public static bool SaveDocument(IDocument document, DocumentType documentType, IEnumerable<IDocumentRecordLink> recordTableIdList, IDocumentSuperManager superManager)
    {
        var currentDocument = superManager.DocumentManager.SingleWorkspace;
        string documentText = null;
        var searchable = true;
        // For any other document type, documentText stays null, so both SearchText and ReadingText
        // end up null.
        if (documentType is DocumentType.Rtf or DocumentType.Doc or DocumentType.Complete or DocumentType.ProgressNote)
        {
            // A progress note becomes non-searchable when GetLatestDocumentByType finds an Rtf
            // document. Its text then goes to ReadingText instead of SearchText.
            if (documentType == DocumentType.ProgressNote && superManager.GetLatestDocumentByType(DocumentType.Rtf) != null)
            {
                searchable = false;
            }
            // Extracts from the in-memory bytes only when the local file is not found and content
            // is present. In every other case, including a missing file with null content, it
            // extracts from LocalFilePath.
            if (!Ixledor.Common.Lib.Helpers.FileIoHelper.Exists(document.LocalFilePath, 100) && document.FileContent != null)
            {
                // The final flag is true only for Rtf and ProgressNote, in both extraction calls.
                documentText = IoC.Resolve<ICommonDocumentService>().ExtractPlainText(document.FileName, document.FileContent, (documentType == DocumentType.Rtf || documentType == DocumentType.ProgressNote));
            }
            else
            {
                documentText = IoC.Resolve<ICommonDocumentService>().ExtractPlainText(document.LocalFilePath, (documentType == DocumentType.Rtf || documentType == DocumentType.ProgressNote));
            }
        }

        // Exactly one of the two text fields receives the extracted text, and the other is set to
        // null.
        currentDocument.Item.SearchText = searchable ? documentText : null;
        currentDocument.Item.ReadingText = searchable ? null : documentText;
        // Reads the file from LocalFilePath only when the workspace item has no content of its
        // own, whatever document.FileContent holds.
        if (currentDocument.Item.FileContent == null)
        {
            currentDocument.Item.FileContent = Ixledor.Common.Lib.Helpers.FileIoHelper.GetBytesFromFile(document.LocalFilePath);
        }
        // A null primary table falls back to the enum default, and a null primary record falls
        // back to 0. The save counts as successful only when SuperInsert returns a positive value.
        return superManager.DocumentManager.SuperInsert(currentDocument.Item, document.PrimaryTableId ?? default, document.PrimaryRecordId ?? 0, null, null, recordTableIdList) > 0;
    }
}
