/*
 * Adds attachments to a dynamically typed Outlook attachments collection through its COM Add call
 * and wraps each added item as an Attachment bound to the same application.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
	public class Attachments : BaseObjectEnumerable<IAttachment>,IAttachments 
	{
		internal Attachments(dynamic comObject, IApplication application) : base((object)comObject, application)
		{

		}

		public IAttachment Add(string source, OlAttachmentType attachmentType, int? position = null, string displayName = null)
		{
			// Null optional arguments become Type.Missing, so the COM call falls back to its own
			// defaults.
			var res = ComObject.Add(source, attachmentType, position ?? Type.Missing, displayName ?? Type.Missing);
			if (res == null) { return null; }
			return new Attachment(res, Application);
		}

		public void AddFileAttachment(string filePath)
		{
			this.Add(filePath, OlAttachmentType.OlByValue);
		}

		public void AddFileAttachment(string filePath,string contentId)
		{
			// ContentId is set on the wrapper that Add returns, after the file is attached.
			this.Add(filePath, OlAttachmentType.OlByValue).ContentId = contentId;
		}

	}
}
