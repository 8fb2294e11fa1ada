using System.Collections.Generic;
using Ixledor.Common.Html.Lib;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessObjects.Email;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class DramevioEmailMessageGroup
	{
		public DramevioEmailMessageGroup()
		{
			// Created here because the property has no setter, so it is never null.
			CidItems = new Dictionary<string, CidItem>();

			// Zero means no time zone offset is applied.
			Offset = 0;
		}

		public bool AllowBodyInComment { get; set; }

		public bool AttachToRecord { get; set; }

		public IDictionary<string, CidItem> CidItems { get; }

		public IList<EmailAttachment> CommonEmailDataAttachments { get; set; }

		public string GroupAttachmentsTempFolder { get; set; }

		public string GroupOutgoingTempFolder { get; set; }

		public Priority IxledorPriority { get; set; }

		/// <summary>
		/// Gets the Offset. This is the global time zone offset used during resolution
		/// of Its.Date values in clients. (Ie. Its.Date will generate datetimes with
		/// an offset applied - e.g. DateTime.Now + Offset.
		/// </summary>
		public int Offset { get; set; }
	}
}
