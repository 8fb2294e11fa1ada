/*
 * Carries an attachment command through the mediator, together with the documents involved,
 * optional limits on document type and category, and the source and target record and table
 * identifiers. Attachments and RestrictedDocumentTypes stay null until their Add methods first
 * create them, so readers must treat null as "none added".
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
  public class AttachmentMediatorMessage : BaseMediatorMessage
  {
    public AttachmentMediatorMessage(AttachmentMessageCommand messageCommand)
    {
      MessageCommand = messageCommand;
    }
    public AttachmentMessageCommand MessageCommand { get; }
    public List<IDocument> Attachments { get; private set; }
    public List<DocumentType> RestrictedDocumentTypes { get; private set; }
    public int? RestrictedDocumentCategoryId { get; set; }
    public int SourceRecordId { get; set; }
    public DramevioTableId SourceTableId { get; set; }
    public int TargetRecordId { get; set; }
    public DramevioTableId TargetTableId { get; set; }
    public void AddAttachment(IDocument attachment)
    {
      if (Attachments == null)
      {
        Attachments = new List<IDocument>();
      }
      Attachments.Add(attachment);
    }
    public void AddRestrictedDocumentType(DocumentType documentType)
    {
      if (RestrictedDocumentTypes == null)
      {
        RestrictedDocumentTypes = new List<DocumentType>();
      }
      // IndexOf uses the type's default equality, so adding the same document type twice keeps one
      // entry, while AddAttachment accepts duplicates.
      if (RestrictedDocumentTypes.IndexOf(documentType) < 0)
      {
        RestrictedDocumentTypes.Add(documentType);
      }
    }
  }
}
